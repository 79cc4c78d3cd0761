using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor
{
    partial class LinePropUserControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinePropUserControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_MaxHeight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_HorizontalSpace = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControl_3DWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.colorSelectComboBox_Color = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.comboBoxEdit_MaxStatisticalValue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_HorizontalSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_Color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MaxStatisticalValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            // spinEdit_MaxHeight
            // 
            resources.ApplyResources(this.spinEdit_MaxHeight, "spinEdit_MaxHeight");
            this.spinEdit_MaxHeight.Name = "spinEdit_MaxHeight";
            this.spinEdit_MaxHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_MaxHeight.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.spinEdit_MaxHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_MaxHeight.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_MaxHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_MaxHeight.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_MaxHeight.ValueChanged += new System.EventHandler(this.spinEdit1_ValueChanged);
            // 
            // spinEdit_HorizontalSpace
            // 
            resources.ApplyResources(this.spinEdit_HorizontalSpace, "spinEdit_HorizontalSpace");
            this.spinEdit_HorizontalSpace.Name = "spinEdit_HorizontalSpace";
            this.spinEdit_HorizontalSpace.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_HorizontalSpace.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            this.spinEdit_HorizontalSpace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_HorizontalSpace.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_HorizontalSpace.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_HorizontalSpace.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_HorizontalSpace.ValueChanged += new System.EventHandler(this.spinEdit2_ValueChanged);
            // 
            // trackBarControl_3DWidth
            // 
            resources.ApplyResources(this.trackBarControl_3DWidth, "trackBarControl_3DWidth");
            this.trackBarControl_3DWidth.Name = "trackBarControl_3DWidth";
            this.trackBarControl_3DWidth.Properties.AutoSize = false;
            this.trackBarControl_3DWidth.Properties.Maximum = 100;
            this.trackBarControl_3DWidth.Properties.ShowValueToolTip = true;
            this.trackBarControl_3DWidth.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_3DWidth.ValueChanged += new System.EventHandler(this.trackBarControl1_ValueChanged);
            // 
            // colorSelectComboBox_Color
            // 
            resources.ApplyResources(this.colorSelectComboBox_Color, "colorSelectComboBox_Color");
            this.colorSelectComboBox_Color.Name = "colorSelectComboBox_Color";
            this.colorSelectComboBox_Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_Color.Properties.Buttons"))))});
            this.colorSelectComboBox_Color.SelectColorNumber = 0;
            this.colorSelectComboBox_Color.ColorChangedOnClick += new ColorChangedHandler(this.popupContainerEdit1_ColorChangedOnClick);
            // 
            // comboBoxEdit_MaxStatisticalValue
            // 
            resources.ApplyResources(this.comboBoxEdit_MaxStatisticalValue, "comboBoxEdit_MaxStatisticalValue");
            this.comboBoxEdit_MaxStatisticalValue.Name = "comboBoxEdit_MaxStatisticalValue";
            this.comboBoxEdit_MaxStatisticalValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MaxStatisticalValue.Properties.Buttons"))))});
            this.comboBoxEdit_MaxStatisticalValue.EditValueChanged += new System.EventHandler(this.comboBoxEdit1_EditValueChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.trackBarControl_3DWidth);
            this.panelControl1.Name = "panelControl1";
            // 
            // LinePropUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_MaxStatisticalValue);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.colorSelectComboBox_Color);
            this.Controls.Add(this.spinEdit_HorizontalSpace);
            this.Controls.Add(this.spinEdit_MaxHeight);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(panelControl1);
            this.DoubleBuffered = true;
            this.Name = "LinePropUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MaxHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_HorizontalSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_Color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MaxStatisticalValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MaxHeight;
        private DevExpress.XtraEditors.SpinEdit spinEdit_HorizontalSpace;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_Color;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_3DWidth;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MaxStatisticalValue;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl1;

    }
}
