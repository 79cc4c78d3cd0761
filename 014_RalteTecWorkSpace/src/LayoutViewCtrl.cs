/*
 * A user control that fills itself with a LayoutControl and reports what happens in it to the
 * host's status bar. Display-scale changes update the item keyed by SRatio's type name, and mouse
 * moves update the item keyed by SPosition's type name. Both handlers use _hk without a null
 * check, so it must be assigned before the control raises these events.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.WorkSpace.Plugin;
using RalteTec.GISControl;
namespace RalteTec.WorkSpace
{
    /// <summary>
    /// 布局窗口
    /// </summary>
    internal partial class LayoutViewCtrl : XtraUserControl
    {
        /// <summary>
        /// Host application; the constructor does not set it, so it has to be assigned from
        /// outside.
        /// </summary>
        internal IApplication _hk;

        public LayoutViewCtrl()
        {
            InitializeComponent();       
            layoutControl.RefreshStateBarDisplayScale += new LayoutControl.RefreshStateBarDisplayScaleEventHandle(mapControl1_RefreshStateBarDisplayScale);

            layoutControl.MouseMove += new MouseEventHandler(mapControl1_MouseMove);
        }

        #region 响应事件
        /// <summary>
        /// 响应显示比例尺的变化
        /// </summary>
        private void mapControl1_RefreshStateBarDisplayScale(object sender, EventArgs e)
        {
            IStatic s = null;
            // If no status item is registered under this key, s stays null and the event is
            // ignored.
            _hk.PluginContainer.Statics.TryGetValue(typeof(SRatio).ToString(), out s);
            if (s != null)
            {
                // The scale is shown with six decimals, so 0.5 appears as 0.500000 after the label
                // text.
                _hk.PluginContainer.SetStaticCaption(s, Plugin.Properties.Resources.String_DisplayRatio + layoutControl.DispScale.ToString("F6"));
            }
        }
        /// <summary>
        /// 布局窗口mouse移动事件
        /// </summary>
        private void mapControl1_MouseMove(object sender, MouseEventArgs e)
        {
            IStatic s = null;
            _hk.PluginContainer.Statics.TryGetValue(typeof(SPosition).ToString(), out s);
            if (s != null)
            {
                double lx = 0, ly = 0, mx = 0, my = 0;
                // Converts window pixels to layout coordinates, then layout coordinates to map
                // coordinates. The map values are shown with two decimals.
                layoutControl.Transformation.WpToLp(e.X, e.Y, ref lx, ref ly);
                layoutControl.Transformation.LpToMp(lx, ly, ref mx, ref my);
                _hk.PluginContainer.SetStaticCaption(s, Plugin.Properties.Resources.String_CurrentCoordinateX + mx.ToString("F2") + Plugin.Properties.Resources.String_CurrentCoordinateY + my.ToString("F2"));
            }
        }
        #endregion
    }
}
