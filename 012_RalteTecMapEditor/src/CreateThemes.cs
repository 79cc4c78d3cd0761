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
        private readonly DevExpress.XtraEditors.XtraForm form = new DevExpress.XtraEditors.XtraForm();
        private readonly DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Type = new DevExpress.XtraEditors.ComboBoxEdit();
        private readonly DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Field = new DevExpress.XtraEditors.ComboBoxEdit();
        private readonly DevExpress.XtraEditors.TextEdit textEdit_Name = new DevExpress.XtraEditors.TextEdit();

        public CreateThemes(RalteTec.GeoMap.DocumentItem item, RalteTec.GISControl.MapControl mapControl)
        {
            layer = item as MapLayer;
            IVectorCls cls = layer == null ? null : layer.GetData() as IVectorCls;
            RalteTec.GeoObjects.Att.Fields fields = cls == null ? null : cls.Fields;
            for (int i = 0; fields != null && i < fields.Count; i++)
                comboBoxEdit_Field.Properties.Items.Add(fields.GetItem(i).FieldName);
            comboBoxEdit_Type.Properties.Items.Add("Unique");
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
            if (layer == null || form.ShowDialog() != DialogResult.OK || comboBoxEdit_Field.SelectedIndex < 0)
                return DialogResult.Cancel;
            IVectorCls cls = (IVectorCls)layer.GetData();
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
