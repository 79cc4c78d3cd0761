using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 预览数据视图的界面布局：顶部为返回上级的路径框与缩放条，下面为缩略图画廊或详细列表
    /// </summary>
    internal partial class PreviewDatasView
    {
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
            this.components = new Container();
            this.panelControl1 = new PanelControl();
            this.buttonEdit1 = new ButtonEdit();
            this.labelControl1 = new LabelControl();
            this.zoomTrackBarControl1 = new ZoomTrackBarControl();
            this.galleryControl1 = new GalleryControl();
            this.galleryControlClient1 = new GalleryControlClient();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumn_Image = new GridColumn();
            this.gridColumn_Name = new GridColumn();
            this.gridColumn_Type = new GridColumn();
            this.gridColumn_MdTime = new GridColumn();
            this.gridColumn_CrtTime = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            this.imageCollection_Thumbnail = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            ((ISupportInitialize)(this.zoomTrackBarControl1)).BeginInit();
            ((ISupportInitialize)(this.galleryControl1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1: the path box (button goes one level up), the caption and the zoom bar
            // 
            this.panelControl1.Controls.Add(this.buttonEdit1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.zoomTrackBarControl1);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(600, 34);
            this.buttonEdit1.Location = new Point(4, 6);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.Add(new EditorButton());
            this.buttonEdit1.Size = new Size(28, 22);
            this.buttonEdit1.ButtonClick += new ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            this.labelControl1.Location = new Point(38, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(360, 16);
            this.zoomTrackBarControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.zoomTrackBarControl1.Location = new Point(420, 4);
            this.zoomTrackBarControl1.Name = "zoomTrackBarControl1";
            this.zoomTrackBarControl1.Properties.Minimum = 0;
            this.zoomTrackBarControl1.Properties.Maximum = 9;
            this.zoomTrackBarControl1.Size = new Size(170, 26);
            this.zoomTrackBarControl1.Value = 0;
            this.zoomTrackBarControl1.EditValueChanged += new System.EventHandler(this.zoomTrackBarControl1_EditValueChanged);
            // 
            // galleryControl1: thumbnails (zoom values above 0)
            // 
            this.galleryControl1.Controls.Add(this.galleryControlClient1);
            this.galleryControl1.DesignGalleryGroupIndex = 0;
            this.galleryControl1.DesignGalleryItemIndex = 0;
            this.galleryControl1.Dock = DockStyle.Fill;
            this.galleryControl1.Gallery.Images = this.imageCollection_Thumbnail;
            this.galleryControl1.Gallery.ImageSize = new Size(64, 32);
            this.galleryControl1.Gallery.ShowItemText = true;
            this.galleryControl1.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.Multiple;
            this.galleryControl1.Gallery.ItemDoubleClick += new GalleryItemClickEventHandler(this.galleryControl1_Gallery_ItemDoubleClick);
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Visible = false;
            this.galleryControl1.MouseDown += new MouseEventHandler(this.galleryControl1_MouseDown);
            this.galleryControl1.MouseUp += new MouseEventHandler(this.galleryControl1_MouseUp);
            this.galleryControlClient1.GalleryControl = this.galleryControl1;
            this.galleryControlClient1.Name = "galleryControlClient1";
            // 
            // gridControl1: the detail list (zoom value 0)
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemPictureEdit1 });
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.MouseDown += new MouseEventHandler(this.gridControl1_MouseDown);
            this.gridControl1.MouseUp += new MouseEventHandler(this.gridControl1_MouseUp);
            this.gridControl1.MouseDoubleClick += new MouseEventHandler(this.gridControl1_MouseDoubleClick);
            this.gridView1.Columns.AddRange(new GridColumn[] { this.gridColumn_Image, this.gridColumn_Name, this.gridColumn_Type, this.gridColumn_MdTime, this.gridColumn_CrtTime });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridColumn_Image.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn_Image.FieldName = "Image";
            this.gridColumn_Image.Name = "gridColumn_Image";
            this.gridColumn_Image.Visible = true;
            this.gridColumn_Image.VisibleIndex = 0;
            this.gridColumn_Image.Width = 30;
            this.gridColumn_Name.Caption = RalteTec.GDBManager.Plugin.Properties.Resources.String_Name;
            this.gridColumn_Name.FieldName = "Name";
            this.gridColumn_Name.Name = "gridColumn_Name";
            this.gridColumn_Name.Visible = true;
            this.gridColumn_Name.VisibleIndex = 1;
            this.gridColumn_Type.Caption = RalteTec.GDBManager.Plugin.Properties.Resources.String_Type;
            this.gridColumn_Type.FieldName = "Type";
            this.gridColumn_Type.Name = "gridColumn_Type";
            this.gridColumn_Type.Visible = true;
            this.gridColumn_Type.VisibleIndex = 2;
            this.gridColumn_MdTime.Caption = RalteTec.GDBManager.Plugin.Properties.Resources.String_ModifyTime;
            this.gridColumn_MdTime.FieldName = "MdTime";
            this.gridColumn_MdTime.Name = "gridColumn_MdTime";
            this.gridColumn_MdTime.Visible = true;
            this.gridColumn_MdTime.VisibleIndex = 3;
            this.gridColumn_CrtTime.Caption = RalteTec.GDBManager.Plugin.Properties.Resources.String_CreateTime;
            this.gridColumn_CrtTime.FieldName = "CrtTime";
            this.gridColumn_CrtTime.Name = "gridColumn_CrtTime";
            this.gridColumn_CrtTime.Visible = true;
            this.gridColumn_CrtTime.VisibleIndex = 4;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // imageCollection_Thumbnail: filled in the constructor
            // 
            this.imageCollection_Thumbnail.ImageSize = new Size(128, 128);
            // 
            // barManager1: owns the popup menus
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // PreviewDatasView
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.galleryControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PreviewDatasView";
            this.Size = new Size(600, 400);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            ((ISupportInitialize)(this.zoomTrackBarControl1)).EndInit();
            ((ISupportInitialize)(this.galleryControl1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
