/*
 * Dialog that asks where to write the two result classes produced by cutting one feature of a
 * source simple-feature class. The caller sets SRSSfcls and OID before showing it. On Load,
 * FillResultPath proposes two free names beside the source, and the user may replace either one
 * through a save dialog. OK builds both classes with CommMethod.CreateVectCLS and returns
 * DialogResult.OK if at least one exists; the caller then reads ResultSfcls1/2 and ResultDB1/2.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
#region//RalteTec.TDEEditor  CutFeatureForm.cs 命名空间MapGIS.TDEEditor
{
#region//界面类CutFeatureForm
	public partial class CutFeatureForm : DevExpress.XtraEditors.XtraForm
	{
		private SFeatureCls srsCls;
		/// <summary>
		/// Filled only by the OK handler; either class may be null after OK when its creation
		/// failed.
		/// </summary>
		private SFeatureCls resCls1;
		private SFeatureCls resCls2;
		private DataBase resDB1;
		private DataBase resDB2;
		private long oid;

		public SFeatureCls SRSSfcls 
		{
			get
			{
				return this.srsCls;
			}
			set
			{
				// Also shows the source URL in the read-only box, or clears it on null. Set this
				// before the form loads, because the default names are computed only on Load.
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
		public long OID
		{
			get
			{
				return this.oid;
			}
			set
			{
				this.oid = value;
				this.textEdit_FeatureID.Text = this.oid.ToString();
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

		public CutFeatureForm()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Appends a suffix to the source URL, testing names against ClsName with XClsIsExist. For
		/// class roads with nothing taken, result 1 gets _cut. The second loop then runs once,
		/// because the suffix still equals the first, so result 2 gets _cut0. It does nothing when
		/// the class is null, unopened, without a database or without a name.
		/// </summary>
		private void FillResultPath()
		{
			if (this.srsCls != null && this.srsCls.HasOpen())
			{
				DataBase db = this.srsCls.GDataBase;
				if (db != null)
				{
					string name = this.srsCls.ClsName;
					if (!string.IsNullOrEmpty(name))
					{
						int i = 0;
						string addName = "_cut";
						while (db.XClsIsExist(XClsType.FeatureCls, name + addName) > 0)
						{
							addName = "_cut" + i++;
						}
						this.buttonEdit_Result1.Text = this.srsCls.URL + addName;
						string str = addName;
						while (db.XClsIsExist(XClsType.FeatureCls, name + addName) > 0 || addName == str)
						{
							addName = "_cut" + i++;
						}
						this.buttonEdit_Result2.Text = this.srsCls.URL + addName;
					}
				}
			}
		}
		/// <summary>
		/// Shared by both result boxes; sender picks the box to fill, and cancelling the dialog
		/// leaves its text as it was.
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
		private void simpleButton_OK_Click(object sender, EventArgs e)
		{
            if (string.IsNullOrEmpty(this.buttonEdit_Result1.Text) || string.IsNullOrEmpty(this.buttonEdit_Result2.Text))
            {
                XMessageBox.Information(Resources.String_ResultsNotEmptyInputRight);
                return;
            }
			// Closes results left open by an earlier OK click that did not close the form, before
			// they are replaced.
			if (this.resCls1 != null)
			{
				this.resCls1.Close();
			}
			if (this.resDB1 != null)
			{
				this.resDB1.Close();
			}
			this.resCls1 = CommMethod.CreateVectCLS(this.buttonEdit_Result1.Text, this.srsCls, out this.resDB1, GeomType.Null) as SFeatureCls;
			// A failed create may still return an opened database, so it is closed here.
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
		private void CutFeatureForm_Load(object sender, EventArgs e)
		{
			this.FillResultPath();
		}
	}
#endregion//界面类CutFeatureForm
}//RalteTec.TDEEditor  CutFeatureForm.cs
#endregion//RalteTec.TDEEditor  CutFeatureForm.cs 命名空间MapGIS.TDEEditor
