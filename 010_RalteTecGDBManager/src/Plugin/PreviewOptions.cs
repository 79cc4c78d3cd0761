/*
 * Command that opens the preview settings dialog and persists its two static limits. On
 * application load it reads the ImagePreviewLimits setting into PreviewSettings.VectorImageLimit
 * and RasterImageLimit. On closing it writes their current values back in the same "vector|raster"
 * form, so changes made in the dialog carry over to the next run.
 */
using System;
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GDBManager.Plugin.Properties;

namespace RalteTec.GDBManager.Plugin
{
    internal class PreviewOptions : ICommand
    {
        public Bitmap Bitmap
        {
            get { return Resources.Png_PreviewOptions_16; }
        }

        public string Caption
        {
            get { return Resources.String_PreviewOption; }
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
            get { return ToString(); }
        }

        public string Tooltip
        {
            get { return Resources.String_PreviewOption; }
        }

        public void OnClick()
        {
            // A click before OnCreate sets app does nothing; each click builds a fresh dialog.
            if (app != null)
            {
                PreviewSettings ps = new PreviewSettings();
                ps.ShowDialog();
            }
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            app.ApplicationLoadedEvent += new ApplicationLoadedHandler(app_ApplicationLoadedEvent);
            app.ApplicationClosingEvent += new ApplicationClosingHandler(app_ApplicationClosingEvent);
        }

        void app_ApplicationLoadedEvent()
        {
            string preView = System.Configuration.ConfigurationManager.AppSettings["ImagePreviewLimits"];
            if (!string.IsNullOrEmpty(preView))
            {
                // Empty pieces are dropped, and anything other than exactly two remaining values
                // is ignored. For example, "200|1.5" sets the vector limit to 200 and the raster
                // limit to 1.5, while "200" or "200||" changes nothing.
                string[] texts = preView.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (texts != null && texts.Length == 2)
                {
                    // Parse errors are swallowed. If only the second value fails, the vector limit
                    // has already been set.
                    try
                    {
                        PreviewSettings.VectorImageLimit = Convert.ToInt32(texts[0]);
                        PreviewSettings.RasterImageLimit = Convert.ToDouble(texts[1]);
                    }
                    catch { }

                }
            }
        }

        void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // Both values are formatted with the current culture, matching the Convert calls that
            // read them back on load.
            String preView = PreviewSettings.VectorImageLimit.ToString() + "|" + PreviewSettings.RasterImageLimit.ToString();
            GlobalFunctions.SetAppSetting("ImagePreviewLimits", preView);
        }


        private IApplication app;
    }
}
