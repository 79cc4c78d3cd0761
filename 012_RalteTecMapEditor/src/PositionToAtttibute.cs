/*
 * Shows a dialog for choosing which double-typed fields of a vector class should receive X and Y
 * position values, each with its own checkbox and offset. The constructor fills both field pickers
 * and the two checkbox handlers keep at least one axis enabled. The OK handler closes the dialog
 * only when the choice is usable. The caller then reads PositionX and PositionY to get the chosen
 * field index, offset and enabled flag for each axis.
 */
using System;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    public partial class PositionToAtttibute : DevExpress.XtraEditors.XtraForm
    {
        public PositionToAtttibute(IVectorCls vCls)
        {
            InitializeComponent();

            if (null != vCls)
            {
                Fields flds = vCls.Fields;
                int i, count = flds.Count;
                for (i = 0; i < count; i++)
                {
                    Field fld = flds.GetItem(i);
                    // Only T_DOUBLE fields are offered, so the pickers can list fewer entries than
                    // the class has fields.
                    if (fld.FieldType == FieldType.T_DOUBLE)
                    {
                        // The item value is i, the index in the full field list rather than the
                        // position in the picker; with fields [name, lon, lat], picking lon gives
                        // 1.
                        this.imageComboBoxEdit_X.Properties.Items.Add(new ImageComboBoxItem(fld.FieldName, i));
                        this.imageComboBoxEdit_Y.Properties.Items.Add(new ImageComboBoxItem(fld.FieldName, i));
                    }
                }

                if (this.imageComboBoxEdit_X.Properties.Items.Count > 0)
                    this.imageComboBoxEdit_X.SelectedIndex = 0;

                // Y defaults to the second double field so X and Y do not start on the same field;
                // with only one double field, Y stays unselected.
                if (this.imageComboBoxEdit_Y.Properties.Items.Count > 1)
                    this.imageComboBoxEdit_Y.SelectedIndex = 1;
            }
        }

        public PositionInfo PositionX
        {
            get
            {
                PositionInfo info = new PositionInfo();
                info.IsCalc = this.checkEdit_X.Checked;
                // With no field selected, FieldIndex keeps its default value.
                if (this.imageComboBoxEdit_X.EditValue != null)
                    info.FieldIndex = (int)this.imageComboBoxEdit_X.EditValue;
                // OffSet comes from the spin editor's decimal value converted to double, so it is
                // read even when the axis is unchecked.
                info.OffSet = Convert.ToDouble(this.spinEdit_X.Value);
                return info;
            }
        }

        public PositionInfo PositionY
        {
            get
            {
                PositionInfo info = new PositionInfo();
                info.IsCalc = this.checkEdit_Y.Checked;
                if (this.imageComboBoxEdit_Y.EditValue != null)
                    info.FieldIndex = (int)this.imageComboBoxEdit_Y.EditValue;
                info.OffSet = Convert.ToDouble(this.spinEdit_Y.Value);
                return info;
            }
        }

        private void checkEdit_X_CheckedChanged(object sender, EventArgs e)
        {
            bool val = this.checkEdit_X.Checked;
            this.imageComboBoxEdit_X.Enabled = val;
            this.spinEdit_X.Enabled = val;

            // Unchecking one axis re-checks the other, so both axes can never be off at once.
            if (!val)
                this.checkEdit_Y.Checked = true;
        }

        private void checkEdit_Y_CheckedChanged(object sender, EventArgs e)
        {
            bool val = this.checkEdit_Y.Checked;
            this.imageComboBoxEdit_Y.Enabled = val;
            this.spinEdit_Y.Enabled = val;

            if (!val)
                this.checkEdit_X.Checked = true;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // When a checked axis has no field selected, the click is ignored silently and the
            // dialog stays open.
            if ((this.checkEdit_X.Checked && this.imageComboBoxEdit_X.EditValue == null) ||
                (this.checkEdit_Y.Checked && this.imageComboBoxEdit_Y.EditValue == null))
                return;

            if (this.checkEdit_X.Checked && this.checkEdit_Y.Checked)
            {
                // Writing both axes into one field is refused with a message.
                if (this.imageComboBoxEdit_X.EditValue != null && object.Equals(this.imageComboBoxEdit_X.EditValue, this.imageComboBoxEdit_Y.EditValue))
                {
                    RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_XYCanNotSaveToSameFlds);
                    return;
                }
            }

            // Setting DialogResult closes the modal form; Cancel gets its result from the designer
            // setting instead.
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 图层和图层名
    /// </summary>
    class LayerAndName
    {
        /// <summary>
        /// This overload sets ext to an empty string, never null.
        /// </summary>
        public LayerAndName(MapLayer layer, String name)
        {
            this.layer = layer;
            this.name = name;
            this.ext = "";
        }

        public LayerAndName(MapLayer layer, String name, String ext)
        {
            this.layer = layer;
            this.name = name;
            this.ext = ext;
        }

        public MapLayer layer;
        public string name;
        public string ext;  //扩展名
    }
}
