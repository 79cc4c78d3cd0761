/*
 * Provides the toolbar toggle for italic text in data editing. OnCreate keeps the application per
 * instance and in a static field, and hooks view and state changes so the button is enabled only
 * while a map view is active. OnClick flips the flag of the registered GDItalicFont instance,
 * shows it as the check state and sends it to DataEditManager.RefreshItalic. The static
 * RefreshInfo sets only the flag and check state, letting outside code sync the button without
 * sending the value back.
 */
using System.Drawing;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 斜体字体
    /// </summary>
    public class GDItalicFont : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Italic state reported by Checked; starts false.
        /// </summary>
        private bool bValue;
        /// <summary>
        /// Used by the static RefreshInfo and by OnClick; each OnCreate overwrites it with its
        /// hook.
        /// </summary>
        private static IApplication sApp = null;

        /// <summary>
        /// 斜体字体类型
        /// </summary>
        public GDItalicFont()
        {
        }

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Italic_16; }
        }

        public string Caption
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ItalicType; }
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
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ItalicType; }
        }

        public string Name
        {
            get { return "ItalicFont"; }
        }

        public void OnClick()
        {
            if (sApp != null)
            {
                ICommand cmd;
                // Looks up the command registered under this class's full type name, so the toggle
                // and RefreshInfo change the same instance's flag.
                sApp.PluginContainer.Commands.TryGetValue(typeof(GDItalicFont).ToString(), out cmd);
                if (cmd is GDItalicFont)
                {
                    (cmd as GDItalicFont).bValue = !(cmd as GDItalicFont).bValue;
                    app.PluginContainer.SetCommandCheckState(this, (cmd as GDItalicFont).bValue);
                    DataEditManager mgr = DataEditManager.GetDataEditManager(app);
                    mgr.RefreshItalic((cmd as GDItalicFont).bValue);
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            sApp = app;
            if (app != null)
            {
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // True only when the newly active view is a map view.
            app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (app != null)
            {
                IMapContentsView view = app.ActiveContentsView as IMapContentsView;
                // Enabled whenever the active view is a map view; a missing or non-map view
                // disables the button.
                app.PluginContainer.PluginEnable(this, view != null);
            }
        }
        #endregion

        #region IButton 成员

        public string Tooltip
        {
            get { return RalteTec.MapEditor.Plugin.Properties.Resources.String_ItalicType; }
        }
        #endregion

        /// <summary>
        /// 全局刷新
        /// </summary>
        /// <param name="bValue">斜体</param>
        public static void RefreshInfo(bool bValue)
        {
            if (sApp != null)
            {
                ICommand cmd;
                // Updates only the flag and check state; DataEditManager is not called, so the
                // value is not forwarded again.
                sApp.PluginContainer.Commands.TryGetValue(typeof(GDItalicFont).ToString(), out cmd);
                if (cmd is GDItalicFont)
                {
                    (cmd as GDItalicFont).bValue = bValue;
                    sApp.PluginContainer.SetCommandCheckState(cmd, bValue);
                }
            }
        }
    }
}
