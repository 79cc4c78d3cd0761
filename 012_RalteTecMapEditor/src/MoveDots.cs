/*
 * Provides a modal dialog for editing the X/Y coordinates of one dot at a time within a private
 * clone of a Dots collection. Front and Next step the current index, but each first calls
 * PostEvent, which parses the two text boxes, writes the result into the clone and raises
 * DotChangedEvent with the index, a changed flag, the direction and the new dot. The read-only Old
 * boxes keep the values loaded for the current dot, so IsChanged can tell whether the user edited
 * them. In sealed mode, editing the first or last dot writes the same point to both ends. OK posts
 * the current dot once more before closing with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 节点坐标控制窗口
    /// </summary>
    public class MoveDots : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 单个针笔坐标变化后触发
        /// </summary>
        public delegate void DotChangedHandle(int index, bool changed, bool bNext, Dot newDot);

        /// <summary>
        /// 坐标变化后触发事件
        /// </summary>
        public event DotChangedHandle DotChangedEvent;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private SimpleButton simpleButton_Front;
        private SimpleButton simpleButton_Next;

        /// <summary>
        /// Working copy cloned in the constructor; every edit is written here, and null until a
        /// non-null Dots is passed in.
        /// </summary>
        private Dots dots;
        /// <summary>
        /// When true, the first and last dots are kept identical by PostEvent, as for a closed
        /// outline.
        /// </summary>
        private bool isSeal;
        /// <summary>
        /// Current dot position; -1 until the constructor copies the caller's index.
        /// </summary>
        private int index = -1;

        private LabelControl label1;
        private LabelControl label2;
        private LabelControl label3;
        private LabelControl label4;
        private TextEdit textEdit_X;
        private TextEdit textEdit_Y;
        private TextEdit textEdit_OldX;
        private TextEdit textEdit_OldY;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container's components when disposing, then lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveDots));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Front = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Next = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_OldX = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_OldY = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OldX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OldY.Properties)).BeginInit();
            this.SuspendLayout();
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
            // simpleButton_Front
            // 
            resources.ApplyResources(this.simpleButton_Front, "simpleButton_Front");
            this.simpleButton_Front.Name = "simpleButton_Front";
            this.simpleButton_Front.Click += new System.EventHandler(this.simpleButton_Front_Click);
            // 
            // simpleButton_Next
            // 
            resources.ApplyResources(this.simpleButton_Next, "simpleButton_Next");
            this.simpleButton_Next.Name = "simpleButton_Next";
            this.simpleButton_Next.Click += new System.EventHandler(this.simpleButton_Next_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            // 
            // textEdit_OldX
            // 
            resources.ApplyResources(this.textEdit_OldX, "textEdit_OldX");
            this.textEdit_OldX.Name = "textEdit_OldX";
            this.textEdit_OldX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_OldX.Properties.Mask.MaskType")));
            this.textEdit_OldX.Properties.ReadOnly = true;
            // 
            // textEdit_OldY
            // 
            resources.ApplyResources(this.textEdit_OldY, "textEdit_OldY");
            this.textEdit_OldY.Name = "textEdit_OldY";
            this.textEdit_OldY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_OldY.Properties.Mask.MaskType")));
            this.textEdit_OldY.Properties.ReadOnly = true;
            // 
            // MoveDots
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.textEdit_OldY);
            this.Controls.Add(this.textEdit_OldX);
            this.Controls.Add(this.textEdit_Y);
            this.Controls.Add(this.textEdit_X);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.simpleButton_Next);
            this.Controls.Add(this.simpleButton_Front);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveDots";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OldX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OldY.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dots">针笔数据</param>
        public MoveDots(Dots dots, bool bSeal, int index)
        {
            // Must run first, because the steps below fill the text editors it creates.
            InitializeComponent();
            {
                isSeal = bSeal;
                this.index = index;

                if (dots != null)
                {
                    this.dots = dots.Clone();
                    this.Text = string.Format(Plugin.Properties.Resources.String_HasXDots, this.dots.Count);
                    if (this.dots.Count > 0)
                    {
                        // The caller's index is used as given to pick the dot shown first.
                        this.textEdit_X.EditValue = this.dots.GetItem(this.index).X;
                        this.textEdit_Y.EditValue = this.dots.GetItem(this.index).Y;
                        // Snapshot of the loaded values that IsChanged compares against.
                        this.textEdit_OldX.EditValue = this.textEdit_X.EditValue;
                        this.textEdit_OldY.EditValue = this.textEdit_Y.EditValue;
                        this.simpleButton_Front.Enabled = this.index > 0;
                        // Next is disabled when there is only one dot or the starting dot is the
                        // last, for example Count 3 and index 2.
                        if (this.dots.Count == 1 || this.index == this.dots.Count - 1)
                        {
                            this.simpleButton_Next.Enabled = false;
                        }
                        this.Text += ",[" + this.index + "]" + Plugin.Properties.Resources.String_InputCoordinateInDot;
                    }
                }
            }
        }

        /// <summary>
        /// 变化后的针笔数据
        /// </summary>
        public Dots Dots
        {
            get
            {
                // Hands out a fresh Clone rather than the working copy.
                return dots.Clone();
            }
        }

        /// <summary>
        /// 当前节点序号
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }
        }

        /// <summary>
        /// 前一个节点，改变当前节点坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Front_Click(object sender, EventArgs e)
        {
            if (this.dots.Count > index)
            {
                // Commits the edits at the old index before it moves, so typed values are not lost
                // by stepping away.
                PostEvent(false);
                index--;
                this.textEdit_X.EditValue = this.dots.GetItem(index).X;
                this.textEdit_Y.EditValue = this.dots.GetItem(index).Y;
                // Resets the snapshot so the new dot starts out unchanged.
                this.textEdit_OldX.EditValue = this.textEdit_X.EditValue;
                this.textEdit_OldY.EditValue = this.textEdit_Y.EditValue;
                this.Text = string.Format(Plugin.Properties.Resources.String_HasXDots, this.dots.Count) + ",[" + index + "]" + Plugin.Properties.Resources.String_InputCoordinateInDot;

                // For example, with index 1 stepping back to 0, Front is disabled and Next is
                // enabled again.
                if (index == 0)
                {
                    this.simpleButton_Front.Enabled = false;
                }
                this.simpleButton_Next.Enabled = true;
            }
        }

        /// <summary>
        /// 下一个节点，改变当前节点坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Next_Click(object sender, EventArgs e)
        {
            if (this.dots.Count > index)
            {
                // Commits the current dot with bNext true before advancing.
                PostEvent(true);
                index++;
                this.textEdit_X.EditValue = this.dots.GetItem(index).X;
                this.textEdit_Y.EditValue = this.dots.GetItem(index).Y;
                this.textEdit_OldX.EditValue = this.textEdit_X.EditValue;
                this.textEdit_OldY.EditValue = this.textEdit_Y.EditValue;
                this.Text = string.Format(Plugin.Properties.Resources.String_HasXDots, this.dots.Count) + ",[" + index + "]" + Plugin.Properties.Resources.String_InputCoordinateInDot;
                this.simpleButton_Front.Enabled = true;
                // For example, with Count 3 and index 1, stepping to 2 reaches the last dot and
                // disables Next.
                if (index == this.dots.Count - 1)
                {
                    this.simpleButton_Next.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 改变当前节点坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (this.dots.Count > index)
            {
                // The direction flag sent with the final post is true only when the current dot is
                // the first one.
                if (index == 0)
                {
                    PostEvent(true);
                    index++;
                }
                else
                {
                    PostEvent(false);
                    index--;
                }
            }
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 判断是否被修改
        /// </summary>
        /// <returns></returns>
        private bool IsChanged()
        {
            // Compares the editors' display text, not the parsed numbers.
            return
                (this.textEdit_X.Text != this.textEdit_OldX.Text)
                || (this.textEdit_Y.Text != this.textEdit_OldY.Text);
        }

        /// <summary>
        /// 点坐标改变，触发事件
        /// </summary>
        /// <param name="bNext"></param>
        private void PostEvent(bool bNext)
        {
            // Starts from the stored coordinates so that text that fails to parse leaves them as
            // they were.
            Dot aDot = new Dot();
            aDot.X = dots.GetItem(index).X;
            aDot.Y = dots.GetItem(index).Y;
            try
            {
                // If X parses but Y does not, the new X is kept together with the old Y.
                aDot.X = Convert.ToDouble(this.textEdit_X.Text);
                aDot.Y = Convert.ToDouble(this.textEdit_Y.Text);
            }
            catch
            { }

            if (isSeal)
            {
                // For example, with Count 5 and index 4, slots 0 and 4 both receive aDot.
                if (index == 0 || index == (dots.Count - 1))
                {
                    dots.SetItem(0, aDot);
                    dots.SetItem(dots.Count - 1, aDot);
                }
            }
            // Always stores aDot at the current index, in sealed mode too.
            dots.SetItem(index, aDot);
            if (DotChangedEvent != null)
            {
                // IsChanged is evaluated here, before any caller reloads the text boxes.
                DotChangedEvent(index, IsChanged(), bNext, aDot);
            }
        }
    }
}
