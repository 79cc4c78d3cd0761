/*
 * Edits one RGB color in three linked views: the R/G/B spin editors, a hue/saturation picker
 * (HSControl) in panel1 and a lightness strip (LightControl) in panel2. Each change path sets
 * isUpdating while it pushes values into the other views, so the events those pushes echo back
 * return early instead of recursing. HSL travels between the views as integers on a 0–240 scale,
 * converted to and from the 0–1 doubles used by HSControl.RGB2HSL and HSL2RGB. User edits raise
 * ColorChanged, and GetColor reads the result back from the spin editors' text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 颜色编辑界面
    /// </summary>
    public class RGBcolorEditUI : XtraUserControl
    {
        public RGBcolorEditUI(RalteTec.GeoMap.ColorLibrary clrLib, RalteTec.GeoMap.Color color)
        {
            // Must run first, because panel1 and panel2, which receive the child controls below,
            // are created here.
            InitializeComponent();

            this.clrLib = clrLib;

            hsControl = new HSControl();
            hsControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(hsControl);

            lControl = new LightControl();
            lControl.Dock = DockStyle.Fill;
            panel2.Controls.Add(lControl);

            hsControl.ColorChanged += new EventHandler(hsControl_ColorChanged);
            lControl.ColorChanged += new EventHandler(lControl_ColorChanged);

            // A null color seeds white; UpdateColor does not raise ColorChanged, so construction
            // sends no notification.
            UpdateColor(RalteTec2Color(color));
        }
        #region 颜色变换消息处理

        private void lControl_ColorChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            isUpdating = true;
            int H = 0, S = 0, L = 0;
            lControl.GetHSL(out H, out S, out L);
            int Hc = 0, Sc = 0, Lc = 0;
            hsControl.GetHSL(out Hc, out Sc, out Lc);
            // Only lightness comes from the strip, while hue and saturation come from the picker.
            // Example: picker H=160, S=240 and strip L=60 give HSL2RGB(0.667, 1.0, 0.25).
            H = Hc;
            S = Sc;
            SetColor(HSControl.HSL2RGB(H * 1.0 / 240, S * 1.0 / 240, L * 1.0 / 240));
            isUpdating = false;
        }

        private void hsControl_ColorChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            isUpdating = true;
            int H = 0, S = 0, L = 0;
            hsControl.GetHSL(out H, out S, out L);
            int Hc = 0, Sc = 0, Lc = 0;
            lControl.GetHSL(out Hc, out Sc, out Lc);
            // Keeps the strip's lightness but sends it the picker's new hue and saturation. The
            // ColorChanged this fires on lControl is swallowed by the isUpdating guard.
            L = Lc;
            lControl.SetHSL(H, S, L);
            SetColor(HSControl.HSL2RGB(H * 1.0 / 240, S * 1.0 / 240, L * 1.0 / 240));
            isUpdating = false;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 获取颜色
        /// </summary>
        public Color GetColor()
        {
            // Convert.ToInt32 throws on non-numeric text; callers only rule out empty text before
            // calling.
            int R = Convert.ToInt32(this.rEdit.Text);
            int G = Convert.ToInt32(this.gEdit.Text);
            int B = Convert.ToInt32(this.bEdit.Text);
            return Color.FromArgb(R, G, B);
        }

        public void UpdateColor(Color clr)
        {
            isUpdating = true;
            double H = 0, S = 0, L = 0;
            HSControl.RGB2HSL(clr, out H, out S, out L);
            // The picker is always given the fixed lightness 120 (0.5), so only the strip shows
            // the real lightness. The (int) casts truncate, so H=0.999 becomes 239, not 240.
            hsControl.SetHSL((int)(H * 240), (int)(S * 240), 120);
            lControl.SetHSL((int)(H * 240), (int)(S * 240), (int)(L * 240));
            this.rEdit.Text = clr.R.ToString();
            this.gEdit.Text = clr.G.ToString();
            this.bEdit.Text = clr.B.ToString();
            isUpdating = false;
        }

        private Color RalteTec2Color(RalteTec.GeoMap.Color color)
        {
            // White is the fallback when no color is given.
            Color sysColor = Color.White;
            if (color != null)
            {
                byte R = 0, G = 0, B = 0;
                color.GetRGB(out R, out G, out B);
                sysColor = Color.FromArgb(R, G, B);
            }
            return sysColor;
        }
        private int Color2RalteTec(Color color)
        {
            // Without a library this returns number 1; otherwise it returns the library entry
            // nearest to the RGB value.
            int clrNo = 1;
            if (clrLib != null)
            {
                clrNo = clrLib.FindNearColorNoByRgb(color.R, color.G, color.B);
            }
            return clrNo;
        }
        private Color RalteTec2Color(int color)
        {
            // White is returned when there is no library or the number has no entry.
            Color sysColor = Color.White;
            if (clrLib != null)
            {
                RalteTec.GeoMap.Color pColor = clrLib.GetColorByNo(color);
                if (pColor != null)
                {
                    sysColor = Color.FromArgb(pColor.R, pColor.G, pColor.B);
                }
            }
            return sysColor;
        }
        private void SetColor(Color color)
        {
            this.rEdit.Text = color.R.ToString();
            this.gEdit.Text = color.G.ToString();
            this.bEdit.Text = color.B.ToString();
            // Setting the text here re-enters bEdit_EditValueChanged, which returns at once
            // because every caller has already set isUpdating.
            if (ColorChanged != null)
                ColorChanged(this, new EventArgs());
        }
        /// <summary>
        /// 颜色变换通知
        /// </summary>
        public event EventHandler ColorChanged;
        /// <summary>
        /// CMYK
        /// </summary>
        private int CMYKTo100(int b)
        {
            // Integer division truncates: 128 * 100 / 255 = 12800 / 255 = 50.
            return b * 100 / 255;
        }
        #endregion

        #region 界面响应事件

        /// <summary>
        /// Shared by all three spin editors. It cancels any edit whose text is not an integer or
        /// falls outside 0–255. Null or empty values pass, and bEdit_EditValueChanged then ignores
        /// them.
        /// </summary>
        private void bEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string strValue = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(strValue))
                {
                    int value = 0;
                    string text = e.NewValue.ToString();

                    try
                    {
                        value = Convert.ToInt32(text);
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                    if (value < 0 || value > 255)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void bEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            // If any editor is empty, GetColor would fail, so the update is skipped until all
            // three hold values.
            if (string.IsNullOrEmpty(this.rEdit.Text) || string.IsNullOrEmpty(this.gEdit.Text) || string.IsNullOrEmpty(this.bEdit.Text))
                return;

            isUpdating = true;
            Color clr = GetColor();

            double H = 0, S = 0, L = 0;
            HSControl.RGB2HSL(clr, out H, out S, out L);
            // Uses the same split as UpdateColor: the picker gets a fixed lightness of 120 and the
            // strip gets the real one.
            hsControl.SetHSL((int)(H * 240), (int)(S * 240), 120);
            lControl.SetHSL((int)(H * 240), (int)(S * 240), (int)(L * 240));

            // Raised directly rather than through SetColor, because the editors already hold the
            // new text.
            if (ColorChanged != null)
                ColorChanged(this, new EventArgs());
            isUpdating = false;
        }
        #endregion

        #region 成员变量
        private IContainer components;
        private LabelControl labelControl1;
        private SpinEdit rEdit;
        private LabelControl labelControl2;
        private SpinEdit gEdit;
        private LabelControl labelControl3;
        private SpinEdit bEdit;
        private Panel panel1;
        private Panel panel2;
        private HSControl hsControl;
        private LightControl lControl;
        private RalteTec.GeoMap.ColorLibrary clrLib;    //颜色库
        /// <summary>
        /// Set during every programmatic update so that the change events fired by the other views
        /// are ignored.
        /// </summary>
        private bool isUpdating;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.rEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.bEdit = new DevExpress.XtraEditors.SpinEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.rEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(11, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "R:";
            // 
            // rEdit
            // 
            this.rEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rEdit.Location = new System.Drawing.Point(26, 6);
            this.rEdit.Name = "rEdit";
            this.rEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.rEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rEdit.Properties.Mask.EditMask = "f0";
            this.rEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.rEdit.Size = new System.Drawing.Size(58, 21);
            this.rEdit.TabIndex = 1;
            this.rEdit.EditValueChanged += new System.EventHandler(this.bEdit_EditValueChanged);
            this.rEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.bEdit_EditValueChanging);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(120, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "G:";
            // 
            // gEdit
            // 
            this.gEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gEdit.Location = new System.Drawing.Point(138, 6);
            this.gEdit.Name = "gEdit";
            this.gEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.gEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.gEdit.Properties.Mask.EditMask = "f0";
            this.gEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.gEdit.Size = new System.Drawing.Size(58, 21);
            this.gEdit.TabIndex = 3;
            this.gEdit.EditValueChanged += new System.EventHandler(this.bEdit_EditValueChanged);
            this.gEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.bEdit_EditValueChanging);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(232, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(11, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "B:";
            // 
            // bEdit
            // 
            this.bEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bEdit.Location = new System.Drawing.Point(249, 6);
            this.bEdit.Name = "bEdit";
            this.bEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bEdit.Properties.Mask.EditMask = "f0";
            this.bEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.bEdit.Size = new System.Drawing.Size(58, 21);
            this.bEdit.TabIndex = 5;
            this.bEdit.EditValueChanged += new System.EventHandler(this.bEdit_EditValueChanged);
            this.bEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.bEdit_EditValueChanging);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(9, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(279, 157);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel2.Location = new System.Drawing.Point(294, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(32, 157);
            this.panel2.TabIndex = 7;
            // 
            // RGBcolorEditUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.bEdit);
            this.Controls.Add(this.gEdit);
            this.Controls.Add(this.rEdit);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "RGBcolorEditUI";
            this.Size = new System.Drawing.Size(332, 196);
            ((System.ComponentModel.ISupportInitialize)(this.rEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
