/*
 * Pastes the models in the shared pick list into the active layer of each model's geometry type,
 * and it does all of this inside the constructor. For each picked model it copies the geometry
 * into the active class and logs the addition in one HistorySingle operation. When OperType.Type
 * is 1 it also logs the deletion of the source and removes it. It then refreshes every changed
 * class once by URL and hands CSelectObjsCls.UpdatePickMdl the models to keep selected.
 * GetModelInfo maps a layer back to its scene ID and render index so that a pasted copy can be
 * described as a ModelInfo.
 */
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.Edit3D.History;
using TraitModel = RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 粘贴图元
    /// </summary>
    public class CPasteObjCls
    {
        //程序对象
        private IApplication App;

        //场景控件
        private Scene3D.SceneControl Ctrl = null;

        //操作静态类
        private IStatic OperStatic = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook"></param>
        public CPasteObjCls(IApplication hook)
        {
            App = hook;
            // Ctrl must be set before PasteModel runs, because both PasteModel and GetModelInfo
            // read it.
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as Scene3D.SceneControl;
            // The paste runs once, here at construction, so the status caption below is set only
            // after the paste has finished.
            PasteModel();

            App.PluginContainer.Statics.TryGetValue(typeof(Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "粘贴图元");
        }

        /// <summary>
        /// Scans the scenes in index order for the first one that contains layer, then writes the
        /// layer's render index and that scene's ID into mdl and stops. It returns false and leaves
        /// mdl untouched when no scene holds the layer, including when the control has no scenes,
        /// because index stays -1. Example: with three scenes and the layer in the second, i=0
        /// gives -1, i=1 gives an index of 0 or more, the fields are filled and the loop ends.
        /// </summary>
        private bool GetModelInfo(G3DLayer layer,ref ModelInfo mdl)
        {
            int num=Ctrl.GetSceneNum();
            int index=-1;
            Scene3D.Scene scene=null;
            for (int i=0;i<num;i++)
            {
                scene=Ctrl.GetScene(i);
                index=scene.IndexOf(layer);
                if (index>-1)
                {
                    mdl.LayerIndex =(uint) layer.GetLayerRenderIndex();
                    mdl.SddEntity =(uint) Ctrl.GetSceneID(scene);
                    break;
                }
            }
            
            return index>-1? true : false;
        }

        private void PasteModel( )
        {

            // Read once before the loop. A value of 1 makes each source model get deleted after it
            // is copied, so the operation acts as a move.
            int Type = OperType.Type;

            List<ModelInfo> mdls = new List<ModelInfo>();
            // If the pick list yields nothing, the loop below does no work and the method returns
            // before any refresh.
            CSelectObjsCls.GetPickMdl(ref mdls);


                bool IsEdit = false;
                int Index = -1;
                long startID = 0;
                Scene scene = null;
                G3DLayer layer = null;
                RalteTec.GeoObjects.GeomType geoType = GeomType.ModTypeNull;
                ModelInfo mdldata = null;
                SFeatureCls pickSfcs = null;
                SFeatureCls activeSfcs = null;
                GMSimpleLayer activeLayer = null;
                // Collects what goes back to the pick list: the picked items that could not be
                // pasted, plus one entry for each pasted copy whose layer is found in a scene.
                List<ModelInfo> undoModels = new List<ModelInfo>();
                // Holds distinct URLs only, so a class that receives several models is refreshed
                // once.
                List<string> urls = new List<string>();
                List<long> GeoSelAreaIds = new List<long>();
                List<long> GeoCreateAreaIds = new List<long>();

                // Every addition and deletion made in the loop is grouped under the single history
                // operation opened here.
                HistorySingle.Initialize(Ctrl);
                HistorySingle.Start(this.ToString());

                foreach (ModelInfo item in mdls)
                {
                    scene = Ctrl.GetScene(item.SddEntity);
                    layer = scene.GetLayerEx((int)item.LayerIndex);
                    pickSfcs = layer.GetData() as SFeatureCls;
                    geoType = pickSfcs.GeomType;

                    // The target is the active layer for the source class's geometry type. When
                    // there is none, the item stays in the selection and is skipped.
                    activeLayer = ActiveLayerMng.CreateSingleton(Ctrl).GetActiveLayer(App, geoType, true);
                    if (activeLayer == null)
                    {
                        undoModels.Add(item);
                        continue;
                    }
                    activeSfcs = activeLayer.m_g3dLayer.GetData() as SFeatureCls;

                    GeoSelAreaIds.Clear();
                    GeoCreateAreaIds.Clear();
                    // One ID is passed at a time, and the first ID returned is taken as the new
                    // model's ID.
                    GeoSelAreaIds.Add((int)item.ModelID);
                    TraitModel.GeoMode.CopyGeomTo(activeSfcs, pickSfcs, GeoSelAreaIds, ref GeoCreateAreaIds);
                    if (GeoCreateAreaIds.Count < 1)
                    {
                        undoModels.Add(item);
                        continue;
                    }
                    startID = GeoCreateAreaIds[0];
                    // A missing or non-positive new ID counts as a failed copy: the source stays
                    // selected and nothing is logged for it.
                    if (startID < 1)
                    {
                        undoModels.Add(item);
                        continue;
                    }

                    Index = urls.IndexOf(activeSfcs.URL);
                    if (Index < 0)
                        urls.Add(activeSfcs.URL);

                    // The addition is logged before any deletion of the source.
                    HistorySingle.AppendOperData(activeSfcs, startID,OperationType.AddGeoData);

                    if (Type == 1)
                    {
                        // The deletion is logged before DelFeaFromSFcls removes the feature, and
                        // the source class URL is then queued for refresh as well.
                        HistorySingle.AppendOperData(pickSfcs, (long)item.ModelID, OperationType.DeleteGeoData);
                        TraitModel.GeoMode.DelFeaFromSFcls(pickSfcs, (int)item.ModelID);

                        Index = urls.IndexOf(pickSfcs.URL);
                        if (Index < 0)
                            urls.Add(pickSfcs.URL);
                    }

                    mdldata = new ModelInfo();
                    // The copy is added to undoModels only when its layer is found in a scene.
                    if ( GetModelInfo(activeLayer.m_g3dLayer, ref mdldata)==true)
                    {
                        mdldata.ModelID = (uint)startID;
                        undoModels.Add(mdldata);
                    }
                    else
                    {
                        mdldata = null; 
                    }

                    IsEdit = true;
                }

                // If no model was pasted the method returns here, so no model refresh and no
                // pick-list update happen.
                if (!IsEdit)
                    return;

                HistorySingle.End();

                foreach (string url in urls)
                {
                    // Example: two models pasted into one class, both taken with Type 1 from a
                    // second class, give two URLs and so two refresh calls.
                    GMRunTime.UpdateModel(App, url);
                }

                CSelectObjsCls.UpdatePickMdl(undoModels);

            mdls = null;
            mdldata = null;
            urls = null;
            GeoSelAreaIds = null;
            GeoCreateAreaIds = null;
        }
    }
}
