/*
 * Centralises the map editor's editing commands behind one shared instance, which looks up the
 * active map view through the plugin application each time an instance method runs. The tool
 * methods build a selection or input tool on the view's map control and pass it to SetBasTool. The
 * style methods share one path: they read the environment's default info for a geometry kind,
 * change one field, and write it back as the new default. They then apply the same change to every
 * matching object in the active select tool's selection inside one EditHistory step, and redraw
 * only when an object changed. Static helpers find a graphics edit layer by geometry kind and
 * convert between font numbers and font names.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using System;
using System.Collections.Generic;

namespace RalteTec.MapEditor
{


    /// <summary>
    /// 管理对象类
    /// </summary>
    class DataEditManager
    {
        /// <summary>
        /// Host application. Every instance method reads its ActiveContentsView to find the map
        /// control, so it must be set before any of those methods run.
        /// </summary>
        protected RalteTec.PluginEngine.IApplication app;
        /// <summary>
        /// 数据对象管理工具实例对象
        /// </summary>
        protected static DataEditManager Manager;


        /// <summary>
        /// 保护的构造方法
        /// </summary>
        /// <param name="app"></param>
        protected DataEditManager(RalteTec.PluginEngine.IApplication app)
        {
            // Reachable only through GetDataEditManager, which stores the single instance in the
            // static Manager field.
            this.app = app;
        }


        /// <summary>
        /// 获取数据对象管理工具唯一实例
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static DataEditManager GetDataEditManager(RalteTec.PluginEngine.IApplication app)
        {
            // Only the first call creates the instance. Later calls return that same instance and
            // ignore their app argument, which is why SetApplication assigns app again afterwards.
            if (Manager != null)
                return Manager;
            return Manager = new DataEditManager(app);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="app"></param>
        internal static void SetApplication(RalteTec.PluginEngine.IApplication app)
        {
            // Fetching or creating the shared instance first lets the assignment below take effect
            // even when an earlier call created it with a different application.
            DataEditManager man = DataEditManager.GetDataEditManager(app);
            man.app = app;
        }

        #region 基础功能
        public static RalteTec.GeoMap.MapLayer GetEditLayer(RalteTec.GeoMap.Map map, RalteTec.GeoObjects.GeomType gType)
        {
            // Stays null when the map is null, when the map has no GraphicsData, or when gType is
            // none of the four kinds in the switch, so callers must check the result.
            RalteTec.GeoMap.MapLayer layer = null;

            if (map != null)
            {
                RalteTec.GeoMap.GraphicsData graData = map.GraphicsData;
                if (graData != null)
                {
                    // Each geometry kind maps to its own layer in the map's graphics data. For
                    // example, geomLin gives LinLayer and geomAnn gives AnnLayer.
                    switch (gType)
                    {
                        case GeomType.geomPnt:
                            layer = graData.PntLayer;
                            break;
                        case GeomType.geomLin:
                            layer = graData.LinLayer;
                            break;
                        case GeomType.geomReg:
                            layer = graData.RegLayer;
                            break;
                        case GeomType.geomAnn:
                            layer = graData.AnnLayer;
                            break;
                    }
                }
            }
            return layer;
        }

        /// <summary>
        /// 根据字体编号获取字体名称
        /// </summary>
        /// <param name="ifnt"></param>
        /// <returns></returns>
        public static string GetFontName(int ifnt)
        {
            // The empty name comes back when any object in the library chain is null or when
            // GetFontByNo finds nothing for the number.
            string fontName = "";
            SystemLibrarys libs = SystemLibrarys.GetSystemLibrarys();
            if (libs != null)
            {
                // The chain runs from system libraries to one system library to its font library.
                // Each object obtained is disposed once its value has been read, innermost first.
                SystemLibrary lib = libs.GetSystemLibrary(Guid.Empty);
                if (lib != null)
                {
                    FontLibrary fontLib = lib.GetFontLibrary();
                    if (fontLib != null)
                    {
                        Font font = fontLib.GetFontByNo(ifnt);
                        if (font != null)
                        {
                            // The name is read into a local before the font is disposed, so the
                            // returned string does not depend on the font object.
                            fontName = font.Name;
                            font.Dispose();
                        }
                        fontLib.Dispose();
                    }
                    lib.Dispose();
                }
                libs.Dispose();
            }
            return fontName;
        }

        /// <summary>
        /// 根据字体名称获取字体编号
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int GetFontNo(string name)
        {
            // 0 is returned when the system libraries, the system library or the font library
            // cannot be obtained. RefreshFontName stores whatever number comes back from here
            // without checking it.
            int fontNo = 0;
            SystemLibrarys libs = SystemLibrarys.GetSystemLibrarys();
            if (libs != null)
            {
                SystemLibrary lib = libs.GetSystemLibrary(Guid.Empty);
                if (lib != null)
                {
                    FontLibrary fontLib = lib.GetFontLibrary();
                    if (fontLib != null)
                    {
                        // The same three-level lookup and innermost-first disposal as GetFontName,
                        // but here the font library maps the name straight to a number.
                        fontNo = fontLib.GetFontNo(name);
                        fontLib.Dispose();
                    }
                    lib.Dispose();
                }
                libs.Dispose();
            }
            return fontNo;
        }
        #endregion
        #region 数据编辑主函数
        public void RefreshBarValue()
        {
            // Does nothing unless the active contents view is a map view.
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // A fresh GDSelectData is built only so RefreshUIInfo can run. It is not passed to
                // SetBasTool, so the map control's active tool stays as it was.
                GDSelectData tool = new GDSelectData(mapControl);
                tool.RefreshUIInfo();
            }
        }
        public void SelectData()
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // A new select tool is built on every call. GetSelectSet, GetSelectTool and the
                // style methods later find it again through ActiveTool.
                GDSelectData tool = new GDSelectData(mapControl);

                mapControl.SetBasTool(tool);
            }
        }
        public void InputAnn()
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                // The second constructor argument is null and CrtPntType.AnnDefault chooses the
                // creation type. InputPnt does the same with PntDefault.
                GDInputAnn tool = new GDInputAnn(mapControl, null, CrtPntType.AnnDefault);
                mapControl.SetBasTool(tool);
            }
        }
        public void InputPnt()
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                GDInputPnt tool = new GDInputPnt(mapControl, null, CrtPntType.PntDefault);
                mapControl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// linType goes unchanged to GDInputLin. InputReg passes the same kind of value to
        /// GDInputReg, so both line input and region input are parameterised by a LinType.
        /// </summary>
        public void InputLin(LinType linType)
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                GDInputLin tool = new GDInputLin(mapControl, null, linType);
                mapControl.SetBasTool(tool);
            }
        }
        public void InputReg(LinType linType)
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                GDInputReg tool = new GDInputReg(mapControl, null, linType);
                mapControl.SetBasTool(tool);
            }
        }
        public void EditGeomInfo()
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                // All four default infos and their attribute records are read first. This lets the
                // records be written back unchanged together with whatever infos the dialog
                // returns.
                GisEnvironment env = mapControl.GisEnvironment;
                PntInfo pInfo = new PntInfo();
                LinInfo lInfo = new LinInfo();
                RegInfo rInfo = new RegInfo();
                TextAnnInfo aInfo = new TextAnnInfo();
                Record pRecord = new Record();
                Record lRecord = new Record();
                Record rRecord = new Record();
                Record aRecord = new Record();
                env.GetDefGeomInfo(pInfo, pRecord);
                env.GetDefGeomInfo(lInfo, lRecord);
                env.GetDefGeomInfo(rInfo, rRecord);
                env.GetDefGeomInfo(aInfo, aRecord);

                // The dialog receives the graphics-data library id from CommMethods and the four
                // current defaults as its starting values.
                EditGeomInfosForm dlg = new EditGeomInfosForm(CommMethods.GetGraphicsDataSystemLibGuid(app), pInfo, lInfo, rInfo, aInfo);
                // On Cancel nothing is written. On OK, each kind's default is replaced by the
                // dialog's info paired with the record read above; for example, dlg.LinInfo is
                // stored together with lRecord.
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    env.SetDefObjInfo(dlg.PntInfo, pRecord);
                    env.SetDefObjInfo(dlg.LinInfo, lRecord);
                    env.SetDefObjInfo(dlg.RegInfo, rRecord);
                    env.SetDefObjInfo(dlg.TextAnnInfo, aRecord);

                    // The active select tool is used when there is one. Otherwise a temporary
                    // GDSelectData is built only to run RefreshUIInfo, as RefreshBarValue does.
                    GDSelectData tool = mapControl.ActiveTool as GDSelectData;
                    if (tool == null)
                        tool = new GDSelectData(mapControl);
                    tool.RefreshUIInfo();
                }
                // Disposed on both the OK and the Cancel path, after its infos have been copied
                // into the environment.
                dlg.Dispose();
            }
        }

        /// <summary>
        /// 修改颜色
        /// </summary>
        /// <param name="gInfo"></param>
        public void RefreshGeomColor(GeomInfo gInfo)
        {
            // A null info is ignored. Otherwise the switch chooses which single colour value to
            // pass on.
            if (gInfo != null)
            {
                // Point and line infos hold a colour array, and only slot 0 is passed on; for
                // example, a LinInfo with OutClr {5, 7} leads to RefreshLinColor(5). Regions pass
                // FillClr, annotations pass Color, and any other Type falls to default and changes
                // nothing.
                switch (gInfo.Type)
                {
                    case GeomType.geomPnt:
                        RefreshPntColor((gInfo as PntInfo).OutClr[0]);
                        break;
                    case GeomType.geomLin:
                        {
                            RefreshLinColor((gInfo as LinInfo).OutClr[0]);
                        } 		 
                        break;
                    case GeomType.geomReg:
                        {
                            RefreshRegColor((gInfo as RegInfo).FillClr);
                        }
                        break;
                    case GeomType.geomAnn:
                        {
                            RefreshAnnColor((gInfo as TextAnnInfo).Color);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 修改字体
        /// </summary>
        /// <param name="name"></param>
        public void RefreshFontName(string name)
        {
            // Returns without doing anything when no map view is active.
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                // Becomes true only when at least one selected annotation was updated. It decides
                // whether the map is redrawn at the end.
                bool selected = false;
                // The default annotation info is read, changed and written back first. Annotations
                // created later therefore pick up the new font even when nothing is selected.
                TextAnnInfo gInfo = GetGeomInfo(GeomType.geomAnn) as TextAnnInfo;
                if (gInfo != null)
                {
                    // The name is converted to a font number once. That same number is stored in
                    // the default and in every selected annotation.
                    int ifnt = GetFontNo(name);
                    gInfo.Ifnt = ifnt;
                    SetGeomInfo(gInfo);
                    // Null unless the active tool is a GDSelectData. In that case only the default
                    // changes and nothing is redrawn.
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // The whole batch forms one EditHistory step labelled with this
                            // object's ToString(). Start runs only when the selection has items,
                            // and End runs after the loop.
                            mapControl.EditHistory.Start(ToString());
                            // The operation is built on the selection and the edit history, and
                            // each change below goes through its UpdateInfo. It is disposed before
                            // End closes the step.
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);
                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                // Selection items that lack a layer or an id list are skipped.
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                                    List<long> ids = item.IDList;

                                    // Only annotation layers whose data is an IVectorCls are
                                    // touched. Points, lines and regions in the same selection are
                                    // left as they are.
                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomAnn)
                                    {
                                        foreach (long id in ids)
                                        {
                                            // Annotation style is kept inside the TextAnno
                                            // geometry. The geometry is read, its info is changed
                                            // and set back, and the whole geometry is passed to
                                            // UpdateInfo. Ids that yield no TextAnno or no
                                            // TextAnnInfo are skipped.
                                            TextAnno txtAnno = vectorCls.GetGeometry(id) as TextAnno;
                                            if (txtAnno != null)
                                            {
                                                TextAnnInfo aInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                                                if (aInfo != null)
                                                {
                                                    aInfo.Ifnt = ifnt;
                                                    txtAnno.SetAnnInfo(aInfo);
                                                    oper.UpdateInfo(item.Layer, id, txtAnno);
                                                    selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                // Redraws only when an object changed; changing just the default causes no redraw.
                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }

        public void RefreshFontSize(float size)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                TextAnnInfo gInfo = GetGeomInfo(GeomType.geomAnn) as TextAnnInfo;
                if (gInfo != null)
                {
                    // Width and Height both receive the same value, so a size of 12 sets Width =
                    // 12 and Height = 12. This applies to the default and to every selected
                    // annotation below.
                    gInfo.Width = size;
                    gInfo.Height = size;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // Same single-step pattern as RefreshFontName: one EditHistory step
                            // wraps the whole loop, and the operation is disposed before End.
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);
                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                                    List<long> ids = item.IDList;

                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomAnn)
                                    {
                                        // Each id's TextAnno is read, given the new width and
                                        // height, and passed back through UpdateInfo.
                                        foreach (long id in ids)
                                        {
                                            TextAnno txtAnno = vectorCls.GetGeometry(id) as TextAnno;
                                            if (txtAnno != null)
                                            {
                                                TextAnnInfo aInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                                                if (aInfo != null)
                                                {
                                                    aInfo.Width = size;
                                                    aInfo.Height = size;
                                                    txtAnno.SetAnnInfo(aInfo);
                                                    oper.UpdateInfo(item.Layer, id, txtAnno);
                                                    selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                // A redraw happens only when at least one selected annotation was resized.
                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }

        public void RefreshBold(bool value)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                TextAnnInfo gInfo = GetGeomInfo(GeomType.geomAnn) as TextAnnInfo;
                if (gInfo != null)
                {
                    // The same Bold value goes into the default info and then into each selected
                    // annotation below.
                    gInfo.Bold = value;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // Opened only when the selection is non-empty, so a call with nothing
                            // selected leaves the edit history untouched.
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);

                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;

                                    List<long> ids = item.IDList;

                                    // Selection items on non-annotation layers are skipped even
                                    // when they belong to the same selection set.
                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomAnn)
                                    {
                                        foreach (long id in ids)
                                        {
                                            TextAnno txtAnno = vectorCls.GetGeometry(id) as TextAnno;
                                            if (txtAnno != null)
                                            {
                                                TextAnnInfo aInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                                                if (aInfo != null)
                                                {
                                                    aInfo.Bold = value;
                                                    txtAnno.SetAnnInfo(aInfo);
                                                    oper.UpdateInfo(item.Layer, id, txtAnno);
                                                    selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                // No redraw happens when the selection had no annotation layer or no readable
                // TextAnno.
                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }

        public void RefreshItalic(bool value)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                TextAnnInfo gInfo = GetGeomInfo(GeomType.geomAnn) as TextAnnInfo;
                if (gInfo != null)
                {
                    // true is stored as 2 and false as 0, cast to short. The loop below uses the
                    // same mapping for each selected annotation.
                    gInfo.Ifnx = (short)(value ? 2 : 0);
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);

                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;

                                    List<long> ids = item.IDList;

                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomAnn)
                                    {
                                        foreach (long id in ids)
                                        {
                                            TextAnno txtAnno = vectorCls.GetGeometry(id) as TextAnno;
                                            if (txtAnno != null)
                                            {
                                                TextAnnInfo aInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                                                if (aInfo != null)
                                                {
                                                    // Must match the 2/0 mapping used for the default
                                                    // above, so that the default and the existing
                                                    // annotations agree.
                                                    aInfo.Ifnx = (short)(value ? 2 : 0);
                                                    txtAnno.SetAnnInfo(aInfo);
                                                    oper.UpdateInfo(item.Layer, id, txtAnno);
                                                    selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }

        public void RefreshUnderline(bool value)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                TextAnnInfo gInfo = GetGeomInfo(GeomType.geomAnn) as TextAnnInfo;
                if (gInfo != null)
                {
                    // The same UnderLine value goes into the default and then into every selected
                    // annotation.
                    gInfo.UnderLine = value;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // A single EditHistory step wraps every annotation changed below.
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);
                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                                    List<long> ids = item.IDList;

                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomAnn)
                                    {
                                        foreach (long id in ids)
                                        {
                                            TextAnno txtAnno = vectorCls.GetGeometry(id) as TextAnno;
                                            if (txtAnno != null)
                                            {
                                                TextAnnInfo aInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                                                if (aInfo != null)
                                                {
                                                    // Only the underline flag is changed; the
                                                    // annotation's other fields come back through
                                                    // SetAnnInfo as they were read.
                                                    aInfo.UnderLine = value;
                                                    txtAnno.SetAnnInfo(aInfo);
                                                    oper.UpdateInfo(item.Layer, id, txtAnno);
                                                    selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                // A redraw happens only when an annotation was updated.
                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }

        public GeomInfo GetGeomInfo(GeomType type)
        {
            // Stays null when no map view is active. Callers cast the result with as and check it
            // for null.
            GeomInfo info = null;
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                GisEnvironment env = mapControl.GisEnvironment;
                // The record filled here alongside the info is not returned; only the info leaves
                // this method.
                Record aRecord = new Record();

                // The concrete info class is chosen from type so that GetDefGeomInfo fills the
                // right kind. For example, geomAnn yields a TextAnnInfo that callers can cast.
                switch (type)
                {
                    case GeomType.geomPnt:
                        info = new PntInfo();
                        break;
                    case GeomType.geomLin:
                        info = new LinInfo();
                        break;
                    case GeomType.geomReg:
                        info = new RegInfo();
                        break;
                    case GeomType.geomAnn:
                        info = new TextAnnInfo();
                        break;
                }

                env.GetDefGeomInfo(info, aRecord);
            }
            return info;
        }
        public void SetGeomInfo(GeomInfo gInfo)
        {
            // A null info, or no active map view, leaves the defaults unchanged.
            if (gInfo != null &&
                app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                GisEnvironment env = mapControl.GisEnvironment;
                Record aRecord = new Record();
                // Starts as a PntInfo so that info is not null, and the switch replaces it with
                // the class that matches gInfo.Type.
                GeomInfo info = new PntInfo();

                switch (gInfo.Type)
                {
                    case GeomType.geomPnt:
                        info = new PntInfo();
                        break;
                    case GeomType.geomLin:
                        info = new LinInfo();
                        break;
                    case GeomType.geomReg:
                        info = new RegInfo();
                        break;
                    case GeomType.geomAnn:
                        info = new TextAnnInfo();
                        break;
                }

                // The current defaults are read to obtain the attribute record for that kind. The
                // info that is read is not used; gInfo takes its place, while the record is
                // written back as it was read.
                env.GetDefGeomInfo(info, aRecord);

                env.SetDefObjInfo(gInfo, aRecord);
            }
        }
        public SelectSet GetSelectSet()
        {
            SelectSet ret = null;
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;

                // Only a GDSelectData active tool provides a selection. With any other active
                // tool, null comes back and the style methods change only the defaults.
                GDSelectData tool = mapControl.ActiveTool as GDSelectData;
                if (tool != null)
                {
                    ret = tool.GetSelectSet();
                }
            }
            return ret;
        }
        public GDSelectData GetSelectTool()
        {
            GDSelectData ret = null;
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // Null when no map view is active or when the active tool is not a GDSelectData.
                ret = mapControl.ActiveTool as GDSelectData;
            }
            return ret;
        }
        public void TryRefresh()
        {
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                RalteTec.GISControl.MapControl mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
                // Redraws the active view's map control; does nothing when the active view is not
                // a map view.
                mapControl.TryRefresh();
            }
        }

        public RalteTec.GISControl.MapControl GetMapControl()
        {
            RalteTec.GISControl.MapControl mapControl = null;
            if (app.ActiveContentsView != null &&
                app.ActiveContentsView is RalteTec.PluginEngine.IMapContentsView)
            {
                // Null when there is no active view or the active view is not a map view. The
                // style methods return early on null.
                mapControl = (app.ActiveContentsView as RalteTec.PluginEngine.IMapContentsView).MapControl;
            }
            return mapControl;
        }
        #region 私有部分
        private void RefreshPntColor(int clr)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                // Follows the same default-then-selection flow as the annotation methods, but for
                // point layers.
                PntInfo gInfo = GetGeomInfo(GeomType.geomPnt) as PntInfo;
                if (gInfo != null)
                {
                    // The colour array is read, slot 0 is replaced and the array is assigned back.
                    // For example, clr 3 on OutClr {1, 4} gives {3, 4}; other slots keep their
                    // values.
                    int[] tmp = gInfo.OutClr;
                    tmp[0] = clr;
                    gInfo.OutClr = tmp;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // One EditHistory step covers the colour change of every selected
                            // point.
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);

                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;

                                    List<long> ids = item.IDList;

                                    // Only point layers backed by an IVectorCls are changed.
                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomPnt)
                                    {
                                        foreach (long id in ids)
                                        {
                                            // Unlike annotations, point style is read with
                                            // GetInfo(id), and only the changed PntInfo goes to
                                            // UpdateInfo. Ids whose info is not a PntInfo are
                                            // skipped.
                                            PntInfo pInfo = vectorCls.GetInfo(id) as PntInfo;
                                            if (pInfo != null)
                                            {
                                                tmp = pInfo.OutClr;
                                                tmp[0] = clr;
                                                pInfo.OutClr = tmp;
                                                oper.UpdateInfo(item.Layer, id, pInfo);
                                                selected = true;
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }
        private void RefreshLinColor(int clr)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                LinInfo gInfo = GetGeomInfo(GeomType.geomLin) as LinInfo;
                if (gInfo != null)
                {
                    // The same slot-0 update as for points, applied to the default line info
                    // before it is written back.
                    int[] tmp = gInfo.OutClr;
                    tmp[0] = clr;
                    gInfo.OutClr = tmp;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // One EditHistory step covers every selected line, and it opens only
                            // when the selection has items.
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);

                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;

                                    List<long> ids = item.IDList;

                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomLin)
                                    {
                                        foreach (long id in ids)
                                        {
                                            // Line style is read with GetInfo(id). Only the first
                                            // colour slot changes, and the LinInfo alone is passed
                                            // to UpdateInfo.
                                            LinInfo lInfo = vectorCls.GetInfo(id) as LinInfo;
                                            if (lInfo != null)
                                            {
                                                tmp = lInfo.OutClr;
                                                tmp[0] = clr;
                                                lInfo.OutClr = tmp;
                                                oper.UpdateInfo(item.Layer, id, lInfo);
                                                selected = true;
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }                    
                }

                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }
        private void RefreshRegColor(int clr)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                RegInfo gInfo = GetGeomInfo(GeomType.geomReg) as RegInfo;
                if (gInfo != null)
                {                    
                    // Regions have a single fill colour, so the value replaces FillClr outright
                    // instead of one array slot.
                    gInfo.FillClr = clr;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            // One EditHistory step covers every selected region.
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);
                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;

                                    List<long> ids = item.IDList;

                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomReg)
                                    {
                                        foreach (long id in ids)
                                        {
                                            // Region style is read with GetInfo(id), and the
                                            // modified RegInfo is passed to UpdateInfo. Ids whose
                                            // info is not a RegInfo are skipped.
                                            RegInfo rInfo = vectorCls.GetInfo(id) as RegInfo;
                                            if (rInfo != null)
                                            {
                                                rInfo.FillClr = clr;
                                                oper.UpdateInfo(item.Layer, id, rInfo);
                                                selected = true;
                                            }
                                        }
                                    }
                                }
                            }

                            oper.Dispose();
                            mapControl.EditHistory.End();
                        }
                    }
                }

                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }

        private void RefreshAnnColor(int clr)
        {
            MapControl mapControl = GetMapControl();
            if (mapControl != null)
            {
                bool selected = false;
                TextAnnInfo gInfo = GetGeomInfo(GeomType.geomAnn) as TextAnnInfo;
                if (gInfo != null)
                {
                    // Annotation colour is the single Color value of TextAnnInfo, set first on the
                    // default.
                    gInfo.Color = clr;
                    SetGeomInfo(gInfo);
                    SelectSet selSet = GetSelectSet();
                    if (selSet != null)
                    {
                        List<SelectSetItem> itemS = selSet.Get();
                        if (itemS != null &&
                            itemS.Count > 0)
                        {
                            mapControl.EditHistory.Start(ToString());
                            DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);

                            GetSelectTool();
                            foreach (SelectSetItem item in itemS)
                            {
                                if (item.Layer != null &&
                                    item.IDList != null)
                                {
                                    RalteTec.GeoDataBase.IVectorCls vectorCls = item.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;

                                    List<long> ids = item.IDList;

                                    if (vectorCls != null &&
                                        item.Layer.GeometryType == GeomType.geomAnn)
                                    {
                                        foreach (long id in ids)
                                        {
                                            // As in the font methods, an annotation's colour is
                                            // changed through its TextAnno geometry rather than
                                            // through GetInfo.
                                            TextAnno txtAnno = vectorCls.GetGeometry(id) as TextAnno;
                                            if (txtAnno != null)
                                            {
                                                TextAnnInfo aInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                                                if (aInfo != null)
                                                {
                                                    aInfo.Color = clr;
                                                    txtAnno.SetAnnInfo(aInfo);
                                                    oper.UpdateInfo(item.Layer, id, txtAnno);
                                                    selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The operation is disposed before End closes the edit step, the same
                            // order used in every style method here.
                            oper.Dispose();

                            mapControl.EditHistory.End();
                        }
                    }
                }

                if (selected)
                {
                    mapControl.TryRefresh();
                }
            }
        }
        #endregion
        #endregion
    }
}
