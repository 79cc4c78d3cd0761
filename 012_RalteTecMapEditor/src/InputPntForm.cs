/*
 * Lets the user pick how points will be entered on a map, then installs the matching input tool.
 * Four check editors act as mutually exclusive choices. Each CheckedChanged handler checks its own
 * editor and clears the other three, and the isUpdating flag makes the handler calls triggered by
 * those assignments do nothing. On OK with a map control present, the real-time input setting is
 * written back, an InputPnt tool built from the selected CrtPntType becomes the map's base tool,
 * and the map takes focus. The dialog then closes with OK. The constructor loads the current
 * real-time setting into its check editor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// InputPntForm 的摘要说明。
    /// </summary>
    public class InputPntForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 实时输入属性
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_IntimeInput;
        /// <summary>
        /// 确定
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        /// <summary>
        /// 取消
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        /// <summary>
        /// 自由点
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pnt;
        /// <summary>
        /// 参数点
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_PntParam;
        /// <summary>
        /// 组合点
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_PntCombine;
        /// <summary>
        /// 线上点
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_PntLine;
        /// <summary>
        /// groupControl1
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// mapControl
        /// </summary>
        private RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// Re-entrancy guard for the four CheckedChanged handlers. It is true only while one of
        /// them is rewriting the check states.
        /// </summary>
        private bool isUpdating = false;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::RalteTec.MapEditor.InputPntForm));
            this.checkEdit_IntimeInput = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Pnt = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PntParam = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PntCombine = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PntLine = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IntimeInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntParam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntCombine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkEdit_IntimeInput
            // 
            resources.ApplyResources(this.checkEdit_IntimeInput, "checkEdit_IntimeInput");
            this.checkEdit_IntimeInput.Name = "checkEdit_IntimeInput";
            this.checkEdit_IntimeInput.Properties.AccessibleDescription = resources.GetString("checkEdit_IntimeInput.Properties.AccessibleDescription");
            this.checkEdit_IntimeInput.Properties.AccessibleName = resources.GetString("checkEdit_IntimeInput.Properties.AccessibleName");
            this.checkEdit_IntimeInput.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_IntimeInput.Properties.AutoHeight")));
            this.checkEdit_IntimeInput.Properties.AutoWidth = true;
            this.checkEdit_IntimeInput.Properties.Caption = resources.GetString("checkEdit_IntimeInput.Properties.Caption");
            this.checkEdit_IntimeInput.Properties.DisplayValueChecked = resources.GetString("checkEdit_IntimeInput.Properties.DisplayValueChecked");
            this.checkEdit_IntimeInput.Properties.DisplayValueGrayed = resources.GetString("checkEdit_IntimeInput.Properties.DisplayValueGrayed");
            this.checkEdit_IntimeInput.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_IntimeInput.Properties.DisplayValueUnchecked");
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
            // checkEdit_Pnt
            // 
            resources.ApplyResources(this.checkEdit_Pnt, "checkEdit_Pnt");
            this.checkEdit_Pnt.Name = "checkEdit_Pnt";
            this.checkEdit_Pnt.Properties.AccessibleDescription = resources.GetString("checkEdit_Pnt.Properties.AccessibleDescription");
            this.checkEdit_Pnt.Properties.AccessibleName = resources.GetString("checkEdit_Pnt.Properties.AccessibleName");
            this.checkEdit_Pnt.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Pnt.Properties.AutoHeight")));
            this.checkEdit_Pnt.Properties.AutoWidth = true;
            this.checkEdit_Pnt.Properties.Caption = resources.GetString("checkEdit_Pnt.Properties.Caption");
            this.checkEdit_Pnt.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_Pnt.Properties.DisplayValueChecked = resources.GetString("checkEdit_Pnt.Properties.DisplayValueChecked");
            this.checkEdit_Pnt.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Pnt.Properties.DisplayValueGrayed");
            this.checkEdit_Pnt.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Pnt.Properties.DisplayValueUnchecked");
            this.checkEdit_Pnt.Properties.RadioGroupIndex = 0;
            this.checkEdit_Pnt.CheckedChanged += new System.EventHandler(this.checkEdit_Pnt_CheckedChanged);
            // 
            // checkEdit_PntParam
            // 
            resources.ApplyResources(this.checkEdit_PntParam, "checkEdit_PntParam");
            this.checkEdit_PntParam.Name = "checkEdit_PntParam";
            this.checkEdit_PntParam.Properties.AccessibleDescription = resources.GetString("checkEdit_PntParam.Properties.AccessibleDescription");
            this.checkEdit_PntParam.Properties.AccessibleName = resources.GetString("checkEdit_PntParam.Properties.AccessibleName");
            this.checkEdit_PntParam.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PntParam.Properties.AutoHeight")));
            this.checkEdit_PntParam.Properties.AutoWidth = true;
            this.checkEdit_PntParam.Properties.Caption = resources.GetString("checkEdit_PntParam.Properties.Caption");
            this.checkEdit_PntParam.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_PntParam.Properties.DisplayValueChecked = resources.GetString("checkEdit_PntParam.Properties.DisplayValueChecked");
            this.checkEdit_PntParam.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PntParam.Properties.DisplayValueGrayed");
            this.checkEdit_PntParam.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PntParam.Properties.DisplayValueUnchecked");
            this.checkEdit_PntParam.Properties.RadioGroupIndex = 1;
            this.checkEdit_PntParam.TabStop = false;
            this.checkEdit_PntParam.CheckedChanged += new System.EventHandler(this.checkEdit_PntParam_CheckedChanged);
            // 
            // checkEdit_PntCombine
            // 
            resources.ApplyResources(this.checkEdit_PntCombine, "checkEdit_PntCombine");
            this.checkEdit_PntCombine.Name = "checkEdit_PntCombine";
            this.checkEdit_PntCombine.Properties.AccessibleDescription = resources.GetString("checkEdit_PntCombine.Properties.AccessibleDescription");
            this.checkEdit_PntCombine.Properties.AccessibleName = resources.GetString("checkEdit_PntCombine.Properties.AccessibleName");
            this.checkEdit_PntCombine.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PntCombine.Properties.AutoHeight")));
            this.checkEdit_PntCombine.Properties.AutoWidth = true;
            this.checkEdit_PntCombine.Properties.Caption = resources.GetString("checkEdit_PntCombine.Properties.Caption");
            this.checkEdit_PntCombine.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_PntCombine.Properties.DisplayValueChecked = resources.GetString("checkEdit_PntCombine.Properties.DisplayValueChecked");
            this.checkEdit_PntCombine.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PntCombine.Properties.DisplayValueGrayed");
            this.checkEdit_PntCombine.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PntCombine.Properties.DisplayValueUnchecked");
            this.checkEdit_PntCombine.Properties.RadioGroupIndex = 2;
            this.checkEdit_PntCombine.TabStop = false;
            this.checkEdit_PntCombine.CheckedChanged += new System.EventHandler(this.checkEdit_PntCombine_CheckedChanged);
            // 
            // checkEdit_PntLine
            // 
            resources.ApplyResources(this.checkEdit_PntLine, "checkEdit_PntLine");
            this.checkEdit_PntLine.Name = "checkEdit_PntLine";
            this.checkEdit_PntLine.Properties.AccessibleDescription = resources.GetString("checkEdit_PntLine.Properties.AccessibleDescription");
            this.checkEdit_PntLine.Properties.AccessibleName = resources.GetString("checkEdit_PntLine.Properties.AccessibleName");
            this.checkEdit_PntLine.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PntLine.Properties.AutoHeight")));
            this.checkEdit_PntLine.Properties.AutoWidth = true;
            this.checkEdit_PntLine.Properties.Caption = resources.GetString("checkEdit_PntLine.Properties.Caption");
            this.checkEdit_PntLine.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_PntLine.Properties.DisplayValueChecked = resources.GetString("checkEdit_PntLine.Properties.DisplayValueChecked");
            this.checkEdit_PntLine.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PntLine.Properties.DisplayValueGrayed");
            this.checkEdit_PntLine.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PntLine.Properties.DisplayValueUnchecked");
            this.checkEdit_PntLine.Properties.RadioGroupIndex = 4;
            this.checkEdit_PntLine.TabStop = false;
            this.checkEdit_PntLine.CheckedChanged += new System.EventHandler(this.checkEdit_PntLine_CheckedChanged);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit_Pnt);
            this.groupControl1.Controls.Add(this.checkEdit_PntParam);
            this.groupControl1.Controls.Add(this.checkEdit_PntCombine);
            this.groupControl1.Controls.Add(this.checkEdit_PntLine);
            this.groupControl1.Name = "groupControl1";
            // 
            // InputPntForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.checkEdit_IntimeInput);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputPntForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IntimeInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntParam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntCombine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public InputPntForm(RalteTec.GISControl.MapControl mapControl)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // mapControl may be null. The dialog still opens, but OK then installs no tool.
            this.mapControl = mapControl;
            this.checkEdit_IntimeInput.Checked = CommMethods.IsRealTimeInputAttr(this.mapControl);
        }

        /// <summary>
        /// Tests the editors in a fixed order, so a later checked one overrides an earlier one. If
        /// Param and Line were both checked the result would be PntByLine, and if none is checked
        /// it stays PntDefault.
        /// </summary>
        private CrtPntType GetPntType()
        {
            CrtPntType retVal = CrtPntType.PntDefault;

            if (this.checkEdit_Pnt.Checked)
            {
                retVal = CrtPntType.PntDefault;
            }
            if (this.checkEdit_PntParam.Checked)
            {
                retVal = CrtPntType.PntParam;
            }
            if (this.checkEdit_PntCombine.Checked)
            {
                retVal = CrtPntType.PntMulti;
            }
            if (this.checkEdit_PntLine.Checked)
            {
                retVal = CrtPntType.PntByLine;
            }

            return retVal;
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            if (null != mapControl)
            {
                // The constructor reads this value back with IsRealTimeInputAttr, so the next
                // dialog opens showing the choice saved here.
                CommMethods.SetRealTimeInputAttr(this.mapControl, checkEdit_IntimeInput.Checked);

                // The tool is created with the point type chosen when OK is pressed and a null
                // second argument.
                InputPnt inputTool = new InputPnt(this.mapControl, null, GetPntType());
                // The map is focused after the tool is set, so the next map input goes straight to
                // it.
                mapControl.SetBasTool(inputTool);
                this.mapControl.Focus();
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void simpleButton_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching the map's tool or the real-time setting.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// 自由点
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void checkEdit_Pnt_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clicking Pnt sets the flag, and the three assignments that clear the others raise
            // their handlers, which see the flag and return. The flag is then reset. Unchecking
            // Pnt itself also lands here and forces it back on, so one choice stays selected.
            if (!this.isUpdating)
            {
                this.isUpdating = true;
                this.checkEdit_Pnt.Checked = true;
                this.checkEdit_PntParam.Checked = false;
                this.checkEdit_PntCombine.Checked = false;
                this.checkEdit_PntLine.Checked = false;
                this.isUpdating = false;
            }
        }
        /// <summary>
        /// 参数点
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void checkEdit_PntParam_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the free-point handler, with Param as the one left checked.
            if (!this.isUpdating)
            {
                this.isUpdating = true;
                this.checkEdit_Pnt.Checked = false;
                this.checkEdit_PntParam.Checked = true;
                this.checkEdit_PntCombine.Checked = false;
                this.checkEdit_PntLine.Checked = false;
                this.isUpdating = false;
            }
        }
        /// <summary>
        /// 组合点
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void checkEdit_PntCombine_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern, leaving Combine checked. GetPntType maps it to PntMulti.
            if (!this.isUpdating)
            {
                this.isUpdating = true;
                this.checkEdit_Pnt.Checked = false;
                this.checkEdit_PntParam.Checked = false;
                this.checkEdit_PntCombine.Checked = true;
                this.checkEdit_PntLine.Checked = false;
                this.isUpdating = false;
            }
        }
        /// <summary>
        /// 线上点
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void checkEdit_PntLine_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern, leaving Line checked. GetPntType maps it to PntByLine.
            if (!this.isUpdating)
            {
                this.isUpdating = true;
                this.checkEdit_Pnt.Checked = false;
                this.checkEdit_PntParam.Checked = false;
                this.checkEdit_PntCombine.Checked = false;
                this.checkEdit_PntLine.Checked = true;
                this.isUpdating = false;
            }
        }
    }
}
