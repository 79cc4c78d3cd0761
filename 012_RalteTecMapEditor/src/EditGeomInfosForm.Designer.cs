namespace RalteTec.MapEditor
{
    partial class EditGeomInfosForm
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private System.Windows.Forms.PropertyGrid propertyGrid_Pnt;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private System.Windows.Forms.PropertyGrid propertyGrid_Lin;
        private System.Windows.Forms.PropertyGrid propertyGrid_Reg;
        private System.Windows.Forms.PropertyGrid propertyGrid_Ann;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditGeomInfosForm));
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGrid_Pnt = new System.Windows.Forms.PropertyGrid();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGrid_Lin = new System.Windows.Forms.PropertyGrid();
            this.propertyGrid_Reg = new System.Windows.Forms.PropertyGrid();
            this.propertyGrid_Ann = new System.Windows.Forms.PropertyGrid();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // propertyGrid_Pnt
            // 
            this.propertyGrid_Pnt.CategoryForeColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.propertyGrid_Pnt, "propertyGrid_Pnt");
            this.propertyGrid_Pnt.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid_Pnt.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.propertyGrid_Pnt.Name = "propertyGrid_Pnt";
            this.propertyGrid_Pnt.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid_Pnt.ToolbarVisible = false;
            this.propertyGrid_Pnt.ViewBackColor = System.Drawing.Color.White;
            this.propertyGrid_Pnt.ViewForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // propertyGrid_Lin
            // 
            this.propertyGrid_Lin.CategoryForeColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.propertyGrid_Lin, "propertyGrid_Lin");
            this.propertyGrid_Lin.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid_Lin.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.propertyGrid_Lin.Name = "propertyGrid_Lin";
            this.propertyGrid_Lin.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid_Lin.ToolbarVisible = false;
            this.propertyGrid_Lin.ViewBackColor = System.Drawing.Color.White;
            this.propertyGrid_Lin.ViewForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // propertyGrid_Reg
            // 
            this.propertyGrid_Reg.CategoryForeColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.propertyGrid_Reg, "propertyGrid_Reg");
            this.propertyGrid_Reg.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid_Reg.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.propertyGrid_Reg.Name = "propertyGrid_Reg";
            this.propertyGrid_Reg.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid_Reg.ToolbarVisible = false;
            this.propertyGrid_Reg.ViewBackColor = System.Drawing.Color.White;
            this.propertyGrid_Reg.ViewForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // propertyGrid_Ann
            // 
            this.propertyGrid_Ann.CategoryForeColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.propertyGrid_Ann, "propertyGrid_Ann");
            this.propertyGrid_Ann.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid_Ann.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.propertyGrid_Ann.Name = "propertyGrid_Ann";
            this.propertyGrid_Ann.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid_Ann.ToolbarVisible = false;
            this.propertyGrid_Ann.ViewBackColor = System.Drawing.Color.White;
            this.propertyGrid_Ann.ViewForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.xtraTabPage1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.propertyGrid_Pnt);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.propertyGrid_Lin);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.propertyGrid_Reg);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.propertyGrid_Ann);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            // 
            // EditGeomInfosForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditGeomInfosForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
