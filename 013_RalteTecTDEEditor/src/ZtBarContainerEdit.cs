/*
 * Shows a numeric text box whose dropdown holds a zoom trackbar with labels for the minimum,
 * current and maximum value. Typing a number moves the trackbar, and moving the trackbar writes
 * the mapped number back into the edit value. The bUpdating flag is shared by both paths so that
 * each write's change event is ignored by the other handler. The current-value label is recentred
 * in the popup whenever its text, its size or the popup size changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.TDEEditor
{
    class ZTBarContainerEdit : PopupContainerEdit
    {
        private PopupContainerControl popupControl;

        private ZoomTrackBarControl ztBar;
        private LabelControl minLabel;
        private LabelControl maxLabel;
        private LabelControl valuelabel;

        /// <summary>
        /// True while EditValue or the trackbar is being written by code, so their change handlers
        /// skip the round trip.
        /// </summary>
        private bool bUpdating = false;

        private double _min = 0d;
        private double _max = 100d;
        private double _value = 50d;

        public ZTBarContainerEdit()
        {
            InitControl();
            this.valuelabel.SizeChanged += valuelabel_SizeChanged;
        }

        public double Min
        {
            get
            {
                return _min;
            }
            set
            {
                // Only the label is updated; the trackbar position stays where it was until the
                // next value change or RefreshUI.
                _min = value;
                this.minLabel.Text = _min.ToString();
            }
        }

        public double Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
                this.maxLabel.Text = _max.ToString();
            }
        }

        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                // Setting EditValue already runs the edit handler, which updates the value label
                // and trackbar; RefreshUI then reapplies all three labels.
                this.EditValue = _value;
                RefreshUI();
            }
        }

        void InitControl()
        {
            popupControl = new PopupContainerControl();
            ztBar = new ZoomTrackBarControl();
            minLabel = new LabelControl();
            maxLabel = new LabelControl();
            valuelabel = new LabelControl();
            popupControl.Controls.Add(this.minLabel);
            popupControl.Controls.Add(this.valuelabel);
            popupControl.Controls.Add(this.maxLabel);
            popupControl.Controls.Add(this.ztBar);
            popupControl.Location = new System.Drawing.Point(23, 205);
            popupControl.Name = "popupControl";
            popupControl.Size = new System.Drawing.Size(346, 45);
            popupControl.TabIndex = 1;
            popupControl.SizeChanged += popupControl_SizeChanged;

            minLabel.Location = new System.Drawing.Point(7, 27);
            minLabel.Name = "minLabel";
            minLabel.Size = new System.Drawing.Size(7, 14);
            minLabel.TabIndex = 1;
            minLabel.Text = "0";

            valuelabel.Location = new System.Drawing.Point(156, 27);
            valuelabel.Name = "valuelabel";
            valuelabel.Size = new System.Drawing.Size(21, 14);
            valuelabel.TabIndex = 1;
            valuelabel.Text = "50";

            // Anchored top and right so the max label stays at the popup's right edge when it is
            // resized.
            maxLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            maxLabel.Location = new System.Drawing.Point(322, 27);
            maxLabel.Name = "maxLabel";
            maxLabel.Size = new System.Drawing.Size(21, 14);
            maxLabel.TabIndex = 1;
            maxLabel.Text = "100";

            ztBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            ztBar.Location = new System.Drawing.Point(3, 3);
            ztBar.Name = "ztBar";
            ztBar.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            ztBar.Size = new System.Drawing.Size(340, 18);
            ztBar.TabIndex = 0;
            ztBar.Properties.Minimum = 0;
            ztBar.Properties.Maximum = 100;
            // Starts at 50, matching the default _value on a 0..100 range.
            ztBar.Value = 50;
            ztBar.Properties.SmallChange = 1;
            ztBar.Properties.LargeChange = 10;
            // Trackbar moves reach the edit value through ztBar_ValueChanged.
            ztBar.ValueChanged += ztBar_ValueChanged;

            this.Controls.Add(this.popupControl);
            this.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.EditValueChanged += ZTBarContainerEdit_EditValueChanged;
            // Attaching the container makes it the dropdown shown by this edit.
            this.Properties.PopupControl = popupControl;
            this.Properties.ShowPopupCloseButton = false;
            this.Properties.PopupSizeable = false;
            this.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        private void popupControl_SizeChanged(object sender, EventArgs e)
        {
            // Centres the value label. Example: popup 346 wide and label 21 wide gives left (346 -
            // 21) / 2 = 162.
            this.valuelabel.Left = (this.popupControl.Width - this.valuelabel.Width) / 2;
        }

        void ZTBarContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (bUpdating == false)
            {
                bUpdating = true;

                try
                {
                    // When conversion fails, _value keeps its last number and the label and
                    // trackbar are refreshed from it.
                    _value = Convert.ToDouble(this.EditValue);
                }
                catch
                {
                }

                this.valuelabel.Text = _value.ToString();
                this.valuelabel.Left = (this.popupControl.Width - this.valuelabel.Width) / 2;

                // Example: Min 10, Max 30, value 17 on the 0..100 scale gives 0 + (int)(7 / 20 *
                // 100) = 35; fractions are cut off.
                ztBar.Value = ztBar.Properties.Minimum + (int)(((_value - _min) / (_max - _min)) * (ztBar.Properties.Maximum - ztBar.Properties.Minimum));

                bUpdating = false;
            }
        }

        void RefreshUI()
        {
            this.minLabel.Text = _min.ToString();
            this.maxLabel.Text = _max.ToString();
            this.valuelabel.Text = _value.ToString();
            this.valuelabel.Left = (this.popupControl.Width - this.valuelabel.Width) / 2;

            // Skipped when called while an update is running, so only the labels change then.
            if (bUpdating == false)
            {
                bUpdating = true;
                ztBar.Value = ztBar.Properties.Minimum + (int)(((_value - _min) / (_max - _min)) * (ztBar.Properties.Maximum - ztBar.Properties.Minimum));
                bUpdating = false;
            }
        }

        void ztBar_ValueChanged(object sender, EventArgs e)
        {
            if (bUpdating == false)
            {
                bUpdating = true;
                // Inverse of the mapping in the edit handler. Example: Min 10, Max 30, position 35
                // gives 10 + 20 * 35 / 100 = 17.
                double db = Min + (Max - Min) * ((double)(ztBar.Value - ztBar.Properties.Minimum)) / (ztBar.Properties.Maximum - ztBar.Properties.Minimum);
                this.valuelabel.Text = db.ToString();
                this.valuelabel.Left = (this.popupControl.Width - this.valuelabel.Width) / 2;
                _value = db;
                // The flag is still set, so the EditValueChanged this raises leaves _value and the
                // trackbar as they are.
                this.EditValue = db;
                bUpdating = false;
            }
        }

        private void valuelabel_SizeChanged(object sender, EventArgs e)
        {
            this.valuelabel.Left = (this.popupControl.Width - this.valuelabel.Width) / 2;
        }
    }
}
