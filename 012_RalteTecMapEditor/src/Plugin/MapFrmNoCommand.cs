/*
 * Command that opens the MapFrmNoFrom dialog modally and disposes it when it closes. No map or
 * host data is passed to the dialog, and the host handle is kept from OnCreate.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 确定图号命令
    /// </summary>
    public class MapFrmNoCommand : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication hk;

        public Bitmap Bitmap
        {
            get
            {
                // Chooses the _32 image in ribbon mode and the _16 image otherwise.
                return PluginEngine.Application.IsRibbon? Desktop.Resources.Png_MapFrmNoCommand_32 : Desktop.Resources.Png_MapFrmNoCommand_16; 
            }
        }

        public string Caption
        {
            get { return Resources.String_MapFrmNo; }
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
            get { return Resources.String_MapFrmNo; }
        }

        public string Name
        {
            // A fixed command name reported to the host.
            get { return "MapFrmNoCommand"; }
        }

        public string Tooltip
        {
            get { return Resources.String_MapFrmNo; }
        }

        public void OnClick()
        {
            // The dialog is built without arguments, and its result is not read; the using block
            // disposes it once ShowDialog returns.
            using (MapFrmNoFrom mapFrmNoFrom = new MapFrmNoFrom())
            {
                mapFrmNoFrom.ShowDialog();
            }
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.hk = hook;
        }
    }
}
