/*
 * Toolbar command that, when clicked, switches the contents view's preview by setting its zoom
 * track bar to the integer value of SmallIconShowType.TLView. The host supplies the application
 * through OnCreate. The view is then looked up in the plugin container under CVContentView's type
 * name. If there is no hook or no matching view, the click does nothing.
 */
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;
using System.Drawing;

namespace RalteTec.GDBManager.Plugin
{
    internal class ViewDetails : PluginEngine.ICommand
    {
        #region Variables
        /// <summary>
        /// Host application stored by OnCreate; it stays null until then, so OnClick is a no-op
        /// before creation.
        /// </summary>
        private IApplication app;
        #endregion

        #region Methods
        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_Details_16; }
        }

        public string Caption
        {
            get { return Resources.String_DetailTable; }
        }

        public string Category
        {
            get { return Resources.String_Standard; }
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
            get { return ""; }
        }

        public string Name
        {
            // Returns this object's ToString; the class shows no override, so this yields the
            // fully qualified type name.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_DetailTable; }
        }

        public void OnClick()
        {
            if (app != null)
            {
                IContentsView _view = null;
                // TryGetValue leaves _view null when the key is absent, so the type check below
                // covers both a missing entry and a view of another type.
                app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out _view);
                if (_view is CVContentView)
                    (_view as CVContentView).DataCV.previewView.ZoomTrackBarValue = (int)SmallIconShowType.TLView;
            }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
        }

        #endregion
        #endregion
    }
}
