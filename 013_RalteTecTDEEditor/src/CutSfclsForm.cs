/*
 * Dialog that picks where to write the two result classes produced by cutting a whole source
 * simple-feature class. Its layout is built in InitializeComponent within the same class. The
 * caller assigns SRSSfcls, and Load runs FillResultPath to propose two free names beside the
 * source. Each result box can be changed through a save dialog, and OK creates both classes with
 * CommMethod.CreateVectCLS. The form closes with DialogResult.OK once at least one class exists,
 * and the caller then reads ResultSfcls1/2 and ResultDB1/2, checking each for null.
 */
#region//using
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.TDEEditor.Plugin.Properties;
#endregion//using

namespace RalteTec.TDEEditor
#region//RalteTec.TDEEditor  CutSfclsForm.cs 命名空间MapGIS.TDEEditor
{
	#region//CutSfclsForm 界面类CutSfclsForm
	public class CutSfclsForm : DevExpress.XtraEditors.XtraForm
	{
		#region//CutSfclsForm
		#region//CutSfclsForm 定义变量
		/// <summary>
		/// Source class, read when naming the results and passed to CreateVectCLS as the source for
		/// both of them.
		/// </summary>
		private SFeatureCls srsCls;
		/// <summary>
		/// Written only by the OK handler and exposed through read-only properties.
		/// </summary>
		private SFeatureCls resCls1;
		private SFeatureCls resCls2;
		private DataBase resDB1;
		private DataBase resDB2;
		#endregion//定义变量
        #region//临时界面代码
        private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl srsLabel;
		private DevExpress.XtraEditors.TextEdit textEdit_SourceFCls;
		private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result2;
		private DevExpress.XtraEditors.LabelControl labelControl2;
        #endregion//临时界面代码

        #region//CutSfclsForm 页面构造函数
        public CutSfclsForm()
		{
			this.InitializeComponent();
		}
        #endregion//页面构造函数
        #endregion//CutSfclsForm
        #region//CutSfclsForm 接口
        #region//外部接口
        public SFeatureCls SRSSfcls 
		{
			get
			{
				return this.srsCls;
			}
			set
			{
				// Mirrors the source URL into the read-only box, or empties it for null. Assign it
				// before the form loads, or the default result names stay blank.
				this.srsCls = value;
				if (this.srsCls != null)
				{
					this.textEdit_SourceFCls.Text = this.srsCls.URL;
				}
				else
				{
					this.textEdit_SourceFCls.Text = "";
				}
			}
		}
		public SFeatureCls ResultSfcls1
		{
			get
			{
				return this.resCls1;
			}
		}
		public SFeatureCls ResultSfcls2
		{
			get
			{
				return this.resCls2;
			}
		}
		public DataBase ResultDB1
		{
			get
			{
				return this.resDB1;
			}
		}
		public DataBase ResultDB2
		{
			get
			{
				return this.resDB2;
			}
		}
        #endregion//外部接口
        #region//外部操作
        /// <summary>
        /// Suffixes are probed in the source database by class name, but the shown paths are URL
        /// plus suffix. Example: if roads_cut already exists, the first loop gives _cut0 and leaves
        /// i at 1. The second loop must skip the suffix just used, so it tries _cut1 next. The
        /// names are only proposed here, not reserved.
        /// </summary>
        private void FillResultPath()
		{
			if (this.srsCls != null && this.srsCls.HasOpen())
			{
				DataBase const_DB = this.srsCls.GDataBase;
				if (const_DB != null)
				{
					string name = this.srsCls.ClsName;
					if (!string.IsNullOrEmpty(name))
					{
						int i = 0;
						string addName = "_cut";
						while (const_DB.XClsIsExist(XClsType.FeatureCls, name + addName) > 0)
						{
							addName = "_cut" + i++;
						}
						this.buttonEdit_Result1.Text = this.srsCls.URL + addName;

						string str = addName;
						while (const_DB.XClsIsExist(XClsType.FeatureCls, name + addName) > 0 || addName == str)
						{
							addName = "_cut" + i++;
						}
						this.buttonEdit_Result2.Text = this.srsCls.URL + addName;
					}
				}
			}
		}
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Both paths must be non-empty before anything is created; otherwise a message is
            // shown and the form stays open.
            if (string.IsNullOrEmpty(this.buttonEdit_Result1.Text) || string.IsNullOrEmpty(this.buttonEdit_Result2.Text))
            {
                XMessageBox.Information(Resources.String_ResultsNotEmptyInputRight);
                return;
            }
            // A repeated OK click (after both creations failed) first closes any earlier results
            // and databases before they are overwritten.
            if (this.resCls1 != null)
            {
                this.resCls1.Close();
            }
            if (this.resDB1 != null)
            {
                this.resDB1.Close();
            }
            this.resCls1 = CommMethod.CreateVectCLS(this.buttonEdit_Result1.Text, this.srsCls, out this.resDB1, GeomType.Null) as SFeatureCls;
            // When creation fails but a database was opened, it is closed here.
            if (this.resCls1 == null && this.resDB1 != null)
            {
                this.resDB1.Close();
            }
            if (this.resCls2 != null)
            {
                this.resCls2.Close();
            }
            if (this.resDB2 != null)
            {
                this.resDB2.Close();
            }
            this.resCls2 = CommMethod.CreateVectCLS(this.buttonEdit_Result2.Text, this.srsCls, out this.resDB2, GeomType.Null) as SFeatureCls;
            if (this.resCls2 == null && this.resDB2 != null)
            {
                this.resDB2.Close();
            }
            // Only when both creations fail does the dialog stay open; one success is enough to
            // return OK.
            if (this.resCls1 == null && this.resCls2 == null)
            {
                XMessageBox.Information(Resources.String_FailedCreateAndInputPath);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Handler for both result boxes; the sender receives the chosen path, and cancelling
        /// changes nothing.
        /// </summary>
        private void buttonEdit_Result_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            GDBSaveFileDialog saveDialog = new GDBSaveFileDialog();
            saveDialog.Filter = Resources.String_SFCls + "|sfcls";
            if (DialogResult.OK == saveDialog.ShowDialog())
            {
                if (sender is ButtonEdit)
                {
                    (sender as ButtonEdit).Text = saveDialog.FileName;
                }
            }
            saveDialog.Dispose();
        }
        /// <summary>
        /// Load is the only caller of FillResultPath, so the source must be set by then.
        /// </summary>
        private void CutSfclsForm_Load(object sender, EventArgs e)
        {
            this.FillResultPath();
        }
        #region//临时界面代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion//临时界面代码
        #region//临时界面代码
        /// <summary>
        /// Creates the controls and applies their texts and positions from the form's resources. It
        /// wires both result boxes to one browse handler and makes OK and Cancel the Enter and
        /// Escape buttons. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so
        /// the settings apply together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutSfclsForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEdit_Result1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.srsLabel = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_SourceFCls = new DevExpress.XtraEditors.TextEdit();
            this.buttonEdit_Result2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceFCls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).BeginInit();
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
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // buttonEdit_Result1
            // 
            resources.ApplyResources(this.buttonEdit_Result1, "buttonEdit_Result1");
            this.buttonEdit_Result1.Name = "buttonEdit_Result1";
            this.buttonEdit_Result1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // srsLabel
            // 
            resources.ApplyResources(this.srsLabel, "srsLabel");
            this.srsLabel.Name = "srsLabel";
            // 
            // textEdit_SourceFCls
            // 
            resources.ApplyResources(this.textEdit_SourceFCls, "textEdit_SourceFCls");
            this.textEdit_SourceFCls.Name = "textEdit_SourceFCls";
            this.textEdit_SourceFCls.Properties.ReadOnly = true;
            // 
            // buttonEdit_Result2
            // 
            resources.ApplyResources(this.buttonEdit_Result2, "buttonEdit_Result2");
            this.buttonEdit_Result2.Name = "buttonEdit_Result2";
            this.buttonEdit_Result2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Result_ButtonClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // CutSfclsForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.textEdit_SourceFCls);
            this.Controls.Add(this.srsLabel);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonEdit_Result2);
            this.Controls.Add(this.buttonEdit_Result1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutSfclsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CutSfclsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceFCls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion//临时界面代码
        #endregion//外部操作
        #endregion//CutSfclsForm 接口
    }
	#endregion//CutSfclsForm 界面类CutSfclsForm
}//RalteTec.TDEEditor  CutSfclsForm.cs
#endregion//RalteTec.TDEEditor  CutSfclsForm.cs 命名空间MapGIS.TDEEditor
