/*
 * Converts one 3D point from a source spatial reference to a destination spatial reference. An
 * optional ellipsoid transformation can be chosen for the conversion. The constructor fills the
 * method combo box and transParamList together from the TransLst.dat file, with a leading "none"
 * entry paired with null. Because of that pairing, the combo's selected index maps straight onto a
 * parameter. Every change to the input point, either reference or the method calls
 * ClearProjectResult, so the output never mixes settings. The Project button converts the point
 * and caches the result in projectedDot, which the result-DMS checkbox reformats without
 * projecting again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    public partial class SimplePntProjectForm : XtraForm
    {
        /// <summary>
        /// Both references stay null until a reference is chosen in the SpatialReferenceManager
        /// dialog, and the Project button refuses to run while either is null.
        /// </summary>
        private SRefData sourRef = null;
        private SRefData destRef = null;
        /// <summary>
        /// Holds the last projected point in decimal form; null means there is no current result,
        /// so the DMS toggle has nothing to reformat.
        /// </summary>
        private Dot3D projectedDot = null;
        /// <summary>
        /// Null stands for the "none" entry and is passed to TransSRS as is, so the point is
        /// converted without an ellipsoid transformation.
        /// </summary>
        private ElpTransParam param = null;
        private string transFilePath = null;
        /// <summary>
        /// Kept parallel to the combo items: index 0 is null for "none" and index i+1 holds
        /// ElpTransformation parameter i, e.g. combo item 2 maps to parameter 1.
        /// </summary>
        private List<ElpTransParam> transParamList = null;

		private IContainer components;
		private GroupControl groupControl1;
		private TextEdit textEdit_SourceZ;
		private TextEdit textEdit_SourceY;
		private TextEdit textEdit_SourceX;
		private LabelControl labelControl3;
		private LabelControl labelControl2;
		private LabelControl labelControl1;
		private GroupControl groupControl2;
		private ButtonEdit buttonEdit_DestSRef;
		private ButtonEdit buttonEdit_SourceSRef;
		private LabelControl labelControl8;
		private LabelControl labelControl7;
		private GroupControl groupControl3;
		private TextEdit textEdit_DestZ;
		private TextEdit textEdit_DestY;
		private TextEdit textEdit_DestX;
		private LabelControl labelControl4;
		private LabelControl labelControl5;
		private LabelControl labelControl6;
		private SimpleButton simpleButton_Project;
		private SimpleButton simpleButton_Cancel;
		private ComboBoxEdit comboBoxEdit_TransMethod;
		private CheckEdit checkEdit_ResultDMS;
		private CheckEdit checkEdit_InputIsDMS;
		private LabelControl labelControl9;

        public SimplePntProjectForm()
        {
            InitializeComponent();

            // The "none" item here and the null entry added just below must be added as a pair, or
            // every later index lookup would be off by one.
            comboBoxEdit_TransMethod.Properties.Items.Add(Resources.String_None);
            transParamList = new List<ElpTransParam>();
            transParamList.Add(null);
            transFilePath = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.ElpTrans), "TransLst.dat");
            if (File.Exists(transFilePath))
            {
                ElpTransformation.LoadElpTransParam(transFilePath);
                for (int i = 0; i < ElpTransformation.ElpTransParamCount; i++)
                {
                    comboBoxEdit_TransMethod.Properties.Items.Add(ElpTransformation.GetElpTransParam(i).TransName);
                    transParamList.Add(ElpTransformation.GetElpTransParam(i));
                }
                // The count is at least 1 because of the "none" item, so index 0 is selected,
                // which raises SelectedIndexChanged and sets param to null.
                if (comboBoxEdit_TransMethod.Properties.Items.Count != 0)
                {
                    comboBoxEdit_TransMethod.SelectedIndex = 0;
                }
                ElpTransformation.SaveElpTransParam(transFilePath);
            }
        }

        #region 事件
        private void textEdit_SourceDot_EditValueChanged(object sender, EventArgs e)
        {
            ClearProjectResult();
        }

        private void comboBoxEdit_TransMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_TransMethod.Properties.Items.Count != 0 && transParamList.Count != 0)
            {
                // Indexing relies on the parallel list; the guard above only protects against both
                // being empty, not against a mismatch in length.
                param = transParamList[comboBoxEdit_TransMethod.SelectedIndex];
                ClearProjectResult();
            }
        }

        private void comboBoxEdit_TransMethod_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the second editor button (index 1) opens the parameter editor; clicks on the
            // other button fall through and do nothing here.
            if (e.Button == comboBoxEdit_TransMethod.Properties.Buttons[1])
            {
                using (ElpTransForm form = new ElpTransForm())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // After the editor closes with OK, both lists are rebuilt from the file in
                        // the same order as in the constructor, and the selection is reset to
                        // "none".
                        comboBoxEdit_TransMethod.Properties.Items.Clear();
                        transParamList.Clear();
                        comboBoxEdit_TransMethod.Properties.Items.Add(Resources.String_None);
                        transParamList.Add(null);
                        ElpTransformation.LoadElpTransParam(transFilePath);
                        for (int i = 0; i < ElpTransformation.ElpTransParamCount; i++)
                        {
                            comboBoxEdit_TransMethod.Properties.Items.Add(ElpTransformation.GetElpTransParam(i).TransName);
                            transParamList.Add(ElpTransformation.GetElpTransParam(i));
                        }
                        if (comboBoxEdit_TransMethod.Properties.Items.Count != 0)
                        {
                            comboBoxEdit_TransMethod.SelectedIndex = 0;
                        }
                        ElpTransformation.SaveElpTransParam(transFilePath);
                    }
                }
            }
        }

        private void buttonEdit_SourceSRef_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The current reference is handed to the dialog, so it opens on the reference chosen
            // before, which may be null on first use.
            using (SpatialReferenceManager form = new SpatialReferenceManager(sourRef, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Hidden first, so it stays hidden when the dialog returns a null or unnamed
                    // reference; it is shown only for a simple geographic reference measured in
                    // seconds.
                    checkEdit_InputIsDMS.Visible = false;

                    sourRef = form.SpatialReference;
                    if (sourRef != null && !string.IsNullOrEmpty(sourRef.SRSName))
                    {
                        buttonEdit_SourceSRef.Text = sourRef.SRSName;
                        checkEdit_InputIsDMS.Visible = sourRef.Type == SRefType.SimpleGeographic
                            && sourRef.AngUnit == SRefLenUnit.SECONDS;
                    }
                    else
                    {
                        buttonEdit_SourceSRef.Text = "";
                    }
                    // The old output was computed with the previous reference, so it is cleared.
                    ClearProjectResult();
                }
            }
        }

        private void buttonEdit_DestSRef_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (SpatialReferenceManager form = new SpatialReferenceManager(destRef, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Same pattern as the source side: the result-DMS option appears only for a
                    // simple geographic destination measured in seconds.
                    checkEdit_ResultDMS.Visible = false;

                    destRef = form.SpatialReference;
                    if (destRef != null && !string.IsNullOrEmpty(destRef.SRSName))
                    {
                        buttonEdit_DestSRef.Text = destRef.SRSName;
                        checkEdit_ResultDMS.Visible = destRef.Type == SRefType.SimpleGeographic
                            && destRef.AngUnit == SRefLenUnit.SECONDS;
                    }
                    else
                    {
                        buttonEdit_DestSRef.Text = "";
                    }
                    ClearProjectResult();
                }
            }
        }

        private void checkEdit_ResultDMS_CheckedChanged(object sender, EventArgs e)
        {
            // Only X and Y are reformatted because they are the angles; Z keeps its decimal value
            // either way.
            if (projectedDot != null)
            {
                if (checkEdit_ResultDMS.Checked)
                {
                    textEdit_DestX.EditValue = AngleConvert.DToDMS(projectedDot.X);
                    textEdit_DestY.EditValue = AngleConvert.DToDMS(projectedDot.Y);
                }
                else
                {
                    textEdit_DestX.EditValue = projectedDot.X;
                    textEdit_DestY.EditValue = projectedDot.Y;
                }
            }
        }

        private void simpleButton_Project_Click(object sender, EventArgs e)
        {
            if (sourRef == null)
            {
                XMessageBox.Information(Resources.String_SourceSRef);
                return;
            }
            if (destRef == null)
            {
                XMessageBox.Information(Resources.String_DestSRef);
                return;
            }

            Dot3D sourceDot = new Dot3D();
            sourceDot.X = Convert.ToDouble(textEdit_SourceX.EditValue);
            sourceDot.Y = Convert.ToDouble(textEdit_SourceY.EditValue);
            sourceDot.Z = Convert.ToDouble(textEdit_SourceZ.EditValue);
            // Visible is checked as well as Checked, so a tick left over from an earlier
            // seconds-unit reference is ignored once a different kind of reference is chosen.
            if (checkEdit_InputIsDMS.Visible && checkEdit_InputIsDMS.Checked)
            {
                sourceDot.X = AngleConvert.DMSToD(sourceDot.X);
                sourceDot.Y = AngleConvert.DMSToD(sourceDot.Y);
            }
            GeoPoint geoPoint = new GeoPoint(sourceDot);
            // The as cast yields null if TransSRS returns null or another geometry type; the
            // output then keeps the zeros from the last clear.
            GeoPoint destGeoPoint = geoPoint.TransSRS(sourRef, destRef, param) as GeoPoint;
            if (destGeoPoint != null)
            {
                projectedDot = destGeoPoint.Get();
                // The DMS form is used only when the option is both visible and ticked, matching
                // the rule used for the input.
                if (checkEdit_ResultDMS.Visible && checkEdit_ResultDMS.Checked)
                {
                    textEdit_DestX.EditValue = AngleConvert.DToDMS(projectedDot.X);
                    textEdit_DestY.EditValue = AngleConvert.DToDMS(projectedDot.Y);
                }
                else
                {
                    textEdit_DestX.EditValue = projectedDot.X;
                    textEdit_DestY.EditValue = projectedDot.Y;
                }
                // Z is never converted to DMS.
                textEdit_DestZ.EditValue = projectedDot.Z;
            }
        }
        #endregion

        /// <summary>
        /// Resets the shown result to zero after any input, reference or method change, so the
        /// output never shows a value from older settings; projectedDot is cleared as well.
        /// </summary>
        private void ClearProjectResult()
        {
            projectedDot = null;
            textEdit_DestX.EditValue = 0;
            textEdit_DestY.EditValue = 0;
            textEdit_DestZ.EditValue = 0;
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: all three source edits share one EditValueChanged handler, the output
        /// edits are read-only, Enter triggers Project through AcceptButton, and Cancel closes the
        /// dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalteTec.MapEditor.SimplePntProjectForm));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_InputIsDMS = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_SourceZ = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_SourceY = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_SourceX = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit_TransMethod = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonEdit_DestSRef = new DevExpress.XtraEditors.ButtonEdit();
			this.buttonEdit_SourceSRef = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.checkEdit_ResultDMS = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_DestZ = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_DestY = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_DestX = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_Project = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_InputIsDMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransMethod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_DestSRef.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SourceSRef.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_ResultDMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DestZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DestY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DestX.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.checkEdit_InputIsDMS);
			this.groupControl1.Controls.Add(this.textEdit_SourceZ);
			this.groupControl1.Controls.Add(this.textEdit_SourceY);
			this.groupControl1.Controls.Add(this.textEdit_SourceX);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Name = "groupControl1";
			// 
			// checkEdit_InputIsDMS
			// 
			resources.ApplyResources(this.checkEdit_InputIsDMS, "checkEdit_InputIsDMS");
			this.checkEdit_InputIsDMS.Name = "checkEdit_InputIsDMS";
			this.checkEdit_InputIsDMS.Properties.AutoWidth = true;
			this.checkEdit_InputIsDMS.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
			// 
			// textEdit_SourceZ
			// 
			resources.ApplyResources(this.textEdit_SourceZ, "textEdit_SourceZ");
			this.textEdit_SourceZ.Name = "textEdit_SourceZ";
			this.textEdit_SourceZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_SourceZ.Properties.Mask.MaskType")));
			this.textEdit_SourceZ.EditValueChanged += new System.EventHandler(this.textEdit_SourceDot_EditValueChanged);
			// 
			// textEdit_SourceY
			// 
			resources.ApplyResources(this.textEdit_SourceY, "textEdit_SourceY");
			this.textEdit_SourceY.Name = "textEdit_SourceY";
			this.textEdit_SourceY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_SourceY.Properties.Mask.MaskType")));
			this.textEdit_SourceY.EditValueChanged += new System.EventHandler(this.textEdit_SourceDot_EditValueChanged);
			// 
			// textEdit_SourceX
			// 
			resources.ApplyResources(this.textEdit_SourceX, "textEdit_SourceX");
			this.textEdit_SourceX.Name = "textEdit_SourceX";
			this.textEdit_SourceX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_SourceX.Properties.Mask.MaskType")));
			this.textEdit_SourceX.EditValueChanged += new System.EventHandler(this.textEdit_SourceDot_EditValueChanged);
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.labelControl9);
			this.groupControl2.Controls.Add(this.comboBoxEdit_TransMethod);
			this.groupControl2.Controls.Add(this.buttonEdit_DestSRef);
			this.groupControl2.Controls.Add(this.buttonEdit_SourceSRef);
			this.groupControl2.Controls.Add(this.labelControl8);
			this.groupControl2.Controls.Add(this.labelControl7);
			this.groupControl2.Name = "groupControl2";
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Name = "labelControl9";
			// 
			// comboBoxEdit_TransMethod
			// 
			resources.ApplyResources(this.comboBoxEdit_TransMethod, "comboBoxEdit_TransMethod");
			this.comboBoxEdit_TransMethod.Name = "comboBoxEdit_TransMethod";
			this.comboBoxEdit_TransMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TransMethod.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TransMethod.Properties.Buttons1"))))});
			this.comboBoxEdit_TransMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboBoxEdit_TransMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_TransMethod_SelectedIndexChanged);
			this.comboBoxEdit_TransMethod.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEdit_TransMethod_ButtonClick);
			// 
			// buttonEdit_DestSRef
			// 
			resources.ApplyResources(this.buttonEdit_DestSRef, "buttonEdit_DestSRef");
			this.buttonEdit_DestSRef.Name = "buttonEdit_DestSRef";
			this.buttonEdit_DestSRef.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEdit_DestSRef.Properties.ReadOnly = true;
			this.buttonEdit_DestSRef.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_DestSRef_ButtonClick);
			// 
			// buttonEdit_SourceSRef
			// 
			resources.ApplyResources(this.buttonEdit_SourceSRef, "buttonEdit_SourceSRef");
			this.buttonEdit_SourceSRef.Name = "buttonEdit_SourceSRef";
			this.buttonEdit_SourceSRef.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEdit_SourceSRef.Properties.ReadOnly = true;
			this.buttonEdit_SourceSRef.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_SourceSRef_ButtonClick);
			// 
			// labelControl8
			// 
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// labelControl7
			// 
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// groupControl3
			// 
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Controls.Add(this.checkEdit_ResultDMS);
			this.groupControl3.Controls.Add(this.textEdit_DestZ);
			this.groupControl3.Controls.Add(this.textEdit_DestY);
			this.groupControl3.Controls.Add(this.textEdit_DestX);
			this.groupControl3.Controls.Add(this.labelControl4);
			this.groupControl3.Controls.Add(this.labelControl5);
			this.groupControl3.Controls.Add(this.labelControl6);
			this.groupControl3.Name = "groupControl3";
			// 
			// checkEdit_ResultDMS
			// 
			resources.ApplyResources(this.checkEdit_ResultDMS, "checkEdit_ResultDMS");
			this.checkEdit_ResultDMS.Name = "checkEdit_ResultDMS";
			this.checkEdit_ResultDMS.Properties.AutoWidth = true;
			this.checkEdit_ResultDMS.Properties.Caption = resources.GetString("checkEdit_ResultDMS.Properties.Caption");
			this.checkEdit_ResultDMS.CheckedChanged += new System.EventHandler(this.checkEdit_ResultDMS_CheckedChanged);
			// 
			// textEdit_DestZ
			// 
			resources.ApplyResources(this.textEdit_DestZ, "textEdit_DestZ");
			this.textEdit_DestZ.Name = "textEdit_DestZ";
			this.textEdit_DestZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_DestZ.Properties.Mask.MaskType")));
			this.textEdit_DestZ.Properties.ReadOnly = true;
			// 
			// textEdit_DestY
			// 
			resources.ApplyResources(this.textEdit_DestY, "textEdit_DestY");
			this.textEdit_DestY.Name = "textEdit_DestY";
			this.textEdit_DestY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_DestY.Properties.Mask.MaskType")));
			this.textEdit_DestY.Properties.ReadOnly = true;
			// 
			// textEdit_DestX
			// 
			resources.ApplyResources(this.textEdit_DestX, "textEdit_DestX");
			this.textEdit_DestX.Name = "textEdit_DestX";
			this.textEdit_DestX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_DestX.Properties.Mask.MaskType")));
			this.textEdit_DestX.Properties.ReadOnly = true;
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl5
			// 
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// labelControl6
			// 
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// simpleButton_Project
			// 
			resources.ApplyResources(this.simpleButton_Project, "simpleButton_Project");
			this.simpleButton_Project.Name = "simpleButton_Project";
			this.simpleButton_Project.Click += new System.EventHandler(this.simpleButton_Project_Click);
			// 
			// simpleButton_Cancel
			// 
			resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
			this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButton_Cancel.Name = "simpleButton_Cancel";
			// 
			// SimplePntProjectForm
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.simpleButton_Project;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButton_Cancel;
			this.Controls.Add(this.simpleButton_Cancel);
			this.Controls.Add(this.simpleButton_Project);
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimplePntProjectForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_InputIsDMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_SourceX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransMethod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_DestSRef.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SourceSRef.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_ResultDMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DestZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DestY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_DestX.Properties)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
