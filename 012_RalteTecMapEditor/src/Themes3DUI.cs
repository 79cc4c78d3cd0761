/*
 * Hosts one of four child theme editors inside groupControl1 and picks it from the theme's type
 * and themeInfoIndex. DisplayTheme3DInfo creates the needed child on first use, hides the others,
 * loads the theme into it and remembers the layer, theme and index. ThemesUIRefresh and the apply
 * button reuse those stored values. The check box sets real-time refresh on every existing child
 * and, when it is on, disables the button and applies at once. When there is nothing to show,
 * HideDockPanel clears every child and destroys the ThemesView dock window.
 */
using System;
using System.Windows.Forms;
using RalteTec.UI.Controls;//dll RalteTec.UI.Controls
using RalteTec.PluginEngine;
using DevExpress.XtraBars;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    public partial class Themes3DUI : DevExpress.XtraEditors.XtraUserControl
    {
        internal Vector3DLayer currLayer3D = null;
        internal Theme3D theme3D;
        /// <summary>
        /// A negative index selects the editor by theme type, and zero or above always uses the
        /// simple editor.
        /// </summary>
        internal int themeInfoIndex;

        IApplication app = null;
        /// <summary>
        /// Each child is created at most once, on first need, and afterwards is only shown or
        /// hidden. single3DTHUI and mltExp3DTHUI are separate MultiExpClassTheme3DUI instances,
        /// used for t3dtUniqueVal and T3DT_UNIQUEVALUE respectively.
        /// </summary>
        ChartTheme3DUI chart3DTHUI = null;
        MultiExpClassTheme3DUI single3DTHUI = null;
        MultiExpClassTheme3DUI mltExp3DTHUI = null;
        SimpleTheme3DUI smp3DTHUI = null;
        public Themes3DUI(IApplication hk)
        {
            InitializeComponent();
            this.app = hk;
            themeInfoIndex = -1;
            // Setting Checked to true here already runs checkEdit1_CheckedChanged. With no
            // children and no layer yet, it only disables the button, and the click it triggers
            // returns at once.
            checkEdit1.Checked = ConfigHelp.EnableRefresh;
            simpleButton1.Enabled = !checkEdit1.Checked;
            this.groupControl1.Visible = false;
            this.groupControl3.Visible = false;
        }

        //主题有更新，刷新界面用
        public void ThemesUIRefresh()
        {
            // Before any display the stored layer and theme are null and the index is -1, so this
            // reaches the last branch and hides the panel.
            DisplayTheme3DInfo(this.currLayer3D, this.theme3D, this.themeInfoIndex);
        }

        //显示具体图层的3D主题信息
        public void DisplayTheme3DInfo(Vector3DLayer layer3D, Theme3D theme3D, int themeInfoIndex)
        {
            // With a theme, an editor is shown. Without one, when both the new and the stored
            // layer are set, the panel hides only under the check below; otherwise it always
            // hides.
            if (theme3D != null)
            {
                this.groupControl1.Visible = true;
                this.groupControl3.Visible = true;
                if (themeInfoIndex < 0)//单符号
                {
                    if (theme3D.Type == Theme3DType.t3dtDataRepresent)
                    {
                        if (this.single3DTHUI != null)
                        {
                            this.single3DTHUI.Visible = false;
                        }
                        if (this.mltExp3DTHUI != null)
                        {
                            this.mltExp3DTHUI.Visible = false;
                        }
                        if (this.smp3DTHUI != null)
                        {
                            this.smp3DTHUI.Visible = false;
                        }
                        if (this.chart3DTHUI == null)
                        {
                            chart3DTHUI = new ChartTheme3DUI(this.app);
                            this.chart3DTHUI.Dock = DockStyle.Fill;
                            this.groupControl1.Controls.Add(this.chart3DTHUI);
                        }
                        // Each display sends the current refresh mode before loading the theme
                        // into the child.
                        this.chart3DTHUI.SetRTRefresh(this.checkEdit1.Checked);
                        this.chart3DTHUI.DisplayTheme3DInfo(layer3D, theme3D, themeInfoIndex);
                        this.chart3DTHUI.Visible = true;
                        this.ActiveDockPanel();
                    }
                    else if (theme3D.Type == Theme3DType.T3DT_UNIQUEVALUE)//mltExp3DTHUI
                    {
                        if (this.chart3DTHUI != null)
                        {
                            this.chart3DTHUI.Visible = false;
                        }
                        if (this.single3DTHUI != null)
                        {
                            this.single3DTHUI.Visible = false;
                        }
                        if (this.smp3DTHUI != null)
                        {
                            this.smp3DTHUI.Visible = false;
                        }
                         if (this.mltExp3DTHUI == null)
                        {
                            mltExp3DTHUI = new MultiExpClassTheme3DUI(this.app);
                            this.mltExp3DTHUI.Dock = DockStyle.Fill;
                            this.groupControl1.Controls.Add(this.mltExp3DTHUI);
                        }
                        this.mltExp3DTHUI.SetRTRefresh(this.checkEdit1.Checked);
                        this.mltExp3DTHUI.DisplayTheme3DInfo(layer3D, theme3D, themeInfoIndex);
                        this.mltExp3DTHUI.Visible = true;
                        this.ActiveDockPanel();
                    }
                    else if (theme3D.Type == Theme3DType.t3dtMultizoning)//simple3DTHUI
                    {
                        if (this.chart3DTHUI != null)
                        {
                            this.chart3DTHUI.Visible = false;
                        }
                        if (this.single3DTHUI != null)
                        {
                            this.single3DTHUI.Visible = false;
                        }
                        if (this.mltExp3DTHUI != null)
                        {
                            this.mltExp3DTHUI.Visible = false;
                        }
                        if (this.smp3DTHUI != null)
                        {
                            this.smp3DTHUI.Visible = false;
                        }
                        if (this.smp3DTHUI == null)
                        {
                            smp3DTHUI = new SimpleTheme3DUI(this.app);
                            this.smp3DTHUI.Dock = DockStyle.Fill;
                            this.groupControl1.Controls.Add(this.smp3DTHUI);
                        }
                        this.smp3DTHUI.SetRTRefresh(this.checkEdit1.Checked);
                        this.smp3DTHUI.DisplayTheme3DInfo(layer3D, theme3D, themeInfoIndex);
                        this.smp3DTHUI.Visible = true;
                        this.ActiveDockPanel();
                    }
                    else if (theme3D.Type == Theme3DType.t3dtUniqueVal)//single3DTHUI
                    {
                        if (this.chart3DTHUI != null)
                        {
                            this.chart3DTHUI.Visible = false;
                        }
                        if (this.mltExp3DTHUI != null)
                        {
                            this.mltExp3DTHUI.Visible = false;
                        }
                        if (this.smp3DTHUI != null)
                        {
                            this.smp3DTHUI.Visible = false;
                        }
                        if (this.single3DTHUI == null)
                        {
                            single3DTHUI = new MultiExpClassTheme3DUI(this.app);
                            this.single3DTHUI.Dock = DockStyle.Fill;
                            this.groupControl1.Controls.Add(this.single3DTHUI);
                        }
                        this.single3DTHUI.SetRTRefresh(this.checkEdit1.Checked);
                        this.single3DTHUI.DisplayTheme3DInfo(layer3D, theme3D, themeInfoIndex);
                        this.single3DTHUI.Visible = true;
                        this.ActiveDockPanel();
                    }
                    else
                    {
                        // Unknown theme types hide everything, including destroying the dock
                        // window, yet the stored fields below are still set to this theme.
                        this.HideDockPanel();
                    }
                }
                else//图表符号，其他附加主题
                {
                    // The type is not checked here: every indexed item goes to smp3DTHUI.
                    if (this.chart3DTHUI != null)
                    {
                        this.chart3DTHUI.Visible = false;
                    }
                    if (this.smp3DTHUI != null)
                    {
                        this.smp3DTHUI.Visible = true;
                    }
                    else
                    {
                        smp3DTHUI = new SimpleTheme3DUI(this.app);
                        this.smp3DTHUI.Dock = DockStyle.Fill;
                        this.groupControl1.Controls.Add(this.smp3DTHUI);
                    }
                    if (this.mltExp3DTHUI != null)
                    {
                        this.mltExp3DTHUI.Visible = false;
                    }
                    if (this.single3DTHUI != null)
                    {
                        this.single3DTHUI.Visible = false;
                    }
                    this.smp3DTHUI.SetRTRefresh(this.checkEdit1.Checked);
                    this.smp3DTHUI.DisplayTheme3DInfo(layer3D, theme3D, themeInfoIndex);
                    this.ActiveDockPanel();
                }
                // In every known case the matching child exists by now, which simpleButton1_Click
                // relies on when it calls Apply without null checks.
                this.currLayer3D = layer3D;
                this.theme3D = theme3D;
                this.themeInfoIndex = themeInfoIndex;
            }
            else if (layer3D != null && this.currLayer3D != null)
            {
                // && binds tighter than ||, so this reads as (same handle and an empty, non-null
                // theme list) or a null theme list. A layer whose list is null hides the panel
                // even if it is a different layer. The same layer with themes left, or a different
                // layer with any list, changes nothing, and the stored values stay.
                if (layer3D.Handle == this.currLayer3D.Handle && layer3D.Get3DThemes() != null && layer3D.Get3DThemes().Count == 0 || layer3D.Get3DThemes() == null)
                {
                    this.HideDockPanel();
                    this.currLayer3D = layer3D;
                    this.theme3D = theme3D;
                    this.themeInfoIndex = themeInfoIndex;
                }
            }
            else
            {
                // Reached when the theme is null and either layer is null, including the first
                // call from ThemesUIRefresh.
                this.HideDockPanel();
                this.currLayer3D = layer3D;
                this.theme3D = theme3D;
                this.themeInfoIndex = themeInfoIndex;
            }
        }

        public void SaveUIInfo()
        {
            // Persists the check box so the next constructor starts with the same refresh mode.
            ConfigHelp.EnableRefresh = checkEdit1.Checked;
        }


        #region private
        /// <summary>
        /// 隐藏该显示面板
        /// </summary>
        private void HideDockPanel()
        {
            // Each child is emptied with a null layer, a null theme and index -1 before it is
            // hidden, so none keeps showing the previous theme.
            this.groupControl1.Visible = false;
            this.groupControl3.Visible = false;
            if (this.chart3DTHUI != null)
            {
                this.chart3DTHUI.DisplayTheme3DInfo(null, null, -1);
                this.chart3DTHUI.Visible = false;
            }
             if (this.mltExp3DTHUI != null)
            {
                this.mltExp3DTHUI.DisplayTheme3DInfo(null, null, -1);
                this.mltExp3DTHUI.Visible = false;
            }
            if (this.single3DTHUI != null)
            {
                this.single3DTHUI.DisplayTheme3DInfo(null, null, -1);
                this.single3DTHUI.Visible = false;
            }
            if (this.smp3DTHUI != null)
            {
                this.smp3DTHUI.DisplayTheme3DInfo(null, null, -1);
                this.smp3DTHUI.Visible = false;
            }
            if (this.app != null)
            {
                IDockWindow wd = null;
                // The dock window is looked up by the full type name of ThemesView. TryGetValue
                // leaves wd null when the key is absent, and then nothing is destroyed.
                this.app.PluginContainer.DockWindows.TryGetValue(typeof(ThemesView).ToString(), out wd);
                if (wd != null)
                {
                    app.PluginContainer.DestroyDockWindow(wd);
                }
            }
        }

        /// <summary>
        /// 激活对应的停靠面板
        /// </summary>
        private void ActiveDockPanel()
        {
        }
        #endregion

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Every child created so far gets the new mode, visible or not, so a hidden child is
            // already in step when it is shown again.
            if (this.chart3DTHUI != null)
            {
                this.chart3DTHUI.SetRTRefresh(checkEdit1.Checked);
            }
            if (this.single3DTHUI != null)
            {
                this.single3DTHUI.SetRTRefresh(checkEdit1.Checked);
            }
            if (this.mltExp3DTHUI != null)
            {
                this.mltExp3DTHUI.SetRTRefresh(checkEdit1.Checked);
            }
            if (this.smp3DTHUI != null)
            {
                this.smp3DTHUI.SetRTRefresh(checkEdit1.Checked);
            }
            this.simpleButton1.Enabled = !checkEdit1.Checked;
            // Switching refresh on applies the current theme at once through the button handler,
            // which ignores its null sender and arguments.
            if (checkEdit1.Checked == true)
            {
                simpleButton1_Click(null, null);
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Mirrors the choice in DisplayTheme3DInfo: a negative index picks the child by type,
            // and any other index uses smp3DTHUI. With no stored layer or theme, or with an
            // unknown type, nothing is applied.
            if (this.currLayer3D != null)
            {
                if (this.theme3D != null && themeInfoIndex < 0)
                {
                    if (this.theme3D.Type == Theme3DType.T3DT_UNIQUEVALUE)
                    {
                        this.mltExp3DTHUI.Apply();
                    }
                    else if (this.theme3D.Type == Theme3DType.t3dtDataRepresent)
                    {
                        this.chart3DTHUI.Apply();
                    }
                    else if (this.theme3D.Type == Theme3DType.t3dtMultizoning)
                    {
                        this.smp3DTHUI.Apply();
                    }
                    else if (this.theme3D.Type == Theme3DType.t3dtUniqueVal)
                    {
                        this.single3DTHUI.Apply();
                    }
                }
                else if (this.theme3D != null && themeInfoIndex >= 0)
                {
                    this.smp3DTHUI.Apply();
                }

            }
        }

    }
}
