// Stand-in for the GIS SDK's spatial reference center of a database: references by id (up to 600 built in, user ones after).
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoDataBase
{
    [Serializable]
    public class SpatialRefCenter
    {
        [Serializable]
        internal class Store
        {
            public readonly SortedDictionary<int, SRefData> Refs = new SortedDictionary<int, SRefData>();
            public int NextID = 601;

            public Store()
            {
                Refs[1] = new SRefData { SRSID = 1, SRSName = "DEFAULT Sref", Type = SRefType.SRT_Unknown };
                Refs[2] = new SRefData { SRSID = 2, SRSName = "WGS 84", Type = SRefType.SRT_Geograph, Unit = SRefLenUnit.SRLU_Degree };
                // The standard Xi'an 1980 references the map frame and grid tools start from (Gauss-Kruger zones, central meridian as DDDMMSS).
                Refs[3] = new SRefData { SRSID = 3, SRSName = "1:1万_西安80_38带3_北", Type = SRefType.SRT_PRJ, ProjName = "Gauss-Kruger", Unit = SRefLenUnit.SRLU_Millimeter, Rate = 10000,
                    Spheroid = SRefEPType.EPInternationa1980, Zone = 38, ZoneType = SRefZoneType.ThreeZone, Lon = 1140000.0 };
                Refs[4] = new SRefData { SRSID = 4, SRSName = "地理坐标系(西安)_度", Type = SRefType.SRT_Geograph, Unit = SRefLenUnit.SRLU_Degree,
                    Spheroid = SRefEPType.EPInternationa1980 };
                Refs[5] = new SRefData { SRSID = 5, SRSName = "高斯大地坐标系_西安80_39带3_北", Type = SRefType.SRT_PRJ, ProjName = "Gauss-Kruger", Unit = SRefLenUnit.SRLU_Meter,
                    Spheroid = SRefEPType.EPInternationa1980, Zone = 39, ZoneType = SRefZoneType.ThreeZone, Lon = 1170000.0 };
            }
        }

        internal readonly Store store;
        private SortedDictionary<int, SRefData> refs
        {
            get { return store.Refs; }
        }

        internal SpatialRefCenter(Store store)
        {
            this.store = store;
        }

        public int GetCount(SRefType type)
        {
            return refs.Values.Count(r => r.Type == type);
        }

        public List<int> GetSRefIDs(SRefType type)
        {
            return refs.Where(p => p.Value.Type == type).Select(p => p.Key).ToList();
        }

        public SRefData Get(int id)
        {
            SRefData sRef;
            return refs.TryGetValue(id, out sRef) ? sRef.Clone() : null;
        }

        /// <summary>The id of the reference of that name, or 0.</summary>
        public int GetID(string name)
        {
            return refs.Where(p => string.Compare(p.Value.SRSName, name, StringComparison.OrdinalIgnoreCase) == 0).Select(p => p.Key).FirstOrDefault();
        }

        /// <summary>Stores a copy under a new user id; returns the id, or 0 when the name is empty or taken.</summary>
        public int Append(SRefData sRef)
        {
            if (sRef == null || string.IsNullOrEmpty(sRef.SRSName) || GetID(sRef.SRSName) > 0)
                return 0;
            int id = store.NextID++;
            SRefData copy = sRef.Clone();
            copy.SRSID = id;
            refs[id] = copy;
            return id;
        }

        /// <summary>Like Append, but a reference whose name is stored already gives that id.</summary>
        public int AppendEx(SRefData sRef)
        {
            int id = sRef != null ? GetID(sRef.SRSName) : 0;
            return id > 0 ? id : Append(sRef);
        }

        public bool Update(int id, SRefData sRef)
        {
            if (sRef == null || !refs.ContainsKey(id))
                return false;
            int other = GetID(sRef.SRSName);
            if (other > 0 && other != id)
                return false;
            SRefData copy = sRef.Clone();
            copy.SRSID = id;
            refs[id] = copy;
            return true;
        }

        public bool Delete(int id)
        {
            return refs.Remove(id);
        }
    }
}
