// Stand-in for the GIS SDK's class description: name, kind, dataset, spatial reference, times and owner.
using System;
using RalteTec.GeoObjects;

namespace RalteTec.GeoDataBase
{
    [Serializable]
    public class XClsInfo : IXClsInfo
    {
        public XClsInfo()
        {
            Name = "";
            AliasName = "";
            Owner = "";
            Guid = System.Guid.NewGuid().ToString();
            CreateTime = ModifyTime = DateTime.Now;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string AliasName { get; set; }
        public XClsType Type { get; set; }
        /// <summary>The feature dataset (or raster catalog) the class belongs to; 0 for none.</summary>
        public int DsID { get; set; }
        public int SrID { get; set; }
        public GeomType FType { get; set; }
        public string Owner { get; set; }
        public string Guid { get; set; }
        public int Order { get; set; }
        public string SubTypeField { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime ModifyTime { get; set; }

        public GeomType GetGeoType()
        {
            return FType;
        }

        public XClsInfo Clone()
        {
            return (XClsInfo)MemberwiseClone();
        }

        public void Dispose()
        {
        }
    }
}
