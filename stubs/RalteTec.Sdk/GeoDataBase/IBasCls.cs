// Stand-in for the GIS SDK's base of every geodatabase class (a class opened in a database).
using System;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoDataBase
{
    public interface IBasCls
    {
        DataBase GDataBase { get; }
        int ClsID { get; }
        string ClsName { get; set; }
        string AliasName { get; set; }
        XClsType ClsType { get; }
        string URL { get; }
        IntPtr Handle { get; }
        int SrID { get; set; }
        Fields Fields { get; set; }
        int UpdateFields(Fields fields);
        Rect GetRect();
        bool Close();
    }
}
