using DevExpress.XtraEditors;
using RalteTec.GDBManager.Plugin.General;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using Resources = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager.Plugin.ClsProperty
{
    /// <summary>
    /// 新建图幅：名称与图幅范围（矩形）
    /// </summary>
    internal class CreateMapsheet : GDBDialog
    {
        private readonly MapSet mapSet;
        private TextEdit textEdit_Name;
        private TextEdit textEdit_XMin, textEdit_YMin, textEdit_XMax, textEdit_YMax;

        public CreateMapsheet(MapSet mapSet)
        {
            this.mapSet = mapSet;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.String_CreateMapsheet + " - " + mapSet.ClsName;
            textEdit_Name = AddRow(Resources.String_Name, new TextEdit { Name = "textEdit_Name" });
            textEdit_XMin = AddRow("XMin", new TextEdit { Name = "textEdit_XMin", Text = "0" });
            textEdit_YMin = AddRow("YMin", new TextEdit { Name = "textEdit_YMin", Text = "0" });
            textEdit_XMax = AddRow("XMax", new TextEdit { Name = "textEdit_XMax", Text = "1000" });
            textEdit_YMax = AddRow("YMax", new TextEdit { Name = "textEdit_YMax", Text = "1000" });
            AddButtons(true);
        }

        /// <summary>矩形范围的图幅轮廓</summary>
        internal static GeoPolygon Outline(double xMin, double yMin, double xMax, double yMax)
        {
            var line = new GeoVarLine();
            line.Append(new Dot3D(xMin, yMin, 0));
            line.Append(new Dot3D(xMax, yMin, 0));
            line.Append(new Dot3D(xMax, yMax, 0));
            line.Append(new Dot3D(xMin, yMax, 0));
            line.Append(new Dot3D(xMin, yMin, 0));
            var ring = new GeoLines();
            ring.Append(line);
            var polygon = new GeoPolygon();
            polygon.Append(ring);
            return polygon;
        }

        protected override bool Apply()
        {
            double xMin, yMin, xMax, yMax;
            if (!double.TryParse(textEdit_XMin.Text, out xMin) || !double.TryParse(textEdit_YMin.Text, out yMin)
                || !double.TryParse(textEdit_XMax.Text, out xMax) || !double.TryParse(textEdit_YMax.Text, out yMax) || xMin >= xMax || yMin >= yMax)
            {
                XMessageBox.Information(Resources.String_RangeError);
                return false;
            }
            if (mapSet.AddFrame(new MapSetFrmInfo { Name = textEdit_Name.Text.Trim() }, Outline(xMin, yMin, xMax, yMax)) <= 0)
            {
                XMessageBox.Information(Resources.String_NameEmptyOrExist);
                return false;
            }
            return true;
        }
    }
}
