/*
 * A modal dialog sets the clip frame: A3, A4 or a custom-drawn frame, plus left/right and
 * top/bottom distances for the paper styles. The choices live in static fields, so they carry over
 * between instances of the dialog and are exposed through static read-only properties. The
 * constructor restores the controls from those fields. checkEdit_CheckedChanged shows or hides the
 * distance panel and sets the left/right limit, spinEdit_EditValueChanging rejects bad input, and
 * only the OK handler writes the fields back, so Cancel leaves them unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 基于图面范围裁切地图窗口
    /// </summary>
    internal class ClipByPolygon : DevExpress.XtraEditors.XtraForm
    {
        #region 容器给出的数据
        /// <summary>
        /// 左右距离
        /// </summary>
        static double hspDis = 0;
        /// <summary>
        /// 上下距离
        /// </summary>
        static double verDis = 0;
        /// <summary>
        /// 图框样式：1：A3；2：A4；3：自定义
        /// </summary>
        static int polygonStyle = 3;
        #endregion

        /// <summary>
        /// 图框样式：1：A3；2：A4；3：自定义
        /// </summary>
        public static int PolygonStyle
        {
            get
            {
                return polygonStyle;
            }
        }

        /// <summary>
        /// 左右距离
        /// </summary>
        public static double HspDis
        {
            get
            {
                // After OK this holds a whole number, because simpleButton1_Click casts the spin
                // value to int before storing it.
                return hspDis;
            }
        }

        /// <summary>
        /// 上下距离
        /// </summary>
        public static double VerDis
        {
            get
            {
                return verDis;
            }
        }
        
        /// <summary>
        /// 获取编辑值
        /// </summary>
        public ClipByPolygon()
        {
            InitializeComponent();
            // Setting Checked here also runs checkEdit_CheckedChanged. For A3 this raises the
            // left/right maximum to 419 before hspDis is loaded below, so a saved value such as
            // 300 is not rejected. Any style value other than 1 or 2 falls through to the
            // custom-drawn frame.
            if (polygonStyle == 1)
            {
                this.checkEdit_A3.Checked = true;
            }
            else if (polygonStyle == 2)
            {
                this.checkEdit_A4.Checked = true;
            }
            else
            {
                this.checkEdit_Draw.Checked = true;
                this.panelControl1.Visible = false;
            }
            // These loads must follow the style selection, because the left/right maximum depends
            // on it.
            this.spinEdit_LeftRight.Value = (decimal)hspDis;
            this.spinEdit_TopBottom.Value = (decimal)verDis;
        }

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit checkEdit = sender as DevExpress.XtraEditors.CheckEdit;

            if (checkEdit != null && checkEdit.Checked)
            {
                if (checkEdit == this.checkEdit_A3)
                {
                    this.panelControl1.Visible = true;
                    // Only the left/right limit changes per style. The top/bottom maximum stays at
                    // the designer's 296 for both A3 and A4.
                    this.spinEdit_LeftRight.Properties.MaxValue = 419;
                }
                else if (checkEdit == this.checkEdit_A4)
                {
                    this.panelControl1.Visible = true;
                    this.spinEdit_LeftRight.Properties.MaxValue = 209;
                    // Narrowing from A3 to A4 clamps an out-of-range value, for example 300
                    // becomes 209. A3 needs no clamp because its limit only widens.
                    if (this.spinEdit_LeftRight.Value > this.spinEdit_LeftRight.Properties.MaxValue)
                    {
                        this.spinEdit_LeftRight.Value = this.spinEdit_LeftRight.Properties.MaxValue;
                    }
                }
                else
                {
                    // Hiding the panel keeps the spin values, and OK still saves them along with
                    // style 3.
                    this.panelControl1.Visible = false;
                }
            }
        }

        private void spinEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spinEdit = sender as DevExpress.XtraEditors.SpinEdit;
           
            decimal newValue;
            // Null or unparsable text is refused outright, so the editor keeps its previous value.
            if (e.NewValue == null || !decimal.TryParse(e.NewValue.ToString(), out newValue))
            {
                e.Cancel = true;
                return;
            }
            // The limits come from the sender's own properties, so one handler serves both spin
            // edits with their separate maximums. The literal "-0." is also refused.
            if (e.NewValue.ToString() == "-0." || newValue > spinEdit.Properties.MaxValue 
                || newValue < spinEdit.Properties.MinValue)
            {
                e.Cancel=true;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The int cast truncates, so 12.7 is stored as 12.
            hspDis = (int)this.spinEdit_LeftRight.Value;
            verDis = (int)this.spinEdit_TopBottom.Value;
            if (this.checkEdit_A3.Checked)
            {
                polygonStyle = 1;
            }
            else if (this.checkEdit_A4.Checked)
            {
                polygonStyle = 2;
            }
            else
            {
                polygonStyle = 3;
            }
            // Setting DialogResult closes the modal form with OK. Cancel closes through the
            // button's own DialogResult and skips this handler.
            this.DialogResult = DialogResult.OK;
        }

        #region 代码生成设计器创建的
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.CheckEdit checkEdit_Draw;
        private DevExpress.XtraEditors.CheckEdit checkEdit_A4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_A3;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LeftRight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TopBottom;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, then the base form
            // does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipByPolygon));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.checkEdit_A3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_A4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Draw = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_TopBottom = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_LeftRight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_A3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_A4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Draw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TopBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LeftRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkEdit_A3
            // 
            resources.ApplyResources(this.checkEdit_A3, "checkEdit_A3");
            this.checkEdit_A3.Name = "checkEdit_A3";
            this.checkEdit_A3.Properties.AccessibleDescription = resources.GetString("checkEdit_A3.Properties.AccessibleDescription");
            this.checkEdit_A3.Properties.AccessibleName = resources.GetString("checkEdit_A3.Properties.AccessibleName");
            this.checkEdit_A3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_A3.Properties.AutoHeight")));
            this.checkEdit_A3.Properties.AutoWidth = true;
            this.checkEdit_A3.Properties.Caption = resources.GetString("checkEdit_A3.Properties.Caption");
            this.checkEdit_A3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_A3.Properties.DisplayValueChecked = resources.GetString("checkEdit_A3.Properties.DisplayValueChecked");
            this.checkEdit_A3.Properties.DisplayValueGrayed = resources.GetString("checkEdit_A3.Properties.DisplayValueGrayed");
            this.checkEdit_A3.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_A3.Properties.DisplayValueUnchecked");
            this.checkEdit_A3.Properties.RadioGroupIndex = 1;
            this.checkEdit_A3.TabStop = false;
            this.checkEdit_A3.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit_A4
            // 
            resources.ApplyResources(this.checkEdit_A4, "checkEdit_A4");
            this.checkEdit_A4.Name = "checkEdit_A4";
            this.checkEdit_A4.Properties.AccessibleDescription = resources.GetString("checkEdit_A4.Properties.AccessibleDescription");
            this.checkEdit_A4.Properties.AccessibleName = resources.GetString("checkEdit_A4.Properties.AccessibleName");
            this.checkEdit_A4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_A4.Properties.AutoHeight")));
            this.checkEdit_A4.Properties.AutoWidth = true;
            this.checkEdit_A4.Properties.Caption = resources.GetString("checkEdit_A4.Properties.Caption");
            this.checkEdit_A4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_A4.Properties.DisplayValueChecked = resources.GetString("checkEdit_A4.Properties.DisplayValueChecked");
            this.checkEdit_A4.Properties.DisplayValueGrayed = resources.GetString("checkEdit_A4.Properties.DisplayValueGrayed");
            this.checkEdit_A4.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_A4.Properties.DisplayValueUnchecked");
            this.checkEdit_A4.Properties.RadioGroupIndex = 1;
            this.checkEdit_A4.TabStop = false;
            this.checkEdit_A4.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit_Draw
            // 
            resources.ApplyResources(this.checkEdit_Draw, "checkEdit_Draw");
            this.checkEdit_Draw.Name = "checkEdit_Draw";
            this.checkEdit_Draw.Properties.AccessibleDescription = resources.GetString("checkEdit_Draw.Properties.AccessibleDescription");
            this.checkEdit_Draw.Properties.AccessibleName = resources.GetString("checkEdit_Draw.Properties.AccessibleName");
            this.checkEdit_Draw.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Draw.Properties.AutoHeight")));
            this.checkEdit_Draw.Properties.AutoWidth = true;
            this.checkEdit_Draw.Properties.Caption = resources.GetString("checkEdit_Draw.Properties.Caption");
            this.checkEdit_Draw.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Draw.Properties.DisplayValueChecked = resources.GetString("checkEdit_Draw.Properties.DisplayValueChecked");
            this.checkEdit_Draw.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Draw.Properties.DisplayValueGrayed");
            this.checkEdit_Draw.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Draw.Properties.DisplayValueUnchecked");
            this.checkEdit_Draw.Properties.RadioGroupIndex = 1;
            this.checkEdit_Draw.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // spinEdit_TopBottom
            // 
            resources.ApplyResources(this.spinEdit_TopBottom, "spinEdit_TopBottom");
            this.spinEdit_TopBottom.Name = "spinEdit_TopBottom";
            this.spinEdit_TopBottom.Properties.AccessibleDescription = resources.GetString("spinEdit_TopBottom.Properties.AccessibleDescription");
            this.spinEdit_TopBottom.Properties.AccessibleName = resources.GetString("spinEdit_TopBottom.Properties.AccessibleName");
            this.spinEdit_TopBottom.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_TopBottom.Properties.Appearance.GradientMode")));
            this.spinEdit_TopBottom.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_TopBottom.Properties.Appearance.Image")));
            this.spinEdit_TopBottom.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TopBottom.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TopBottom.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            this.spinEdit_TopBottom.Properties.Buttons.AddRange(((DevExpress.XtraEditors.Controls.EditorButton[])(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons"))), resources.GetString("spinEdit_TopBottom.Properties.Buttons1"), ((int)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("spinEdit_TopBottom.Properties.Buttons8"), resources.GetObject("spinEdit_TopBottom.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons10"))), ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Buttons11"))))})));
            this.spinEdit_TopBottom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.AutoComplete")));
            this.spinEdit_TopBottom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.BeepOnError")));
            this.spinEdit_TopBottom.Properties.Mask.EditMask = resources.GetString("spinEdit_TopBottom.Properties.Mask.EditMask");
            this.spinEdit_TopBottom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_TopBottom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.MaskType")));
            this.spinEdit_TopBottom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.PlaceHolder")));
            this.spinEdit_TopBottom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.SaveLiteral")));
            this.spinEdit_TopBottom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_TopBottom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_TopBottom.Properties.MaxValue = new decimal(new int[] {
            296,
            0,
            0,
            0});
            this.spinEdit_TopBottom.Properties.NullValuePrompt = resources.GetString("spinEdit_TopBottom.Properties.NullValuePrompt");
            this.spinEdit_TopBottom.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_TopBottom.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_TopBottom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // spinEdit_LeftRight
            // 
            resources.ApplyResources(this.spinEdit_LeftRight, "spinEdit_LeftRight");
            this.spinEdit_LeftRight.Name = "spinEdit_LeftRight";
            this.spinEdit_LeftRight.Properties.AccessibleDescription = resources.GetString("spinEdit_LeftRight.Properties.AccessibleDescription");
            this.spinEdit_LeftRight.Properties.AccessibleName = resources.GetString("spinEdit_LeftRight.Properties.AccessibleName");
            this.spinEdit_LeftRight.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_LeftRight.Properties.Appearance.GradientMode")));
            this.spinEdit_LeftRight.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_LeftRight.Properties.Appearance.Image")));
            this.spinEdit_LeftRight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LeftRight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LeftRight.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            this.spinEdit_LeftRight.Properties.Buttons.AddRange(((DevExpress.XtraEditors.Controls.EditorButton[])(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons"))), resources.GetString("spinEdit_LeftRight.Properties.Buttons1"), ((int)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("spinEdit_LeftRight.Properties.Buttons8"), resources.GetObject("spinEdit_LeftRight.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons10"))), ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Buttons11"))))})));
            this.spinEdit_LeftRight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.AutoComplete")));
            this.spinEdit_LeftRight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.BeepOnError")));
            this.spinEdit_LeftRight.Properties.Mask.EditMask = resources.GetString("spinEdit_LeftRight.Properties.Mask.EditMask");
            this.spinEdit_LeftRight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_LeftRight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.MaskType")));
            this.spinEdit_LeftRight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.PlaceHolder")));
            this.spinEdit_LeftRight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.SaveLiteral")));
            this.spinEdit_LeftRight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_LeftRight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_LeftRight.Properties.MaxValue = new decimal(new int[] {
            209,
            0,
            0,
            0});
            this.spinEdit_LeftRight.Properties.NullValuePrompt = resources.GetString("spinEdit_LeftRight.Properties.NullValuePrompt");
            this.spinEdit_LeftRight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_LeftRight.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_LeftRight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.spinEdit_TopBottom);
            this.panelControl1.Controls.Add(this.spinEdit_LeftRight);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // ClipByPolygon
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.checkEdit_Draw);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.checkEdit_A4);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.checkEdit_A3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClipByPolygon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_A3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_A4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Draw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TopBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LeftRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
