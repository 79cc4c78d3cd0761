using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Multi Exp Class Theme UI控件：列出唯一值专题的各项（值、标题），应用时把改过的标题写回专题
    /// </summary>
    public class MultiExpClassThemeUI : DevExpress.XtraEditors.XtraUserControl
    {
        private DataGridView grid;
        private UniqueTheme theme;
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
            for (int i = 0; i < grid.Rows.Count && i < theme.Count; i++)
            {
                var old = (UniqueThemeInfo)theme.GetItem(i);
                theme.SetItem(i, new UniqueThemeInfo { Value = old.Value, Caption = System.Convert.ToString(grid.Rows[i].Cells[1].Value), GeoInfo = old.GeoInfo });
            }
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme as UniqueTheme;
            grid.Rows.Clear();
            for (int i = 0; this.theme != null && i < this.theme.Count; i++)
            {
                var info = (UniqueThemeInfo)this.theme.GetItem(i);
                grid.Rows.Add(info.Value, info.Caption);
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
            Controls.Add(grid);
            Size = new System.Drawing.Size(380, 200);
            ResumeLayout(false);
        }
    }
}
