/*
 * Provides the toolbar toggle for underlined text in data editing. OnCreate stores the application
 * per instance and in a static field, and hooks view and state changes so the button is enabled
 * only while a map view is active. OnClick flips the flag of the registered GDUnderlineFont
 * instance, shows it as the check state and passes it to DataEditManager.RefreshUnderline. The
 * static RefreshInfo only sets the flag and check state, so outside code can sync the button
 * without sending the value back.
 */
using System.Drawing;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin 
{
    /// <summary>
    /// 下划线字体
    /// </summary>
    public class GDUnderlineFont : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Underline state reported by Checked; false until toggled or set by RefreshInfo.
        /// </summary>
        private bool bValue;
        /// <summary>
        /// Holds the last OnCreate's hook; OnClick and the static RefreshInfo both depend on it
        /// being set.
        /// </summary>
        private static IApplication sApp = null;

        /// <summary>
        /// 下划线字体类型
        /// </summary>
        public GDUnderlineFont()
        {
        }

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Underline_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Underline; }
        }

        public string Category
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_DataEdit; }
        }

        public bool Checked
        {
            get { return bValue; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Underline; }
        }

        public string Name
        {
            get { return "UnderlineFont"; }
        }

        public void OnClick()
        {
            if (sApp != null)
            {
                ICommand cmd;
                // Finds the command registered under this class's full type name; its flag is the
                // one flipped and shown.
                sApp.PluginContainer.Commands.TryGetValue(typeof(GDUnderlineFont).ToString(), out cmd);
                if (cmd is GDUnderlineFont)
                {
                    (cmd as GDUnderlineFont).bValue = !(cmd as GDUnderlineFont).bValue;
                    app.PluginContainer.SetCommandCheckState(this, (cmd as GDUnderlineFont).bValue);
                    DataEditManager mgr = DataEditManager.GetDataEditManager(app);
                    mgr.RefreshUnderline((cmd as GDUnderlineFont).bValue);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            sApp = app;
            if (app != null)
            {
                // State changes re-check the active view, in addition to the view-change handler
                // below.
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // A switch to any non-map view disables the button.
            app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (app != null)
            {
                IMapContentsView view = app.ActiveContentsView as IMapContentsView;
                app.PluginContainer.PluginEnable(this, view != null);
            }
        }
        #endregion

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_Underline; }
        }

        public static void RefreshInfo(bool bValue)
        {
            if (sApp != null)
            {
                ICommand cmd;
                // Nothing happens before any OnCreate has run or when no GDUnderlineFont is
                // registered.
                sApp.PluginContainer.Commands.TryGetValue(typeof(GDUnderlineFont).ToString(), out cmd);
                if (cmd is GDUnderlineFont)
                {
                    (cmd as GDUnderlineFont).bValue = bValue;
                    sApp.PluginContainer.SetCommandCheckState(cmd, bValue);
                }
            }
        }
    }
}
