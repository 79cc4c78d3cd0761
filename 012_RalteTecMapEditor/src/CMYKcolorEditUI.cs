/*
 * Edits one map color as four base CMYK sliders plus one slider per special color in a color
 * library, showing each channel as a 0–100 percentage while the color stores bytes 0–255. The
 * constructor and RefreshColor build the special-color sliders from the library, stack everything
 * in the scroll panel, then call UpdateColor to load the color's current values. When a slider
 * moves, its handler writes the value back through SetBaseCMYK or SetSpecialColorValue and raises
 * ColorChanged. The shared isUpdating flag keeps value loads from being written back and keeps
 * handlers from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// C、M、Y、K 颜色编辑控件
    /// </summary>
    public class CMYKcolorEditUI : DevExpress.XtraEditors.XtraUserControl
    {
        // C值控件
        private DivColorControl cHDCtrl;

        // M值控件
        private DivColorControl mHDCtrl;

        // Y值控件
        private DivColorControl yHDCtrl;

        // K值控件
        private DivColorControl kHDCtrl;

        // 颜色对象
        private RalteTec.GeoMap.Color clr;







        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.scrollableControl1 = new System.Windows.Forms.ScrollableControl();
            this.SuspendLayout();
            // 
            // scrollableControl1
            // 
            this.scrollableControl1.AutoScroll = true;
            this.scrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.scrollableControl1.Name = "scrollableControl1";
            this.scrollableControl1.Size = new System.Drawing.Size(363, 216);
            this.scrollableControl1.TabIndex = 23;
            this.scrollableControl1.Text = "scrollableControl1";
            // 
            // CMYKcolorEditUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scrollableControl1);
            this.Name = "CMYKcolorEditUI";
            this.Size = new System.Drawing.Size(363, 216);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Docked to fill with AutoScroll on, it hosts every channel slider, so a long list of
        /// special colors can be scrolled.
        /// </summary>
        private System.Windows.Forms.ScrollableControl scrollableControl1;

        #region 成员变量

        // 特殊颜色控件列表
        private List<DivColorControl> spHDCtrlLst = new List<DivColorControl>();

        // 颜色改变事件
        private EventHandler colorChangedHandler;

        // 颜色库
        private RalteTec.GeoMap.ColorLibrary clrLib;

        // 指示是否正在刷新数据
        private bool isUpdating = false;

        #endregion

        #region 属性
        /// <summary>
        /// 颜色改变事件
        /// </summary>
        public event EventHandler ColorChanged
        {
            add
            {
                // Subscribers are kept in colorChangedHandler, which PostChanged invokes after
                // each edit made through a slider.
                colorChangedHandler += value;
            }
            remove
            {
                colorChangedHandler -= value;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="clrLib">颜色库</param>
        /// <param name="color">颜色</param>
        public CMYKcolorEditUI(RalteTec.GeoMap.ColorLibrary clrLib, RalteTec.GeoMap.Color color)
        {
            // InitializeComponent must run first so that scrollableControl1 exists before the
            // sliders are added to it.
            InitializeComponent();
            this.clrLib = clrLib;
            // The constructor ends by calling UpdateColor, which reads this color, so the color
            // must be usable here.
            this.clr = color;

            // 基本色控件
            this.cHDCtrl = new DivColorControl();
            this.cHDCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            // DisplayColor is the swatch in RGB, so cyan is given as (0,255,255); M, Y and K
            // follow the same pattern.
            this.cHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(0, 255, 255);
            this.cHDCtrl.Title = "C" + Plugin.Properties.Resources.String_Concentration + "：";
            this.cHDCtrl.ValueChanged += new EventHandler(cHDCtrl_ValueChanged);

            this.mHDCtrl = new DivColorControl();
            this.mHDCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(255, 0, 255);
            this.mHDCtrl.Title = "M" + Plugin.Properties.Resources.String_Concentration + "：";
            this.mHDCtrl.ValueChanged += new EventHandler(mHDCtrl_ValueChanged);

            this.yHDCtrl = new DivColorControl();
            this.yHDCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.yHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(255, 255, 0);
            this.yHDCtrl.Title = "Y" + Plugin.Properties.Resources.String_Concentration + "：";
            this.yHDCtrl.ValueChanged += new EventHandler(yHDCtrl_ValueChanged);

            this.kHDCtrl = new DivColorControl();
            this.kHDCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.kHDCtrl.DisplayColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.kHDCtrl.Title = "K" + Plugin.Properties.Resources.String_Concentration + "：";
            this.kHDCtrl.ValueChanged += new EventHandler(kHDCtrl_ValueChanged);

            // 特殊色
            if (this.clrLib != null)
            {
                int count = this.clrLib.SpecialColorCount;
                for (int i = 0; i < count; i++)
                {
                    byte c = 0;
                    byte m = 0;
                    byte y = 0;
                    byte k = 0;

                    byte r = 0;
                    byte g = 0;
                    byte b = 0;

                    // Each special color is defined in CMYK by the library and converted to RGB
                    // only to draw its swatch.
                    this.clrLib.GetSpecialColor(i, out c, out m, out y, out k);
                    this.clrLib.CmykToRgb(c, m, y, k, out r, out g, out b);

                    DivColorControl spCtrl = new DivColorControl();
                    spCtrl.Dock = System.Windows.Forms.DockStyle.Top;
                    spCtrl.DisplayColor = System.Drawing.Color.FromArgb(r, g, b);
                    // The title carries the zero-based index i, which is also the slider's
                    // position in spHDCtrlLst.
                    spCtrl.Title = Plugin.Properties.Resources.String_SpecialColor + i + "：";
                    spCtrl.ValueChanged += new EventHandler(spCtrl_ValueChanged);

                    this.spHDCtrlLst.Add(spCtrl);
                }
            }

            this.scrollableControl1.Controls.Clear();
            // WinForms lays out Dock=Top controls so that the last one added sits at the top.
            // Adding the special sliders in reverse, then K, Y, M and C, shows C, M, Y, K, special
            // 0, special 1 and so on from top to bottom.
            for (int i = 0; i < this.spHDCtrlLst.Count; i++)
            {
                this.scrollableControl1.Controls.Add(this.spHDCtrlLst[this.spHDCtrlLst.Count - i - 1]);
            }
            this.scrollableControl1.Controls.Add(this.kHDCtrl);
            this.scrollableControl1.Controls.Add(this.yHDCtrl);
            this.scrollableControl1.Controls.Add(this.mHDCtrl);
            this.scrollableControl1.Controls.Add(this.cHDCtrl);

            UpdateColor();
        }
        #endregion

        #region 开放方法
        /// <summary>
        /// 更新颜色
        /// </summary>
        public void UpdateColor()
        {
            // The Value assignments below raise ValueChanged, and the handlers skip their work
            // while this flag is set. Otherwise the loaded values would be written back into the
            // color and ColorChanged would fire.
            isUpdating = true;
            byte c = 0;
            byte m = 0;
            byte y = 0;
            byte k = 0;
            this.clr.GetBaseCMYK(out c, out m, out y, out k);
            // Integer division truncates when converting a byte to a percentage. For example,
            // 128*100/255 = 50 and 255 gives 100.
            this.cHDCtrl.Value = c * 100 / 255;
            this.mHDCtrl.Value = m * 100 / 255;
            this.yHDCtrl.Value = y * 100 / 255;
            this.kHDCtrl.Value = k * 100 / 255;

            // Special values are loaded only when the color has no more special channels than
            // there are sliders. If the color has 3 and the library has 2, every special slider
            // keeps its previous value, while the base sliders are still refreshed.
            if (this.clr.SpecialColorCount <= this.spHDCtrlLst.Count)
            {
                int spCount = this.clr.SpecialColorCount;
                for (int i = 0; i < spCount; i++)
                {
                    byte v = this.clr.GetSpecialColorValue(i);
                    this.spHDCtrlLst[i].Value = v * 100 / 255;
                }
            }
            isUpdating = false;
        }

        /// <summary>
        /// 刷新颜色
        /// </summary>
        public void RefreshColor()
        {
            // This rebuilds the special sliders for the library's current special colors and keeps
            // the four base sliders. Each old slider is unhooked and disposed before the list is
            // cleared.
            this.scrollableControl1.Controls.Clear();
            foreach (DivColorControl oldCtrl in this.spHDCtrlLst)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the subscription added at creation.
                oldCtrl.ValueChanged -= new EventHandler(spCtrl_ValueChanged);
                oldCtrl.Dispose();
            }
            this.spHDCtrlLst.Clear();
            if (this.clrLib != null)
            {
                int count = this.clrLib.SpecialColorCount;
                for (int i = 0; i < count; i++)
                {
                    byte c = 0;
                    byte m = 0;
                    byte y = 0;
                    byte k = 0;

                    byte r = 0;
                    byte g = 0;
                    byte b = 0;

                    this.clrLib.GetSpecialColor(i, out c, out m, out y, out k);
                    this.clrLib.CmykToRgb(c, m, y, k, out r, out g, out b);

                    DivColorControl spCtrl = new DivColorControl();
                    spCtrl.Dock = System.Windows.Forms.DockStyle.Top;
                    spCtrl.DisplayColor = System.Drawing.Color.FromArgb(r, g, b);
                    spCtrl.Title = Plugin.Properties.Resources.String_SpecialColor + i + "：";
                    spCtrl.ValueChanged += new EventHandler(spCtrl_ValueChanged);

                    this.spHDCtrlLst.Add(spCtrl);
                }
            }

            this.scrollableControl1.Controls.Clear();
            for (int i = 0; i < this.spHDCtrlLst.Count; i++)
            {
                this.scrollableControl1.Controls.Add(this.spHDCtrlLst[this.spHDCtrlLst.Count - i - 1]);
            }
            this.scrollableControl1.Controls.Add(this.kHDCtrl);
            this.scrollableControl1.Controls.Add(this.yHDCtrl);
            this.scrollableControl1.Controls.Add(this.mHDCtrl);
            this.scrollableControl1.Controls.Add(this.cHDCtrl);

            UpdateColor();
        }
        #endregion

        #region 控件内部事件
        /// <summary>
        /// C值控件发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            // The guard ignores events caused by UpdateColor and stops any nested slider change
            // from running while this edit is still being applied.
            if (isUpdating == false)
            {
                isUpdating = true;
                // All four base channels are written from their sliders, not only the channel
                // whose slider changed.
                SetBaseCMYK();
                PostChanged();
                isUpdating = false;
            }
        }

        /// <summary>
        /// M值控件发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating == false)
            {
                isUpdating = true;
                SetBaseCMYK();
                PostChanged();
                isUpdating = false;
            }
        }

        /// <summary>
        /// Y值控件发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void yHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating == false)
            {
                isUpdating = true;
                SetBaseCMYK();
                PostChanged();
                isUpdating = false;
            }
        }

        /// <summary>
        /// K值控件发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void kHDCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating == false)
            {
                isUpdating = true;
                SetBaseCMYK();
                PostChanged();
                isUpdating = false;
            }
        }

        /// <summary>
        /// 特殊值控件发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void spCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (isUpdating == false)
            {
                isUpdating = true;
                // A sender that is not a DivColorControl leaves the color unchanged and raises no
                // event.
                DivColorControl spCtrl = sender as DivColorControl;
                if (spCtrl != null)
                {
                    int index = GetSpCtrlIndex(spCtrl);
                    // Percent to byte rounds up, so 50% becomes ceil(127.5) = 128. UpdateColor
                    // then maps 128 back to 50, and the round trip is stable.
                    clr.SetSpecialColorValue(index, (byte)Math.Ceiling((spCtrl.Value * 255) / 100.0));
                    PostChanged();
                }
                isUpdating = false;
            }
        }

        /// <summary>
        /// 获取当前特殊值控件在集合中的位置
        /// </summary>
        /// <param name="spCtrl"></param>
        /// <returns></returns>
        int GetSpCtrlIndex(DivColorControl spCtrl)
        {
            // The search compares references and returns -1 for a null argument or a control that
            // is not in the list.
            int index = -1;
            if (spCtrl != null)
            {
                for (int i = 0; i < this.spHDCtrlLst.Count; i++)
                {
                    if (this.spHDCtrlLst[i] == spCtrl)
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// 发布颜色发生改变事件
        /// </summary>
        void PostChanged()
        {
            // A null handler means there are no subscribers. Otherwise the event is raised with
            // this control as sender and empty args.
            if (colorChangedHandler != null)
            {
                colorChangedHandler(this, new EventArgs());
            }
        }

        /// <summary>
        /// 设置CMYK
        /// </summary>
        void SetBaseCMYK()
        {
            // Rounding up here makes percent-to-byte-to-percent return the same value after
            // UpdateColor's truncation. For example, 1% gives ceil(2.55) = 3, then 3*100/255 = 1,
            // and 99% gives 253, which maps back to 99. The range 0–100 maps to 0–255.
            byte c = (byte)Math.Ceiling((this.cHDCtrl.Value * 255) / 100.0);
            byte m = (byte)Math.Ceiling((this.mHDCtrl.Value * 255) / 100.0);
            byte y = (byte)Math.Ceiling((this.yHDCtrl.Value * 255) / 100.0);
            byte k = (byte)Math.Ceiling((this.kHDCtrl.Value * 255) / 100.0);
            this.clr.SetBaseCMYK(c, m, y, k);
        }
        #endregion
    }
}
