using GIS = RalteTec.GeoObjects;

namespace RalteTec.WorkSpace
{
	partial class TileMapServerUI
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileMapServerUI));
            this.labelControl_Range = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_XMin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_XMin = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_XMax = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_YMin = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_YMax = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_X = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Y = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Origin = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_MinMaxZoom = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_YMin = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_XMax = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_YMax = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_StartZoom = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_EndZoom = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_StartZoom = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_EndZoom = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_StartZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EndZoom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Range
            // 
            resources.ApplyResources(this.labelControl_Range, "labelControl_Range");
            this.labelControl_Range.Name = "labelControl_Range";
            // 
            // textEdit_XMin
            // 
            resources.ApplyResources(this.textEdit_XMin, "textEdit_XMin");
            this.textEdit_XMin.Name = "textEdit_XMin";
            this.textEdit_XMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XMin.Properties.Mask.MaskType")));
            this.textEdit_XMin.Properties.ReadOnly = true;
            // 
            // labelControl_XMin
            // 
            resources.ApplyResources(this.labelControl_XMin, "labelControl_XMin");
            this.labelControl_XMin.Name = "labelControl_XMin";
            // 
            // labelControl_XMax
            // 
            resources.ApplyResources(this.labelControl_XMax, "labelControl_XMax");
            this.labelControl_XMax.Name = "labelControl_XMax";
            // 
            // labelControl_YMin
            // 
            resources.ApplyResources(this.labelControl_YMin, "labelControl_YMin");
            this.labelControl_YMin.Name = "labelControl_YMin";
            // 
            // labelControl_YMax
            // 
            resources.ApplyResources(this.labelControl_YMax, "labelControl_YMax");
            this.labelControl_YMax.Name = "labelControl_YMax";
            // 
            // labelControl_X
            // 
            resources.ApplyResources(this.labelControl_X, "labelControl_X");
            this.labelControl_X.Name = "labelControl_X";
            // 
            // labelControl_Y
            // 
            resources.ApplyResources(this.labelControl_Y, "labelControl_Y");
            this.labelControl_Y.Name = "labelControl_Y";
            // 
            // labelControl_Origin
            // 
            resources.ApplyResources(this.labelControl_Origin, "labelControl_Origin");
            this.labelControl_Origin.Name = "labelControl_Origin";
            // 
            // labelControl_MinMaxZoom
            // 
            resources.ApplyResources(this.labelControl_MinMaxZoom, "labelControl_MinMaxZoom");
            this.labelControl_MinMaxZoom.Name = "labelControl_MinMaxZoom";
            // 
            // textEdit_YMin
            // 
            resources.ApplyResources(this.textEdit_YMin, "textEdit_YMin");
            this.textEdit_YMin.Name = "textEdit_YMin";
            this.textEdit_YMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YMin.Properties.Mask.MaskType")));
            this.textEdit_YMin.Properties.ReadOnly = true;
            // 
            // textEdit_XMax
            // 
            resources.ApplyResources(this.textEdit_XMax, "textEdit_XMax");
            this.textEdit_XMax.Name = "textEdit_XMax";
            this.textEdit_XMax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XMax.Properties.Mask.MaskType")));
            this.textEdit_XMax.Properties.ReadOnly = true;
            // 
            // textEdit_YMax
            // 
            resources.ApplyResources(this.textEdit_YMax, "textEdit_YMax");
            this.textEdit_YMax.Name = "textEdit_YMax";
            this.textEdit_YMax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YMax.Properties.Mask.MaskType")));
            this.textEdit_YMax.Properties.ReadOnly = true;
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            this.textEdit_X.Properties.ReadOnly = true;
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            this.textEdit_Y.Properties.ReadOnly = true;
            // 
            // labelControl_StartZoom
            // 
            resources.ApplyResources(this.labelControl_StartZoom, "labelControl_StartZoom");
            this.labelControl_StartZoom.Name = "labelControl_StartZoom";
            // 
            // labelControl_EndZoom
            // 
            resources.ApplyResources(this.labelControl_EndZoom, "labelControl_EndZoom");
            this.labelControl_EndZoom.Name = "labelControl_EndZoom";
            // 
            // textEdit_StartZoom
            // 
            resources.ApplyResources(this.textEdit_StartZoom, "textEdit_StartZoom");
            this.textEdit_StartZoom.Name = "textEdit_StartZoom";
            this.textEdit_StartZoom.Properties.Mask.EditMask = resources.GetString("textEdit_StartZoom.Properties.Mask.EditMask");
            this.textEdit_StartZoom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_StartZoom.Properties.Mask.MaskType")));
            this.textEdit_StartZoom.Properties.ReadOnly = true;
            // 
            // textEdit_EndZoom
            // 
            resources.ApplyResources(this.textEdit_EndZoom, "textEdit_EndZoom");
            this.textEdit_EndZoom.Name = "textEdit_EndZoom";
            this.textEdit_EndZoom.Properties.Mask.EditMask = resources.GetString("textEdit_EndZoom.Properties.Mask.EditMask");
            this.textEdit_EndZoom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_EndZoom.Properties.Mask.MaskType")));
            this.textEdit_EndZoom.Properties.ReadOnly = true;
            // 
            // TileMapServerUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textEdit_Y);
            this.Controls.Add(this.textEdit_EndZoom);
            this.Controls.Add(this.textEdit_YMax);
            this.Controls.Add(this.textEdit_YMin);
            this.Controls.Add(this.textEdit_StartZoom);
            this.Controls.Add(this.textEdit_X);
            this.Controls.Add(this.textEdit_XMax);
            this.Controls.Add(this.textEdit_XMin);
            this.Controls.Add(this.labelControl_MinMaxZoom);
            this.Controls.Add(this.labelControl_Origin);
            this.Controls.Add(this.labelControl_Y);
            this.Controls.Add(this.labelControl_EndZoom);
            this.Controls.Add(this.labelControl_X);
            this.Controls.Add(this.labelControl_YMax);
            this.Controls.Add(this.labelControl_StartZoom);
            this.Controls.Add(this.labelControl_YMin);
            this.Controls.Add(this.labelControl_XMax);
            this.Controls.Add(this.labelControl_XMin);
            this.Controls.Add(this.labelControl_Range);
            this.Name = "TileMapServerUI";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_StartZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_EndZoom.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl_Range;
		private DevExpress.XtraEditors.TextEdit textEdit_XMin;
		private DevExpress.XtraEditors.LabelControl labelControl_XMin;
		private DevExpress.XtraEditors.LabelControl labelControl_XMax;
		private DevExpress.XtraEditors.LabelControl labelControl_YMin;
		private DevExpress.XtraEditors.LabelControl labelControl_YMax;
		private DevExpress.XtraEditors.LabelControl labelControl_X;
		private DevExpress.XtraEditors.LabelControl labelControl_Y;
		private DevExpress.XtraEditors.LabelControl labelControl_Origin;
		private DevExpress.XtraEditors.LabelControl labelControl_MinMaxZoom;
		private DevExpress.XtraEditors.TextEdit textEdit_YMin;
		private DevExpress.XtraEditors.TextEdit textEdit_XMax;
		private DevExpress.XtraEditors.TextEdit textEdit_YMax;
		private DevExpress.XtraEditors.TextEdit textEdit_X;
		private DevExpress.XtraEditors.TextEdit textEdit_Y;
		private DevExpress.XtraEditors.LabelControl labelControl_StartZoom;
		private DevExpress.XtraEditors.LabelControl labelControl_EndZoom;
		private DevExpress.XtraEditors.TextEdit textEdit_StartZoom;
		private DevExpress.XtraEditors.TextEdit textEdit_EndZoom;
	}
}
