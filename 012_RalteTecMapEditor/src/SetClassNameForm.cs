/*
 * A dialog that asks for a symbol class name and accepts it only when it is non-empty and unused
 * in the class collection passed to its constructor. One of two constructors chooses either the 2D
 * or the 3D collection. The OK handler sets DialogResult.OK only after both checks pass, and the
 * Cancel button closes with Cancel. The caller then reads the entered name through Catagory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改类名
    /// </summary>
    /// <remarks>
    /// 封装修改类名
    /// </remarks>
    public class SetClassNameForm : XtraForm
    {
        /// <summary>
        /// Only one of these two fields is set, depending on the constructor used. If both are
        /// null, any non-empty name is accepted.
        /// </summary>
        private RalteTec.GeoMap.SymbolClasses symClasses;
        private RalteTec.GeoMap.Symbol3DClasses sym3DClasses;
        /// <summary>
        /// 符号库符号类要修改
        /// </summary>
        /// <param name="sc">符号类</param>
        public SetClassNameForm(RalteTec.GeoMap.SymbolClasses sc)
        {
            InitializeComponent();
            symClasses = sc;
            
        }

        public SetClassNameForm(RalteTec.GeoMap.Symbol3DClasses sc)
        {
            InitializeComponent();
            sym3DClasses = sc;
        }
        #region 界面响应
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string name = this.textEdit1.Text;
            // On failure the dialog stays open, because DialogResult is left unchanged.
            if (String.IsNullOrEmpty(name))
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_InputClassName);
                return;
            }
            if (symClasses != null)
            {
                for (int i = 0, n = symClasses.Count; i < n; i++)
                {
                    string className = symClasses.GetClassName(i);
                    // C# string == compares ordinally and is case-sensitive, so "Road" does not
                    // clash with "road".
                    if (name == className)
                    {
                        XMessageBox.Information(Plugin.Properties.Resources.String_ExistClassName);
                        return;
                    }
                }
            }
            else if(sym3DClasses != null)
            {
                for (int i = 0, n = sym3DClasses.Count; i < n; i++)
                {
                    string className = sym3DClasses.GetClassName(i);
                    if (name == className)
                    {
                        XMessageBox.Information(Plugin.Properties.Resources.String_ExistClassName);
                        return;
                    }
                }
            }
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 类别名
        /// </summary>
        public string Catagory
        {
            get
            {
                // Reads the text box live, so it returns whatever was typed, even after Cancel.
                return this.textEdit1.Text;
            }
        }
        #endregion

        #region 成员变量
        private IContainer components;

        private LabelControl labelControl1;
        private TextEdit textEdit1;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetClassNameForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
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
            // SetClassNameForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetClassNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
