namespace RalteTec.WorkSpace
{
    partial class LayoutViewCtrl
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
            RalteTec.GeoObjects.Geometry.Rect rect1 = new RalteTec.GeoObjects.Geometry.Rect();
            RalteTec.GeoObjects.Geometry.Dot dot1 = new RalteTec.GeoObjects.Geometry.Dot();
            this.layoutControl = new RalteTec.GISControl.LayoutControl();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowDrop = true;
            this.layoutControl.BackColor = System.Drawing.Color.White;
            rect1.XMax = 335D;
            rect1.XMin = 20D;
            rect1.YMax = -20D;
            rect1.YMin = -364D;
            this.layoutControl.DispRect = rect1;
            this.layoutControl.DispScale = 1D;
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            dot1.X = 20D;
            dot1.Y = -364D;
            this.layoutControl.OrigPos = dot1;
            this.layoutControl.ShowContextMenu = true;
            this.layoutControl.ShowRuler = true;
            this.layoutControl.ShowScrollBar = true;
            this.layoutControl.Size = new System.Drawing.Size(354, 383);
            this.layoutControl.TabIndex = 1;
            // 
            // LayoutViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "XtraUserControl1";
            this.Size = new System.Drawing.Size(354, 383);
            this.ResumeLayout(false);

        }

        #endregion

        public RalteTec.GISControl.LayoutControl layoutControl;
    }
}
