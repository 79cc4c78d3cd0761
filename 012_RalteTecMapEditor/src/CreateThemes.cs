using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 新建专题图：按所选字段为图层建唯一值专题（每个字段值一项，颜色号依次递增）
    /// </summary>
    public class CreateThemes : System.IDisposable
    {
        private readonly MapLayer layer;
        private readonly RalteTec.Scene3D.Vector3DLayer layer3D;
        private readonly DevExpress.XtraEditors.XtraForm form = new DevExpress.XtraEditors.XtraForm();
        private readonly DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Type = new DevExpress.XtraEditors.ComboBoxEdit();
        private readonly DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Field = new DevExpress.XtraEditors.ComboBoxEdit();
        private readonly DevExpress.XtraEditors.TextEdit textEdit_Name = new DevExpress.XtraEditors.TextEdit();

        public CreateThemes(RalteTec.GeoMap.DocumentItem item, RalteTec.GISControl.MapControl mapControl)
        {
            layer = item as MapLayer;
            layer3D = item as RalteTec.Scene3D.Vector3DLayer;
            IVectorCls cls = (layer != null ? layer.GetData() : layer3D != null ? layer3D.GetData() : null) as IVectorCls;
            RalteTec.GeoObjects.Att.Fields fields = cls == null ? null : cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
                comboBoxEdit_Field.Properties.Items.Add(fields.GetItem(i).FieldName);
            if (layer3D != null)
                comboBoxEdit_Type.Properties.Items.AddRange(new object[] { "Unique", "Multi-class", "Chart", "Simple" });
            else if (layer is RasterLayer || layer is RasCatalogLayer)
                comboBoxEdit_Type.Properties.Items.AddRange(new object[] { "Range classes", "Unique values", "RGB" });
            else
                comboBoxEdit_Type.Properties.Items.AddRange(new object[] { "Unique", "Multi-class", "Graduated", "Dot density", "Chart", "Simple", "Random", "Four colour" });
            comboBoxEdit_Type.SelectedIndex = 0;
            InitForm();
        }

        public object CreatedTheme { get; set; }
        public object CreatedTheme3D { get; set; }

        /// <summary>
        /// 确定且选了字段时建专题并加到图层的专题中
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            if (layer3D != null)
                return ShowDialog3D();
            if (layer is RasterLayer || layer is RasCatalogLayer)
                return form.ShowDialog() == DialogResult.OK ? Append(RasterTheme(comboBoxEdit_Type.SelectedIndex)) : DialogResult.Cancel;
            if (layer == null || form.ShowDialog() != DialogResult.OK || (comboBoxEdit_Type.SelectedIndex < 5 && comboBoxEdit_Field.SelectedIndex < 0))
                return DialogResult.Cancel;
            IVectorCls cls = (IVectorCls)layer.GetData();
            if (comboBoxEdit_Type.SelectedIndex > 0)
                return Append(OtherTheme(cls, comboBoxEdit_Type.SelectedIndex, comboBoxEdit_Field.Text));
            UniqueTheme theme = new UniqueTheme();
            theme.FieldName = comboBoxEdit_Field.Text;
            theme.Name = string.IsNullOrEmpty(textEdit_Name.Text) ? theme.FieldName : textEdit_Name.Text;
            var values = new SortedSet<string>();
            RecordSet set = cls.Select(new QueryDef());
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                if (set.Att != null)
                    values.Add(set.Att.GetFldToStr(theme.FieldName));
            }
            int color = 2;
            foreach (string value in values)
                theme.Append(new UniqueThemeInfo { Value = value, Caption = value, GeoInfo = StyleOf(layer.GeometryType, color++) });
            theme.SetDefaultInfo(new ThemeInfo { GeoInfo = StyleOf(layer.GeometryType, 1) });
            if (layer.Themes == null)
                layer.Themes = new Themes();
            layer.Themes.Append(theme);
            CreatedTheme = theme;
            return DialogResult.OK;
        }

        /// <summary>
        /// 其他类型的专题（多重分类、分级符号、点密度、统计图、简单、随机、四色）
        /// </summary>
        private Theme OtherTheme(IVectorCls cls, int kind, string field)
        {
            switch (kind)
            {
                case 1:
                    var multi = new MultiClassTheme();
                    multi.SetDefaultInfo(new ThemeInfo { GeoInfo = StyleOf(layer.GeometryType, 1) });
                    multi.AppendExpression(field, ClassItemType.EClassItemType_Unique);
                    var values = new SortedSet<string>();
                    RecordSet set = cls.Select(new QueryDef());
                    for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                        values.Add(set.Att != null ? set.Att.GetFldToStr(field) : "");
                    foreach (string value in values)
                        multi.AppendSubItem(field, new ClassItemValue { Type = ClassItemType.EClassItemType_Unique, StartValue = value, EndValue = value });
                    int color = 2;
                    if (multi.Make(false))
                        for (int i = 0; i < multi.ItemCount; i++)
                            multi.GetItem(i).GeoInfo = StyleOf(layer.GeometryType, color++);
                    return multi;
                case 2:
                    return new GraduatedSymbolTheme { FieldName = field };
                case 3:
                    return new DotDensityTheme { FieldName = field };
                case 4:
                    var chart = new ChartTheme { ChartType = ChartType.Pie };
                    chart.RepresentInfo.MinRadius = 5;
                    chart.AppendItem(field, new ThemeInfo { GeoInfo = new RegInfo { FillClr = 2 } });
                    return chart;
                case 5:
                    var simple = new SimpleTheme();
                    simple.SetInfo(new ThemeInfo { GeoInfo = StyleOf(layer.GeometryType, 1) });
                    return simple;
                case 6:
                    return new RandomTheme();
                default:
                    var fourColor = new FourColorTheme();
                    fourColor.Make(cls);
                    return fourColor;
            }
        }

        /// <summary>
        /// 三维矢量层的专题（唯一值、多重分类、统计图、简单），加到图层的三维专题中
        /// </summary>
        private DialogResult ShowDialog3D()
        {
            if (form.ShowDialog() != DialogResult.OK || (comboBoxEdit_Type.SelectedIndex < 3 && comboBoxEdit_Field.SelectedIndex < 0))
                return DialogResult.Cancel;
            int kind = comboBoxEdit_Type.SelectedIndex;
            string field = comboBoxEdit_Field.Text;
            GeomType type = layer3D.GeometryType;
            var values = new SortedSet<string>();
            RecordSet set = kind < 2 ? ((IVectorCls)layer3D.GetData()).Select(new QueryDef()) : null;
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                values.Add(set.Att != null ? set.Att.GetFldToStr(field) : "");
            RalteTec.Scene3D.Theme3D theme3D;
            int color = 2;
            switch (kind)
            {
                case 0:
                    var unique = new UniqueTheme3D { FieldName = field };
                    foreach (string value in values)
                        unique.Append(new UniqueThemeInfo { Value = value, Caption = value, GeoInfo = StyleOf3D(type, color++) });
                    unique.SetDefaultInfo(new ThemeInfo { GeoInfo = StyleOf3D(type, 1) });
                    theme3D = unique;
                    break;
                case 1:
                    var multi = new MultiClassTheme3D();
                    multi.SetDefaultInfo(new ThemeInfo { GeoInfo = StyleOf3D(type, 1) });
                    multi.AddExpression(field, ClassItemType.EClassItemType_Unique);
                    foreach (string value in values)
                        multi.AddSubItem(field, new ClassItemValue { Type = ClassItemType.EClassItemType_Unique, StartValue = value, EndValue = value });
                    for (int i = 0, count = multi.MakeItems(false); i < count; i++)
                        multi.GetItem(i).GeoInfo = StyleOf3D(type, color++);
                    theme3D = multi;
                    break;
                case 2:
                    var chart = new ChartTheme3D { ChartType = ChartType.tctPie };
                    chart.RepresentInfo.MinRadius = 5;
                    chart.AppendItem(field, new ThemeInfo { GeoInfo = new SurfaceInfo { FillColor = 2 } });
                    theme3D = chart;
                    break;
                default:
                    var simple = new SimpleTheme3D();
                    simple.SetInfo(new ThemeInfo { GeoInfo = StyleOf3D(type, 1) });
                    theme3D = simple;
                    break;
            }
            theme3D.Name = string.IsNullOrEmpty(textEdit_Name.Text) ? comboBoxEdit_Type.Text : textEdit_Name.Text;
            layer3D.Get3DThemes().Append(theme3D);
            CreatedTheme3D = theme3D;
            return DialogResult.OK;
        }

        private static GeomInfo StyleOf3D(GeomType type, int color)
        {
            switch (type)
            {
                case GeomType.Line: return new LinInfo3D { OutClr = new int[] { color } };
                case GeomType.Region: return new SurfaceInfo { FillColor = color };
                default: return new PntInfo3D { FillColor = color };
            }
        }

        /// <summary>
        /// 栅格层的专题：分段（波段最小至最大值分5段，颜色号5到10）、唯一值、彩色合成
        /// </summary>
        private Theme RasterTheme(int kind)
        {
            var raster = layer.GetData() as RalteTec.GeoDataBase.GeoRaster.RasterDataSet;
            switch (kind)
            {
                case 0:
                    var range = new RasRangeTheme();
                    RasterBand band = raster != null ? raster.GetRasterBand(range.GetBandNo()) : null;
                    if (band != null)
                        range.Make(band.MinValue, band.MaxValue, 5, 5, 10);
                    return range;
                case 1:
                    var unique = new RasUniqueTheme();
                    unique.Make(raster);
                    return unique;
                default:
                    return new RasRGBTheme();
            }
        }

        private DialogResult Append(Theme theme)
        {
            theme.Name = string.IsNullOrEmpty(textEdit_Name.Text) ? comboBoxEdit_Type.Text : textEdit_Name.Text;
            layer.Themes.Append(theme);
            CreatedTheme = theme;
            return DialogResult.OK;
        }

        private static GeomInfo StyleOf(GeomType type, int color)
        {
            switch (type)
            {
                case GeomType.Line: return new LinInfo { OutClr = new int[] { color } };
                case GeomType.Region: return new RegInfo { FillClr = color };
                case GeomType.Annotation: return new TextAnnInfo { Color = color };
                default: return new PntInfo { OutClr = new int[] { color } };
            }
        }

        private void InitForm()
        {
            var label_Type = new DevExpress.XtraEditors.LabelControl { Text = "Theme" };
            label_Type.SetBounds(12, 15, 100, 20);
            comboBoxEdit_Type.SetBounds(120, 12, 220, 22);
            var label_Field = new DevExpress.XtraEditors.LabelControl { Text = "Field" };
            label_Field.SetBounds(12, 45, 100, 20);
            comboBoxEdit_Field.SetBounds(120, 42, 220, 22);
            var label_Name = new DevExpress.XtraEditors.LabelControl { Text = "Name" };
            label_Name.SetBounds(12, 75, 100, 20);
            textEdit_Name.SetBounds(120, 72, 220, 22);
            var ok = new DevExpress.XtraEditors.SimpleButton { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(170, 106, 80, 26);
            var cancel = new DevExpress.XtraEditors.SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(260, 106, 80, 26);
            form.Controls.AddRange(new Control[] { label_Type, comboBoxEdit_Type, label_Field, comboBoxEdit_Field, label_Name, textEdit_Name, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.Text = "New theme";
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new System.Drawing.Size(352, 142);
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
