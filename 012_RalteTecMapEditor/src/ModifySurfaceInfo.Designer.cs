using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RalteTec.Desktop.UI.Controls;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    internal class ModifySurfaceInfo : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PatID;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FillClr;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Scale;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Trans;
        private ColorSelectComboBox colorSelectComboBox1;
        private SymbolSelectButton symbolSelectButton1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Trans;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Scale;

        private ModelLayer modelLayer;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifySurfaceInfo));
            this.checkEdit_PatID = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_FillClr = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Scale = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Trans = new DevExpress.XtraEditors.SpinEdit();
            this.colorSelectComboBox1 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.symbolSelectButton1 = new RalteTec.Desktop.UI.Controls.SymbolSelectButton();
            this.checkEdit_Trans = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Scale = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FillClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Scale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Trans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Scale.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEdit_PatID
            // 
            resources.ApplyResources(this.checkEdit_PatID, "checkEdit_PatID");
            this.checkEdit_PatID.Name = "checkEdit_PatID";
            this.checkEdit_PatID.Properties.AccessibleDescription = resources.GetString("checkEdit_PatID.Properties.AccessibleDescription");
            this.checkEdit_PatID.Properties.AccessibleName = resources.GetString("checkEdit_PatID.Properties.AccessibleName");
            this.checkEdit_PatID.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PatID.Properties.AutoHeight")));
            this.checkEdit_PatID.Properties.AutoWidth = true;
            this.checkEdit_PatID.Properties.Caption = resources.GetString("checkEdit_PatID.Properties.Caption");
            this.checkEdit_PatID.Properties.DisplayValueChecked = resources.GetString("checkEdit_PatID.Properties.DisplayValueChecked");
            this.checkEdit_PatID.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PatID.Properties.DisplayValueGrayed");
            this.checkEdit_PatID.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PatID.Properties.DisplayValueUnchecked");
            this.checkEdit_PatID.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit_FillClr
            // 
            resources.ApplyResources(this.checkEdit_FillClr, "checkEdit_FillClr");
            this.checkEdit_FillClr.Name = "checkEdit_FillClr";
            this.checkEdit_FillClr.Properties.AccessibleDescription = resources.GetString("checkEdit_FillClr.Properties.AccessibleDescription");
            this.checkEdit_FillClr.Properties.AccessibleName = resources.GetString("checkEdit_FillClr.Properties.AccessibleName");
            this.checkEdit_FillClr.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_FillClr.Properties.AutoHeight")));
            this.checkEdit_FillClr.Properties.AutoWidth = true;
            this.checkEdit_FillClr.Properties.Caption = resources.GetString("checkEdit_FillClr.Properties.Caption");
            this.checkEdit_FillClr.Properties.DisplayValueChecked = resources.GetString("checkEdit_FillClr.Properties.DisplayValueChecked");
            this.checkEdit_FillClr.Properties.DisplayValueGrayed = resources.GetString("checkEdit_FillClr.Properties.DisplayValueGrayed");
            this.checkEdit_FillClr.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_FillClr.Properties.DisplayValueUnchecked");
            this.checkEdit_FillClr.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // spinEdit_Scale
            // 
            resources.ApplyResources(this.spinEdit_Scale, "spinEdit_Scale");
            this.spinEdit_Scale.Name = "spinEdit_Scale";
            this.spinEdit_Scale.Properties.AccessibleDescription = resources.GetString("spinEdit_Scale.Properties.AccessibleDescription");
            this.spinEdit_Scale.Properties.AccessibleName = resources.GetString("spinEdit_Scale.Properties.AccessibleName");
            this.spinEdit_Scale.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Scale.Properties.Appearance.GradientMode")));
            this.spinEdit_Scale.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Scale.Properties.Appearance.Image")));
            this.spinEdit_Scale.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Scale.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Scale.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Scale.Properties.AutoHeight")));
            this.spinEdit_Scale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Scale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Scale.Properties.Mask.AutoComplete")));
            this.spinEdit_Scale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.BeepOnError")));
            this.spinEdit_Scale.Properties.Mask.EditMask = resources.GetString("spinEdit_Scale.Properties.Mask.EditMask");
            this.spinEdit_Scale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Scale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Scale.Properties.Mask.MaskType")));
            this.spinEdit_Scale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Scale.Properties.Mask.PlaceHolder")));
            this.spinEdit_Scale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.SaveLiteral")));
            this.spinEdit_Scale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Scale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Scale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Scale.Properties.NullValuePrompt = resources.GetString("spinEdit_Scale.Properties.NullValuePrompt");
            this.spinEdit_Scale.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Scale.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_Trans
            // 
            resources.ApplyResources(this.spinEdit_Trans, "spinEdit_Trans");
            this.spinEdit_Trans.Name = "spinEdit_Trans";
            this.spinEdit_Trans.Properties.AccessibleDescription = resources.GetString("spinEdit_Trans.Properties.AccessibleDescription");
            this.spinEdit_Trans.Properties.AccessibleName = resources.GetString("spinEdit_Trans.Properties.AccessibleName");
            this.spinEdit_Trans.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Trans.Properties.Appearance.GradientMode")));
            this.spinEdit_Trans.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Trans.Properties.Appearance.Image")));
            this.spinEdit_Trans.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Trans.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Trans.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Trans.Properties.AutoHeight")));
            this.spinEdit_Trans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Trans.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Trans.Properties.Mask.AutoComplete")));
            this.spinEdit_Trans.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.BeepOnError")));
            this.spinEdit_Trans.Properties.Mask.EditMask = resources.GetString("spinEdit_Trans.Properties.Mask.EditMask");
            this.spinEdit_Trans.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Trans.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Trans.Properties.Mask.MaskType")));
            this.spinEdit_Trans.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Trans.Properties.Mask.PlaceHolder")));
            this.spinEdit_Trans.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.SaveLiteral")));
            this.spinEdit_Trans.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Trans.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Trans.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Trans.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEdit_Trans.Properties.NullValuePrompt = resources.GetString("spinEdit_Trans.Properties.NullValuePrompt");
            this.spinEdit_Trans.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Trans.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // colorSelectComboBox1
            // 
            resources.ApplyResources(this.colorSelectComboBox1, "colorSelectComboBox1");
            this.colorSelectComboBox1.Name = "colorSelectComboBox1";
            this.colorSelectComboBox1.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox1.Properties.AccessibleDescription");
            this.colorSelectComboBox1.Properties.AccessibleName = resources.GetString("colorSelectComboBox1.Properties.AccessibleName");
            this.colorSelectComboBox1.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.AutoHeight")));
            this.colorSelectComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox1.Properties.Buttons"))))});
            this.colorSelectComboBox1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox1.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox1.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox1.Properties.Mask.EditMask");
            this.colorSelectComboBox1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox1.Properties.Mask.MaskType")));
            this.colorSelectComboBox1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox1.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox1.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox1.Properties.NullValuePrompt");
            this.colorSelectComboBox1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox1.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox1.SelectColorNumber = 0;
            // 
            // symbolSelectButton1
            // 
            resources.ApplyResources(this.symbolSelectButton1, "symbolSelectButton1");
            this.symbolSelectButton1.Name = "symbolSelectButton1";
            this.symbolSelectButton1.Properties.AccessibleDescription = resources.GetString("symbolSelectButton1.Properties.AccessibleDescription");
            this.symbolSelectButton1.Properties.AccessibleName = resources.GetString("symbolSelectButton1.Properties.AccessibleName");
            this.symbolSelectButton1.Properties.AutoHeight = ((bool)(resources.GetObject("symbolSelectButton1.Properties.AutoHeight")));
            this.symbolSelectButton1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolSelectButton1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("symbolSelectButton1.Properties.Mask.AutoComplete")));
            this.symbolSelectButton1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.BeepOnError")));
            this.symbolSelectButton1.Properties.Mask.EditMask = resources.GetString("symbolSelectButton1.Properties.Mask.EditMask");
            this.symbolSelectButton1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.IgnoreMaskBlank")));
            this.symbolSelectButton1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolSelectButton1.Properties.Mask.MaskType")));
            this.symbolSelectButton1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("symbolSelectButton1.Properties.Mask.PlaceHolder")));
            this.symbolSelectButton1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.SaveLiteral")));
            this.symbolSelectButton1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.ShowPlaceHolders")));
            this.symbolSelectButton1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolSelectButton1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.symbolSelectButton1.Properties.NullValuePrompt = resources.GetString("symbolSelectButton1.Properties.NullValuePrompt");
            this.symbolSelectButton1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("symbolSelectButton1.Properties.NullValuePromptShowForEmptyValue")));
            this.symbolSelectButton1.SelectSymbolNumber = -1;
            this.symbolSelectButton1.SelectSymbolSubNumber = -1;
            // 
            // checkEdit_Trans
            // 
            resources.ApplyResources(this.checkEdit_Trans, "checkEdit_Trans");
            this.checkEdit_Trans.Name = "checkEdit_Trans";
            this.checkEdit_Trans.Properties.AccessibleDescription = resources.GetString("checkEdit_Trans.Properties.AccessibleDescription");
            this.checkEdit_Trans.Properties.AccessibleName = resources.GetString("checkEdit_Trans.Properties.AccessibleName");
            this.checkEdit_Trans.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Trans.Properties.AutoHeight")));
            this.checkEdit_Trans.Properties.AutoWidth = true;
            this.checkEdit_Trans.Properties.Caption = resources.GetString("checkEdit_Trans.Properties.Caption");
            this.checkEdit_Trans.Properties.DisplayValueChecked = resources.GetString("checkEdit_Trans.Properties.DisplayValueChecked");
            this.checkEdit_Trans.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Trans.Properties.DisplayValueGrayed");
            this.checkEdit_Trans.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Trans.Properties.DisplayValueUnchecked");
            this.checkEdit_Trans.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // checkEdit_Scale
            // 
            resources.ApplyResources(this.checkEdit_Scale, "checkEdit_Scale");
            this.checkEdit_Scale.Name = "checkEdit_Scale";
            this.checkEdit_Scale.Properties.AccessibleDescription = resources.GetString("checkEdit_Scale.Properties.AccessibleDescription");
            this.checkEdit_Scale.Properties.AccessibleName = resources.GetString("checkEdit_Scale.Properties.AccessibleName");
            this.checkEdit_Scale.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Scale.Properties.AutoHeight")));
            this.checkEdit_Scale.Properties.AutoWidth = true;
            this.checkEdit_Scale.Properties.Caption = resources.GetString("checkEdit_Scale.Properties.Caption");
            this.checkEdit_Scale.Properties.DisplayValueChecked = resources.GetString("checkEdit_Scale.Properties.DisplayValueChecked");
            this.checkEdit_Scale.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Scale.Properties.DisplayValueGrayed");
            this.checkEdit_Scale.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Scale.Properties.DisplayValueUnchecked");
            this.checkEdit_Scale.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // ModifySurfaceInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEdit_Scale);
            this.Controls.Add(this.spinEdit_Trans);
            this.Controls.Add(this.colorSelectComboBox1);
            this.Controls.Add(this.symbolSelectButton1);
            this.Controls.Add(this.checkEdit_PatID);
            this.Controls.Add(this.checkEdit_Scale);
            this.Controls.Add(this.checkEdit_Trans);
            this.Controls.Add(this.checkEdit_FillClr);
            this.DoubleBuffered = true;
            this.Name = "ModifySurfaceInfo";
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FillClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Scale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Trans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Scale.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //构造函数
        public ModifySurfaceInfo(ModelLayer layer)
        {
            InitializeComponent();

            modelLayer = layer;
            if (null != modelLayer && modelLayer.GeometryType == RalteTec.GeoObjects.GeomType.enumGEOMETRYTYPE_3DMESH)
            {
                Guid id = modelLayer.SysLibraryGuid;
                symbolSelectButton1.Init(id, RalteTec.GeoMap.SymbolType.enumSYMBOLTYPE_SURFACE);
                colorSelectComboBox1.Init(id, null, true);
                SurfaceInfo surInfo = new SurfaceInfo();
                surInfo.PatID = -1;
                surInfo.FillColor = -1;
                symbolSelectButton1.SelectSymbolNumber = surInfo.PatID;
                colorSelectComboBox1.SelectColorNumber = surInfo.FillColor;
                spinEdit_Trans.Value = surInfo.TransparentColor;
                spinEdit_Scale.Value = (decimal)(float)surInfo.TextureScale;
            }
        }
        //选项被选中
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit edit = sender as DevExpress.XtraEditors.CheckEdit;
            if (edit == checkEdit_PatID)
            {
                symbolSelectButton1.Enabled = edit.Checked;
                return;
            }
            if (edit == checkEdit_FillClr)
            {
                colorSelectComboBox1.Enabled = edit.Checked;
                return;
            }
            if (edit == checkEdit_Trans)
            {
                spinEdit_Trans.Enabled = edit.Checked;
                return;
            }
            if (edit == checkEdit_Scale)
            {
                spinEdit_Scale.Enabled = edit.Checked;
                return;
            }
        }

        //是否需要修改此要素
        public bool NeedModify(SurfaceInfo surInfo)
        {
            bool reault = true;
            if (null != surInfo)
            {
                if (checkEdit_PatID.Checked && surInfo.PatID != (int)symbolSelectButton1.SelectSymbolNumber)
                {
                    reault = false;
                }
                else if (checkEdit_FillClr.Checked && surInfo.FillColor != colorSelectComboBox1.SelectColorNumber)
                {
                    reault = false;
                }
                else if (checkEdit_Trans.Checked && surInfo.TransparentColor != spinEdit_Trans.Value)
                {
                    reault = false;
                }
                else if (checkEdit_Scale.Checked && (decimal)(float)surInfo.TextureScale != spinEdit_Scale.Value)
                {
                    reault = false;
                }
            }
            return reault;
        }
        //修改属性记录
        public void Modify(long id, ref SurfaceInfo surInfo)
        {
            if ((null != modelLayer) && id > 0 && null != surInfo)
            {
                if (checkEdit_PatID.Checked)
                {
                    surInfo.PatID = (int)symbolSelectButton1.SelectSymbolNumber;
                }
                if (checkEdit_FillClr.Checked)
                {
                    surInfo.FillColor = colorSelectComboBox1.SelectColorNumber;
                }
                if (checkEdit_Trans.Checked)
                {
                    surInfo.TransparentColor = Convert.ToInt16(spinEdit_Trans.Value);
                }
                if (checkEdit_Scale.Checked)
                {
                    surInfo.TextureScale = Convert.ToSingle(spinEdit_Scale.Value);
                }
            }
        }
    }
}
