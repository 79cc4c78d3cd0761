using System.Collections.Generic;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GDBManager.Plugin.General
{
    /// <summary>
    /// 复制数据：按URL打开源数据，在目标数据库（数据集）中建同名（重名时加序号）的数据并复制内容
    /// </summary>
    internal static class XClsCopy
    {
        /// <summary>复制一个数据；返回新数据的名称，失败返回 null</summary>
        internal static string CopyTo(string srcUrl, DataBase destDB, int destDs)
        {
            XClsType type = WorkSpaceTree.GetTypeFromUrl(srcUrl);
            switch (type)
            {
                case XClsType.SFeatureCls:
                    {
                        var src = new SFeatureCls();
                        if (!src.Open(srcUrl))
                            return null;
                        var dest = new SFeatureCls(destDB);
                        string name = FreeName(destDB, type, src.ClsName);
                        if (dest.Create(name, src.GeomType, destDs, src.SrID, src.Fields) <= 0)
                            return null;
                        CopyRows(src, dest);
                        dest.AliasName = src.AliasName;
                        return name;
                    }
                case XClsType.AnnotationCls:
                    {
                        var src = new AnnotationCls();
                        if (!src.Open(srcUrl))
                            return null;
                        var dest = new AnnotationCls(destDB);
                        string name = FreeName(destDB, type, src.ClsName);
                        if (dest.Create(name, src.AnnType, destDs, src.SrID, src.Fields) <= 0)
                            return null;
                        CopyRows(src, dest);
                        return name;
                    }
                case XClsType.ObjectCls:
                    {
                        var src = new ObjectCls();
                        if (!src.Open(srcUrl))
                            return null;
                        var dest = new ObjectCls(destDB);
                        string name = FreeName(destDB, type, src.ClsName);
                        if (dest.Create(name, destDs, src.SrID, src.Fields) <= 0)
                            return null;
                        CopyRows(src, dest);
                        return name;
                    }
                case XClsType.FeatureDataSet:
                    {
                        DataBase srcDB = DataBase.OpenByURL(srcUrl);
                        string srcName = srcUrl.Substring(srcUrl.LastIndexOf('/') + 1);
                        int srcID = srcDB != null ? srcDB.XClsIsExist(type, srcName) : 0;
                        if (srcID <= 0)
                            return null;
                        string name = FreeName(destDB, type, srcName);
                        int fdsID = destDB.CreateFds(name, srcDB.GetXclsInfo(type, srcID).SrID);
                        if (fdsID <= 0)
                            return null;
                        foreach (XClsType member in new[] { XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.ObjectCls })
                        {
                            foreach (int id in srcDB.GetXclses(member, srcID))
                                CopyTo(srcUrl + "/" + GlobalFunctions.GetTypeUrl(member) + "/" + srcDB.GetXclsName(member, id), destDB, fdsID);
                        }
                        return name;
                    }
                case XClsType.RasterCatalog:
                    {
                        var src = new RasterCatalog();
                        if (!src.Open(srcUrl))
                            return null;
                        var dest = new RasterCatalog(destDB);
                        string name = FreeName(destDB, type, src.ClsName);
                        return dest.Create(name, src.SrID) > 0 ? name : null;
                    }
                case XClsType.RasterDataset:
                    {
                        var src = new RasterDataSet();
                        if (!src.Open(srcUrl))
                            return null;
                        var dest = new RasterDataSet(destDB);
                        string name = FreeName(destDB, type, src.ClsName);
                        return dest.Create(name, destDs, src.SrID) > 0 ? name : null;
                    }
                case XClsType.MapSet:
                    {
                        var src = new MapSet();
                        if (!src.Open(srcUrl))
                            return null;
                        var dest = new MapSet(destDB);
                        string name = FreeName(destDB, type, src.ClsName);
                        if (dest.Create(name, src.SrID, src.Combined) <= 0)
                            return null;
                        foreach (MapSetLayInfo lay in src.GetAllLayInfo(false))
                            dest.AddLay(lay);
                        foreach (int frm in src.GetAllFrmIDList(false))
                        {
                            MapSetFrmInfo info;
                            GeoPolygon outline;
                            if (src.GetFrmInfo(frm, out info, out outline))
                                dest.AddFrame(info, outline);
                        }
                        return name;
                    }
                default:
                    return null;
            }
        }

        private static void CopyRows(IVectorCls src, IVectorCls dest)
        {
            RecordSet rows = src.Select((QueryDef)null);
            for (rows.MoveFirst(); !rows.IsEOF; rows.MoveNext())
            {
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (rows.Get(out geometry, out att, out info))
                    dest.Append(geometry, att, info);
            }
        }

        /// <summary>目标库中可用的名称：原名已被占用时加 _1、_2…</summary>
        internal static string FreeName(DataBase db, XClsType type, string name)
        {
            string free = name;
            for (int i = 1; db.XClsIsExist(type, free) > 0; i++)
                free = name + "_" + i;
            return free;
        }
    }
}
