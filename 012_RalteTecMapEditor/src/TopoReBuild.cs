/*
 * Rebuilds region topology for the first selectable edit layer of the active map as soon as the
 * tool is activated, rather than in response to mouse or key input. The Active handler asks the
 * user to confirm, then gathers that layer's selected feature IDs if there are any. It reads the
 * clean radius from the environment's edit parameters and runs a TopoSFCls rebuild with them. It
 * then raises DataChanged and removes itself as the map control's tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GISControl;

using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using EditUtility = RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    public class TopoReBuild : GISBasTool
    {
        public TopoReBuild(RalteTec.GISControl.MapControl control)
        {
            mapControl = control;

            // All of the work runs in this handler when the tool becomes active.
            this.Active += new RalteTec.GeoMap.ToolEventHandler(TopoReBuild_Active);
        }
        /// <summary>
        /// Set only in the constructor; the handler returns without doing anything while it or its
        /// active map is null.
        /// </summary>
        RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// 数据更改事件
        /// </summary>
        public event DataChangedHandler DataChanged;
        #region IGISBasTool 成员
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        void TopoReBuild_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            if (mapControl == null || mapControl.ActiveMap == null)
            {
                return;
            }

            //获取编辑图层
            RalteTec.GeoMap.Map activeMap = mapControl.ActiveMap;
            // Only the first returned layer is processed; any further edit layers are ignored.
            List<MapLayer> layers = activeMap.GetEditLayer(EditLayerType.SelectEditLayer, SelectLayerControl.OrEnv);

            if (layers == null || layers.Count <= 0) // 如果编辑图层数量为0，返回
            {
                // Clears the current tool when there is no layer to rebuild, so activation ends
                // without any change.
                mapControl.SetBasTool(null);
                return;
            }

            MapLayer layer = layers[0];
            // The rebuild needs a simple feature class; a layer whose data is not one ends the
            // tool the same way.
            RalteTec.GeoDataBase.SFeatureCls sfCls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;

            if (sfCls == null)
            {
                mapControl.SetBasTool(null);
                return;
            }
            // The second button is the default choice, and only a Yes answer leads to a rebuild.
            if (RalteTec.PlugUtility.XMessageBox.QuestionEx(Plugin.Properties.Resources.String_RegionTopologyRestore, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                ObjectIDs objIDs = null;
                SelectSet selectSet = activeMap.GetSelectSet();
                if (selectSet != null)
                {
                    List<SelectSetItem> recs = selectSet.Get();
                    if (recs != null)
                    {
                        foreach (SelectSetItem rec in recs)
                        {
                            // Records are matched by layer handle, and only the first match is
                            // used; if its IDList is null, objIDs stays null and the whole class
                            // is rebuilt.
                            if (rec.Layer != null && rec.Layer.Handle == layer.Handle)
                            {
                                if (rec.IDList == null)
                                    break;
                                objIDs = new ObjectIDs();
                                foreach (var fid in rec.IDList)
                                {
                                    // Each selected ID is wrapped as its Int64 value, e.g. IDs {5,
                                    // 9} give two ObjectIDs holding 5 and 9.
                                    ObjectID regionID = new ObjectID();
                                    regionID.Int64Val = fid;
                                    objIDs.Append(regionID);
                                }
                                break;
                            }
                        }
                    }
                }
                // Fallback tolerance, used when GetEditParam returns false.
                double cleanR = 0.0001;
                EditUtility.EditDefParam param = new EditUtility.EditDefParam();
                if (mapControl.GisEnvironment.GetEditParam(ref param))
                {
                    cleanR = param.CleanRadius;
                }
                ObjectIDs regionFIDs = null;
                // Both branches build and close a TopoSFCls the same way; they differ only in
                // passing the selected IDs or null for the whole class.
                if (objIDs != null)
                {
                    TopoSFCls topo = new TopoSFCls(sfCls, sfCls.Range);
                    topo.SetTolerace(cleanR);

                    topo.Rebuild(objIDs, out regionFIDs);
                    topo.Close();
                }
                else
                {
                    TopoSFCls topo = new TopoSFCls(sfCls, sfCls.Range);
                    topo.SetTolerace(cleanR);
                    topo.Rebuild(null, out regionFIDs);
                    topo.Close();
                }

                // Raised only after a confirmed rebuild, not when the user declines.
                if (DataChanged != null)
                {
                    DataChanged(this, EventArgs.Empty);
                }
            }
            // Reached whether the user answers Yes or not, so the tool never remains active after
            // its single run.
            mapControl.SetBasTool(null);
        }
        /// <summary>
        /// Input handlers all return 0 and have no effect.
        /// </summary>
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
        #endregion

    }
}
