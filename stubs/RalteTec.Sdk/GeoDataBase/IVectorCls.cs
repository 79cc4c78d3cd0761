// Stand-in for the GIS SDK's vector class (rows of geometry, attributes and display info).
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoDataBase
{
    public interface IVectorCls : IBasCls
    {
        int Count { get; }
        Rect Range { get; }
        string SubTypeFieldName { get; set; }
        Rect CalRange();
        long Append(IGeometry geometry, Record att, GeomInfo info);
        bool Update(long id, IGeometry geometry, Record att, GeomInfo info);
        bool Get(long id, out IGeometry geometry, out Record att, out GeomInfo info);
        IGeometry GetGeometry(long id);
        Record GetAtt(long id);
        GeomInfo GetInfo(long id);
        bool UpdateAtt(long id, Record att);
        bool UpdateInfo(long id, GeomInfo info);
        bool Delete(long id);
        bool Clear();
        RecordSet Select(QueryDef queryDef);
        RalteTec.GeoObjects.Geometry.Rect GetRect(long arg1);
        bool HasOpen();
        bool Open(string path);
        bool Open(int clsID, int arg2);
        bool Open(string nameOrUrl, int mode);
        System.Collections.Generic.List<string> GetIndexes();
        bool CreateIndex(string fieldName);
        bool DropIndex(string fieldName);
        System.Collections.Generic.List<RalteTec.GeoDataBase.RuleError> ValidateRule(int ruleID);
        System.Collections.Generic.List<int> Relations { get; set; }
        double ScaleX { get; set; }
        double ScaleY { get; set; }
        RalteTec.GeoObjects.Att.SubTypes SubTypes { get; set; }
    }
}
