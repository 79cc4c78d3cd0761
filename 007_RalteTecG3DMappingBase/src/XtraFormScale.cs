using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 设置比例：X、Y、Z 三个方向的显示比例（大于 0）。
    /// </summary>
    public class XtraFormScale : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlX;
        private LabelControl labelControlY;
        private LabelControl labelControlZ;
        private TextEdit textEditX;
        private TextEdit textEditY;
        private TextEdit textEditZ;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public XtraFormScale()
        {
            InitializeComponent();
        }

        /// <summary>比例：打开前设为当前比例，确定后为所填比例</summary>
        public Dot3D Scale3D
        {
            get
            {
                return new Dot3D(Read(textEditX), Read(textEditY), Read(textEditZ));
            }
            set
            {
                if (value == null)
                    return;
                textEditX.Text = value.X.ToString(CultureInfo.InvariantCulture);
                textEditY.Text = value.Y.ToString(CultureInfo.InvariantCulture);
                textEditZ.Text = value.Z.ToString(CultureInfo.InvariantCulture);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlX = new LabelControl();
            this.labelControlY = new LabelControl();
            this.labelControlZ = new LabelControl();
            this.textEditX = new TextEdit();
            this.textEditY = new TextEdit();
            this.textEditZ = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.SuspendLayout();
            this.labelControlX.Location = new System.Drawing.Point(20, 23);
            this.labelControlX.Text = "X 比例：";
            this.textEditX.Location = new System.Drawing.Point(80, 20);
            this.textEditX.Size = new System.Drawing.Size(140, 20);
            this.textEditX.TabIndex = 0;
            this.labelControlY.Location = new System.Drawing.Point(20, 53);
            this.labelControlY.Text = "Y 比例：";
            this.textEditY.Location = new System.Drawing.Point(80, 50);
            this.textEditY.Size = new System.Drawing.Size(140, 20);
            this.textEditY.TabIndex = 1;
            this.labelControlZ.Location = new System.Drawing.Point(20, 83);
            this.labelControlZ.Text = "Z 比例：";
            this.textEditZ.Location = new System.Drawing.Point(80, 80);
            this.textEditZ.Size = new System.Drawing.Size(140, 20);
            this.textEditZ.TabIndex = 2;
            this.simpleButtonOK.Location = new System.Drawing.Point(64, 118);
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(145, 118);
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "取消";
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(244, 157);
            this.Controls.AddRange(new Control[] { this.labelControlX, this.textEditX, this.labelControlY, this.textEditY,
                this.labelControlZ, this.textEditZ, this.simpleButtonOK, this.simpleButtonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormScale";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置比例";
            this.ResumeLayout(false);
        }

        private static double Read(TextEdit edit)
        {
            double value;
            return double.TryParse(edit.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            Dot3D scale = Scale3D;
            if (scale.X <= 0 || scale.Y <= 0 || scale.Z <= 0)
            {
                MessageBox.Show("比例须为大于 0 的数。");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
