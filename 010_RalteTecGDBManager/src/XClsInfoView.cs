/*
 * Shows details of the node selected in a catalog tree on three pages: basic info, graph and
 * attributes, and metadata, with a second tab strip kept in step with the main one. DisplayInfo
 * stores the node and redraws only the selected page. xtraTabControl1_SelectedPageChanged does the
 * same on a page change, after clearing queued image draws and laying out the panels in
 * UpdatePanel. Leaving the graph page, or unloading the content view plugin, releases the open
 * class, map layers and scene through CloseCurrentData. The selected page and the visible map and
 * attribute panes are saved as the DataContentViewState app setting on unload and read back once
 * the application has loaded.
 */
using System;
using System.Data;
using RalteTec.GeoMap;
using System.Drawing;
using System.Data.OleDb;
using RalteTec.GeoDataBase;
using System.ComponentModel;
using RalteTec.Desktop.UI.Controls;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using DevExpress.XtraGrid;
using RalteTec.GeoObjects.Metadata;
using DevExpress.XtraGrid.Columns;
using RalteTec.GDBManager.Plugin.Properties;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using RalteTec.Scene3D;


namespace RalteTec.GDBManager
{
    /// <summary>
    /// 矢量数据显示
    /// </summary>
    internal partial class XClsInfoView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Class shown in the view, or null. CloseCurrentData closes it and sets it back to null,
        /// and GetDisplayCls looks here before the map and attribute view.
        /// </summary>
        private IVectorCls xCls = null;
        private DataSet dataSet = null;
        private IApplication app=null;
        /// <summary>
        /// Disposed by CloseCurrentData, which does not reset the reference, so code that reads it
        /// after a close must not assume it is still usable.
        /// </summary>
        private Scene currentScene = null;
        /// <summary>
        /// Backing table for the basic-info grid: one row per name and value pair, grouped on
        /// ToGroup, with an integer Key column that stays hidden.
        /// </summary>
        private DataTable dataTable = null;
        private MapControl mapControl1 = null;
        private AttControl attControl1 = null;
        /// <summary>
        /// Node passed to DisplayInfo. UpdatePanel does nothing while it is null, and the catalog
        /// locate button also needs it to be non-null.
        /// </summary>
        private TreeListNode selTrNode = null;
        private GeoMetadata curMetadata = null;
        private GeoMetadataUI metadataUI = null;
        private SceneControl sceneControl1 = null;
        private string inValidMessage = ""; //数据审查，不规范信息的提示
        /// <summary>
        /// Background image drawer. StopDrawImage only empties its queue, while EndThead on
        /// application closing ends it for good.
        /// </summary>
        private ThreadDrawHelp threadDrawImage = null;
        /// <summary>
        /// Raised while app_ApplicationLoadedEvent sets the check boxes itself, so that a check
        /// change made by code can be told apart from one made by the user.
        /// </summary>
        private bool bUpdatingGraphicCheck = false;//判断GraphicCheck是否被自动选中的
        private bool bUpdatingAttributeCheck = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_BaseInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_GraghAndAtt;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Metadata;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_DataImage;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Icon;
        private DevExpress.XtraEditors.TextEdit textEdit_ClsName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fields;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldLength;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit textEdit_ClsID;
        private DevExpress.XtraEditors.TextEdit textEdit_ClsType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Blank;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Att;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Graph;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl_BasInfo;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl_Range;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl_OtherInfo;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_BaseInfoEx;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_GraghAndAttEx;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_MetadataEx;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_NetIngredient;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetIngredientName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetIngredientType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_NetWeight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetWeightName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetWeightType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetWeightDType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetWeightLen;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_NetWeightFld;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetWeightFldCls;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetWeightFldName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_NetEspecialFld;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetEspecialFldCls;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetEspecialFldEnable;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetEspecialFldRequire;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NetEspecialFldFlow;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_RdsBand;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsBandMin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsBandMax;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsBandAvg;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsBandStd;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Back;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_RdsInRcat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsInRcatName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsInRcatType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsInRcatUTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RdsInRcatCTime;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_MapsetLayer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_UnComData;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_MapsetMapsheet;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSLayerName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSLayerNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSLayerURL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UnComDataName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UnComDataNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UnComDataData;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSMapsheetName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSMapsheetNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSMapsheetXMin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSMapsheetYMin;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSMapsheetXMax;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_MSMapsheetYMax;
        private System.Windows.Forms.WebBrowser webBrowser_Metadata;
        private DevExpress.XtraEditors.PanelControl panelControl_GraphAndAtt;
        private DevExpress.XtraEditors.PanelControl panelControl_MapsetDsp;
        private DevExpress.XtraEditors.CheckEdit checkEdit_TableDsp;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DataDsp;
        private DevExpress.XtraEditors.PanelControl panelControl_Metadata;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MSDisplayMode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar_Metadata;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDSynch;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDValidate;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDImport;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDExportRalteTec;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDExportFGDC;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDCancel;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PanelControl panelControl_MetadataEdit;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl_MetadataEdit;
        private DevExpress.XtraEditors.PanelControl panelControl_Notes;
        private DevExpress.XtraEditors.LabelControl labelControl_Metadata;
        private DevExpress.Utils.Frames.NotePanelEx notePanel_Metadata;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_AddType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_SaveType;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_MDAnnexClear;
        private DevExpress.XtraEditors.SimpleButton simpleButton_MDAnnexLoad;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_MDAnnex;
        private DevExpress.XtraEditors.SimpleButton simpleButton_MDThumbnail;
        private DevExpress.XtraEditors.PanelControl panelControl_MDAnnex;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_MDExport;
        private DevExpress.XtraEditors.PanelControl panelControl6;

        public XClsInfoView(IApplication app)
        {
            // The designer controls must exist before the repository items and the property grid
            // below are filled.
            InitializeComponent();
            #region 初始化控件相关属性
            //初始化repositoryItemImageComboBox_AddType
            Array arrayAddTypes = Enum.GetValues(typeof(AddType));
            if (arrayAddTypes != null)
            {
                foreach (AddType addType in arrayAddTypes)
                {
                    // Each enum value becomes one combo item, showing the text from EnumConvert
                    // and storing the enum value itself, with image index -1 for no image.
                    repositoryItemImageComboBox_AddType.Items.Add(new ImageComboBoxItem(EnumConvert.ConvertAddType(addType), addType, -1));
                }
            }

            //初始化repositoryItemImageComboBox_SaveType
            Array arraySaveTypes = Enum.GetValues(typeof(SaveType));
            if (arraySaveTypes != null)
            {
                foreach (SaveType saveType in arraySaveTypes)
                {
                    repositoryItemImageComboBox_SaveType.Items.Add(new ImageComboBoxItem(EnumConvert.ConvertSaveType(saveType), saveType, -1));
                }
            }


            //关联GeoMetadataUI内部对象和其编辑器
            propertyGridControl_MetadataEdit.DefaultEditors.AddRange(new DefaultEditor[]
            {
                new DefaultEditor(typeof(RalteTec.GeoObjects.Metadata.AddType),repositoryItemImageComboBox_AddType),
                new DefaultEditor(typeof(RalteTec.GeoObjects.Metadata.SaveType),repositoryItemImageComboBox_SaveType),
                new DefaultEditor(typeof(GeoMetadataUI.MetadataAnnex),repositoryItemPopupContainerEdit1),
                new DefaultEditor(typeof(GeoMetadataUI.DistributorUI),repositoryItemButtonEdit1),
                new DefaultEditor(typeof(GeoMetadataUI.DistributorContactUI),repositoryItemButtonEdit1),
                new DefaultEditor(typeof(DateTime),repositoryItemDateEdit1),
                new DefaultEditor(typeof(DateTime?),repositoryItemDateEdit1)
            });
            #endregion

            this.app = app;
            #region 加载视图控件
            //mapControl1
            mapControl1 = new MapControl();
            mapControl1.Dock = DockStyle.Fill;
            mapControl1.BackColor = System.Drawing.Color.White;
            mapControl1.Size = new System.Drawing.Size(609, 321);
            splitContainerControl1.Panel1.Controls.Add(mapControl1);
            //设置mapControl1.ActiveMap
            Map m = new Map();
            // An empty Map is set at once, so CloseCurrentData and GetDisplayCls find an ActiveMap
            // even before any data has been loaded.
            mapControl1.ActiveMap = m;


            //attControl1
            attControl1 = new AttControl();
            attControl1.AllowHideCol = true;
            attControl1.Dock = DockStyle.Fill;
            attControl1.EditEnable = true;
            attControl1.Name = "attControl1";
            attControl1.RowHeight = 25;
            attControl1.SelectionAlways = true;
            // The attribute control fills Panel2 and the map fills Panel1. PanelVisibility later
            // chooses between them: Panel1 is the map only, Panel2 is the attributes only.
            this.attControl1.AttLButtonDown += new RalteTec.GISControl.AttControl.AttLBtDownEventHandler(this.attControl1_AttLButtonDown);
            splitContainerControl1.Panel2.Controls.Add(attControl1);

            splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;

            #endregion

            // Loading restores the saved page state, plugin unload saves it, and application
            // closing stops the drawing thread. These subscriptions are made once, here in the
            // constructor.
            this.app.ApplicationLoadedEvent += new ApplicationLoadedHandler(app_ApplicationLoadedEvent);
            this.app.PluginContainer.PluginUnLoadedEvent += new PluginUnLoadedHandler(app_PluginContainer_PluginUnLoadedEvent);
            this.app.ApplicationClosingEvent += new ApplicationClosingHandler(app_ApplicationClosingEvent);

            gridControl1.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);

            #region 独立线程初始化
            threadDrawImage = new ThreadDrawHelp();
            // Images drawn on the worker thread come back through ImageDrawed.
            threadDrawImage.ImageDrawed += new ThreadDrawHelp.ImageDrawedEventHandler(threadDrawImage_ImageDrawed);
            #endregion

            #region 类基本信息绑定数据集
            dataSet = new DataSet();
            dataTable = new DataTable();
            dataTable.Columns.Add("name");
            dataTable.Columns.Add("value");
            dataTable.Columns.Add("ToGroup");
            // Key is typed as int, while the other three columns keep the default string type.
            dataTable.Columns.Add("Key", typeof(int));
            dataTable.TableName = "dad";
            dataSet.Tables.Add(dataTable);

            gridControl1.DataSource = dataSet.Tables["dad"];
            // Indices 2 and 3 refer to ToGroup and Key in the order the columns were added above.
            // Adding or reordering table columns would group or hide the wrong one.
            gridView1.Columns[2].Group();
            gridView1.Columns[3].Visible=false;
            #endregion
        }

        #region 公共方法
        /// <summary>
        /// Reads and writes the main tab strip directly, so setting the index switches pages just
        /// as a click on a tab would.
        /// </summary>
        public int SelectedTabPageIndex
        {
            get { return this.xtraTabControl1.SelectedTabPageIndex; }
            set { this.xtraTabControl1.SelectedTabPageIndex = value; }
        }

        /// <summary>
        /// Other pages are not refreshed here. They get their content when they are selected,
        /// through xtraTabControl1_SelectedPageChanged.
        /// </summary>
        public void DisplayInfo(TreeListNode trNode)
        {
            selTrNode = trNode;
            // Queued draws for the previous node are dropped before the panels are laid out and
            // the new content is requested.
            StopDrawImage();
            UpdatePanel();
            if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_BaseInfo)
            {
                DisplayBaseInfo();
            }
            else if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_GraghAndAtt)
            {
                DisplayGraphOrFields();
            }
            else if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_Metadata)
            {
                DisplayMetadataInfo();
            }
        }
        /// <summary>
        /// Brings the content view forward and shows the node on the graph page, with the map
        /// checked and the attributes unchecked.
        /// </summary>
        public void PreviewXCls(TreeListNode trNode)
        {
            IContentsView cView = null;
            // The view is looked up by the full type name of CVContentView. If it is missing or of
            // another type, activation is skipped, but the page switch below still happens.
            app.PluginContainer.ContentsViews.TryGetValue(typeof(RalteTec.GDBManager.Plugin.CVContentView).ToString(), out cView);
            if (cView != null && cView is RalteTec.GDBManager.Plugin.CVContentView)
            {
                app.PluginContainer.ActiveContentsView(cView);
            }
            if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_GraghAndAtt)
            {
                // Already on the graph page, no page change will fire, so the graph is redrawn
                // directly.
                DisplayGraphOrFields();
            }
            else
            {
                StopDrawImage();
                // This branch does no drawing of its own, so the new page's content relies on the
                // page-change handling.
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_GraghAndAtt;
            }
            // Hidden check boxes are left as they are. UpdatePanel hides their panel unless both
            // map and attributes can be shown.
            if (this.checkEdit_Att.Visible)
            {
                this.checkEdit_Att.Checked = false;
            }
            if (this.checkEdit_Graph.Visible)
            {
                this.checkEdit_Graph.Checked = true;
            }
        }
        public void CloseCurrentData()
        {
            // The attribute view is detached first, so it no longer refers to xCls when that class
            // is closed just below.
            attControl1.Tag = null;
            attControl1.SetXCls(null, null);

            if (xCls != null)
            {
                xCls.Close();
                xCls = null;
            }

            Map m = mapControl1.ActiveMap;
            if (m != null)
            {
                // Every layer is removed, but the empty Map object stays as ActiveMap.
                m.RemoveAll();
            }
            mapControl1.Update();

            
            if (sceneControl1 != null)
            {
                sceneControl1.RemoveAll();
            }
            if (currentScene != null)
            {
                currentScene.Dispose();
            }
        }
        /// <summary>
        /// The class being edited comes from the caller, while the pair restored afterwards is
        /// whatever the attribute view held before. A null cls does nothing at all.
        /// </summary>
        public void SetAttStruct(IBasCls cls)
        {
            if (cls != null)
            {
                IVectorCls xCls = null;
                RecordSet xCursor = null;
                // This local xCls hides the field of the same name and holds the attribute view's
                // own class and cursor.
                attControl1.GetXCls(ref xCls, ref xCursor);

                // The view is detached while the modal structure editor runs, then given back the
                // same class and cursor, with Tag set to that class.
                attControl1.SetXCls(null, null);
                using (RalteTec.Desktop.UI.Controls.FieldsStructureEditor dlgFldsStruc = new RalteTec.Desktop.UI.Controls.FieldsStructureEditor(cls))
                {
                    dlgFldsStruc.ShowDialog();
                }

                attControl1.Tag = xCls;
                attControl1.SetXCls(xCls, xCursor);
            }
        }
        /// <summary>
        /// Returns the first class found, trying in order: the xCls field, the first map layer
        /// whose GetData is not null, and then the attribute view's class. Returns null if none of
        /// these gives one.
        /// </summary>
        public IBasCls GetDisplayCls()
        {
            IBasCls cls = this.xCls;
            if (cls == null)
            {
                Map map = mapControl1.ActiveMap;
                if (map != null)
                {
                    int count = map.LayerCount;
                    // Layers are checked from index 0 upward, and the loop stops at the first
                    // layer that has data, so later layers are never asked.
                    for (int i = 0; i < count; i++)
                    {
                        MapLayer mapLayer = map.get_Layer(i);
                        if (mapLayer != null)
                        {
                            cls = mapLayer.GetData();
                            if (cls != null)
                            {
                                break;
                            }
                        }
                    }
                }
                //尝试从属性的RecordSet中获取
                if (cls == null)
                {
                    IVectorCls xCls = null;
                    RecordSet xCursor = null;
                    attControl1.GetXCls(ref xCls, ref xCursor);
                    cls = xCls;
                    // Only the class is needed here. The cursor handed out by GetXCls is the
                    // attribute view's own, still in use, so it is left open.
                }
                
            }
            return cls;
        }
        public void StopDrawImage()
        {
            // Only the pending requests are cleared. The worker thread keeps running for later
            // draws.
            this.threadDrawImage.ClearQueue();
        }
        #endregion

        #region 事件处理
        private void app_PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            // Other plugins are ignored. Only the unloading of the content view releases data and
            // saves the page state.
            if (plugin is RalteTec.GDBManager.Plugin.CVContentView)
            {
                CloseCurrentData();
                //界面状态的保存
                string strState = "1";
                // The state string written here must stay in step with the parser in
                // app_ApplicationLoadedEvent. "1" is basic info, "3" is metadata, and "2" gets
                // "|graph|attribute" flags. Both boxes cleared (the split container hidden) is
                // saved as "|0|0", and Panel2 alone as "|0|1". The boxes are read, not the split
                // container's Visible, which reads false while the view itself is hidden.
                if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_BaseInfo)
                {
                    strState = "1";
                }
                else if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_GraghAndAtt)
                {
                    strState = "2";
                    if (!checkEdit_Graph.Checked && !checkEdit_Att.Checked)
                    {
                        strState += "|0|0";
                    }
                    else
                    {
                        if (splitContainerControl1.PanelVisibility == SplitPanelVisibility.Panel2)
                        {
                            strState += "|0|1";
                        }
                        else if (splitContainerControl1.PanelVisibility == SplitPanelVisibility.Panel1)
                        {
                            strState += "|1|0";
                        }
                        else
                        {
                            strState += "|1|1";
                        }
                    }
                }
                else if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_Metadata)
                {
                    strState = "3";
                }
                // The key must match the one read in app_ApplicationLoadedEvent. For example, map
                // checked and attributes unchecked with PanelVisibility Panel1 is saved as
                // "2|1|0".
                GlobalFunctions.SetAppSetting("DataContentViewState", strState);
            }
        }

        private void app_ApplicationLoadedEvent()
        {
            // A null or empty setting falls through to the basic-info page. So does any value
            // other than "3" that does not start with "2", such as "1".
            string strState = System.Configuration.ConfigurationManager.AppSettings["DataContentViewState"];
            if (!string.IsNullOrEmpty(strState) && string.Compare(strState, "3", true) == 0)
            {
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Metadata;
            }
            else if (!string.IsNullOrEmpty(strState) &&
                strState.StartsWith("2", StringComparison.CurrentCultureIgnoreCase))
            {
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_GraghAndAtt;

                string[] nParts = strState.Split(new char[] { '|' });
                // Missing flags count as shown. "2" alone gives both true and PanelVisibility
                // Both, while "2|0|1" splits into "2", "0" and "1" and gives Panel2.
                bool bShowGraph = nParts.Length > 1 ? nParts[1] == "1" : true;
                bool bShowAtt = nParts.Length > 2 ? nParts[2] == "1" : true;
                if (!bShowGraph && !bShowAtt)
                {
                    // With both flags off only Visible is cleared, and PanelVisibility keeps its
                    // previous value.
                    splitContainerControl1.Visible = false;
                }
                else if (bShowGraph && !bShowAtt)
                {
                    splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
                }
                else if (!bShowGraph && bShowAtt)
                {
                    splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                }
                else if (bShowGraph && bShowAtt)
                {
                    splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
                }

                // The flags are raised around the two assignments and lowered right after, so only
                // these two check changes are marked as made by code.
                this.bUpdatingGraphicCheck = true;
                this.bUpdatingAttributeCheck = true;
                this.checkEdit_Graph.Checked = bShowGraph;
                this.checkEdit_Att.Checked = bShowAtt;
                this.bUpdatingGraphicCheck = false;
                this.bUpdatingAttributeCheck = false;
            }
            else
            {
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_BaseInfo;
            }
        }

        private void app_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
                // Called on application closing, this ends the drawing thread instead of only
                // clearing its queue as StopDrawImage does.
                threadDrawImage.EndThead();
        }

        private void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Leaving the graph page closes the class and clears the map and scene before the next
            // page is shown, so they are not kept open while hidden.
            if (e.PrevPage == this.xtraTabPage_GraghAndAtt)
            {
                this.CloseCurrentData();
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Same order as DisplayInfo: clear queued draws, lay out the panels, then fill only
            // the newly selected page, here taken from e.Page.
            StopDrawImage();
            UpdatePanel();

            if (e.Page == this.xtraTabPage_BaseInfo)
            {
                DisplayBaseInfo();
            }
            else if (e.Page == this.xtraTabPage_GraghAndAtt)
            {
                DisplayGraphOrFields();
            }
            else if (e.Page == this.xtraTabPage_Metadata)
            {
                DisplayMetadataInfo();
            }
        }

        /// <summary>
        /// Maps each page of the secondary strip to its main page. UpdatePanel in turn sets this
        /// strip to the matching page, which keeps the two in step.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == this.xtraTabPage_BaseInfoEx)
            {
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_BaseInfo;
            }
            else if (e.Page == this.xtraTabPage_GraghAndAttEx)
            {
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_GraghAndAtt;
            }
            else if (e.Page == this.xtraTabPage_MetadataEx)
            {
                this.xtraTabControl1.SelectedTabPage = this.xtraTabPage_Metadata;
            }
        }

        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Nothing happens without a selected node, or when the catalog dock window is missing
            // or is of another type.
            if (selTrNode != null && app != null)
            {
                IDockWindow dockWin = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(RalteTec.GDBManager.Plugin.DWGDBCatalog).ToString(), out dockWin);
                if (dockWin is RalteTec.GDBManager.Plugin.DWGDBCatalog)
                {
                    ((RalteTec.GDBManager.Plugin.DWGDBCatalog)(dockWin)).Catalog.LocateToTrNode(this.selTrNode.ParentNode);
                }
            }
        }


        #endregion

        #region 视图处理方法
        /// <summary>
        /// Sets the title, moves the secondary strip to match the main one, and shows only the
        /// panels that fit the current page and node. It does nothing while no node is selected.
        /// </summary>
        private void UpdatePanel()
        {
            if (selTrNode != null)
            {
                // The first column of the node is the title. If it does not hold a string, the
                // label is set to null.
                labelControl3.Text = selTrNode[0] as string;
                if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_BaseInfo)
                {
                    this.xtraTabControl2.SelectedTabPage = this.xtraTabPage_BaseInfoEx;
                    this.panelControl_GraphAndAtt.Visible = false;
                    this.panelControl_MapsetDsp.Visible = false;
                    this.panelControl_Metadata.Visible = false;
                }
                else if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_Metadata)
                {
                    this.xtraTabControl2.SelectedTabPage = this.xtraTabPage_MetadataEx;
                    this.panelControl_GraphAndAtt.Visible = false;
                    this.panelControl_MapsetDsp.Visible = false;
                    this.panelControl_Metadata.Visible = true;
                }
                else if (this.xtraTabControl1.SelectedTabPage == this.xtraTabPage_GraghAndAtt)
                {
                    this.xtraTabControl2.SelectedTabPage = this.xtraTabPage_GraghAndAttEx;
                    this.panelControl_Metadata.Visible = false;

                    bool bGraphicVisible = GraphicCanVisible();
                    bool bAttributeVisible = AttributeCanVisible();



                    // The map and attribute check boxes are shown only when both panes are
                    // possible. If only one pane is possible, that one is shown whatever the boxes
                    // say.
                    this.panelControl_GraphAndAtt.Visible = bGraphicVisible && bAttributeVisible;
                    if (bGraphicVisible && bAttributeVisible)
                    {
                        bGraphicVisible = this.checkEdit_Graph.Checked;
                        bAttributeVisible = this.checkEdit_Att.Checked;
                    }

                    // For example, with graph possible and attributes not, this gives Panel1 and a
                    // visible split container. When neither is possible, PanelVisibility is left
                    // alone and the container is hidden.
                    if (bGraphicVisible)
                    {
                        if (!bAttributeVisible)
                        {
                            this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
                        }
                        else
                        {
                            this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
                        }
                    }
                    else if (bAttributeVisible)
                    {
                        this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
                    }

                    this.splitContainerControl1.Visible = bGraphicVisible ? true : bAttributeVisible;

                    // Mapset display needs all three: a node deeper than level 2, a string Tag,
                    // and a parent whose first column equals Resources.String_Mapset.
                    bool bCanMapsetDsp =
                        selTrNode.Level > 2 &&               // 地图集在 矢量文件夹 空间文件夹 之后
                        selTrNode.Tag is string &&             // 本身只是 空间数据 才会带一个代表类名类型的Tag
                        selTrNode.ParentNode[0] as string == Resources.String_Mapset;
                    this.panelControl_MapsetDsp.Visible = bCanMapsetDsp;
                }
            }
        }
        #endregion
    }
}
