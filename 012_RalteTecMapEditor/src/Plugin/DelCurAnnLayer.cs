/*
 * Plugin command that, on click, passes the active view's map control to DelCurLayer with kind
 * code 3 and runs its DelcurLayer routine. OnCreate stores the host application in hk and
 * subscribes to the host's state-change event. Each later state change is forwarded, with
 * StateEnum.Ann_Active, to DesktopStateManager.SetPluginEnable. OnClick reads hk, so it relies on
 * OnCreate having run first with a non-null hook.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 删除当前指定层上的注记要素
    /// </summary>
    public class DelCurAnnLayer : ICommand
    {
        /// <summary>
        /// Host application captured in OnCreate. It stays null if OnCreate received null, and both
        /// OnClick and the state handler dereference it without a check.
        /// </summary>
        private IApplication hk;

        /// <summary>
        /// Bitmap 图标。 图标的大小应该为 16*16 像素。
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_DelCurAnnLayer_16; }
        }

        /// <summary>
        /// GIS部件标题
        /// </summary>
        public string Caption
        {
            // The ampersand makes the following A the access key when the caption is shown as menu
            // text.
            get { return Properties.Resources.String_DeleteAnnotation + "(&A)"; }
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
            get { return Properties.Resources.String_DeleteAnnotation; }
        }

        /// <summary>
        /// GIS部件名称
        /// </summary>
        public string Name
        {
            get { return "DelCurAnnLayer"; }
        }

        /// <summary>
        /// 单击GIS部件所要执行的动作
        /// </summary>
        public void OnClick()
        {
            MapControl mapcontrol = null;
            // The is test is already false for null, so the block runs only when the active view
            // exists and is a map contents view. Any other view makes the click do nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                mapcontrol = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Kind code 3 selects annotation in the code list shared by the four delete
                // commands, which use 0 to 3.
                DelCurLayer delcurlayer = new DelCurLayer(mapcontrol, 3);//0表示点  1表示线 2表示面 3表示注记
                delcurlayer.DelcurLayer();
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
            // Passes the raw event arguments on unchanged, with this command and the annotation
            // state as the state to match.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Ann_Active);
        }

        /// <summary>
        /// GIS部件提示信息
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_DeleteAnnCurrentLayer; }
        }
    }
}
