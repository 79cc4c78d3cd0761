/*
 * Two toolbar commands for the style library. One opens the style-library management form. The
 * other opens a symbol selector over a single system library and, on OK, reads back the chosen
 * style and library GUID. Both report themselves as enabled, create their form anew on each click,
 * show it modally and then call Dispose. Each keeps the host handle passed to OnCreate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 样式库管理按钮
    /// </summary>
    public class StyleLibManager : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                // Chooses the _32 image in ribbon mode and the _16 image otherwise.
                return PluginEngine.Application.IsRibbon ? Desktop.Resources.Png_StyleLibManager_32 : Desktop.Resources.Png_StyleLibManager_16;
            }
        }

        public string Caption
        {
            get { return Resources.String_StyleLibrayManage; }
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
            get { return Resources.String_StyleLibrayManage; }
        }

        public string Name
        {
            get { return ""; }
        }

        public void OnClick()
        {
            // A fresh management form is created on every click, shown modally, and disposed
            // explicitly once ShowDialog returns.
            RalteTec.Desktop.UI.Controls.StyleLibManagerForm form = new Desktop.UI.Controls.StyleLibManagerForm();
            form.ShowDialog();
            form.Dispose();
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.app = hook;
        }

        public string Tooltip
        {
            get { return Resources.String_StyleLibrayManage; }
        }

        #endregion

    }

    /// <summary>
    /// 样式库选择按钮
    /// </summary>
    public class StyleLibSelector : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        RalteTec.PluginEngine.IApplication app;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                // The selector command supplies no image.
                return null;
            }
        }

        public string Caption
        {
            get { return Resources.String_StyleLibraySelector; }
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
            get { return Resources.String_StyleLibraySelector; }
        }

        public string Name
        {
            get { return ""; }
        }

        public void OnClick()
        {
            // The selector form is created first and then filled in by InitForm before it is
            // shown.
            RalteTec.Desktop.UI.Controls.StyleLibSelectorForm form = new Desktop.UI.Controls.StyleLibSelectorForm();
            // The selector receives a list holding exactly one system library, the one
            // GetSystemLibrary returns for Guid.Empty.
            List<RalteTec.GeoMap.SystemLibrary> sysLibList = new List<GeoMap.SystemLibrary>();
            // A static call that returns the SystemLibrarys collection the single library is taken
            // from.
            RalteTec.GeoMap.SystemLibrarys sysLibs = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            RalteTec.GeoMap.SystemLibrary sysLib = sysLibs.GetSystemLibrary(Guid.Empty);
            sysLibList.Add(sysLib);
            // Sets up the selector for symbol styles over that one-library list, with null as the
            // third argument.
            form.InitForm(GeoMap.StyleElementType.eSymbol, sysLibList, null);
            // Only an OK result reads the selection back; any other result goes straight to
            // Dispose.
            if (form.ShowDialog() == DialogResult.OK)
            {

                RalteTec.GeoMap.Style style;
                Guid guidSys;
                // GetInfo hands back the chosen style and the GUID of its system library through
                // out parameters.
                form.GetInfo(out style, out guidSys);
            }
            // Disposes the form whether or not the user confirmed.
            form.Dispose();
        }

        public void OnCreate(PluginEngine.IApplication hook)
        {
            this.app = hook;
        }

        public string Tooltip
        {
            get { return Resources.String_StyleLibraySelector; }
        }

        #endregion

    }
}
