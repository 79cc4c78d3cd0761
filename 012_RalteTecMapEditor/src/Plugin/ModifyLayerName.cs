/*
 * Plugin command that opens the ModifyLayername dialog on the map control of the active map view.
 * Unlike the other layer-edit commands here, OnCreate only stores the host and subscribes to no
 * state event, and Enabled returns true. OnClick relies on OnCreate having stored a non-null host
 * first.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 修改图层名称
    /// </summary>
    public class ModifyLayerName : ICommand
    {
        /// <summary>
        /// Host application set by OnCreate when it is given a non-null hook. OnClick dereferences
        /// it without a check.
        /// </summary>
        private IApplication hk;

        /// <summary>
        /// Bitmap 图标。 图标的大小应该为 16*16 像素。
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The icon size depends on IsRibbon, so the 16-pixel note above holds only when
                // IsRibbon is false.
                if (!Application.IsRibbon)
                    return Desktop.Resources.Png_ModifyLayerName_16;
                else
                    return Desktop.Resources.Png_ModifyLayerName_32;
            }
        }

        /// <summary>
        /// GIS部件标题
        /// </summary>
        public string Caption
        {
            // The ampersand makes the following M the access key when the caption is shown as menu
            // text.
            get { return Properties.Resources.String_ModifyLayerName + "(&M)"; }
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
            get { return true; }
        }

        /// <summary>
        /// GIS部件提示信息
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_ModifyLayerName; }
        }

        /// <summary>
        /// GIS部件名称
        /// </summary>
        public string Name
        {
            get { return "ModifyLayerName"; }
        }

        /// <summary>
        /// 单击GIS部件所要执行的动作
        /// </summary>
        public void OnClick()
        {
            MapControl mapcontrol = null;
            // The is test alone already excludes null. Any view that is not a map contents view
            // ends the click with no dialog.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                mapcontrol = (hk.ActiveContentsView as IMapContentsView).MapControl;

                // A new dialog is built on every click, bound to the map control of the view that
                // is active at that moment.
                ModifyLayername modifylayername = new ModifyLayername(mapcontrol);
                // This call is modal, so the user has closed the dialog before Dispose runs on the
                // next line.
                modifylayername.ShowDialog();
                modifylayername.Dispose();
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
            }
        }

        /// <summary>
        /// GIS部件提示信息
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_ModifyLayerName; }
        }
    }
}
