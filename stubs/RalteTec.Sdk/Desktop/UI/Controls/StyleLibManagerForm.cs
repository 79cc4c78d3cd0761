// Stand-in for the GIS SDK's style lib manager form: a dialog where one chooses a system library's style library and a kind
// of style (InitSystemLib and InitStyleType chosen first), sees its styles, and adds, renames and removes styles.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;

namespace RalteTec.Desktop.UI.Controls
{
    public class StyleLibManagerForm : XtraForm
    {
        private LabelControl label_Library;
        private ComboBoxEdit comboBoxEdit_Library;
        private LabelControl label_Type;
        private ComboBoxEdit comboBoxEdit_Type;
        private ListBoxControl listBox_Styles;
        private LabelControl label_Name;
        private TextEdit textEdit_Name;
        private SimpleButton simpleButton_Add;
        private SimpleButton simpleButton_Remove;
        private SimpleButton simpleButton_Close;
        private bool showing;
        // The kinds of style, in the order of the type box, and their names.
        private static readonly StyleElementType[] Types = { StyleElementType.FillClr, StyleElementType.LegendBoard, StyleElementType.GridSty, StyleElementType.eSymbol };
        private static readonly object[] TypeNames = { "Fill colour", "Legend board", "Grid style", "Symbol" };

        public StyleLibManagerForm()
        {
            InitializeComponent();
        }

        public StyleElementType InitStyleType { get; set; }
        public SystemLibrary InitSystemLib { get; set; }

        private void InitializeComponent()
        {
            label_Library = new LabelControl();
            comboBoxEdit_Library = new ComboBoxEdit();
            label_Type = new LabelControl();
            comboBoxEdit_Type = new ComboBoxEdit();
            listBox_Styles = new ListBoxControl();
            label_Name = new LabelControl();
            textEdit_Name = new TextEdit();
            simpleButton_Add = new SimpleButton();
            simpleButton_Remove = new SimpleButton();
            simpleButton_Close = new SimpleButton();
            SuspendLayout();
            // label_Library, comboBoxEdit_Library
            label_Library.Name = "label_Library";
            label_Library.Location = new Point(8, 11);
            label_Library.Text = "System library";
            comboBoxEdit_Library.Name = "comboBoxEdit_Library";
            comboBoxEdit_Library.Location = new Point(112, 8);
            comboBoxEdit_Library.Size = new Size(272, 20);
            comboBoxEdit_Library.SelectedIndexChanged += (s, e) => FillStyles(0);
            // label_Type, comboBoxEdit_Type
            label_Type.Name = "label_Type";
            label_Type.Location = new Point(8, 39);
            label_Type.Text = "Style type";
            comboBoxEdit_Type.Name = "comboBoxEdit_Type";
            comboBoxEdit_Type.Location = new Point(112, 36);
            comboBoxEdit_Type.Size = new Size(272, 20);
            comboBoxEdit_Type.Properties.Items.AddRange(TypeNames);
            comboBoxEdit_Type.SelectedIndexChanged += (s, e) => FillStyles(0);
            // listBox_Styles
            listBox_Styles.Name = "listBox_Styles";
            listBox_Styles.Location = new Point(8, 64);
            listBox_Styles.Size = new Size(376, 200);
            listBox_Styles.SelectedIndexChanged += listBox_Styles_SelectedIndexChanged;
            // label_Name, textEdit_Name
            label_Name.Name = "label_Name";
            label_Name.Location = new Point(8, 275);
            label_Name.Text = "Style name";
            textEdit_Name.Name = "textEdit_Name";
            textEdit_Name.Location = new Point(112, 272);
            textEdit_Name.Size = new Size(272, 20);
            textEdit_Name.TextChanged += textEdit_Name_TextChanged;
            // simpleButton_Add, simpleButton_Remove, simpleButton_Close
            simpleButton_Add.Name = "simpleButton_Add";
            simpleButton_Add.Location = new Point(392, 64);
            simpleButton_Add.Size = new Size(84, 25);
            simpleButton_Add.Text = "Add";
            simpleButton_Add.Click += simpleButton_Add_Click;
            simpleButton_Remove.Name = "simpleButton_Remove";
            simpleButton_Remove.Location = new Point(392, 96);
            simpleButton_Remove.Size = new Size(84, 25);
            simpleButton_Remove.Text = "Remove";
            simpleButton_Remove.Click += simpleButton_Remove_Click;
            simpleButton_Close.DialogResult = DialogResult.OK;
            simpleButton_Close.Name = "simpleButton_Close";
            simpleButton_Close.Location = new Point(392, 272);
            simpleButton_Close.Size = new Size(84, 25);
            simpleButton_Close.Text = "Close";
            // StyleLibManagerForm
            AcceptButton = simpleButton_Close;
            CancelButton = simpleButton_Close;
            ClientSize = new Size(484, 304);
            Controls.AddRange(new Control[] { label_Library, comboBoxEdit_Library, label_Type, comboBoxEdit_Type, listBox_Styles, label_Name, textEdit_Name,
                simpleButton_Add, simpleButton_Remove, simpleButton_Close });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Style library manager";
            ResumeLayout(false);
        }

        /// <summary>Lists the system libraries and the kinds, the initial ones chosen.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SystemLibrarys libraries = SystemLibrarys.GetSystemLibrarys();
            int chosen = 0;
            for (int i = 0; i < libraries.Count; i++)
            {
                SystemLibrary library = libraries.GetSystemLibrary(i);
                comboBoxEdit_Library.Properties.Items.Add(new LibraryItem(library));
                if (InitSystemLib != null && library.Guid == InitSystemLib.Guid)
                    chosen = i;
            }
            showing = true;
            comboBoxEdit_Library.SelectedIndex = libraries.Count > 0 ? chosen : -1;
            comboBoxEdit_Type.SelectedIndex = Array.IndexOf(Types, InitStyleType);
            showing = false;
            FillStyles(0);
        }

        private class LibraryItem
        {
            public readonly SystemLibrary Library;

            public LibraryItem(SystemLibrary library)
            {
                Library = library;
            }

            public override string ToString()
            {
                return Library.Name ?? "Default system library";
            }
        }

        /// <summary>The styles of the chosen kind in the chosen library; null when none is chosen.</summary>
        private Styles CurrentStyles
        {
            get
            {
                LibraryItem item = comboBoxEdit_Library.SelectedItem as LibraryItem;
                if (item == null || comboBoxEdit_Type.SelectedIndex < 0)
                    return null;
                return StyleLibrary.StylesOf(item.Library.Guid, Types[comboBoxEdit_Type.SelectedIndex]);
            }
        }

        private Style CurrentStyle
        {
            get
            {
                Styles styles = CurrentStyles;
                return styles != null ? styles.GetStyleByNo(listBox_Styles.SelectedIndex) as Style : null;
            }
        }

        private void FillStyles(int select)
        {
            if (showing)
                return;
            showing = true;
            listBox_Styles.Items.Clear();
            Styles styles = CurrentStyles;
            for (int i = 0; styles != null && i < styles.Count; i++)
                listBox_Styles.Items.Add(Caption(i, (Style)styles.GetStyleByNo(i)));
            listBox_Styles.SelectedIndex = Math.Min(select, listBox_Styles.Items.Count - 1);
            showing = false;
            ShowCurrent();
        }

        private static string Caption(int no, Style style)
        {
            return no + ": " + (style.Name ?? "");
        }

        private void ShowCurrent()
        {
            showing = true;
            Style style = CurrentStyle;
            textEdit_Name.Enabled = style != null;
            textEdit_Name.Text = style != null ? style.Name ?? "" : "";
            simpleButton_Remove.Enabled = style != null;
            simpleButton_Add.Enabled = CurrentStyles != null;
            showing = false;
        }

        private void listBox_Styles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!showing)
                ShowCurrent();
        }

        private void textEdit_Name_TextChanged(object sender, EventArgs e)
        {
            Style style = CurrentStyle;
            if (showing || style == null)
                return;
            style.Name = textEdit_Name.Text;
            showing = true;
            listBox_Styles.Items[listBox_Styles.SelectedIndex] = Caption(listBox_Styles.SelectedIndex, style);
            showing = false;
        }

        /// <summary>Adds a new style of the kind (named after it) to the library.</summary>
        private void simpleButton_Add_Click(object sender, EventArgs e)
        {
            Styles styles = CurrentStyles;
            if (styles == null)
                return;
            StyleElementType type = Types[comboBoxEdit_Type.SelectedIndex];
            Style style;
            if (type == StyleElementType.LegendBoard)
                style = new LegendBoardStyle { SysLibraryGuid = ((LibraryItem)comboBoxEdit_Library.SelectedItem).Library.Guid };
            else if (type == StyleElementType.GridSty)
                style = new GridStyle();
            else
                style = new Style();
            style.Name = TypeNames[comboBoxEdit_Type.SelectedIndex] + " " + (styles.Count + 1);
            FillStyles(styles.Append(style));
        }

        private void simpleButton_Remove_Click(object sender, EventArgs e)
        {
            Styles styles = CurrentStyles;
            int at = listBox_Styles.SelectedIndex;
            if (styles != null && styles.Delete(at))
                FillStyles(Math.Max(0, at - 1));
        }
    }
}
