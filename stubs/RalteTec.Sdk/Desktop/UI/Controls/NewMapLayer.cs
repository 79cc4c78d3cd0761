// Stand-in for the desktop's new-layer dialog: the kind of class (simple features or annotations), the geometry
// kind and where the new class is kept (a GDBP:// database URL and a class name).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;

namespace RalteTec.Desktop.UI.Controls
{
    public class NewMapLayer : XtraForm
    {
        private readonly ComboBox comboBox_ClsType = new ComboBox { Name = "comboBox_ClsType", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBox_GeomType = new ComboBox { Name = "comboBox_GeomType", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox textBox_Database = new TextBox { Name = "textBox_Database" };
        private readonly TextBox textBox_Name = new TextBox { Name = "textBox_Name", Text = "NewLayer" };

        public NewMapLayer()
        {
            Text = "New layer";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 190);
            comboBox_ClsType.Items.AddRange(new object[] { "Simple feature class", "Annotation class" });
            comboBox_ClsType.SelectedIndex = 0;
            comboBox_GeomType.Items.AddRange(new object[] { "Point", "Line", "Region" });
            comboBox_GeomType.SelectedIndex = 0;
            comboBox_ClsType.SelectedIndexChanged += delegate { comboBox_GeomType.Enabled = comboBox_ClsType.SelectedIndex == 0; };
            string[] captions = { "Class kind:", "Geometry:", "Database URL:", "Class name:" };
            Control[] editors = { comboBox_ClsType, comboBox_GeomType, textBox_Database, textBox_Name };
            for (int i = 0; i < editors.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(12, 15 + i * 32), Size = new Size(100, 20) });
                editors[i].Location = new Point(115, 12 + i * 32);
                editors[i].Size = new Size(250, 22);
                Controls.Add(editors[i]);
            }
            var ok = new Button { Name = "button_OK", Text = "OK", Location = new Point(200, 152), Size = new Size(80, 26) };
            var cancel = new Button { Name = "button_Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(285, 152), Size = new Size(80, 26) };
            ok.Click += delegate
            {
                if (!textBox_Database.Text.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase) || textBox_Name.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "Enter a GDBP:// database URL and a class name.", Text);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public XClsType LayerClsType
        {
            get { return comboBox_ClsType.SelectedIndex == 1 ? XClsType.Annotation : XClsType.SFeatureCls; }
        }

        public GeomType LayerGeomType
        {
            get { return comboBox_GeomType.SelectedIndex == 1 ? GeomType.Line : comboBox_GeomType.SelectedIndex == 2 ? GeomType.Region : GeomType.Point; }
        }

        /// <summary>The URL of the new class: the database URL, the kind's segment and the class name.</summary>
        public string LayerSavePath
        {
            get { return textBox_Database.Text.TrimEnd('/') + (LayerClsType == XClsType.Annotation ? "/acls/" : "/sfcls/") + textBox_Name.Text.Trim(); }
        }
    }
}
