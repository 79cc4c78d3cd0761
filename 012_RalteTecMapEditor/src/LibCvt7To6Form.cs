/*
 * Shows a dialog that converts a chosen 7X system library into a 6X library on disk. On load it
 * fills the combo box with MyItem wrappers, one per system library, and flags the one whose Guid
 * matches the default library. If there are none, it disables the inputs. Convert checks the
 * selection, target folder and name, builds a GisEnv from the selected library's font and symbol
 * file paths, and creates CLib and SLib folders under folder\name. It then passes both
 * environments to SysLibConvert.SymbolNewToOld and reports the outcome. The name box rejects any
 * edit whose encoded text reaches 260 bytes or contains invalid file-name characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoDataBase.Config;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// SysLibCvt7to6
    /// </summary>
    public class LibCvt7To6Form : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lib7X;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Lib6XPath;
        private DevExpress.XtraEditors.TextEdit buttonEdit_Lib6XName;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Convert;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Set during Load from the default library, then compared against each library's Guid so
        /// that exactly the matching items are flagged as default.
        /// </summary>
        private Guid defaultGuid = Guid.Empty;

        /// <summary>
        /// Combo-box entry holding a system library; ToString supplies the displayed text, which is
        /// a localized default label for the flagged library and its Name otherwise.
        /// </summary>
        private class MyItem
        {
            public SystemLibrary SystemLib = null;
            private bool isDefaultLib = false;
            public MyItem(SystemLibrary lib, Boolean isDefaultLib = false)
            {
                SystemLib = lib;
                this.isDefaultLib = isDefaultLib;
            }

            public override string ToString()
            {
                if (SystemLib != null)
                {
                    if (!isDefaultLib)
                    {
                        return SystemLib.Name;
                    }
                    else
                    {
                        return Resources.String_DefaultSystemLibrary;
                    }
                }
                // With no library the object's type name is shown, which is non-empty, so
                // Convert's first check still passes for such an item.
                return base.ToString();
            }
        };

        public LibCvt7To6Form()
        {
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibCvt7To6Form));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Lib7X = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Lib6XPath = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_Lib6XName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Convert = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lib7X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // comboBoxEdit_Lib7X
            // 
            resources.ApplyResources(this.comboBoxEdit_Lib7X, "comboBoxEdit_Lib7X");
            this.comboBoxEdit_Lib7X.Name = "comboBoxEdit_Lib7X";
            this.comboBoxEdit_Lib7X.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_Lib7X.Properties.AccessibleDescription");
            this.comboBoxEdit_Lib7X.Properties.AccessibleName = resources.GetString("comboBoxEdit_Lib7X.Properties.AccessibleName");
            this.comboBoxEdit_Lib7X.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Lib7X.Properties.AutoHeight")));
            this.comboBoxEdit_Lib7X.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Lib7X.Properties.Buttons"))))});
            this.comboBoxEdit_Lib7X.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_Lib7X.Properties.NullValuePrompt");
            this.comboBoxEdit_Lib7X.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_Lib7X.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_Lib7X.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonEdit_Lib6XPath
            // 
            resources.ApplyResources(this.buttonEdit_Lib6XPath, "buttonEdit_Lib6XPath");
            this.buttonEdit_Lib6XPath.Name = "buttonEdit_Lib6XPath";
            this.buttonEdit_Lib6XPath.Properties.AccessibleDescription = resources.GetString("buttonEdit_Lib6XPath.Properties.AccessibleDescription");
            this.buttonEdit_Lib6XPath.Properties.AccessibleName = resources.GetString("buttonEdit_Lib6XPath.Properties.AccessibleName");
            this.buttonEdit_Lib6XPath.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.AutoHeight")));
            this.buttonEdit_Lib6XPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Lib6XPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.AutoComplete")));
            this.buttonEdit_Lib6XPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.BeepOnError")));
            this.buttonEdit_Lib6XPath.Properties.Mask.EditMask = resources.GetString("buttonEdit_Lib6XPath.Properties.Mask.EditMask");
            this.buttonEdit_Lib6XPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Lib6XPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.MaskType")));
            this.buttonEdit_Lib6XPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Lib6XPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Lib6XPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Lib6XPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Lib6XPath.Properties.NullValuePrompt = resources.GetString("buttonEdit_Lib6XPath.Properties.NullValuePrompt");
            this.buttonEdit_Lib6XPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Lib6XPath.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Lib6XPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Lib6XPath_ButtonClick);
            // 
            // buttonEdit_Lib6XName
            // 
            resources.ApplyResources(this.buttonEdit_Lib6XName, "buttonEdit_Lib6XName");
            this.buttonEdit_Lib6XName.Name = "buttonEdit_Lib6XName";
            this.buttonEdit_Lib6XName.Properties.AccessibleDescription = resources.GetString("buttonEdit_Lib6XName.Properties.AccessibleDescription");
            this.buttonEdit_Lib6XName.Properties.AccessibleName = resources.GetString("buttonEdit_Lib6XName.Properties.AccessibleName");
            this.buttonEdit_Lib6XName.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.AutoHeight")));
            this.buttonEdit_Lib6XName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.AutoComplete")));
            this.buttonEdit_Lib6XName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.BeepOnError")));
            this.buttonEdit_Lib6XName.Properties.Mask.EditMask = resources.GetString("buttonEdit_Lib6XName.Properties.Mask.EditMask");
            this.buttonEdit_Lib6XName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_Lib6XName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.MaskType")));
            this.buttonEdit_Lib6XName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.PlaceHolder")));
            this.buttonEdit_Lib6XName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.SaveLiteral")));
            this.buttonEdit_Lib6XName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_Lib6XName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_Lib6XName.Properties.NullValuePrompt = resources.GetString("buttonEdit_Lib6XName.Properties.NullValuePrompt");
            this.buttonEdit_Lib6XName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_Lib6XName.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_Lib6XName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.buttonEdit_Lib6XName_EditValueChanging);
            // 
            // simpleButton_Convert
            // 
            resources.ApplyResources(this.simpleButton_Convert, "simpleButton_Convert");
            this.simpleButton_Convert.Name = "simpleButton_Convert";
            this.simpleButton_Convert.Click += new System.EventHandler(this.simpleButton_Convert_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.buttonEdit_Lib6XPath);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.buttonEdit_Lib6XName);
            this.groupControl1.Name = "groupControl1";
            // 
            // LibCvt7To6Form
            // 
            this.AcceptButton = this.simpleButton_Convert;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_Convert);
            this.Controls.Add(this.comboBoxEdit_Lib7X);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LibCvt7To6Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LibCvt7To6Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lib7X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Lib6XName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // 转换
        private void simpleButton_Convert_Click(object sender, EventArgs e)
        {
            // The displayed text only tests whether anything is selected; an empty result means no
            // selection and stops the conversion.
            string type = comboBoxEdit_Lib7X.SelectedItem != null ? comboBoxEdit_Lib7X.SelectedItem.ToString() : "";
            if (string.IsNullOrEmpty(type))
            {
                XMessageBox.Information(Resources.String_NoneSystemLibraryCannotConvert);
                return;
            }
            string sysLibPath = buttonEdit_Lib6XPath.Text;
            if (string.IsNullOrEmpty(sysLibPath))
            {
                XMessageBox.Information(Resources.String_6XSystemLibraryPathNotEmpty);
                return;
            }
            string sysLibName = buttonEdit_Lib6XName.Text;
            if (string.IsNullOrEmpty(sysLibName))
            {
                XMessageBox.Information(Resources.String_6XSystemLibraryNameNotEmpty);
                return;
            }
            // The name becomes a folder component joined onto the chosen path, so both invalid
            // path and invalid file-name characters are refused.
            if (sysLibName.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0
                || sysLibName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                XMessageBox.Information(Resources.String_6XSystemLibraryNameContainIllegalCharacter);
                return;
            }

            // The cast gives null for an entry that is not a MyItem, which falls to the "select a
            // library" message below.
            MyItem selectedItem = comboBoxEdit_Lib7X.SelectedItem as MyItem;
            if (selectedItem != null)
            {
                // 转换
                GisEnv gisEnv7x = new GisEnv();
                {
                    // A missing font or symbol library leaves the matching GisEnv path unassigned
                    // rather than stopping the conversion.
                    SystemLibrary sysLib7x = selectedItem.SystemLib;
                    if (null != sysLib7x)
                    {
                        var fontLib7x = sysLib7x.GetFontLibrary();
                        if (null != fontLib7x)
                        {
                            gisEnv7x.Clib = fontLib7x.FilePath;
                        }
                        var symbolLib7x = sysLib7x.GetSymbolLibrary();
                        if (null != symbolLib7x)
                        {
                            gisEnv7x.Slib = symbolLib7x.FilePath;
                        }
                    }
                }
                GISEnv6x gisEnv6x = new GISEnv6x();
                {
                    // Example: path D:\Libs and name Lib6 give D:\Libs\Lib6\CLib and
                    // D:\Libs\Lib6\SLib; CreateDirectory also creates missing parent folders and
                    // accepts folders that already exist.
                    string rootPath = System.IO.Path.Combine(sysLibPath, sysLibName);
                    gisEnv6x.clib = System.IO.Path.Combine(rootPath, "CLib");
                    gisEnv6x.slib = System.IO.Path.Combine(rootPath, "SLib");
                    System.IO.Directory.CreateDirectory(gisEnv6x.clib);
                    System.IO.Directory.CreateDirectory(gisEnv6x.slib);
                }

                SysLibConvert func = new SysLibConvert();
                // Returns whether the conversion succeeded; the result only selects which message
                // is shown.
                bool ok = func.SymbolNewToOld(gisEnv7x, gisEnv6x);
                if (ok)
                {
                    XMessageBox.Information(Resources.String_SystemLibraryConvertTo6XSucceed);
                }
                else
                {
                    XMessageBox.Information(Resources.String_SystemLibraryConvertTo6XFailed);
                }
            }
            else
            {
                XMessageBox.Information(Resources.String_SelectSystemLibraryToConvert);
            }

            // Reached after a success, a failure or a non-MyItem selection alike, so OK here means
            // only that input validation passed.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        // 取消
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        // 点击选择6X系统库目录
        private void buttonEdit_Lib6XPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The using block disposes the folder dialog; cancelling it leaves the current path
            // text unchanged.
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    buttonEdit_Lib6XPath.Text = dlg.SelectedPath;
                }
            }
        }

        private void LibCvt7To6Form_Load(object sender, EventArgs e)
        {
            // 加载7X系统库
            comboBoxEdit_Lib7X.Properties.Items.Clear();
            
            SystemLibrarys libs = SystemLibrarys.GetSystemLibrarys();
            if (null != libs)
            {
                var defaultLib = libs.GetDefaultSystemLibrary();
                if (null != defaultLib)
                {
                    defaultGuid = defaultLib.Guid;
                }
                for (int i = 0; i < libs.Count; i++)
                {
                    var lib = libs.GetSystemLibrary(i);
                    // Only the library whose Guid equals the stored default is shown with the
                    // default label.
                    bool isDefaultLib = (lib.Guid == defaultGuid);
                    comboBoxEdit_Lib7X.Properties.Items.Add(new MyItem(lib, isDefaultLib));
                }
            }

            // The first entry is preselected; with no libraries the inputs are disabled, and
            // Convert then stops at the empty-selection check.
            if (comboBoxEdit_Lib7X.Properties.Items.Count > 0)
            {
                comboBoxEdit_Lib7X.SelectedIndex = 0;
            }
            else
            {
                comboBoxEdit_Lib7X.Enabled = false;
                buttonEdit_Lib6XPath.Enabled = false;
                buttonEdit_Lib6XName.Enabled = false;
            }
        }

        private void buttonEdit_Lib6XName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A null new value is let through, because there is no text to check.
            if (null != e.NewValue)
            {
                string str = e.NewValue.ToString();
                // Length is measured in system-encoding bytes, not characters: under a double-byte
                // code page, 130 two-byte characters give 260 bytes and the edit is refused.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(str);
                if (bytes.Length >= 260)
                {    // 文件名超过260个字节
                    e.Cancel = true;
                }
                else
                {
                    // 不允许输入非法文件名字符
                    char[] fileNameChars = System.IO.Path.GetInvalidFileNameChars();
                    for (int i = 0; i < fileNameChars.Length; i++)
                    {
                        // Cancelling the change rejects the whole edit and keeps the previous
                        // text; the loop stops at the first invalid character found.
                        if (str.Contains(fileNameChars[i].ToString()))
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }
        }

    }
}
