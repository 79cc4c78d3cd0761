/*
 * Dialog that collects smoothing settings: one of four curve types chosen by mutually exclusive
 * check boxes, a radius (step) typed into a text box, and a half-segment flag. The caller sets
 * SetDistance and Radius, and each call runs ReCalcRadius, so the shown radius is raised when
 * distance divided by radius would exceed maxNum. On OK the typed radius is parsed and checked
 * against the same limit; if it passes, the checked box sets SmoothType and the dialog closes with
 * DialogResult.OK. The isUpdating flag stops the check-box handlers from re-entering each other.
 */
namespace RalteTec.MapEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using RalteTec.MapEditor.Plugin.Properties;
    using RalteTec.PlugUtility;

    /// <summary> 参数化圆滑参数设置对话框
    /// </summary>
    public class SmoothParams : XtraForm
    {
        // 最大放大倍数
        private const int maxNum = 4096;
        /// <summary>
        /// Holds 0 to 3 as listed on SmoothType; OK copies the checked box into it.
        /// </summary>
        private int smoothType = 2;
        /// <summary>
        /// Length that the radius is measured against; ReCalcRadius and IsValidRadius skip the
        /// limit while it is zero or negative.
        /// </summary>
        private double distance = 1.0;
        private double radius = 0.001; // 默认一个最小的值0.001米

        /// <summary> 构造函数

        /// 初始化窗体，并初始化控件为默认值
        /// </summary>
        public SmoothParams()
        {
            InitializeComponent();
        }

        /// <summary> 圆滑半径

        /// 默认为最小步长(0.001米)
        /// </summary>
        public double Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                textEdit_Step.EditValue = radius;

                // Runs after the text box is filled, so a radius below the limit is replaced both
                // in the field and on screen.
                ReCalcRadius();
            }
        }

        /// <summary> 半段圆滑

        /// 默认为不半段
        /// </summary>
        public bool Segment
        {
            get { return segment; }
            set
            {
                segment = value;
                checkEdit_IA.Checked = segment;
            }
        }

        /// <summary> 圆滑类型

        /// 0    两点贝塞儿曲线
        /// 1    三点贝塞儿曲线
        /// 2    任意拐角三点贝塞耳曲线
        /// 3    任意拐角三点贝塞耳增点曲线
        /// </summary>
        public int SmoothType
        {
            get { return smoothType; }
            set
            {
                smoothType = value;
                switch (smoothType)
                {
                    case 0:
                        // Each handler checks its own box and clears the other three, so calling
                        // it moves the check to the chosen type. A value outside 0 to 3 is stored
                        // without changing any box.
                        checkEdit_TowBizer_CheckedChanged(checkEdit_TowBizer, EventArgs.Empty);
                        break;
                    case 1:
                        checkEdit_ThreeBizer_CheckedChanged(checkEdit_ThreeBizer, EventArgs.Empty);
                        break;
                    case 2:
                        checkEdit_ThreeB_CheckedChanged(checkEdit_ThreeB, EventArgs.Empty);
                        break;
                    case 3:
                        checkEdit_ThreeBizerInsert_CheckedChanged(checkEdit_ThreeBizerInsert, EventArgs.Empty);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary> 放大实际图元范围到屏幕

        /// </summary>
        public void SetDistance(double distance)
        {
            this.distance = distance;

            ReCalcRadius();
        }

        #region 界面处理

        private void checkEdit_TowBizer_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked below raises CheckedChanged on the other boxes; this flag makes
            // those nested calls return at once. Clicking the checked box again re-checks it, so
            // one type stays selected.
            if (!isUpdating)
            {
                isUpdating = true;

                checkEdit_TowBizer.Checked = true;
                checkEdit_ThreeBizer.Checked = false;
                checkEdit_ThreeB.Checked = false;
                checkEdit_ThreeBizerInsert.Checked = false;

                isUpdating = false;
            }
        }

        private void checkEdit_ThreeBizer_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_TowBizer.Checked = false;
                checkEdit_ThreeBizer.Checked = true;
                checkEdit_ThreeB.Checked = false;
                checkEdit_ThreeBizerInsert.Checked = false;

                isUpdating = false;
            }
        }

        private void checkEdit_ThreeB_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_TowBizer.Checked = false;
                checkEdit_ThreeBizer.Checked = false;
                checkEdit_ThreeB.Checked = true;
                checkEdit_ThreeBizerInsert.Checked = false;

                isUpdating = false;
            }
        }

        private void checkEdit_ThreeBizerInsert_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_TowBizer.Checked = false;
                checkEdit_ThreeBizer.Checked = false;
                checkEdit_ThreeB.Checked = false;
                checkEdit_ThreeBizerInsert.Checked = true;

                isUpdating = false;
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // If the text cannot be parsed, the exception is swallowed and the previous radius
                // is kept.
                radius = Convert.ToDouble(textEdit_Step.Text);
            }
            catch
            {
            }

            // When the limit is broken, the dialog stays open. ReCalcRadius raises the radius to
            // distance / maxNum and rewrites the text box.
            if (!IsValidRadius())
            {
                XMessageBox.Information(Resources.String_StepTooMin);
                ReCalcRadius();
                return;
            }

            // The check-box handlers allow only one box to be checked, so at most one of these
            // branches runs. If none is checked, smoothType keeps its earlier value.
            if (checkEdit_TowBizer.Checked)
            {
                smoothType = 0;
            }

            if (checkEdit_ThreeBizer.Checked)
            {
                smoothType = 1;
            }

            if (checkEdit_ThreeB.Checked)
            {
                smoothType = 2;
            }

            if (checkEdit_ThreeBizerInsert.Checked)
            {
                smoothType = 3;
            }

            Segment = checkEdit_IA.Checked;

            // Setting DialogResult closes a modal form. This is the only path that returns OK.
            DialogResult = DialogResult.OK;
        }
        #endregion 界面处理

        #region 边界处理

        private void ReCalcRadius()
        {
            // Example: distance 10 and radius 0.001 give 10000, which is above 4096. The radius
            // becomes 10 / 4096 ≈ 0.002441 and is shown as "0.002441".
            if (distance > 0 && radius > 0)
            {
                var temp = distance / radius;

                if (temp > maxNum)
                {
                    // The smallest radius allowed is distance / maxNum, so distance / radius can
                    // be at most maxNum.
                    radius = distance / maxNum;
                    textEdit_Step.Text = radius.ToString("F6");
                }
            }
        }

        private bool IsValidRadius()
        {
            var ret = true;

            // Uses the same test as ReCalcRadius but only reports the result. A zero or negative
            // distance or radius counts as valid.
            if (distance > 0 && radius > 0)
            {
                var temp = distance / radius;
                if (temp > maxNum)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion 边界处理

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SmoothParams));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_ThreeBizerInsert = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ThreeB = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ThreeBizer = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_TowBizer = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Step = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_IA = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThreeBizerInsert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThreeB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThreeBizer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TowBizer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Step.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IA.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkEdit_ThreeBizerInsert);
            this.groupBox1.Controls.Add(this.checkEdit_ThreeB);
            this.groupBox1.Controls.Add(this.checkEdit_ThreeBizer);
            this.groupBox1.Controls.Add(this.checkEdit_TowBizer);
            this.groupBox1.Name = "groupBox1";
            // 
            // checkEdit_ThreeBizerInsert
            // 
            resources.ApplyResources(this.checkEdit_ThreeBizerInsert, "checkEdit_ThreeBizerInsert");
            this.checkEdit_ThreeBizerInsert.Name = "checkEdit_ThreeBizerInsert";
            this.checkEdit_ThreeBizerInsert.Properties.AllowFocused = false;
            this.checkEdit_ThreeBizerInsert.Properties.AutoWidth = true;
            this.checkEdit_ThreeBizerInsert.Properties.Caption = resources.GetString("checkEdit_ThreeBizerInsert.Properties.Caption");
            this.checkEdit_ThreeBizerInsert.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_ThreeBizerInsert.CheckedChanged += new System.EventHandler(this.checkEdit_ThreeBizerInsert_CheckedChanged);
            // 
            // checkEdit_ThreeB
            // 
            resources.ApplyResources(this.checkEdit_ThreeB, "checkEdit_ThreeB");
            this.checkEdit_ThreeB.Name = "checkEdit_ThreeB";
            this.checkEdit_ThreeB.Properties.AllowFocused = false;
            this.checkEdit_ThreeB.Properties.AutoWidth = true;
            this.checkEdit_ThreeB.Properties.Caption = resources.GetString("checkEdit_ThreeB.Properties.Caption");
            this.checkEdit_ThreeB.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_ThreeB.CheckedChanged += new System.EventHandler(this.checkEdit_ThreeB_CheckedChanged);
            // 
            // checkEdit_ThreeBizer
            // 
            resources.ApplyResources(this.checkEdit_ThreeBizer, "checkEdit_ThreeBizer");
            this.checkEdit_ThreeBizer.Name = "checkEdit_ThreeBizer";
            this.checkEdit_ThreeBizer.Properties.AllowFocused = false;
            this.checkEdit_ThreeBizer.Properties.AutoWidth = true;
            this.checkEdit_ThreeBizer.Properties.Caption = resources.GetString("checkEdit_ThreeBizer.Properties.Caption");
            this.checkEdit_ThreeBizer.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_ThreeBizer.CheckedChanged += new System.EventHandler(this.checkEdit_ThreeBizer_CheckedChanged);
            // 
            // checkEdit_TowBizer
            // 
            resources.ApplyResources(this.checkEdit_TowBizer, "checkEdit_TowBizer");
            this.checkEdit_TowBizer.Name = "checkEdit_TowBizer";
            this.checkEdit_TowBizer.Properties.AllowFocused = false;
            this.checkEdit_TowBizer.Properties.AutoWidth = true;
            this.checkEdit_TowBizer.Properties.Caption = resources.GetString("checkEdit_TowBizer.Properties.Caption");
            this.checkEdit_TowBizer.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_TowBizer.CheckedChanged += new System.EventHandler(this.checkEdit_TowBizer_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textEdit_Step
            // 
            resources.ApplyResources(this.textEdit_Step, "textEdit_Step");
            this.textEdit_Step.Name = "textEdit_Step";
            this.textEdit_Step.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Step.Properties.Mask.MaskType")));
            // 
            // checkEdit_IA
            // 
            resources.ApplyResources(this.checkEdit_IA, "checkEdit_IA");
            this.checkEdit_IA.Name = "checkEdit_IA";
            this.checkEdit_IA.Properties.AllowFocused = false;
            this.checkEdit_IA.Properties.AutoWidth = true;
            this.checkEdit_IA.Properties.Caption = resources.GetString("checkEdit_IA.Properties.Caption");
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // SmoothParams
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.checkEdit_IA);
            this.Controls.Add(this.textEdit_Step);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmoothParams";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThreeBizerInsert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThreeB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ThreeBizer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TowBizer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Step.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IA.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 控件属性
        private IContainer components;
        private GroupControl groupBox1;
        private CheckEdit checkEdit_ThreeBizerInsert;
        private CheckEdit checkEdit_ThreeB;
        private CheckEdit checkEdit_ThreeBizer;
        private CheckEdit checkEdit_TowBizer;
        private LabelControl label1;
        private TextEdit textEdit_Step;
        private CheckEdit checkEdit_IA;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        #endregion 控件属性

        #region 变量属性

        private bool segment;
        /// <summary>
        /// Is true while a check-box handler is changing the boxes, which blocks the CheckedChanged
        /// events it triggers.
        /// </summary>
        private bool isUpdating;
        #endregion 变量属性
    }
}
