/*
 * Keeps one legend board window per map control in a shared static dictionary and ties each
 * window's lifetime to its map control and the form hosting it. AppendItem registers a control,
 * creating its board and hooking the control's Disposed, the host form's FormClosing and the
 * board's FormClosed events. Each of those handlers drops the dictionary entry, and the first two
 * also close the board, so the entry goes away whichever side ends first. ShowLegendBoardForm only
 * toggles the visibility of a registered, live board. An event-args class pairs a map control with
 * a selected legend item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor
{
    public class LegendMangedEngine
    {
        /// <summary>
        /// 为mapControl控件后加和移除图符板窗体
        /// </summary>
        public static Dictionary<MapControl, LegendBoardForm> Items = new Dictionary<MapControl, LegendBoardForm>();

        /// <summary>
        /// 为视图窗口增加图符板窗体
        /// </summary>
        /// <param name="mapControl"></param>
        /// <param name="app"></param>
        /// <returns></returns>
        public static LegendBoardForm AppendItem(MapControl mapControl, IApplication app)
        {
            // Returns the new board only when this call created it; for a control that already has
            // a board it returns null, so null means either no control or already registered.
            if (mapControl == null) return null;

            // Hooks are removed before being added, so each handler stays attached only once.
            mapControl.Disposed -= new EventHandler(MapControl_Disposed);
            mapControl.Disposed += new EventHandler(MapControl_Disposed);
            
            // FindForm returns null when the control is not yet placed on a form; then no
            // FormClosing hook is set and cleanup relies on the Disposed and FormClosed handlers.
            Form parentForm = mapControl.FindForm();
            if (parentForm != null)
            {
                parentForm.FormClosing -= new FormClosingEventHandler(parentForm_FormClosing);
                parentForm.FormClosing += new FormClosingEventHandler(parentForm_FormClosing);
            }

            LegendBoardForm lbf = null;
            Items.TryGetValue(mapControl, out lbf);
            if (lbf == null)
            {
                lbf = new LegendBoardForm(mapControl, app);
                // Lets a board closed on its own remove its entry, so a later AppendItem for the
                // same control creates a new board.
                lbf.FormClosed += new FormClosedEventHandler(LegendBoardForm_FormClosed);
                Items.Add(mapControl, lbf);
                return lbf;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        ///窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void parentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form parentForm = sender as Form;
            // A closing already cancelled by an earlier handler leaves every registration in
            // place.
            if (e.Cancel) return;

            // Only the first map control found inside the closing form is handled. The loop breaks
            // right after the dictionary changes, because enumerating Keys further after a Remove
            // would throw InvalidOperationException.
            foreach (MapControl mc in Items.Keys)
            {
                if (parentForm.Contains(mc))
                {
                    // Unhooked first so the control's later disposal does not run cleanup again
                    // for an entry already removed.
                    mc.Disposed -= new EventHandler(MapControl_Disposed);

                    LegendBoardForm lbf = null;
                    Items.TryGetValue(mc, out lbf);

                    if (lbf != null)
                    {
                        if (!lbf.IsDisposed)
                        {
                            // Closing the board can raise its FormClosed handler, which may
                            // already remove this entry; the Remove below then just returns false.
                            lbf.Close();
                        }

                        Items.Remove(mc);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// 图符板窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void LegendBoardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LegendBoardForm lbf = sender as LegendBoardForm;
            if (lbf != null)
            {
                // Keys are gathered first and removed afterwards, since removing from a Dictionary
                // while enumerating it throws; every key mapped to this board is removed.
                List<MapControl> removes = new List<MapControl>();
                foreach (KeyValuePair<MapControl, LegendBoardForm> kv in Items)
                {
                    if (kv.Value == lbf)
                    {
                        removes.Add(kv.Key);
                    }
                }

                foreach (MapControl mapControl in removes)
                {
                    Items.Remove(mapControl);
                }
            }
        }

        /// <summary>
        /// 去掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void MapControl_Disposed(object sender, EventArgs e)
        {
            MapControl mapControl = sender as MapControl;
            if (mapControl == null) return;

            // Detaches itself so the cleanup runs once per registration.
            mapControl.Disposed -= new EventHandler(MapControl_Disposed);

            LegendBoardForm lbf = null;
            Items.TryGetValue(mapControl, out lbf);

            if (lbf != null)
            {
                if (!lbf.IsDisposed)
                {
                    lbf.Close();
                }

                Items.Remove(mapControl);
            }
        }

        /// <summary>
        /// 显示或隐藏图符板窗体
        /// </summary>
        /// <param name="mapControl"></param>
        /// <param name="show"></param>
        public static void ShowLegendBoardForm(MapControl mapControl, bool show)
        {
            if (mapControl == null)
                return;

            LegendBoardForm lbf = null;
            Items.TryGetValue(mapControl, out lbf);
            // Unregistered or disposed boards are skipped, so the call then does nothing.
            if (lbf != null && !lbf.IsDisposed)
            {
                lbf.Visible = show;
            }
        }
    }

    /// <summary>
    /// SelectedLegendChanged事件参数类
    /// </summary>
    public class SelectedLegendChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and exposed only through read-only properties.
        /// </summary>
        MapControl mapControl;
        LegendBoardItemInfo legend;

        public SelectedLegendChangedEventArgs(MapControl mapControl, LegendBoardItemInfo legend)
        {
            this.mapControl = mapControl;
            this.legend = legend;
        }

        public MapControl MapControl
        {
            get { return mapControl; }
        }

        public LegendBoardItemInfo LegendItem
        {
            get { return legend; }
        }
    }
}
