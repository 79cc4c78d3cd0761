// Stand-in for the GIS SDK's raster catalog (a collection of raster datasets), kept in memory in its database.
using System;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;
using System.Collections.Generic;

namespace RalteTec.GeoDataBase.GeoRaster
{
    public class RasterCatalog : IBasCls
    {
        internal readonly ClsCore core;

        public RasterCatalog()
            : this(null)
        {
        }

        public RasterCatalog(DataBase db)
        {
            core = new ClsCore(db, XClsType.RasterCatalog);
        }

        public DataBase GDataBase
        {
            get { return core.DB; }
        }

        public int ClsID
        {
            get { return core.Data != null ? core.Data.Info.ID : 0; }
        }

        public string ClsName
        {
            get { return core.Name; }
            set { core.Name = value; }
        }

        public string AliasName
        {
            get { return core.Data != null ? core.Data.Info.AliasName : ""; }
            set
            {
                if (core.Data != null)
                    core.Touch().AliasName = value ?? "";
            }
        }

        public XClsType ClsType
        {
            get { return XClsType.RasterCatalog; }
        }

        public RcatInfo ClsInfo
        {
            get { return core.Data != null ? (RcatInfo)core.Data.Info : null; }
        }

        public string URL
        {
            get { return core.URL; }
        }

        public IntPtr Handle
        {
            get { return core.DB != null ? core.DB.Handle : IntPtr.Zero; }
        }

        public int SrID
        {
            get { return core.Data != null ? core.Data.Info.SrID : 0; }
            set
            {
                if (core.Data != null)
                    core.Touch().SrID = value;
            }
        }

        public int DsID
        {
            get { return core.Data != null ? core.Data.Info.DsID : 0; }
        }

        public Fields Fields
        {
            get { return core.Data != null ? core.Data.Fields.Clone() : null; }
            set { UpdateFields(value ?? new Fields()); }
        }

        /// <summary>Replaces the attribute structure (values of kept fields stay); returns 1, or 0 when not open.</summary>
        public int UpdateFields(Fields fields)
        {
            if (core.Data == null || fields == null)
                return 0;
            core.Data.Fields = fields.Clone();
            foreach (var row in core.Data.Rows.Values)
            {
                if (row.Att != null)
                    row.Att.Fields = core.Data.Fields;
            }
            core.Touch();
            return 1;
        }

        public bool Open(int id, int mode)
        {
            return core.Open(id);
        }

        public bool Open(int id)
        {
            return core.Open(id);
        }

        /// <summary>Opens by name in the database, or by a GDBP:// URL.</summary>
        public bool Open(string nameOrUrl, int mode)
        {
            return core.Open(nameOrUrl);
        }

        public bool Open(string nameOrUrl)
        {
            return core.Open(nameOrUrl);
        }

        public bool HasOpen()
        {
            return core.IsOpen;
        }

        public bool Close()
        {
            bool open = core.IsOpen;
            core.Close();
            return open;
        }

        public void Dispose()
        {
            core.Close();
        }

        /// <summary>A copy of the class's metadata (a new, empty one when it has none and create is true).</summary>
        public GeoMetadata GetMetadata(bool create)
        {
            return core.GetMetadata(create);
        }

        public bool SetMetadata(GeoMetadata metadata)
        {
            return core.SetMetadata(metadata);
        }

        public static bool Remove(DataBase db, int id)
        {
            return ClsCore.Remove(db, XClsType.RasterCatalog, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.RasterCatalog, db.XClsIsExist(XClsType.RasterCatalog, name));
        }

        /// <summary>The range of the catalog's raster datasets together (null when none has a grid).</summary>
        public Rect GetRect()
        {
            Rect range = null;
            for (int i = 0; i < GetItemNum(); i++)
            {
                RasterDataSet ds = GetItem(i);
                Rect r = ds != null ? ds.GetRect() : null;
                if (r == null)
                    continue;
                if (range == null)
                    range = r.Clone();
                else
                {
                    range.XMin = System.Math.Min(range.XMin, r.XMin);
                    range.YMin = System.Math.Min(range.YMin, r.YMin);
                    range.XMax = System.Math.Max(range.XMax, r.XMax);
                    range.YMax = System.Math.Max(range.YMax, r.YMax);
                }
            }
            return range;
        }

        /// <summary>Creates the catalog and opens it; returns its id or 0.</summary>
        public int Create(string name, int srID)
        {
            return core.Create(new RcatInfo { Name = name, SrID = srID }, null);
        }

        public void SetInfo(RcatInfo info)
        {
            if (core.Data != null && info != null)
            {
                core.Touch();
                core.Data.Info.SrID = info.SrID;
                core.Data.Info.AliasName = info.AliasName;
            }
        }

        private List<int> Items
        {
            get { return GDataBase != null && core.Data != null ? GDataBase.GetXclses(XClsType.RasterDataset, core.Data.Info.ID) : new List<int>(); }
        }

        public int GetItemNum()
        {
            return Items.Count;
        }

        /// <summary>The n-th raster dataset of the catalog, opened (null when there is none).</summary>
        public RasterDataSet GetItem(int index)
        {
            List<int> items = Items;
            if (index < 0 || index >= items.Count)
                return null;
            RasterDataSet ds = new RasterDataSet(GDataBase);
            return ds.Open(items[index]) ? ds : null;
        }

        /// <summary>Puts a raster dataset of the database into the catalog.</summary>
        public bool AddItem(string rdsName)
        {
            int id = core.Data != null ? GDataBase.XClsIsExist(XClsType.RasterDataset, rdsName) : 0;
            if (id <= 0)
                return false;
            GDataBase.GetXclsInfo(XClsType.RasterDataset, id).DsID = core.Data.Info.ID;
            core.Touch();
            return true;
        }

        /// <summary>Takes a raster dataset out of the catalog (back to the database's top level).</summary>
        public bool RemoveItem(string rdsName)
        {
            return RemoveItem(rdsName, false);
        }

        /// <summary>Takes a raster dataset out of the catalog; with deleteData it is deleted as well.</summary>
        public bool RemoveItem(string rdsName, bool deleteData)
        {
            int id = core.Data != null ? GDataBase.XClsIsExist(XClsType.RasterDataset, rdsName) : 0;
            XClsInfo info = id > 0 ? GDataBase.GetXclsInfo(XClsType.RasterDataset, id) : null;
            if (info == null || info.DsID != core.Data.Info.ID)
                return false;
            core.Touch();
            if (deleteData)
                return RasterDataSet.DeleteFromGDB(GDataBase, id);
            info.DsID = 0;
            return true;
        }

        /// <summary>Deletes a catalog; with deleteData its raster datasets too, otherwise they move to the top level.</summary>
        public static bool DeleteCatalog(DataBase db, int id, bool deleteData)
        {
            if (db == null || db.GetXclsInfo(XClsType.RasterCatalog, id) == null)
                return false;
            foreach (int rds in db.GetXclses(XClsType.RasterDataset, id))
            {
                if (deleteData)
                    RasterDataSet.DeleteFromGDB(db, rds);
                else
                    db.GetXclsInfo(XClsType.RasterDataset, rds).DsID = 0;
            }
            return Remove(db, id);
        }
    }
}
