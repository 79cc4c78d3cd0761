/*
 * Hosts a tool window for editing the legend board linked to the active map's system library, and
 * feeds the selected legend item to the map control as the default geometry for new drawing. On
 * load, the board is read from the map's style library at the position the map reports. Its
 * entries are wrapped as DrawLegendItem objects in m_AllLegendItems, and a filtered subset goes to
 * the LegendScrollableControl for display. Toolbar handlers add, insert, update and delete entries
 * on both m_LegendBoard and the lists, and set m_IsModify so save and close know to write back.
 * Selecting an item pushes its geometry info and a layer state into the map control; deselecting
 * or closing restores the defaults captured in the constructor. Application state changes re-check
 * which items are usable against the editable layers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using RalteTec.PluginEngine;
using System.Runtime.InteropServices;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public partial class LegendBoardForm : DevExpress.XtraEditors.XtraForm
    {
        #region Variables

        /// <summary>
        /// Scrollable view that draws the items. Its own m_AllLegendItems holds only the subset
        /// UpdateView hands it, while this form's m_AllLegendItems holds every item of the board.
        /// </summary>
        private LegendScrollableControl m_UC;
        private MapControl m_MapControl;

        /// <summary>
        /// Default geometry info and attribute records for point, line, region and text annotation.
        /// They are filled from the GIS environment in the constructor, written back by
        /// SetDefGeomInfo when nothing is selected, and passed to every AddLegendItemForm.
        /// </summary>
        private PntInfo m_DefPntInfo = new PntInfo();
        private Record m_DefPntRecord = new Record();
        private LinInfo m_DefLinInfo = new LinInfo();
        private Record m_DefLinRecord = new Record();
        private RegInfo m_DefRegInfo = new RegInfo();
        private Record m_DefRegRecord = new Record();
        private TextAnnInfo m_DefAnnInfo = new TextAnnInfo();
        private Record m_DefAnnRecord = new Record();

        /// <summary>
        /// Board being edited. Null means nothing is loaded, which disables the save, save-as,
        /// close, add and view option buttons in UpdateButtonStatus.
        /// </summary>
        private LegendBoard m_LegendBoard= null;
        /// <summary>
        /// Every item of the loaded board, kept in board order. Insert relies on an index here
        /// naming the same entry in m_LegendBoard.
        /// </summary>
        private List<DrawLegendItem> m_AllLegendItems = null;
        /// <summary>
        /// Bit flags choosing which geometry kinds UpdateView lets through to the view.
        /// </summary>
        private ShowLegendItemType m_ShowLegendItemType;

        /// <summary>
        /// GUID of the system library holding the board, set by the load handler. GetEnable makes a
        /// layer usable only when its library GUID equals this value.
        /// </summary>
        private System.Guid m_SysLibGuid;

        private IApplication m_App = null;
        /// <summary>
        /// Set by a successful add, insert, update or delete. Cleared by a successful save, by
        /// CloseLegend and by opening a file. It drives the Save button and the save prompt in
        /// CloseLegend.
        /// </summary>
        private bool m_IsModify=false;

        /// <summary>
        /// Window handle of the owner passed to Show; focus is returned to it after the form
        /// closes.
        /// </summary>
        private IntPtr m_Parent;
        /// <summary>
        /// Win32 SetFocus, used only to hand keyboard focus back to the owner window.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        #endregion

        #region Constructor

        /// <summary>
	    /// 构造函数
	    /// </summary>
	    /// <param name="mapControl">控制</param>

        public LegendBoardForm(MapControl mapControl, IApplication app)
        {
            // All four kinds are shown until the view options dialog changes the flags.
            m_ShowLegendItemType = ShowLegendItemType.Point | ShowLegendItemType.Line | ShowLegendItemType.Region | ShowLegendItemType.Annotation;

            m_MapControl = mapControl;
            m_App = app;

            if (m_MapControl != null)
            {
                // The defaults are captured before any legend item is applied, so that
                // SetDefGeomInfo can later put the environment back exactly as it was.
                m_MapControl.GisEnvironment.GetDefGeomInfo(m_DefPntInfo, m_DefPntRecord);
                m_MapControl.GisEnvironment.GetDefGeomInfo(m_DefLinInfo, m_DefLinRecord);
                m_MapControl.GisEnvironment.GetDefGeomInfo(m_DefRegInfo, m_DefRegRecord);
                m_MapControl.GisEnvironment.GetDefGeomInfo(m_DefAnnInfo, m_DefAnnRecord);
            }
            InitializeComponent();

            // Open, Save As and Close are hidden, so the only board this window shows is the one
            // the load handler reads from the map's system library.
            barButtonOpen.Visibility = BarItemVisibility.Never;
            this.barButtonSaveAs.Visibility = BarItemVisibility.Never;
            barButtonClose.Visibility = BarItemVisibility.Never;
            //初始化并添加图例板内容显示UI
            m_UC = new LegendScrollableControl();
            m_UC.Dock = DockStyle.Fill;
            this.panelControl1.Controls.Add(m_UC);
            // The map reports the GUID of the library holding its legend board; the position is
            // not used here. Init receives Guid.Empty when there is no active map.
            System.Guid guid = System.Guid.Empty;
            Map map = m_MapControl.ActiveMap;
            if (map != null)
            {
                int pos = 0;
                map.GetLegendBoardInfo(ref guid,ref pos);
            }
            m_UC.Init(guid);

            // A selection change updates the map control's default geometry, and a double click
            // opens the update dialog.
            m_UC.SelectedLegendChanged += new LegendChangedHandler(UC_SelectedLegendChanged);
            m_UC.MouseDoubleClick += new MouseEventHandler(UC_MouseDoubleClick);
            UpdateButtonStatus();
            // Starting width is 257. The load handler widens the window to 277 when there are more
            // than 20 items.
            this.ClientSize = new System.Drawing.Size(257, this.ClientSize.Height);

            // Removed again in the FormClosed handler.
            m_App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        #endregion

        #region Public Event
        /// <summary>
        /// Static event, so a listener gets selection changes from any instance without holding a
        /// reference to it. It carries the map control and the selected item info; the info is null
        /// after a deselection.
        /// </summary>
        public static event SelectedLegendChangedHandler SelectedLegendChanged;
        #endregion

        #region Private Event

        /// <summary>
        /// Any application state change re-checks item usability, including the change this form
        /// raises itself after a selection.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            UpdateDrawLegendItemEnable();
        }

        /// <summary>
        /// 更新图例框模式符号是否可用
        /// </summary>
        private void UpdateDrawLegendItemEnable()
        {
            // Does nothing without an active map or a loaded item list.
            Map map = m_MapControl.ActiveMap;
            if (map != null)
            {
                if (m_AllLegendItems != null)
                {
                    DrawLegendItem selectItem=m_UC.SelectLegendItem;
                    // Editable layers are gathered per geometry kind, starting from the layer
                    // currently selected in the layer control. A kind is usable only if GetEnable
                    // approves its whole list.
                    List<MapLayer> pointLayers = map.GetEditLayer(EditLayerType.EditPointVector, SelectLayerControl.SelectedLayer);
                    List<MapLayer> lineLayers = map.GetEditLayer(EditLayerType.EditLineVector, SelectLayerControl.SelectedLayer);
                    List<MapLayer> regLayers = map.GetEditLayer(EditLayerType.EditRegionVector, SelectLayerControl.SelectedLayer);
                    List<MapLayer> annLayers = map.GetEditLayer(EditLayerType.EditTextVector, SelectLayerControl.SelectedLayer);

                    bool bPoint=GetEnable(pointLayers);
                    bool bLine=GetEnable(lineLayers);
                    bool bReg=GetEnable(regLayers);
                    bool bAnn=GetEnable(annLayers);
                    // Each item takes the flag of its own kind. An item of any other kind keeps
                    // its previous Enable value.
                    foreach (DrawLegendItem item in m_AllLegendItems)
                    {
                        if (item.Tag.LegendItemType == LegendBoardItemType.PointType)
                        {
                            item.Enable = bPoint;
                        }
                        else if (item.Tag.LegendItemType == LegendBoardItemType.LineType)
                        {
                            item.Enable = bLine;
                        }
                        else if (item.Tag.LegendItemType == LegendBoardItemType.RegionType)
                        {
                            item.Enable = bReg;
                        }
                        else if (item.Tag.LegendItemType == LegendBoardItemType.AnnotationType)
                        {
                            item.Enable = bAnn;
                        }
                    }
                    // A selection that has just become unusable is cleared before the view
                    // repaints.
                    if(selectItem!=null)
                    {
                      if(selectItem.Enable==false)
                      {
                          m_UC.SelectLegendItem = null;
                      }

                    }
                    m_UC.Refresh();
                }
            }
        }

        /// <summary>
        /// Returns true only when the list is non-empty and every entry is a VectorLayer whose
        /// system library GUID equals m_SysLibGuid. For example, two matching vector layers plus
        /// one layer from another library, or one non-vector layer, make the whole kind false.
        /// </summary>
        private bool GetEnable(List<MapLayer> layers)
        {
            if (layers == null || layers.Count <= 0)
            {
                return false;
            }
            bool bTemp = true;
            foreach (MapLayer item in layers)
            {
                VectorLayer vectorLayer = item as VectorLayer;
                if (vectorLayer != null)
                {
                    if (vectorLayer.SysLibrary.Guid != m_SysLibGuid)
                    {
                        bTemp = false;
                        break;
                    }
                }
                else
                {
                    bTemp = false;
                    break;
                }

            }
            return bTemp;
        }

        /// <summary>
        /// A left double click reuses the update button's handler, but only when
        /// m_UC.GetMouseEnable returns true.
        /// </summary>
        private void UC_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_UC.GetMouseEnable())
            {
                this.barButtonUpdateItem.PerformClick();
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Releases the loaded board and clears both item lists and the view's cached images. It
        /// returns false only when the user cancels the save prompt, which lets the closing handler
        /// keep the form open. Yes saves first, No discards the edits, and with no board loaded it
        /// just resets the state and returns true.
        /// </summary>
        public bool CloseLegend()
        {
            if (m_LegendBoard != null)
            {
                if(m_IsModify)
                {
                    DialogResult dr = XMessageBox.QuestionEx(Properties.Resources.String_SaveLegendBoard, true);
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        SaveLegend();
                    }
                }
                this.m_LegendBoard.Close();
            }
            // From here on the form is in its nothing-loaded state, so UpdateView returns early
            // and the counter shows only its label.
            this.m_LegendBoard = null;
            m_IsModify = false;

            this.m_UC.SelectLegendItem = null;
            this.m_UC.m_AllLegendItems = null;
            this.m_UC.ClearDrawItemImage();
            m_AllLegendItems =null;
            return true;
        }

        /// <summary>
        /// 保存至地图所用系统库中的图例板
        /// </summary>
        private bool SaveLegend()
        {
            // Writes m_LegendBoard back into the LegendBoard style at the map's legend position in
            // its system library. It returns true only when UpdateStyleByNo succeeds, and only
            // then clears m_IsModify.
            bool tempGhollen = false;

            Map map = m_MapControl.ActiveMap;
            if (map != null)
            {
                System.Guid legendBoardGuid=new Guid();
                int pos = 0;
                int num = map.GetLegendBoardInfo(ref legendBoardGuid, ref pos);
                // A count above zero, a non-empty GUID and a position other than -1 together mean
                // the map refers to a legend board. The load handler uses the same test before
                // reading.
                if (num > 0 && legendBoardGuid != System.Guid.Empty && pos != -1)
                {
                    SystemLibrarys systemLibrarys=SystemLibrarys.GetSystemLibrarys();
                    if(systemLibrarys!=null)
                    {
                        SystemLibrary systemLibrary=systemLibrarys.GetSystemLibrary(legendBoardGuid);
                        if(systemLibrary!=null)
                        {
                            StyleLibrary styleLibrary=new StyleLibrary();
                            ManagerFilter filter=new ManagerFilter();
                            filter.LoadLegendBoard=true;
                            // The filter asks the library to include legend boards when it is
                            // opened, before the LegendBoard styles are fetched.
                            if(styleLibrary.Open(legendBoardGuid,filter))
                            {
                                Styles modelStyles=styleLibrary.GetStyles(StyleElementType.LegendBoard);
                                if(modelStyles!=null)
                                {
                                    // The position the map reported is used as the style number,
                                    // so the board is written back to the same style it was read
                                    // from.
                                    LegendBoardStyle legendBoardStyle=modelStyles.GetStyleByNo(pos) as LegendBoardStyle;
                                    if(legendBoardStyle!=null)
                                    {
                                        legendBoardStyle.SetInfo(m_LegendBoard);
                                        tempGhollen = modelStyles.UpdateStyleByNo(pos, legendBoardStyle);
                                        modelStyles.Save();
                                        if (tempGhollen)
                                        {
                                            m_IsModify = false;
                                        }
                                    }
                                }
                                // The library is closed only after a successful Open, once the
                                // style work is finished.
                                styleLibrary.Close();
                            }
                        }
                    }
                  
                }
            }          

            return tempGhollen;
        }


        /// <summary>
        /// Runs when the view's selection changes, and directly after an update. It syncs the
        /// status bar caption, the map control's legend type, default geometry and layer state,
        /// then refreshes the buttons and raises the static event.
        /// </summary>
        private void UC_SelectedLegendChanged()
        {
            LegendBoardItemInfo tag = null;

            if (m_UC.SelectLegendItem == null)
            {
                // With no selection, the caption is emptied and SetDefGeomInfo restores the
                // constructor's defaults, which also switches legend mode off.
                this.barStaticItemGeom.Caption = "";
                SetDefGeomInfo();
            }
            else
            {
                tag = m_UC.SelectLegendItem.Tag;
                // Each item kind maps to a caption and to the GeomType the map control will draw.
                // An unknown kind leaves the previous LegendBoardType and an unchanged caption in
                // place, yet legend mode is still enabled below.
                switch (tag.LegendItemType)
                {
                    case LegendBoardItemType.PointType:
                        this.barStaticItemGeom.Caption = Properties.Resources.String_PointEx;
                        m_MapControl.LegendBoardType = GeomType.Point;
                        break;
                    case LegendBoardItemType.LineType:
                        this.barStaticItemGeom.Caption = Properties.Resources.String_LineEx;
                        m_MapControl.LegendBoardType = GeomType.Line;
                        break;
                    case LegendBoardItemType.RegionType:
                        this.barStaticItemGeom.Caption = Properties.Resources.String_Polygon;
                        m_MapControl.LegendBoardType = GeomType.Region;
                        break;
                    case LegendBoardItemType.AnnotationType:
                        this.barStaticItemGeom.Caption = Properties.Resources.String_AnnotationEx;
                        m_MapControl.LegendBoardType = GeomType.TextAnn;
                        break;
                    default:
                        break;
                }
                m_MapControl.EnableLegendBoard = true;
                // The selected item's geometry info and attribute record become the defaults for
                // new objects.
                m_MapControl.GisEnvironment.SetDefObjInfo(tag.GetGeomInfo(), tag.LegendRecord);
                // Searches from the active map for a vector layer of the same geometry type whose
                // LayerClassCode equals the item's legend class ID, and makes the first match
                // selectable.
                SetLayerState(m_MapControl.ActiveMap,m_MapControl.LegendBoardType, tag.LegendClassID);

                if (m_App != null)
                {
                    m_App.StateManager.OnStateChanged(this, new StateEventArgs());
                }
            }

            UpdateButtonStatus();
           
                // Raised for both selection and deselection; in the deselection case tag is still
                // null.
                if (SelectedLegendChanged != null)
                {
                    SelectedLegendChanged(this, new SelectedLegendChangedEventArgs(m_MapControl, tag));
                }
           
        }

        /// <summary>
        /// Loads a legend board from a file. CloseLegend first gets the chance to save or to
        /// cancel, then the item list, class combo, enable states and view are rebuilt from the
        /// file.
        /// </summary>
        private void barButtonOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Properties.Resources.String_LegendFilter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string name = openFileDialog.FileName;
                // The file must exist and the current board must close. A cancelled save prompt
                // leaves the current board in place.
                if (name != null && System.IO.File.Exists(name) && CloseLegend())
                {
                    List<DrawLegendItem> tempDrawLegendItems = new List<DrawLegendItem>();
                    m_LegendBoard = new LegendBoard();
                    // Entries whose GetInfo fails are skipped, so the list can be shorter than
                    // GetCount. If the file fails to open, m_LegendBoard is reset to null and
                    // m_AllLegendItems stays null from CloseLegend.
                    if (m_LegendBoard.Open(name))
                    {
                        int count = m_LegendBoard.GetCount();
                        for (int i = 0; i < count; i++)
                        {
                            LegendBoardItemInfo legendInfo = null;
                            if (m_LegendBoard.GetInfo(i,out legendInfo))
                            {
                                DrawLegendItem item = new DrawLegendItem(legendInfo);
                                tempDrawLegendItems.Add(item);
                            }
                        }
                        m_AllLegendItems = tempDrawLegendItems;
                    }
                    else
                    {
                        XMessageBox.Information(Properties.Resources.String_OpenLegendFail);
                        m_LegendBoard = null;
                    }
                    m_IsModify = false;
                    InitBarEditItemLegendClass();
                    UpdateDrawLegendItemEnable();
                    UpdateView();
                }
            }
            openFileDialog.Dispose();
            UpdateButtonStatus();
            // The counter and buttons are refreshed even when the dialog was cancelled.
            SetStaticCount();
        }

        private void barButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save writes to the map's system library, not to a file, and needs a loaded board.
            if (m_LegendBoard != null)
            {
                SaveLegend();
            }
            UpdateButtonStatus();
        }

        /// <summary>
        /// Save As writes the board to a chosen file. It leaves m_IsModify and the system library
        /// copy as they are.
        /// </summary>
        private void barButtonSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_LegendBoard == null)
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter =Properties.Resources.String_LegendFilter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string name = saveFileDialog.FileName;
                this.m_LegendBoard.Save(name);
            }
            saveFileDialog.Dispose();
        }

        private void barButtonClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CloseLegend())
            {
                // After a successful close, the view recomputes its size for the emptied state and
                // repaints.
                this.m_UC.FireSizeChange();
                m_UC.Refresh();
                UpdateButtonStatus();
                SetStaticCount();
            }
        }

        /// <summary>
        /// Appends a new item at the end of the board, seeding the dialog with the selected item's
        /// info when there is one. The dialog result is copied field by field into a new
        /// LegendBoardItemInfo. Only if the board accepts it is it wrapped and appended to
        /// m_AllLegendItems.
        /// </summary>
        private void barButtonAddItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LegendBoardItemInfo itemInfo = null;
            if (m_UC.SelectLegendItem != null)
            {
                itemInfo = m_UC.SelectLegendItem.Tag;
            }
            AddLegendItemForm f = new AddLegendItemForm(m_DefPntInfo, m_DefLinInfo, m_DefRegInfo, m_DefAnnInfo, m_DefPntRecord, m_DefLinRecord, m_DefRegRecord, m_DefAnnRecord, itemInfo, m_LegendBoard, m_SysLibGuid);
            if (f.ShowDialog() == DialogResult.OK)
            {
                AddLegendItemInfo legendInfo = f.AddInfo;
                LegendBoardItemInfo newItemInfo = new LegendBoardItemInfo();
                newItemInfo.LegendClassID = legendInfo.LegendClassID;
                newItemInfo.LegendCode = legendInfo.LegendCode;
                newItemInfo.LegendDescribe = legendInfo.LegendDescribe;
                newItemInfo.LegendName = legendInfo.LegendName;
                newItemInfo.LegendItemType = legendInfo.LegendItemType;
                newItemInfo.SetGeomInfo(legendInfo.LegendGeomInfo);
                newItemInfo.LegendRecord = legendInfo.LegendRecord;
                if (m_LegendBoard.Add(newItemInfo))
                {
                    m_IsModify = true;
                    DrawLegendItem newDrawItem = new DrawLegendItem(newItemInfo);
                    m_AllLegendItems.Add(newDrawItem);
                    // Enable is computed before selecting. A new item whose kind has no usable
                    // editable layer is added but not selected.
                    UpdateDrawLegendItemEnable();
                    if (newDrawItem.Enable)
                    {
                        m_UC.SelectLegendItem = newDrawItem;
                    }
                    UpdateView();
                    m_UC.ScrollToLast();
                }
            }
            f.Dispose();
            UpdateButtonStatus();
            SetStaticCount();
        }

        /// <summary>
        /// Inserts before the selected item, using its index in m_AllLegendItems for both the board
        /// and the list so the two stay in the same order. With A, B, C and B selected, index 1
        /// puts the new item between A and B.
        /// </summary>
        private void barButtonItemInsertItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DrawLegendItem selectItem=m_UC.SelectLegendItem;
            if(selectItem==null)
            {
                return;
            }
            LegendBoardItemInfo itemInfo =selectItem.Tag;
            // -1 means the selection is not in the full list, and nothing is inserted.
            int allIndex = m_AllLegendItems.IndexOf(selectItem);
            if(allIndex==-1)
            {
                return;
            }
            AddLegendItemForm f = new AddLegendItemForm(m_DefPntInfo, m_DefLinInfo, m_DefRegInfo, m_DefAnnInfo, m_DefPntRecord, m_DefLinRecord, m_DefRegRecord, m_DefAnnRecord,  itemInfo, m_LegendBoard, m_SysLibGuid);
            if (f.ShowDialog() == DialogResult.OK)
            {
                AddLegendItemInfo legendInfo = f.AddInfo;
                LegendBoardItemInfo newItemInfo = new LegendBoardItemInfo();
                newItemInfo.LegendClassID = legendInfo.LegendClassID;
                newItemInfo.LegendCode = legendInfo.LegendCode;
                newItemInfo.LegendDescribe = legendInfo.LegendDescribe;
                newItemInfo.LegendName = legendInfo.LegendName;
                newItemInfo.LegendItemType = legendInfo.LegendItemType;
                newItemInfo.SetGeomInfo(legendInfo.LegendGeomInfo);
                newItemInfo.LegendRecord = legendInfo.LegendRecord;
                if (m_LegendBoard.Insert(allIndex,newItemInfo))
                {
                    m_IsModify = true;
                    DrawLegendItem newDrawItem = new DrawLegendItem(newItemInfo);
                    m_AllLegendItems.Insert(allIndex, newDrawItem);
                    UpdateDrawLegendItemEnable();
                    if (newDrawItem.Enable)
                    {
                        m_UC.SelectLegendItem = newDrawItem;
                    }
                    UpdateView();
                }
            }
            f.Dispose();
            UpdateButtonStatus();
            SetStaticCount();
        }



        /// <summary>
        /// Removes the selected item from the board and from both lists. The view then selects the
        /// item that moved into its place, or nothing if it was the last one shown.
        /// </summary>
        private void barButtonDeleteItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLegendItem selectItem = m_UC.SelectLegendItem;
            if (selectItem != null)
            {
                int index = m_LegendBoard.GetIndex(selectItem.Tag);
                if (index >= 0)
                {
                    int itemIndex = m_LegendBoard.Delete(index);
                    // Only a positive value returned by Delete is treated as success here.
                    if (itemIndex > 0)
                    {
                        m_IsModify = true;
                        // The view index is read before the removal, so afterwards it names the
                        // following item. Deleting the 3rd of 5 shown items selects the new 3rd,
                        // which was the 4th.
                        int ucIndex=m_UC.m_AllLegendItems.IndexOf(selectItem);

                        m_AllLegendItems.Remove(selectItem);
                        m_UC.m_AllLegendItems.Remove(selectItem);
                        m_UC.UpdateDrawItemImage(selectItem);
                        if (ucIndex >=0&&ucIndex<m_UC.m_AllLegendItems.Count)
                        {
                            m_UC.SelectLegendItem = m_UC.m_AllLegendItems[ucIndex];
                        }
                        else
                        {
                            m_UC.SelectLegendItem = null;
                        }
                        m_UC.Refresh();
                    }
                }
            }
            UpdateButtonStatus();
            SetStaticCount();
        }

        /// <summary>
        /// Edits the selected item in place. The dialog result overwrites the fields of the same
        /// LegendBoardItemInfo the DrawLegendItem holds, then the board entry at its index is
        /// replaced with it.
        /// </summary>
        private void barButtonUpdateItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DrawLegendItem selectItem = m_UC.SelectLegendItem;
            if (selectItem == null)
            {
                return;
            }
            LegendBoardItemInfo itemInfo = selectItem.Tag;
            if (itemInfo == null)
            {
                return;
            }
            int index = m_LegendBoard.GetIndex(itemInfo);
            if (index < 0)
            {
                return;
            }
            AddLegendItemForm f = new AddLegendItemForm(m_DefPntInfo, m_DefLinInfo, m_DefRegInfo, m_DefAnnInfo, m_DefPntRecord, m_DefLinRecord, m_DefRegRecord, m_DefAnnRecord,  itemInfo, m_LegendBoard, m_SysLibGuid);
            f.Text = Properties.Resources.String_UpdateLegendItem;
            if (f.ShowDialog() == DialogResult.OK)
            {
                AddLegendItemInfo legendInfo = f.AddInfo;
                // The fields are assigned before SetInfo is called, so the object keeps the new
                // values even when the board rejects them.
                itemInfo.LegendClassID = legendInfo.LegendClassID;
                itemInfo.LegendCode = legendInfo.LegendCode;
                itemInfo.LegendDescribe = legendInfo.LegendDescribe;
                itemInfo.LegendName = legendInfo.LegendName;
                itemInfo.LegendItemType = legendInfo.LegendItemType;
                itemInfo.SetGeomInfo(legendInfo.LegendGeomInfo);
                itemInfo.LegendRecord = legendInfo.LegendRecord;
                if (m_LegendBoard.SetInfo(index, itemInfo))
                {
                    m_IsModify = true;
                    // The item's picture is redrawn, and its usability is re-evaluated because its
                    // kind may have changed. It is deselected if it is no longer usable.
                    m_UC.UpdateDrawItemImage(selectItem);
                    UpdateDrawLegendItemEnable();
                    if(selectItem.Enable==false)
                    {
                        m_UC.SelectLegendItem = null;
                    }
                    UpdateView();
                    // Called directly so the map control picks up the new geometry info even
                    // though the selected object itself did not change.
                    UC_SelectedLegendChanged();
                }
            }
            f.Dispose();
            UpdateButtonStatus();
        }

        /// <summary>
        /// Lets the user choose which kinds are shown and whether tool tips appear, then re-checks
        /// usability and re-filters the view.
        /// </summary>
        private void barButtonViewOption_ItemClick(object sender, ItemClickEventArgs e)
        {
            LegendViewForm f = new LegendViewForm(m_ShowLegendItemType, m_UC.m_ShowToolTip);
            if (f.ShowDialog() == DialogResult.OK)
            {
                m_ShowLegendItemType = f.ShowLegendItemType;
                m_UC.m_ShowToolTip = f.ShowToolTip;
                UpdateDrawLegendItemEnable();
                UpdateView();
            }
            f.Dispose();
        }

        /// <summary>
        /// Attached and detached inside InitBarEditItemLegendClass, so refilling the combo does not
        /// trigger a re-filter.
        /// </summary>
        private void UIEditComBox_EditValueChanged(object sender, EventArgs e)
        {
            UpdateView();
        }



        /// <summary>
        /// Builds the displayed list in two passes. The first keeps items of the class held by the
        /// status bar combo; the 'all' entry has a null value and keeps everything. The second
        /// keeps only the geometry kinds set in m_ShowLegendItemType. The selection is cleared if
        /// it falls outside the result, and the view recomputes its size.
        /// </summary>
        private void UpdateView()
        {
            if (m_AllLegendItems == null)
            {
                return;
            }

            List<DrawLegendItem> tempList = new List<DrawLegendItem>();
            object obj = barEditItemLegendClass.EditValue;
            if (obj is LegendClassInfo)
            {
                LegendClassInfo classInfo = obj as LegendClassInfo;
                foreach (DrawLegendItem item in m_AllLegendItems)
                {
                    if (item.Tag.LegendClassID == classInfo.LegendClassID)
                    {
                        tempList.Add(item);
                    }
                }
            }
            else
            {
                foreach (DrawLegendItem item in m_AllLegendItems)
                {
                    tempList.Add(item);
                }
            }
            List<DrawLegendItem> tempList2 = new List<DrawLegendItem>();
            foreach (DrawLegendItem item in tempList)
            {
                if (item.Tag.LegendItemType == LegendBoardItemType.PointType)
                {
                    // Flags are tested bitwise. With only Point and Line set, a region or
                    // annotation item fails its test and is hidden. An item of a kind not listed
                    // here is never shown.
                    if ((m_ShowLegendItemType & ShowLegendItemType.Point) > 0)
                    {
                        tempList2.Add(item);
                    }
                }
                else if (item.Tag.LegendItemType == LegendBoardItemType.LineType)
                {
                    if ((m_ShowLegendItemType & ShowLegendItemType.Line) > 0)
                    {
                        tempList2.Add(item);
                    }
                }
                else if (item.Tag.LegendItemType == LegendBoardItemType.RegionType)
                {
                    if ((m_ShowLegendItemType & ShowLegendItemType.Region) > 0)
                    {
                        tempList2.Add(item);
                    }
                }
                else if (item.Tag.LegendItemType == LegendBoardItemType.AnnotationType)
                {
                    if ((m_ShowLegendItemType & ShowLegendItemType.Annotation) > 0)
                    {
                        tempList2.Add(item);
                    }
                }
            }
            DrawLegendItem selectItem = m_UC.SelectLegendItem;
            if(selectItem==null||tempList2.Contains(selectItem) ==false)
            {
                m_UC.SelectLegendItem = null;
            }
            // The view gets a new list and the full list stays untouched. Indexes used for insert
            // therefore refer to m_AllLegendItems, not to what is on screen.
            m_UC.m_AllLegendItems = tempList2;
            m_UC.FireSizeChange();
        }

        /// <summary>
        /// Hides the base Show so the owner's handle is recorded for refocusing after close.
        /// </summary>
        public void Show(IWin32Window owner)
        {
            m_Parent=owner.Handle;
            base.Show(owner);
        }

        /// <summary>
        /// Closing is cancelled when the user cancels the save prompt. Otherwise the map control's
        /// defaults are restored and legend mode is turned off.
        /// </summary>
        private void LegendBoardForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseLegend())
            {
                UpdateButtonStatus();
                SetDefGeomInfo();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void LegendBoardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A handle is only stored when Show with an owner was used; otherwise it stays zero
            // and nothing is refocused.
            if(m_Parent!=System.IntPtr.Zero)
            {
                SetFocus(m_Parent);
            }
            // A new delegate for the same method and instance matches the one added in the
            // constructor, so this removes that subscription.
            m_App.StateManager.StateChangedEvent -= new StateChangedHandler(StateManager_StateChangedEvent);
        }

        private void UpdateButtonStatus()
        {
            // Save needs both a board and unsaved edits. Insert, delete and update need a
            // selection, and the remaining buttons need only a board.
            barButtonSave.Enabled = m_LegendBoard != null && m_IsModify;
            barButtonClose.Enabled = m_LegendBoard != null;
            barButtonItemInsertItem.Enabled = barButtonDeleteItem.Enabled = barButtonUpdateItem.Enabled = m_UC.SelectLegendItem != null;
            barButtonAddItem.Enabled = m_LegendBoard != null;
            this.barButtonSaveAs.Enabled = m_LegendBoard != null;
            barButtonViewOption.Enabled = m_LegendBoard != null;
        }

        /// <summary>
        /// Restores all four defaults captured in the constructor, switches the map control out of
        /// legend mode and notifies the application.
        /// </summary>
        private void SetDefGeomInfo()
        {
            if (m_MapControl != null)
            {

                m_MapControl.GisEnvironment.SetDefObjInfo(m_DefPntInfo, m_DefPntRecord);
                m_MapControl.GisEnvironment.SetDefObjInfo(m_DefLinInfo, m_DefLinRecord);
                m_MapControl.GisEnvironment.SetDefObjInfo(m_DefRegInfo, m_DefRegRecord);
                m_MapControl.GisEnvironment.SetDefObjInfo(m_DefAnnInfo, m_DefAnnRecord);
                m_MapControl.EnableLegendBoard = false;
                if (m_App != null)
                {
                    m_App.StateManager.OnStateChanged(this, new StateEventArgs());
                }
            }
        }

        /// <summary>
        /// 图例类下拉列表中添加图例类名称时,获取图例类ID
        /// </summary>
        /// <param name="className">图例类名称</param>
        /// <returns>-1表示不存在</returns>
        private int GetLegendClassID(string className)
        {
            if (className == null || className.Trim() == "")
            {
                return -1;
            }

            bool bExist = false;
            int ID = -1;
            // Every existing class ID is collected during the name search, so that a free ID can
            // be picked if the name turns out to be new.
            List<int> ids = new List<int>();
            
            //名称是否已存在
            int count = m_LegendBoard.GetLegendClassCount();
            for (int i = 0; i < count; i++)
            {
                LegendClassInfo info = null;
                if (m_LegendBoard.GetLegendClassInfo(i,out info))
                {
                    ids.Add(info.LegendClassID);
                    if (bExist == false)
                    {
                        // Names are compared exactly and case-sensitively, and the first matching
                        // class wins.
                        if (info.LegendClassName == className)
                        {
                            bExist = true;
                            ID = info.LegendClassID;
                        }
                    }
                }
            }
            if (bExist)
            {
                return ID;
            }

            LegendClassInfo classInfo = new LegendClassInfo();
            classInfo.LegendClassName = className;

            // The new ID is the smallest value from 0 to 255 not yet in use; with 0, 1 and 3 taken
            // it gets 2. If all 256 are taken, ID stays -1.
            for (int i = 0; i <= 255; i++)
            {
                if (ids.Contains(i) == false)
                {
                    ID = i;
                    break;
                }
            }
            classInfo.LegendClassID = ID;
            // On success the class also gets a combo entry, described by its name alone without
            // the ID prefix.
            if (m_LegendBoard.AddLegendClass(classInfo))
            {
                ImageComboBoxItem imageComboBoxItem = new ImageComboBoxItem();
                imageComboBoxItem.Description = classInfo.LegendClassName;
                imageComboBoxItem.Value = classInfo;
                repositoryItemImageComboBox1.Items.Add(imageComboBoxItem);
                return classInfo.LegendClassID;
            }
            return -1;
        }

        private void SetStaticCount()
        {
            // Counts the full list, not the filtered view. With no board loaded only the label is
            // shown.
            barStaticCount.Caption = m_AllLegendItems != null ? Properties.Resources.String_Sum + ":" + m_AllLegendItems.Count.ToString() : Properties.Resources.String_Sum;
        }

        /// <summary>
        /// Refills the class filter combo with an 'all' entry whose value is null, then one entry
        /// per class described as '[ID]Name'; class 7 named Roads shows as [7]Roads. The change
        /// handler is detached during the refill and the value reset to 'all', so callers run
        /// UpdateView themselves afterwards. With no board the combo is only emptied.
        /// </summary>
        private void InitBarEditItemLegendClass()
        {
            repositoryItemImageComboBox1.Items.Clear();
            if (m_LegendBoard != null)
            {
                barEditItemLegendClass.EditValueChanged -= new EventHandler(UIEditComBox_EditValueChanged);
                ImageComboBoxItem allItem = new ImageComboBoxItem();
                allItem.Description = Properties.Resources.String_AllType;
                allItem.Value = null;
                repositoryItemImageComboBox1.Items.Add(allItem);
                int count = m_LegendBoard.GetLegendClassCount();
                for (int i = 0; i < count; i++)
                {
                    LegendClassInfo classInfo = null;
                    if (m_LegendBoard.GetLegendClassInfo(i,out classInfo))
                    {
                        ImageComboBoxItem imageComboBoxItem = new ImageComboBoxItem();
                        imageComboBoxItem.Description = string.Format("[{0}]", classInfo.LegendClassID) + classInfo.LegendClassName;
                        imageComboBoxItem.Value = classInfo;
                        repositoryItemImageComboBox1.Items.Add(imageComboBoxItem);
                    }
                }
                barEditItemLegendClass.EditValue = null;
                barEditItemLegendClass.EditValueChanged += new EventHandler(UIEditComBox_EditValueChanged);
            }
        }

        /// <summary>
        /// Reads the board from the map's system library at the map's legend position and remembers
        /// the library GUID for layer checks. It uses the style's name as the window title when
        /// that name is not blank, then builds the item list, class combo, usability and view.
        /// </summary>
        private void LegendBoardForm_Load(object sender, EventArgs e)
        {

            // Reset first, so a map without a board leaves every layer check comparing against
            // Empty.
            m_SysLibGuid = System.Guid.Empty;
            Map map = m_MapControl.ActiveMap;
            if (map != null)
            {
                System.Guid legendBoardGuid = new System.Guid();
                int pos = 0;
                int num = map.GetLegendBoardInfo(ref legendBoardGuid, ref pos);
                if (num > 0 && legendBoardGuid != System.Guid.Empty && pos != -1)
                {
                    SystemLibrarys systemLibrarys = SystemLibrarys.GetSystemLibrarys();
                    if (systemLibrarys != null)
                    {
                        SystemLibrary systemLibrary = systemLibrarys.GetSystemLibrary(legendBoardGuid);
                        if (systemLibrary != null)
                        {
                            m_SysLibGuid = legendBoardGuid;
                            StyleLibrary styleLibrary = new StyleLibrary();
                            ManagerFilter filter = new ManagerFilter();
                            filter.LoadLegendBoard = true;
                            if (styleLibrary.Open(legendBoardGuid, filter))
                            {
                                Styles modelStyles = styleLibrary.GetStyles(StyleElementType.LegendBoard);
                                if (modelStyles != null)
                                {
                                    LegendBoardStyle legendBoardStyle = modelStyles.GetStyleByNo(pos) as LegendBoardStyle;
                                    if (legendBoardStyle != null)
                                    {
                                        if (legendBoardStyle.Name != null&&legendBoardStyle.Name.Trim()!="")
                                        {
                                            this.Text = legendBoardStyle.Name;
                                        }
                                        // The style supplies the board. Each entry is read by
                                        // index into a DrawLegendItem, skipping indexes whose
                                        // GetInfo fails.
                                        m_LegendBoard = legendBoardStyle.GetInfo();
                                        List<DrawLegendItem> tempDrawLegendItems = new List<DrawLegendItem>();
                                        int count = m_LegendBoard.GetCount();
                                        for (int i = 0; i < count; i++)
                                        {
                                            LegendBoardItemInfo legendInfo = null;
                                            if (m_LegendBoard.GetInfo(i,out legendInfo))
                                            {
                                                DrawLegendItem item = new DrawLegendItem(legendInfo);
                                                tempDrawLegendItems.Add(item);
                                            }
                                        }
                                        m_AllLegendItems = tempDrawLegendItems;
                                        InitBarEditItemLegendClass();
                                        UpdateDrawLegendItemEnable();
                                        UpdateView();
                                    }
                                }
                                // The library is closed after the board has been taken out of it.
                                styleLibrary.Close();
                            }
                        }
                    }
                }
            }
            UpdateButtonStatus();
            SetStaticCount();
            if(this.m_AllLegendItems!=null)
            {
                // More than 20 items widen the window. For example, 21 items give 277 instead of
                // 257.
                this.ClientSize = new System.Drawing.Size(m_AllLegendItems.Count > 20 ? 277 : 257, this.ClientSize.Height);
            }
        }

        /// <summary>
        /// 设置图层的状态（在该环境下判断制定的图层是否在其图层状态为选择状态并且该图层是否要进行模板面接边）
        /// </summary>
        /// <param name="geomType">几何类型</param>
        /// <param name="codeID">图层中对应的图形类型的编码</param>
        private bool SetLayerState(DocumentItem item,GeomType geomType, int codeID)
        {
            // Depth-first search through the map, its group layers and its vector layers. The
            // first vector layer with a matching geometry type and LayerClassCode is set to
            // SelectableMapLayer, and a true result stops the search at every level.
            bool bFind = false;
            if (item == null)
            {
                return bFind;
            }
            if (item is VectorLayer)
            {
                object obj = null;
                // The property must exist, be non-null and be exactly an int equal to codeID. A
                // code stored as any other type never matches.
                if ((item as VectorLayer).GetProperty("LayerClassCode", out obj) && obj != null && obj.GetType() == typeof(int) && (int)obj == codeID && (item as VectorLayer).GeometryType == geomType)
                {
                   (item as VectorLayer).State = LayerState.SelectableMapLayer;
                    bFind = true;
                    return bFind;
                }
            }
            else if (item is GroupLayer)
            {
                GroupLayer groupLayer = item as GroupLayer;
                // Children are visited in index order, so an earlier matching layer wins over
                // later ones.
                for (int i = 0; i < groupLayer.Count; i++)
                {
                    bFind = SetLayerState(groupLayer[i], geomType, codeID);
                    if (bFind)
                    {
                        return bFind;
                    }
                }
            }
            else if (item is Map)
            {
                Map map = item as Map;
                for (int j = 0; j < map.LayerCount; j++)
                {
                    bFind = SetLayerState(map.get_Layer(j), geomType, codeID);
                    if (bFind)
                    {
                        return bFind;
                    }
                }
            }
            return bFind;
        }


        #endregion

        /// <summary>
        /// Searches the shown items for the first usable one whose caption contains the typed text.
        /// It starts just after the current selection and wraps round, so repeated clicks step
        /// through the matches. With five shown items and the third selected, the order is 4, 5, 1,
        /// 2, and the selected item itself is not checked.
        /// </summary>
        private void repositoryItemButtonEditSearch_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit buttonEdit=sender as ButtonEdit;
            if(buttonEdit!=null)
            {
                string tmpStr=buttonEdit.Text;
                if(!string.IsNullOrEmpty(tmpStr))
                {
                    List<DrawLegendItem> searchItems = null;
                    DrawLegendItem selectItem=m_UC.SelectLegendItem;
                    if (selectItem == null)
                    {
                        // With no selection, or a selection missing from the shown list, the whole
                        // shown list is searched from the start.
                        searchItems = m_UC.m_AllLegendItems;
                    }
                    else
                    {
                        int iIndex=m_UC.m_AllLegendItems.IndexOf(selectItem);
                        if (iIndex >= 0)
                        {
                            searchItems = new List<DrawLegendItem>();
                            for (int i = iIndex + 1; i < m_UC.m_AllLegendItems.Count; i++)
                            {
                                searchItems.Add(m_UC.m_AllLegendItems[i]);
                            }
                            for (int i = 0; i < iIndex; i++)
                            {
                                searchItems.Add(m_UC.m_AllLegendItems[i]);
                            }
                        }
                        else {
                            searchItems = m_UC.m_AllLegendItems;
                        }
                    }
                    if (searchItems != null)
                    {
                        foreach (DrawLegendItem drawItem in searchItems)
                        {
                            if (drawItem.Enable)
                            {
                                // Contains compares ordinally and case-sensitively. Items that are
                                // not usable are skipped even when their caption matches.
                                if (drawItem.Caption.Contains(tmpStr))
                                {
                                    // The first match becomes the selection and the view scrolls
                                    // to bring it into sight.
                                    m_UC.SelectLegendItem = drawItem;
                                    m_UC.ScrollToSelectItem();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
