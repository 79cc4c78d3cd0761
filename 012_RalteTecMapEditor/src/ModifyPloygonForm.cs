using System.Data;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改裁剪框：逐点修改裁剪多边形的顶点坐标，确定后写回多边形（闭合圈的终点随起点）
    /// </summary>
    public class ModifyPloygonForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DataTable dataTable = new DataTable();
        private GeoPolygon polygon;

        public ModifyPloygonForm(GeoPolygon clipPolygon)
        {
            InitializeComponent();
            polygon = clipPolygon;
            dataTable.Columns.Add("区", typeof(int));
            dataTable.Columns.Add("圈", typeof(int));
            dataTable.Columns.Add("点号", typeof(int));
            dataTable.Columns.Add("X", typeof(double));
            dataTable.Columns.Add("Y", typeof(double));
            for (int c = 0; polygon != null && c < polygon.CircleNum; c++)
            {
                for (int l = 0; l < polygon.Get(c).Count; l++)
                {
                    Dots dots = polygon.Get(c).GetLine(l).Get2Dots();
                    for (int i = 0; i < VertexCount(dots); i++)
                        dataTable.Rows.Add(c + 1, l + 1, i + 1, dots.GetItem(i).X, dots.GetItem(i).Y);
                }
            }
            dataTable.Columns[0].ReadOnly = dataTable.Columns[1].ReadOnly = dataTable.Columns[2].ReadOnly = true;
            gridControl1.DataSource = dataTable;
        }

        /// <summary>圈的独立顶点数：闭合圈不计与起点重合的终点</summary>
        private static int VertexCount(Dots dots)
        {
            int n = dots.Count;
            return n > 1 && dots.GetItem(0).X == dots.GetItem(n - 1).X && dots.GetItem(0).Y == dots.GetItem(n - 1).Y ? n - 1 : n;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            gridView1.CloseEditor();
            int row = 0;
            for (int c = 0; polygon != null && c < polygon.CircleNum; c++)
            {
                for (int l = 0; l < polygon.Get(c).Count; l++)
                {
                    GeoVarLine line = polygon.Get(c).GetLine(l);
                    int count = VertexCount(line.Get2Dots());
                    for (int i = 0; i < count; i++, row++)
                        line.Update(i, new Dot((double)dataTable.Rows[row][3], (double)dataTable.Rows[row][4]));
                    if (count < line.Count)
                        line.Update(line.Count - 1, line.Get2D(0));
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.SetBounds(12, 12, 396, 280);
            // 
            // gridView1
            // 
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(238, 304, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(328, 304, 80, 26);
            // 
            // ModifyPloygonForm
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.AcceptButton = this.simpleButton_OK;
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "修改裁剪框";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 342);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
