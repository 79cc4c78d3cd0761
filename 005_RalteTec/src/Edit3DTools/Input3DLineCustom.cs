/*
 * Lets the user enter a 3D line either as typed x y z coordinates or as a circle or ellipse, each
 * given by a centre, a size and a parallel plane. The combo box picks which of three stacked
 * panels is visible. Edits to the centre, radius or plane fields redraw a preview through
 * DrawLine, which reads the fields with GetParam, picks the plane with GetPlane, builds the points
 * in GetLine and shows them in a Graphics3D taken from the scene control. The setting flag mutes
 * those redraws while code fills the fields. On OK the result is left in varLine and OnOk is
 * raised, and the preview graphics are deleted on close or dispose.
 */
using RalteTec.Scene3D;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// Fixed-size dialog form that works on the SceneControl passed to its constructor. The host
    /// can push a centre in through SetCenter and read varLine after OnOk or after a DialogResult
    /// of OK.
    /// </summary>
    public class Input3DLineCustom : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Designer-created controls. groupControl2 holds the coordinate memo, groupControl3 the
        /// circle fields and groupControl4 the ellipse fields; at run time all three share one
        /// spot.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditCR;
        private DevExpress.XtraEditors.TextEdit textEditCy;
        private DevExpress.XtraEditors.TextEdit textEditCx;
        private DevExpress.XtraEditors.TextEdit textEditCz;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditCCz;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEditCCy;
        private DevExpress.XtraEditors.TextEdit textEditCCx;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit textEditCCR2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEditCCR1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;

        /// <summary>
        /// Besides the designer components, this removes any preview still held by the scene
        /// control. graphics is set to null after deletion, so this method and the FormClosing
        /// handler do not delete the same object twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            base.Dispose(disposing);
        }

        #region WindowS Forms
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.textEditCCR2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCCR1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCCz = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCCy = new DevExpress.XtraEditors.TextEdit();
            this.textEditCCx = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.textEditCz = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCR = new DevExpress.XtraEditors.TextEdit();
            this.textEditCy = new DevExpress.XtraEditors.TextEdit();
            this.textEditCx = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCR2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCR1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCx.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(149, 288);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "线参数";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(59, 35);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(80, 21);
            this.comboBoxEdit1.TabIndex = 1;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "线样式：";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.simpleButton3);
            this.groupControl4.Controls.Add(this.radioGroup2);
            this.groupControl4.Controls.Add(this.textEditCCR2);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Controls.Add(this.textEditCCR1);
            this.groupControl4.Controls.Add(this.labelControl10);
            this.groupControl4.Controls.Add(this.textEditCCz);
            this.groupControl4.Controls.Add(this.labelControl6);
            this.groupControl4.Controls.Add(this.textEditCCy);
            this.groupControl4.Controls.Add(this.textEditCCx);
            this.groupControl4.Controls.Add(this.labelControl7);
            this.groupControl4.Controls.Add(this.labelControl8);
            this.groupControl4.Location = new System.Drawing.Point(432, 12);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(255, 288);
            this.groupControl4.TabIndex = 5;
            this.groupControl4.Text = "椭圆/半径";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(6, 243);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 19;
            this.simpleButton3.Text = "拾取中心";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // radioGroup2
            // 
            this.radioGroup2.Location = new System.Drawing.Point(6, 190);
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "平行XOY"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "平行XOZ"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "平行YOZ")});
            this.radioGroup2.Size = new System.Drawing.Size(244, 45);
            this.radioGroup2.TabIndex = 18;
            this.radioGroup2.SelectedIndexChanged += new System.EventHandler(this.radioGroup2_SelectedIndexChanged);
            // 
            // textEditCCR2
            // 
            this.textEditCCR2.Location = new System.Drawing.Point(84, 159);
            this.textEditCCR2.Name = "textEditCCR2";
            this.textEditCCR2.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textEditCCR2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditCCR2.Size = new System.Drawing.Size(152, 21);
            this.textEditCCR2.TabIndex = 17;
            this.textEditCCR2.EditValueChanged += new System.EventHandler(this.textEditCCR2_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(6, 163);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(67, 14);
            this.labelControl9.TabIndex = 16;
            this.labelControl9.Text = "轴2  长 度：";
            // 
            // textEditCCR1
            // 
            this.textEditCCR1.Location = new System.Drawing.Point(84, 126);
            this.textEditCCR1.Name = "textEditCCR1";
            this.textEditCCR1.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textEditCCR1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditCCR1.Size = new System.Drawing.Size(152, 21);
            this.textEditCCR1.TabIndex = 15;
            this.textEditCCR1.EditValueChanged += new System.EventHandler(this.textEditCCR1_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(6, 129);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(67, 14);
            this.labelControl10.TabIndex = 14;
            this.labelControl10.Text = "轴1  长 度：";
            // 
            // textEditCCz
            // 
            this.textEditCCz.Location = new System.Drawing.Point(84, 94);
            this.textEditCCz.Name = "textEditCCz";
            this.textEditCCz.Properties.Mask.EditMask = "n5";
            this.textEditCCz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditCCz.Size = new System.Drawing.Size(152, 21);
            this.textEditCCz.TabIndex = 13;
            this.textEditCCz.EditValueChanged += new System.EventHandler(this.textEditCCz_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 99);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(67, 14);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = "中心Z坐标：";
            // 
            // textEditCCy
            // 
            this.textEditCCy.Location = new System.Drawing.Point(84, 62);
            this.textEditCCy.Name = "textEditCCy";
            this.textEditCCy.Properties.Mask.EditMask = "n5";
            this.textEditCCy.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditCCy.Size = new System.Drawing.Size(152, 21);
            this.textEditCCy.TabIndex = 11;
            this.textEditCCy.EditValueChanged += new System.EventHandler(this.textEditCCy_EditValueChanged);
            // 
            // textEditCCx
            // 
            this.textEditCCx.Location = new System.Drawing.Point(84, 30);
            this.textEditCCx.Name = "textEditCCx";
            this.textEditCCx.Properties.Mask.EditMask = "n5";
            this.textEditCCx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditCCx.Size = new System.Drawing.Size(152, 21);
            this.textEditCCx.TabIndex = 10;
            this.textEditCCx.EditValueChanged += new System.EventHandler(this.textEditCCx_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(6, 65);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(68, 14);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "中心Y坐标：";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(6, 34);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(67, 14);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "中心X坐标：";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Controls.Add(this.memoEdit1);
            this.groupControl2.Location = new System.Drawing.Point(158, 2);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(255, 288);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "坐标列表";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(6, 38);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(180, 14);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "100 200 300 或者[100 200 300]";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(6, 62);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.memoEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.memoEdit1.Size = new System.Drawing.Size(244, 220);
            this.memoEdit1.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.simpleButton4);
            this.groupControl3.Controls.Add(this.radioGroup1);
            this.groupControl3.Controls.Add(this.textEditCz);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.textEditCR);
            this.groupControl3.Controls.Add(this.textEditCy);
            this.groupControl3.Controls.Add(this.textEditCx);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Location = new System.Drawing.Point(12, 325);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(255, 288);
            this.groupControl3.TabIndex = 4;
            this.groupControl3.Text = "圆心/半径";
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(8, 216);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(75, 23);
            this.simpleButton4.TabIndex = 20;
            this.simpleButton4.Text = "拾取圆心";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(8, 163);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "平行XOY"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "平行XOZ"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "平行YOZ")});
            this.radioGroup1.Size = new System.Drawing.Size(244, 45);
            this.radioGroup1.TabIndex = 8;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // textEditCz
            // 
            this.textEditCz.Location = new System.Drawing.Point(86, 94);
            this.textEditCz.Name = "textEditCz";
            this.textEditCz.Properties.Mask.EditMask = "n5";
            this.textEditCz.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditCz.Size = new System.Drawing.Size(152, 21);
            this.textEditCz.TabIndex = 7;
            this.textEditCz.EditValueChanged += new System.EventHandler(this.textEditCz_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 97);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(67, 14);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "圆心Z坐标：";
            // 
            // textEditCR
            // 
            this.textEditCR.Location = new System.Drawing.Point(86, 126);
            this.textEditCR.Name = "textEditCR";
            this.textEditCR.Properties.Mask.EditMask = "[0-9]*\\.[0-9]*";
            this.textEditCR.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditCR.Size = new System.Drawing.Size(152, 21);
            this.textEditCR.TabIndex = 5;
            this.textEditCR.EditValueChanged += new System.EventHandler(this.textEditCR_EditValueChanged);
            // 
            // textEditCy
            // 
            this.textEditCy.Location = new System.Drawing.Point(86, 62);
            this.textEditCy.Name = "textEditCy";
            this.textEditCy.Properties.Mask.EditMask = "n5";
            this.textEditCy.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditCy.Size = new System.Drawing.Size(152, 21);
            this.textEditCy.TabIndex = 4;
            this.textEditCy.EditValueChanged += new System.EventHandler(this.textEditCy_EditValueChanged);
            // 
            // textEditCx
            // 
            this.textEditCx.Location = new System.Drawing.Point(86, 30);
            this.textEditCx.Name = "textEditCx";
            this.textEditCx.Properties.Mask.EditMask = "n5";
            this.textEditCx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditCx.Size = new System.Drawing.Size(152, 21);
            this.textEditCx.TabIndex = 3;
            this.textEditCx.EditValueChanged += new System.EventHandler(this.textEditCx_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 128);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "半       径：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 65);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(68, 14);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "圆心Y坐标：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(67, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "圆心X坐标：";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(238, 296);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(321, 296);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // Input3DLineCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 625);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Input3DLineCustom";
            this.ShowIcon = false;
            this.Text = "键盘输入线";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Input3DLineCustom_FormClosing);
            this.Load += new System.EventHandler(this.Input3DLineCustom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCR2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCR1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCCx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCx.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Result of the dialog. It is set when OK succeeds, is null until then, and stays null
        /// when a circle or ellipse has no plane chosen.
        /// </summary>
        public GeoVarLine varLine = null;

        #region 构造和初始化
        public Input3DLineCustom(RalteTec.Scene3D.SceneControl ctrl)
        {
            InitializeComponent();
            // Adds only the polyline and circle entries, so index 0 is the polyline and index 1
            // the circle. Setting SelectedIndex to 0 fires the change handler before control is
            // assigned, and that branch only toggles panel visibility.
            this.comboBoxEdit1.Properties.Items.Add("折线");
            this.comboBoxEdit1.Properties.Items.Add("圆");
            this.comboBoxEdit1.SelectedIndex = 0;
            this.control = ctrl;
            center = new Dot3D(0, 0, 0);
            xLInfo = new LinInfo3D();
            // Default line style, applied to every preview model in DrawLine.
            xLInfo.FillColor = 6;
            xLInfo.LibID = 0;
            xLInfo.Width = 1;
            xLInfo.TransparentColor = 30;
            xLInfo.TextureScale = 1;
            // Unit scale until SetScale is called.
            scale = new Dot3D(1, 1, 1);
        }

        #endregion

        #region 数据
        /// <summary>
        /// Parameterless handler type shared by both events.
        /// </summary>
        public delegate void DoHand();
        /// <summary>
        /// Raised by both pick buttons; the form itself does nothing else on a pick.
        /// </summary>
        public event DoHand OnPickDot = null;
        /// <summary>
        /// Raised on OK after varLine has been built and before the form closes, so handlers still
        /// see the open dialog.
        /// </summary>
        public event DoHand OnOk = null;
        SceneControl control = null;
        /// <summary>
        /// Current preview created through control. DrawLine deletes the old one before creating
        /// another, so at most one exists at a time.
        /// </summary>
        RalteTec.Scene3D.Graphics3D graphics = null;
        /// <summary>
        /// Circle radius, shown in textEditCR and overwritten by GetParam.
        /// </summary>
        private double CR = 10;
        /// <summary>
        /// Ellipse axis lengths, passed to GeoEllipse.Set as given.
        /// </summary>
        private double CR1 = 10;
        private double CR2 = 15;
        /// <summary>
        /// True while code writes into the fields. The change handlers then skip DrawLine, so a
        /// batch of writes does not redraw once per field.
        /// </summary>
        private bool setting = false;
        private Dot3D scale = null;
        /// <summary>
        /// Shared centre for the circle and the ellipse. Its members are overwritten in place, and
        /// the object itself is never replaced after construction.
        /// </summary>
        private Dot3D center = null;
        LinInfo3D xLInfo = null;
        #endregion
        /// <summary>
        /// 设置标注大小
        /// </summary>
        /// <param name="scale0"></param>
        public void SetScale(Dot3D scale0)
        {
            // Stores a clone that DrawLine applies to every preview model. A null argument throws
            // here.
            scale = scale0.Clone();
        }

        #region 事件
        private void Input3DLineCustom_Load(object sender, EventArgs e)
        {
            // The designer lays the panels out side by side. Here the form is shrunk and the
            // circle and ellipse panels are given the coordinate panel's size and place, so the
            // combo box only has to swap visibility.
            this.Size = new Size(425, 355);          
            //
            this.groupControl3.Size = groupControl2.Size;
            this.groupControl3.Location = this.groupControl2.Location;
            this.groupControl3.Visible = false;
            this.groupControl4.Size = groupControl2.Size;
            this.groupControl4.Location = groupControl2.Location;
            this.groupControl4.Visible = false;
            this.groupControl2.Visible = true;
        }

        /// <summary>
        /// Shows the panel for the chosen shape. For a circle or ellipse it refills that panel's
        /// fields from center and the stored radii inside setting, so no preview is drawn. Centre
        /// text uses the current culture and radii the invariant culture, matching how GetParam
        /// reads them back.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEdit1.SelectedIndex==0)
            {                
                this.groupControl2.Visible = true;
                this.groupControl3.Visible = false;
                this.groupControl4.Visible = false;
            }
            if (this.comboBoxEdit1.SelectedIndex==1)//圆
            {
                this.groupControl3.Visible = true;
                this.groupControl2.Visible = false;
                this.groupControl4.Visible = false;
                this.setting = true;
                this.textEditCx.Text = center.X.ToString();
                this.textEditCy.Text = center.Y.ToString();
                this.textEditCz.Text = center.Z.ToString();
                this.textEditCR.Text = CR.ToString(CultureInfo.InvariantCulture);
                this.setting = false;
            }
            if (this.comboBoxEdit1.SelectedIndex == 2)//椭圆
            {
                this.groupControl4.Visible = true;
                this.groupControl2.Visible = false;
                this.groupControl3.Visible = false;
                this.setting = true;
                this.textEditCCx.Text = center.X.ToString();
                this.textEditCCy.Text = center.Y.ToString();
                this.textEditCCz.Text = center.Z.ToString();
                this.textEditCCR1.Text = CR1.ToString(CultureInfo.InvariantCulture);
                this.textEditCCR2.Text = CR2.ToString(CultureInfo.InvariantCulture);
                this.setting = false;
            }
        }

        /// <summary>
        /// Builds varLine from the active panel, and only then raises OnOk and closes with OK. Any
        /// validation failure shows a warning and returns with the dialog still open.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            int plane;
            // Index 0 is the polyline. Any higher index is built from centre, size and plane. If
            // GetPlane gives -1, varLine ends up null and the user is warned without closing.
            if (this.comboBoxEdit1.SelectedIndex >0)
            {
                plane = this.GetPlane();
                this.GetParam();
                varLine = this.GetLine(this.comboBoxEdit1.SelectedIndex,plane);
                if (varLine == null)
                {
                    MessageBox.Show("请选择平面", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else //折线的
            {
                // A blank memo is rejected before parsing.
                if (this.memoEdit1.Text=="")
                {
                    MessageBox.Show("无输入的点", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Null means a token failed to parse, or the token count was not a multiple of
                // three of at least six.
                Dots3D tempDot=this.StringToLine();
                if (tempDot==null)//不符合规定的输入
                {
                    MessageBox.Show("输入的点格式错误或点数不构成线", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (tempDot.Count<=1)
                {
                    MessageBox.Show("输入的点不构成线", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //此时的点包括用户输入的所有点
                if (tempDot != null)
                {
                    varLine = new GeoVarLine(tempDot);
                }
            }
            if (OnOk!=null)
            {
                this.OnOk();
            }
           
            //取点坐标串转为线
            this.DialogResult = DialogResult.OK;
            this.Close();            
        }
        #region 私有函数
        /// <summary>
        /// 获取三维平面
        /// </summary>
        /// <returns></returns>
        private int GetPlane()
        {
            // Stays -1 for the polyline. For a circle or ellipse it is that panel's radio index: 0
            // XOY, 1 XOZ, 2 YOZ.
            int plane = -1;
            if (this.comboBoxEdit1.SelectedIndex==1)
            {
                plane = this.radioGroup1.SelectedIndex;//圆
            }
            if (this.comboBoxEdit1.SelectedIndex == 2)
            {
                plane = this.radioGroup2.SelectedIndex;//椭圆                
            }
            return plane;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        private void GetParam()
        {
            // Reads only the active panel's fields into center and the radii. Text that fails to
            // parse becomes 0, so an empty radius box gives a radius of 0 rather than an error.
            // Centre boxes are parsed with the current culture and radius boxes with the invariant
            // culture.
            double dd;
            if (this.comboBoxEdit1.SelectedIndex == 1)
            {
                if (!double.TryParse(this.textEditCx.Text, out dd))
                {
                    dd = 0;
                }
                this.center.X = dd;

                if (!double.TryParse(this.textEditCy.Text, out dd))
                {
                    dd = 0;
                }
                this.center.Y = dd;

                if (!double.TryParse(this.textEditCz.Text, out dd))
                {
                    dd = 0;
                }
                this.center.Z = dd;

                if (!double.TryParse(this.textEditCR.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dd))
                {
                    dd = 0;
                }
                this.CR = dd;

            }
            else if (this.comboBoxEdit1.SelectedIndex == 2)
            {
                if (!double.TryParse(this.textEditCCx.Text, out dd))
                {
                    dd = 0;
                }
                this.center.X = dd;

                if (!double.TryParse(this.textEditCCy.Text, out dd))
                {
                    dd = 0;
                }
                this.center.Y = dd;

                if (!double.TryParse(this.textEditCCz.Text, out dd))
                {
                    dd = 0;
                }
                this.center.Z = dd;

                if (!double.TryParse(this.textEditCCR1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dd))
                {
                    dd = 0;
                }
                this.CR1 = dd;

                if (!double.TryParse(this.textEditCCR2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dd))
                {
                    dd = 0;
                }
                this.CR2 = dd;
            }
        }

        /// <summary>
        /// 获取线
        /// </summary>
        /// <param name="type"></param>
        /// <param name="plane"></param>
        /// <returns></returns>
        private GeoVarLine GetLine(int type, int plane)
        {
            // Returns null only when plane is -1. Otherwise it returns a new line, which stays
            // empty when type or plane matches no branch.
            GeoVarLine tempLine = null;
            int i;
            Dot3D temp;
            GeoEllipse ellipse;
            Dots tempDot;
            Dot3D temp3D;            
            if (plane == -1)
            {
                return tempLine;
            }
            tempLine = new GeoVarLine();
            if (type == 1)//圆
            {
                //以中心为圆,长度为半径
                for (i = 0; i <= 360; i++)
                {
                    // One point per whole degree from 0 to 360 inclusive, 361 in all, so the last
                    // point repeats the first and closes the ring. With centre (0,0,0), CR 10 and
                    // plane 0, i = 0 gives (10,0,0), i = 90 gives about (0,10,0) and i = 360 gives
                    // about (10,0,0) again.
                    temp = new Dot3D();
                    if (plane == 0)//平行XOY
                    {
                        temp.X = center.X + CR * Math.Cos(i * Math.PI / 180);
                        temp.Y = center.Y + CR * Math.Sin(i * Math.PI / 180);
                        temp.Z = center.Z;
                    }
                    if (plane == 1)//平行XOz
                    {
                        temp.X = center.X + CR * Math.Cos(i * Math.PI / 180);
                        temp.Y = center.Y;
                        temp.Z = center.Z + CR * Math.Sin(i * Math.PI / 180);
                    }
                    if (plane == 2)//平行YOz
                    {
                        temp.X = center.X;
                        temp.Y = center.Y + CR * Math.Cos(i * Math.PI / 180);
                        temp.Z = center.Z + CR * Math.Sin(i * Math.PI / 180);
                    }
                    tempLine.Append(temp);
                }
            }
            if (type == 2)//椭圆
            {
                // The ellipse is built in 2D on the two axes that span the chosen plane, with
                // rotation 0. Its points are lifted back into 3D below by putting the centre's
                // coordinate on the third axis.
                ellipse = new GeoEllipse();
                if (plane == 0)//平行XOY
                {
                    ellipse.Set(new Dot(center.X,center.Y), CR1, CR2, 0);
                }
                if (plane == 1)//平行XOz
                {
                    ellipse.Set(new Dot(center.X,center.Z), CR1, CR2, 0);
                }
                if (plane == 2)//平行YOz
                {
                    ellipse.Set(new Dot(center.Y,center.Z), CR1, CR2, 0);
                }
                //获取坐标串                
                tempDot = ellipse.Get2Dots();
                // 2D X maps to the plane's first axis and 2D Y to its second. XOY gives (x, y,
                // center.Z), XOZ gives (x, center.Y, y) and YOZ gives (center.X, x, y).
                for (i = 0; i < tempDot.Count; i++)
                {
                    temp3D = new Dot3D();
                    if (plane == 0)
                    {
                        temp3D.Z = center.Z;
                        temp3D.X = tempDot.GetItem(i).X;
                        temp3D.Y = tempDot.GetItem(i).Y;
                    }
                    if (plane == 1)
                    {
                        temp3D.Y = center.Y;
                        temp3D.X = tempDot.GetItem(i).X;
                        temp3D.Z = tempDot.GetItem(i).Y;
                    }
                    if (plane == 2)
                    {
                        temp3D.X = center.X;
                        temp3D.Y = tempDot.GetItem(i).X;
                        temp3D.Z = tempDot.GetItem(i).Y;
                    }
                    tempLine.Append(temp3D);
                }
            }
            return tempLine;
        }

        /// <summary>
        /// 绘制线
        /// </summary>
        private void DrawLine(int type)
        {
          
            //1、构造线
            int plane = this.GetPlane();
            // type is passed apart from the combo index, so a caller can ask for circle or ellipse
            // geometry directly. The plane and the field values still follow the combo, and the
            // parameters are re-read from the fields on every call.
            this.GetParam();
            GeoVarLine tempLine = this.GetLine(type,plane);
            // With no plane chosen nothing is drawn, and the previous preview stays on screen.
            if (tempLine == null)
            {
                return ;
            }
            // The old preview is removed before a new one is created, so the scene holds one at
            // most.
            if (graphics != null)
            {
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            graphics = this.control.CreateGraphics();
            Model model = new Model();
            GeoLines line = new GeoLines();
            line.Append(tempLine);
            if (line.Count >= 1)
            {
                model = model.FromGeometry(line);
                // The model takes its style from xLInfo, and after it is appended it takes its
                // scale from the value set by SetScale.
                model.SetLine3DInfo(xLInfo);
                if (model != null)
                {
                    uint id = graphics.Append(model);
                    graphics.SetScale(id, scale);
                }
            }
        }

        /// <summary>
        /// 设置中心点
        /// </summary>
        /// <param name="cen"></param>
        public void SetCenter(Dot3D cen)
        {
            // A null point is ignored.
            if (cen == null)
            {
                return;
            }
            // Copies the coordinates into center and into the visible panel's boxes under setting,
            // so the boxes trigger no redraw. It then draws once explicitly with the combo's
            // shape.
            this.setting = true;
            this.center.X = cen.X;
            this.center.Y = cen.Y;
            this.center.Z = cen.Z;
            if (this.comboBoxEdit1.SelectedIndex == 1)
            {
                this.textEditCx.Text = this.center.X.ToString();
                this.textEditCy.Text = this.center.Y.ToString();
                this.textEditCz.Text = this.center.Z.ToString();
            }
            if (this.comboBoxEdit1.SelectedIndex == 2)
            {
                this.textEditCCx.Text = this.center.X.ToString();
                this.textEditCCy.Text = this.center.Y.ToString();
                this.textEditCCz.Text = this.center.Z.ToString();
            }
            this.setting = false;
            this.DrawLine(this.comboBoxEdit1.SelectedIndex);
        }
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Only raises OnPickDot; nothing is drawn or stored here.
            if (OnPickDot != null)
            {
                this.OnPickDot();
            }
        }
        /// <summary>
        /// 根据输入的字符串得到相应的点坐标，可以是 x y z 或 [x y z]
        /// </summary>
        /// <returns></returns>
        private Dots3D StringToLine()
        {
            string InPut = this.memoEdit1.Text;
            int i;
            if (InPut=="")
            {
                return null;
            }
            // Spaces, CRLF pairs and square brackets all act as separators, and empty pieces are
            // dropped. So "100 200 300" and "[100 200 300]" give the same tokens.
            List<string> sps = new List<string>();
            sps.Add(" ");
            sps.Add("\r\n");
            sps.Add("[");
            sps.Add("]");
            string[] strSplit = InPut.Split(sps.ToArray(), StringSplitOptions.RemoveEmptyEntries);
            long splitCount = strSplit.GetLength(0);
            // Tokens are read in groups of three, and at least two points are needed. For example,
            // "[1 2 3]\r\n[4 5 6]" splits into six tokens and gives two points, while "1 2 3 4"
            // gives four tokens and returns null.
            if ((splitCount % 3 != 0) || splitCount < 6)
            {
                return null;
            }
            Dots3D dots = new Dots3D();
            double x;
            double y;
            double z;
            for (i = 0; i < splitCount / 3; i++)
            {
                // Any token that fails to parse with the current culture rejects the whole input.
                if (!double.TryParse(strSplit[i * 3], out x))
                {
                    return null;
                }
                if (!double.TryParse(strSplit[i * 3 + 1], out y))
                {
                    return null;
                }
                if (!double.TryParse(strSplit[i * 3 + 2], out z))
                {
                    return null;
                }
                Dot3D tempDot = new Dot3D(x, y, z);

                dots.Append(tempDot);
            }
            return dots;
        }
        #endregion

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            // Same as the ellipse panel's pick button: it only raises OnPickDot.
            if (OnPickDot != null)
            {
                this.OnPickDot();
            }
        }

        private void textEditCx_EditValueChanged(object sender, EventArgs e)
        {
            // Redraws with circle geometry whatever the combo index is; the plane still comes from
            // the combo.
            if (!this.setting)
            {
                this.DrawLine(1);
            }
        }

        private void textEditCy_EditValueChanged(object sender, EventArgs e)
        {
            // Each field handler redraws only for user edits; writes made while setting is true
            // are skipped.
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void textEditCz_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void textEditCR_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the plane redraws the shape in the newly chosen plane.
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void radioGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void textEditCCx_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void textEditCCy_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void textEditCCz_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(this.comboBoxEdit1.SelectedIndex);
            }
        }

        private void textEditCCR1_EditValueChanged(object sender, EventArgs e)
        {
            // Axis changes always redraw with ellipse geometry.
            if (!this.setting)
            {
                this.DrawLine(2);
            }
        }

        private void textEditCCR2_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.setting)
            {
                this.DrawLine(2);
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Cancel leaves varLine as it was and does not raise OnOk.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Input3DLineCustom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the preview however the dialog closes, since both OK and Cancel go through
            // Close.
            if (graphics!=null)
            {
                this.control.DeleteGraphics(graphics);
                graphics = null;
            }
        }
        #endregion
    }
}
