using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.GeoMap.EditUtility;
using RalteTec.Analysis.SpatialAnalysis;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Tool that takes the first editable label point layer of the active map and merges it with a
    /// polygon feature class the user picks; all the work happens on activation, not on mouse
    /// input.
    /// </summary>
    public class CombineLabel : GISBasTool
    {
        private MapControl mapControl;

        //保证每次类创建时，都传入当前mapControl

        public CombineLabel(MapControl control)
        {
            
            mapControl = control;
            // The work is tied to the Active event, so the merge dialog opens as soon as this tool
            // is set on the control.
            this.Active += new GeoMap.ToolEventHandler(CreateLabel_Active);
        }
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #region CreateLabel_Active
        void CreateLabel_Active(object sender, GeoMap.ToolEventArgs e)
        {
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // Only the first selectable and editable label point layer is used; any others are
                // ignored.
                List<MapLayer> labelLayers = mapControl.ActiveMap.GetEditLayer(EditLayerType.Label, SelectLayerControl.SelectableAndEditable);
                if (labelLayers != null && labelLayers.Count > 0)
                {
                    MapLayer label = labelLayers[0];
                    SFeatureCls labelCls = label.GetData() as SFeatureCls;
                    if (labelCls != null)
                    {
                        GDBOpenFileDialog dlg = new GDBOpenFileDialog();
                        // The filter restricts the dialog to simple feature classes.
                        dlg.Filter = Plugin.Properties.Resources.String_SFCls + "|sfcls";

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            string fileName = dlg.FileName;
                            SFeatureCls polygonCls = new SFeatureCls();
                            if (polygonCls.Open(fileName) == true)
                            {
                                // Classes of any other geometry type are skipped without a
                                // message, but are still closed below.
                                if (polygonCls.GeomType == GeomType.GeomPolygon)
                                {
                                    // The picked region class goes in the first argument and the
                                    // label class in the second; no unmatched areas are deleted
                                    // and no fields are replaced.
                                    if (Combine(polygonCls, labelCls, false, null) == true)
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_MergeSuccessfully);
                                    }
                                    else
                                    {
                                        XMessageBox.Information(Plugin.Properties.Resources.String_MergeFaild);
                                    }
                                }

                                // Closed on every path after a successful open, whether or not the
                                // merge ran.
                                polygonCls.Close();
                            }
                        } 
                    }

                    // The tool is cleared whenever a label point layer was found, even if the
                    // dialog was cancelled or the merge failed, so the map returns to no active
                    // tool.
                    mapControl.SetBasTool(null);
                }
            }
        }
        #endregion

        /// <summary>
        /// 将注记层合并到一简单区层中
        /// </summary>
        /// <param name="regCls">待合辑的区类（已存在的要素类中的区，要求为简单要素对象）</param>
        /// <param name="pntCls">注记要素类</param>
        /// <param name="bDelNoLabel">是否删除未被注记充填的区</param>
        /// <param name="newFds">新增的字段列表。注意：该列表至少必须包括两个字段：注记内容字段和角度字段</param>
        /// <returns>是否成功进行合辑</returns>
        private bool Combine(SFeatureCls regCls, SFeatureCls pntCls, 
            bool bDelNoLabel, Fields newFds)
        {
            // Returns true only when CombineLabelCls succeeds; the field list is applied after
            // that.
            bool bResult = false;
            // Fallback tolerance, kept when there is no map control or the edit parameters cannot
            // be read.
            double mCleanParam = 0.001;
            //清理参数
            if(mapControl != null)
            {
                EditDefParam eParam = new EditDefParam();
                if(mapControl.GisEnvironment.GetEditParam(ref eParam))
                {
                    mCleanParam = eParam.CleanRadius;
                }
            }
            //获取流水号列表
            ObjectIDs objIDs = new ObjectIDs();
            QueryDef queryDef = new QueryDef();
            // Every record of the first class is walked once to collect its IDs; an empty class
            // yields an empty ID list that is still passed on.
            queryDef.CursorType = SetCursorType.CursorDynamic;
            RecordSet selSet = regCls.Select(queryDef); ;
            if (selSet != null)
            {
                selSet.MoveFirst();

                while (selSet.IsEOF == false)
                {
                    ObjectID objID = new ObjectID();
                    objID.Int64Val = selSet.CurrentID;

                    objIDs.Append(objID);
                    selSet.MoveNext();
                }

                // Releases the record set once the IDs are copied out, before the topology call
                // uses the same class.
                selSet.Detach();
            }

            TopoOperation tglOpt = new TopoOperation();
            // The cleaning radius becomes the merge tolerance, for example 0.001 map units when
            // the fallback is used.
            tglOpt.Tolerance = mCleanParam;

            if (tglOpt.CombineLabelCls(pntCls, regCls, bDelNoLabel, objIDs) == true)
            {
                bResult = true;

                if (newFds != null)
                {
                    // Fields are replaced only after a successful merge and only when a list is
                    // given; this tool always passes null, so fields stay unchanged.
                    regCls.Fields = newFds;
                }
            }
            
            
            return bResult;
        }

        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }
    }
}
