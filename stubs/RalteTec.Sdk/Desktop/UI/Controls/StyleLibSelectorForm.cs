// Stand-in for the GIS SDK's style lib selector form.
namespace RalteTec.Desktop.UI.Controls
{
    /// <summary>A dialog listing the styles of one kind in the given system libraries to choose one; with editing on, "New"
    /// adds a style (a copy of the initial one where given) to the selected library.</summary>
    public class StyleLibSelectorForm : DevExpress.XtraEditors.XtraForm
    {
        private RalteTec.GeoMap.StyleElementType type;
        private System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> libraries = new System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary>();
        private RalteTec.GeoMap.Style initStyle;
        private readonly System.Windows.Forms.ListBox list = new DevExpress.XtraEditors.ListBoxControl();
        private readonly System.Windows.Forms.Button buttonNew = new System.Windows.Forms.Button { Text = "New" };

        private class Entry
        {
            public System.Guid Library;
            public int No;
            public RalteTec.GeoMap.Style Style;

            public override string ToString()
            {
                return No + ": " + (Style.Name ?? "");
            }
        }

        public StyleLibSelectorForm(RalteTec.GeoMap.StyleElementType eT_LegendBoard, System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> items, object arg3, int arg4, bool arg5)
            : this()
        {
            InitForm(eT_LegendBoard, items, arg3);
        }
        public void SetEnabledEdit(bool arg1)
        {
            buttonNew.Enabled = arg1;
        }
        public int InitStyleNo { get; set; } = -1;
        public System.Guid InitSystemLib { get; set; }
        public object Style { get; set; }
        public int StyleNo { get; set; } = -1;
        private System.Guid chosenLibrary;

        public StyleLibSelectorForm()
        {
            Text = "Select style";
            ClientSize = new System.Drawing.Size(320, 280);
            list.Dock = System.Windows.Forms.DockStyle.Fill;
            var buttons = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Bottom, Height = 34, FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel", DialogResult = System.Windows.Forms.DialogResult.Cancel };
            var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(buttonNew);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            buttonNew.Click += (s, e) => AddStyle();
            FormClosing += (s, e) =>
            {
                Entry entry = list.SelectedItem as Entry;
                if (DialogResult != System.Windows.Forms.DialogResult.OK)
                    return;
                if (entry == null)
                {
                    e.Cancel = true;
                    return;
                }
                Style = entry.Style;
                StyleNo = entry.No;
                chosenLibrary = entry.Library;
            };
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Fill();
        }

        /// <summary>Lists the styles of the kind in every library, selecting the initial one.</summary>
        private void Fill()
        {
            list.Items.Clear();
            foreach (RalteTec.GeoMap.SystemLibrary library in libraries)
            {
                if (library == null)
                    continue;
                RalteTec.GeoMap.Styles styles = RalteTec.GeoMap.StyleLibrary.StylesOf(library.Guid, type);
                for (int i = 0; i < styles.Count; i++)
                {
                    var entry = new Entry { Library = library.Guid, No = i, Style = (RalteTec.GeoMap.Style)styles.GetStyleByNo(i) };
                    list.Items.Add(entry);
                    if (library.Guid == InitSystemLib && i == InitStyleNo)
                        list.SelectedItem = entry;
                }
            }
            if (list.SelectedIndex < 0 && list.Items.Count > 0)
                list.SelectedIndex = 0;
        }

        /// <summary>Adds a new style of the kind to the selected entry's library (the first library when none is selected).</summary>
        private void AddStyle()
        {
            Entry selected = list.SelectedItem as Entry;
            System.Guid library = selected != null ? selected.Library : libraries.Count > 0 && libraries[0] != null ? libraries[0].Guid : System.Guid.Empty;
            RalteTec.GeoMap.Styles styles = RalteTec.GeoMap.StyleLibrary.StylesOf(library, type);
            RalteTec.GeoMap.Style style;
            if (initStyle != null)
                style = initStyle.Clone();
            else if (type == RalteTec.GeoMap.StyleElementType.LegendBoard)
                style = new RalteTec.GeoMap.LegendBoardStyle();
            else if (type == RalteTec.GeoMap.StyleElementType.GridSty)
                style = new RalteTec.GeoMap.GridStyle();
            else
                style = new RalteTec.GeoMap.Style();
            if (style is RalteTec.GeoMap.LegendBoardStyle)
                ((RalteTec.GeoMap.LegendBoardStyle)style).SysLibraryGuid = library;
            if (string.IsNullOrEmpty(style.Name))
                style.Name = type + " " + (styles.Count + 1);
            InitSystemLib = library;
            InitStyleNo = styles.Append(style);
            Fill();
        }

        public void GetInfo(out RalteTec.GeoMap.Style style, out System.Guid guidSys)
        {
            style = Style as RalteTec.GeoMap.Style;
            guidSys = chosenLibrary;
        }
        public void InitForm(RalteTec.GeoMap.StyleElementType gridSty, System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> gridLyt, RalteTec.GeoMap.GridStyle initGridStyle, int arg4, bool arg5)
        {
            InitForm(gridSty, gridLyt, (object)initGridStyle);
            InitStyleNo = arg4;
            SetEnabledEdit(arg5);
        }
        public void InitForm(RalteTec.GeoMap.StyleElementType eSymbol, System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary> sysLibList, object arg3)
        {
            type = eSymbol;
            libraries = sysLibList ?? new System.Collections.Generic.List<RalteTec.GeoMap.SystemLibrary>();
            initStyle = arg3 as RalteTec.GeoMap.Style;
        }
    }
}
