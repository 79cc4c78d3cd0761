/*
 * Hosts an HtmlAnnControl as a modal dialog for entering a text annotation, and exposes the
 * control's settings as pass-through properties. Each constructor docks the control to fill the
 * form, shows its OK and Cancel buttons and routes their clicks to this form's handlers. The rich
 * edit events are attached only once the form is first shown. OK closes the dialog with
 * DialogResult.OK only after the text and size checks pass, so a caller that gets an OK result
 * reads non-empty text and a positive font size, width and height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    public partial class HtmlAnnForm : DevExpress.XtraEditors.XtraForm
    {
        // 文本标注界面
        private HtmlAnnControl annControl = null; // 文本标注界面控件

        #region 初始化

        public HtmlAnnForm()
        {
            InitializeComponent();

            // 获取控件
            annControl = new HtmlAnnControl();
            // Fill docking lets the control take the whole client area, because the designer adds
            // no other controls to the form.
            annControl.Dock = DockStyle.Fill;
            Controls.Add(annControl);

            annControl.simpleButton_Cancel.Visible = true;
            annControl.simpleButton_OK.Visible = true;
            // Enter and Escape press these buttons, so closing from the keyboard goes through the
            // same handlers and the same OK checks.
            this.AcceptButton = annControl.simpleButton_OK;
            this.CancelButton = annControl.simpleButton_Cancel;

            // 添加事件响应
            annControl.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            annControl.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
        }

        /// <summary>
        /// Builds the same layout and button wiring as the parameterless constructor.
        /// </summary>
        public HtmlAnnForm(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoMap.MapLayer layer)
        {
            InitializeComponent();

            // 获取控件
            annControl = new HtmlAnnControl();
            annControl.Dock = DockStyle.Fill;
            Controls.Add(annControl);

            annControl.simpleButton_Cancel.Visible = true;
            annControl.simpleButton_OK.Visible = true;
            this.AcceptButton = annControl.simpleButton_OK;
            this.CancelButton = annControl.simpleButton_Cancel;

            // 添加事件响应
            annControl.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            annControl.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 标注文本
        /// </summary>
        public string HtmlText
        {
            // Each property reads and writes the hosted control directly, so values set before
            // ShowDialog appear in the editor and values read afterwards reflect the user's edits.
            get { return annControl.HtmlText; }
            set { annControl.HtmlText = value; }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public double FontSize
        {
            get { return annControl.FontSize; }
            set { annControl.FontSize = value; }
        }

        /// <summary>
        /// 字间距
        /// </summary>
        public double FontGap
        {
            get { return annControl.FontGap; }
            set { annControl.FontGap = value; }
        }

        /// <summary>
        /// 版面宽度
        /// </summary>
        public double AnnWidth
        {
            get { return annControl.AnnWidth; }
            set { annControl.AnnWidth = value; }
        }

        /// <summary>
        /// 版面高度
        /// </summary>
        public double AnnHeight
        {
            get { return annControl.AnnHeight; }
            set { annControl.AnnHeight = value; }
        }

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BKColor
        {
            get { return annControl.BKColor; }
            set { annControl.BKColor = value; }
        }

        /// <summary>
        /// 是否水平排列
        /// </summary>
        public bool Horizontal
        {
            get { return annControl.Horizontal; }
            set { annControl.Horizontal = value; }
        }

        #endregion

        #region 事件

        // 窗口加载完毕
        private void HtmlAnnForm_Shown(object sender, System.EventArgs e)
        {
            // Shown fires once, the first time the form is displayed, so the rich edit handlers
            // are attached then and not during construction.
            annControl.AddRichEditEvent();
        }

        // 按钮：取消
        void simpleButton_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closing a modal dialog makes ShowDialog return Cancel, and the properties can still
            // be read afterwards.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        // 按钮：确定
        void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
             // The checks run in order and the first failure shows its message and returns without
             // setting DialogResult, so the dialog stays open for correction. For example, empty
             // text with font size 0 reports only the empty-text message.
             if (annControl.richEditControl1.Text.Length == 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_AnnTextNotEmpty);
                return;
            }
            // Zero and negative values are rejected alike, and the width and height checks below
            // follow the same rule.
            if (FontSize <= 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_AnnFontSizeIncorrect);
                return;
            }
            if (AnnWidth <= 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_AnnLayoutWidthIncorrect);
                return;
            }
            if (AnnHeight <= 0)
            {
                RalteTec.PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_AnnLayoutHeightIncorrect);
                return;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
