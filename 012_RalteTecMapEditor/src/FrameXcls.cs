/*
 * Manages the four map-frame classes (region, line and point feature classes plus an annotation
 * class) as one unit. Either Create overload first calls Close and then fills the four fields. The
 * overload with a path opens and empties the classes, or creates them, in a file database, reuses
 * any that already back a layer in the given map, and appends layers for the rest. The overload
 * without arguments builds them in the temporary database instead. Both give every class the same
 * attribute fields, and SetSrs and the getters work on whatever the last Create left in place.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图框数据集(数据库中的Xcls)
    /// </summary>
    public class FrameXcls
    {
        // 图框数据集
        private SFeatureCls frameReg;
        private SFeatureCls frameLin;
        private SFeatureCls framePnt;
        private AnnotationCls frameAnn;

        /// <summary>
        /// True when the matching class object was taken from a layer already in the map; Close
        /// then disposes it without closing it, because the map layer still uses it.
        /// </summary>
        private bool isRegInMap;
        private bool isLinInMap;
        private bool isPntInMap;
        private bool isAnnInMap;

        /// <summary>
        /// Set only by the parameterless Create; Close uses whether it is null to pick the
        /// temporary-database path or the file-database path.
        /// </summary>
        private DataBase tempGdb; // 可更改用户区

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrameXcls()
        {

        }

        /// <summary>
        /// 从文件库中创建图框数据集(若原来存在则清空原来的内容)
        /// </summary>
        /// <param name="pathURL">文件库路径</param>
        /// <param name="clsName">图框数据集名称</param>
        /// <param name="inMap">地图窗口中的地图</param>
        /// <returns>创建结果</returns>
        public bool Create(string pathURL, string clsName, Map inMap)
        {
            // 关闭已存在的图框数据集
            Close();

            // Close has already run, so on this or any later early return all four fields are null
            // and every flag is false.
            if (pathURL == null || pathURL.Length <= 0)
            {
                XMessageBox.Information(Resources.String_InvalidFrameURL);
                return false;
            }

            // 先分析文件库名称
            DataBase dataBase = GDBPUrlParse.GetDataBase(pathURL);
            if (dataBase == null)
            {
                XMessageBox.Information(Resources.String_InvalidFrameURL);
                return false;
            }

            // 图框网络数据文件全名称
            string regURL = pathURL + "/sfcls/" + clsName + "_Reg";
            string linURL = pathURL + "/sfcls/" + clsName + "_Lin";
            string pntURL = pathURL + "/sfcls/" + clsName + "_Pnt";
            string annURL = pathURL + "/acls/" + clsName + "_Ann";

            // 判断是否存在同名图框数据
            int nXclsReg = dataBase.XClsIsExist(XClsType.SFEATURECLS, clsName + "_Reg");
            int nXclsLin = dataBase.XClsIsExist(XClsType.SFEATURECLS, clsName + "_Lin");
            int nXclsPnt = dataBase.XClsIsExist(XClsType.SFEATURECLS, clsName + "_Pnt");
            int nXclsAnn = dataBase.XClsIsExist(XClsType.ANNOTATIONCLS, clsName + "_Ann");
            if (nXclsReg > 0 || nXclsLin > 0 || nXclsPnt > 0 || nXclsAnn > 0)
            {
                // 已经存在，则询问不存在，是否覆盖原来有同名的图框数据集
                if (DialogResult.Yes != XMessageBox.QuestionEx(Resources.String_ClearExistFrameData, MessageBoxDefaultButton.Button2))
                {
                    return false;
                }

                // Swaps the assumed URL for the class's real location, which can include a
                // "/ds/<name>" part, so that the layer comparison below and Open use the true
                // path.
                if (nXclsReg > 0)
                {
                    regURL = GetXClsURL(dataBase, XClsType.SFEATURECLS, nXclsReg);
                }
                if (nXclsLin > 0)
                {
                    linURL = GetXClsURL(dataBase, XClsType.SFEATURECLS, nXclsLin);
                }
                if (nXclsPnt > 0)
                {
                    pntURL = GetXClsURL(dataBase, XClsType.SFEATURECLS, nXclsPnt);
                }
                if (nXclsAnn > 0)
                {
                    annURL = GetXClsURL(dataBase, XClsType.ANNOTATIONCLS, nXclsAnn);
                }
            }

            // 尝试查找图框数据集是否已经在地图窗口中打开了
            MapLayer pLayer;
            LayerEnum pEnum;
            // Only classes that already exist can be matched, because each condition also requires
            // the ID to be positive; a class created further down never counts as being in the
            // map.
            if (inMap != null)
            {
                pEnum = inMap.LayerEnum;
                if (pEnum != null && pEnum.MoveToFirst())
                { 
                    while ((pLayer = pEnum.Next()) != null)
                    {
                        // URLs are compared ignoring case; when a layer matches, its data object
                        // is reused rather than opening a second copy of the same class.
                        if (string.Compare(pLayer.URL, regURL, true) == 0 && nXclsReg > 0)
                        {
                            frameReg = (SFeatureCls)pLayer.GetData();
                            isRegInMap = true;
                        }
                        else if (string.Compare(pLayer.URL, linURL, true) == 0 && nXclsLin > 0)
                        {
                            frameLin = (SFeatureCls)pLayer.GetData();
                            isLinInMap = true;
                        }
                        else if (string.Compare(pLayer.URL, pntURL, true) == 0 && nXclsPnt > 0)
                        {
                            framePnt = (SFeatureCls)pLayer.GetData();
                            isPntInMap = true;
                        }
                        else if (string.Compare(pLayer.URL, annURL, true) == 0 && nXclsAnn > 0)
                        {
                            frameAnn = (AnnotationCls)pLayer.GetData();
                            isAnnInMap = true;
                        }
                    }
                }
            }

            // All four classes are still attempted after one fails, so several may be left open
            // before the single Close call below.
            bool isSuccess = true;

            // 创建区域
            if (nXclsReg > 0)
            {
                // 已经存在
                if (!isRegInMap && frameReg == null)
                {
                    // Reached only when the class exists but is not in the map, because Close left
                    // the field null.
                    frameReg = new SFeatureCls();
                    if (frameReg.Open(regURL) == false)
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        // 清空其中的所有内容
                        frameReg.Clear();
                        frameReg.CalRange();
                    }
                }
                else
                {
                    // 清空其中的所有内容
                    frameReg.Clear();
                    // Reached for a class taken from a map layer: its features are emptied in
                    // place and the range is recalculated for the now empty class.
                    frameReg.CalRange();
                }
            }
            else
            {
                // 还不存在，要重新创建
                frameReg = new SFeatureCls();
                // A return value of zero or less from Create means the class was not made.
                if (frameReg.Create(regURL, GeomType.eRegion) <= 0)
                {
                    isSuccess = false;
                }
            }

            // 创建线
            if (nXclsLin > 0)
            {
                // 已经存在
                if (!isLinInMap && frameLin == null)
                {
                    frameLin = new SFeatureCls();
                    if (frameLin.Open(linURL) == false)
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        // 清空其中的所有内容
                        frameLin.Clear();
                        frameLin.CalRange();
                    }
                }
                else
                {
                    // 清空其中的所有内容
                    frameLin.Clear();
                    frameLin.CalRange();
                }
            }
            else
            {
                // 还不存在，要重新创建
                frameLin = new SFeatureCls();
                if (frameLin.Create(linURL, GeomType.eLine) <= 0)
                {
                    isSuccess = false;
                }
            }

            // 创建点
            if (nXclsPnt > 0)
            {
                // 已经存在
                if (!isPntInMap && framePnt == null)
                {
                    framePnt = new SFeatureCls();
                    if (framePnt.Open(pntURL) == false)
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        // 清空其中的所有内容
                        framePnt.Clear();
                        framePnt.CalRange();
                    }
                }
                else
                {
                    // 清空其中的所有内容
                    framePnt.Clear();
                    framePnt.CalRange();
                }
            }
            else
            {
                // 还不存在，要重新创建
                framePnt = new SFeatureCls();
                if (framePnt.Create(pntURL, GeomType.ePoint) <= 0)
                {
                    isSuccess = false;
                }
            }

            // 创建注记
            if (nXclsAnn > 0)
            {
                // 已经存在
                if (!isAnnInMap && frameAnn == null)
                {
                    frameAnn = new AnnotationCls();
                    if (frameAnn.Open(annURL) == false)
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        // 清空其中的所有内容
                        frameAnn.Clear();
                        frameAnn.CalRange();
                    }
                }
                else
                {
                    // 清空其中的所有内容
                    frameAnn.Clear();
                    frameAnn.CalRange();
                }
            }
            else
            {
                // 还不存在，要重新创建
                frameAnn = new AnnotationCls();
                if (frameAnn.Create(annURL) <= 0)
                {
                    isSuccess = false;
                }
            }

            // 创建不成功，关闭
            if (isSuccess == false)
            {
                // Releases whatever classes were opened or created before the failure; classes
                // taken from map layers are disposed but not closed.
                Close();
                XMessageBox.Information(Resources.String_CreateFrameXclsFailed);
                return false;
            }

            // 设置图框数据集的属性结构，不再于文件库打交道
            SetFrameXclsStru(frameReg);
            SetFrameXclsStru(frameLin);
            SetFrameXclsStru(framePnt);
            SetFrameXclsStru(frameAnn);

            // 添加到地图中
            if (inMap != null)
            {
                // 添加四个图层作为图框图层
                if (isRegInMap == false)
                {
                    // A layer is added only for a class that did not come from the map, and it is
                    // bound to that class through its URL and ConnectData rather than through the
                    // object held here.
                    VectorLayer pLayerReg = new VectorLayer(VectorLayerType.NORMAL);
                    pLayerReg.Name = clsName + "_Reg";
                    pLayerReg.URL = regURL;
                    pLayerReg.ConnectData();
                    inMap.Append(pLayerReg);
                }
                if (isLinInMap == false)
                {
                    VectorLayer pLayerLin = new VectorLayer(VectorLayerType.NORMAL);
                    pLayerLin.Name = clsName + "_Lin";
                    pLayerLin.URL = linURL;
                    pLayerLin.ConnectData();
                    inMap.Append(pLayerLin);
                }
                if (isPntInMap == false)
                {
                    VectorLayer pLayerPnt = new VectorLayer(VectorLayerType.NORMAL);
                    pLayerPnt.Name = clsName + "_Pnt";
                    pLayerPnt.URL = pntURL;
                    pLayerPnt.ConnectData();
                    inMap.Append(pLayerPnt);
                }
                if (isAnnInMap == false)
                {
                    // The annotation class needs an annotation-type layer, while the other three
                    // use normal vector layers.
                    VectorLayer pLayerAnn = new VectorLayer(VectorLayerType.ANNOTATION);
                    pLayerAnn.Name = clsName + "_Ann";
                    pLayerAnn.URL = annURL;
                    pLayerAnn.ConnectData();
                    inMap.Append(pLayerAnn);
                }
            }

            return true;
        }

        /// <summary>
        /// 创建临时的图框数据集
        /// </summary>
        /// <returns>是否创建成功</returns>
        public bool Create()
        {
            // 关闭已存在的图框数据集
            Close();

            // 从临时数据库中创建
            tempGdb = DataBase.OpenTempDB();
            // On failure all fields stay null, so SetSrs and the getters see no frame classes.
            if (tempGdb == null)
                return false;

            // 新建一定的图框数据

            frameReg = new SFeatureCls(tempGdb);
            frameLin = new SFeatureCls(tempGdb);
            framePnt = new SFeatureCls(tempGdb);
            frameAnn = new AnnotationCls(tempGdb);

            // A fresh GUID as the name keeps each call from clashing with classes left in the
            // temporary database by earlier calls; the return values of these Create calls are not
            // checked.
            frameReg.Create(System.Guid.NewGuid().ToString(), GeomType.eRegion, 0, 0, null);
            frameLin.Create(System.Guid.NewGuid().ToString(), GeomType.eLine, 0, 0, null);
            framePnt.Create(System.Guid.NewGuid().ToString(), GeomType.ePoint, 0, 0, null);
            frameAnn.Create(System.Guid.NewGuid().ToString(), AnnType.TextType, 0, 0, null);

            // 设置图框数据集的属性结构，不再于文件库打交道
            SetFrameXclsStru(frameReg);
            SetFrameXclsStru(frameLin);
            SetFrameXclsStru(framePnt);
            SetFrameXclsStru(frameAnn);

            // Returns true whenever the temporary database opened, whatever the four Create calls
            // returned.
            return true;
        }

        /// <summary>
        /// 关闭图框数据集(但并不能删除临时的，其物理数据还是存储于临时数据库中)
        /// </summary>
        public void Close()
        {
            // Classes built in the temporary database are all closed and disposed before that
            // database is freed; the flags are left unchanged here because this path never sets
            // them.
            if (tempGdb != null)
            {
                // 关闭临时数据库
                if (tempGdb != null)
                {
                    if (frameReg != null)
                    {
                        frameReg.Close();
                        frameReg.Dispose();
                        frameReg = null;
                    }
                    if (frameLin != null)
                    {
                        frameLin.Close();
                        frameLin.Dispose();
                        frameLin = null;
                    }
                    if (framePnt != null)
                    {
                        framePnt.Close();
                        framePnt.Dispose();
                        framePnt = null;
                    }
                    if (frameAnn != null)
                    {
                        frameAnn.Close();
                        frameAnn.Dispose();
                        frameAnn = null;
                    }
                    DataBase.FreeTempDB(tempGdb);
                    tempGdb = null;
                }
            }
            else // 图框并不是创建的临时库
            {
                if (frameReg != null)
                {
                    // A class shared with a map layer stays open for that layer; only the object
                    // held here is disposed.
                    if (isRegInMap == false)
                    {// 如果图框数据集不是地图窗口中图层的一部分，则关闭
                        frameReg.Close();
                    }
                    frameReg.Dispose();
                    frameReg = null;
                }

                if (frameLin != null)
                {
                    if (isLinInMap == false) // 图框不在地图窗口的图层中，则关闭
                    {
                        frameLin.Close();
                    }
                    frameLin.Dispose();
                    frameLin = null;
                }
                if (framePnt != null)
                {
                    if (isPntInMap == false)
                        framePnt.Close();
                    framePnt.Dispose();
                    framePnt = null;
                }
                if (frameAnn != null)
                {
                    if (isAnnInMap == false)
                        frameAnn.Close();
                    frameAnn.Dispose();
                    frameAnn = null;
                }

                // Cleared so that a later Create starts with no class treated as belonging to the
                // map.
                isRegInMap = false;
                isLinInMap = false;
                isPntInMap = false;
                isAnnInMap = false;
            }
        }

        /// <summary>
        /// 设置制图的标准坐标系
        /// </summary>
        /// <param name="srs">制图的标准坐标系</param>
        /// <returns>是否设置成功</returns>
        public bool SetSrs(SRefData srs)
        {
            // Requires all four classes, so SetSrs fails after a failed Create or before any
            // Create.
            if (srs == null)
                return false;

            // 查看图框数据集是否当前都是活动的
            if (frameReg == null || frameLin == null || framePnt == null || frameAnn == null)
            {
                return false;
            }

            // The spatial reference is stored through the region class's database, and the single
            // ID it returns is assigned to all four classes, even if they came from different map
            // layers.
            DataBase gdb = frameReg.GDataBase;
            int nID = gdb.SpatialRefMng.AppendEx(srs);

            // 设置当前的图框数据集的坐标
            frameReg.SrID = nID;
            frameLin.SrID = nID;
            framePnt.SrID = nID;
            frameAnn.SrID = nID;

            return true;
        }

        /// <summary>
        /// 获取图框区数据
        /// </summary>
        /// <returns></returns>
        public SFeatureCls GetReg()
        {
            return frameReg;
        }

        /// <summary>
        /// 获取图框网数据
        /// </summary>
        /// <returns></returns>
        public SFeatureCls GetLin()
        {
            return frameLin;
        }

        /// <summary>
        /// 获取图框点数据
        /// </summary>
        /// <returns></returns>
        public SFeatureCls GetPnt()
        {
            return framePnt;
        }

        /// <summary>
        /// 获取图框注记数据
        /// </summary>
        /// <returns></returns>
        public AnnotationCls GetAnn()
        {
            return frameAnn;
        }

        /// <summary>
        /// 设置属性结构
        /// </summary>
        /// <param name="xcls"></param>
        private void SetFrameXclsStru(IVectorCls xcls)
        {
            // Builds a new field list each call, so the earlier fields of a class are discarded
            // when it is assigned at the end.
            Fields flds = new Fields();

            // 如果对象类是线，测长度
            if (xcls.ClsType == XClsType.SFEATURECLS)
            {
                SFeatureCls sfcls = xcls as SFeatureCls;
                // Line classes get one length field and region classes get area and perimeter
                // fields, each a SmallFloat with total width 15 and 6 decimals; point classes and
                // the annotation class, whose type is not SFEATURECLS, get none of these.
                if (sfcls.GeomType == GeomType.eLine)
                {
                    {
                        Field fld = new Field();
                        fld.FieldName = "mpLength";
                        fld.FieldType = FieldType.SmallFloat;
                        fld.MskLength = 15;
                        fld.PointLength = 6;
                        fld.Editable = 1;

                        flds.AppendField(fld);
                    }
                }
                else if (sfcls.GeomType == GeomType.eRegion)
                {
                    {
                        Field fld = new Field();
                        fld.FieldName = "mpArea";
                        fld.FieldType = FieldType.SmallFloat;
                        fld.MskLength = 15;
                        fld.PointLength = 6;
                        fld.Editable = 1;

                        flds.AppendField(fld);
                    }

                    {
                        Field fld = new Field();
                        fld.FieldName = "mpPerimeter";
                        fld.FieldType = FieldType.SmallFloat;
                        fld.MskLength = 15;
                        fld.PointLength = 6;
                        fld.Editable = 1;

                        flds.AppendField(fld);
                    }
                }
            }

            // 所要添加的层
            {
                // The fields from here on are appended to every class, after any geometry-specific
                // fields: an integer layer field of width 10 and six editable text fields of width
                // 25 or 50.
                Field fld = new Field();
                fld.FieldName = "mpLayer";
                fld.FieldType = FieldType.Integer;
                fld.MskLength = 10;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 类型
            {
                Field fld = new Field();
                fld.FieldName = "type";
                fld.FieldType = FieldType.SmallChar;
                fld.MskLength = 25;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 名称
            {
                Field fld = new Field();
                fld.FieldName = "name";
                fld.FieldType = FieldType.SmallChar;
                fld.MskLength = 25;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 别名
            {
                Field fld = new Field();
                fld.FieldName = "alias";
                fld.FieldType = FieldType.SmallChar;
                fld.MskLength = 25;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 描述
            {
                Field fld = new Field();
                fld.FieldName = "describe";
                fld.FieldType = FieldType.SmallChar;
                fld.MskLength = 50;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 标识
            {
                Field fld = new Field();
                fld.FieldName = "tag";
                fld.FieldType = FieldType.SmallChar;
                fld.MskLength = 50;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 备注
            {
                Field fld = new Field();
                fld.FieldName = "reserve";
                fld.FieldType = FieldType.SmallChar;
                fld.MskLength = 50;
                fld.Editable = 1;

                flds.AppendField(fld);
            }

            // 设置图框属性结构
            xcls.Fields = flds;
        }

        /// <summary>
        /// 获取数据库中已存在的对象类的URL
        /// </summary>
        /// <param name="gdb">数据库</param>
        /// <param name="type">对象类型</param>
        /// <param name="xclsID">对象类ID</param>
        /// <returns>对象类的URL,若对象类信息不存在，则为空</returns>
        private string GetXClsURL(DataBase gdb, XClsType type, int xclsID)
        {
            // Stays null when no info exists for the ID, and the caller then uses null as the
            // class URL.
            string url = null;

            // The URL is rebuilt from the database root, an optional dataset segment and the class
            // name.
            IXClsInfo info = gdb.GetXclsInfo(type, xclsID);
            if (info != null)
            {
                // 数据库根路径
                url = gdb.URL;

                // 数据集存在，查看在哪个数据集里面
                if (info.DsID > 0)
                {
                    // 数据集名称
                    url += "/ds/" + gdb.GetXclsName(XClsType.XDATASET, info.DsID);
                }

                // 对象类的URL
                if (type == XClsType.SFEATURECLS)
                {// 矢量类
                    // Example: root "X", dataset ID 3 named "D", class "F_Reg" gives
                    // "X/ds/D/sfcls/F_Reg"; with a dataset ID of 0 it is "X/sfcls/F_Reg". A type
                    // other than these two gets no class segment.
                    url += "/sfcls/" + info.Name;
                }
                else if (type == XClsType.ANNOTATIONCLS)
                {// 注记类
                    url += "/acls/" + info.Name;
                }
            }

            return url;
        }
    }
}
