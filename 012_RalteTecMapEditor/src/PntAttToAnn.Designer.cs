using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
namespace RalteTec.MapEditor
{
    partial class PntAttToAnn
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PntAttToAnn));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_AnnInfo = new DevExpress.XtraEditors.SimpleButton();
            this.imageComboBoxEdit_Field = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_PointCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_AppendToLayer = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Field.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PointCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_AppendToLayer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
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
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.textEdit_X);
            this.groupControl1.Controls.Add(this.simpleButton_AnnInfo);
            this.groupControl1.Controls.Add(this.imageComboBoxEdit_Field);
            this.groupControl1.Controls.Add(this.textEdit_PointCount);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.textEdit_Y);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.AccessibleDescription = resources.GetString("textEdit_X.Properties.AccessibleDescription");
            this.textEdit_X.Properties.AccessibleName = resources.GetString("textEdit_X.Properties.AccessibleName");
            this.textEdit_X.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_X.Properties.AutoHeight")));
            this.textEdit_X.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_X.Properties.Mask.AutoComplete")));
            this.textEdit_X.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_X.Properties.Mask.BeepOnError")));
            this.textEdit_X.Properties.Mask.EditMask = resources.GetString("textEdit_X.Properties.Mask.EditMask");
            this.textEdit_X.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_X.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            this.textEdit_X.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_X.Properties.Mask.PlaceHolder")));
            this.textEdit_X.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_X.Properties.Mask.SaveLiteral")));
            this.textEdit_X.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_X.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_X.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_X.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_X.Properties.NullValuePrompt = resources.GetString("textEdit_X.Properties.NullValuePrompt");
            this.textEdit_X.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_X.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // simpleButton_AnnInfo
            // 
            resources.ApplyResources(this.simpleButton_AnnInfo, "simpleButton_AnnInfo");
            this.simpleButton_AnnInfo.Name = "simpleButton_AnnInfo";
            this.simpleButton_AnnInfo.Click += new System.EventHandler(this.simpleButton_AnnInfo_Click);
            // 
            // imageComboBoxEdit_Field
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Field, "imageComboBoxEdit_Field");
            this.imageComboBoxEdit_Field.Name = "imageComboBoxEdit_Field";
            this.imageComboBoxEdit_Field.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Field.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Field.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Field.Properties.AccessibleName");
            this.imageComboBoxEdit_Field.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Field.Properties.AutoHeight")));
            this.imageComboBoxEdit_Field.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Field.Properties.Buttons"))))});
            this.imageComboBoxEdit_Field.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Field.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Field.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Field.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Field.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Field.Properties.NullValuePromptShowForEmptyValue")));
            this.imageComboBoxEdit_Field.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit_Field_SelectedIndexChanged);
            // 
            // textEdit_PointCount
            // 
            resources.ApplyResources(this.textEdit_PointCount, "textEdit_PointCount");
            this.textEdit_PointCount.Name = "textEdit_PointCount";
            this.textEdit_PointCount.Properties.AccessibleDescription = resources.GetString("textEdit_PointCount.Properties.AccessibleDescription");
            this.textEdit_PointCount.Properties.AccessibleName = resources.GetString("textEdit_PointCount.Properties.AccessibleName");
            this.textEdit_PointCount.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_PointCount.Properties.AutoHeight")));
            this.textEdit_PointCount.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_PointCount.Properties.Mask.AutoComplete")));
            this.textEdit_PointCount.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_PointCount.Properties.Mask.BeepOnError")));
            this.textEdit_PointCount.Properties.Mask.EditMask = resources.GetString("textEdit_PointCount.Properties.Mask.EditMask");
            this.textEdit_PointCount.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_PointCount.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_PointCount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_PointCount.Properties.Mask.MaskType")));
            this.textEdit_PointCount.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_PointCount.Properties.Mask.PlaceHolder")));
            this.textEdit_PointCount.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_PointCount.Properties.Mask.SaveLiteral")));
            this.textEdit_PointCount.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_PointCount.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_PointCount.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_PointCount.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_PointCount.Properties.NullValuePrompt = resources.GetString("textEdit_PointCount.Properties.NullValuePrompt");
            this.textEdit_PointCount.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_PointCount.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_PointCount.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_PointCount_EditValueChanging);
            this.textEdit_PointCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_PointCount_KeyPress);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.AccessibleDescription = resources.GetString("textEdit_Y.Properties.AccessibleDescription");
            this.textEdit_Y.Properties.AccessibleName = resources.GetString("textEdit_Y.Properties.AccessibleName");
            this.textEdit_Y.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Y.Properties.AutoHeight")));
            this.textEdit_Y.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Y.Properties.Mask.AutoComplete")));
            this.textEdit_Y.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Y.Properties.Mask.BeepOnError")));
            this.textEdit_Y.Properties.Mask.EditMask = resources.GetString("textEdit_Y.Properties.Mask.EditMask");
            this.textEdit_Y.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Y.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            this.textEdit_Y.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Y.Properties.Mask.PlaceHolder")));
            this.textEdit_Y.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Y.Properties.Mask.SaveLiteral")));
            this.textEdit_Y.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Y.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Y.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Y.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Y.Properties.NullValuePrompt = resources.GetString("textEdit_Y.Properties.NullValuePrompt");
            this.textEdit_Y.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Y.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // imageComboBoxEdit_AppendToLayer
            // 
            resources.ApplyResources(this.imageComboBoxEdit_AppendToLayer, "imageComboBoxEdit_AppendToLayer");
            this.imageComboBoxEdit_AppendToLayer.Name = "imageComboBoxEdit_AppendToLayer";
            this.imageComboBoxEdit_AppendToLayer.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_AppendToLayer.Properties.AccessibleDescription");
            this.imageComboBoxEdit_AppendToLayer.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_AppendToLayer.Properties.AccessibleName");
            this.imageComboBoxEdit_AppendToLayer.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_AppendToLayer.Properties.AutoHeight")));
            this.imageComboBoxEdit_AppendToLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_AppendToLayer.Properties.Buttons"))))});
            this.imageComboBoxEdit_AppendToLayer.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_AppendToLayer.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_AppendToLayer.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_AppendToLayer.Properties.NullValuePrompt");
            this.imageComboBoxEdit_AppendToLayer.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_AppendToLayer.Properties.NullValuePromptShowForEmptyValue")));
            this.imageComboBoxEdit_AppendToLayer.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit_AppendToLayer_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // PntAttToAnn
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.imageComboBoxEdit_AppendToLayer);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PntAttToAnn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Field.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PointCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_AppendToLayer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LabelControl labelControl1;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private GroupControl groupControl1;
        private TextEdit textEdit_PointCount;
        private LabelControl labelControl4;
        private TextEdit textEdit_X;
        private LabelControl labelControl5;
        private LabelControl labelControl2;
        private TextEdit textEdit_Y;
        private ImageComboBoxEdit imageComboBoxEdit_Field;
        private ImageComboBoxEdit imageComboBoxEdit_AppendToLayer;
        private SimpleButton simpleButton_AnnInfo;
        private LabelControl labelControl6;
    }
}
