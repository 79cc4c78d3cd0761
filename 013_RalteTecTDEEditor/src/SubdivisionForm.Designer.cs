namespace RalteTec.TDEEditor
{
    partial class SubdivisionForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl_Input;
        private RalteTec.Desktop.UI.Controls.LayerSelectComboBox layerSelectComboBox_SourceCls;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl_Parameters;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SubdivisionAlgorithm;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Iterations;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Threshold;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LoopWeight;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SubdivisionBoundary;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.GroupControl groupControl_Output;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AddLayer;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ResultCls;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdivisionForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl_Input = new DevExpress.XtraEditors.GroupControl();
            this.layerSelectComboBox_SourceCls = new RalteTec.Desktop.UI.Controls.LayerSelectComboBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Parameters = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_LoopWeight = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_SubdivisionBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Threshold = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_SubdivisionAlgorithm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Output = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_AddLayer = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_ResultCls = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Input)).BeginInit();
            this.groupControl_Input.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBox_SourceCls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).BeginInit();
            this.groupControl_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LoopWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SubdivisionBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Threshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SubdivisionAlgorithm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).BeginInit();
            this.groupControl_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultCls.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Input
            // 
            resources.ApplyResources(this.groupControl_Input, "groupControl_Input");
            this.groupControl_Input.Controls.Add(this.layerSelectComboBox_SourceCls);
            this.groupControl_Input.Controls.Add(this.labelControl1);
            this.groupControl_Input.Name = "groupControl_Input";
            // 
            // layerSelectComboBox_SourceCls
            // 
            resources.ApplyResources(this.layerSelectComboBox_SourceCls, "layerSelectComboBox_SourceCls");
            this.layerSelectComboBox_SourceCls.CanEdit = false;
            this.layerSelectComboBox_SourceCls.Document = null;
            this.layerSelectComboBox_SourceCls.Map = null;
            this.layerSelectComboBox_SourceCls.Name = "layerSelectComboBox_SourceCls";
            this.layerSelectComboBox_SourceCls.Properties.AutoComplete = false;
            this.layerSelectComboBox_SourceCls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons1"))), resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons2"), ((int)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons3"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons4"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons5"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons9"), resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons11"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons12")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons13"))), resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons14"), ((int)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons15"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons16"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons17"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons18"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons19"))), ((System.Drawing.Image)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons20"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons21"), resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons22"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons23"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons24"))))});
            this.layerSelectComboBox_SourceCls.Properties.PopupFormSize = new System.Drawing.Size(349, 0);
            this.layerSelectComboBox_SourceCls.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.layerSelectComboBox_SourceCls.Scene = null;
            this.layerSelectComboBox_SourceCls.ShowOpenFileButton = true;
            this.layerSelectComboBox_SourceCls.ShowTextEditImage = true;
            this.layerSelectComboBox_SourceCls.SelectedIndexChanged += new System.EventHandler(this.layerSelectComboBox_SourceCls_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupControl_Parameters
            // 
            this.groupControl_Parameters.Controls.Add(this.comboBoxEdit_LoopWeight);
            this.groupControl_Parameters.Controls.Add(this.checkEdit_SubdivisionBoundary);
            this.groupControl_Parameters.Controls.Add(this.labelControl5);
            this.groupControl_Parameters.Controls.Add(this.labelControl3);
            this.groupControl_Parameters.Controls.Add(this.labelControl4);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Threshold);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Iterations);
            this.groupControl_Parameters.Controls.Add(this.comboBoxEdit_SubdivisionAlgorithm);
            this.groupControl_Parameters.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.groupControl_Parameters, "groupControl_Parameters");
            this.groupControl_Parameters.Name = "groupControl_Parameters";
            // 
            // comboBoxEdit_LoopWeight
            // 
            resources.ApplyResources(this.comboBoxEdit_LoopWeight, "comboBoxEdit_LoopWeight");
            this.comboBoxEdit_LoopWeight.Name = "comboBoxEdit_LoopWeight";
            this.comboBoxEdit_LoopWeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LoopWeight.Properties.Buttons"))))});
            this.comboBoxEdit_LoopWeight.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_LoopWeight.Properties.Items"),
            resources.GetString("comboBoxEdit_LoopWeight.Properties.Items1"),
            resources.GetString("comboBoxEdit_LoopWeight.Properties.Items2")});
            this.comboBoxEdit_LoopWeight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // checkEdit_SubdivisionBoundary
            // 
            resources.ApplyResources(this.checkEdit_SubdivisionBoundary, "checkEdit_SubdivisionBoundary");
            this.checkEdit_SubdivisionBoundary.Name = "checkEdit_SubdivisionBoundary";
            this.checkEdit_SubdivisionBoundary.Properties.AutoWidth = true;
            this.checkEdit_SubdivisionBoundary.Properties.Caption = resources.GetString("checkEdit_SubdivisionBoundary.Properties.Caption");
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // spinEdit_Threshold
            // 
            resources.ApplyResources(this.spinEdit_Threshold, "spinEdit_Threshold");
            this.spinEdit_Threshold.Name = "spinEdit_Threshold";
            this.spinEdit_Threshold.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Threshold.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Threshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // spinEdit_Iterations
            // 
            resources.ApplyResources(this.spinEdit_Iterations, "spinEdit_Iterations");
            this.spinEdit_Iterations.Name = "spinEdit_Iterations";
            this.spinEdit_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_Iterations.Properties.Mask.EditMask");
            this.spinEdit_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // comboBoxEdit_SubdivisionAlgorithm
            // 
            resources.ApplyResources(this.comboBoxEdit_SubdivisionAlgorithm, "comboBoxEdit_SubdivisionAlgorithm");
            this.comboBoxEdit_SubdivisionAlgorithm.Name = "comboBoxEdit_SubdivisionAlgorithm";
            this.comboBoxEdit_SubdivisionAlgorithm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SubdivisionAlgorithm.Properties.Buttons"))))});
            this.comboBoxEdit_SubdivisionAlgorithm.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_SubdivisionAlgorithm.Properties.Items"),
            resources.GetString("comboBoxEdit_SubdivisionAlgorithm.Properties.Items1"),
            resources.GetString("comboBoxEdit_SubdivisionAlgorithm.Properties.Items2"),
            resources.GetString("comboBoxEdit_SubdivisionAlgorithm.Properties.Items3"),
            resources.GetString("comboBoxEdit_SubdivisionAlgorithm.Properties.Items4")});
            this.comboBoxEdit_SubdivisionAlgorithm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SubdivisionAlgorithm.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SubdivisionAlgorithm_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupControl_Output
            // 
            resources.ApplyResources(this.groupControl_Output, "groupControl_Output");
            this.groupControl_Output.Controls.Add(this.checkEdit_AddLayer);
            this.groupControl_Output.Controls.Add(this.buttonEdit_ResultCls);
            this.groupControl_Output.Controls.Add(this.labelControl6);
            this.groupControl_Output.Name = "groupControl_Output";
            // 
            // checkEdit_AddLayer
            // 
            resources.ApplyResources(this.checkEdit_AddLayer, "checkEdit_AddLayer");
            this.checkEdit_AddLayer.Name = "checkEdit_AddLayer";
            this.checkEdit_AddLayer.Properties.AutoWidth = true;
            this.checkEdit_AddLayer.Properties.Caption = resources.GetString("checkEdit_AddLayer.Properties.Caption");
            // 
            // buttonEdit_ResultCls
            // 
            resources.ApplyResources(this.buttonEdit_ResultCls, "buttonEdit_ResultCls");
            this.buttonEdit_ResultCls.Name = "buttonEdit_ResultCls";
            this.buttonEdit_ResultCls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ResultCls.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ResultCls_ButtonClick);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // SubdivisionForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl_Output);
            this.Controls.Add(this.groupControl_Parameters);
            this.Controls.Add(this.groupControl_Input);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubdivisionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Input)).EndInit();
            this.groupControl_Input.ResumeLayout(false);
            this.groupControl_Input.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBox_SourceCls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).EndInit();
            this.groupControl_Parameters.ResumeLayout(false);
            this.groupControl_Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LoopWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SubdivisionBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Threshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SubdivisionAlgorithm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).EndInit();
            this.groupControl_Output.ResumeLayout(false);
            this.groupControl_Output.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultCls.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
