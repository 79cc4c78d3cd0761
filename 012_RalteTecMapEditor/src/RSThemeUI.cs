using System;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// RSTheme UI控件：栅格分段专题或唯一值专题的各项（值或区间、颜色号），应用时把改过的颜色号写回专题；
    /// 分段专题可经“分段”按钮（分段设置窗体）重新分段
    /// </summary>
    public class RSThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private DataGridView grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Sections;
        private MapLayer layer;
        private Theme theme;
        private bool rtRefresh;

        public RSThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (layer == null || theme == null)
                return;
            grid.EndEdit();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                int color = Convert.ToInt32(grid.Rows[i].Cells[1].Value);
                if (theme is RasRangeTheme)
                    (theme as RasRangeTheme).SetColor(i, color);
                else
                    (theme as RasUniqueTheme).SetColor(i, color);
            }
            RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme is RasRangeTheme || theme is RasUniqueTheme ? theme : null;
            simpleButton_Sections.Visible = theme is RasRangeTheme;
            grid.Rows.Clear();
            var range = theme as RasRangeTheme;
            for (int i = 0; range != null && i < range.GetItemCount(); i++)
            {
                double start, end;
                range.GetItem(i, out start, out end);
                grid.Rows.Add(start + " ≤ X < " + end, range.GetColor(i));
            }
            var unique = theme as RasUniqueTheme;
            for (int i = 0; unique != null && i < unique.GetItemCount(); i++)
                grid.Rows.Add(unique.GetValue(i).ToString(), unique.GetColor(i));
        }

        public void SetRTRefresh(bool @checked)
        {
            rtRefresh = @checked;
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (rtRefresh)
                Apply();
        }

        /// <summary>
        /// 分段设置窗体，确定后按其段数、最小最大值与起止颜色重新分段
        /// </summary>
        private void simpleButton_Sections_Click(object sender, EventArgs e)
        {
            var range = theme as RasRangeTheme;
            if (range == null)
                return;
            using (var form = layer is RasCatalogLayer ? new SectionsSet(layer as RasCatalogLayer, range, Guid.Empty) : new SectionsSet(layer as RasterLayer, range, Guid.Empty))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    range.Make(form.MinValue, form.MaxValue, form.LayerCount, form.StartColorNo, form.EndColorNo);
                    DisplayThemeInfo(layer, theme, -1);
                    RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
                }
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "Value", ReadOnly = true, Width = 160 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Color", HeaderText = "Colour", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.CellEndEdit += grid_CellEndEdit;
            simpleButton_Sections = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Sections.Text = "Sections...";
            simpleButton_Sections.Dock = DockStyle.Top;
            simpleButton_Sections.Click += simpleButton_Sections_Click;
            Controls.Add(grid);
            Controls.Add(simpleButton_Sections);
            Size = new System.Drawing.Size(380, 200);
            ResumeLayout(false);
        }
    }
}
