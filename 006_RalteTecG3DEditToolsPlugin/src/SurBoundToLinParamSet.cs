/*
 * A dialog that collects a key attribute field, the path of a line simple feature class for
 * surface boundaries, and whether to add that class to the map document. The constructor fills the
 * field list and selects a default field. The path box is read-only, so the path comes only from
 * the default or the save dialog. OK creates the feature class at that path, and the dialog closes
 * with OK only if that creation succeeds. GetData then returns the three values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTec.G3DEditTools.Plugin
{
    public class SurBoundToLinParamSet:DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Preferred default field names. The constructor selects the first one found in the list.
        /// They are public static, so changes affect every dialog created later.
        /// </summary>
        public static string StratCode = "地层编码";
        public static string StratRegCode = "地层区编码";

        private System.Windows.Forms.ComboBox comboBox_FldList;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_LinPath;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton button_OK;
        private DevExpress.XtraEditors.SimpleButton button_CANCEL;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AppendURL;

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗口设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_FldList = new System.Windows.Forms.ComboBox();
            this.buttonEdit_LinPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.button_OK = new DevExpress.XtraEditors.SimpleButton();
            this.button_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_AppendURL = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_LinPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AppendURL.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // comboBox_FldList
            // 
            this.comboBox_FldList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FldList.FormattingEnabled = true;
            this.comboBox_FldList.Location = new System.Drawing.Point(97, 10);
            this.comboBox_FldList.Name = "comboBox_FldList";
            this.comboBox_FldList.Size = new System.Drawing.Size(222, 22);
            this.comboBox_FldList.TabIndex = 1;
            // 
            // buttonEdit_LinPath
            // 
            this.buttonEdit_LinPath.Location = new System.Drawing.Point(97, 49);
            this.buttonEdit_LinPath.Name = "buttonEdit_LinPath";
            this.buttonEdit_LinPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_LinPath.Properties.ReadOnly = true;
            this.buttonEdit_LinPath.Size = new System.Drawing.Size(222, 21);
            this.buttonEdit_LinPath.TabIndex = 12;
            this.buttonEdit_LinPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_LinPath_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "关键属性字段：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 52);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "面边界线路径：";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(155, 86);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 17;
            this.button_OK.Text = "确定";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_CANCEL
            // 
            this.button_CANCEL.Location = new System.Drawing.Point(244, 86);
            this.button_CANCEL.Name = "button_CANCEL";
            this.button_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.button_CANCEL.TabIndex = 18;
            this.button_CANCEL.Text = "取消";
            this.button_CANCEL.Click += new System.EventHandler(this.button_CANCEL_Click);
            // 
            // checkEdit_AppendURL
            // 
            this.checkEdit_AppendURL.Location = new System.Drawing.Point(5, 90);
            this.checkEdit_AppendURL.Name = "checkEdit_AppendURL";
            this.checkEdit_AppendURL.Properties.Caption = "添加到地图文档";
            this.checkEdit_AppendURL.Size = new System.Drawing.Size(123, 19);
            this.checkEdit_AppendURL.TabIndex = 19;

            // 
            // SurBoundToLinParamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 121);
            this.Controls.Add(this.checkEdit_AppendURL);
            this.Controls.Add(this.button_CANCEL);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonEdit_LinPath);
            this.Controls.Add(this.comboBox_FldList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SurBoundToLinParamSet";
            this.ShowIcon = false;
            this.Text = "面边界转线参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_LinPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AppendURL.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// The field list is only read here. A null or empty list leaves the combo box empty.
        /// </summary>
        public SurBoundToLinParamSet(ref List<string> fldNameList, string strDefLinUrl)
        {
            InitializeComponent();

            if (fldNameList != null && fldNameList.Count > 0)
            {
                foreach(string name in fldNameList)
                {
                    this.comboBox_FldList.Items.Add(name);
                }
                // Tries StratCode first, then StratRegCode. For ["ID", "地层区编码"], the first lookup
                // gives -1 and the second gives 1. If neither name is present, sel stays -1 and
                // nothing is selected.
                int sel = this.comboBox_FldList.Items.IndexOf(StratCode);
                if (sel < 0) sel = this.comboBox_FldList.Items.IndexOf(StratRegCode);
                this.comboBox_FldList.SelectedIndex = sel;
            }

            this.buttonEdit_LinPath.Text = strDefLinUrl;
            // Adding to the map document is checked by default.
            this.checkEdit_AppendURL.Checked = true;
        }

        public  void GetData(out string linUrl,out string fldName,out bool bAppend)
        {
            linUrl = this.buttonEdit_LinPath.Text;
            // Returns the combo box text, which is empty when no field is selected.
            fldName = this.comboBox_FldList.Text;
            bAppend = this.checkEdit_AppendURL.Checked;
        }
        #region 事件响应

        private void buttonEdit_LinPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            UI.Controls.GDBSaveFileDialog saveLinFileDlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
            saveLinFileDlg.Title = "保存";
            saveLinFileDlg.Filter = "线简单要素类|sfcls";
            // Cancelling the save dialog keeps the current path.
            if (saveLinFileDlg.ShowDialog() != DialogResult.OK) return;

            this.buttonEdit_LinPath.Text = saveLinFileDlg.FileName;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The path must be set, because the box is read-only and may start empty.
            if (this.buttonEdit_LinPath.Text.Length < 1)
            {
                MessageBox.Show("请设置面边界线路径！", "提示");
                return;
            }

            GeoDataBase.SFeatureCls feaCls = new RalteTec.GeoDataBase.SFeatureCls();
            // Creates the line feature class on disk, then closes and disposes the handle straight
            // away. Only the creation result is kept.
            int re = feaCls.Create(this.buttonEdit_LinPath.Text, RalteTec.GeoObjects.GeomType.GeomLin);
            feaCls.Close(); ;
            feaCls.Dispose();
            feaCls = null;

            if (re < 1)
            {
                MessageBox.Show("创建面边界线简单要素类失败！", "提示");
                return;
            }


            // Setting DialogResult closes a modal dialog with OK. Callers should read GetData only
            // after this result.
            this.DialogResult = DialogResult.OK;
        }

        private void button_CANCEL_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}
