/*
 * A DevExpress dialog that collects a rectangle from a first corner (X, Y) plus either a length
 * and width or a second corner point. The constructor fills the corner editors and keeps the
 * passed x and y as fallbacks. Dot1 and Dot2 parse the editors each time they are read, so callers
 * read them after the OK button has set DialogResult. One radio group (LenWth/ConPnt) swaps which
 * editors are visible and retitles the second group box. A second group (LD/LU) picks the corner
 * orientation. Length and width reject negative input while typing, and OK rejects empty or
 * non-positive values.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 输入矩形位置类。
	/// </summary>
    public class InputRectLocationForm : XtraForm
    {
        #region about dialog fields
        /// <summary>
        /// 输入矩形位置对话框构造函数。
        /// </summary>
        /// <param name="x">矩形锁定点×坐标值。</param>
        /// <param name="y">矩形锁定点y坐标值。</param>
        public InputRectLocationForm(double x, double y)
        {
            // InitializeComponent must run first because it creates the text editors written
            // below; assigning EditValue before it would dereference null fields.
            InitializeComponent();

            // These stored values are read only by Dot1, as the fallback when the editor text
            // cannot be parsed.
            this.x = x;
            this.y = y;
            this.textEditX.EditValue = x;
            this.textEditY.EditValue = y;
        }

		/// <summary>
		/// 获取矩形左上角坐标点。
		/// </summary>
        public Dot3D Dot1
        {
            get
            {
                // Seeding from the stored x and y lets a failed parse keep them. Because X is
                // assigned before Y is parsed, a partial failure mixes sources: with X text
                // "12.5", Y text "abc" and y = 3, the result is (12.5, 3, 0).
                Dot3D point1 = new Dot3D(this.x, this.y, 0);
                try
                {
                    point1.X = Convert.ToDouble(textEditX.Text);
                    point1.Y = Convert.ToDouble(textEditY.Text);
                }
                catch
                {
                }
                return point1;
            }
        }
		/// <summary>
		/// 获取矩形右下角坐标点。
		/// </summary>
        public Dot3D Dot2
        {
            get
            {
                Dot3D point2;
                if (this.checkEditLenWth.Checked)
                {
                    double dLen = Convert.ToDouble(textEditLength.Text);
                    double dWth = Convert.ToDouble(textEditWidth.Text);
                    double pntX = Convert.ToDouble(textEditX.Text);
                    double pntY = Convert.ToDouble(textEditY.Text);
                    // With LU checked the width is subtracted from Y, otherwise added. Example:
                    // corner (10, 20), length 5, width 3 gives (15, 17) with LU checked and (15,
                    // 23) without.
                    if (this.checkEditLU.Checked)
                    {
                        point2 = new Dot3D(pntX + dLen, pntY - dWth, 0);
                    }
                    else
                    {
                        point2 = new Dot3D(pntX + dLen, pntY + dWth, 0);
                    }
                }
                else
                {
                    double pnt2X = Convert.ToDouble(textEditXR.Text);
                    double pnt2Y = Convert.ToDouble(textEditYR.Text);
                    point2 = new Dot3D(pnt2X, pnt2Y, 0);
                }
                return point2;
            }
        }

        /// <summary>
        /// 设置矩形控制点X,Y坐标。
        /// </summary>
        /// <param name="x">矩形控制点X坐标。</param>
        /// <param name="y">矩阵控制点Y坐标。</param>
        public void SetXY(double x, double y)
        {
            // Only the editors change. The stored x and y keep their constructor values, so Dot1's
            // fallback is not updated by this call.
            this.textEditX.EditValue = x;
            this.textEditY.EditValue = y;
        }
        private void chkConPnt_CheckedChanged(object sender, EventArgs e)
        {
            // Second-point mode: the XR/YR editors replace length/width in the same group box, and
            // the caption follows the LD/LU choice.
            if (this.checkEditConPnt.Checked)
            {
                if (this.checkEditLD.Checked)
                {
                    this.groupControl2.Text = Resources.String_RightTopCoordinate;
                }
                else
                {
                    this.groupControl2.Text = Resources.String_RightBottomCoordinate;
                }
                this.labelControl4.Text = "X：";
                this.labelControl5.Text = "Y：";
                this.textEditLength.Visible = false;
                this.textEditWidth.Visible = false;
                this.textEditXR.Visible = true;
                this.textEditYR.Visible = true;
            }
            else
            {
                // Length-width mode restores the length/width editors and hides the second-point
                // editors.
                this.labelControl4.Text = Resources.String_Length + ":";
                this.labelControl5.Text = Resources.String_Width + ":";
                this.textEditLength.Visible = true;
                this.textEditWidth.Visible = true;
                this.textEditXR.Visible = false;
                this.textEditYR.Visible = false;
                this.groupControl2.Text = Resources.String_RectLengthWidth;

            }
        }

        private void chkLD_CheckedChanged(object sender, EventArgs e)
        {
            // The caption is only retitled while second-point mode is active; in length-width mode
            // it stays as set by chkConPnt_CheckedChanged.
            if (this.checkEditLD.Checked && this.checkEditConPnt.Checked)
            {
                this.groupControl2.Text = Resources.String_RightTopCoordinate;
                this.labelControl4.Text = "X：";
                this.labelControl5.Text = "Y：";
            }
            if (!this.checkEditLD.Checked && this.checkEditConPnt.Checked)
            {
                this.groupControl2.Text = Resources.String_RightBottomCoordinate;
                this.labelControl4.Text = "X：";
                this.labelControl5.Text = "Y：";
            }
        }

        private void txtLXStr_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Null or empty new values are let through so the user can clear the box; zero also
            // passes here and is rejected later by the OK handler.
            if (e.NewValue != null)
            {
                string str = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    double val = 0;
                    try
                    {
                        val = Convert.ToDouble(str);
                    }
                    catch
                    {
                        // When parsing fails, val stays 0, so the negative check below does not
                        // apply again; the cancel here is what blocks the edit.
                        e.Cancel = true;
                    }
                    if (val < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (this.checkEditLenWth.Checked == true)
            {
                if (string.IsNullOrEmpty(textEditLength.Text) || Convert.ToDouble(textEditLength.Text) <= 0)
                {
                    XMessageBox.Information(Resources.String_RectLengthMustPlus);
                    this.textEditLength.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(textEditWidth.Text) || Convert.ToDouble(textEditWidth.Text) <= 0)
                {
                    XMessageBox.Information(Resources.String_RectWidthMustPlus);
                    textEditWidth.Focus();
                    return;
                }
            }
            // Assigning DialogResult closes a form shown modally, which is when callers are
            // expected to read Dot1 and Dot2.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
			// Disposes the designer component container only on an explicit dispose, then lets the
			// base form release its controls.
			if( disposing && (components != null) )
            {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(InputRectLocationForm));
            this.checkEditLenWth = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditConPnt = new DevExpress.XtraEditors.CheckEdit();
            this.textEditYR = new DevExpress.XtraEditors.TextEdit();
            this.textEditXR = new DevExpress.XtraEditors.TextEdit();
            this.textEditWidth = new DevExpress.XtraEditors.TextEdit();
            this.textEditLength = new DevExpress.XtraEditors.TextEdit();
            this.textEditY = new DevExpress.XtraEditors.TextEdit();
            this.textEditX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditLD = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLU = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLenWth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConPnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditYR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkEditLenWth
            // 
            resources.ApplyResources(checkEditLenWth, "checkEditLenWth");
            checkEditLenWth.Name = "checkEditLenWth";
            checkEditLenWth.Properties.AutoWidth = true;
            checkEditLenWth.Properties.Caption = resources.GetString("checkEditLenWth.Properties.Caption");
            checkEditLenWth.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkEditLenWth.Properties.RadioGroupIndex = 0;
            // 
            // checkEditConPnt
            // 
            resources.ApplyResources(checkEditConPnt, "checkEditConPnt");
            checkEditConPnt.Name = "checkEditConPnt";
            checkEditConPnt.Properties.AutoWidth = true;
            checkEditConPnt.Properties.Caption = resources.GetString("checkEditConPnt.Properties.Caption");
            checkEditConPnt.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkEditConPnt.Properties.RadioGroupIndex = 0;
            checkEditConPnt.TabStop = false;
            checkEditConPnt.CheckedChanged += chkConPnt_CheckedChanged;
            // 
            // textEditYR
            // 
            resources.ApplyResources(textEditYR, "textEditYR");
            textEditYR.Name = "textEditYR";
            textEditYR.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditYR.Properties.Mask.MaskType")));
            // 
            // textEditXR
            // 
            resources.ApplyResources(textEditXR, "textEditXR");
            textEditXR.Name = "textEditXR";
            textEditXR.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditXR.Properties.Mask.MaskType")));
            // 
            // textEditWidth
            // 
            resources.ApplyResources(textEditWidth, "textEditWidth");
            textEditWidth.Name = "textEditWidth";
            textEditWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditWidth.Properties.Mask.MaskType")));
            textEditWidth.EditValueChanging += txtLXStr_EditValueChanging;
            // 
            // textEditLength
            // 
            resources.ApplyResources(textEditLength, "textEditLength");
            textEditLength.Name = "textEditLength";
            textEditLength.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditLength.Properties.Mask.MaskType")));
            textEditLength.EditValueChanging += txtLXStr_EditValueChanging;
            // 
            // textEditY
            // 
            resources.ApplyResources(textEditY, "textEditY");
            textEditY.Name = "textEditY";
            textEditY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditY.Properties.Mask.MaskType")));
            // 
            // textEditX
            // 
            resources.ApplyResources(textEditX, "textEditX");
            textEditX.Name = "textEditX";
            textEditX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditX.Properties.Mask.MaskType")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // checkEditLD
            // 
            resources.ApplyResources(checkEditLD, "checkEditLD");
            checkEditLD.Name = "checkEditLD";
            checkEditLD.Properties.AutoWidth = true;
            checkEditLD.Properties.Caption = resources.GetString("checkEditLD.Properties.Caption");
            checkEditLD.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkEditLD.Properties.RadioGroupIndex = 1;
            checkEditLD.TabStop = false;
            checkEditLD.CheckedChanged += chkLD_CheckedChanged;
            // 
            // checkEditLU
            // 
            resources.ApplyResources(checkEditLU, "checkEditLU");
            checkEditLU.Name = "checkEditLU";
            checkEditLU.Properties.AutoWidth = true;
            checkEditLU.Properties.Caption = resources.GetString("checkEditLU.Properties.Caption");
            checkEditLU.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            checkEditLU.Properties.RadioGroupIndex = 1;
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(simpleButtonOK, "simpleButtonOK");
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(simpleButtonCancel, "simpleButtonCancel");
            simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(checkEditLU);
            groupControl1.Controls.Add(checkEditLD);
            groupControl1.Controls.Add(textEditY);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(textEditX);
            groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Controls.Add(textEditWidth);
            groupControl2.Controls.Add(textEditYR);
            groupControl2.Controls.Add(textEditLength);
            groupControl2.Controls.Add(textEditXR);
            groupControl2.Controls.Add(labelControl4);
            groupControl2.Controls.Add(labelControl5);
            groupControl2.Name = "groupControl2";
            // 
            // InputRectLocationForm
            // 
            AcceptButton = simpleButtonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = simpleButtonCancel;
            Controls.Add(groupControl2);
            Controls.Add(groupControl1);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(checkEditConPnt);
            Controls.Add(checkEditLenWth);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputRectLocationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLenWth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditConPnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditYR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditXR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private CheckEdit checkEditLenWth;
        private CheckEdit checkEditConPnt;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private CheckEdit checkEditLD;
        private CheckEdit checkEditLU;
        private TextEdit textEditWidth;
        private  TextEdit textEditLength;
        private TextEdit textEditY;
        private TextEdit textEditX;
        private TextEdit textEditYR;
        private TextEdit textEditXR;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        /// <summary>
        /// The constructor coordinates, kept as the fallback for Dot1.
        /// </summary>
        private double x;
        private double y;
    }
}
