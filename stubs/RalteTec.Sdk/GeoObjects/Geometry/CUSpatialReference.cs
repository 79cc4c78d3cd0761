// Stand-in for the GIS SDK's spatial reference editor (a dialog): a new reference of a kind, or a given one to
// change (read only for a built-in one); SpatialReference is the result.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.UI.Controls;

namespace RalteTec.GeoObjects.SpatialRef
{
    public class CUSpatialReference : XtraForm
    {
        private readonly SRefData data;
        private readonly bool readOnly;
        private readonly TextEdit textEdit_Name = new TextEdit { Name = "textEdit_Name" };
        private readonly ComboBoxEdit comboBox_Unit = new ComboBoxEdit { Name = "comboBox_Unit" };
        private readonly ComboBoxEdit comboBox_Spheroid = new ComboBoxEdit { Name = "comboBox_Spheroid" };
        private readonly ComboBoxEdit comboBox_Projection = new ComboBoxEdit { Name = "comboBox_Projection" };
        private readonly SpinEdit spin_Zone = new SpinEdit { Name = "spin_Zone" };

        /// <summary>A new reference of a kind.</summary>
        public CUSpatialReference(SRefType type, RalteTec.GeoDataBase.DataBase db, bool arg3)
        {
            data = new SRefData { Type = type, SRSName = "", Unit = type == SRefType.SRT_Geograph ? SRefLenUnit.SRLU_Degree : SRefLenUnit.SRLU_Meter };
            InitializeComponent();
        }

        /// <summary>A given reference to change; a built-in one is shown read only.</summary>
        public CUSpatialReference(SRefData sRefData, RalteTec.GeoDataBase.DataBase db, bool arg3, bool isSystem)
        {
            data = sRefData != null ? sRefData.Clone() : new SRefData();
            readOnly = isSystem;
            InitializeComponent();
        }

        public CUSpatialReference(SRefData sRefData, bool arg2, bool arg3)
            : this(sRefData, null, arg2, false)
        {
        }

        /// <summary>The reference as edited (after OK).</summary>
        public SRefData SpatialReference { get; set; }

        // Each kind once (the enums' aliases share a value), shown by name.
        private static readonly SRefLenUnit[] Units = Enum.GetValues(typeof(SRefLenUnit)).Cast<SRefLenUnit>().Distinct().ToArray();
        private static readonly SRefEPType[] Spheroids = Enum.GetValues(typeof(SRefEPType)).Cast<SRefEPType>().Distinct().ToArray();
        private static readonly SRefPrjType[] Projections = Enum.GetValues(typeof(SRefPrjType)).Cast<SRefPrjType>().Distinct().ToArray();

        private static string UnitName(SRefLenUnit unit)
        {
            switch (unit)
            {
                case SRefLenUnit.SRLU_Meter: return "Meter";
                case SRefLenUnit.SRLU_KMeter: return "Kilometer";
                case SRefLenUnit.SRLU_Decimeter: return "Decimeter";
                case SRefLenUnit.SRLU_Centimeter: return "Centimeter";
                case SRefLenUnit.SRLU_Millimeter: return "Millimeter";
                case SRefLenUnit.SRLU_Degree: return "Degree";
                case SRefLenUnit.SRLU_Minute: return "Minute";
                case SRefLenUnit.SRLU_Sec: return "Second";
                case SRefLenUnit.SRLU_Mil: return "Mil";
                case SRefLenUnit.SRUDDDMMSS: return "Degree-minute-second (DDDMMSS)";
                case SRefLenUnit.enumSRefLenFoot: return "Foot";
                case SRefLenUnit.enumSRefLenInch: return "Inch";
                case SRefLenUnit.enumSRefLenMile: return "Mile";
                case SRefLenUnit.enumSRefLenNauticalMile: return "Nautical mile";
                case SRefLenUnit.enumSRefLenYard: return "Yard";
                case SRefLenUnit.enumSRefLenDecaMeter: return "Decameter";
                default: return "Unknown";
            }
        }

        private void InitializeComponent()
        {
            Text = "Spatial reference";
            ClientSize = new Size(380, 230);
            StartPosition = FormStartPosition.CenterParent;
            int top = 10;
            foreach (var row in new Tuple<string, Control>[]
            {
                Tuple.Create("Name", (Control)textEdit_Name), Tuple.Create("Unit", (Control)comboBox_Unit),
                Tuple.Create("Spheroid", (Control)comboBox_Spheroid), Tuple.Create("Projection", (Control)comboBox_Projection),
                Tuple.Create("Zone", (Control)spin_Zone)
            })
            {
                Controls.Add(new LabelControl { Text = row.Item1, Location = new Point(10, top + 3), AutoSize = false, Size = new Size(100, 20) });
                row.Item2.Location = new Point(120, top);
                row.Item2.Width = 250;
                row.Item2.Enabled = !readOnly;
                Controls.Add(row.Item2);
                top += 32;
            }
            textEdit_Name.Text = data.SRSName ?? "";
            comboBox_Unit.Properties.Items.AddRange(Units.Select(u => (object)UnitName(u)).ToArray());
            comboBox_Unit.SelectedIndex = Array.IndexOf(Units, data.Unit);
            comboBox_Spheroid.Properties.Items.AddRange(Spheroids.Select(t => (object)LanguageConvert.SRefEPTypeConvert(t)).ToArray());
            comboBox_Spheroid.SelectedIndex = Array.IndexOf(Spheroids, data.Spheroid);
            comboBox_Projection.Properties.Items.AddRange(Projections.Select(t => (object)LanguageConvert.SRefPrjTypeConvert(t)).ToArray());
            comboBox_Projection.SelectedIndex = Array.IndexOf(Projections, data.ProjType);
            comboBox_Projection.Enabled = !readOnly && data.Type == SRefType.SRT_PRJ;
            spin_Zone.Value = data.Zone;
            spin_Zone.Enabled = comboBox_Projection.Enabled;
            var ok = new SimpleButton { Text = "OK", Location = new Point(200, 195), Size = new Size(80, 26), DialogResult = DialogResult.OK };
            var cancel = new SimpleButton { Text = "Cancel", Location = new Point(290, 195), Size = new Size(80, 26), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (textEdit_Name.Text.Trim().Length == 0)
                {
                    MessageBox.Show("The name is empty.", Text);
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
                else
                {
                    SRefData result = data.Clone();
                    result.SRSName = textEdit_Name.Text.Trim();
                    result.Unit = Units[comboBox_Unit.SelectedIndex];
                    result.Spheroid = Spheroids[comboBox_Spheroid.SelectedIndex];
                    result.ProjType = Projections[comboBox_Projection.SelectedIndex];
                    result.Zone = (int)spin_Zone.Value;
                    SpatialReference = result;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
