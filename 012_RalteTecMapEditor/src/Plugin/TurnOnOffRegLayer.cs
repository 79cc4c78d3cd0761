/*
 * Plugin command that finds the current region edit layer of the active map and, if it is a
 * VectorLayer, shows the TurnOnOffLayer dialog for it. OnCreate stores the host and subscribes to
 * state changes, which are forwarded with StateEnum.Polygon_Active to
 * DesktopStateManager.SetPluginEnable. OnClick stops silently whenever the view, the layer list or
 * the layer does not qualify. It relies on OnCreate having stored a non-null host first.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 打开或关闭当前指定源层上的区要素
    /// </summary>
    public class TurnOnOffRegLayer : ICommand
    {
        /// <summary>
        /// Host application captured in OnCreate. It stays null if OnCreate received null, and
        /// OnClick and the state handler both dereference it.
        /// </summary>
        private IApplication hk;

        /// <summary>
        /// Bitmap 图标。 图标的大小应该为 16*16 像素。
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_TurnOnOffRegLayer_16; }
        }

        /// <summary>
        /// GIS部件标题
        /// </summary>
        public string Caption
        {
            // Joins two resource strings, then adds the access key, so the ampersand underlines R
            // when shown as menu text.
            get { return Properties.Resources.String_ChangeRegion + Properties.Resources.String_Open + "(&R)"; }
        }

        /// <summary>
        /// GIS部件分类名称
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_LayerEdit; }
        }

        /// <summary>
        /// checked 是否被选中
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// 是否可以为 Disabled。
        /// </summary>
        public bool Enabled
        {
            // Constant false: the getter does not look at the map or edit state.
            get { return false; }
        }

        /// <summary>
        /// GIS部件提示信息
        /// </summary>
        public string Message
        {
            // The same two strings as the caption, without the access-key suffix.
            get { return Properties.Resources.String_ChangeRegion + Properties.Resources.String_Open; }
        }

        /// <summary>
        /// GIS部件名称
        /// </summary>
        public string Name
        {
            get { return "TurnOnOffRegLayer"; }
        }

        /// <summary>
        /// 单击GIS部件所要执行的动作
        /// </summary>
        public void OnClick()
        {
            MapControl mapcontrol = null;
            // The is test is already false for null, so only an existing map contents view gets
            // past this check.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                mapcontrol = (hk.ActiveContentsView as IMapContentsView).MapControl;
                //当前编辑的面层曾
                System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> listmaplayer_pnt = mapcontrol.ActiveMap.GetEditLayer(RalteTec.GeoMap.EditLayerType.CurrentReg, RalteTec.GeoMap.SelectLayerControl.AnyLayer);
                // A null list and an empty list both end the click with no dialog.
                if (listmaplayer_pnt != null && listmaplayer_pnt.Count != 0)
                {
                    // Only the first entry is used. If it is not a VectorLayer, the as cast yields
                    // null and nothing is shown.
                    VectorLayer vectorLayer = listmaplayer_pnt[0] as VectorLayer;
                    if (vectorLayer != null)
                    {
                        // The using block disposes the dialog even if ShowDialog throws, and a
                        // fresh dialog is made for each click.
                        using (TurnOnOffLayer Frmturnonofflayer = new TurnOnOffLayer(vectorLayer))
                        {
                            Frmturnonofflayer.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 捕获当前应用程序对象
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Passes the raw event arguments on unchanged, with this command and the polygon state
            // as the state to match.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Active);
        }

        /// <summary>
        /// GIS部件提示信息
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_ChangeLayerSwitchRegion; }
        }
    }
}
