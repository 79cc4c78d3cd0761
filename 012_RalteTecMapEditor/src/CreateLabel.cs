/*
 * Builds a new text-point feature class from the feature class behind the top selectable layer
 * when this tool is activated, then shows it on the active map. Activation asks for a save path,
 * creates the class, copies model name, scales and fields from the source, and runs
 * TopoOperation.CreateLabelCls with the editing clean radius as tolerance. On success each new
 * record gets the environment's default point info, UpdateSRS carries the spatial reference over,
 * and a vector layer on the new class is appended; on failure the new class is removed again.
 * Mouse and key handlers do nothing, and the tool unsets itself whenever an active map exists.
 */
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects.Info;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 创建注记要素类
    /// </summary>
    public class CreateLabel : GISBasTool
    {
        private MapControl mapControl = null;
        /// <summary>
        /// CreateLabel构造函数
        /// </summary>
        /// <param name="control"></param>
        public CreateLabel(MapControl control)
        {
            this.mapControl = control;
            // All of the tool's work happens in the Active handler, so activating the tool is what
            // runs it.
            base.Active += new RalteTec.GeoMap.ToolEventHandler(CreateLabel_Active);
        }

        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 创建注记要素类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateLabel_Active(object sender, ToolEventArgs e)
        {
            if (mapControl != null && mapControl.ActiveMap!=null)
            {
                // Only the topmost selectable spatial edit layer is used; if there is none, or its
                // data is not an SFeatureCls, nothing is created, but the tool is still released
                // below.
                List<MapLayer> layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.SelectableSpatial, SelectLayerControl.TopOne);
                if (layers != null && layers.Count > 0)
                {
                    MapLayer layer = layers[0];
                    SFeatureCls regCls = layer.GetData() as SFeatureCls;
                    if (regCls != null)
                    {
                        GDBSaveFileDialog saveFileDialog = new GDBSaveFileDialog();
                        saveFileDialog.Filter =
                           Plugin.Properties.Resources.String_SFCls + "|" + "sfcls";//"要素类(*.sfcls)|sfcls";
                        if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string fileName = saveFileDialog.FileName;
                            SFeatureCls pntCls = new SFeatureCls();

                            // Create returns a positive value on success; otherwise the method
                            // falls through with no message.
                            if (pntCls.Create(fileName, GeomType.eTextPoint) > 0)
                            {
                                // The database is captured while the class is open, because the
                                // failure branch needs it after Close to remove the class.
                                DataBase db= pntCls.GDataBase;
                                pntCls.ModelName = regCls.ModelName;
                                pntCls.ScaleX = regCls.ScaleX;
                                pntCls.ScaleY = regCls.ScaleY;
                                // Fields are copied before CreateLabelCls runs, so the new records
                                // can carry the source's attribute layout.
                                pntCls.Fields = regCls.Fields;

                                PntInfo defInfo = new PntInfo();
                                // Fallback tolerance, kept only when GetEditParam reports failure;
                                // otherwise the edit settings' CleanRadius replaces it.
                                double tolerance = 0.001;
                                EditDefParam param = new EditDefParam();
                                if (mapControl.GisEnvironment.GetEditParam(ref param))
                                {
                                    tolerance = param.CleanRadius;
                                }
                                // Fills defInfo with the environment's default point info, which
                                // is later written onto every created record.
                                mapControl.GisEnvironment.GetDefGeomInfo(defInfo, null);
                                TopoOperation operation = new TopoOperation();
                                operation.Tolerance = tolerance;
                                bool bok = operation.CreateLabelCls(regCls, null, pntCls);

                                if (bok)
                                {
                                    //修改属性
                                    QueryDef queryDef = new QueryDef();
                                    // A static cursor is requested so the records can be walked
                                    // with MoveFirst/MoveNext while UpdateInfo changes them.
                                    queryDef.CursorType = SetCursorType.eStatic;
                                    RecordSet recordSet = pntCls.Select(queryDef);
                                    if (recordSet != null)
                                    {
                                        recordSet.MoveFirst();
                                        while (!recordSet.IsEOF)
                                        {
                                            // Each label record, addressed by its current ID,
                                            // receives the same default point info.
                                            pntCls.UpdateInfo(recordSet.CurrentID, defInfo);
                                            recordSet.MoveNext();
                                        }
                                        // The record set is detached once the walk is done.
                                        recordSet.Detach();
                                    }

                                    XMessageBox.Information(Plugin.Properties.Resources.String_CreateSuccessfully);
                                    // The spatial reference is set only after the success message.
                                    this.UpdateSRS(regCls, pntCls);

                                    pntCls.ScaleX = regCls.ScaleX;
                                    pntCls.ScaleY = regCls.ScaleY;

                                    RalteTec.GeoMap.VectorLayer vectorLayer = new VectorLayer(VectorLayerType.Geom);
                                    // The layer reaches the data through the new class's URL; if
                                    // ConnectData fails, no layer is appended, but the class stays
                                    // on disk.
                                    vectorLayer.URL = pntCls.URL;
                                    if (vectorLayer.ConnectData())
                                    {
                                        vectorLayer.Name = pntCls.ClsName;
                                        vectorLayer.SymbolScale = 1;

                                        bool bo=mapControl.ActiveMap.Append(vectorLayer) >= 0;
                                    }
                                    pntCls.Close();

                                    mapControl.TryRefresh();
                                }
                                else
                                {
                                    // The class ID is read before Close, and the class is then
                                    // removed by ID from the saved database, so a failed run
                                    // leaves no class behind.
                                    int id = pntCls.ClsID;
                                    pntCls.Close();
                                    SFeatureCls.Remove(db, id);
                                    XMessageBox.Information(Plugin.Properties.Resources.String_CreateFaild);
                                }
                            }
                        }
                    }
                }
                // Runs after every path, including a cancelled dialog, so the tool acts once per
                // activation and then returns the map to no tool.
                mapControl.SetBasTool(null);
            }
        }

        /// <summary>
        /// Gives the label class the same spatial reference as the source class. With one database
        /// handle the ID is shared directly; otherwise the definition is copied into the target
        /// database's manager and the new ID is used. If the source definition is not found or
        /// AppendEx returns a negative ID, SrID stays unchanged.
        /// </summary>
        private void UpdateSRS(SFeatureCls regCls, SFeatureCls pntCls)
        {
            if (regCls != null && pntCls != null)
            {
                if (pntCls.GDataBase.Handle == regCls.GDataBase.Handle)
                {
                    pntCls.SrID = regCls.SrID;
                }
                else
                {
                    SpatialRefMng regSrMng = new SpatialRefMng(regCls.GDataBase);
                    SpatialRefMng pntSrMng = new SpatialRefMng(pntCls.GDataBase);
                    SRefData data = regSrMng.Get(regCls.SrID);
                    if (data != null)
                    {
                        int newId = pntSrMng.AppendEx(data);
                        if (newId >= 0)
                        {
                            pntCls.SrID = newId;
                        }
                    }                
                }
            }
        }
        /// <summary>
        /// This and the handlers below return 0 and do nothing, because the tool needs no map
        /// interaction after activation.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            return 0;
        }
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
    }
}
