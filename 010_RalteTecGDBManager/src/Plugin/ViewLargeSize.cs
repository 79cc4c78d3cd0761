/*
 * Command that, when clicked, sets the preview zoom track bar of the registered CVContentView to
 * the fixed value 5. The application hook comes from OnCreate. The view is found in the plugin
 * container by that type's name. Without a hook or a matching view, the click does nothing.
 */
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;
using System.Drawing;

namespace RalteTec.GDBManager.Plugin
{
    internal class ViewLargeSize : PluginEngine.ICommand
    {
        #region Variables
        /// <summary>
        /// Set only by OnCreate; OnClick checks it for null before using it.
        /// </summary>
        private IApplication app;
        #endregion

        #region Methods
        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_LargeImage_16; }
        }

        public string Caption
        {
            get { return Resources.String_BigBitmap; }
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
            // Uses this object's ToString, which gives the type name since no override is shown.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_BigBitmap; }
        }

        public void OnClick()
        {
            if (app != null)
            {
                IContentsView _view = null;
                app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out _view);
                // A failed lookup leaves _view null, so this check rejects both a missing entry
                // and an entry of another view type; 5 is written as a literal.
                if (_view is CVContentView)
                    (_view as CVContentView).DataCV.previewView.ZoomTrackBarValue = 5;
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
