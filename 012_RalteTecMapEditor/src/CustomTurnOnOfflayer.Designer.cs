namespace RalteTec.MapEditor
{
    partial class CustomTurnOnOfflayer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTurnOnOfflayer));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.openAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.openSectButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeSectButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancleButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView3});
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowColumnResizing = false;
            this.gridView3.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            // 
            // openAllButton
            // 
            resources.ApplyResources(this.openAllButton, "openAllButton");
            this.openAllButton.Name = "openAllButton";
            this.openAllButton.Click += new System.EventHandler(this.openAllButton_Click);
            // 
            // closeAllButton
            // 
            resources.ApplyResources(this.closeAllButton, "closeAllButton");
            this.closeAllButton.Name = "closeAllButton";
            this.closeAllButton.Click += new System.EventHandler(this.closeAllButton_Click);
            // 
            // openSectButton
            // 
            resources.ApplyResources(this.openSectButton, "openSectButton");
            this.openSectButton.Name = "openSectButton";
            this.openSectButton.Click += new System.EventHandler(this.openSectButton_Click);
            // 
            // closeSectButton
            // 
            resources.ApplyResources(this.closeSectButton, "closeSectButton");
            this.closeSectButton.Name = "closeSectButton";
            this.closeSectButton.Click += new System.EventHandler(this.closeSectButton_Click);
            // 
            // cancleButton
            // 
            resources.ApplyResources(this.cancleButton, "cancleButton");
            this.cancleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancleButton.Name = "cancleButton";
            this.cancleButton.Click += new System.EventHandler(this.cancleButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // CustomTurnOnOfflayer
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancleButton;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancleButton);
            this.Controls.Add(this.closeSectButton);
            this.Controls.Add(this.openSectButton);
            this.Controls.Add(this.closeAllButton);
            this.Controls.Add(this.openAllButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomTurnOnOfflayer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TurnOnOfflayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton openAllButton;
        private DevExpress.XtraEditors.SimpleButton closeAllButton;
        private DevExpress.XtraEditors.SimpleButton openSectButton;
        private DevExpress.XtraEditors.SimpleButton closeSectButton;
        private DevExpress.XtraEditors.SimpleButton cancleButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    }
}
