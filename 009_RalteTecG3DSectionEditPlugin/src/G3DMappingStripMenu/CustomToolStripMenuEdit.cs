/*
 * Builds a right-click menu of view commands (zoom in, zoom out, pan, reset, refresh, previous and
 * next view) for the base map control, and on each right click chooses between it and a second
 * menu supplied through SetMenuStrip. The constructor fetches the control from the application,
 * turns on wheel zoom and builds the built-in menu, so menuStripOrig exists before any click.
 * OnContextMenu looks up the active region layer and picks the custom menu only when that layer's
 * map layer URL contains "联动编辑"; otherwise it uses the built-in one. GetMenu hands out either menu
 * by a 0 or 1 code.
 */
using RalteTec.G3DMappingBase;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using System;
using System.Windows.Forms;

namespace G3DMappingStripMenu
{
    public class CustomToolStripMenuEdit : GISBasTool
    {
        public MapControl control;
        public IApplication App;
        public ContextMenuStrip menuStripOrig;    //原有的右键菜单
        private ContextMenuStrip menuStripCustom;  //自定义的右键菜单
        /// <summary>
        /// Set to the default cursor here; the previous, next, reset and refresh handlers put it
        /// back on the control.
        /// </summary>
        private Cursor oldCursor = null;
        /// <summary>
        /// Region layer found on the last right click, or null when there is none.
        /// </summary>
        public RalteTec.Geologic.Map.GMSimpleLayer Activelayer = null;

        public CustomToolStripMenuEdit(IApplication hook)
        {

            this.App = hook;
            // Every handler and OnContextMenu dereference this field, so it is resolved once here.
            this.control = (MapControl)(GMRunTime.GetMapControl(this.App, CtrlType.GMW_BASECTRL));
            oldCursor = Cursors.Default;
            control.MouseWheelZoom = true;
            CreateMenuStrip();

        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        public void CreateMenuStrip()
        {
            // Calling this again replaces menuStripOrig, but a menu already assigned to the
            // control stays there until the next right click.
            menuStripOrig = new System.Windows.Forms.ContextMenuStrip();
            menuStripOrig.BackColor = System.Drawing.Color.WhiteSmoke;

            //设置菜单子项
            menuStripOrig.Items.Add("放大窗口(I)", null, this.zoomIn);
            menuStripOrig.Items.Add("缩小窗口(O)", null, this.zoomOut);
            menuStripOrig.Items.Add("移动窗口(O)", null, this.zoomMove);
            ToolStripSeparator toolstripSeparator1 = new ToolStripSeparator();
            this.menuStripOrig.Items.Add(toolstripSeparator1);
            menuStripOrig.Items.Add("复位窗口(F)", null, this.zoomReset);
            ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
            this.menuStripOrig.Items.Add(toolStripSeparator2);
            menuStripOrig.Items.Add("更新窗口(U)", null, this.zoomUpdate);
            ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
            this.menuStripOrig.Items.Add(toolStripSeparator3);
            menuStripOrig.Items.Add("上级窗口(B)", null, this.zoomLast);
            menuStripOrig.Items.Add("下级窗口(N)", null, this.zoomNext);
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.I)
            {
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// Each view handler re-enables wheel zoom first; this one and the next three also restore
        /// the saved cursor before running the view command.
        /// </summary>
        public void zoomLast(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = this.oldCursor;
            control.OnShowPreWnd();
        }

        public void zoomNext(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = this.oldCursor;
            control.OnShowNextWnd();
        }

        public void zoomReset(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = this.oldCursor;
            control.Restore();
        }

        public void zoomUpdate(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = this.oldCursor;
            this.control.Refresh();
        }

        public void zoomIn(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            this.control.ZoomIn();
        }

        public void zoomOut(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            this.control.ZoomOut();
        }

        public void zoomMove(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            this.control.Move();
        }

        //鼠标右键
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 0 when another tool is active, leaving the click to that tool; 1 means this
            // tool showed a menu.
            if (this.control.ActiveTool != this)
            {
                return 0;
            }
            Activelayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.Reg);
            if (Activelayer == null)
            {
                control.MouseWheelZoom = true;
                control.ContextMenuStrip = this.menuStripOrig;
            }
            else
            {
                if (Activelayer.m_mapLayer != null)
                {
                    // A region layer whose URL contains 联动编辑 gets the custom menu; any other URL,
                    // or a layer without a map layer, gets the built-in one. Only the custom path
                    // leaves wheel zoom as it is.
                    if (Activelayer.m_mapLayer.URL.Contains("联动编辑"))
                    {
                        control.ContextMenuStrip = this.menuStripCustom;
                    }
                    else
                    {
                        control.MouseWheelZoom = true;
                        control.ContextMenuStrip = this.menuStripOrig;
                    }
                }
                else
                {
                    control.MouseWheelZoom = true;
                    control.ContextMenuStrip = this.menuStripOrig;
                }
            }
            // The custom menu is null until SetMenuStrip receives one, so the built-in menu is
            // used instead.
            if (this.control.ContextMenuStrip == null)
            {
                control.ContextMenuStrip = this.menuStripOrig;
            }
            if (this.control.ContextMenuStrip != null)
            {
                this.control.ContextMenuStrip.Show(this.control, X, Y);
            }
            return 1;
        }
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return base.OnMouseWheel(sender, e);
        }
        /// <summary>
        /// Type 0 returns the built-in menu, type 1 the custom one (possibly null), and any other
        /// value returns null.
        /// </summary>
        public ContextMenuStrip GetMenu(short type)
        {
            if (type == 0)
            {
                return menuStripOrig; ;
            }
            if (type == 1)
            {
                return menuStripCustom;
            }
            return null;
        }
        /// <summary>
        /// A non-null menu becomes the custom menu for later right clicks. Null puts the built-in
        /// menu on the control now, but any custom menu already stored is kept and is still used
        /// for 联动编辑 layers.
        /// </summary>
        public void SetMenuStrip(ContextMenuStrip menu)
        {
            if (menu != null)
            {
                menuStripCustom = menu;
            }
            else
            {
                control.ContextMenuStrip = menuStripOrig;
            }
        }
    }
}
