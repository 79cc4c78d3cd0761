/*
 * Builds and shows the right-click menus used when several nodes are selected in the data preview
 * tree, and routes their clicks. ShowMultilPopupMenu checks the depth of the clicked node and the
 * category of its level-2 ancestor, then picks one of three cached PopupMenu fields: databases,
 * spatial references or domains, or spatial data. Each menu is built once, on first use, through
 * CreatePopupMenuItem, and is reused after that. Before every display, its items are shown or
 * hidden to match the current selection. Every button's click goes to PopupMenu_ItemClick, which
 * sends the item's Id to a tree, grid or gallery handler depending on the active view.
 */
using System.Drawing;
using System.Collections.Generic;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;
using static RalteTec.Desktop.Resources;
using RalteTec.UI.Controls;
using RalteTec.GDBManager.Plugin;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using Res = RalteTec.GDBManager.Plugin.Properties.Resources;

namespace RalteTec.GDBManager
{
    /// <summary>
    /// 数据预览视图窗体
    /// </summary>
    internal partial class PreviewDatasView : XtraUserControl
    {
        #region 右键菜单

        /// <summary>
        /// 数据库服务、空间数据、空间参考或属性域节点多选时的右键菜单
        /// </summary>
        /// <param name="trNode"></param>
        /// <param name="pt"></param>
        private void ShowMultilPopupMenu(TreeListNode trNode, Point pt)
        {
            // Both the clicked node and the bar manager are required, because every menu is
            // attached to barManager1. When either is null, no menu is shown.
            if (trNode != null && barManager1 != null)
            {
                // The node's depth decides which menu can appear. Database nodes sit at L1, and
                // nodes at L3 or deeper belong to a category node at level 2.
                int level = trNode.Level;
                if (level == (int)TreeLevel.L1_MdlDatabase)
                {
                    // （空定义服务器名称的DB）：脱离；删除（脱离）；复制URL
                    Server server = trNode.ParentNode.Tag as Server;
                    if (server != null)
                    {
                        // The menu is created only once and stored in a field. Later calls skip
                        // this block and only update item visibility.
                        if (dbMultiMenu == null)
                        {
                            dbMultiMenu = new PopupMenu();

                            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
                            ((System.ComponentModel.ISupportInitialize)(dbMultiMenu)).BeginInit();

                            // These items pass the raw Ids 1, 2 and 1002, not MenuAction values.
                            // The click handlers receive exactly these numbers.
                            BarItem menu_Detach = CreatePopupMenuItem(Res.String_Detach, Res.String_Detach + Res.String_Database, 1, -1);
                            BarItem menu_Delete = CreatePopupMenuItem(Res.String_Delete, Res.String_Delete + Res.String_Database, 2, -1);
                            BarItem menu_Copy = CreatePopupMenuItem(Res.String_CopyURL, "", 1002, -1);

                            // The position in this array is the index used by the visibility code
                            // below: 0 is detach, 1 is delete and 2 is copy URL. The true flag
                            // starts a new group before copy URL.
                            dbMultiMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                            new LinkPersistInfo(menu_Detach), new LinkPersistInfo(menu_Delete),
                            new LinkPersistInfo(menu_Copy, true),
                        });
                            dbMultiMenu.Manager = this.barManager1;
                            dbMultiMenu.Name = "dbMultiMenu";

                            ((System.ComponentModel.ISupportInitialize)(dbMultiMenu)).EndInit();
                            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
                        }

                        // The menu is cached, so visibility must be set again on every call.
                        // Detach is shown for the default connection type or for UNDEFINED, while
                        // delete (index 1) is shown only for the default type. Copy URL is never
                        // hidden.
                        this.dbMultiMenu.LinksPersistInfo[0].Item.Visibility = (server.ConnectType == GlobalFunctions.DefConType || server.ConnectType == ConnectType.UNDEFINED) ? BarItemVisibility.Always : BarItemVisibility.Never;
                        this.dbMultiMenu.LinksPersistInfo[1].Item.Visibility = (server.ConnectType == GlobalFunctions.DefConType) ? BarItemVisibility.Always : BarItemVisibility.Never;
                        this.dbMultiMenu.ShowPopup(pt);
                        return;
                    }
                }
                else if (level >= (int)TreeLevel.L3_Second)
                {
                    // For a deep node, the level-2 ancestor identifies the category (spatial
                    // references, domains or spatial data). Its Tag must be the owning DataBase.
                    TreeListNode trNode2 = GetTrNodeOnLevel2(trNode);
                    if (trNode2 != null && trNode2.Tag is DataBase)
                    {
                        DataBase database = trNode2.Tag as DataBase;
                        Server server = database.Server;

                        // The category is recognised by the caption text in column 0 of the
                        // level-2 node, compared with localized resource strings. Changing those
                        // strings changes which branch is taken.
                        string str2 = trNode2[0] as string;
                        if (str2 == Res.String_SRS || str2 == Res.String_Domain)
                        {
                            // Spatial references and domains share a single menu that holds only
                            // one delete item, which uses the Del_SRef action in both cases.
                            if (sRefDmnMultiMenu == null)
                            {
                                sRefDmnMultiMenu = new PopupMenu();
                                ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
                                ((System.ComponentModel.ISupportInitialize)(sRefDmnMultiMenu)).BeginInit();

                                BarItem delItem = CreatePopupMenuItem(Res.String_Delete, "", (int)MenuAction.Del_SRef, -1);
                                sRefDmnMultiMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                                    new LinkPersistInfo(delItem),
                                });
                                sRefDmnMultiMenu.Manager = this.barManager1;
                                sRefDmnMultiMenu.Name = "sRefDmnMultiMenu";


                                ((System.ComponentModel.ISupportInitialize)(sRefDmnMultiMenu)).EndInit();
                                ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();

                            }
                            // Domains show the delete menu with no further checks.
                            if (str2 == Res.String_Domain)
                            {
                                this.sRefDmnMultiMenu.ShowPopup(pt);
                                return;
                            }
                            // Spatial references show the menu only when the clicked node is an
                            // SRefData under a UserDefine type node and ISAllCustomSRef holds. In
                            // every other case, no menu appears.
                            if (trNode.Tag is SRefData && trNode.ParentNode.Tag is SRefType
                                && (SRefType)trNode.ParentNode.Tag == SRefType.UserDefine)
                            {
                                if (ISAllCustomSRef())
                                {
                                    this.sRefDmnMultiMenu.ShowPopup(pt);
                                    return;
                                }
                            }
                        }
                        else if (str2 == Res.String_SpatialData && trNode.Tag is string)
                        {
                            // The spatial-data branch applies only when the clicked node's Tag is
                            // a string. The menu is built once and then reused for every
                            // selection.
                            if (dataMultiMenu == null)
                            {
                                dataMultiMenu = new PopupMenu();

                                ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
                                ((System.ComponentModel.ISupportInitialize)(dataMultiMenu)).BeginInit();

                                BarItem menu_Delete = CreatePopupMenuItem(Res.String_Delete, "",(int)MenuAction.Del_Data, -1);
                                BarItem menu_EmptyData = CreatePopupMenuItem(Res.String_Empty, "", (int)MenuAction.Empty_Class, -1);
                                BarItem menu_Detach = CreatePopupMenuItem(Res.String_MoveOut, "", (int)MenuAction.Data_Move, -1);
                                BarItem menu_Copy = CreatePopupMenuItem(Res.String_Copy, "", (int)MenuAction.Copy_Data, -1);

                                // Passing sub-items makes CreatePopupMenuItem return a BarSubItem.
                                // The five export targets become its links at indices 0 to 4, in
                                // this order.
                                BarItem menu_Export = CreatePopupMenuItem(Res.String_Export, "", (int)MenuAction.ExpData, -1,
                                    CreatePopupMenuItem(Res.String_MapGISXData, "", (int)MenuAction.ExpData_MGD, -1),
                                    CreatePopupMenuItem(Res.String_MapGISGDBData, "", (int)MenuAction.ExpData_MGDB, -1),
                                    CreatePopupMenuItem(Res.String_FormData, "", (int)MenuAction.ExpData_DBF, -1),
                                    CreatePopupMenuItem(Res.String_OtherDatas, "", (int)MenuAction.ExpData_Other, -1),
                                    CreatePopupMenuItem(Res.String_ImageData, "", (int)MenuAction.ExpData_Raster, -1)
                                    );

                                BarItem menu_Append = CreatePopupMenuItem(Res.String_MoveToDataset, "", (int)MenuAction.Append_Data, -1);
                                BarItem menu_ModifySRS = CreatePopupMenuItem(Res.String_ModifiedSRS, "", (int)MenuAction.Modify_SRef, -1);
                                BarItem menu_ModifyAS = CreatePopupMenuItem(Res.String_ModifyAS, "", (int)MenuAction.Modify_As, -1);
                                BarItem menu_Copy2 = CreatePopupMenuItem(Res.String_CopyURL, "", (int)MenuAction.Copy_SetURL, -1);

                                // This order fixes the indices used below. 0 is delete, 1 empty, 2
                                // move out, 3 copy, 4 export, 5 move to dataset, 6 modify spatial
                                // reference, 7 modify AS and 8 copy URL. A true flag starts a
                                // group before copy, modify spatial reference and copy URL.
                                dataMultiMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                                    new LinkPersistInfo(menu_Delete), new LinkPersistInfo(menu_EmptyData),
                                    new LinkPersistInfo(menu_Detach),
                                    new LinkPersistInfo(menu_Copy, true),
                                    new LinkPersistInfo(menu_Export),
                                    new LinkPersistInfo(menu_Append),
                                    new LinkPersistInfo(menu_ModifySRS, true), new LinkPersistInfo(menu_ModifyAS),
                                    new LinkPersistInfo(menu_Copy2, true),
                                });
                                dataMultiMenu.Manager = this.barManager1;
                                dataMultiMenu.Name = "dataMultiMenu";

                                ((System.ComponentModel.ISupportInitialize)(dataMultiMenu)).EndInit();
                                ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
                            }
                            // Three selection tests are reused below. slVectorCls means only SFCls
                            // or ACls items are selected, slCls also allows OCls, and slRasCat
                            // comes from SelDatasAllRasterInCat.
                            bool slVectorCls = SelDatasInTypes(new string[] { Res.String_SFCls, Res.String_ACls });
                            bool slCls = SelDatasInTypes(new string[] { Res.String_SFCls, Res.String_ACls, Res.String_OCls });
                            bool slRasCat = SelDatasAllRasterInCat();

                            // Indices 0 (delete) and 8 (copy URL) are never changed here, so they
                            // always stay visible. Every other top-level item is reassigned on
                            // each call.
                            dataMultiMenu.LinksPersistInfo[1].Item.Visibility = slCls ? BarItemVisibility.Always : BarItemVisibility.Never;
                            dataMultiMenu.LinksPersistInfo[2].Item.Visibility = slRasCat ? BarItemVisibility.Always : BarItemVisibility.Never;
                            // Copy is hidden as soon as any selected item is a map set.
                            dataMultiMenu.LinksPersistInfo[3].Item.Visibility = SelDatasContain(new string[] { Res.String_Mapset }) ? BarItemVisibility.Never : BarItemVisibility.Always;
                            //MDL数据库且已加载（空间数据）输入输出DLL;
                            bool imExportLoaded = GlobalFunctions.EnabledImAndExport(server) && GlobalFunctions.HasLoadedPluginFunction(app, GlobalFunctions.ImExportFunctionKey);
                            // Export is offered only when GlobalFunctions.EnabledImAndExport
                            // allows this server and the import/export plugin function is loaded.
                            // Otherwise the whole submenu is hidden.
                            if (!imExportLoaded)
                            {
                                dataMultiMenu.LinksPersistInfo[4].Item.Visibility = BarItemVisibility.Never;
                            }
                            else
                            {
                                // The export submenu is shown only if every selected item is one
                                // of the five listed types.
                                bool slExp = SelDatasInTypes(new string[] { Res.String_SFCls, Res.String_ACls, Res.String_OCls, Res.String_RasterCatalog, Res.String_RasterDataSet });
                                dataMultiMenu.LinksPersistInfo[4].Item.Visibility = slExp ? BarItemVisibility.Always : BarItemVisibility.Never;
                                if (slExp)
                                {
                                    // The sub-item visibility is set only when the submenu is
                                    // visible, so values left from an earlier call can remain
                                    // while it is hidden. Sub-item 1 (MapGIS GDB data) is never
                                    // changed.
                                    bool slAll2D = SelSFClsesAll2D();
                                    BarSubItem expSubMenu = dataMultiMenu.LinksPersistInfo[4].Item as BarSubItem;
                                    if (expSubMenu != null)
                                    {
                                        // For example, selecting two 2D SFCls shows sub-items 0, 2
                                        // and 3 and hides sub-item 4. If any simple feature class
                                        // is not 2D, sub-items 0, 2 and 3 are all hidden.
                                        expSubMenu.LinksPersistInfo[0].Item.Visibility = slCls && slAll2D == true ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        expSubMenu.LinksPersistInfo[2].Item.Visibility = slCls && slAll2D == true ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        expSubMenu.LinksPersistInfo[3].Item.Visibility = slVectorCls && slAll2D == true ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        expSubMenu.LinksPersistInfo[4].Item.Visibility = SelDatasInTypes(new string[] { Res.String_RasterDataSet }) ? BarItemVisibility.Always : BarItemVisibility.Never;
                                    }
                                }
                            }
                            // Move to dataset is available only for a pure SFCls/ACls selection.
                            dataMultiMenu.LinksPersistInfo[5].Item.Visibility = slVectorCls ? BarItemVisibility.Always : BarItemVisibility.Never;
                            // Modify spatial reference is shown for the listed class, map-set and
                            // raster types. It is disabled, but still visible, when the
                            // raster-catalog test holds.
                            dataMultiMenu.LinksPersistInfo[6].Item.Visibility = SelDatasInTypes(new string[] { Res.String_SFCls, Res.String_ACls, Res.String_Mapset, Res.String_RasterCatalog, Res.String_RasterDataSet }) ? BarItemVisibility.Always : BarItemVisibility.Never;
                            dataMultiMenu.LinksPersistInfo[6].Item.Enabled = !slRasCat;
                            dataMultiMenu.LinksPersistInfo[7].Item.Visibility = slCls ? BarItemVisibility.Always : BarItemVisibility.Never;

                            this.dataMultiMenu.ShowPopup(pt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a menu item and registers it in barManager1.Items. Without subItems it returns a
        /// BarButtonItem wired to PopupMenu_ItemClick. With subItems it returns a BarSubItem, which
        /// gets no click handler of its own.
        /// </summary>
        private BarItem CreatePopupMenuItem(string caption, string hint, int id, int imgIndex, params BarItem[] subItems)
        {
            BarItem item = null;
            // A params array that receives no arguments has length 0, so calls without sub-items
            // take the button branch.
            if (subItems == null || subItems.Length == 0)
            {
                item = new BarButtonItem();
                item.Caption = caption;
                // An empty hint falls back to the caption. That is why the callers pass "" for
                // most items.
                item.Hint = string.IsNullOrEmpty(hint) ? caption : hint;
                // The Id is the action code that the click handlers read from e.Item.Id, so it
                // must match a MenuAction value or one of the raw numbers used above.
                item.Id = id;
                item.ImageIndex = imgIndex;
                item.ItemClick += PopupMenu_ItemClick;
                this.barManager1.Items.Add(item);
            }
            else
            {
                item = new BarSubItem();
                item.Caption = caption;
                item.Hint = string.IsNullOrEmpty(hint) ? caption : hint;
                item.Id = id;
                item.ImageIndex = imgIndex;
                // The sub-items are already-created items, usually buttons made by this same
                // method, so they are already registered with the manager and handle their own
                // clicks. Only the links are added here.
                foreach (BarItem subItem in subItems)
                {
                    (item as BarSubItem).LinksPersistInfo.Add(new LinkPersistInfo(subItem));
                }
                this.barManager1.Items.Add(item);
            }
            return item;
        }

        /// <summary>
        /// 右键菜单的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Before data is deleted, image drawing in this view is stopped.
            if (e.Item.Id == (int)MenuAction.Del_Data)
                StopDrawImage();
            // For deletion, the contents view registered under CVContentView's full type name is
            // also found. If it has a class view, its open data is closed and its drawing stopped.
            if (this.app != null && e.Item.Id == (int)MenuAction.Del_Data)
            {
                IContentsView cv = null;
                this.app.PluginContainer.ContentsViews.TryGetValue(typeof(CVContentView).ToString(), out cv);
                if (cv is CVContentView && (cv as CVContentView).DataCV.xClsView != null)
                {
                    (cv as CVContentView).DataCV.xClsView.CloseCurrentData();
                    (cv as CVContentView).DataCV.xClsView.StopDrawImage();
                }
            }
            // The same menu items serve several display modes, so the click goes to the tree
            // handler when mtlData is a TreeListMultiSelection. Otherwise the zoom track bar value
            // chooses the grid handler (at the TLView level) or the gallery handler.
            if (mtlData is TreeListMultiSelection)
                TreePopupMenuItemClick(e.Item);
            else if (this.zoomTrackBarControl1.Value == (int)SmallIconShowType.TLView)//最小级别的TreeList图标显示
                GridPopupMenuItemClick(e.Item);
            else
                GalleryPopupMenuItemClick(e.Item);
        }
        #endregion
    }
}
