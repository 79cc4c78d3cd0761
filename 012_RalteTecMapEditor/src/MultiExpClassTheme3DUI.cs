using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Multi Exp Class Theme3 DUI控件：列出三维唯一值专题或多重分类专题的各项（值、标题），应用时把改过的标题写回专题；
    /// 多重分类专题可经“分类”按钮重新分类
    /// </summary>
    public class MultiExpClassTheme3DUI : DevExpress.XtraEditors.XtraUserControl, IThemes3DUI
    {
        private DataGridView grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Classes;
        private Theme3D theme3D;
        private Vector3DLayer layer3D;
        private bool rtRefresh;

        public MultiExpClassTheme3DUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (theme3D == null)
                return;
            grid.EndEdit();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                string caption = System.Convert.ToString(grid.Rows[i].Cells[1].Value);
                if (theme3D is UniqueTheme3D && i < (theme3D as UniqueTheme3D).GetItemCount())
                {
                    var old = (UniqueThemeInfo)(theme3D as UniqueTheme3D).GetItem(i);
                    (theme3D as UniqueTheme3D).SetItem(i, new UniqueThemeInfo { Value = old.Value, Caption = caption, GeoInfo = old.GeoInfo });
                }
                else if (theme3D is MultiClassTheme3D && i < (theme3D as MultiClassTheme3D).GetItemCount())
                    (theme3D as MultiClassTheme3D).GetItem(i).Caption = caption;
            }
            if (layer3D != null)
                RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer3D, false);
        }

        public void DisplayTheme3DInfo(RalteTec.Scene3D.Vector3DLayer layer3D, RalteTec.Scene3D.Theme3D theme3D, int themeInfoIndex)
        {
            this.layer3D = layer3D;
            this.theme3D = theme3D is UniqueTheme3D || theme3D is MultiClassTheme3D ? theme3D : null;
            simpleButton_Classes.Visible = theme3D is MultiClassTheme3D;
            grid.Rows.Clear();
            var unique = theme3D as UniqueTheme3D;
            for (int i = 0; unique != null && i < unique.GetItemCount(); i++)
            {
                var info = (UniqueThemeInfo)unique.GetItem(i);
                grid.Rows.Add(info.Value, info.Caption);
            }
            var multi = theme3D as MultiClassTheme3D;
            for (int i = 0; multi != null && i < multi.GetItemCount(); i++)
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
        /// 多重分类专题的分类窗体，确定后重列各项并刷新视图
        /// </summary>
        private void simpleButton_Classes_Click(object sender, System.EventArgs e)
        {
            if (!(theme3D is MultiClassTheme3D))
                return;
            using (var form = new MultiClass(layer3D, theme3D as MultiClassTheme3D))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    DisplayTheme3DInfo(layer3D, theme3D, -1);
                    RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer3D, false);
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
