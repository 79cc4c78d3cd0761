/*
 * Modal dialog that asks the user to pick one of two radio options and, for the second option, an
 * existing map layer. The constructor binds the layer combo box to a map document. When OK is
 * clicked, the choice is written to public fields that the caller reads after the dialog returns
 * OK. Cancel returns without changing those fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    public class LinArc2RegForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// checkEdit1 and checkEdit2 share RadioGroupIndex 1, so checking one unchecks the other.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit1; //direct
        private DevExpress.XtraEditors.CheckEdit checkEdit2;//merge
        private RalteTec.Desktop.UI.Controls.LayerSelectComboBox layerSelectComboBoxInput;//target layer
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// Results for the caller, meaningful only after the dialog returns OK; SFclsUrl and SFcls
        /// are set only when checkEdit2 is checked.
        /// </summary>
        public bool CreateLayer = false;
        public string SFclsUrl = "";
        public RalteTec.GeoDataBase.SFeatureCls SFcls = null;

        public LinArc2RegForm(RalteTec.GeoMap.Document doc)
        {
            InitializeComponent();

            layerSelectComboBoxInput.Document = doc;
            // Preselecting the first layer gives the second option a default, so OK works without
            // the user opening the list.
            layerSelectComboBoxInput.SelectFirstItem();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinArc2RegForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.layerSelectComboBoxInput = new RalteTec.Desktop.UI.Controls.LayerSelectComboBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBoxInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.Windows.Forms.Control)(this.groupControl1)).SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AccessibleDescription = resources.GetString("checkEdit1.Properties.AccessibleDescription");
            this.checkEdit1.Properties.AccessibleName = resources.GetString("checkEdit1.Properties.AccessibleName");
            this.checkEdit1.Properties.AutoHeight = (bool)resources.GetObject("checkEdit1.Properties.AutoHeight");
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.CheckStyle = CheckStyles.Radio;
            this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            this.checkEdit1.Properties.RadioGroupIndex = 1;
            this.checkEdit1.TabStop = false;
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.AccessibleDescription = resources.GetString("checkEdit2.Properties.AccessibleDescription");
            this.checkEdit2.Properties.AccessibleName = resources.GetString("checkEdit2.Properties.AccessibleName");
            this.checkEdit2.Properties.AutoHeight = (bool)resources.GetObject("checkEdit2.Properties.AutoHeight");
            this.checkEdit2.Properties.AutoWidth = true;
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = CheckStyles.Radio;
            this.checkEdit2.Properties.DisplayValueChecked = resources.GetString("checkEdit2.Properties.DisplayValueChecked");
            this.checkEdit2.Properties.DisplayValueGrayed = resources.GetString("checkEdit2.Properties.DisplayValueGrayed");
            this.checkEdit2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit2.Properties.DisplayValueUnchecked");
            this.checkEdit2.Properties.RadioGroupIndex = 1;

            // 
            // layerSelectComboBoxInput
            // 
            resources.ApplyResources(this.layerSelectComboBoxInput, "layerSelectComboBoxInput");
            this.layerSelectComboBoxInput.CanEdit = false;
            this.layerSelectComboBoxInput.Document = null;
            this.layerSelectComboBoxInput.Map = null;
            this.layerSelectComboBoxInput.Name = "layerSelectComboBoxInput";
            this.layerSelectComboBoxInput.Properties.AccessibleDescription = resources.GetString("layerSelectComboBoxInput.Properties.AccessibleDescription");
            this.layerSelectComboBoxInput.Properties.AccessibleName = resources.GetString("layerSelectComboBoxInput.Properties.AccessibleName");
            this.layerSelectComboBoxInput.Properties.AutoHeight = (bool)resources.GetObject("layerSelectComboBoxInput.Properties.AutoHeight");
           
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            this.layerSelectComboBoxInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons1"))), resources.GetString("layerSelectComboBoxInput.Properties.Buttons2"), (int)resources.GetObject("layerSelectComboBoxInput.Properties.Buttons3"), ((bool)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons4"))), ((bool)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons5"))), ((bool)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("layerSelectComboBoxInput.Properties.Buttons9"), ((object)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons10"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons11"))), ((bool)(resources.GetObject("layerSelectComboBoxInput.Properties.Buttons12"))))});
            this.layerSelectComboBoxInput.Properties.NullValuePrompt = resources.GetString("layerSelectComboBoxInput.Properties.NullValuePrompt");
            this.layerSelectComboBoxInput.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("layerSelectComboBoxInput.Properties.NullValuePromptShowForEmptyValue");
            this.layerSelectComboBoxInput.Properties.PopupFormSize = new System.Drawing.Size(177, 0);
            this.layerSelectComboBoxInput.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.layerSelectComboBoxInput.Scene = null;
            this.layerSelectComboBoxInput.ShowOpenFileButton = false;
            this.layerSelectComboBoxInput.ShowTextEditImage = true;
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.layerSelectComboBoxInput);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.checkEdit2);

            this.groupControl1.Name = "groupControl1";
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.groupControl1);

            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinArc2RegForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBoxInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.Windows.Forms.Control)(this.groupControl1)).ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #region 控件及自定义事件

        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            // This is set before validation, so an early return below has still updated
            // CreateLayer.
            CreateLayer = checkEdit1.Checked;

            if (checkEdit2.Checked)
            {
                String selectedlayerurl = layerSelectComboBoxInput.SelectedItemUrl;
                if (String.IsNullOrEmpty(selectedlayerurl))
                {
                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_SelectAnExistingLayer);
                    // Returning without setting DialogResult keeps the dialog open so the user can
                    // choose a layer.
                    return;
                }


                var tmplayer = layerSelectComboBoxInput.SelectedDocumentItem as MapLayer;
                // If the selected item is not a MapLayer, SFcls keeps its earlier value while
                // SFclsUrl is still updated.
                if (tmplayer != null)
                {
                    SFcls = tmplayer.GetData() as GeoDataBase.SFeatureCls;
                }
                SFclsUrl = selectedlayerurl;

            }


            // Assigning DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }



        #endregion
    }
}
