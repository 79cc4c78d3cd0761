/*
 * Modal settings dialog for surface texture mapping. It collects a texture file path, a maximum
 * size in pixels and two check options. The OK handler validates the path and size before setting
 * DialogResult.OK, and callers then read the values through GetData.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.UI.Controls;

namespace RalteTec.G3DEditTools.Plugin
{
    public class SetSurTexForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Path;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit checkBox_Disp;
        private DevExpress.XtraEditors.CheckEdit checkBox_SaveClr;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Size;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SetSurTexForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Defaults apply each time the form is constructed: size 2048 and both options
            // checked.
            textEdit_Size.Text = "2048";
            checkBox_Disp.Checked = true;
            checkBox_SaveClr.Checked = true;
        }

        /// <summary>
        /// Size comes from int.TryParse and becomes 0 when the text does not parse, for example
        /// when it is empty. The method returns 1 in every case.
        /// </summary>
        public long GetData(ref string Url, ref int Size, ref bool LayerClr, ref bool Disp)
        {
            Url = buttonEdit_Path.Text;
            int.TryParse(textEdit_Size.Text, out Size);
            LayerClr = checkBox_SaveClr.Checked;
            Disp = checkBox_Disp.Checked;
            return 1;
        }

        private void simpleButton_Cancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            // The path box is read-only, so it can only be filled through the file dialog button.
            if (buttonEdit_Path.Text.Length < 1)
            {
                MessageBox.Show("请选择贴图文件路径！", "提示");
                return;
            }
            long lValue = 0;
            // The size is parsed as a long so that values above int.MaxValue can be caught. For
            // example, "3000000000" parses to a long and is rejected here. Empty text, or digits
            // too long for a long, leave lValue at 0, which is also rejected. The edit mask
            // accepts digits only.
            long.TryParse(textEdit_Size.Text, out lValue);
            if (lValue < 1 || lValue > int.MaxValue)
            {
                MessageBox.Show("最大尺寸必须大于0，请重新设置！", "提示");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void buttonEdit_Path_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog openFileDialog = new GDBOpenFileDialog();
            string sFilter = "";
            // The filter string joins display names and file patterns with "|", in the usual
            // file-dialog form.
            sFilter = "遥感影像;地理底图;地图文档;RalteTec 矢量文件;点、线、区简单要素类";
            sFilter += "|*.msi;*.mpj;*.map;*.mapx;*.wt;*.wl;*.wp;sfclsp;sfclsl;sfclsr;";
            openFileDialog.Title = "打开";
            openFileDialog.Filter = sFilter;
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                buttonEdit_Path.Text = openFileDialog.FileName;
            }
            // The dialog is disposed whether or not a file was chosen.
            openFileDialog.Dispose();
            openFileDialog = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on explicit disposal, then lets
            // the base form dispose itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_Path = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkBox_Disp = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_SaveClr = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Size = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Path.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Disp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SaveClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Size.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Appearance.Options.UseForeColor = true;
            this.groupBox1.Controls.Add(this.buttonEdit_Path);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 58);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.Text = "贴图文件";
            // 
            // buttonEdit_Path
            // 
            this.buttonEdit_Path.Location = new System.Drawing.Point(86, 29);
            this.buttonEdit_Path.Name = "buttonEdit_Path";
            this.buttonEdit_Path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Path.Properties.ReadOnly = true;
            this.buttonEdit_Path.Size = new System.Drawing.Size(300, 21);
            this.buttonEdit_Path.TabIndex = 16;
            this.buttonEdit_Path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Path_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "文件路径：";
            // 
            // groupControl4
            // 
            this.groupControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.groupControl4.Appearance.Options.UseForeColor = true;
            this.groupControl4.AppearanceCaption.ForeColor = System.Drawing.Color.Black;
            this.groupControl4.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.labelControl2);
            this.groupControl4.Controls.Add(this.checkBox_Disp);
            this.groupControl4.Controls.Add(this.checkBox_SaveClr);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Controls.Add(this.textEdit_Size);
            this.groupControl4.Location = new System.Drawing.Point(7, 66);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(394, 112);
            this.groupControl4.TabIndex = 34;
            this.groupControl4.Text = "贴图参数";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(180, 82);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(82, 14);
            this.labelControl5.TabIndex = 37;
            this.labelControl5.Text = "(单位：像素值)";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(205, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0, 14);
            this.labelControl2.TabIndex = 36;
            // 
            // checkBox_Disp
            // 
            this.checkBox_Disp.Location = new System.Drawing.Point(13, 30);
            this.checkBox_Disp.Name = "checkBox_Disp";
            this.checkBox_Disp.Properties.Caption = "还原显示";
            this.checkBox_Disp.Size = new System.Drawing.Size(113, 19);
            this.checkBox_Disp.TabIndex = 35;
            // 
            // checkBox_SaveClr
            // 
            this.checkBox_SaveClr.Location = new System.Drawing.Point(13, 56);
            this.checkBox_SaveClr.Name = "checkBox_SaveClr";
            this.checkBox_SaveClr.Properties.Caption = "保留分层设色";
            this.checkBox_SaveClr.Size = new System.Drawing.Size(113, 19);
            this.checkBox_SaveClr.TabIndex = 34;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 34;
            this.labelControl3.Text = "最大尺寸：";
            // 
            // textEdit_Size
            // 
            this.textEdit_Size.Location = new System.Drawing.Point(86, 78);
            this.textEdit_Size.Name = "textEdit_Size";
            this.textEdit_Size.Properties.Mask.EditMask = "\\d*";
            this.textEdit_Size.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_Size.Size = new System.Drawing.Size(84, 21);
            this.textEdit_Size.TabIndex = 17;
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Location = new System.Drawing.Point(314, 187);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(87, 27);
            this.simpleButton_Cancel.TabIndex = 36;
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new System.Drawing.Point(202, 187);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(87, 27);
            this.simpleButton_OK.TabIndex = 35;
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // SetSurTexForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 218);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSurTexForm";
            this.ShowIcon = false;
            this.Text = "纹理贴图参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Path.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Disp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_SaveClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Size.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
