/*
 * Command that asks the host's plugin container to open a new vector-check contents view when
 * clicked, and shows an information message if none is created. The host handle is stored in
 * OnCreate and used in OnClick, so OnCreate has to run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 地理校验命令
    /// </summary>
    public class GeoCheckCommand : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication hk;
        public Bitmap Bitmap
        {
            get
            {
                // Chooses the _32 image in ribbon mode and the _16 image otherwise.
                return PluginEngine.Application.IsRibbon ? Desktop.Resources.Png_GeoCheckCommand_32 : Desktop.Resources.Png_GeoCheckCommand_16; 
            }
        }

        public string Caption
        {
            get { return Resources.String_ErrorCorrection; }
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
            get { return true; }
        }

        public string Message
        {
            get { return Resources.String_VectorErrorCorrect; }
        }

        public string Name
        {
            get { return ""; }
        }

        public void OnClick()
        {
            // The view type is named by VectorCheckContentsView's full type name. Each click
            // passes a newly generated GUID string, so no two calls supply the same value.
            IContentsView view = hk.PluginContainer.CreateContentsView(typeof(VectorCheckContentsView).ToString() , Guid.NewGuid().ToString());
            // A null result means the container did not create the view; the user is told, and
            // nothing else happens.
            if (view == null)
            {
                PlugUtility.XMessageBox.Information(Resources.String_CreateCorrectViewFailed);
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.hk = hook;
        }

        public string Tooltip
        {
            get { return Resources.String_VectorErrorCorrect; }
        }
    }
}
