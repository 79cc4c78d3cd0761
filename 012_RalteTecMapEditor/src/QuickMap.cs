using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 快速制图：把地图的一个范围（未给范围时为全图）按比例尺放到文档的版面上，并打开版面视图
    /// </summary>
    public class QuickMap
    {
        private const double Margin = 20;
        private readonly Map map;
        private readonly Rect range;
        private DevExpress.XtraEditors.XtraForm form;
        private DevExpress.XtraEditors.TextEdit textEdit_Title;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Scale;

        public QuickMap(RalteTec.GeoMap.Map activeMap, RalteTec.GeoObjects.Geometry.Rect rect)
        {
            map = activeMap;
            range = rect ?? (activeMap != null ? activeMap.Range : null);
        }

        public RalteTec.PluginEngine.IApplication Application { get; set; }

        /// <summary>
        /// 建立参数对话框；地图或范围为空（或范围无面积）时返回 null
        /// </summary>
        public object InitUI()
        {
            if (map == null || range == null || range.XMax <= range.XMin || range.YMax <= range.YMin)
                return null;
            form = new DevExpress.XtraEditors.XtraForm();
            form.Text = "快速成图";
            var label_Title = new DevExpress.XtraEditors.LabelControl { Text = "标题:" };
            label_Title.SetBounds(12, 15, 100, 20);
            textEdit_Title = new DevExpress.XtraEditors.TextEdit();
            textEdit_Title.SetBounds(120, 12, 200, 22);
            textEdit_Title.Text = map.Name;
            var label_Scale = new DevExpress.XtraEditors.LabelControl { Text = "比例尺 1:" };
            label_Scale.SetBounds(12, 45, 100, 20);
            spinEdit_Scale = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Scale.SetBounds(120, 42, 200, 22);
            spinEdit_Scale.Properties.MinValue = 1;
            spinEdit_Scale.Properties.MaxValue = 100000000;
            spinEdit_Scale.Value = 1000;
            var ok = new DevExpress.XtraEditors.SimpleButton { Text = "确定", DialogResult = DialogResult.OK };
            ok.SetBounds(150, 78, 80, 26);
            var cancel = new DevExpress.XtraEditors.SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(240, 78, 80, 26);
            form.Controls.AddRange(new Control[] { label_Title, textEdit_Title, label_Scale, spinEdit_Scale, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new System.Drawing.Size(340, 114);
            return form;
        }

        public static bool IsDataOk(object ui)
        {
            return ui is Form;
        }

        /// <summary>
        /// 确定后在版面上放一个地图框（范围即所选范围，大小按比例尺，单位毫米，地图单位为米）
        /// </summary>
        public void ShowDialog()
        {
            if (form == null || form.ShowDialog() != DialogResult.OK)
                return;
            double scale = (double)spinEdit_Scale.Value;
            double w = (range.XMax - range.XMin) * 1000 / scale;
            double h = (range.YMax - range.YMin) * 1000 / scale;
            Document doc = Application.Document;
            Layout layout = doc.GetLayout();
            layout.SetLayoutSize(w + 2 * Margin, h + 2 * Margin);
            MapElement element = new MapElement(map);
            element.Name = textEdit_Title.Text;
            element.SetViewRange(range.Clone());
            element.SetRange(new Rect(Margin, Margin, Margin + w, Margin + h));
            layout.Append(element);
            // 图框已按比例尺排好，打开版面时不再随地图内容自适应
            layout.SetPropertyEx("AdaptionToElement", "false");
            Application.WorkSpaceEngine.FireMenuItemClickEvent("RalteTec.WorkSpace.Style.PreviewLayout", doc);
        }
    }
}
