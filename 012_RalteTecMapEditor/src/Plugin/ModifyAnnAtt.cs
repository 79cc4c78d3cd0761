/*
 * Adds an editor command for changing annotation attributes. Unlike a one-shot command, OnClick
 * does not run an operation itself. It creates a ModifyFieldValueTool for
 * SelectDataType.Annotation and hands it to the map control through SetBasTool. OnCreate keeps the
 * hook and subscribes to state changes. Each change is forwarded to
 * DesktopStateManager.SetPluginEnable with StateEnum.Ann_Editable rather than Ann_Active. As with
 * the sibling commands, OnCreate must run with a non-null hook before OnClick.
 */
using System.Drawing;

using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 修改注记属性
    /// </summary>
    public class ModifyAnnAtt : ICommand
    {
        #region ICommand 成员 属性
        /// <summary>
        /// Stored by OnCreate. The tool built in OnClick also receives this reference, in addition
        /// to the map control.
        /// </summary>
        private IApplication app = null;
        public Bitmap Bitmap
        {
            get { return Desktop.Resources.Png_AnnAtt_16; }
        }
        public string Caption
        {
            get { return Properties.Resources.String_ModifyAnnAtt + "(&A)"; }
        }
        public string Category
        {
            get { return Properties.Resources.String_PointEdit; }
        }
        public bool Checked
        {
            get { return false; }
        }
        public bool Enabled
        {
            // Always false. Other enablement handling in this class goes only through the
            // state-change handler.
            get { return false; }
        }
        public string Message
        {
            get { return Properties.Resources.String_ModifyAnnAtt; }
        }
        public string Name
        {
            get { return this.ToString(); }
        }
        public string Tooltip
        {
            get { return Properties.Resources.String_ModifyAnnAtt; }
        }
        #endregion

        #region ICommand 成员 方法
        public void OnClick()
        {
            //设置修改注记属性工具
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // SelectDataType.Annotation tells the shared field-value tool which kind of data
                // to operate on, which is how this command differs from other users of the same
                // tool.
                ModifyFieldValueTool m_AnnFieldTool = new ModifyFieldValueTool(app, mapControl, SelectDataType.Annotation);
                // The tool is not run here. It is installed on the map control, and a new instance
                // replaces the earlier one on every click.
                mapControl.SetBasTool(m_AnnFieldTool);
            }
        }


        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;

                hook.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion
        /// <summary>
        /// 切换状态的时候，改变本插件按钮的可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Ann_Editable is passed, so this command is tied to a different state value than the
            // Ann_Active commands.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Editable);
        }
    }
}
