/*
 * Wraps one shared GeoMap.EditHistory in static members so edits to 3D scene data can be recorded,
 * undone and redone, and keeps the scene in step afterward. Initialize must be called with a
 * SceneControl first; it creates the history once and hooks its events. Edits are recorded through
 * Start, AppendOperData and End, and AppendOperData for a feature class also remembers that
 * class's lowercase URL in allURL. During an undo or redo step, the start handler stores the
 * direction and the before and after handlers store the object id and edit kind in static fields,
 * then forward the event. After the step, Update uses those fields to add, delete or modify the
 * object's node in the first scene.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;

namespace RalteTec.Edit3D.History
{
    /// <summary>
    /// 历史管理
    /// </summary>
    public sealed class HistorySingle
    {
        /// <summary>
        /// The one history instance used by all static members; it is null until Initialize runs
        /// with a control and again after Dispose or RemoveAll, and while null every recording and
        /// undo call returns without effect.
        /// </summary>
        private static GeoMap.EditHistory editHistory;

        /// <summary>
        /// Used to reach the first scene and to push node updates; an earlier value is kept if a
        /// later Initialize call passes null.
        /// </summary>
        private static SceneControl control;

        private HistorySingle()
        { }

        public static void Dispose()
        {
            if (editHistory != null)
            {
                editHistory.Dispose();
                editHistory = null;
            }
        }

        public static void SetApplication(RalteTec.PluginEngine.IApplication app)
        {
            App = app;
        }

        /// <summary>
        /// If no control was ever given, this returns before allURL or the history are created.
        /// </summary>
        public static void Initialize(SceneControl ctrl)
        {
            if (ctrl != null)
            {
                control = ctrl;
            }

            if (control == null) { return; }
            // allURL is created once and is not cleared by Dispose, ReSet or RemoveAll, so URLs
            // recorded before a reset stay.
            if (allURL == null) { allURL = new List<string>(); }
            
            // Handlers are attached only when a new instance is made, so each instance gets
            // exactly one subscription per event.
            if (editHistory == null)
            {
                editHistory = new GeoMap.EditHistory();

                //撤销前后
                editHistory.AfterRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(editHistory_AfterRedoUndoEvent);
                editHistory.BeforeRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(editHistory_BeforeRedoUndoEvent);

                editHistory.StartRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(editHistory_StartRedoUndoEvent);
                editHistory.EndRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(editHistory_EndRedoUndoEvent);
            }
        }

        /// <summary>
        /// Clears the recorded steps but keeps the instance and its handlers, unlike RemoveAll.
        /// </summary>
        public static void ReSet()
        {
            if (editHistory != null)
            {
               bool bRet =  editHistory.Reset();
            }
        }

        /// <summary>
        /// Resets and then disposes, so Initialize must run again before recording or undoing
        /// works.
        /// </summary>
        public static void RemoveAll()
        {
            if (editHistory != null)
            {
                editHistory.Reset();
            }

            if (editHistory != null)
            {
                editHistory.Dispose();
                editHistory = null;
            }

        }

        private static void editHistory_EndRedoUndoEvent(object sender, HistoryEventArgs e)
        {

        }

        /// <summary>
        /// Runs first in each undo or redo step; the value kept in operType is later compared with
        /// effUnDo and effReDo in Update to pick the direction.
        /// </summary>
        private static void editHistory_StartRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            if (e == null) { return; }
            int opertype = e.GetOperType();

            operType = (OperationType)opertype;
 
        }

        private static void editHistory_BeforeRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            if (e == null) { return; }
            int type = e.GetDataType();
            MapLayer mLayer = e.GetLayer();
            DocumentItem docItem = mLayer;
            G3DLayer g3DLayer = docItem == null ? null : G3DLayer.GetLayerInstance(docItem.Handle);
            

            // In this event GetOperType gives the kind of edit rather than the undo or redo
            // direction seen in the start event, which is why the two values are kept in separate
            // fields.
            modeOid = e.GetOID();

            operDataType = (OperationType)e.GetOperType();

            if (BeforeRedoUndoEvent != null)
            {
                BeforeRedoUndoEvent(sender, e);
            }
        }

        private static void editHistory_AfterRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            if (e == null) { return; }
            int type = e.GetDataType();
            MapLayer mLayer = e.GetLayer();
            DocumentItem docItem = mLayer;
            // 3D layer for the event's map layer, or null when the event has none; Update returns
            // at once when it is null.
            G3DLayer g3DLayer = docItem == null ? null : G3DLayer.GetLayerInstance(docItem.Handle);
            
            modeOid = e.GetOID();

            operDataType = (OperationType)e.GetOperType();

            if (AfterRedoUndoEvent != null)
            {
                AfterRedoUndoEvent(sender, e);
            }

            if (AfterRedoUndoEvent3D != null) //是自己派发的
            {

                // Packs the layer, object id, direction (operType), edit kind (operDataType) and
                // data type into one argument for 3D subscribers.
                Geologic.Model.TraitModel.History3DEventArgs e4 = new Geologic.Model.TraitModel.History3DEventArgs(g3DLayer, (int)modeOid, (int)operType,(int)operDataType, type);
                AfterRedoUndoEvent3D(sender, e4);
            }
            // Only erasing, embedding or modifying geometry goes on to touch scene nodes; for
            // example, undoing an effModifyGeomentry step reaches Update, which sends a g3dModify.
            if (operDataType != OperationType.effEraseElement &&
                   operDataType != OperationType.effEmbedGeomentry &&
                   operDataType != OperationType.effModifyGeomentry)
            {
                return;
            }
            Scene scene = control.GetScene(0);
            Update(scene, g3DLayer, modeOid);
        }

        /// <summary>
        /// Returns the shared instance, or null before Initialize or after Dispose or RemoveAll.
        /// </summary>
        public static GeoMap.EditHistory GetSingletion()
        {
            return editHistory;
        }

        public static void UnDo()
        {
            if (editHistory == null) { return; }

            if (control.GetSceneNum() <= 0)
            { 
                return; 
            }

            // Clears the id left by the previous step; the before and after handlers set it again
            // from the event.
            modeOid = 0;
            editHistory.Undo();

        }

        public static void ReDo()
        {
            if (editHistory == null) { return; }

            if (control.GetSceneNum() <= 0)
            {
                return;
            }

            modeOid = 0;

            editHistory.Redo();
        }

        /// <summary>
        /// For each layer, takes the lowercase URL of its feature class, or of the layer itself
        /// when its data is not an SFeatureCls, and compares it with the URLs recorded by
        /// AppendOperData. A direct match returns true; a match only after "/ds/" becomes "/fds/"
        /// returns false, as does no match on any layer.
        /// </summary>
        private static bool CanDo(Scene scene)
        {
            if (scene == null) { return false; }
            int cntlayer = scene.LayerCount;

            for (int i = 0; i < cntlayer; i++)
            {
                G3DLayer g3DLayer = scene.GetLayer(i);

                if (g3DLayer != null && allURL != null)
                {
                    string url = g3DLayer.URL.ToLower();

                    SFeatureCls sf = g3DLayer.GetData() as SFeatureCls;

                    if (sf != null)
                    {
                        url = sf.URL.ToLower();
                    }

                    if (allURL.Contains(url))
                    {
                        return true;
                    }


                    if (url.Contains("/ds/"))
                    {
                        url = url.Replace("/ds/", "/fds/");
                    }

                    if (allURL.Contains(url))
                    {
                        return false;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Direction of the current step, set by the start handler; it is effReserveData until a
        /// step begins.
        /// </summary>
        private static OperationType operType = OperationType.effReserveData;

        private static OperationType operDataType = OperationType.effReserveData;

        /// <summary>
        /// Id of the object touched by the current step; with 0, Update makes no scene change.
        /// </summary>
        private static long modeOid = 0;

        /// <summary>
        /// Leaves the scene unchanged when the layer is not rendered, its data is not a feature
        /// class with a URL, its URL is not recorded, or oid is 0.
        /// </summary>
        private static void Update(Scene scene, G3DLayer layer, long oid = 0)
        {
            if (scene == null || layer == null) { return; }
            int cntlayer = scene.LayerCount;

            int ilayer = 0;

            bool bRet = false;

            ilayer = layer.GetLayerRenderIndex();

            if (ilayer < 0) { return; } //没渲染的图层不刷新

            if (layer != null && allURL != null)
            {
                string url = layer.URL.ToLower();

                SFeatureCls sf = layer.GetData() as SFeatureCls;

                if (sf == null) { return; }
                if (sf.URL == null) { return; }
                url = sf.URL.ToLower();

                if (allURL.Contains(url))
                {
                    if (oid != 0)
                    {
                        // Undoing an embed or redoing an erase takes the object out of the scene;
                        // redoing an embed or undoing an erase puts it back.
                        if ((operDataType == OperationType.effEmbedGeomentry && operType == OperationType.effUnDo) || (operDataType == OperationType.effEraseElement && operType == OperationType.effReDo))
                        {
                            // Each scene change is paired with a layer property that carries the
                            // id as text, so the layer's own node list follows the same add,
                            // delete or modify.
                            control.UpdateScene(scene, ilayer, (uint)oid, ModelOperType.g3dDelete);

                            layer.SetPropertyEx(GMSimpleLayer.DeleteExpendNode, oid.ToString());

                        }
                        else if (operDataType != OperationType.effModifyGeomentry)
                        {

                            control.UpdateScene(scene, ilayer, (uint)oid, ModelOperType.g3dAdd);

                            layer.SetPropertyEx(GMSimpleLayer.AddExpendNode, oid.ToString());
                        }
                        else
                        {
                            // A modify is sent only if the feature class still returns a geometry
                            // for this id.
                            GeoObjects.Geometry.IGeometry geometry = sf.GetGeometry(oid);

                            if (geometry == null) { return; }

                            control.UpdateScene(scene, ilayer, (uint)oid, ModelOperType.g3dModify);

                            layer.SetPropertyEx(GMSimpleLayer.ModifyExpendNode, oid.ToString());
                        }

                    }
                    // A direct match stops here, so the "/fds/" comparison below only runs for
                    // URLs not recorded as they are.
                    return;
                }


                // For example, "a/ds/b" is compared again as "a/fds/b"; a match in this form
                // applies the reverse mapping of the direct case.
                if (url.Contains("/ds/"))
                {
                    url = url.Replace("/ds/", "/fds/");
                }

                if (allURL.Contains(url))
                {
                    if (oid != 0)
                    {
                        // Redoing an embed or undoing an erase adds the node here, and other
                        // non-modify kinds delete it; for example, undoing an erase on a URL
                        // recorded only in its "/fds/" form sends g3dAdd.
                        if ((operDataType == OperationType.effEmbedGeomentry && operType == OperationType.effReDo) || (operDataType == OperationType.effEraseElement && operType == OperationType.effUnDo))
                        {

                            control.UpdateScene(scene, ilayer, (uint)oid, ModelOperType.g3dAdd);

                            layer.SetPropertyEx(GMSimpleLayer.AddExpendNode, oid.ToString());
                        }
                        else if (operDataType != OperationType.effModifyGeomentry)
                        {
                            control.UpdateScene(scene, ilayer, (uint)oid, ModelOperType.g3dDelete);
                            layer.SetPropertyEx(GMSimpleLayer.DeleteExpendNode, oid.ToString());
                        }
                        else
                        {
                            GeoObjects.Geometry.IGeometry geometry = sf.GetGeometry(oid);

                            if (geometry == null) { return; }

                            bRet = control.UpdateScene(scene, ilayer, (uint)oid, ModelOperType.g3dModify);
                            layer.SetPropertyEx(GMSimpleLayer.ModifyExpendNode, oid.ToString());
                        }

                    }


                }
            }

        }

        /// <summary>
        /// Lowercase URLs of each feature class that AppendOperData has recorded a change for;
        /// while null, Update does nothing and no URLs are stored.
        /// </summary>
        private static List<string> allURL = null;

        private static RalteTec.PluginEngine.IApplication App = null;

        #region 添加  删除 图层 数据

        /// <summary>
        /// 派发撤销 恢复(前后)事件 type 1object   2geometry  3element
        /// </summary>
        public static event GeoMap.EditHistory.EditHistoryHandle AfterRedoUndoEvent;

        /// <summary>
        /// Raised from the before handler with the history's own argument, ahead of the step's
        /// changes.
        /// </summary>
        public static event GeoMap.EditHistory.EditHistoryHandle BeforeRedoUndoEvent;

        /// <summary>
        /// 派发3D撤销 恢复(前后)事件 type 1object   2geometry  3element
        /// </summary>
        public static event Event3DHand AfterRedoUndoEvent3D;

        /// <summary>
        /// Handler signature for AfterRedoUndoEvent3D, which carries History3DEventArgs instead of
        /// the history's own argument.
        /// </summary>
        public delegate void Event3DHand(object sender, Geologic.Model.TraitModel.History3DEventArgs e);

        #endregion


        #region 撤销 记录 方法

        /// <summary>
        /// Start and End bracket a group of appended operations; both do nothing when there is no
        /// history.
        /// </summary>
        public static void Start(string name)
        {
            if (editHistory == null) { return; }
            editHistory.Start(name);
        }

        public static void End()
        {
            if (editHistory == null) { return; }
            editHistory.End();
        }

        private static void AppendDevEnv(IntPtr ptr)
        {
            if (editHistory == null) { return; }
            editHistory.AppendDevEnv(ptr);
        }

        /// <summary>
        /// Returns 0 without a history, otherwise what EditHistory.Append returns.
        /// </summary>
        public static int AppendOperData(AtomOperData data)
        {
            if (editHistory == null) { return 0; }
            return editHistory.Append(data);
        }

        public static int AppendOperData(Scene scene, Render3DNode node, GeometryType datatype, OperationType opertype)
        {
            if (editHistory == null) { return 0; }
            Geologic.Model.TraitModel.GTDAtomOperData atomData = new Geologic.Model.TraitModel.GTDAtomOperData(scene);
            atomData.OperType = opertype;
            atomData.DataType = (int)datatype;
            // When SetOperData returns 0 or less, nothing is appended and 0 is returned.
            if (atomData.SetOperData(node, true) <= 0) { return 0; }

            return editHistory.Append(atomData);
        }

        /// <summary>
        /// 记录修改后数据到临时图层
        /// </summary>
        /// <returns></returns>
        public static int AppendOperData(SFeatureCls sfcls, long oid, OperationType opertype)
        {
            // A null class, an id of 0 or less, or no history gives 0 with nothing recorded.
            if (sfcls == null || oid <= 0 || editHistory == null) { return 0; }
            Geologic.Model.TraitModel.GTDAtomOperData atomData = null;

            // The operation is bound to the control's first scene when one exists, and otherwise
            // is built with no scene.
            if (control != null)
            {
                if (control.GetSceneNum() >= 1)
                {
                    atomData = new Geologic.Model.TraitModel.GTDAtomOperData(control.GetScene(0));
                }
                else
                {
                    atomData = new Geologic.Model.TraitModel.GTDAtomOperData();
                }
            }
            else
            {
                atomData = new Geologic.Model.TraitModel.GTDAtomOperData();
            }

            GeometryType dataType = sfcls.GetGeometryType(oid);

            atomData.OperType = opertype;
            atomData.DataType = (int)dataType;
            if (atomData.SetOperData(sfcls, (int)oid, true) <= 0) { return 0; }

            // The URL is stored only after SetOperData succeeds, so later undo and redo steps on
            // this class pass the URL check in Update; Contains keeps duplicates out.
            if (allURL != null)
            {
                string url = sfcls.URL.ToLower();

                if (!allURL.Contains(url))
                {
                    allURL.Add(url);
                }

            }

            return editHistory.Append(atomData);
        }

        #endregion
    }
}
