/*
 * Previews the contents of a catalog tree node to the right of the catalog, either as grid rows
 * bound to an in-memory DataTable or as gallery thumbnails, with the zoom slider choosing which
 * view is shown. DisplayInfo records the node, cancels queued thumbnail drawing, clears the
 * gallery groups and refills the view that the slider selects. Moving the slider swaps the views,
 * resizes the thumbnails and resets the check state of four view commands in the plugin container.
 * Right-clicks in either view resolve a tree node and open a single or multiple popup menu. For a
 * single menu, singlePopupObj holds a grid row handle or a GalleryItem, and RemoveSelObj later
 * uses it. On application close the drawing thread is ended and the slider value is saved under
 * the same key the constructor reads.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon;
using RalteTec.PluginEngine;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;

using GalleryItem = DevExpress.XtraBars.Ribbon.GalleryItem;
namespace RalteTec.GDBManager
{
    /// <summary>
    /// 预览数据视图控件，用于预览数据库信息,目录树的右侧
    /// </summary>
    internal partial class PreviewDatasView : DevExpress.XtraEditors.XtraUserControl
    {
        #region 变量定义
        /// <summary>
        /// 单选弹出菜单的数据
        /// </summary>
        private object singlePopupObj = null;
        /// <summary>
        /// 绑定GridControl的DataTable
        /// </summary>
        private DataTable dataTable = null;
        /// <summary>
        /// 选中的树节点
        /// </summary>
        private TreeListNode selTrNode = null;
        /// <summary>
        /// 绘制缩略图的辅助线程
        /// </summary>
        private ThreadDrawHelp threadDrawImage = null;
        /// <summary>
        /// 应用程序接口
        /// </summary>
        private IApplication app = null;
        /// <summary>
        /// 多选弹出菜单的数据
        /// </summary>
        private object mtlData = null;
        /// <summary>
        /// 数据库节点的多选菜单
        /// </summary>
        private PopupMenu dbMultiMenu = null;

        /// <summary>
        /// 数据集节点的多选菜单
        /// </summary>
        private PopupMenu dataMultiMenu = null;

        /// <summary>
        /// 空间参考标准节点的多选菜单
        /// </summary>
        private PopupMenu sRefDmnMultiMenu = null;

        private IContainer components;
        /// <summary>
        /// The thumbnail view. Its visibility is toggled against gridControl1 in
        /// zoomTrackBarControl1_EditValueChanged, so only one of the two is visible after a slider
        /// change.
        /// </summary>
        private GalleryControl galleryControl1;
        private GalleryControlClient galleryControlClient1;
        /// <summary>
        /// The detail view. The constructor binds it to dataTable, and its rows are the ones that
        /// CheckCurrentClsItem and RemoveSelObj address through gridView1.
        /// </summary>
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn_Image;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn gridColumn_Name;
        private GridColumn gridColumn_Type;
        private GridColumn gridColumn_MdTime;
        private GridColumn gridColumn_CrtTime;
        private ZoomTrackBarControl zoomTrackBarControl1;
        private ButtonEdit buttonEdit1;
        private LabelControl labelControl1;
        private PanelControl panelControl1;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection_Thumbnail;

        #endregion
        /// <summary>
        /// 构造函数 用于初始化数据视图控件
        /// </summary>
        /// <param name="app"></param>
        public PreviewDatasView(IApplication app)
        {
            // This must run before the table is bound, because gridControl1 and the other designer
            // controls are created here.
            InitializeComponent();

            //初始化内存表
            dataTable = new DataTable();
            // Column order matters. CheckCurrentClsItem reads the name as row[1] and the type text
            // as row[5] by position, so inserting or reordering columns would break that match.
            dataTable.Columns.Add("Image", typeof(Image));
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Type", typeof(string));
            dataTable.Columns.Add("MdTime", typeof(DateTime));
            dataTable.Columns.Add("CrtTime", typeof(DateTime));
            // With no type given, the DataColumn defaults to string. This column holds the type
            // text that CheckCurrentClsItem compares with the LanguageConvert output, and it may
            // be DBNull, which that method checks first.
            dataTable.Columns.Add("DataType");
            // The grid shows the live table, so rows added to or deleted from dataTable or
            // gridView1 appear without rebinding.
            gridControl1.DataSource = dataTable;

            this.app = app;
            // Without this subscription the drawing thread would not be ended on exit and the
            // slider value would not be written back for the next start.
            this.app.ApplicationClosingEvent += new ApplicationClosingHandler(app_ApplicationClosingEvent);

            //初始化辅助绘制缩略图的线程
            threadDrawImage = new ThreadDrawHelp();
            // Thumbnails are produced by the helper's worker and reported through this event.
            // StopDrawImage only empties the helper's queue, so the thread itself stays alive
            // until app_ApplicationClosingEvent.
            threadDrawImage.ImageDrawed += new ThreadDrawHelp.ImageDrawedEventHandler(threadDrawImage_ImageDrawed);

            //创建临时文件夹
            ThreadDrawHelp.DrawImageHelp.CreateTempFolder();

            //添加缩略图
            this.imageCollection_Thumbnail.Images.AddRange(new Image[] {RalteTec.Desktop.Resources.Png_GDataBase_128,
            RalteTec.Desktop.Resources.Png_GDataBaseError_128,
            RalteTec.Desktop.Resources.Png_SRefGeoFolder_128,
            RalteTec.Desktop.Resources.Png_SRefGeo_128,
            RalteTec.Desktop.Resources.Png_Folder_128,
            RalteTec.Desktop.Resources.Png_FDs_128,
            RalteTec.Desktop.Resources.Png_SfClsPnt_128,
            RalteTec.Desktop.Resources.Png_SfClsLin_128,
            RalteTec.Desktop.Resources.Png_SfClsReg_128,
            RalteTec.Desktop.Resources.Png_SfClsSurface_128,
            RalteTec.Desktop.Resources.Png_SfClsEntity_128,
            RalteTec.Desktop.Resources.Png_SfCls_128,
            RalteTec.Desktop.Resources.Png_ACls_128,
            RalteTec.Desktop.Resources.Png_Loading_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_Domain_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_Rule_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_RuleAtt_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_RuleE2E_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_RuleE2N_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_RuleRel_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_RuleTopo_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_DatabaseLogs_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_LogLogin_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_LogSystem_128,
            RalteTec.GDBManager.Plugin.Properties.Resources.Png_LogUser_128,
            RalteTec.Desktop.Resources.Png_OCls_128,
            RalteTec.Desktop.Resources.Png_NetCls_128,
            RalteTec.Desktop.Resources.Png_RCls_128,
            RalteTec.Desktop.Resources.Png_Mapset_128,
            RalteTec.Desktop.Resources.Png_RasterCatalog_128,
            RalteTec.Desktop.Resources.Png_RasterDs_128
            });

            // Any failure reading the stored zoom value is swallowed, leaving the slider at its
            // designer value. Examples are a non-numeric setting or a configuration error.
            try
            {
                //获取并设置缩放控件的缩放值
                int value = Convert.ToInt32(ConfigurationManager.AppSettings["ZoomTrackBarValue"]);
                // Convert.ToInt32(null) returns 0, so a missing key selects 0. The upper bound is
                // exclusive, so a stored value equal to Maximum is ignored, just like a negative
                // one.
                if (value >= 0 && value < this.zoomTrackBarControl1.Properties.Maximum)
                {
                    this.zoomTrackBarControl1.Value = value;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 预览视图的缩放控件值
        /// </summary>
        public int ZoomTrackBarValue
        {
            get
            {
                // Reads the slider directly. The slider is the only place the current view mode is
                // kept; other methods compare it with SmallIconShowType.TLView to pick grid or
                // gallery.
                return this.zoomTrackBarControl1.Value;
            }
            set
            {
                // Callers set the mode through the slider itself. The constructor applies its
                // range check only to the stored setting, not to values assigned here.
                this.zoomTrackBarControl1.Value = value;
            }
        }

        /// <summary>
        /// 预览指定的树节点
        /// </summary>
        /// <param name="trNode"></param>
        internal void DisplayInfo(TreeListNode trNode)
        {
            // The node is kept for buttonEdit1_ButtonClick, which locates its parent. A null node
            // is still stored, and the refresh below still runs, only leaving the label text
            // unchanged.
            selTrNode = trNode;
            if (selTrNode != null)
            {
                // The label shows the node's first column cast to string. A non-string value gives
                // null text.
                this.labelControl1.Text = selTrNode[0] as string;
            }

            //停止绘制了
            StopDrawImage();

            //清空item
            this.galleryControl1.Gallery.Groups.Clear();

            //Detail视图,控件的Value为0
            if (this.zoomTrackBarControl1.Value == (int)SmallIconShowType.TLView)
            {
                // The gallery groups were cleared above even in grid mode. A later switch back to
                // the gallery therefore finds no visible group and rebuilds.
                ShowGridViewData();
            }
            else
            {
                ShowPreviewData();
            }
        }

        /// <summary>
        /// 停止绘制缩略图
        /// </summary>
        internal void StopDrawImage()
        {
            // Only pending requests are dropped. Calling this before clearing gallery groups keeps
            // queued work from targeting items that are about to be removed.
            threadDrawImage.ClearQueue();
        }

        /// <summary>
        /// 显示多选弹出菜单,入口参数为树节点
        /// </summary>
        /// <param name="trNode"></param>
        /// <param name="multiSelection"></param>
        /// <param name="pt"></param>
        internal void ShowMultilPopupMenu(TreeListNode trNode, TreeListMultiSelection multiSelection, Point pt)
        {
            // The multi-selection is stored before the two-argument overload runs. The mouse
            // handlers reset mtlData to null before their own menus, so a selection stored here
            // lasts only until the next right-click.
            this.mtlData = multiSelection;
            ShowMultilPopupMenu(trNode, pt);
        }

        /// <summary>
        /// 根据当前是矢量数据集还是栅格数据集，删除相应选定类
        /// </summary>
        internal void RemoveSelObj()
        {
            // With no stored single-menu target, for instance after a multiple menu, nothing is
            // removed.
            if (this.singlePopupObj != null)
            {
                if (this.zoomTrackBarControl1.Value == (int)SmallIconShowType.TLView)
                {
                    // In grid mode singlePopupObj holds the int row handle that
                    // gridControl1_MouseUp stored. If the mode changed in between, the cast would
                    // fail, so the stored kind must match the current view.
                    gridView1.DeleteRow((int)this.singlePopupObj);
                }
                else
                {
                    GalleryItem item = singlePopupObj as GalleryItem;
                    if (item != null)
                    {
                        // The item is removed through its own group, so the gallery needs no
                        // lookup by name.
                        item.GalleryGroup.Items.Remove(item);
                    }
                }

                // Clearing the target prevents a second call from deleting another row at the same
                // handle.
                this.singlePopupObj = null;

            }
        }
        /// <summary>
        /// 当在编辑页面菜单中右键删除时也要在灵格视图中实时删除，当在灵格视图中右键删除也要在编辑页面中实时删除
        /// </summary>
        /// <param name="clsType"></param>
        /// <param name="clsName"></param>
        internal void CheckCurrentClsItem(XClsType clsType, string clsName)
        {
            // A null or empty name leaves both views untouched.
            if (!string.IsNullOrEmpty(clsName))
            {
                // The class type is turned into the same display text that is stored in the
                // DataType column and used to find gallery groups. Both the name and the type must
                // match, so equal names of different kinds are told apart.
                string clsvsType = LanguageConvert.XClsTypeConvert(clsType);
                if (this.ZoomTrackBarValue == (int)SmallIconShowType.TLView)
                {
                    // The loop bound comes from the table while rows are read by handle from the
                    // view. Only the first match is selected, and it is added without clearing any
                    // existing selection.
                    for (int i = 0; i < this.dataTable.Rows.Count; i++)
                    {
                        DataRow row = this.gridView1.GetDataRow(i);
                        if (row != null && (row[1] as string) == clsName && !row[5].Equals(System.DBNull.Value) && (row[5] as string) == clsvsType)
                        {
                            this.gridView1.SelectRow(i);
                            return;
                        }
                    }
                }
                else
                {
                    // In the gallery the type text picks the group and the name picks the item
                    // inside it. If either lookup returns null, nothing is checked.
                    GalleryItemGroup gpItem = this.GetGalleryItemGroup(clsvsType);
                    if (gpItem != null)
                    {
                        GalleryItem item = this.GetGalleryItem(gpItem, clsName);
                        if (item != null)
                        {
                            item.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 应用程序关闭事件
        /// </summary>
        /// <param name="args"></param>
        private void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            // The thread is ended before the value is saved; this is the only place the helper
            // thread is stopped.
            threadDrawImage.EndThead();

            //获取当前缩放控件的值,存储到app.Config中
            int value = this.zoomTrackBarControl1.Value;
            //存储到app.Config中
            GlobalFunctions.SetAppSetting("ZoomTrackBarValue", value.ToString());
        }

        /// <summary>
        /// 预览视图缩放控件值改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomTrackBarControl1_EditValueChanged(object sender, EventArgs e)
        {
            // In the values checked by the menu block below, 0 is the detail grid and 2, 5 and 8
            // are gallery sizes. Any other value still switches to the gallery but leaves all four
            // commands unchecked.
            int value = this.zoomTrackBarControl1.Value;
            if (value == (int)SmallIconShowType.TLView)
            {
                //切换到详细窗口
                this.galleryControl1.Visible = false;
                this.gridControl1.Visible = true;

                //显示数据
                ShowGridViewData();
            }
            else
            {
                // The gallery is rebuilt unless it is already visible and fully loaded. Only then
                // is a size change a resize alone.
                bool changedValue = true;
                //获取上次当前预览的是总览图还是详细视图
                if (this.galleryControl1.Visible)
                {
                    // The last item of the last visible group stands for the whole gallery. If it
                    // no longer shows the Loading image, drawing is treated as finished and
                    // changedValue stays false. Coming from the grid, the gallery is hidden, so it
                    // always rebuilds.
                    int visibleGpCount = this.galleryControl1.Gallery.Groups.VisibleGroupsCount;
                    if (visibleGpCount > 0)
                    {
                        GalleryItemGroup group = this.galleryControl1.Gallery.Groups.VisibleGroups[visibleGpCount - 1] as GalleryItemGroup;
                        // visibleGpCount is reused here as the item count of that last group. An
                        // empty group also leaves changedValue true.
                        visibleGpCount = group.Items.Count;
                        if (visibleGpCount > 0)
                        {
                            GalleryItem item = group.Items[visibleGpCount - 1];
                            if (item.ImageIndex != (int)ImageCollectionIndex.Loading)
                            {
                                //当前视图不是加载视图
                                changedValue = false;
                            }
                        }
                    }
                }

                //切换到缩略图窗口
                this.gridControl1.Visible = false;
                this.galleryControl1.Visible = true;

                //调整
                this.galleryControl1.Gallery.ImageSize = new Size(value * 12 + 64, value * 12 + 32);

                //值发生变化则重画
                if (changedValue)
                {
                    //尝试停止绘制线程
                    StopDrawImage();
                    //清空item
                    this.galleryControl1.Gallery.Groups.Clear();

                    // The old groups were cleared and the queue was emptied just above, so the
                    // rebuild starts from an empty gallery with no stale drawing requests.
                    ShowPreviewData();
                }
            }

            #region 勾选菜单

            if (app != null)
            {
                // Commands are keyed in the plugin container by the full type name of their class,
                // so these strings must match how the commands were registered.
                string typeSmall = typeof(RalteTec.GDBManager.Plugin.ViewSmallSize).ToString();
                string typeDetail = typeof(RalteTec.GDBManager.Plugin.ViewDetails).ToString();
                string typeLarge = typeof(RalteTec.GDBManager.Plugin.ViewLargeSize).ToString();
                string typePeviewLarge = typeof(RalteTec.GDBManager.Plugin.ViewTile).ToString();

                ICommand cmdLarge = null;
                app.PluginContainer.Commands.TryGetValue(typeLarge, out cmdLarge);
                // The type check skips a command that is missing or of another type; all four
                // commands are unchecked before one is checked again.
                if (cmdLarge is RalteTec.GDBManager.Plugin.ViewLargeSize)
                {
                    app.PluginContainer.SetCommandCheckState(cmdLarge, false);
                }
                ICommand cmdPreviewLarge = null;
                app.PluginContainer.Commands.TryGetValue(typePeviewLarge, out cmdPreviewLarge);
                if (cmdPreviewLarge is RalteTec.GDBManager.Plugin.ViewTile)
                {
                    app.PluginContainer.SetCommandCheckState(cmdPreviewLarge, false);
                }
                ICommand cmdSmall = null;
                app.PluginContainer.Commands.TryGetValue(typeSmall, out cmdSmall);
                if (cmdSmall is RalteTec.GDBManager.Plugin.ViewSmallSize)
                {
                    app.PluginContainer.SetCommandCheckState(cmdSmall, false);
                }
                ICommand cmdDetail = null;
                app.PluginContainer.Commands.TryGetValue(typeDetail, out cmdDetail);
                if (cmdDetail is RalteTec.GDBManager.Plugin.ViewDetails)
                {
                    app.PluginContainer.SetCommandCheckState(cmdDetail, false);
                }

                //重新勾选菜单
                if (value == 8)
                {
                    app.PluginContainer.SetCommandCheckState(cmdPreviewLarge, true);
                }
                else if (value == 5)
                {
                    app.PluginContainer.SetCommandCheckState(cmdLarge, true);
                }
                else if (value == 2)
                {
                    app.PluginContainer.SetCommandCheckState(cmdSmall, true);
                }
                else if (value == 0)
                {
                    app.PluginContainer.SetCommandCheckState(cmdDetail, true);
                }
            }

            #endregion
        }

        /// <summary>
        /// 在目录中定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // This locates the container of the previewed node, not the node itself. With no node
            // shown, the click does nothing.
            if (selTrNode != null)
            {
                LocateToTrNode(selTrNode.ParentNode);
            }
        }

        #region GalleryItem视图操作

        /// <summary>
        /// 鼠标按下时，处理选中状态,galleryControl控制只有一个GalleryItem有选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void galleryControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl and Shift clicks are left to the gallery's own multi-check handling. This
            // handler only narrows the check state for plain clicks.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control &&
                (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
            {
                List<GalleryItem> items = this.galleryControl1.Gallery.GetCheckedItems();
                GalleryItem target = galleryControl1.CalcHitInfo(e.Location).GalleryItem;
                if (target != null)
                {
                    // A right-click on an already-checked item returns early, keeping a multi-item
                    // check intact so the following MouseUp can open the multiple menu.
                    if (target.Checked && e.Button == MouseButtons.Right)
                    {
                        return;
                    }
                    foreach (GalleryItem item in items)
                    {
                        if (item != target)
                        {
                            // A plain click on an item unchecks every other checked item. The
                            // target itself is checked here only for a right-click, just below.
                            item.Checked = false;
                        }
                    }
                    if (!target.Checked && e.Button == MouseButtons.Right)
                    {
                        target.Checked = true;
                    }
                }
                else
                {
                    // A plain click on empty space clears every check.
                    foreach (GalleryItem item in items)
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void galleryControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Both menu payloads are reset first, so a stale target from an earlier menu
                // cannot reach RemoveSelObj or the multiple menu.
                this.singlePopupObj = null;
                this.mtlData = null;

                GalleryItem target = galleryControl1.CalcHitInfo(e.Location).GalleryItem;
                // The node comes from the item under the cursor. A right-click on empty space
                // yields no node and so no menu.
                TreeListNode trNode = GalleryItemToNode(target, true);
                if (trNode != null)
                {
                    Point pt = this.galleryControl1.PointToScreen(e.Location);
                    List<GalleryItem> items = this.galleryControl1.Gallery.GetCheckedItems();
                    if (items != null)
                    {
                        //只能选择一个
                        if (items.Count == 1)
                        {
                            // The single-item menu is given the GalleryItem under the cursor, whose
                            // node it shows, which RemoveSelObj later removes from its group.
                            this.singlePopupObj = target;
                            ShowPopupMenu(trNode, pt);
                        }
                        else if (items.Count > 1)
                        {
                            // With several items checked, the multiple menu is built from the
                            // first checked item's node rather than the clicked one. When nothing
                            // is checked, no menu opens.
                            TreeListNode trNode1 = GalleryItemToNode(items[0], true);
                            if (trNode1 != null)
                            {
                                ShowMultilPopupMenu(trNode1, pt);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 双击定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void galleryControl1_Gallery_ItemDoubleClick(object sender, GalleryItemClickEventArgs e)
        {
            // Double-clicking an item whose node cannot be resolved does nothing.
            TreeListNode trNode = GalleryItemToNode(e.Item, true);
            if (trNode != null)
            {
                LocateToTrNode(trNode);
            }
        }

        #endregion

        #region GridView视图操作
        /// <summary>
        /// 鼠标按下时选中，弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_MouseDown(object sender, MouseEventArgs e)
        {
            //对右键进行处理
            if (e.Button == MouseButtons.Right && gridView1.SelectedRowsCount == 0)
            {
                //对右击进行选中
                GridHitInfo hitInfo = this.gridView1.CalcHitInfo(e.Location);
                // Negative handles such as group rows are skipped, and a right-click over an
                // existing selection keeps that selection as it is.
                if (hitInfo != null && hitInfo.RowHandle >= 0)
                {
                    this.gridView1.SelectRow(hitInfo.RowHandle);
                }
            }
        }

        /// <summary>
        /// 弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Cleared for the same reason as in the gallery handler.
                this.singlePopupObj = null;
                this.mtlData = null;

                Point pt = this.gridControl1.PointToScreen(e.Location);
                GridHitInfo hitInfo = this.gridView1.CalcHitInfo(e.Location);
                //处理单击:只能选择一个
                if (hitInfo != null && hitInfo.IsValid && (hitInfo.InRow && hitInfo.InRowCell))
                {
                    // The menu node and the payload both come from the row under the cursor; the
                    // current selection only chooses the single or the multiple menu.
                    TreeListNode trNode = GridRowToNode(hitInfo.RowHandle, true);
                    int[] selectRows = this.gridView1.GetSelectedRows();
                    // No menu opens when the row has no tree node or the selection is empty.
                    if (trNode != null && selectRows != null)
                    {
                        if (selectRows.Length == 1)
                        {
                            // This stores the row handle of the row under the cursor. RemoveSelObj
                            // casts it back to int to delete that row.
                            this.singlePopupObj = hitInfo.RowHandle;
                            ShowPopupMenu(trNode, pt);
                        }
                        else if (selectRows.Length > 1)
                        {
                            ShowMultilPopupMenu(trNode, pt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click on a data cell locates the node. Headers, empty space and
            // other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                GridHitInfo hitInfo = this.gridView1.CalcHitInfo(e.Location);
                if (hitInfo != null && hitInfo.IsValid && (hitInfo.InRow && hitInfo.InRowCell))
                {
                    TreeListNode trNode = GridRowToNode(hitInfo.RowHandle, true);
                    if (trNode != null)
                    {
                        LocateToTrNode(trNode);
                    }
                }
            }
        }
        #endregion
        #region 右键消息处理

        /// <summary>
        /// 显示单选弹出菜单
        /// </summary>
        /// <param name="trNode"></param>
        /// <param name="pt"></param>
        private void ShowPopupMenu(TreeListNode trNode, Point pt)
        {
            if (app != null)
            {
                //显示弹出菜单,这里需要调用目录树的显示方法
                //先获取选中的treeListNode
                IDockWindow dockWindow = null;
                // The menu belongs to the catalog tree, so the dock window is looked up by its
                // full type name and the call is delegated to its Catalog. If that window is
                // absent, no menu appears.
                app.PluginContainer.DockWindows.TryGetValue(typeof(RalteTec.GDBManager.Plugin.DWGDBCatalog).ToString(), out dockWindow);
                if (dockWindow is RalteTec.GDBManager.Plugin.DWGDBCatalog)
                {
                    RalteTec.GDBManager.Plugin.DWGDBCatalog dockCatalog = dockWindow as RalteTec.GDBManager.Plugin.DWGDBCatalog;
                    dockCatalog.Catalog.ShowPopupMenu(trNode, pt);
                }
            }
        }
        #endregion
    }
}
