// Stand-in for the GIS SDK's symbol select form: lists the symbols of a library (number, kind and name, beside the
// library's plain picture of the kind) and returns the number of the one chosen.
using System.Linq;
using System.Windows.Forms;

namespace RalteTec.Desktop.UI.Controls
{
    public class SymbolSelectForm : System.Windows.Forms.Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly ImageList images = new ImageList { ImageSize = new System.Drawing.Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };

        /// <summary>False where the form only shows the library (any button closes it).</summary>
        protected bool MustChoose { get; set; } = true;

        public SymbolSelectForm()
        {
            Text = "选择符号";
            ClientSize = new System.Drawing.Size(360, 400);
            StartPosition = FormStartPosition.CenterParent;
            list.SmallImageList = images;
            list.Columns.Add("编号", 70);
            list.Columns.Add("类型", 60);
            list.Columns.Add("名称", 200);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            list.DoubleClick += (s, e) =>
            {
                if (list.SelectedItems.Count > 0)
                    ok.PerformClick();
            };
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK || !MustChoose)
                    return;
                if (list.SelectedItems.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                SelectSymbolNumber = (RalteTec.GeoObjects.Info.SymbolNumber)list.SelectedItems[0].Tag;
            };
        }

        /// <summary>Selects the entry of the number given before the form shows.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            RalteTec.GeoObjects.Info.SymbolNumber current = SelectSymbolNumber;
            ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => current != null && Same((RalteTec.GeoObjects.Info.SymbolNumber)i.Tag, current));
            if (item != null)
            {
                item.Selected = true;
                item.EnsureVisible();
            }
        }

        private static bool Same(RalteTec.GeoObjects.Info.SymbolNumber a, RalteTec.GeoObjects.Info.SymbolNumber b)
        {
            return System.Convert.ToInt32(a.No) == System.Convert.ToInt32(b.No) && System.Convert.ToInt32(a.SubNo ?? 0) == System.Convert.ToInt32(b.SubNo ?? 0)
                && (b.geomType == null || System.Convert.ToInt32(a.geomType) == System.Convert.ToInt32(b.geomType));
        }

        private void Add(object geomType, int no, int subNo, string kind, string name, byte[] picture)
        {
            var item = new ListViewItem(new[] { subNo == 0 ? no.ToString() : no + "." + subNo, kind, name ?? "" })
            {
                Tag = new RalteTec.GeoObjects.Info.SymbolNumber { geomType = geomType, No = no, SubNo = subNo }
            };
            if (picture != null)
            {
                using (var stream = new System.IO.MemoryStream(picture))
                    images.Images.Add(new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream)));
                item.ImageIndex = images.Images.Count - 1;
            }
            list.Items.Add(item);
        }

        private static string KindName(RalteTec.GeoMap.SymbolGeomType kind)
        {
            switch (kind)
            {
                case RalteTec.GeoMap.SymbolGeomType.SymbolPoint: return "点";
                case RalteTec.GeoMap.SymbolGeomType.SymbolLine: return "线";
                case RalteTec.GeoMap.SymbolGeomType.SymbolRegion: return "区";
            }
            return kind.ToString();
        }

        /// <summary>Lists the library's symbols of the kind (every symbol in use for no kind). The third argument is
        /// given false by its one caller; no use of it is known.</summary>
        public void Init(RalteTec.GeoMap.SymbolLibrary symLib, object geomType, bool arg3)
        {
            list.Items.Clear();
            images.Images.Clear();
            if (symLib == null)
                return;
            var kind = geomType is RalteTec.GeoMap.SymbolGeomType ? (RalteTec.GeoMap.SymbolGeomType)geomType : (RalteTec.GeoMap.SymbolGeomType)System.Convert.ToInt32(geomType ?? 0);
            System.Guid library = symLib.GetSystemLibrary() != null ? symLib.GetSystemLibrary().Guid : System.Guid.Empty;
            var symbols = Enumerable.Range(0, symLib.SymbolCount).Select(symLib.GetSymbol)
                .Where(s => kind == RalteTec.GeoMap.SymbolGeomType.GeomTypeNone || s.GeomType == kind)
                .OrderBy(s => s.GeomType).ThenBy(s => s.SymbolNo).ThenBy(s => s.SymbolSubNo);
            foreach (RalteTec.GeoMap.Symbol s in symbols)
                Add(s.GeomType, s.SymbolNo, s.SymbolSubNo, KindName(s.GeomType), s.Name,
                    RalteTec.UI.Controls.DrawSymbolItem.DrawSymbol(s.GeomType, s.SymbolNo, s.SymbolSubNo, images.ImageSize, 9, library));
        }

        /// <summary>Lists the 3D library's symbols of the type (numbered alone: no sub-number, no kind in the number).</summary>
        internal void Init(RalteTec.GeoMap.Symbol3DLibrary sym3DLib, RalteTec.GeoMap.SymbolType type)
        {
            list.Items.Clear();
            images.Images.Clear();
            if (sym3DLib == null)
                return;
            var numbers = new System.Collections.Generic.List<int>();
            sym3DLib.SelectSymbols(type, ref numbers);
            foreach (int no in numbers.OrderBy(n => n))
            {
                RalteTec.GeoMap.Symbol3D symbol;
                sym3DLib.GetSymbol(no, 0, out symbol);
                Add(null, no, 0, "三维", symbol.GetName(), null);
            }
        }

        public RalteTec.GeoObjects.Info.SymbolNumber SelectSymbolNumber { get; set; }
    }
}
