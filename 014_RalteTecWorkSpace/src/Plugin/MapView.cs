/*
 * Hosts the 2D map view as a contents view and carries the map control's settings across sessions.
 * OnCreate builds the view control, subscribes to base-tool changes, and loads edit parameters and
 * hotkeys from XML files in the executing assembly's directory. OnClose writes both back to the
 * same files and then clears the map control. When the user leaves a line-input or region-input
 * tool, the view raises a matching state change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class MapView : IMapContentsView
    {
        #region 变量声明
        private MapViewCtrl mvCtrl;
        private IApplication app;

        #endregion

        #region 方法实现

        #endregion

        #region IContentsView接口实现

        /// <summary>
        /// Reads always return null and writes are ignored; tool changes are observed through the
        /// map control's BasToolChanged event instead.
        /// </summary>
        public ITool ActiveTool
        {
            get { return null; }
            set { }
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.Desktop.Resources.Png_MapView_16; }
        }
        public string Caption
        {
            get { return Resources.String_MapView; }
        }
        public bool ControlBox
        {
            get { return true; }
        }
        public bool InitCreate
        {
            get { return false; }
        }
        public string Name
        {
            get { return ToString(); }
        }
        public Control ObjecthWnd
        {
            get { return mvCtrl; }
        }
        public void OnActive(bool isActive)
        {
        }
        public void OnClose()
        {
            // Written on every close to the same path that OnCreate reads from.
            GisEnvironment gisenv = this.MapControl.GisEnvironment;
            if (gisenv != null)
            {
                gisenv.SaveToFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EditParamConfig.xml"));
            }
            HotKeyMng keyMng = this.MapControl.HotKeyManage;
            if (keyMng != null)
            {
                keyMng.Save(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotKeyConfig.xml"));
            }
            WorkSpacePanel.ClearMapControl(this.MapControl);
        }
        public void OnCreate(IApplication hook)
        {
            app = hook;
            mvCtrl = new MapViewCtrl(app);
            this.mvCtrl.mapControl1.BasToolChanged += new MapControl.BasToolChangedEventHandle(mapControl1_BasToolChanged);
            GisEnvironment gisenv = this.MapControl.GisEnvironment;
            if (gisenv != null)
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EditParamConfig.xml");
                // A missing file leaves the environment as it was, but the ruler and scroll bar
                // are still set from GetViewParam below.
                if (File.Exists(path))
                {
                    gisenv.LoadFromFile(path);
                }
                ViewDefParam viewparam = new ViewDefParam();
                gisenv.GetViewParam(ref viewparam);
                this.MapControl.ShowRuler = viewparam.showRuler;
                this.MapControl.ShowScrollBar = viewparam.showScroll;
            }
            HotKeyMng keyMng = this.MapControl.HotKeyManage;
            if (keyMng != null)
            {
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotKeyConfig.xml");
                // Any exception from loading the hotkey file is swallowed, so the view is still
                // created with whatever bindings the manager already had.
                try
                {
                    if (File.Exists(path))
                    {
                        keyMng.Load(path);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Reacts to the tool being left, not to the new one. The old tool's text is cut after its
        /// last dot and lowercased. For example, Edit.InputLin becomes inputlin and raises
        /// GalleryInputLine. The listed region tools raise GalleryInputRegion, and every other tool
        /// raises nothing.
        /// </summary>
        private void mapControl1_BasToolChanged(object sender, BasToolChangedEventArgs e)
        {
            if (e.OldTool != null)
            {
                string toolName = e.OldTool.ToString();
                int pos = toolName.LastIndexOf(".");
                if (pos >= 0)
                    toolName = toolName.Substring(pos + 1);
                toolName = toolName.ToLower();
                switch (toolName)
                {
                    case "inputlin":
                    case "inputparallellin":
                    case "inputcomline":
                    case "pickupline":
                        app.StateManager.OnStateChanged("GalleryInputLine", null);
                        break;
                    case "inputreg":
                    case "inputholereg":
                    case "inputregbylin":
                    case "inputregbytopo":
                        app.StateManager.OnStateChanged("GalleryInputRegion", null);
                        break;
                }
            }
        }
        #endregion

        public RalteTec.GISControl.MapControl MapControl
        {
            get
            {
                // Needs OnCreate to have run first, because mvCtrl is null before then.
                return this.mvCtrl.mapControl1;
            }
        }
    }
}
