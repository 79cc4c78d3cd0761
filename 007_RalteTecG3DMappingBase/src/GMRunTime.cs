/*
 * Static entry points let plugins reach the geologic-mapping workspace of the host application.
 * They find the 3D scene, the base, section and drill map controls, and the model and workspace
 * trees through the plugin container. With these they open, save and close the mapping document,
 * add, update and delete model and common-data layers, switch which views are shown, and zoom the
 * 2D and 3D views. Almost every method first calls GetMapControl with GMW_WORKSPACE to get the
 * XtraEditTreeControl, whose GeoDocument, m_gdb database and tree nodes hold the shared state.
 * Layers are matched by URL through GetGMLayerByURL and FindLayerInGroup, and GetCtrlByGeoType
 * maps a layer's geometry code to the view that must be refreshed after a change. Several methods
 * return long status codes where 1 is the normal result and 0 or a negative value marks the step
 * that stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.Scene3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// Has no fields and every member is static, so all state it reads or changes belongs to the
    /// views, controls and configuration objects it looks up.
    /// </summary>
    public class GMRunTime
    {
        #region 标准接口

        /// <summary>
        /// 获取地质图二三三维控件
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="cType"></param>
        /// <returns></returns>
        public static Control GetMapControl(IApplication hook, CtrlType cType)
        {
            // A null hook or a container without contents views gives null rather than an
            // exception, and the callers below treat null as "control not available".
            if (hook == null)
            return null;
            if (hook.PluginContainer.ContentsViews == null)
            return null;
            IContentsView contentsView = null;
            // Views and dock windows are registered under the full type name string, so the key is
            // built with typeof(...).ToString(); all four map controls live inside the one
            // CContentsEditView.
            hook.PluginContainer.ContentsViews.TryGetValue(typeof(CContentsEditView).ToString(), out contentsView);
            if (contentsView == null) return null;
            IDockWindow docWindow = null;
            // Each branch casts the view and returns one child control; a cType that matches no
            // branch, such as GMW_ALL, falls through to the final null.
            if (cType == CtrlType.GMW_SCENECTRL)
            {
                CContentsEditView contents = contentsView as CContentsEditView;
                if(contents!=null)
                    return contents.EditView.SceneCtrl;
            }
            else if (cType == CtrlType.GMW_BASECTRL)
            {
                CContentsEditView contents = contentsView as CContentsEditView;
                if (contents != null)
                    return contents.EditView.BaseMapCtrl;
            }
            else if (cType == CtrlType.GMW_SECTIONCTRL)
            {
                CContentsEditView contents = contentsView as CContentsEditView;
                if (contents != null)
                    return contents.EditView.SectionMapCtrl;
            }
            else if (cType == CtrlType.GMW_DRILLCTRL)
            {
                CContentsEditView contents = contentsView as CContentsEditView;
                if (contents != null)
                    return contents.EditView.DrillMapCtrl;
            }
            else if (cType == CtrlType.GMW_MODELTREE)
            {
                // The model tree and the workspace tree are not part of the edit view; they come
                // from separate dock windows in DockWindows, looked up by their dock class names.
                hook.PluginContainer.DockWindows.TryGetValue(typeof(CLDockModelTreeView).ToString(), out docWindow);
                if (docWindow != null)
                {
                    CLDockModelTreeView treeView = docWindow as CLDockModelTreeView;
                    if (treeView != null)
                        return treeView.ModelTree;
                }
            }
            else if (cType == CtrlType.GMW_WORKSPACE)
            {

                hook.PluginContainer.DockWindows.TryGetValue(typeof(CLDockEditTreeView).ToString(), out docWindow);
                if (docWindow != null)
                {
                    CLDockEditTreeView treeView = docWindow as CLDockEditTreeView;
                    if (treeView != null)
                        return treeView.WorkSpace;
                }
            }
            return null;

        }

        /// <summary>
        /// 获取当前活动层
        /// </summary>
        /// <param name="hook"></param>
        /// <returns></returns>
        public static GMSimpleLayer GetActiveLayer(IApplication hook)
        {
            if (hook == null)
                return null;
            // The active node's Tag carries the layer object; a node whose Tag is not a
            // GMSimpleLayer, such as a group node, gives null through the as-cast.
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree != null && tree.ActiveNode != null)
                return tree.ActiveNode.Tag as GMSimpleLayer;
            return null;
        }

        /// <summary>
        /// 获取当前活动层
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="geoType"></param>
        /// <returns></returns>
        public static GMSimpleLayer GetActiveLayerByClsGeoType(IApplication hook, GeomType geoType)
        {
            if (hook == null)
                return null;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree != null)
            {
                // The workspace tree keeps a separate active node per geometry kind, so the layer
                // returned depends on geoType; kinds other than point, arc, region, surface and
                // entity, or a kind with no active node or no Tag, give null.
                if (geoType == GeomType.geoPoint && tree.ActivePntNode != null && tree.ActivePntNode.Tag != null)
                    return tree.ActivePntNode.Tag as GMSimpleLayer;
                else if (geoType == GeomType.geoArc && tree.ActiveLinNode != null && tree.ActiveLinNode.Tag != null)
                    return tree.ActiveLinNode.Tag as GMSimpleLayer;
                else if (geoType == GeomType.geoRegion && tree.ActiveRegNode != null && tree.ActiveRegNode.Tag != null)
                    return tree.ActiveRegNode.Tag as GMSimpleLayer;
                else if (geoType == GeomType.geoSurface && tree.ActiveSurNode != null && tree.ActiveSurNode.Tag != null)
                    return tree.ActiveSurNode.Tag as GMSimpleLayer;
                else if (geoType == GeomType.geoEntity && tree.ActiveEntNode != null && tree.ActiveEntNode.Tag != null)
                    return tree.ActiveEntNode.Tag as GMSimpleLayer;
            }
            return null;
        }

        /// <summary>
        /// Depth-first search of one group for the simple layer whose URL equals url: direct simple
        /// layers are tried first, then the members of each complex layer, then each sub-group by
        /// recursion, and the first hit wins. A complex layer itself is never returned here, only
        /// its members.
        /// </summary>
        private static GMLayer FindLayerInGroup(GMGroup group, string url)
        { 
            if(group==null)
                return null;
            GMLayer retLayer = null;
            string tmpUrl;
            string str = url;
            // URLs are compared after rewriting every "/ds/" to "/fds/" and upper-casing both
            // sides, so "D:/a.hdf/ds/Geo" matches "d:/A.HDF/fds/GEO"; Replace is case-sensitive,
            // so an upper-case "/DS/" is not rewritten.
            str = str.Replace("/ds/", "/fds/");
            for (int i = 0; i < group.GetSimpleLayerCount(); i++)
            {
               GMSimpleLayer simLayer=group.GetSimpleLayer(i);
               if (simLayer == null)
                   continue;
                tmpUrl=simLayer.m_layerURL;
                tmpUrl = tmpUrl.Replace("/ds/", "/fds/");
                if (tmpUrl.ToUpper().Equals(str.ToUpper()))
                    return simLayer;
            }
            for (int i = 0; i < group.GetComplexLayerCount(); i++)
            {
                GMComplexLayer complexLayer=group.GetComplexLayer(i);
                if(complexLayer==null)
                    continue;
                for (int j = 0; j < complexLayer.GetCount(); j++)
                {
                    var simpLayer = complexLayer.GetLayer(j);
                    tmpUrl = simpLayer.m_layerURL;
                    tmpUrl = tmpUrl.Replace("/ds/", "/fds/");

                    if (tmpUrl.ToUpper().Equals(str.ToUpper()))
                    {
                        return simpLayer;
                    }
                }
            }
            for (int i = 0; i < group.GetGroupLayerCount(); i++)
            {

                GMGroup subGroup=group.GetGroup(i);
                if (subGroup == null)
                    continue;
                // The recursive call receives the raw url because each level normalizes its own
                // copy; a null result lets the loop go on to the next sub-group.
                retLayer=FindLayerInGroup(subGroup,url);
                if (retLayer!=null)
                {
                    return retLayer;
                }
            }
            // Reaching this point means nothing matched, and retLayer is still null.
            return retLayer;
        }

        /// <summary>
        /// 根据url获取GMLayer
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static GMLayer GetGMLayerByURL(IApplication hook, string url)
        {
            if (hook == null)
            {
                return null;
            }
            GMLayer retLayer = null;
            string furl;
            string str = url;
            // The key is normalized once with the same "/ds/" to "/fds/" rewrite and compared
            // case-insensitively, as FindLayerInGroup does.
            str=str.Replace("/ds/", "/fds/");
            var tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null) return null;
            // Top-level groups come from the document held by the workspace tree; without a tree
            // or without groups the result is null.
            GMGroups groups=tree.GeoDocument.GetMapGroups();
            if (groups == null)
            {
                return null;
            }
            // Within each top-level group the order is: direct simple layers, then members of
            // complex layers, then sub-groups through FindLayerInGroup, and only after all of
            // these the complex layers' own URLs. A URL shared by a complex layer and one of its
            // members therefore resolves to the member.
            for (int i = 0; i < groups.GroupCount; i++)
            {
               var group= groups.GetGroup(i);
               if (group == null)
                   continue;
               for (int j = 0; j < group.GetSimpleLayerCount(); j++)
               {
                   var simLayer=group.GetSimpleLayer(j);
                   if (simLayer == null)
                       continue;
                   furl = simLayer.m_layerURL;
                   furl = furl.Replace("/ds/", "/fds/");
                   if (furl.ToUpper().Equals(str.ToUpper()))
                       return simLayer;
               }
               for (int j = 0; j < group.GetComplexLayerCount(); j++)
               {
                    GMComplexLayer complexLayer=group.GetComplexLayer(j);
                    if (complexLayer == null)
                        continue;
                    for (int k = 0; k < complexLayer.GetCount(); k++)
                    {
                        GMSimpleLayer simpLayer = complexLayer.GetLayer(k);
                        furl = simpLayer.m_layerURL;
                        furl = furl.Replace("/ds/", "/fds/");

                        if (furl.ToUpper().Equals(str.ToUpper()))
                        {
                            retLayer = simpLayer;
                            break;
                        }
                    }

                    // A match inside a complex layer is returned at once, before the sub-group
                    // loop below.
                    if (retLayer != null)
                    {
                        return retLayer;
                    }
               }
               for (int j = 0; j < group.GetGroupLayerCount(); j++)
               {

                   GMGroup subGroup = group.GetGroup(j);
                   if (subGroup == null)
                       continue;
                   retLayer = FindLayerInGroup(subGroup, url);
                   if (retLayer != null)
                   {
                       return retLayer;
                   }
               }
             
               // This last pass compares each complex layer's own m_layerURL, so a GMComplexLayer
               // is picked only when no simple layer in this group or its sub-groups carries the
               // URL.
               if(retLayer==null)
               {
                    for (int j = 0; j < group.GetComplexLayerCount(); j++)
                   {
                        GMComplexLayer complexLayer=group.GetComplexLayer(j);
                        if (complexLayer == null)
                            continue;
                        {
                            furl = complexLayer.m_layerURL;
                            furl = furl.Replace("/ds/", "/fds/");
                            if (furl.ToUpper().Equals(str.ToUpper()))
                            {
                                retLayer = complexLayer;
                                break;
                            }
                        }

                   }
               }
            }
            return retLayer;
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        public static void Restore(IApplication hook, CtrlType cType)
        {
            // GMW_ALL refreshes all four views, and any other value refreshes only the matching
            // one; each control is fetched through GetMapControl and cast to MapControl or
            // SceneControl to reach Refresh.
            if (cType == CtrlType.GMW_DRILLCTRL || cType == CtrlType.GMW_ALL)
                (GetMapControl(hook, CtrlType.GMW_DRILLCTRL) as MapControl).Refresh();
            if (cType == CtrlType.GMW_SECTIONCTRL || cType == CtrlType.GMW_ALL)
                (GetMapControl(hook, CtrlType.GMW_SECTIONCTRL) as MapControl).Refresh();
            if (cType == CtrlType.GMW_BASECTRL || cType == CtrlType.GMW_ALL)
                (GetMapControl(hook, CtrlType.GMW_BASECTRL) as MapControl).Refresh();
            if (cType == CtrlType.GMW_SCENECTRL || cType == CtrlType.GMW_ALL)
                (GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl).Refresh();
        }

        /// <summary>
        /// 获取当前文档路径
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentGDBPath()
        {
            // The path comes from a static member of XtraEditTreeControl, not from a tree
            // instance, so no hook or lookup is needed.
            return XtraEditTreeControl.GDBURL;
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="gmwFilePath"></param>
        public static void OpenGMDocument(IApplication hook, string gmwFilePath)
        {
            if (hook == null) return;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl ;
            if (tree == null)
                return;
            // The HDF file path is derived from the .gmw path before anything else, so it is ready
            // for the attach fallback below.
            var hdfPath = tree.GeoDocument.GetHDFURL(gmwFilePath);
            var curCfg = new GeoMappingCfg();
            var gmGlobe = new Geo_MapGlobeInfo();
            // The current project path is written to the global config before GetCurGMPInfo reads
            // the project info, and the GDB URL from that info is then written back too, so the
            // config ends up holding both the project and its database.
            curCfg.GetGMGC(ref gmGlobe);//获取当前配置信息
            gmGlobe.szCurPrjPath = gmwFilePath;
            curCfg.SetGMGC(gmGlobe);
            var gmPrjInfo = new Geo_MapPrjInfo();
            var bOk = BaseGmInfo.GetCurGMPInfo(ref gmPrjInfo);//获取地图工程 数据库 空间数据库
            gmGlobe.szCurGDBURL = gmPrjInfo.szGDBURL;
            curCfg.SetGMGC(gmGlobe);
            // The database opened from the configured URL is kept on the tree as m_gdb, which
            // AddDSMode and AddModel look at later.
            tree.m_gdb = DataBase.OpenByURL(gmGlobe.szCurGDBURL);
            if (tree.m_gdb == null)
            {
                // If the database cannot be opened but the HDF file exists, the file is attached
                // to the local server under its name without extension, for example "Survey" for
                // ".../Survey.hdf"; the server connection is closed and disposed straight after.
                if (File.Exists(hdfPath))
                {
                    Server svr = new Server();
                    svr.Connect("RalteTecLocal", "", "");
                    int err = 0;
                    string hdfname = Path.GetFileNameWithoutExtension(hdfPath);
                    if (svr.HasConnect)
                    {
                        err = svr.AttachGDB(hdfname, hdfPath, "");
                    }
                    svr.DisConnect();
                    svr.Dispose();
                    svr = null;
                }
            }
            // The document is opened whether or not the database opened or the attach ran.
            tree.OpenDocument(gmwFilePath);
        }

        /// <summary>
        /// 保存GM文档
        /// </summary>
        /// <param name="hook"></param>
        public static void SaveGMDocument(IApplication hook)
        {
            if (hook == null) return;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return;
            // No dialog is shown here, unlike SaveGMDocumentAs.
            tree.SaveDocument();
        }
        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="hook"></param>
        public static void SaveGMDocumentAs(IApplication hook)
        {
            if (hook == null) return;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return;
            SaveFileDialog dlg = new SaveFileDialog();
            // Only .gmw mapping project files are offered, and the dialog starts in the Cur folder
            // of the GIS environment config.
            dlg.Filter = "填图项目文档|*.gmw";
            GisEnv gisEnv=EnvConfig.GisEnv ;
            dlg.InitialDirectory = gisEnv.Cur;
            // When the root node carries the GMGroups object, its m_name is proposed as the file
            // name; otherwise the dialog opens with no name.
            if (tree.RootNode != null)
            {
                if (tree.RootNode.Tag != null)
                {
                    GMGroups group = tree.RootNode.Tag as GMGroups;
                    if (group != null)
                    {
                        dlg.FileName = group.m_name;
                    }
                }
            }
            // Only Cancel aborts; any other dialog result goes on to save under the chosen file
            // name.
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            tree.SaveDocumentAs(dlg.FileName);
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <param name="hook"></param>
        public static void CloseGMDocument(IApplication hook)
        {
            if (hook == null) return;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
            {
                return;
            }
            // The document is closed before the scene's active tool is cleared; if no scene
            // control is found the close still stands and the method just returns.
            tree.CloseDocument();
            SceneControl sceneControl = GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl;
            if (sceneControl == null)
            {
                return;
            }
            sceneControl.SetActiveTool(null);
        }

        /// <summary>
        /// 设置视图状态
        /// </summary>
        /// <param name="App"></param>
        /// <param name="type"></param>
        /// <param name="maxShow"></param>
        public static void SetViewShow(IApplication App, CtrlType type, bool maxShow = false)
        {
            if (App == null) return;
            IContentsView contentsView = null;
            if (App.PluginContainer == null)
            {
                return;
            }
            if (App.PluginContainer.ContentsViews == null)
            {
                return;
            }
            App.PluginContainer.ContentsViews.TryGetValue(typeof(CContentsEditView).ToString(), out contentsView);
            if (contentsView == null)
            {
                return;
            }
            var editView = ((CContentsEditView)contentsView).EditView;
            if (editView == null)
            {
                return;
            }
            // Layout state is a four-character string with one '0' or '1' per view in the order
            // scene, base, section, drill; state is the pattern with only the requested view on,
            // and index is that view's position in it.
            string state = "1000";
            int index = 0;
            switch (type)
            {
                case CtrlType.GMW_SCENECTRL:
                    state = "1000";
                    index = 0;
                    break;
                case CtrlType.GMW_BASECTRL:
                    state = "0100";
                    index = 1;
                    break;
                case CtrlType.GMW_SECTIONCTRL:
                    state = "0010";
                    index = 2;
                    break;
                case CtrlType.GMW_DRILLCTRL:
                    state = "0001";
                    index = 3;
                    break;
                // Any type other than the four views, such as GMW_ALL, GMW_MODELTREE or
                // GMW_WORKSPACE, leaves the layout unchanged.
                default:
                    return;
            }
            StringBuilder stateTmp = new StringBuilder(state);
            // Maximizing replaces the whole layout with the single-view pattern and keeps the old
            // one in RecentState; it returns early when that pattern is already current.
            if (maxShow)//最大化
            {
                if (string.Equals(state, editView.CurrentState))
                {
                    return;
                }
                editView.RecentState = editView.CurrentState;
                editView.CurrentState = stateTmp.ToString();
            }
            else
            {
                // In normal mode only position index changes, and since state[index] is '1' in all
                // four cases this can only switch a view on. Example: current "1100" with
                // GMW_SECTIONCTRL gives index 2, '1' differs from '0', and the new state is
                // "1110"; a view already on returns with nothing changed.
                if (state[index] == editView.CurrentState[index])//原有状态
                {
                    return;
                }
                string ss = editView.CurrentState;
                editView.RecentState = editView.CurrentState;
                List<char> statu = new List<char>();
                statu.Add(ss[0]);
                statu.Add(ss[1]);
                statu.Add(ss[2]);
                statu.Add(ss[3]);
                statu[index] = state[index];
                ss = statu[0].ToString() + statu[1].ToString() + statu[2].ToString() + statu[3].ToString();
                editView.CurrentState = ss;
            }
            // The edit view lays itself out from the new string and CtrlCommand is given the same
            // string; neither runs when an early return above kept the old state.
            editView.SetLayout(editView.CurrentState);
            CtrlCommand.SetViewState(editView.CurrentState);
        }


        /// <summary>
        /// 插入框模型
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="gdbPath"></param>
        /// <param name="dsID"></param>
        /// <param name="bVisible"></param>
        /// <returns></returns>
        public static long AddDSMode(IApplication hook,string gdbPath,int dsID, bool bVisible=false)
        {
            // Returns 0 for a null hook, a dsID below 1, no workspace tree or a data set that will
            // not open, and 1 when the model was added.
            if (hook == null||dsID<1)
            {
                return 0;
            }
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return 0;
            GeoObjCls geoObj;
            // A database already open on the tree is used and left open, as the tree keeps it;
            // otherwise gdbPath is opened just for this call and closed and disposed again on both
            // outcomes.
            if (tree.m_gdb != null)
            {
                geoObj = new GeoObjCls();
                geoObj.ConnectGDB(tree.m_gdb);
                // Open gives a positive value on success; zero or less is treated as failure.
                if (geoObj.Open(dsID) > 0)
                {
                    // After the model is added to the tree, GetCtrlByGeoType picks the view for
                    // the object's geometry code, and that view is refreshed only when the tree
                    // reports a new document.
                    tree.AddModel(geoObj, bVisible);
                    CtrlType cType = CtrlType.GMW_ALL;
                    cType=GetCtrlByGeoType(geoObj.GetGeoType());
                    if (tree.m_isNewDoc)
                        Restore(hook,cType);
                    geoObj.Close();
                    geoObj.Dispose();
                }
                else
                    return 0;
            }
            else
            {
                DataBase gDataBase=DataBase.OpenByURL(gdbPath);
                if (gDataBase == null)
                {
                    return 0;
                }
                geoObj = new GeoObjCls();
                geoObj.ConnectGDB(gDataBase);
                if (geoObj.Open(dsID) > 0)
                {
                    tree.AddModel(geoObj, bVisible);
                    CtrlType cType = CtrlType.GMW_ALL;
                    cType=GetCtrlByGeoType(geoObj.GetGeoType());
                    if (tree.m_isNewDoc)
                        Restore(hook,cType);
                    geoObj.Close();
                    geoObj.Dispose();
                    gDataBase.Close();
                    gDataBase.Dispose();
                    gDataBase = null;
                }
                else
                {
                    geoObj.Close();
                    geoObj.Dispose();
                    gDataBase.Close();
                    gDataBase.Dispose();
                    return 0;
                }
            }
            return 1;

        }

        /// <summary>
        /// 添加框模型 
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="geoID"></param>
        /// <param name="isVisible"></param>
        /// <returns></returns>
        public static long AddModel(IApplication hook, int geoID, bool isVisible = false)
        {
            // Status codes: -1 for a null hook or a geoID below 1, 0 when there is no workspace
            // tree, -2 when the object cannot be opened, and 1 otherwise. With no database on the
            // tree nothing is added and the result is still 1.
            if (hook == null || geoID < 1)
                return -1;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return 0;
            // The tree's m_gdb decides which database geoID is looked up in; AddModel(string) uses
            // this by pointing m_gdb elsewhere before calling here.
            if (tree.m_gdb != null)
            {
                GeoObjCls geoObj = new GeoObjCls();
                geoObj.ConnectGDB(tree.m_gdb);
                // On this failure path geoObj is closed and disposed before returning.
                if (geoObj.Open(geoID) <= 0)
                {
                    geoObj.Close();
                    geoObj.Dispose();
                    return -2;
                }
                // The view refreshed afterwards follows the object's geometry code and is
                // refreshed only for a new document, as in AddDSMode.
                tree.AddModel(geoObj, isVisible);
                CtrlType cType = CtrlType.GMW_ALL;
                cType = GetCtrlByGeoType(geoObj.GetGeoType());
                if (tree.m_isNewDoc)
                    Restore(hook, cType);
                geoObj.Close();
                geoObj.Dispose();
            }
            return 1;
        }

        /// <summary>
        /// 添加模型 
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="strURL"></param>
        /// <param name="isVisible"></param>
        /// <returns></returns>
        public static long AddModel(IApplication hook, string strURL, bool isVisible = false)
        {
            if (strURL == null)
                return -1;
            // ret starts at 1 and holds the result of whichever path runs; c is disposed on every
            // path after it is created.
            long ret = 1;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return 0;
            // The tree's current database is saved because m_gdb is temporarily pointed at the
            // data set's own database so AddModel(int) opens the id there; it is put back
            // afterwards on both branches.
            DataBase tmpGdb = tree.m_gdb;
            SFeatureCls c = new SFeatureCls();
            // When strURL opens as a feature class, that class's ClsID and database are used
            // directly.
            if (c.Open(strURL))
            {
                tree.m_gdb = c.GDataBase;
                ret = AddModel(hook, c.ClsID, isVisible);
                c.Close();
                tree.m_gdb = tmpGdb;
            }
            else
            {
                // Otherwise the URL is split at the first "/ds/": "D:/geo.hdf/ds/Fault" gives the
                // database path "D:/geo.hdf" and the data set name "Fault", the + 4 skipping the
                // four characters of "/ds/". A URL without "/ds/", or one starting with it, gives
                // -2.
                int pos = strURL.IndexOf("/ds/");
                if (pos > 0)
                {
                    string filePath = strURL.Substring(0, pos);
                    string dsName = strURL.Substring(pos + 4);
                    DataBase db = DataBase.OpenByURL(filePath);
                    if (db == null)
                    {
                        c.Dispose();
                        return -1;
                    }
                    tree.m_gdb = db;
                    // db is closed here once the model has been added.
                    int gobjectID = db.XClsIsExist(XClsType.eGeoDataSetCls, dsName);
                    // The data set name is resolved to an id in this database; an id of zero or
                    // less gives -1 without adding anything.
                    if (gobjectID > 0)
                        ret = AddModel(hook, gobjectID, isVisible);
                    else
                        ret = -1;
                    tree.m_gdb = tmpGdb;
                    db.Close();
                    db.Dispose();
                }
                else
                    ret = -2;
            }
            c.Dispose();
            return ret;
        }

        /// <summary>
        /// 删除模型
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="strURL"></param>
        /// <returns></returns>
        public static long DeleteModel(IApplication hook, string strURL)
        {
            if (hook == null || strURL == null)
                return -1;
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return 0;
            // Removal by URL is left entirely to the tree and its result is passed back unchanged;
            // -1 and 0 here only mark a missing hook, URL or tree.
            return tree.DeleteModel(strURL);
        }

        /// <summary>
        /// 添加通用数据
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="strURL"></param>
        /// <param name="dim"></param>
        /// <param name="isVisible"></param>
        /// <param name="viewCtrl"></param>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="sz"></param>
        /// <returns></returns>
        public static long AddCommonData(IApplication hook, string strURL, short dim = 3, bool isVisible = false,
                    CtrlType viewCtrl = CtrlType.GMW_BASECTRL, double sx = 1, double sy = 1, double sz = 1)
        {
            // Adds a layer for a feature class, annotation class or plain file URL under the
            // document's map-layers group. Returns 1 when added or skipped, 0 when the tree, tree
            // list, group or group node is missing, -1 when a feature class will not open and -3
            // when an annotation class will not open.
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
            {
                return 0;
            }
            DevExpress.XtraTreeList.TreeList treeview = tree.GetTreeList;
            if (treeview == null)
            {
                return 0;
            }
            // The map-layers group node is searched for only when the tree list has exactly one
            // root; with zero or several roots rootGroupNode stays null, and the add below then
            // returns 0 unless it creates a new group node itself.
            int treeRoot = treeview.Nodes.Count;
            DevExpress.XtraTreeList.Nodes.TreeListNode rootGroupNode = null;
            if (treeRoot == 1)
            {
                var node = treeview.Nodes[0];
                if (node == null)
                {
                    return 0;
                }
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in node.Nodes)
                {
                    if (childNode.Tag is GMGroup)
                    {
                        GMGroup mapgroups = (GMGroup)childNode.Tag;
                        if (mapgroups.RootType == GMObjType.GMOT_MapLayers)
                        {
                            // A scale factor of zero or less is replaced by the group's scale on
                            // that axis, while the defaults of 1 keep the caller's values; passing
                            // 0 for sy alone takes only Y from the group.
                            if (mapgroups.scale != null)
                            {
                                if (sx <= 0)
                                {
                                    sx = mapgroups.scale.X;
                                }
                                if (sy <= 0)
                                {
                                    sy = mapgroups.scale.Y;
                                }
                                if (sz <= 0)
                                {
                                    sz = mapgroups.scale.Z;
                                }
                            }
                            rootGroupNode = childNode;
                            break;
                        }
                    }
                }
            }
            if (tree == null)
                return 0;
            GMDocument doc = tree.GeoDocument;

            // An empty URL, or one already present as a simple layer in the document, skips all
            // work and still returns 1.
            if (!string.IsNullOrEmpty(strURL) && !GMRTInner.GMSimpleLayerExist(doc, strURL))
            {
                GMGroups groups = doc.GetMapGroups();
                GMGroup tmpGroup = groups.GetGroup(GMObjType.GMOT_MapLayers);
                // When the document has no map-layers group, a type node is added under the root,
                // and that node and its GMGroup Tag become the targets.
                if (tmpGroup == null)
                {
                    var roorTmp = tree.AddTypeNode(tree.RootNode, GMObjType.GMOT_MapLayers);
                    if (roorTmp == null)
                    {
                        return 0;
                    }
                    rootGroupNode = roorTmp;
                    tmpGroup = roorTmp.Tag as GMGroup;
                }
                if (tmpGroup == null)
                    return 0;
                if (rootGroupNode == null)
                    return 0;
                GMSimpleLayer simpLayer = null;
                short viewtype = 0;
                IXClsInfo geoObj = null;
                int keyId = 0, geoId = 0, datatype = 0;
                GeomType gemtype = GeomType.geoNone;
                // The kind of data is chosen by substring: "/sfcls/" means a feature class,
                // "/acls/" an annotation class, and anything else is treated as a file whose name
                // becomes the layer name.
                if (strURL.Contains("/sfcls/"))
                {
                    SFeatureCls featureCls = new SFeatureCls();
                    if (!featureCls.Open(strURL))
                        return -1;
                    gemtype = featureCls.GeomType;
                    DataBase tmpDB = featureCls.GDataBase;
                    geoObj = tmpDB.GetXclsInfo(XClsType.FeatureObjectCls, featureCls.ClsID);
                    // GetRegisterGeo fills keyId, geoId and datatype from the database for this
                    // class; of these only keyId is read afterwards, and only in the annotation
                    // branch.
                    BaseFunction.GetRegisterGeo(tmpDB, geoObj.ID, ref keyId, ref geoId, ref datatype);
                    featureCls.Close();
                    if (geoObj.ID > 0)
                    {
                        // A layer is appended only for dim 3 or dim 2, each with its own fixed
                        // code and view type; any other dim leaves simpLayer null, and the method
                        // returns 1 without adding a node.
                        if (dim == 3)
                        {
                            simpLayer = tmpGroup.AppendSimpleLayer(geoObj.Name, dim, 3141);
                            viewtype = 31;
                        }
                        else if (dim == 2)
                        {
                            simpLayer = tmpGroup.AppendSimpleLayer(geoObj.Name, dim, 2141);
                            viewtype = 23;
                        }
                    }
                }
                else if (strURL.Contains("/acls/"))
                {
                    AnnotationCls acls = new AnnotationCls();
                    if (!acls.Open(strURL))
                        return -3;
                    gemtype = GeomType.geoText;
                    DataBase tmpDB = acls.GDataBase;
                    geoObj = tmpDB.GetXclsInfo(XClsType.eAnnotationCls, acls.ClsID);
                    BaseFunction.GetRegisterGeo(tmpDB, geoObj.ID, ref keyId, ref geoId, ref datatype);
                    acls.Close();
                    // An annotation layer is added only when GetRegisterGeo gave a keyId of 0; its
                    // view type is the numeric value of viewCtrl, and dim is passed through
                    // unchecked.
                    if (geoObj.ID > 0 && keyId == 0)
                    {
                        simpLayer = tmpGroup.AppendSimpleLayer(geoObj.Name, dim, 2141);
                        viewtype = (short)viewCtrl;
                    }
                }
                else
                {
                    // The file name, extension included, goes through AutoBreakString with 128
                    // before it becomes the layer name.
                    string tmpName = KeyPressValidate.AutoBreakString(Path.GetFileName(strURL), 128);
                    if (dim == 3)
                    {
                        simpLayer = tmpGroup.AppendSimpleLayer(tmpName, dim, 3141);
                        viewtype = 31;
                    }
                    else if (dim == 2)
                    {
                        simpLayer = tmpGroup.AppendSimpleLayer(tmpName, dim, 2141);
                        viewtype = 23;
                    }
                }
                // The new layer's URL, view type, geometry kind, visibility and object id (0 for
                // plain files) are set before the tree node is created and InitGMWModelNode runs
                // on it.
                if (simpLayer != null)
                {
                    simpLayer.m_viewType = viewtype;
                    if (geoObj == null)
                    {
                        simpLayer.m_geoObjID = 0;
                    }
                    else
                        simpLayer.m_geoObjID = geoObj.ID;
                    simpLayer.m_layerURL = strURL;
                    simpLayer.m_bSimple = 1;
                    simpLayer.m_dataType = gemtype;
                    if (isVisible)
                        simpLayer.m_layerState = LayerState.LS_Visable;
                    else
                        simpLayer.m_layerState = LayerState.LS_Unvisable;
                    // rootGroupNode is checked before any layer is appended. It is set only from a
                    // single-root tree or when a new map-layers group is created.
                    DevExpress.XtraTreeList.Nodes.TreeListNode childNode = treeview.AppendNode(new object[] { simpLayer.m_name }, rootGroupNode.Id, 0, 0, 0);
                    // Tag and m_treeNode link node and layer both ways, and InitGMWModelNode is
                    // called only after both links are set.
                    childNode.Tag = simpLayer;
                    simpLayer.m_treeNode = childNode;
                    tree.InitGMWModelNode(childNode, treeview);
                    // Scale is applied only when the layer has a 3D ModelLayer; a visible layer is
                    // then updated in the scene at its render index so the new scale is drawn.
                    if (simpLayer.m_g3dLayer != null)
                    {
                        ModelLayer mLayer = simpLayer.m_g3dLayer as ModelLayer;
                        if (mLayer != null)
                        {
                            mLayer.SetScale(new Dot3D(sx, sy, sz));
                            if (isVisible)
                            {
                                int layerIndex = simpLayer.m_g3dLayer.GetLayerRenderIndex();
                                tree.SceneControl.UpdateScene(tree.SceneMap, layerIndex, LayerOperType.LOT_UPDATE);
                            }
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// 更新模型
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="strURL"></param>
        public static void UpdateModel(IApplication hook, string strURL)
        {
            // The layer is found by URL, and an unknown URL does nothing. For a simple layer the
            // view is picked from its m_geoType: a 2D layer refreshes that MapControl, and a 3D
            // layer is re-rendered through the workspace tree. A complex layer repeats this for
            // each member, so one call can touch several views.
            var layer = GetGMLayerByURL(hook, strURL);
            if (layer != null)
            {
                if (layer is GMSimpleLayer)
                {
                    GMSimpleLayer simpLayer = (GMSimpleLayer)layer;
                    CtrlType type = GetCtrlByGeoType(simpLayer.m_geoType);
                    // Dimension and layer object must agree: dim 2 needs m_mapLayer and dim 3
                    // needs m_g3dLayer, otherwise nothing is refreshed.
                    if (simpLayer.m_dim == 2 && simpLayer.m_mapLayer != null)
                    {
                        MapControl ctrl2d = GetMapControl(hook, type) as MapControl;
                        ctrl2d.TryRefresh();
                    }
                    else if (simpLayer.m_dim == 3 && simpLayer.m_g3dLayer != null)
                    {
                        XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
                        tree.layerRefresh(simpLayer);
                    }
                }
                else if (layer is GMComplexLayer)
                {
                    GMComplexLayer complexLayer=(GMComplexLayer)layer;
                    for (int i = 0; i < complexLayer.GetCount(); i++)
                    {
                        var simpLayer=complexLayer.GetLayer(i);
                        CtrlType type = GetCtrlByGeoType(simpLayer.m_geoType);
                        if (simpLayer.m_dim == 2 && simpLayer.m_mapLayer != null)
                        {
                            MapControl ctrl2d = GetMapControl(hook, type) as MapControl;
                            ctrl2d.TryRefresh();
                        }
                        else if (simpLayer.m_dim == 3 && simpLayer.m_g3dLayer != null)
                        {
                            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
                            tree.layerRefresh(simpLayer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新模型
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="strURL"></param>
        /// <param name="oid"></param>
        /// <param name="Opertype"></param>
        public static void UpdateModel(IApplication hook, string strURL, int oid, ModelOperType Opertype)
        {
            // Routes like the other UpdateModel, but a 3D layer is updated for the single object
            // oid with the given operation instead of being refreshed whole; 2D layers are still
            // refreshed completely.
            var layer = GetGMLayerByURL(hook, strURL);
            if (layer != null)
            {
                if (layer is GMSimpleLayer)
                {
                    GMSimpleLayer simpLayer = (GMSimpleLayer)layer;
                    CtrlType type = GetCtrlByGeoType(simpLayer.m_geoType);
                    if (simpLayer.m_dim == 2 && simpLayer.m_mapLayer != null)
                    {
                        MapControl ctrl2d = GetMapControl(hook, type) as MapControl;
                        ctrl2d.TryRefresh();
                    }
                    else if (simpLayer.m_dim == 3 && simpLayer.m_g3dLayer != null)
                    {
                        XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
                        SceneControl sceneControl = GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl;

                        // The scene addresses layers by render index and objects by unsigned id,
                        // so oid is cast to uint.
                        var layerRenderIndex=simpLayer.m_g3dLayer.GetLayerRenderIndex();
                        sceneControl.UpdateScene(tree.SceneMap, layerRenderIndex, (uint)oid, Opertype);//更新模型对象
                        var tmpFClass = simpLayer.m_g3dLayer.GetData() as SFeatureCls;
                        if (tmpFClass != null)
                        {
                            // When the feature class holds exactly one feature, the whole layer is
                            // updated as well after the object update.
                            if (tmpFClass.Count == 1)//刷新一下图层
                            {
                                sceneControl.UpdateScene(tree.SceneMap, layerRenderIndex, LayerOperType.LOT_UPDATE);
                            }
                        }
                    }
                }
                else if (layer is GMComplexLayer)
                {
                    GMComplexLayer complexLayer = (GMComplexLayer)layer;
                    for (int i = 0; i < complexLayer.GetCount(); i++)
                    {
                        var simpLayer = complexLayer.GetLayer(i);
                        CtrlType type = GetCtrlByGeoType(simpLayer.m_geoType);
                        if (simpLayer.m_dim == 2 && simpLayer.m_mapLayer != null)
                        {
                            MapControl ctrl2d = GetMapControl(hook, type) as MapControl;
                            ctrl2d.TryRefresh();
                        }
                        else if (simpLayer.m_dim == 3 && simpLayer.m_g3dLayer != null)
                        {
                            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
                            SceneControl sceneControl = GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl;

                            // Members of a complex layer get only the per-object update, with no
                            // whole-layer update for single-feature classes.
                            var layerRenderIndex = simpLayer.m_g3dLayer.GetLayerRenderIndex();
                            sceneControl.UpdateScene(tree.SceneMap, layerRenderIndex, (uint)oid, Opertype);//更新模型对象
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取控件
        /// </summary>
        /// <param name="geoType"></param>
        /// <returns></returns>
        public static CtrlType GetCtrlByGeoType(int geoType)
        {
            //顺序不要变更
            if (geoType / 1000 == 3)
            return CtrlType.GMW_SCENECTRL;
            // Geometry codes are grouped by thousands through integer division, so 3141 / 1000 is
            // 3 and goes to the scene. In the 2000 range, 2151 to 2154 go to the drill view, 2060
            // and 2062 to 2065 go to the section view, and other codes such as 2061 or 2141 go to
            // the base map. Codes outside 2000 to 3999 also go to the base map.
            if (geoType / 1000 == 2)
            {
                switch (geoType)
                {
                    case 2151:
                    case 2152:
                    case 2153:
                    case 2154:
                        return CtrlType.GMW_DRILLCTRL;
                    case 2060:
                    case 2062:
                    case 2063:
                    case 2064:
                    case 2065:
                        return CtrlType.GMW_SECTIONCTRL;
                }
                return CtrlType.GMW_BASECTRL;
            }
            return CtrlType.GMW_BASECTRL;
        }

        /// <summary>
        /// 设置当前二维显示范围
        /// </summary>
        /// <param name="mc"></param>
        /// <param name="rt"></param>
        public static void SetDisplayScale(MapControl  mc, Rect rt)
        {
            if (mc!=null)
            {
               // Fits rt into the control's view: each axis gives pixels per map unit, the smaller
               // one is used so the whole rectangle fits, and the rectangle is widened on the
               // other axis around its centre to match the view's shape.
               double sSource = mc.DispScale;
              //获取显示范围
               if (rt != null)
               {
                   
                   int nViewHeight = mc.ViewHeight;
                   int nViewWidth = mc.ViewWidth;
                   double dScaleX = 0;
                   double dScaleY = 0;
                   // A zero or negative span leaves that axis's scale at 0, which makes the chosen
                   // scale 0; the rectangle is then used as given, without centring.
                   if (rt.XMax - rt.XMin > 0)
                       dScaleX = nViewWidth / (rt.XMax - rt.XMin);
                   if (rt.YMax - rt.YMin > 0)
                       dScaleY = nViewHeight / (rt.YMax - rt.YMin);
                   Rect rect = new Rect();
                   rect.XMax = rt.XMax;
                   rect.XMin = rt.XMin;
                   rect.YMax = rt.YMax;
                   rect.YMin = rt.YMin;
                   // Example: an 800 x 600 view and rt from (0,0) to (400,100) give 2 and 6 pixels
                   // per unit; with scale 2 the rectangle becomes 400 by 300 units centred on
                   // (200,50), that is x 0 to 400 and y -100 to 200.
                   sSource = (dScaleX < dScaleY) ? dScaleX : dScaleY;
                   if (sSource > 0)
                   {
                       double dOffsetX = nViewWidth / sSource;
                       double dOffsetY = nViewHeight / sSource;
                       rect.XMin = (rt.XMax + rt.XMin) /2.0 - dOffsetX / 2;
                       rect.XMax = (rt.XMax + rt.XMin) / 2.0 + dOffsetX / 2;
                       rect.YMin = (rt.YMax + rt.YMin) / 2.0 - dOffsetY / 2;
                       rect.YMax = (rt.YMax + rt.YMin) / 2.0 + dOffsetY / 2;
                   }
                   // A new Rect is assigned, so the caller's rt keeps its values; the control is
                   // refreshed even when rt is null.
                   mc.DispRect = rect;
               }
                mc.TryRefresh();
                
            }
        }


        /// <summary>
        /// 设置当前三维范围
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="simpleLayer"></param>
        /// <param name="rt"></param>
        /// <param name="bConvert"></param>
        public static void SetSceneViewRect(IApplication hook, GMSimpleLayer simpleLayer, Rect3D rt,bool bConvert)
        {
            // Changes rt in place: it may be filled from the layer's data range, projected into
            // the scene's projection and turned into geodetic coordinates before the view is set,
            // so the caller sees the final values.
            XtraEditTreeControl tree = GetMapControl(hook, CtrlType.GMW_WORKSPACE) as XtraEditTreeControl;
            if (tree == null)
                return;
            if (rt != null)
            {
                // A rectangle whose four x and y bounds are all below 0.001 counts as empty and
                // takes the x and y range of the layer's feature class instead; its z bounds are
                // kept.
                if (rt.XMax < 0.001 && rt.XMin < 0.001 && rt.YMax < 0.001 && rt.YMin < 0.001)
                {
                    var fCls = simpleLayer.m_g3dLayer.GetData() as SFeatureCls;
                    if (fCls != null)
                    {
                        var rtTmp = fCls.Range;
                        if (rtTmp != null)
                        {
                            rt.XMin = rtTmp.XMin;
                            rt.XMax = rtTmp.XMax;
                            rt.YMin = rtTmp.YMin;
                            rt.YMax = rtTmp.YMax;
                        }
                    }
                }
                Scene scene3d = tree.SceneMap;
                SceneControl sceneControl = GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl;
                if (sceneControl != null)
                {
                    // Projection is applied only when the scene has a projection transform and the
                    // layer is not a ModelLayer; only the minimum and maximum corners are
                    // transformed, and z is left as it is.
                    if (scene3d.IsProjTrans && !(simpleLayer.m_g3dLayer is ModelLayer))
                    {
                        Transformation transformTdc = new Transformation();
                        transformTdc.IsProjTrans = scene3d.IsProjTrans;
                        transformTdc.SetSourceSRef(simpleLayer.m_g3dLayer.GetSRS());
                        transformTdc.SetTargetSRef(scene3d.GetProjTrans());
                        double xmin = 0, ymin = 0;
                        transformTdc.LpToMp(rt.XMin, rt.YMin, ref xmin, ref ymin);
                        double xmax = 0, ymax = 0;
                        transformTdc.LpToMp(rt.XMax, rt.YMax, ref xmax, ref ymax);
                        rt.XMin = xmin;
                        rt.YMin = ymin;
                        rt.XMax = xmax;
                        rt.YMax = ymax;
                    }
                    // A ModelLayer in 3D mode is converted from Cartesian to geodetic coordinates,
                    // and Min and Max put the converted corners back in order on every axis.
                    if (simpleLayer.m_g3dLayer is ModelLayer && sceneControl.Mode == SceneMode.Mode3D)//启用坐标转换
                    {
                        double lx = rt.XMin, ly = rt.YMin, lz = rt.ZMin;
                        double hx = rt.XMax, hy = rt.YMax, hz = rt.ZMax;
                        sceneControl.CartesianToGeodetic(ref lx, ref ly, ref lz);//直角坐标转换为大地坐标
                        sceneControl.CartesianToGeodetic(ref hx, ref hy, ref hz);//直角坐标转换为大地坐标

                        rt.XMin = Math.Min(lx, hx);
                        rt.XMax = Math.Max(lx, hx);
                        rt.YMin = Math.Min(ly, hy);
                        rt.YMax = Math.Max(ly, hy);
                        rt.ZMin = Math.Min(lz, hz);
                        rt.ZMax = Math.Max(lz, hz);
                    }

                    // In 2D mode the rectangle is handed to the scene as is; in 3D mode the camera
                    // is placed over the rectangle's centre at a height from CalcDistance, using
                    // the camera's field of view converted from degrees to radians.
                    if (sceneControl.Mode==SceneMode.Mode2D)//设置显示范围
                    {
                        sceneControl.SetViewRect(rt);
                    }
                    else//设置显示范围
                    {
                        double xmin = rt.XMin, ymin = rt.YMin, zmin = rt.ZMin;
                        double xmax = rt.XMax, ymax = rt.YMax, zmax = rt.ZMax;
                        Rect rect = new Rect(xmin,ymin, xmax,ymax);
                        Camera camera=new Camera();
                        sceneControl.GetCamera(ref camera);
                        double x = 0, y = 0, z = 0;
                        z = CalcDistance(rect, (camera.Fov * Math.PI) / 180);
                        x = (rect.XMax + rect.XMin) / 2;
                        y = (rect.YMax + rect.YMin) / 2;
                        sceneControl.SetViewPos(x, y, z, 0, 0, true);
                    }
                }
            }
        }

        /// <summary>
        /// Height above a sphere of radius sphereRadius, in metres, at which a camera with the
        /// given field of view in radians sees the larger of the rectangle's spans, both read as
        /// degrees. A null rectangle gives 0.
        /// </summary>
        private static double CalcDistance(Rect rt,double fov)
        {
            if (rt == null)
            {
                return 0;
            }
            double distance = 0;
            const double sphereRadius = 6378137;

            double xSpan = rt.XMax - rt.XMin;
            double ySpan = rt.YMax - rt.YMin;
            // A negative x span is taken as a range that wraps past 180 degrees and gets 360
            // added, e.g. XMin 170 and XMax -170 give a span of 20.
            if (xSpan < 0)
                xSpan += 360.0;
            double rad = xSpan>ySpan?xSpan:ySpan;
            // The span is capped at 180 degrees, so rad2, half the span in radians, is at most
            // pi/2.
            if (rad > 180)
            {
                rad = 180;
            }
            double rad2 = (rad / 2) * (Math.PI / 180);
            double fov2= (Math.PI / 2.0) - (fov / 2);
            // While half the span is below fov2, 90 degrees minus half the field of view, the
            // tangent form applies: a 10 degree span and a 60 degree view give rad2 of 5 degrees,
            // fov2 of 60 degrees and a distance of about 939 km. Otherwise the secant form is
            // used.
            if (rad2 < fov2)
            {
                distance = sphereRadius * Math.Cos(rad2) + sphereRadius * Math.Sin(rad2) * Math.Tan(fov2) - sphereRadius;
            }
            else
            {
                distance = sphereRadius / Math.Cos(rad2) - sphereRadius;
            }
            return distance;
        }
        /// <summary>
        /// 设置隐藏要素
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="g3DLayer"></param>
        /// <param name="oidList"></param>
        /// <param name="isVisiable"></param>
        /// <param name="isAll"></param>
        public static void SetFSetVisiable(IApplication hook, GMSimpleLayer g3DLayer, List<long> oidList, bool isVisiable, bool isAll = false)
        {
            SceneControl sceneControl = GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl;
            // Works on the first scene of the scene control (index 0), and only on 3D layers that
            // have a G3D layer; 2D layers are left alone.
            Scene scene3d = sceneControl.GetScene(0);
            if (scene3d == null)
                return;
            int iRenderIndex;
            if (g3DLayer.m_dim == 3 && g3DLayer.m_g3dLayer != null)
            {
                iRenderIndex = -1;
                iRenderIndex = g3DLayer.m_g3dLayer.GetLayerRenderIndex();
                // A render index of -1 means the layer is not in the scene, and nothing is
                // changed.
                if (iRenderIndex == -1)
                    return;
                // With isAll false each object id is looked up as a render node and shown or
                // hidden on its own, skipping ids with no node; a null list does nothing.
                if (!isAll)
                {
                    if (oidList == null)
                        return;
                    foreach (var oid in oidList)
                    {
                        Render3DNode node = sceneControl.GetRenderNode(scene3d, (uint)iRenderIndex,(uint) oid);
                        if (node != null)
                        {
                            node.SetVisible(isVisiable);
                        }
                    }
                }
                else
                {
                    // With isAll true the layer state is set and the whole layer is opened or
                    // closed in the scene, and oidList is ignored.
                    if (isVisiable)
                    {
                        g3DLayer.m_g3dLayer.State = LayerState.LS_Visable;
                        sceneControl.UpdateScene(scene3d, iRenderIndex, LayerOperType.LOT_OPEN);
                    }
                    else
                    {
                        g3DLayer.m_g3dLayer.State = LayerState.LS_Unvisable;
                        sceneControl.UpdateScene(scene3d, iRenderIndex, LayerOperType.LOT_CLOSE);
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前可见性
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="strURL"></param>
        /// <param name="objID"></param>
        /// <param name="bVisiable"></param>
        /// <returns></returns>
        public static long GetFVisiable(IApplication hook, string strURL, long objID, ref bool bVisiable)
        {
            // Returns -1 when the URL does not resolve to a simple layer, -2 when it has no
            // feature layers, 1 when objID is found and 0 when it is not; bVisiable is written
            // only on a hit.
            long ret = 0;
            GMLayer layer = GetGMLayerByURL(hook, strURL);
            GMSimpleLayer g3DLayer = null;
            if (layer != null && layer is GMSimpleLayer)
                g3DLayer = (GMSimpleLayer)layer;
            else
            {
                ret = -1;
                return ret;
            }
            int featureLayerCount=g3DLayer.GetFeatureLayerCount();
            if (featureLayerCount == 0)
            {
                ret = -2;
                return ret;
            }
            for (int i = 0; i < featureLayerCount; i++)
            {
                GMFeatureLayer featLayer=g3DLayer.GetFeatureLayer(i);
                // Feature layers are searched two levels deep: one with children is matched only
                // through its children, and one without children is matched by its own FeatureID.
                // The first match ends the search.
                if (featLayer.GetFeatureLayerCount() > 0)
                {
                    bool bFind=false;
                    for (int j = 0; j < featLayer.GetFeatureLayerCount(); j++)
                    {
                        GMFeatureLayer featLayerTmp=featLayer.GetFeatureLayer(j);
                        if (featLayerTmp.FeatureID == objID)
                        {
                            bFind = true;
                            ret = 1;
                            bVisiable = featLayerTmp.m_bVisiable;
                            break;
                        }
                    }
                    if (bFind)
                    {
                        break;
                    }
                }
                else
                {
                    if (featLayer.FeatureID == objID)
                    {
                        bVisiable = featLayer.m_bVisiable;
                        ret = 1;
                        break;
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// 设置编辑控件
        /// </summary>
        /// <param name="hook"></param>
        /// <param name="ctrlType"></param>
        public static void SetEditControl(IApplication hook, CtrlType ctrlType)
        {
            IContentsView contentsView = null;
            if (hook.PluginContainer == null)
            {
                return;
            }
            if (hook.PluginContainer.ContentsViews == null)
            {
                return;
            }

            hook.PluginContainer.ContentsViews.TryGetValue(typeof(CContentsEditView).ToString(), out contentsView);
            if (contentsView == null)
            {
                return;
            }
            var editView = ((CContentsEditView)contentsView).EditView;
            if (editView == null)
            {
                return;
            }
            // Only the three 2D map controls can become EditMapCtrl; the scene and any other type
            // leave the current edit control unchanged.
            switch (ctrlType)
            {
                case CtrlType.GMW_BASECTRL:
                    editView.EditMapCtrl = editView.BaseMapCtrl;
                    break;
                case CtrlType.GMW_SECTIONCTRL:
                    editView.EditMapCtrl = editView.SectionMapCtrl;
                    break;
                case CtrlType.GMW_DRILLCTRL:
                    editView.EditMapCtrl = editView.DrillMapCtrl;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
