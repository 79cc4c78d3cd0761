/*
 * Opens the AttributeCheck dialog modally for the MapControl of the active map view. OnCreate
 * stores the hook and subscribes to state changes only when the hook is non-null, and until then
 * OnClick does nothing. State changes are passed to DesktopStateManager.SetPluginEnable with the
 * BasTool, Map_Document, View_Map and Map_Layer flags.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.MapEditor.Plugin.Properties;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    public class CommandAttributeCheck : ICommand, IPlugin
    {
        private IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                // Uses the _32 image when the application runs as a ribbon, otherwise the _16
                // image.
                return PluginEngine.Application.IsRibbon ? Properties.Resources.Png_AttributeCheck_32 : Properties.Resources.Png_AttributeCheck_16;
            }
        }

        public string Caption
        {
            // "(&A)" marks A as the menu access key.
            get { return Resources.String_AttributeCheck + "(&A)"; }
        }

        public string Category
        {
            get { return Resources.String_Tools; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return Resources.String_AttributeCheck; }
        }

        public string Name
        {
            // Unless ToString is overridden, this is the full type name.
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_AttributeCheck; }
        }
        
        /// <summary>
        /// 处理插件加载事件
        /// </summary>
        /// <param name="hook">主体接口</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.app = hook;
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        public void OnClick()
        {
            if (this.app != null && app.ActiveContentsView is IMapContentsView)
            {
                RalteTec.GISControl.MapControl theMapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The using block disposes the dialog once the modal ShowDialog returns, and the
                // dialog result is ignored.
                using (AttributeCheck dlg = new AttributeCheck(theMapControl))
                {
                    dlg.ShowDialog();
                }
            }
        }

        #endregion
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.BasTool | StateEnum.Map_Document | StateEnum.View_Map | StateEnum.Map_Layer, false);
        }
    }
}
