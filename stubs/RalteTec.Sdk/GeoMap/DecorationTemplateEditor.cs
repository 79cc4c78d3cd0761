// Stand-in for the GIS SDK's decoration template editor: a dialog over a copy of a map decoration's decorations, where each is
// renamed and its text (a title's, a note's, the link table's eight cells) edited, and decorations are added and removed;
// Save gives the edited template (a <MapDecoration> document).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.GeoMap
{
    public class DecorationTemplateEditor : XtraForm
    {
        private readonly MapDecoration template = new MapDecoration();
        private ListBoxControl listBox_Decorations;
        private LabelControl label_Name;
        private TextEdit textEdit_Name;
        private LabelControl label_Text;
        private TextEdit textEdit_Text;
        private GroupControl groupControl_LinkTable;
        private TextEdit[] textEdit_Cells;
        private ComboBoxEdit comboBoxEdit_Type;
        private SimpleButton simpleButton_Add;
        private SimpleButton simpleButton_Remove;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private bool showing;

        public DecorationTemplateEditor()
        {
            InitializeComponent();
        }

        /// <summary>Takes a copy of the decorations to edit.</summary>
        public void Init(MapDecoration mapDecoration)
        {
            template.FromXML(mapDecoration != null ? mapDecoration.ToXML() : null);
            FillList(0);
        }

        /// <summary>The edited template.</summary>
        public string Save()
        {
            return (string)template.ToXML();
        }

        private void InitializeComponent()
        {
            listBox_Decorations = new ListBoxControl();
            label_Name = new LabelControl();
            textEdit_Name = new TextEdit();
            label_Text = new LabelControl();
            textEdit_Text = new TextEdit();
            groupControl_LinkTable = new GroupControl();
            textEdit_Cells = new TextEdit[8];
            comboBoxEdit_Type = new ComboBoxEdit();
            simpleButton_Add = new SimpleButton();
            simpleButton_Remove = new SimpleButton();
            simpleButton_OK = new SimpleButton();
            simpleButton_Cancel = new SimpleButton();
            SuspendLayout();
            // listBox_Decorations
            listBox_Decorations.Name = "listBox_Decorations";
            listBox_Decorations.Location = new Point(8, 8);
            listBox_Decorations.Size = new Size(200, 226);
            listBox_Decorations.SelectedIndexChanged += listBox_Decorations_SelectedIndexChanged;
            // label_Name, textEdit_Name
            label_Name.Name = "label_Name";
            label_Name.Location = new Point(216, 11);
            label_Name.Text = "Name";
            textEdit_Name.Name = "textEdit_Name";
            textEdit_Name.Location = new Point(272, 8);
            textEdit_Name.Size = new Size(256, 20);
            textEdit_Name.TextChanged += textEdit_Name_TextChanged;
            // label_Text, textEdit_Text
            label_Text.Name = "label_Text";
            label_Text.Location = new Point(216, 39);
            label_Text.Text = "Text";
            textEdit_Text.Name = "textEdit_Text";
            textEdit_Text.Location = new Point(272, 36);
            textEdit_Text.Size = new Size(256, 20);
            textEdit_Text.TextChanged += textEdit_Text_TextChanged;
            // groupControl_LinkTable: the link table's cells, as they lie around the sheet (the centre is the sheet itself)
            groupControl_LinkTable.Name = "groupControl_LinkTable";
            groupControl_LinkTable.Location = new Point(216, 64);
            groupControl_LinkTable.Size = new Size(312, 104);
            groupControl_LinkTable.Text = "Link table";
            int[] column = { 0, 1, 2, 0, 2, 0, 1, 2 }, row = { 2, 2, 2, 1, 1, 0, 0, 0 };
            for (int i = 0; i < 8; i++)
            {
                textEdit_Cells[i] = new TextEdit();
                textEdit_Cells[i].Location = new Point(8 + column[i] * 100, 24 + row[i] * 26);
                textEdit_Cells[i].Size = new Size(96, 20);
                textEdit_Cells[i].TextChanged += textEdit_Cell_TextChanged;
                groupControl_LinkTable.Controls.Add(textEdit_Cells[i]);
            }
            // comboBoxEdit_Type, simpleButton_Add, simpleButton_Remove
            comboBoxEdit_Type.Name = "comboBoxEdit_Type";
            comboBoxEdit_Type.Location = new Point(216, 180);
            comboBoxEdit_Type.Size = new Size(128, 20);
            comboBoxEdit_Type.Properties.Items.AddRange(new object[] { "Title", "Text", "LinkTable", "ScaleBar" });
            comboBoxEdit_Type.SelectedIndex = 1;
            simpleButton_Add.Name = "simpleButton_Add";
            simpleButton_Add.Location = new Point(352, 178);
            simpleButton_Add.Size = new Size(84, 25);
            simpleButton_Add.Text = "Add";
            simpleButton_Add.Click += simpleButton_Add_Click;
            simpleButton_Remove.Name = "simpleButton_Remove";
            simpleButton_Remove.Location = new Point(444, 178);
            simpleButton_Remove.Size = new Size(84, 25);
            simpleButton_Remove.Text = "Remove";
            simpleButton_Remove.Click += simpleButton_Remove_Click;
            // simpleButton_OK, simpleButton_Cancel
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Location = new Point(352, 242);
            simpleButton_OK.Size = new Size(84, 25);
            simpleButton_OK.Text = "OK";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.Name = "simpleButton_Cancel";
            simpleButton_Cancel.Location = new Point(444, 242);
            simpleButton_Cancel.Size = new Size(84, 25);
            simpleButton_Cancel.Text = "Cancel";
            // DecorationTemplateEditor
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            ClientSize = new Size(536, 275);
            Controls.AddRange(new Control[] { listBox_Decorations, label_Name, textEdit_Name, label_Text, textEdit_Text, groupControl_LinkTable,
                comboBoxEdit_Type, simpleButton_Add, simpleButton_Remove, simpleButton_OK, simpleButton_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Decoration template";
            ResumeLayout(false);
        }

        private Decoration Current
        {
            get { return template.Get(listBox_Decorations.SelectedIndex); }
        }

        private void FillList(int select)
        {
            listBox_Decorations.Items.Clear();
            for (int i = 0; i < template.Num; i++)
                listBox_Decorations.Items.Add(Caption(template.Get(i)));
            listBox_Decorations.SelectedIndex = Math.Min(select, template.Num - 1);
            ShowCurrent();
        }

        private static string Caption(Decoration decoration)
        {
            return decoration.Name + " (" + decoration.Type + ")";
        }

        // Shows the selected decoration's name and what its kind lets one edit.
        private void ShowCurrent()
        {
            showing = true;
            Decoration decoration = Current;
            DecorationText text = decoration as DecorationText;
            DecorationLinkTable table = decoration as DecorationLinkTable;
            textEdit_Name.Enabled = decoration != null;
            textEdit_Name.Text = decoration != null ? decoration.Name : "";
            textEdit_Text.Enabled = text != null;
            textEdit_Text.Text = text != null ? text.GetText() : "";
            groupControl_LinkTable.Enabled = table != null;
            for (int i = 0; i < 8; i++)
                textEdit_Cells[i].Text = table != null ? table.GetText(i) : "";
            simpleButton_Remove.Enabled = decoration != null;
            showing = false;
        }

        private void listBox_Decorations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!showing)
                ShowCurrent();
        }

        private void textEdit_Name_TextChanged(object sender, EventArgs e)
        {
            Decoration decoration = Current;
            Decoration named = template.Get(textEdit_Name.Text);
            if (showing || decoration == null || string.IsNullOrEmpty(textEdit_Name.Text) || (named != null && named != decoration))
                return;
            decoration.Name = textEdit_Name.Text;
            showing = true;
            listBox_Decorations.Items[listBox_Decorations.SelectedIndex] = Caption(decoration);
            showing = false;
        }

        private void textEdit_Text_TextChanged(object sender, EventArgs e)
        {
            DecorationText text = Current as DecorationText;
            if (!showing && text != null)
                text.SetText(textEdit_Text.Text);
        }

        // The cells are kept in the table's own order (bottom row first); SetText takes them top row first.
        private void textEdit_Cell_TextChanged(object sender, EventArgs e)
        {
            DecorationLinkTable table = Current as DecorationLinkTable;
            if (showing || table == null)
                return;
            TextEdit[] c = textEdit_Cells;
            table.SetText(c[5].Text, c[6].Text, c[7].Text, c[3].Text, c[4].Text, c[0].Text, c[1].Text, c[2].Text);
        }

        // Adds a decoration of the chosen kind under a name no other one has.
        private void simpleButton_Add_Click(object sender, EventArgs e)
        {
            string type = comboBoxEdit_Type.Text;
            string name = type;
            for (int n = 2; template.Get(name) != null; n++)
                name = type + " " + n;
            Decoration decoration = MapDecoration.New(type);
            decoration.Name = name;
            FillList(template.Add(decoration));
        }

        private void simpleButton_Remove_Click(object sender, EventArgs e)
        {
            Decoration decoration = Current;
            if (decoration == null)
                return;
            int at = listBox_Decorations.SelectedIndex;
            template.Remove(decoration.Name);
            FillList(Math.Max(0, at - 1));
        }
    }
}
