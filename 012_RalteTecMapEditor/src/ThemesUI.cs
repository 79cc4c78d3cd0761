/*
 * Hosts one editor panel per theme kind inside groupControl1 and shows only the panel that matches
 * the theme being edited. Each panel is created on first need, docked to fill, and reused
 * afterwards. DisplayThemeInfo chooses the panel from theme.Type, or uses the simple panel when a
 * single theme item is selected by index. It then records the layer, theme and index, which
 * ThemesUIRefresh replays and the Apply button commits. The check box switches every created panel
 * between real-time and manual apply, and HideDockPanel clears all panels and closes the
 * ThemesView dock window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

using RalteTec;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// User control that switches between the theme editor panels. It remembers the last layer,
    /// theme and index it was asked to show.
    /// </summary>
    public class ThemesUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The three fields below hold the last arguments that DisplayThemeInfo accepted.
        /// ThemesUIRefresh and simpleButton1_Click read them back; nothing else sets them.
        /// </summary>
        internal RalteTec.GeoMap.MapLayer currLayer = null;
        internal RalteTec.GeoMap.Theme theme = null;
        /// <summary>
        /// -1 means the whole theme is edited by its type-specific panel. A value of 0 or more
        /// selects one item, and the static helpers read an index equal to the item count as the
        /// theme's default info.
        /// </summary>
        internal int themeInfoIndex = -1;

        /// <summary>
        /// Passed to every panel constructor and used by HideDockPanel to find the dock window;
        /// when null, no dock window is destroyed.
        /// </summary>
        private RalteTec.PluginEngine.IApplication app = null;
        private ChartThemeUI chartTHUI = null;
        private DotDensityThemeUI dotDsyTHUI = null;
        private GraduatedThemeUI grdTHUI = null;
        /// <summary>
        /// singleTHUI and mltExpTHUI share a class but are separate instances, serving Unique and
        /// MutilPart themes respectively, so each keeps its own editor state.
        /// </summary>
        private MultiExpClassThemeUI singleTHUI = null;
        private MultiExpClassThemeUI mltExpTHUI = null;
        private SimpleThemeUI smpTHUI = null;
        private FourColorThemeUI clr4THUI = null;
        private RandomThemeUI randTHUI = null;
        /// <summary>
        /// rsRangeTHUI and rsUniqueTHUI are likewise two instances of one class, used for
        /// ImageClass and Image themes.
        /// </summary>
        private RSThemeUI rsRangeTHUI = null;
        private RSThemeUI rsUniqueTHUI = null;
        private RSRGBThemeUI rsRGBTHUI = null;

        /// <summary>
        /// Designer container released in Dispose. InitializeComponent does not assign it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// groupControl3 holds the real-time check box and the Apply button; groupControl1 is the
        /// parent that all theme panels are added to.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        public ThemesUI(RalteTec.PluginEngine.IApplication hk)
        {
            // Must run first: it creates the child controls used below and attaches the
            // CheckedChanged and Click handlers.
            InitializeComponent();

            app = hk; 
            themeInfoIndex = -1;
            // If this changes the check state, checkEdit1_CheckedChanged runs right away. No
            // panels exist yet and currLayer is null, so the handler only sets the button state
            // and its apply call returns at once.
            checkEdit1.Checked = ConfigHelp.EnableRefresh;
            // Set again here because no CheckedChanged event fires when the stored setting equals
            // the initial state. Without this line the button state would not be set in that case.
            this.simpleButton1.Enabled = !checkEdit1.Checked;

            // Both groups stay hidden until DisplayThemeInfo receives a non-null theme.
            this.groupControl1.Visible = false;
            this.groupControl3.Visible = false;
        }
        /// <summary>
        /// Replays the stored arguments. With a null stored theme it takes the null-theme branch,
        /// which hides everything when the current layer has no themes left.
        /// </summary>
        public void ThemesUIRefresh()
        {
            DisplayThemeInfo(currLayer, theme, themeInfoIndex);
        }
        /// <summary>
        /// The parameters theme and themeInfoIndex shadow the fields of the same names, which is
        /// why the stores below use this. Every branch that stores the arguments also decides which
        /// panel is visible.
        /// </summary>
        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            if (theme != null)
            {
                this.groupControl1.Visible = true;
                this.groupControl3.Visible = true;

                // A negative index edits the whole theme, so the panel is chosen by the theme's
                // type.
                if (themeInfoIndex < 0)
                {
                    switch (theme.Type)
                    {
                        case ThemeType.Chart:
                            // Each case follows the same pattern: hide every other created panel,
                            // then create the matching one if needed and show it. Because all
                            // panels are docked to fill the same group, only one may be visible at
                            // a time.
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            // Lazy creation: the panel is built once, added to groupControl1 and
                            // kept for later calls of this type.
                            if (chartTHUI == null)
                            {
                                chartTHUI = new ChartThemeUI(app);
                                chartTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(chartTHUI);
                            }
                            // The refresh mode is passed before DisplayThemeInfo, so the panel
                            // already knows whether to apply changes immediately while it loads
                            // the theme.
                            chartTHUI.SetRTRefresh(checkEdit1.Checked);
                            chartTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            chartTHUI.Visible = true;

                            ActiveDockPanel();
                            break;
                        case ThemeType.Simple:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (smpTHUI == null)
                            {
                                smpTHUI = new SimpleThemeUI(app);
                                smpTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(smpTHUI);
                            }
                            smpTHUI.SetRTRefresh(checkEdit1.Checked);
                            smpTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            smpTHUI.Visible = true;

                            ActiveDockPanel();
                            break;
                        case ThemeType.DotDensity:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (dotDsyTHUI == null)
                            {
                                dotDsyTHUI = new DotDensityThemeUI(app);
                                dotDsyTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(dotDsyTHUI);
                            }
                            dotDsyTHUI.SetRTRefresh(checkEdit1.Checked);
                            dotDsyTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            dotDsyTHUI.Visible = true;

                            ActiveDockPanel();
                            break;
                        // MutilPart themes use mltExpTHUI, and Unique themes below use the
                        // separate singleTHUI of the same class.
                        case ThemeType.MutilPart:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (mltExpTHUI == null)
                            {
                                mltExpTHUI = new MultiExpClassThemeUI(app);
                                mltExpTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(mltExpTHUI);
                            }

                            mltExpTHUI.SetRTRefresh(checkEdit1.Checked);
                            mltExpTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            mltExpTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        case ThemeType.Graduated:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (grdTHUI == null)
                            {
                                grdTHUI = new GraduatedThemeUI(app);
                                grdTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(grdTHUI);
                            }

                            grdTHUI.SetRTRefresh(checkEdit1.Checked);
                            grdTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            grdTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        case ThemeType.Unique:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (singleTHUI == null)
                            {
                                singleTHUI = new MultiExpClassThemeUI(app);
                                singleTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(singleTHUI);
                            }

                            singleTHUI.SetRTRefresh(checkEdit1.Checked);
                            singleTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            singleTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        // MultiClassRGB themes are edited by the FourColorThemeUI panel.
                        case ThemeType.MultiClassRGB:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (clr4THUI == null)
                            {
                                clr4THUI = new FourColorThemeUI(app);
                                clr4THUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(clr4THUI);
                            }

                            clr4THUI.SetRTRefresh(checkEdit1.Checked);
                            clr4THUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            clr4THUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        case ThemeType.Random:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (randTHUI == null)
                            {
                                randTHUI = new RandomThemeUI(app);
                                randTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(randTHUI);
                            }

                            randTHUI.SetRTRefresh(checkEdit1.Checked);
                            randTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            randTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        // ImageClass goes to rsRangeTHUI, Image to rsUniqueTHUI and ImageRGB to
                        // the RSRGBThemeUI panel.
                        case ThemeType.ImageClass:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (rsRangeTHUI == null)
                            {
                                rsRangeTHUI = new RSThemeUI(app);
                                rsRangeTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(rsRangeTHUI);
                            }

                            rsRangeTHUI.SetRTRefresh(checkEdit1.Checked);
                            rsRangeTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            rsRangeTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        case ThemeType.Image:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                            if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                            if (rsUniqueTHUI == null)
                            {
                                rsUniqueTHUI = new RSThemeUI(app);
                                rsUniqueTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(rsUniqueTHUI);
                            }

                            rsUniqueTHUI.SetRTRefresh(checkEdit1.Checked);
                            rsUniqueTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            rsUniqueTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        case ThemeType.ImageRGB:
                            if (chartTHUI != null) chartTHUI.Visible = false;
                            if (smpTHUI != null) smpTHUI.Visible = false;
                            if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                            if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                            if (grdTHUI != null) grdTHUI.Visible = false;
                            if (singleTHUI != null) singleTHUI.Visible = false;

                            if (clr4THUI != null) clr4THUI.Visible = false;
                            if (randTHUI != null) randTHUI.Visible = false;
                            if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                            if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;

                            if (rsRGBTHUI == null)
                            {
                                rsRGBTHUI = new RSRGBThemeUI(app);
                                rsRGBTHUI.Dock = DockStyle.Fill;
                                this.groupControl1.Controls.Add(rsRGBTHUI);
                            }

                            rsRGBTHUI.SetRTRefresh(checkEdit1.Checked);
                            rsRGBTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                            rsRGBTHUI.Visible = true;
                            ActiveDockPanel();
                            break;
                        // Any other type hides and clears every panel and closes the dock window.
                        // The arguments are still stored below, so the Apply button later finds no
                        // matching case.
                        default:
                            HideDockPanel();
                            break;
                    }
                }
                else
                {
                    if (chartTHUI != null) chartTHUI.Visible = false;
                    // A non-negative index always uses the simple panel, whatever the theme's
                    // type. An existing panel is shown again; otherwise one is created and added.
                    if (smpTHUI != null) smpTHUI.Visible = true;
                    else
                    {
                        smpTHUI = new SimpleThemeUI(app);
                        smpTHUI.Dock = DockStyle.Fill;
                        this.groupControl1.Controls.Add(smpTHUI);
                    }
                    if (dotDsyTHUI != null) dotDsyTHUI.Visible = false;
                    if (mltExpTHUI != null) mltExpTHUI.Visible = false;
                    if (grdTHUI != null) grdTHUI.Visible = false;
                    if (singleTHUI != null) singleTHUI.Visible = false;

                    if (clr4THUI != null) clr4THUI.Visible = false;
                    if (randTHUI != null) randTHUI.Visible = false;
                    if (rsRangeTHUI != null) rsRangeTHUI.Visible = false;
                    if (rsUniqueTHUI != null) rsUniqueTHUI.Visible = false;
                    if (rsRGBTHUI != null) rsRGBTHUI.Visible = false;

                    // Loads the item selected by the index; the panel receives the whole theme
                    // together with the index.
                    smpTHUI.DisplayThemeInfo(layer, theme, themeInfoIndex);
                    ActiveDockPanel();
                }

                // Stored only after the matching panel exists, so simpleButton1_Click can call
                // Apply on that panel for the stored type.
                this.currLayer = layer;
                this.theme = theme;
                this.themeInfoIndex = themeInfoIndex;
            }
            else
            {
                // With a null theme and both layers known, the view is cleared only in two cases.
                // The first is when the same layer (by Handle) now has an empty theme list; the
                // second is when the new layer's Themes is null, whatever its handle. In every
                // other case the current panel and stored fields stay unchanged. For example, on
                // the same layer with Themes.Count 2, nothing happens.
                if (layer != null && currLayer != null)
                {
                    if ((layer.Handle == currLayer.Handle && layer.Themes != null && layer.Themes.Count == 0) || layer.Themes == null)
                    {
                        HideDockPanel();
                        this.currLayer = layer;
                        this.theme = theme;
                        this.themeInfoIndex = themeInfoIndex;
                    }
                }
                else
                {
                    // If either layer is null, the view is always cleared and the new, possibly
                    // null, layer is stored.
                    HideDockPanel();
                    this.currLayer = layer;
                    this.theme = theme;
                    this.themeInfoIndex = themeInfoIndex;
                }
            }
      
        }
        /// <summary>
        /// Writes the check box state back to the setting that the constructor reads.
        /// </summary>
        public void SaveUIInfo()
        {
            ConfigHelp.EnableRefresh = checkEdit1.Checked;
        }
        /// <summary>
        /// Collapses the editor. Every created panel is first given null arguments so it drops its
        /// theme, then hidden.
        /// </summary>
        private void HideDockPanel()
        {
            this.groupControl1.Visible = false;
            this.groupControl3.Visible = false;
            if (chartTHUI != null)
            {
                chartTHUI.DisplayThemeInfo(null, null, -1);
                chartTHUI.Visible = false;
            }
            if (smpTHUI != null)
            {
                smpTHUI.DisplayThemeInfo(null, null, -1);
                smpTHUI.Visible = false;
            }
            if (dotDsyTHUI != null)
            {
                dotDsyTHUI.DisplayThemeInfo(null, null, -1);
                dotDsyTHUI.Visible = false;
            }
            if (mltExpTHUI != null)
            {
                mltExpTHUI.DisplayThemeInfo(null, null, -1);
                mltExpTHUI.Visible = false;
            }
            if (grdTHUI != null)
            {
                grdTHUI.DisplayThemeInfo(null, null, -1);
                grdTHUI.Visible = false;
            }
            if (singleTHUI != null)
            {
                singleTHUI.DisplayThemeInfo(null, null, -1);
                singleTHUI.Visible = false;
            }
            if (clr4THUI != null)
            {
                clr4THUI.DisplayThemeInfo(null, null, -1);
                clr4THUI.Visible = false;
            }
            if (randTHUI != null)
            {
                randTHUI.DisplayThemeInfo(null, null, -1);
                randTHUI.Visible = false;
            }
            if (rsRangeTHUI != null)
            {
                rsRangeTHUI.DisplayThemeInfo(null, null, -1);
                rsRangeTHUI.Visible = false;
            }
            if (rsUniqueTHUI != null)
            {
                rsUniqueTHUI.DisplayThemeInfo(null, null, -1);
                rsUniqueTHUI.Visible = false;
            }
            if (rsRGBTHUI != null)
            {
                rsRGBTHUI.DisplayThemeInfo(null, null, -1);
                rsRGBTHUI.Visible = false;
            }
            if (app != null)
            {
                IDockWindow dockWindow = null;
                // The dock window is looked up by the full type name of ThemesView. If no entry
                // exists, dockWindow stays null and nothing is destroyed.
                app.PluginContainer.DockWindows.TryGetValue(typeof(RalteTec.MapEditor.Plugin.ThemesView).ToString(), out dockWindow);
                if (dockWindow != null) app.PluginContainer.DestroyDockWindow(dockWindow);
            }
        }
        private void ActiveDockPanel()
        {
             
        }
        /// <summary>
        /// Pushes the new mode to every panel created so far; panels created later get it from
        /// DisplayThemeInfo.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (chartTHUI != null) chartTHUI.SetRTRefresh(checkEdit1.Checked);
            if (smpTHUI != null) smpTHUI.SetRTRefresh(checkEdit1.Checked);
            if (dotDsyTHUI != null) dotDsyTHUI.SetRTRefresh(checkEdit1.Checked);
            if (mltExpTHUI != null) mltExpTHUI.SetRTRefresh(checkEdit1.Checked);
            if (grdTHUI != null) grdTHUI.SetRTRefresh(checkEdit1.Checked);
            if (singleTHUI != null) singleTHUI.SetRTRefresh(checkEdit1.Checked);
            if (clr4THUI != null) clr4THUI.SetRTRefresh(checkEdit1.Checked);
            if (randTHUI != null) randTHUI.SetRTRefresh(checkEdit1.Checked);
            if (rsRangeTHUI != null) rsRangeTHUI.SetRTRefresh(checkEdit1.Checked);
            if (rsUniqueTHUI != null) rsUniqueTHUI.SetRTRefresh(checkEdit1.Checked);
            if (rsRGBTHUI != null) rsRGBTHUI.SetRTRefresh(checkEdit1.Checked);
            // The Apply button is enabled only in manual mode.
            this.simpleButton1.Enabled = !checkEdit1.Checked;

            // Turning real-time on commits the current panel's edits once. The click handler is
            // called directly, and it ignores the null sender and args.
            if (checkEdit1.Checked) this.simpleButton1_Click(null, null);
        }
        /// <summary>
        /// Commits the edits of the panel that matches the stored state. Nothing happens when
        /// currLayer is null or the stored theme is null.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (currLayer != null)
            {
                if (theme != null && themeInfoIndex < 0)
                {
                    // Dispatches on the stored theme's type. Random themes and any type not listed
                    // here apply nothing.
                    switch (theme.Type)
                    {
                        case ThemeType.Chart:
                            chartTHUI.Apply();
                            break;
                        case ThemeType.Simple:
                            smpTHUI.Apply();
                            break;
                        case ThemeType.DotDensity:
                            dotDsyTHUI.Apply();
                            break;
                        case ThemeType.MutilPart:
                            mltExpTHUI.Apply();
                            break;
                        case ThemeType.Graduated:
                            grdTHUI.Apply();
                            break;
                        case ThemeType.Unique:
                            singleTHUI.Apply();
                            break;
                        case ThemeType.MultiClassRGB:
                            clr4THUI.Apply();
                            break;
                        case ThemeType.ImageClass:
                            rsRangeTHUI.Apply();
                            break;
                        case ThemeType.Image:
                            rsUniqueTHUI.Apply();
                            break;
                        case ThemeType.ImageRGB:
                            rsRGBTHUI.Apply();
                            break;
                        case ThemeType.Random:
                            break;
                    }
                }
                else if (theme != null && themeInfoIndex >= 0)
                {
                    // The item path always goes through the simple panel, which the index branch
                    // of DisplayThemeInfo created before storing the index.
                    smpTHUI.Apply();
                }
            }
        }

        /// <summary>
        /// Returns the item at index for Unique and MutilPart themes, and the default info when
        /// index equals the item count. For a Unique theme with 3 items, index 2 gives the last
        /// item, 3 gives the default and 4 gives null. A null theme, a negative index or any other
        /// type also gives null.
        /// </summary>
        internal static ThemeInfo GetThemeInfo(Theme theme, int index)
        {
            ThemeInfo info = null;
            if (theme != null && index >= 0)
            {
                int num = 0;
                switch (theme.Type)
                {
                    case ThemeType.Unique:
                        num = (theme as UniqueTheme).Count;
                        if (index < num)
                        {
                            info = (theme as UniqueTheme).GetItem(index);
                        }
                        else if (index == num)
                        {
                            info = (theme as UniqueTheme).GetDefaultInfo();
                        }
                        break;
                    case ThemeType.MutilPart:
                        num = (theme as MultiClassTheme).ItemCount;
                        if (index < num)
                        {
                            info = (theme as MultiClassTheme).GetItem(index);
                        }
                        else if (index == num)
                        {
                            info = (theme as MultiClassTheme).GetDefaultInfo();
                        }
                        break;
                    default:
                        break;
                }
               
            }
            return info;
        }
        /// <summary>
        /// Same lookup for 3D themes, where the count comes from GetItemCount(). Index equal to the
        /// count again selects the default info.
        /// </summary>
        internal static ThemeInfo GetThemeInfo(Theme3D theme, int index)
        {
            ThemeInfo info = null;
            if (theme != null && index >= 0)
            {
                int num = 0;
                switch (theme.Type)
                {
                    case Theme3DType.Unique:
                        num = (theme as UniqueTheme3D).GetItemCount();
                        if (index < num)
                        {
                            info = (theme as UniqueTheme3D).GetItem(index);
                        }
                        else if (index == num)
                        {
                            info = (theme as UniqueTheme3D).GetDefaultInfo();
                        }
                        break;
                    case Theme3DType.MutilPart:
                        num = (theme as MultiClassTheme3D).GetItemCount();
                        if (index < num)
                        {
                            info = (theme as MultiClassTheme3D).GetItem(index);
                        }
                        else if (index == num)
                        {
                            info = (theme as MultiClassTheme3D).GetDefaultInfo();
                        }
                        break;
                    default:
                        break;
                }

            }
            return info;
        }
        /// <summary>
        /// Mirror of GetThemeInfo: indices below the count replace that item, and an index equal to
        /// the count replaces the default. Any other index or type is ignored without error. Items
        /// receive info cast with as, so an info of the wrong subtype arrives as null; the default
        /// info is passed uncast.
        /// </summary>
        internal static void SetThemeInfo(Theme theme, int index, ThemeInfo info)
        {
            if (theme != null && index >= 0)
            {
                int num = 0;
                switch (theme.Type)
                {
                    case ThemeType.Unique:
                        num = (theme as UniqueTheme).Count;
                        if (index < num)
                        {
                            (theme as UniqueTheme).SetItem(index, info as UniqueThemeInfo);
                        }
                        else if (index == num)
                        {
                            (theme as UniqueTheme).SetDefaultInfo(info);
                        }
                        break;
                    case ThemeType.MutilPart:
                        num = (theme as MultiClassTheme).ItemCount;
                        if (index < num)
                        {
                            (theme as MultiClassTheme).SetItem(index, info as MultiClassThemeInfo);
                        }
                        else if (index == num)
                        {
                            (theme as MultiClassTheme).SetDefaultInfo(info);
                        }
                        break;
                    default:
                        break;
                }

            }
        }
        /// <summary>
        /// 3D mirror of SetThemeInfo, using GetItemCount() for the bound and the same index rules.
        /// </summary>
        internal static void SetThemeInfo(Theme3D theme, int index, ThemeInfo info)
        {
            if (theme != null && index >= 0)
            {
                int num = 0;
                switch (theme.Type)
                {
                    case Theme3DType.Unique:
                        num = (theme as UniqueTheme3D).GetItemCount();
                        if (index < num)
                        {
                            (theme as UniqueTheme3D).SetItem(index, info as UniqueThemeInfo);
                        }
                        else if (index == num)
                        {
                            (theme as UniqueTheme3D).SetDefaultInfo(info);
                        }
                        break;
                    case Theme3DType.MutilPart:
                        num = (theme as MultiClassTheme3D).GetItemCount();
                        if (index < num)
                        {
                            (theme as MultiClassTheme3D).SetItem(index, info as MultiClassThemeInfo);
                        }
                        else if (index == num)
                        {
                            (theme as MultiClassTheme3D).SetDefaultInfo(info);
                        }
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Disposes the designer container when disposing from code. The base call releases the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: sizes, positions and captions come from the resource file, and
        /// the two event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThemesUI));
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl3.Controls.Add(this.simpleButton1);
            this.groupControl3.Controls.Add(this.checkEdit1);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AllowFocused = false;
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // ThemesUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.DoubleBuffered = true;
            this.Name = "ThemesUI";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
