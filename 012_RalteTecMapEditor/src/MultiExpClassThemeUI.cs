using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Multi Exp Class Theme UI控件：列出唯一值专题或多重分类专题的各项（值、标题），应用时把改过的标题写回专题；
    /// 多重分类专题可经“分类”按钮重新分类
    /// </summary>
    public class MultiExpClassThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private DataGridView grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Classes;
        private Theme theme;
        private MapLayer layer;
        private bool rtRefresh;

        public MultiExpClassThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (theme == null)
                return;
            grid.EndEdit();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                string caption = System.Convert.ToString(grid.Rows[i].Cells[1].Value);
                if (theme is UniqueTheme && i < (theme as UniqueTheme).Count)
                {
                    var old = (UniqueThemeInfo)(theme as UniqueTheme).GetItem(i);
                    (theme as UniqueTheme).SetItem(i, new UniqueThemeInfo { Value = old.Value, Caption = caption, GeoInfo = old.GeoInfo });
                }
                else if (theme is MultiClassTheme && i < (theme as MultiClassTheme).ItemCount)
                    (theme as MultiClassTheme).GetItem(i).Caption = caption;
            }
            if (layer != null)
                RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme is UniqueTheme || theme is MultiClassTheme ? theme : null;
            simpleButton_Classes.Visible = theme is MultiClassTheme;
            grid.Rows.Clear();
            var unique = theme as UniqueTheme;
            for (int i = 0; unique != null && i < unique.Count; i++)
            {
                var info = (UniqueThemeInfo)unique.GetItem(i);
                grid.Rows.Add(info.Value, info.Caption);
            }
            var multi = theme as MultiClassTheme;
            for (int i = 0; multi != null && i < multi.ItemCount; i++)
            {
                MultiClassThemeInfo info = multi.GetItem(i);
                grid.Rows.Add(string.Join(";", System.Array.ConvertAll(info.Values ?? new ClassItemValue[0],
                    v => v.Type == ClassItemType.EClassItemType_Interval ? v.StartValue + "-" + v.EndValue : v.StartValue)), info.Caption);
            }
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
        /// 多重分类专题的分类窗体，确定后重列各项并刷新地图
        /// </summary>
        private void simpleButton_Classes_Click(object sender, System.EventArgs e)
        {
            if (!(theme is MultiClassTheme))
                return;
            using (var form = new MultiClass(layer as VectorLayer, theme as MultiClassTheme))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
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
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "Value", ReadOnly = true, Width = 120 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Caption", HeaderText = "Caption", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.CellEndEdit += grid_CellEndEdit;
            simpleButton_Classes = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Classes.Text = "Classes...";
            simpleButton_Classes.Dock = DockStyle.Top;
            simpleButton_Classes.Click += simpleButton_Classes_Click;
            Controls.Add(grid);
            Controls.Add(simpleButton_Classes);
            Size = new System.Drawing.Size(380, 200);
            ResumeLayout(false);
        }
    }
}
