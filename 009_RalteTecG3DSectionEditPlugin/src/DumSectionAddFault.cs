/*
 * Adds a toolbar command whose availability follows the shared dummy-section data. OnCreate stores
 * the application and subscribes to its state-change event. On every state change, the command is
 * enabled only if a section URL and a 3D section layer are both present. Clicking creates a fresh
 * MakeSectionFault bound to the stored application, so OnCreate must run before OnClick.
 */
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;

using RalteTec.PluginEngine;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.MapEditor.Plugin;

using RalteTec.G3DMappingBase;
using RalteTec.UI.Controls;
using RalteTec.G3DAnalysis;
using RalteTec.PlugUtility;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class DumSectionAddFault : ICommand
    {
        #region ICommand 成员
        public Bitmap Bitmap
        {
            get { return global::RalteTec.G3DSectionEdit.Plugin.Properties.Resources.Png_AddFault; }
        }

        public string Caption
        {
            get { return "添加断裂"; }
        }

        public string Category
        {
            get { return "剖面编辑"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "添加断裂"; }
        }

        public string Name
        {
            get { return "添加断裂"; }
        }

        public string Tooltip
        {
            get { return "添加断裂"; }
        }

        /// <summary>
        /// Replacing the field drops any earlier MakeSectionFault. If OnCreate has not been called,
        /// app is still null and the new object receives null.
        /// </summary>
        public void OnClick()
        {
            makeObj = null;
            makeObj = new MakeSectionFault(app);
        }

        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            app = hook;
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        #endregion
        #region 自定义变量

        MakeSectionFault makeObj = null;
        IApplication app = null;

        #endregion
        #region 自定义方法

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DummySectionData data = DummySectionData.CreateSingtion();
            // Enabling needs both conditions: a URL equal to "" or a null Section3DLayer disables
            // the command, whatever kind of state change fired the event.
            if (data.GetSectionURL() == "" || data.Section3DLayer == null)
            {
                app.PluginContainer.PluginEnable(this, false);
            }
            else
                app.PluginContainer.PluginEnable(this, true);
        }

        #endregion

    }
}
