/*
 * Runs a region topology check on the active map's region edit layer and presents the results.
 * TopoCheck finds the layer and builds an option set with the overlap, single-region and
 * small-region checks turned on. It takes the tolerance from the environment's edit parameters and
 * passes the layer's feature class to TopoOperation along with MaxError. When that call returns
 * true, the error list is handed to a TopoErrorForm; otherwise an information box is shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoDataBase;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 区拓扑检查
    /// </summary>
    public class RegTopoCheck
    {
        /// <summary>
        /// Being static, the form outlives each RegTopoCheck instance, and ShowErrorInfo recreates
        /// it only when it is null or disposed.
        /// </summary>
        private static TopoErrorForm errorFrom;
        MapControl mapControl;
        /// <summary>
        /// Passed unchanged to TopoOperation.TopoCheck on every run; being readonly, it cannot
        /// change after construction.
        /// </summary>
        private readonly int MaxError = 3000;//出错数目,最大的出错数目

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mapControl">主控件</param>
        public RegTopoCheck(MapControl mapControl)
        {
            this.mapControl = mapControl;
        }

        /// <summary>
        /// 区拓扑检查
        /// </summary>
        public void TopoCheck()
        {
            MapLayer mapLayer = GetAcitveLayer(EditLayerType.RegDB);
            // If there is no active layer, or its data is not an SFeatureCls, the method ends
            // without any message.
            if (mapLayer != null)
            {
                SFeatureCls sfcls = mapLayer.GetData() as SFeatureCls;
                if (sfcls != null)
                {
                    RegTopoCheckOption option = new RegTopoCheckOption();
                    option.Overlap = true;
                    option.SingleReg = true;
                    option.SmallReg = true;
                    // This fallback is used only if GetEditParam returns false; otherwise
                    // CleanRadius replaces it.
                    double tol = 0.0001;
                    EditDefParam param = new EditDefParam();
                    if (mapControl.GisEnvironment.GetEditParam(ref param))
                    {
                        tol = param.CleanRadius;
                    }
                    TopoOperation operation = new TopoOperation();
                    operation.Tolerance = tol;
                    List<RegTopoErrorInfo> errInfo = null;
                    if (operation.TopoCheck(sfcls, MaxError, option, out errInfo))
                    {
                        ShowErrorInfo(mapLayer, sfcls, errInfo);
                    }
                    else
                    {
                        XMessageBox.Information(Resources.String_NoTopoError, Resources.String_Prompt);
                    }
                }
            }
        }

        /// <summary>
        /// 获得激活图层
        /// </summary>
        /// <param name="dataType">数据类型</param>
        /// <returns>图层</returns>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer mapLayer = null;
            if (this.mapControl != null)
            {
                Map map = this.mapControl.ActiveMap;
                if (map != null)
                {
                    // If there are several active region edit layers, only the first one returned
                    // is checked.
                    List<MapLayer> mapLayers = map.GetEditLayer(dataType, SelectLayerControl.OnlyActive);
                    if (mapLayers != null && mapLayers.Count > 0)
                    {
                        mapLayer = mapLayers[0];
                    }
                }
            }
            return mapLayer;
        }

        /// <summary>
        /// 显示出错信息
        /// </summary>
        /// <param name="layer">图层</param>
        /// <param name="sfcls">简单要素类</param>
        /// <param name="errInfo">错误信息</param>
        private void ShowErrorInfo(MapLayer layer, SFeatureCls sfcls, List<RegTopoErrorInfo> errInfo)
        {
            if (errorFrom == null || errorFrom.IsDisposed)
            {
                errorFrom = new TopoErrorForm();
            }
            // These are reassigned on every call, so a reused form shows the latest layer and
            // errors rather than those of the previous run.
            errorFrom.MapControl = this.mapControl;
            errorFrom.MapLayer = layer;
            errorFrom.Sfcls = sfcls;
            errorFrom.ErrorInfo = errInfo;
            errorFrom.SetParentHandle(Process.GetCurrentProcess().MainWindowHandle);
            // A hidden form is shown with the process main window as its owner; a form that is
            // already visible is only activated.
            if (!errorFrom.Visible)
            {
                errorFrom.Show(new Win32Window(Process.GetCurrentProcess().MainWindowHandle));
            }
            else
            {
                errorFrom.Activate();
            }
        }
    }
}
