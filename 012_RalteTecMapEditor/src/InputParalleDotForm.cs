/*
 * Dialog that takes three corner points of a parallelogram and offers the three possible fourth
 * corners for the user to pick. The constructor seeds the three coordinate pairs. The first click
 * on btnLastDot validates the points, locks the boxes and fills dot4s and the combo box with the
 * candidates. The next click unlocks everything again. Dot1 to Dot3 re-parse the text boxes on
 * every read, while Dot4 and Index read the combo selection against dot4s, which callers read
 * after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 输入平行四边形点编辑窗体类
    /// <remarks>该窗体用于输入自适应平行四边形的前3个点坐标，计算出第4个点的坐标</remarks>
    /// </summary>
    public class InputParalleDotForm : XtraForm
    {
        private IContainer components;
        private GroupControl groupControl1;
        private TextEdit textEditPnt1Y;
        private TextEdit textEditPnt1X;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private GroupControl groupControl2;
        private TextEdit textEditPnt2Y;
        private TextEdit textEditPnt2X;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private GroupControl groupControl3;
        private TextEdit textEditPnt3Y;
        private TextEdit textEditPnt3X;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private ComboBoxEdit comboBoxEditPnt4;
        private SimpleButton btnLastDot;
        /// <summary>
        /// Candidate fourth corners, stored in the same order as the combo items so a combo index
        /// selects the same point here; empty until the first successful computation.
        /// </summary>
        private List<Dot> dot4s = new List<Dot>();

        /// <summary>
        /// 构造输入平行四边形点编辑窗体
        /// </summary>
        /// <param name="x">第1个点的x坐标(文本坐标框中显示的值)</param>
        /// <param name="y">第1个点的y坐标(文本坐标框中显示的值)</param>
        public InputParalleDotForm(double x, double y)
        {
            // Seeds three points that are not on one line: with x=0, y=0 they are (0,0), (10,0)
            // and (15,5), which pass every check in btnLastDot_Click.
            InitializeComponent();
            textEditPnt1X.EditValue = x;
            textEditPnt1Y.EditValue = y;
            textEditPnt2X.EditValue = x + 10;
            textEditPnt2Y.EditValue = y;
            textEditPnt3X.EditValue = x + 15;
            textEditPnt3Y.EditValue = y + 5;
        }

        /// <summary>
        /// 获取第1个点坐标
        /// </summary>
        public Dot Dot1
        {
            get
            {
                // Parses the current box text on every read, so the value follows edits; typed
                // changes that do not parse as numbers are cancelled by
                // textEdit_EditValueChanging.
                return new Dot(Convert.ToDouble(textEditPnt1X.Text), Convert.ToDouble(textEditPnt1Y.Text));
            }
        }

        /// <summary>
        /// 获取第2个点坐标
        /// </summary>
        public Dot Dot2
        {
            get
            {
                return new Dot(Convert.ToDouble(textEditPnt2X.Text), Convert.ToDouble(textEditPnt2Y.Text));
            }
        }

        /// <summary>
        /// 获取第3个点坐标
        /// </summary>
        public Dot Dot3
        {
            get
            {
                return new Dot(Convert.ToDouble(textEditPnt3X.Text), Convert.ToDouble(textEditPnt3Y.Text));
            }
        }

        /// <summary>
        /// 获取第4个点坐标
        /// </summary>
        public Dot Dot4
        {
            get
            {
                // Before the first computation dot4s is empty and null is returned; otherwise a
                // new Dot copied from the selected candidate is returned, so callers cannot alter
                // the list.
                if (dot4s.Count > 0)
                {
                    return new Dot(dot4s[comboBoxEditPnt4.SelectedIndex].X, dot4s[comboBoxEditPnt4.SelectedIndex].Y);
                }
                return null;
            }
        }

        /// <summary>
        /// 控制Dot4对应的数组下标
        /// </summary>
        public int Index
        {
            get
            {
                // Position of the chosen candidate in dot4s; btnLastDot_Click sets it to 0 when
                // the candidates are filled in.
                return comboBoxEditPnt4.SelectedIndex;
            }
        }

        /// <summary>
        /// 文本框判断输入值是否为数值事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            TextEdit te = sender as TextEdit;
            try
            {
                // The change is cancelled when the new value cannot be parsed as a number.
                Convert.ToDouble(Convert.ToString(e.NewValue));
            }
            catch
            {
                // Cancelling keeps the previous value in the box instead of the text that failed
                // to convert.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 点击最后一个点按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLastDot_Click(object sender, EventArgs e)
        {
            // The enabled state of the first box works as the mode flag: enabled means points are
            // being entered and this click computes, disabled means candidates are shown and this
            // click resets.
            if (textEditPnt1X.Enabled)
            {
                // Each rejected case reports the problem, focuses a box to correct and returns
                // with nothing changed.
                if (Dot1.X == Dot2.X && Dot1.Y == Dot2.Y)
                {
                    XMessageBox.Information(string.Format(Resources.String_DotABOverlap, 1, 2));
                    textEditPnt1X.Focus();
                    return;
                }
                else if (Dot1.X == Dot3.X && Dot1.Y == Dot3.Y)
                {
                    XMessageBox.Information(string.Format(Resources.String_DotABOverlap, 1, 3));
                    textEditPnt1X.Focus();
                    return;
                }
                else if (Dot2.X == Dot3.X && Dot2.Y == Dot3.Y)
                {
                    XMessageBox.Information(string.Format(Resources.String_DotABOverlap, 2, 3));
                    textEditPnt2X.Focus();
                    return;
                }
                else if (Dot1.X == Dot2.X && Dot1.X == Dot3.X)
                {
                    XMessageBox.Information(Resources.String_ThreeDotOnOneLine);
                    textEditPnt1X.Focus();
                    return;
                }
                else if (Dot1.Y == Dot2.Y && Dot1.Y == Dot3.Y)
                {
                    XMessageBox.Information(Resources.String_ThreeDotOnOneLine);
                    textEditPnt1X.Focus();
                    return;
                }
                else if ((Dot3.Y - Dot2.Y) * (Dot2.X - Dot1.X) == (Dot2.Y - Dot1.Y) * (Dot3.X - Dot2.X))
                {
                    XMessageBox.Information(Resources.String_ThreeDotOnOneLine);
                    textEditPnt1X.Focus();
                    return;
                }
                // Locking the inputs keeps Dot1 to Dot3 fixed while the candidates are shown, and
                // enabling OK lets the user accept one.
                textEditPnt1X.Enabled = false;
                textEditPnt1Y.Enabled = false;
                textEditPnt2X.Enabled = false;
                textEditPnt2Y.Enabled = false;
                textEditPnt3X.Enabled = false;
                textEditPnt3Y.Enabled = false;
                btnOK.Enabled = true;

                // Each candidate is the sum of two points minus the third: index 0 is opposite
                // point 2, index 1 opposite point 1, index 2 opposite point 3. With (0,0), (10,0),
                // (15,5) they are (5,5), (25,5) and (-5,-5). dot is a scratch value; every stored
                // candidate is a new Dot.
                dot4s.Clear();
                Dot dot = new Dot();
                dot.X = Dot3.X + (Dot1.X - Dot2.X);
                dot.Y = Dot3.Y + (Dot1.Y - Dot2.Y);
                dot4s.Add(new Dot(dot.X, dot.Y));
                dot.X = Dot3.X - (Dot1.X - Dot2.X);
                dot.Y = Dot3.Y - (Dot1.Y - Dot2.Y);
                dot4s.Add(new Dot(dot.X, dot.Y));
                dot.X = Dot1.X + (Dot2.X - Dot3.X);
                dot.Y = Dot1.Y + (Dot2.Y - Dot3.Y);
                dot4s.Add(new Dot(dot.X, dot.Y));
                comboBoxEditPnt4.Enabled = true;
                // Items are appended in dot4s order; the reset branch clears them, so each
                // computation adds to an empty list.
                comboBoxEditPnt4.Properties.Items.Add("X=" + dot4s[0].X + ",Y=" + dot4s[0].Y);
                comboBoxEditPnt4.Properties.Items.Add("X=" + dot4s[1].X + ",Y=" + dot4s[1].Y);
                comboBoxEditPnt4.Properties.Items.Add("X=" + dot4s[2].X + ",Y=" + dot4s[2].Y);
                // Selecting index 0 lets Dot4 return a candidate at once.
                comboBoxEditPnt4.SelectedIndex = 0;
                btnLastDot.Text = Resources.String_ReInput;
            }
            else
            {
                // Unlocks the inputs, disables OK, clears and disables the candidate list, and
                // restores the button caption so the next click computes again.
                textEditPnt1X.Enabled = true;
                textEditPnt1Y.Enabled = true;
                textEditPnt2X.Enabled = true;
                textEditPnt2Y.Enabled = true;
                textEditPnt3X.Enabled = true;
                textEditPnt3Y.Enabled = true;
                btnOK.Enabled = false;
                comboBoxEditPnt4.Properties.Items.Clear();
                comboBoxEditPnt4.Enabled = false;
                textEditPnt1X.Focus();
                btnLastDot.Text = Resources.String_Dot + "4";
            }
        }

        /// <summary>
        /// 确定按钮消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; the caller then reads Dot1 to
            // Dot4 and Index.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and texts come from the form's resources. Every coordinate box gets its mask type
        /// from resources and shares textEdit_EditValueChanging. The combo hides its text editor so
        /// only listed candidates can be picked. btnCancel and CancelButton both give the Cancel
        /// result.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputParalleDotForm));
            groupControl1 = new GroupControl();
            textEditPnt1Y = new TextEdit();
            textEditPnt1X = new TextEdit();
            labelControl2 = new LabelControl();
            labelControl1 = new LabelControl();
            groupControl2 = new GroupControl();
            textEditPnt2Y = new TextEdit();
            textEditPnt2X = new TextEdit();
            labelControl4 = new LabelControl();
            labelControl3 = new LabelControl();
            groupControl3 = new GroupControl();
            textEditPnt3Y = new TextEdit();
            textEditPnt3X = new TextEdit();
            labelControl6 = new LabelControl();
            labelControl5 = new LabelControl();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            comboBoxEditPnt4 = new ComboBoxEdit();
            btnLastDot = new SimpleButton();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)textEditPnt1Y.Properties).BeginInit();
            ((ISupportInitialize)textEditPnt1X.Properties).BeginInit();
            ((ISupportInitialize)groupControl2).BeginInit();
            groupControl2.SuspendLayout();
            ((ISupportInitialize)textEditPnt2Y.Properties).BeginInit();
            ((ISupportInitialize)textEditPnt2X.Properties).BeginInit();
            ((ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((ISupportInitialize)textEditPnt3Y.Properties).BeginInit();
            ((ISupportInitialize)textEditPnt3X.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEditPnt4.Properties).BeginInit();
            SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(textEditPnt1Y);
            groupControl1.Controls.Add(textEditPnt1X);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(labelControl1);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // textEditPnt1Y
            // 
            resources.ApplyResources(textEditPnt1Y, "textEditPnt1Y");
            textEditPnt1Y.Name = "textEditPnt1Y";
            textEditPnt1Y.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEditPnt1Y.Properties.Mask.MaskType");
            textEditPnt1Y.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
            // 
            // textEditPnt1X
            // 
            resources.ApplyResources(textEditPnt1X, "textEditPnt1X");
            textEditPnt1X.Name = "textEditPnt1X";
            textEditPnt1X.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEditPnt1X.Properties.Mask.MaskType");
            textEditPnt1X.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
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
            // groupControl2
            // 
            groupControl2.Controls.Add(textEditPnt2Y);
            groupControl2.Controls.Add(textEditPnt2X);
            groupControl2.Controls.Add(labelControl4);
            groupControl2.Controls.Add(labelControl3);
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Name = "groupControl2";
            // 
            // textEditPnt2Y
            // 
            resources.ApplyResources(textEditPnt2Y, "textEditPnt2Y");
            textEditPnt2Y.Name = "textEditPnt2Y";
            textEditPnt2Y.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEditPnt2Y.Properties.Mask.MaskType");
            textEditPnt2Y.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
            // 
            // textEditPnt2X
            // 
            resources.ApplyResources(textEditPnt2X, "textEditPnt2X");
            textEditPnt2X.Name = "textEditPnt2X";
            textEditPnt2X.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEditPnt2X.Properties.Mask.MaskType");
            textEditPnt2X.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // groupControl3
            // 
            groupControl3.Controls.Add(textEditPnt3Y);
            groupControl3.Controls.Add(textEditPnt3X);
            groupControl3.Controls.Add(labelControl6);
            groupControl3.Controls.Add(labelControl5);
            resources.ApplyResources(groupControl3, "groupControl3");
            groupControl3.Name = "groupControl3";
            // 
            // textEditPnt3Y
            // 
            resources.ApplyResources(textEditPnt3Y, "textEditPnt3Y");
            textEditPnt3Y.Name = "textEditPnt3Y";
            textEditPnt3Y.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEditPnt3Y.Properties.Mask.MaskType");
            textEditPnt3Y.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
            // 
            // textEditPnt3X
            // 
            resources.ApplyResources(textEditPnt3X, "textEditPnt3X");
            textEditPnt3X.Name = "textEditPnt3X";
            textEditPnt3X.Properties.Mask.MaskType = (MaskType)resources.GetObject("textEditPnt3X.Properties.Mask.MaskType");
            textEditPnt3X.EditValueChanging += new ChangingEventHandler(textEdit_EditValueChanging);
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // comboBoxEditPnt4
            // 
            resources.ApplyResources(comboBoxEditPnt4, "comboBoxEditPnt4");
            comboBoxEditPnt4.Name = "comboBoxEditPnt4";
            comboBoxEditPnt4.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("comboBoxEditPnt4.Properties.Buttons"))});
            comboBoxEditPnt4.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // btnLastDot
            // 
            resources.ApplyResources(btnLastDot, "btnLastDot");
            btnLastDot.Name = "btnLastDot";
            btnLastDot.Click += new EventHandler(btnLastDot_Click);
            // 
            // InputParalleDotForm
            // 
            AcceptButton = btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnLastDot);
            Controls.Add(comboBoxEditPnt4);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(groupControl3);
            Controls.Add(groupControl2);
            Controls.Add(groupControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputParalleDotForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((ISupportInitialize)textEditPnt1Y.Properties).EndInit();
            ((ISupportInitialize)textEditPnt1X.Properties).EndInit();
            ((ISupportInitialize)groupControl2).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((ISupportInitialize)textEditPnt2Y.Properties).EndInit();
            ((ISupportInitialize)textEditPnt2X.Properties).EndInit();
            ((ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((ISupportInitialize)textEditPnt3Y.Properties).EndInit();
            ((ISupportInitialize)textEditPnt3X.Properties).EndInit();
            ((ISupportInitialize)comboBoxEditPnt4.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
