/*
 * Dockable panel plugin that reports a fixed caption and name, docks at the top, is not created at
 * start-up and has no bitmap. It keeps the application passed to OnCreate, raises WindowDestoryd
 * from OnDestroy and ignores activation changes. As its docked content it shows whatever control
 * is assigned to its public control field.
 */
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UntilCellControl : IDockWindow, IPlugin
    {
        public delegate void DestoryHand();

        /// <summary>
        /// Returned by ChildHWND as the docked content.
        /// </summary>
        public System.Windows.Forms.Control control;

        private IApplication App;

        public event DestoryHand WindowDestoryd;

        public Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get
            {
                return "单元格控制面板";
            }
        }

        public System.Windows.Forms.Control ChildHWND
        {
            get
            {
                return this.control;
            }
        }

        public DockingStyle DefaultDock
        {
            get
            {
                return DockingStyle.Top;
            }
        }

        public bool InitCreate
        {
            get
            {
                return false;
            }
        }

        public string Name
        {
            get
            {
                return "DummySectionControl";
            }
        }

        public void OnActive(bool isActive)
        {
        }

        public void OnCreate(IApplication hook)
        {
            this.App = hook;
        }

        public void OnDestroy()
        {
            // Raised only when a handler is subscribed; with none, OnDestroy does nothing.
            if (this.WindowDestoryd != null)
            {
                this.WindowDestoryd();
            }
        }
    }
}
