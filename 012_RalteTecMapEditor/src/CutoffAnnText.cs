/*
 * Shows a dialog that splits a text into two parts, letting the user shift one character at a time
 * across the boundary between two read-only editors. The constructor fills both editors and
 * disables the button of any empty one, and each editor's button moves one character into the
 * other and re-enables that side. OK copies both texts into Str1 and Str2, while Cancel leaves
 * them null. The checkbox state lives in a static field, so it carries over to later instances.
 */
using RalteTec.MapEditor.Plugin.Properties;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    internal class CutoffAnnText : XtraForm
    {
        public CutoffAnnText(string str1, string str2,bool isAnnHspl)
        {
            InitializeComponent();
            buttonEdit_FirstString.Text = str1;
            buttonEdit_SecondString.Text = str2;
            // An empty editor gets its button disabled so its click handler never runs on empty
            // text, where Substring and Remove would get a negative index or length.
            if(buttonEdit_FirstString.Text=="")
            {
                buttonEdit_FirstString.Properties.Buttons[0].Enabled = false;
            }
            if(buttonEdit_SecondString.Text=="")
            {
                buttonEdit_SecondString.Properties.Buttons[0].Enabled = false;
            }
            if(!isAnnHspl)
            {
                checkEdit1.Text = Resources.String_NewlineTopAlignment;
            }
            // Restores the last choice made in any instance; this also raises CheckedChanged,
            // which writes the same value back.
            checkEdit1.Checked = NewLine;
        }
        private string str1;
        private string str2;
        private static bool newLine = false;

        public static bool NewLine { get { return newLine; } }
        public string Str1 { get { return str1; } }
        public string Str2 { get { return str2; } }

        private void buttonEdit_FirstString_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Moves the last character of the first text to the front of the second, e.g. "abc"
            // and "de" become "ab" and "cde".
            string tempStr = buttonEdit_FirstString.Text.Substring(buttonEdit_FirstString.Text.Length-1);
            buttonEdit_FirstString.Text = buttonEdit_FirstString.Text.Remove(buttonEdit_FirstString.Text.Length-1);
            buttonEdit_SecondString.Text = tempStr + buttonEdit_SecondString.Text;
            if(buttonEdit_FirstString.Text=="")
            {
                e.Button.Enabled = false;
            }
            // The second text is now non-empty, so its button may move characters back.
            if(buttonEdit_SecondString.Properties.Buttons[0].Enabled == false)
            {
                buttonEdit_SecondString.Properties.Buttons[0].Enabled = true;
            }
        }

        private void buttonEdit_SecondString_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Moves the first character of the second text to the end of the first, e.g. "ab" and
            // "cde" become "abc" and "de".
            string tempStr = buttonEdit_SecondString.Text.Substring(0,1);
            buttonEdit_SecondString.Text = buttonEdit_SecondString.Text.Remove(0,1);
            buttonEdit_FirstString.Text +=  tempStr;
            if (buttonEdit_SecondString.Text == "")
            {
                e.Button.Enabled = false;
            }
            if(buttonEdit_FirstString.Properties.Buttons[0].Enabled == false)
            {
                buttonEdit_FirstString.Properties.Buttons[0].Enabled = true;
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            newLine = checkEdit1.Checked;
        }

        /// <summary>
        /// Str1 and Str2 are set only here, so callers should read them only after DialogResult.OK.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            str1 = buttonEdit_FirstString.Text;
            str2 = buttonEdit_SecondString.Text;
            DialogResult = DialogResult.OK;
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_FirstString;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_SecondString;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both editors are read-only, so their text changes only through the buttons; Enter and
        /// Escape map to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutoffAnnText));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_FirstString = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_SecondString = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_FirstString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SecondString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // buttonEdit_FirstString
            // 
            resources.ApplyResources(this.buttonEdit_FirstString, "buttonEdit_FirstString");
            this.buttonEdit_FirstString.Name = "buttonEdit_FirstString";
            this.buttonEdit_FirstString.Properties.AccessibleDescription = resources.GetString("buttonEdit_FirstString.Properties.AccessibleDescription");
            this.buttonEdit_FirstString.Properties.AccessibleName = resources.GetString("buttonEdit_FirstString.Properties.AccessibleName");
            this.buttonEdit_FirstString.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.AutoHeight")));
            this.buttonEdit_FirstString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit_FirstString.Properties.Buttons"))))});
            this.buttonEdit_FirstString.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.AutoComplete")));
            this.buttonEdit_FirstString.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.BeepOnError")));
            this.buttonEdit_FirstString.Properties.Mask.EditMask = resources.GetString("buttonEdit_FirstString.Properties.Mask.EditMask");
            this.buttonEdit_FirstString.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_FirstString.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.MaskType")));
            this.buttonEdit_FirstString.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.PlaceHolder")));
            this.buttonEdit_FirstString.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.SaveLiteral")));
            this.buttonEdit_FirstString.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_FirstString.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_FirstString.Properties.NullValuePrompt = resources.GetString("buttonEdit_FirstString.Properties.NullValuePrompt");
            this.buttonEdit_FirstString.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_FirstString.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_FirstString.Properties.ReadOnly = true;
            this.buttonEdit_FirstString.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_FirstString_ButtonClick);
            // 
            // buttonEdit_SecondString
            // 
            resources.ApplyResources(this.buttonEdit_SecondString, "buttonEdit_SecondString");
            this.buttonEdit_SecondString.Name = "buttonEdit_SecondString";
            this.buttonEdit_SecondString.Properties.AccessibleDescription = resources.GetString("buttonEdit_SecondString.Properties.AccessibleDescription");
            this.buttonEdit_SecondString.Properties.AccessibleName = resources.GetString("buttonEdit_SecondString.Properties.AccessibleName");
            this.buttonEdit_SecondString.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.AutoHeight")));
            this.buttonEdit_SecondString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit_SecondString.Properties.Buttons"))))});
            this.buttonEdit_SecondString.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.AutoComplete")));
            this.buttonEdit_SecondString.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.BeepOnError")));
            this.buttonEdit_SecondString.Properties.Mask.EditMask = resources.GetString("buttonEdit_SecondString.Properties.Mask.EditMask");
            this.buttonEdit_SecondString.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_SecondString.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.MaskType")));
            this.buttonEdit_SecondString.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.PlaceHolder")));
            this.buttonEdit_SecondString.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.SaveLiteral")));
            this.buttonEdit_SecondString.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_SecondString.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_SecondString.Properties.NullValuePrompt = resources.GetString("buttonEdit_SecondString.Properties.NullValuePrompt");
            this.buttonEdit_SecondString.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_SecondString.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_SecondString.Properties.ReadOnly = true;
            this.buttonEdit_SecondString.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_SecondString_ButtonClick);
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
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AccessibleDescription = resources.GetString("checkEdit1.Properties.AccessibleDescription");
            this.checkEdit1.Properties.AccessibleName = resources.GetString("checkEdit1.Properties.AccessibleName");
            this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // CutoffAnnText
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.buttonEdit_SecondString);
            this.Controls.Add(this.buttonEdit_FirstString);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutoffAnnText";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_FirstString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SecondString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
