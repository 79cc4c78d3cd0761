using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 自动生成图幅：从起点按图幅宽高生成若干行、列的矩形图幅（原有图幅被替换）
    /// </summary>
    internal class AutoGenerateMapsheet : GDBDialog
    {
        private readonly MapSet mapSet;
        private TextEdit textEdit_X, textEdit_Y, textEdit_Width, textEdit_Height;
        private SpinEdit spin_Rows, spin_Cols;

        public AutoGenerateMapsheet(MapSet mapSet)
        {
            this.mapSet = mapSet;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_AutoGenerateMapsheet + " - " + mapSet.ClsName;
            textEdit_X = AddRow("X", new TextEdit { Name = "textEdit_X", Text = "0" });
            textEdit_Y = AddRow("Y", new TextEdit { Name = "textEdit_Y", Text = "0" });
            textEdit_Width = AddRow(Resources.String_Width, new TextEdit { Name = "textEdit_Width", Text = "1000" });
            textEdit_Height = AddRow(Resources.String_Height, new TextEdit { Name = "textEdit_Height", Text = "1000" });
            spin_Rows = AddRow(Resources.String_Rows, new SpinEdit { Name = "spin_Rows", Value = 2 });
            spin_Cols = AddRow(Resources.String_Columns, new SpinEdit { Name = "spin_Cols", Value = 2 });
            AddButtons(true);
        }

        protected override bool Apply()
        {
            double x, y, w, h;
            if (!double.TryParse(textEdit_X.Text, out x) || !double.TryParse(textEdit_Y.Text, out y) || !double.TryParse(textEdit_Width.Text, out w)
                || !double.TryParse(textEdit_Height.Text, out h) || w <= 0 || h <= 0 || spin_Rows.Value < 1 || spin_Cols.Value < 1)
            {
                XMessageBox.Information(Resources.String_RangeError);
                return false;
            }
            mapSet.DeleteAllFrames();
            for (int r = 0; r < (int)spin_Rows.Value; r++)
            {
                for (int c = 0; c < (int)spin_Cols.Value; c++)
                {
                    double x0 = x + c * w, y0 = y + r * h;
                    mapSet.AddFrame(new MapSetFrmInfo { Name = "R" + (r + 1) + "C" + (c + 1) }, CreateMapsheet.Outline(x0, y0, x0 + w, y0 + h));
                }
            }
            return true;
        }
    }
}
