/*
 * A user control for collecting ground control points (GCPs) for vector correction, where each
 * point pairs an actual (measured) coordinate with a theoretical one. Init builds a private
 * document with two maps, shown side by side in MapControls. It also builds a five-column
 * DataTable (ID, actual X/Y, theory X/Y) that backs gridView1. The Load handler attaches a left
 * and a right tool object, each given this control, which expose the table, controls and update
 * methods through the public members. Toolbar handlers switch both tools between modes, load and
 * save GCP files, fill actual points from the left map's layers and theory points from the right
 * map's layers, and keep the ID column numbered 1..n. CloseDoc detaches the maps and closes the
 * private document, and Dispose drops the subscription to the static ViewOption event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RalteTec.Analysis.Correction;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using DevExpress.XtraGrid.Columns;

namespace RalteTec.MapEditor
{
    /// <summary>
    ///  位置校正用户控件
    /// </summary>
    public class VectorCheckUC : DevExpress.XtraEditors.XtraUserControl, IVectorCheckUC
    {
        /// <summary>
        /// 存储矢量校正的地图对象
        /// </summary>
        public RalteTec.GeoMap.Document m_AppDoc;
        /// <summary>
        /// Private document that owns the two maps. It is separate from m_AppDoc, is created in
        /// Init and is closed in CloseDoc.
        /// </summary>
        private RalteTec.GeoMap.Document m_Doc;
        /// <summary>
        /// Left map, shown in m_MapControlLeft. Its editable point and line layers are the source
        /// for automatic collection of actual points.
        /// </summary>
        private RalteTec.GeoMap.Map m_MapLeft;
        /// <summary>
        /// Right map, shown in m_MapControlRight. Its editable point and line layers are matched
        /// against existing GCPs to fill in theory points.
        /// </summary>
        private RalteTec.GeoMap.Map m_MapRight;

        /// <summary>
        /// The map controls are created in Init, not by the designer, and are docked into
        /// panelControl2 and panelControl3.
        /// </summary>
        private RalteTec.GISControl.MapControl m_MapControlLeft;
        private RalteTec.GISControl.MapControl m_MapControlRight;/// <summary>
        /// 采集点数据表
        /// </summary>
        private DataTable m_TableGCP;

        /// <summary>
        /// The tools are created in the Load handler, so they are null until the control has
        /// loaded. The mode-switching toolbar handlers dereference them.
        /// </summary>
        private GISVectorBasToolLeft m_GISVectorBasToolLeft;
        private GISVectorBasToolRight m_GISVectorBasToolRight;

        /// <summary>
        /// 位置校正用户控件
        /// </summary>
        public VectorCheckUC(RalteTec.GeoMap.Document appDoc)
        {
            // The application document is kept only to hand to the layer manager dialog as its
            // source of layers.
            m_AppDoc = appDoc;
            // InitializeComponent must run before Init, because Init adds the map controls to
            // panelControl2/panelControl3 and binds gridControl1, all of which the designer code
            // creates.
            InitializeComponent();
            this.Init();
            // Keeps the splitter centred whenever the whole control is resized.
            this.SizeChanged += new EventHandler(VectorCheckUC_SizeChanged);
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        public void CloseDoc()
        {
            // Both controls drop their active map before the document that owns the maps is
            // closed, so neither control is left showing a map of a closed document.
            m_MapControlLeft.ActiveMap = null;
            m_MapControlRight.ActiveMap = null;
            m_Doc.Close(false);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The two maps are appended left first, then right, into a new document owned only by
            // this control.
            m_Doc = new Document();
            m_Doc.New();
            Maps maps = m_Doc.GetMaps();
            m_MapLeft = new Map();
            m_MapRight = new Map();
            maps.Append(m_MapLeft);
            maps.Append(m_MapRight);
            m_MapControlLeft = new RalteTec.GISControl.MapControl();
            m_MapControlLeft.Dock = DockStyle.Fill;
            panelControl2.Controls.Add(m_MapControlLeft);
            m_MapControlRight = new RalteTec.GISControl.MapControl();
            m_MapControlRight.Dock = DockStyle.Fill;
            panelControl3.Controls.Add(m_MapControlRight);

            // Column order is fixed: index 0 is ID, 1 and 2 are actual X and Y, 3 and 4 are theory
            // X and Y. All other code reads values by these positions, through ItemArray or
            // gridView1.Columns[i], so reordering columns here would break every handler. Only the
            // captions come from resources.
            m_TableGCP = new DataTable();
            m_TableGCP.Columns.Add("ID", typeof(int));
            m_TableGCP.Columns.Add(Resources.String_ActualX, typeof(double));
            m_TableGCP.Columns.Add(Resources.String_ActualY, typeof(double));
            m_TableGCP.Columns.Add(Resources.String_TheoryX, typeof(double));
            m_TableGCP.Columns.Add(Resources.String_TheoryY, typeof(double));
            // Binding the table creates the grid columns in table order, which is why
            // Columns[0..4] can be configured right after this assignment.
            gridControl1.DataSource = m_TableGCP;
            // IDs are set and renumbered only by code (AddGCP and the delete handler), so the
            // column is not editable in the grid.
            gridView1.Columns[0].OptionsColumn.AllowEdit = false;
            gridView1.Columns[0].Width = 70;
            gridView1.Columns[0].MaxWidth = 70;
            gridView1.Columns[0].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView1.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView1.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView1.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView1.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // The "n4" format shows four decimal places. It affects display only; the stored
            // double values keep full precision.
            gridView1.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView1.Columns[1].DisplayFormat.FormatString = "n4";
            gridView1.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView1.Columns[2].DisplayFormat.FormatString = "n4";
            gridView1.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView1.Columns[3].DisplayFormat.FormatString = "n4";
            gridView1.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView1.Columns[4].DisplayFormat.FormatString = "n4";
        }

        /// <summary>
        /// Runs when the control loads. It reapplies the shared ruler and scroll-bar options, gives
        /// each map control its map and its tool, and hooks the resize and option-change handlers.
        /// </summary>
        private void VectorCheckUC_Load(object sender, EventArgs e)
        {
            //每次出界面都进行设置，以免其他操作
            m_MapControlLeft.ShowRuler = ViewOption.ShowRuler;
            m_MapControlLeft.ShowScrollBar = ViewOption.ShowScrollBar;
            m_MapControlLeft.ActiveMap = m_MapLeft;
            // Each tool receives this control, so it can reach the GCP table, the grid-updating
            // methods and the status bar through the public members.
            m_GISVectorBasToolLeft = new GISVectorBasToolLeft(this);
            m_MapControlLeft.SetBasTool(m_GISVectorBasToolLeft);
            // The same handler serves both map controls; it refreshes whichever control raised the
            // event.
            m_MapControlLeft.SizeChanged += new EventHandler(MapControl_SizeChanged);

            m_MapControlRight.ShowRuler = ViewOption.ShowRuler;
            m_MapControlRight.ShowScrollBar = ViewOption.ShowScrollBar;
            m_MapControlRight.ActiveMap = m_MapRight;
            m_GISVectorBasToolRight = new GISVectorBasToolRight(this);
            m_MapControlRight.SetBasTool(m_GISVectorBasToolRight);
            m_MapControlRight.SizeChanged += new EventHandler(MapControl_SizeChanged);

            // ViewOption exposes a static event, so this subscription outlives any single control
            // until Dispose removes it.
            ViewOption.ScrollBarOrRulerChangedEvent += new ViewOption.ScrollBarOrRulerChangedHanler(CommmonOption_ScrollBarOrRulerChangedEvent);

            // After the user drags the splitter, both maps are refreshed so their rulers redraw at
            // the new size.
            splitterControl2.SplitterMoved += splitterControl2_SplitterMoved;
        }

        /// <summary>
        /// 分隔条移动后，刷新地图控件，以达到标尺刷新
        /// </summary>
        void splitterControl2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Any exception from refreshing is swallowed, so a failed redraw never interrupts a
            // splitter drag.
            try
            {
                m_MapControlLeft.TryRefresh();
                m_MapControlRight.TryRefresh();
            }
            catch
            {
            }
        }

        #region 公共参数修改事件处理

        /// <summary>
        /// 标尺和滚动条勾选事件处理
        /// </summary>
        private void CommmonOption_ScrollBarOrRulerChangedEvent()
        {
            // Both controls re-read the global ruler and scroll-bar flags, so they stay in step
            // with the option dialog.
            m_MapControlLeft.ShowRuler = ViewOption.ShowRuler;
            m_MapControlLeft.ShowScrollBar = ViewOption.ShowScrollBar;

            m_MapControlRight.ShowRuler = ViewOption.ShowRuler;
            m_MapControlRight.ShowScrollBar = ViewOption.ShowScrollBar;

            // The snap radius is reapplied to each control whenever the shared options change.
            ViewOption.SetSnapRadius(m_MapControlLeft);
            ViewOption.SetSnapRadius(m_MapControlRight);
        }

        #endregion

        private void VectorCheckUC_SizeChanged(object sender, EventArgs e)
        {
            // Exceptions are swallowed, for example if a resize happens before the layout can
            // accept the position. As a worked value, a width of 1000 and a splitter 6 wide give a
            // SplitPosition of 497, leaving equal room on both sides.
            try
            {
                //调整分隔条，让左右窗体平分
                splitterControl2.SplitPosition = (this.Width - splitterControl2.Width) / 2;
            }
            catch
            {

            }
        }

        #region IVectorCheckUC接口成员

        /// <summary>
        /// 获取GCP数据表
        /// </summary>
        public DataTable TableGCP
        {
            get { return m_TableGCP; }
        }

        /// <summary>
        /// 获取左控件
        /// </summary>
        public MapControl MapControlLeft
        {
            get { return m_MapControlLeft; }
        }

        /// <summary>
        /// 获取右控件
        /// </summary>
        public MapControl MapControlRight
        {
            get { return m_MapControlRight; }
        }

        /// <summary>
        /// 获取左视图的工具
        /// </summary>
        public GISVectorBasToolLeft GISVectorBasToolLeft
        {
            // Null until the Load handler has run.
            get { return m_GISVectorBasToolLeft; }
        }

        /// <summary>
        /// 获取右视图的工具
        /// </summary>
        public GISVectorBasToolRight GISVectorBasToolRight
        {
            get { return m_GISVectorBasToolRight; }
        }

        /// <summary>
        /// 添加GCP
        /// </summary>
        public void AddGCP(double realityX, double realityY, double theoryX, double theoryY)
        {
            // The new ID is the row count plus one, e.g. 3 existing rows give ID 4. This keeps IDs
            // at 1..n only because deletions renumber the rows and clearing the table restarts the
            // count.
            int count = m_TableGCP.Rows.Count + 1;
            DataRow dr = m_TableGCP.NewRow();
            dr.ItemArray = new object[] { count, realityX, realityY, theoryX, theoryY };
            m_TableGCP.Rows.Add(dr);

            //选中行
            int handle = gridView1.GetRowHandle(m_TableGCP.Rows.Count - 1);
            // The new last data row is focused, then it becomes the only selected row, because the
            // grid allows multi-select.
            gridView1.FocusedRowHandle = handle;
            gridView1.ClearSelection();
            gridView1.SelectRow(handle);
        }

        /// <summary>
        /// 更新理论控制点
        /// </summary>
        public void UpdateTheoryPnt(int realityID, double theoryX, double theoryY)
        {
            // Scans the rows in order and updates the first row whose ID equals realityID. If no
            // row has that ID, nothing changes. The values are written through the view, so both
            // the grid and the bound table get them.
            int rowCount = m_TableGCP.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                int handle = gridView1.GetRowHandle(i);
                // The ID column is typed int, so the unboxing cast matches the stored value.
                if (realityID == (int)gridView1.GetRowCellValue(handle, gridView1.Columns[0]))
                {
                    gridView1.SetRowCellValue(handle, gridView1.Columns[3], theoryX);
                    gridView1.SetRowCellValue(handle, gridView1.Columns[4], theoryY);
                    break;
                }
            }
        }

        /// <summary>
        /// 更新实地点
        /// </summary>
        public void UpdateRealityPnt(double realityX, double realityY)
        {
            //确定行
            int focusedRowHandle = gridView1.FocusedRowHandle;
            // A negative focused handle means no data row is focused, for example when the grid is
            // empty. The user is told to pick a row and no dialog opens.
            if (focusedRowHandle < 0)
            {
                XMessageBox.Information(Resources.String_SelectRowOfGCP);
                return;
            }
            GridColumn headColumn = gridView1.Columns[0];
            // The ID is read only to show in the dialog title.
            int id = (int)gridView1.GetRowCellValue(focusedRowHandle, headColumn);

            GridColumn columnTheoryX = gridView1.Columns[3];
            GridColumn columnTheoryY = gridView1.Columns[4];
            double theoryX = (double)gridView1.GetRowCellValue(focusedRowHandle, columnTheoryX);
            double theoryY = (double)gridView1.GetRowCellValue(focusedRowHandle, columnTheoryY);

            // The dialog opens with the new actual coordinates passed in and the focused row's
            // current theory coordinates. On OK all four values replace the row's values; on
            // cancel the row is left untouched.
            using (AddGCPForm dlg = new AddGCPForm(realityX, realityY, theoryX, theoryY))
            {
                dlg.Text = Resources.String_UpdateGCPID + id.ToString();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    GridColumn columnRealityX = gridView1.Columns[1];
                    GridColumn columnRealityY = gridView1.Columns[2];
                    gridView1.SetRowCellValue(focusedRowHandle, columnRealityX, dlg.RealityX);
                    gridView1.SetRowCellValue(focusedRowHandle, columnRealityY, dlg.RealityY);
                    gridView1.SetRowCellValue(focusedRowHandle, columnTheoryX, dlg.TheoryX);
                    gridView1.SetRowCellValue(focusedRowHandle, columnTheoryY, dlg.TheoryY);
                }
            }
        }

        /// <summary>
        /// 更新实地点
        /// </summary>
        public void UpdateRealityPntEx(double realityX, double realityY)
        {
            //获取距离的大小顺序集合
            if (m_TableGCP.Rows.Count > 0)
            {
                // Unlike UpdateRealityPnt, this picks the row whose actual point lies nearest to
                // the given point, not the focused row. With an empty table it does nothing.
                List<StruDistance> idAndDisList = new List<StruDistance>();//保存id和距离的对应集合
                for (int i = 0; i < m_TableGCP.Rows.Count; i++)
                {
                    DataRow dataRow = m_TableGCP.Rows[i];
                    // ItemArray positions 1 and 2 hold the row's actual X and Y. Each row's
                    // distance to the given point is measured from these values.
                    double xValue = (double)dataRow.ItemArray[1];
                    double yValue = (double)dataRow.ItemArray[2];
                    double dis = GisMath.DistanceOf2Pnt(realityX, realityY, xValue, yValue);

                    // The list is kept in ascending order of distance, so index 0 is the nearest
                    // row. For row distances 5, 2 and 9 the list grows from [5] to [2,5] to
                    // [2,5,9], and row index 1 is chosen.
                    InsertStruDistance(idAndDisList, new StruDistance(i, dis));
                }
                if (idAndDisList.Count > 0)
                {
                    // Index holds the row's position in the DataTable, so it is converted to a
                    // grid row handle before the cell values are read and written.
                    int headerIndex = idAndDisList[0].Index;
                    int handle = gridView1.GetRowHandle(headerIndex);
                    if (handle >= 0)
                    {
                        int id = (int)gridView1.GetRowCellValue(handle, gridView1.Columns[0]);
                        double theoryX = (double)gridView1.GetRowCellValue(handle, gridView1.Columns[3]);
                        double theoryY = (double)gridView1.GetRowCellValue(handle, gridView1.Columns[4]);

                        using (AddGCPForm dlg = new AddGCPForm(realityX, realityY, theoryX, theoryY))
                        {
                            // The title shows the ID of the chosen row, so the user can see which
                            // GCP is being overwritten.
                            dlg.Text = String.Format("ID = {0}", id);
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                gridView1.SetRowCellValue(handle, gridView1.Columns[1], dlg.RealityX);
                                gridView1.SetRowCellValue(handle, gridView1.Columns[2], dlg.RealityY);
                                gridView1.SetRowCellValue(handle, gridView1.Columns[3], dlg.TheoryX);
                                gridView1.SetRowCellValue(handle, gridView1.Columns[4], dlg.TheoryY);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 插入值到集合中，集合从小到大有序排列
        /// </summary>
        private void InsertStruDistance(List<StruDistance> idAndDisList, StruDistance idAndDis)
        {
            // Finds where the new distance goes in a list already sorted ascending. An empty list
            // inserts at 0, a single-element list compares against that element, and a longer list
            // looks for a gap between two neighbours. For example, inserting 5 into [2,9] finds
            // the gap at i=0 and gives [2,5,9].
            int insertIndex = 0;//需要插入的位置
            if (idAndDisList.Count >= 2)
            {
                bool isMiddle = false;//是否是中间位置
                for (int i = 0; i < idAndDisList.Count - 1; i++)
                {
                    // The comparisons are strict on both sides. The loop does not break, so if
                    // more than one gap qualifies, the last one found sets insertIndex.
                    if (idAndDis.Distance > idAndDisList[i].Distance && idAndDis.Distance < idAndDisList[i + 1].Distance)
                    {
                        isMiddle = true;
                        insertIndex = i + 1;
                    }
                }
                if (!isMiddle)
                {
                    // With no interior gap, the value goes to the front if it does not exceed the
                    // first distance, otherwise to the end. For example, 1 into [2,9] gives index
                    // 0, and 12 gives index 2.
                    if (idAndDis.Distance <= idAndDisList[0].Distance)
                    {
                        insertIndex = 0;
                    }
                    else
                    {
                        insertIndex = idAndDisList.Count;
                    }
                }
            }
            else if (idAndDisList.Count == 1)
            {
                // With one element, a larger distance goes after it and an equal or smaller one
                // goes before it, since insertIndex stays 0.
                if (idAndDis.Distance > idAndDisList[0].Distance)
                {
                    insertIndex = 1;
                }
            }
            idAndDisList.Insert(insertIndex, idAndDis);
        }

        /// <summary>
        /// 设置状态栏信息
        /// </summary>
        public void SetStatusBarCaption(string realityCaption, string theoryCaption)
        {
            // A null argument leaves that caption unchanged, while an empty string clears it. This
            // lets a tool update only one of the two status items.
            if (realityCaption != null)
                barStaticItemReality.Caption = realityCaption;
            if (theoryCaption != null)
                barStaticItemTheory.Caption = theoryCaption;
        }

        #endregion

        #region 图层管理

        /// <summary>
        /// 设置图层选择检查数据
        /// </summary>
        public void SetCheckData(MapControl mapControl, RalteTec.GeoMap.Map map, List<LayerItem> newLayerItems)
        {
            //地图对象的数据替换
            map.RemoveAll();

            // Replaces every layer of the given map with layers built from the items, in item
            // order, then restores the control's view.
            MapLayer newLayer;
            foreach (LayerItem layerItem in newLayerItems)
            {
                // Items whose layer cannot be created from their URL are skipped without notice.
                newLayer = GetMapLayerByItem(layerItem);
                if (newLayer != null)
                {
                    map.Append(newLayer);
                    //设置状态
                    switch (layerItem.GatherEnum)
                    {
                        // Gather layers become editable and are flagged for snapping through the
                        // "IsSnaped" property. Visible and UnVisible layers have the flag set to
                        // false.
                        case GatherEnum.Gather:
                            newLayer.State = LayerState.Editable;
                            newLayer.SetProperty("IsSnaped", true);//捕捉标记
                            break;
                        case GatherEnum.Visible:
                            newLayer.State = LayerState.Visible;
                            newLayer.SetProperty("IsSnaped", false);//捕捉标记
                            break;
                        case GatherEnum.UnVisible:
                            newLayer.State = LayerState.UnVisible;
                            newLayer.SetProperty("IsSnaped", false);//捕捉标记
                            break;
                    }
                }
            }

            //刷新地图窗口
            mapControl.Restore();
        }

        /// <summary>
        /// 通过LayerItem得到地图图层
        /// </summary>
        private MapLayer GetMapLayerByItem(LayerItem item)
        {
            // The layer is built from the item's URL and named after the item. Its state is set
            // here and then set again by SetCheckData.
            MapLayer newLayer = MapLayerHelp.CreateMapLayerByUrl(item.LayerUrl, true);
            if (newLayer != null)
            {
                newLayer.Name = item.LayerName;
                //设置状态
                switch (item.GatherEnum)
                {
                    case GatherEnum.Gather:
                        newLayer.State = LayerState.Editable;
                        break;
                    case GatherEnum.Visible:
                        newLayer.State = LayerState.Visible;
                        break;
                    case GatherEnum.UnVisible:
                        newLayer.State = LayerState.UnVisible;
                        break;
                }
            }
            return newLayer;
        }

        /// <summary>
        /// Maps a layer state back to a GatherEnum for the layer manager dialog. Editable and
        /// Selectable both map to Gather, and any other state falls back to Visible. A Selectable
        /// layer that comes back through SetCheckData therefore becomes Editable.
        /// </summary>
        private GatherEnum GetGatherEnumByLayerState(LayerState layerState)
        {
            GatherEnum gatherEnum = GatherEnum.Visible;
            switch (layerState)
            {
                case LayerState.Editable:
                case LayerState.Selectable:
                    gatherEnum = GatherEnum.Gather;
                    break;
                case LayerState.Visible:
                    gatherEnum = GatherEnum.Visible;
                    break;
                case LayerState.UnVisible:
                    gatherEnum = GatherEnum.UnVisible;
                    break;
            }
            return gatherEnum;
        }

        #endregion

        #region 工具条事件处理

        /// <summary>
        /// 图层管理
        /// </summary>
        private void barButtonItemLayerManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            #region 获取原来图层列表
            // Snapshots the current layers of each map as LayerItems, so the dialog starts from
            // what is displayed now.
            List<LayerItem> layerItemsLeft = new List<LayerItem>();
            int count = m_MapLeft.LayerCount;
            for (int i = 0; i < count; i++)
            {
                // Null layers are skipped, so the lists may be shorter than LayerCount.
                MapLayer mapLayer = m_MapLeft.get_Layer(i);
                if (mapLayer != null)
                {
                    layerItemsLeft.Add(new LayerItem(mapLayer.Name, mapLayer.URL, GetGatherEnumByLayerState(mapLayer.State)));
                }
            }
            List<LayerItem> layerItemsRight = new List<LayerItem>();
            count = m_MapRight.LayerCount;
            for (int i = 0; i < count; i++)
            {
                MapLayer mapLayer = m_MapRight.get_Layer(i);
                if (mapLayer != null)
                {
                    layerItemsRight.Add(new LayerItem(mapLayer.Name, mapLayer.URL, GetGatherEnumByLayerState(mapLayer.State)));
                }
            }
            #endregion
            // The dialog gets the application document plus both snapshots. GetLayerItems(true)
            // returns the left list and GetLayerItems(false) the right one.
            using (VectorLayerManagerForm dlg = new VectorLayerManagerForm(m_AppDoc, layerItemsLeft, layerItemsRight))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Only a side the dialog reports as changed is rebuilt, so an unchanged map
                    // keeps its layers and view.
                    if (dlg.ChangedLayerLeft)
                    {
                        SetCheckData(m_MapControlLeft, m_MapLeft, dlg.GetLayerItems(true));
                    }
                    if (dlg.ChangedLayerRight)
                    {
                        SetCheckData(m_MapControlRight, m_MapRight, dlg.GetLayerItems(false));
                    }
                }
            }
        }

        /// <summary>
        /// 打开校正文件
        /// </summary>
        private void barButtonItemOpenGCPFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Loaded points are appended after any existing rows, not replacing them, and get the
            // next IDs in sequence. The file's pixel and line values go into actual X and Y, and
            // its X and Y into theory X and Y.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = Resources.String_GCPFilter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<GCP> gcpList = null;
                // The list comes back through the ref argument. If it stays null, nothing is
                // added.
                RasGCPRevise.ReadGCPFile(dlg.FileName, ref gcpList);
                if (gcpList != null)
                {
                    foreach (GCP gcp in gcpList)
                    {
                        if (gcp != null)
                        {
                            AddGCP(gcp.GCPPixel, gcp.GCPLine, gcp.GCPX, gcp.GCPY);
                        }
                    }
                }
            }
            // The dialog is disposed explicitly because it is not wrapped in a using block.
            dlg.Dispose();
        }

        /// <summary>
        /// 保存校正文件
        /// </summary>
        private void barButtonItemSaveGCPFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Every table row is written, mirroring the open handler's mapping. Z is written as 0,
            // the ID as the row's int converted to text, Information as an empty string and
            // IsInUse as 1.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Resources.String_GCPFilter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<GCP> gcpList = new List<GCP>();
                foreach (DataRow dr in m_TableGCP.Rows)
                {
                    object[] objs = dr.ItemArray;
                    GCP gcp = new GCP();
                    gcp.GCPPixel = (double)objs[1];
                    gcp.GCPLine = (double)objs[2];
                    gcp.GCPX = (double)objs[3];
                    gcp.GCPY = (double)objs[4];
                    gcp.GCPZ = 0;
                    gcp.ID = ((int)objs[0]).ToString();
                    gcp.Information = "";
                    gcp.IsInUse = 1;
                    gcpList.Add(gcp);
                }
                RasGCPRevise.WriteGCPFile(gcpList, dlg.FileName);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 取消状态
        /// </summary>
        private void barButtonItemClearState_ItemClick(object sender, ItemClickEventArgs e)
        {
            //设置为初始工具
            m_GISVectorBasToolLeft.MapControlVectorState = MapControlVectorState.Clear;
            // Both tools go back to the Clear state.
            m_GISVectorBasToolRight.MapControlVectorState = MapControlVectorState.Clear;
            //左控件获取焦点
            ViewOption.SetFocus(m_MapControlLeft.ViewHandle);
            // Both tools are detached and then attached again after their state changes, so each
            // control takes up the tool afresh under the new state.
            m_MapControlLeft.SetBasTool(null);
            m_MapControlRight.SetBasTool(null);
            m_MapControlLeft.SetBasTool(m_GISVectorBasToolLeft);
            m_MapControlRight.SetBasTool(m_GISVectorBasToolRight);
        }

        /// <summary>
        /// 输入控制点
        /// </summary>
        private void barButtonItemInputGCP_ItemClick(object sender, ItemClickEventArgs e)
        {
            //设置为初始工具
            m_GISVectorBasToolLeft.MapControlVectorState = MapControlVectorState.InputGCP;
            // In input mode both sides accept new control points.
            m_GISVectorBasToolRight.MapControlVectorState = MapControlVectorState.InputGCP;
            //左控件获取焦点
            ViewOption.SetFocus(m_MapControlLeft.ViewHandle);
            // Same detach-and-reattach sequence as the other mode handlers, done after the state
            // change.
            m_MapControlLeft.SetBasTool(null);
            m_MapControlRight.SetBasTool(null);
            m_MapControlLeft.SetBasTool(m_GISVectorBasToolLeft);
            m_MapControlRight.SetBasTool(m_GISVectorBasToolRight);
        }

        /// <summary>
        /// 更新选择控制点
        /// </summary>
        private void barButtonItemUpdateGCP_ItemClick(object sender, ItemClickEventArgs e)
        {
            //设置为初始工具
            m_GISVectorBasToolLeft.MapControlVectorState = MapControlVectorState.UpdateGCP;
            // Only the left tool uses UpdateGCP, while the right tool stays in InputGCP.
            m_GISVectorBasToolRight.MapControlVectorState = MapControlVectorState.InputGCP;
            //左控件获取焦点
            ViewOption.SetFocus(m_MapControlLeft.ViewHandle);
            m_MapControlLeft.SetBasTool(null);
            m_MapControlRight.SetBasTool(null);
            m_MapControlLeft.SetBasTool(m_GISVectorBasToolLeft);
            m_MapControlRight.SetBasTool(m_GISVectorBasToolRight);
        }

        /// <summary>
        /// 更新实测点
        /// </summary>
        private void barButtonItemUpdateGCPEx_ItemClick(object sender, ItemClickEventArgs e)
        {
            //设置为初始工具
            m_GISVectorBasToolLeft.MapControlVectorState = MapControlVectorState.UpdateGCPEx;
            // Only the left tool uses UpdateGCPEx, the nearest-point update path, while the right
            // tool stays in InputGCP.
            m_GISVectorBasToolRight.MapControlVectorState = MapControlVectorState.InputGCP;
            //左控件获取焦点
            ViewOption.SetFocus(m_MapControlLeft.ViewHandle);
            // Same detach-and-reattach sequence as the other mode handlers.
            m_MapControlLeft.SetBasTool(null);
            m_MapControlRight.SetBasTool(null);
            m_MapControlLeft.SetBasTool(m_GISVectorBasToolLeft);
            m_MapControlRight.SetBasTool(m_GISVectorBasToolRight);
        }

        /// <summary>
        /// 删除选择的控制点
        /// </summary>
        private void barButtonItemDeleteSelectGCP_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Suspends view updates until EndDataUpdate, so the grid does not redraw after each
            // removal and renumbering step.
            gridView1.BeginDataUpdate();//注意防止视图刷新
            List<DataRow> deleteRows = new List<DataRow>();
            // Selected handles are turned into DataRow objects before anything is removed, because
            // removing a row changes which row a later handle refers to.
            int[] selectRows = gridView1.GetSelectedRows();
            foreach (int handle in selectRows)
            {
                // Negative handles do not refer to data rows and are skipped.
                if (handle >= 0)
                {
                    deleteRows.Add(gridView1.GetDataRow(handle));
                }
            }
            foreach (DataRow row in deleteRows)
            {
                // A row that is no longer in the table is skipped, so Remove is only called for
                // rows still present.
                int index = m_TableGCP.Rows.IndexOf(row);
                if (index >= 0)
                {
                    m_TableGCP.Rows.Remove(row);
                }
            }

            //更新序号
            int rowCount = m_TableGCP.Rows.Count;
            // Renumbers the remaining rows to 1..n. For example, deleting ID 2 from IDs 1 to 4
            // leaves IDs 1, 2 and 3.
            for (int i = 0; i < rowCount; i++)
            {
                object[] objs = m_TableGCP.Rows[i].ItemArray;
                objs[0] = i + 1;
                // The ItemArray getter returns a copy of the row's values, so the edited array
                // must be assigned back for the new ID to take effect.
                m_TableGCP.Rows[i].ItemArray = objs;
            }
            gridView1.EndDataUpdate();
            //地图刷新
            m_MapControlLeft.TryRefresh();
            m_MapControlRight.TryRefresh();
        }

        /// <summary>
        /// 检查
        /// </summary>
        private void barButtonItemVectorCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The check, batch correction and view option dialogs are modal, take no arguments and
            // are disposed as soon as they close.
            using (VectorCheckForm dlg = new VectorCheckForm())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 批量校正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonMutiCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (MutiVectorCorrectForm dlg = new MutiVectorCorrectForm())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 显示设置
        /// </summary>
        private void barButtonItemViewOption_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (VectorViewOptionForm dlg = new VectorViewOptionForm())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 删除所有控制点
        /// </summary>
        private void barButtonItemDeleteAllGCP_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Button2 is the default choice, and only an OK result clears the table.
            if (XMessageBox.Question(Resources.String_DeleteAllGCP, MessageBoxDefaultButton.Button2)
                == System.Windows.Forms.DialogResult.OK)
            {
                // After clearing, the next AddGCP starts again at ID 1.
                m_TableGCP.Rows.Clear();
                //地图刷新
                m_MapControlLeft.TryRefresh();
                m_MapControlRight.TryRefresh();
            }
        }

        /// <summary>
        /// 自动采集实测点
        /// </summary>
        private void barButtonItemAutoGetPracticePnt_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only editable point or line feature-class layers of the left map qualify. With none,
            // the user is told and nothing changes.
            List<MapLayer> mapLayerList = GetEditSfclsLayer(m_MapLeft);
            if (mapLayerList.Count <= 0)
            {
                XMessageBox.Information(Resources.String_SureGatherPntLinLyaer);
                return;
            }

            string resultMessage = "";

            foreach (MapLayer mapLayer in mapLayerList)
            {
                #region 采集当前的图层
                SFeatureCls sfCls = mapLayer.GetData() as SFeatureCls;
                Tic[] tics = null;
                // A positive return counts as success for the layer. Each non-null Tic is added as
                // a new row, and the number added is reported for that layer.
                if (CorrectCls.GetPracticeCtrlPntFrmSFCls(sfCls, out tics) > 0)
                {
                    int count = 0;
                    foreach (Tic tic in tics)
                    {
                        if (tic != null)
                        {
                            AddGCP(tic.PracticeDot.X, tic.PracticeDot.Y, tic.TheoryDot.X, tic.TheoryDot.Y);
                            count++;
                        }
                    }
                    // Each layer adds one line to the report: name and count on success, name only
                    // on failure.
                    resultMessage += String.Format(Resources.String_GatherSuccessResult + "\r\n", mapLayer.Name, count);
                }
                else
                {
                    resultMessage += String.Format(Resources.String_GatherFailResult + "\r\n", mapLayer.Name);
                }
                #endregion
            }

            //移除最后一行
            if (resultMessage.EndsWith("\r\n"))
            {
                // The trailing line break is removed, so the message box shows no empty last line.
                // For example, "A\r\nB\r\n" becomes "A\r\nB".
                resultMessage = resultMessage.Remove(resultMessage.Length - "\r\n".Length, "\r\n".Length);
            }
            
            //刷新
            m_MapControlLeft.TryRefresh();
            m_MapControlRight.TryRefresh();

            //提示哪个层制作的控制点成功
            XMessageBox.Information(resultMessage);
        }

        /// <summary>
        /// 自动采集理论点
        /// </summary>
        private void barButtonItemAutoGetTheoryPnt_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Theory points come from editable point or line layers of the right map.
            List<MapLayer> mapLayerList = GetEditSfclsLayer(m_MapRight);
            if (mapLayerList.Count <= 0)
            {
                XMessageBox.Information(Resources.String_SureGatherPntLinLyaer);
                return;
            }

            //如果已有的控制点为空，需要实测点作为参考
            List<int> rowIndexList = new List<int>();//保存控制点实测点在集合中的值
            List<Tic> ticList = new List<Tic>();
            // Builds one Tic per table row, in table order. rowIndexList[k] holds the grid handle
            // of the k-th row, so an index into tics maps back to its grid row.
            foreach (DataRow dr in m_TableGCP.Rows)
            {
                // IndexOf gives the row's position in the table, which is then turned into a grid
                // row handle.
                int rowHandle = gridView1.GetRowHandle(m_TableGCP.Rows.IndexOf(dr));
                rowIndexList.Add(rowHandle);//必须保存是当前实测点所在的行值，而不是从0开始计数的集合索引值
                object[] objs = dr.ItemArray;
                Tic tic = new Tic();
                tic.PracticeDot = new Dot((double)objs[1], (double)objs[2]);
                tic.TheoryDot = new Dot((double)objs[3], (double)objs[4]);
                ticList.Add(tic);
            }
            // Matching needs existing actual points. An empty table shows a message and stops.
            if (ticList.Count <= 0)
            {
                XMessageBox.Information(Resources.String_NotFindGCP);
                return;
            }
            Tic[] tics = ticList.ToArray();

            string resultMessage = "";

            foreach (MapLayer mapLayer in mapLayerList)
            {
                #region 采集当前的图层
                SFeatureCls sfCls = mapLayer.GetData() as SFeatureCls;
                //获取匹配索引值
                int[] indexs = null;
                // MatchScope comes from the shared view options. The returned indexes point into
                // tics, and for each one the TheoryDot held by that Tic after the call is written
                // into the theory columns of the matching row. Every layer works on the same tics
                // array, so a later layer can overwrite a row an earlier layer filled.
                if (CorrectCls.GetTheoryPntCtrlPntFrmSFCls(ViewOption.MatchScope, tics, sfCls, 0, null, ref indexs) >0
                    && indexs != null)
                {
                    foreach (int index in indexs)
                    {
                        gridView1.SetRowCellValue(rowIndexList[index], gridView1.Columns[3], tics[index].TheoryDot.X);
                        gridView1.SetRowCellValue(rowIndexList[index], gridView1.Columns[4], tics[index].TheoryDot.Y);
                    }
                    // The count reported for a layer is the number of matched indexes.
                    resultMessage += String.Format(Resources.String_GatherSuccessResult + "\r\n", mapLayer.Name, indexs.Length);
                }
                else
                {
                    resultMessage += String.Format(Resources.String_GatherFailResult + "\r\n", mapLayer.Name);
                }
                #endregion
            }
            //移除最后一行
            if (resultMessage.EndsWith("\r\n"))
            {
                resultMessage = resultMessage.Remove(resultMessage.Length - "\r\n".Length, "\r\n".Length);
            }
            //刷新
            m_MapControlRight.TryRefresh();

            //提示哪个层制作的控制点成功
            XMessageBox.Information(resultMessage);
        }

        /// <summary>
        /// Redraws whichever map control was resized. Senders that are not MapControls are ignored.
        /// </summary>
        private void MapControl_SizeChanged(object sender, EventArgs e)
        {
            RalteTec.GISControl.MapControl mapControl = sender as RalteTec.GISControl.MapControl;
            if (mapControl != null)
            {
                mapControl.TryRefresh();
            }
        }

        /// <summary>
        /// 获取可编辑的要素类图层
        /// </summary>
        private List<MapLayer> GetEditSfclsLayer(RalteTec.GeoMap.Map map)
        {
            // Returns, in layer order, the non-null layers that are Editable and whose data is a
            // point or line feature class. Other geometry types, non-feature data and Selectable
            // layers are left out, so the list may be empty.
            List<MapLayer> mapLayerList = new List<MapLayer>();
            int count = map.LayerCount;
            for (int i = 0; i < count; i++)
            {
                MapLayer maplayer = map.get_Layer(i);
                if (maplayer != null)
                {
                    if (maplayer.State == LayerState.Editable)
                    {
                        //当前图层是可编辑状态，才能制作控制点
                        SFeatureCls sfCls = maplayer.GetData() as SFeatureCls;
                        if (sfCls != null)
                        {
                            //只能是点图层和线图层才能添加控制点
                            if (sfCls.GeomType == GeomType.PntLayer || sfCls.GeomType == GeomType.LinLayer)
                            {
                                mapLayerList.Add(maplayer);
                            }
                        }
                    }
                }
            }
            return mapLayerList;
        }

        #endregion

        /// <summary>
        /// 距离与行索引
        /// </summary>
        private struct StruDistance
        {
            /// <summary>
            /// Index is the row's position in the GCP table; Distance is its distance to the
            /// clicked actual point.
            /// </summary>
            public int Index;
            public double Distance;

            public StruDistance(int index, double dis)
            {
                Index = index;
                Distance = dis;
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components such as barManager1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        /// <summary>
        /// The grid shows m_TableGCP through gridView1, and all GCP handlers read and write rows
        /// through this view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLayerManager;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenGCPFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveGCPFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClearState;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInputGCP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdateGCP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteSelectGCP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVectorCheck;
        private DevExpress.XtraBars.BarButtonItem barButtonItemViewOption;
        /// <summary>
        /// The two status-bar texts, set only through SetStatusBarCaption.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemReality;
        private DevExpress.XtraBars.BarStaticItem barStaticItemTheory;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteAllGCP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdateGCPEx;
        private DevExpress.XtraBars.BarSubItem barSubItemAutoGetGCP;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAutoGetPracticePnt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAutoGetTheoryPnt;
        private DevExpress.XtraBars.BarButtonItem barButtonMutiCheck;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removing the handler stops the static ViewOption event from keeping this control
            // alive and calling it after disposal.
            if (disposing)
            {
                ViewOption.ScrollBarOrRulerChangedEvent -= new ViewOption.ScrollBarOrRulerChangedHanler(CommmonOption_ScrollBarOrRulerChangedEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. panelControl1 holds the GCP grid and the bar dock controls;
        /// panelControl2 and panelControl3 are the left and right map panes, divided by
        /// splitterControl2. bar1 is the toolbar, whose items are wired to the click handlers
        /// above, and bar3 is the status bar holding the two caption items. The Load handler is
        /// also hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorCheckUC));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemLayerManager = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenGCPFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveGCPFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClearState = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInputGCP = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUpdateGCPEx = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUpdateGCP = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemAutoGetGCP = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemAutoGetPracticePnt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAutoGetTheoryPnt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteSelectGCP = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteAllGCP = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVectorCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonMutiCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemViewOption = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItemReality = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemTheory = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.gridControl1);
            this.panelControl1.Controls.Add(this.barDockControlLeft);
            this.panelControl1.Controls.Add(this.barDockControlRight);
            this.panelControl1.Controls.Add(this.barDockControlBottom);
            this.panelControl1.Controls.Add(this.barDockControlTop);
            this.panelControl1.Name = "panelControl1";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
            this.gridControl1.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage")));
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // splitterControl2
            // 
            resources.ApplyResources(this.splitterControl2, "splitterControl2");
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.TabStop = false;
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this.panelControl1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemLayerManager,
            this.barButtonItemOpenGCPFile,
            this.barButtonItemSaveGCPFile,
            this.barButtonItemClearState,
            this.barButtonItemInputGCP,
            this.barButtonItemUpdateGCP,
            this.barButtonItemDeleteSelectGCP,
            this.barButtonItemVectorCheck,
            this.barButtonItemViewOption,
            this.barStaticItemReality,
            this.barStaticItemTheory,
            this.barButtonItemDeleteAllGCP,
            this.barButtonItemUpdateGCPEx,
            this.barSubItemAutoGetGCP,
            this.barButtonItemAutoGetPracticePnt,
            this.barButtonItemAutoGetTheoryPnt,
            this.barButtonMutiCheck});
            this.barManager1.MaxItemId = 18;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLayerManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenGCPFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveGCPFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClearState, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInputGCP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdateGCPEx),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdateGCP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemAutoGetGCP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteSelectGCP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteAllGCP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemVectorCheck, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonMutiCheck),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewOption, true)});
            this.bar1.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItemLayerManager
            // 
            resources.ApplyResources(this.barButtonItemLayerManager, "barButtonItemLayerManager");
            this.barButtonItemLayerManager.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemLayerManager.Glyph")));
            this.barButtonItemLayerManager.Id = 0;
            this.barButtonItemLayerManager.Name = "barButtonItemLayerManager";
            this.barButtonItemLayerManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLayerManager_ItemClick);
            // 
            // barButtonItemOpenGCPFile
            // 
            resources.ApplyResources(this.barButtonItemOpenGCPFile, "barButtonItemOpenGCPFile");
            this.barButtonItemOpenGCPFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemOpenGCPFile.Glyph")));
            this.barButtonItemOpenGCPFile.Id = 1;
            this.barButtonItemOpenGCPFile.Name = "barButtonItemOpenGCPFile";
            this.barButtonItemOpenGCPFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenGCPFile_ItemClick);
            // 
            // barButtonItemSaveGCPFile
            // 
            resources.ApplyResources(this.barButtonItemSaveGCPFile, "barButtonItemSaveGCPFile");
            this.barButtonItemSaveGCPFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSaveGCPFile.Glyph")));
            this.barButtonItemSaveGCPFile.Id = 2;
            this.barButtonItemSaveGCPFile.Name = "barButtonItemSaveGCPFile";
            this.barButtonItemSaveGCPFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveGCPFile_ItemClick);
            // 
            // barButtonItemClearState
            // 
            resources.ApplyResources(this.barButtonItemClearState, "barButtonItemClearState");
            this.barButtonItemClearState.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemClearState.Glyph")));
            this.barButtonItemClearState.Id = 3;
            this.barButtonItemClearState.Name = "barButtonItemClearState";
            this.barButtonItemClearState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClearState_ItemClick);
            // 
            // barButtonItemInputGCP
            // 
            resources.ApplyResources(this.barButtonItemInputGCP, "barButtonItemInputGCP");
            this.barButtonItemInputGCP.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemInputGCP.Glyph")));
            this.barButtonItemInputGCP.Id = 4;
            this.barButtonItemInputGCP.Name = "barButtonItemInputGCP";
            this.barButtonItemInputGCP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInputGCP_ItemClick);
            // 
            // barButtonItemUpdateGCPEx
            // 
            resources.ApplyResources(this.barButtonItemUpdateGCPEx, "barButtonItemUpdateGCPEx");
            this.barButtonItemUpdateGCPEx.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdateGCPEx.Glyph")));
            this.barButtonItemUpdateGCPEx.Id = 12;
            this.barButtonItemUpdateGCPEx.Name = "barButtonItemUpdateGCPEx";
            this.barButtonItemUpdateGCPEx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdateGCPEx_ItemClick);
            // 
            // barButtonItemUpdateGCP
            // 
            resources.ApplyResources(this.barButtonItemUpdateGCP, "barButtonItemUpdateGCP");
            this.barButtonItemUpdateGCP.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdateGCP.Glyph")));
            this.barButtonItemUpdateGCP.Id = 5;
            this.barButtonItemUpdateGCP.Name = "barButtonItemUpdateGCP";
            this.barButtonItemUpdateGCP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdateGCP_ItemClick);
            // 
            // barSubItemAutoGetGCP
            // 
            resources.ApplyResources(this.barSubItemAutoGetGCP, "barSubItemAutoGetGCP");
            this.barSubItemAutoGetGCP.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItemAutoGetGCP.Glyph")));
            this.barSubItemAutoGetGCP.Id = 14;
            this.barSubItemAutoGetGCP.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAutoGetPracticePnt),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAutoGetTheoryPnt)});
            this.barSubItemAutoGetGCP.Name = "barSubItemAutoGetGCP";
            this.barSubItemAutoGetGCP.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemAutoGetPracticePnt
            // 
            resources.ApplyResources(this.barButtonItemAutoGetPracticePnt, "barButtonItemAutoGetPracticePnt");
            this.barButtonItemAutoGetPracticePnt.Id = 15;
            this.barButtonItemAutoGetPracticePnt.Name = "barButtonItemAutoGetPracticePnt";
            this.barButtonItemAutoGetPracticePnt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAutoGetPracticePnt_ItemClick);
            // 
            // barButtonItemAutoGetTheoryPnt
            // 
            resources.ApplyResources(this.barButtonItemAutoGetTheoryPnt, "barButtonItemAutoGetTheoryPnt");
            this.barButtonItemAutoGetTheoryPnt.Id = 16;
            this.barButtonItemAutoGetTheoryPnt.Name = "barButtonItemAutoGetTheoryPnt";
            this.barButtonItemAutoGetTheoryPnt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAutoGetTheoryPnt_ItemClick);
            // 
            // barButtonItemDeleteSelectGCP
            // 
            resources.ApplyResources(this.barButtonItemDeleteSelectGCP, "barButtonItemDeleteSelectGCP");
            this.barButtonItemDeleteSelectGCP.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteSelectGCP.Glyph")));
            this.barButtonItemDeleteSelectGCP.Id = 6;
            this.barButtonItemDeleteSelectGCP.Name = "barButtonItemDeleteSelectGCP";
            this.barButtonItemDeleteSelectGCP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteSelectGCP_ItemClick);
            // 
            // barButtonItemDeleteAllGCP
            // 
            resources.ApplyResources(this.barButtonItemDeleteAllGCP, "barButtonItemDeleteAllGCP");
            this.barButtonItemDeleteAllGCP.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteAllGCP.Glyph")));
            this.barButtonItemDeleteAllGCP.Id = 11;
            this.barButtonItemDeleteAllGCP.Name = "barButtonItemDeleteAllGCP";
            this.barButtonItemDeleteAllGCP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteAllGCP_ItemClick);
            // 
            // barButtonItemVectorCheck
            // 
            resources.ApplyResources(this.barButtonItemVectorCheck, "barButtonItemVectorCheck");
            this.barButtonItemVectorCheck.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemVectorCheck.Glyph")));
            this.barButtonItemVectorCheck.Id = 7;
            this.barButtonItemVectorCheck.Name = "barButtonItemVectorCheck";
            this.barButtonItemVectorCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVectorCheck_ItemClick);
            // 
            // barButtonMutiCheck
            // 
            resources.ApplyResources(this.barButtonMutiCheck, "barButtonMutiCheck");
            this.barButtonMutiCheck.Glyph = Resources.Png_GeoMutiCheck_16;
            this.barButtonMutiCheck.Id = 17;
            this.barButtonMutiCheck.Name = "barButtonMutiCheck";
            this.barButtonMutiCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonMutiCheck_ItemClick);
            // 
            // barButtonItemViewOption
            // 
            resources.ApplyResources(this.barButtonItemViewOption, "barButtonItemViewOption");
            this.barButtonItemViewOption.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemViewOption.Glyph")));
            this.barButtonItemViewOption.Id = 8;
            this.barButtonItemViewOption.Name = "barButtonItemViewOption";
            this.barButtonItemViewOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemViewOption_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemReality),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemTheory)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // barStaticItemReality
            // 
            resources.ApplyResources(this.barStaticItemReality, "barStaticItemReality");
            this.barStaticItemReality.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barStaticItemReality.Id = 9;
            this.barStaticItemReality.Name = "barStaticItemReality";
            this.barStaticItemReality.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemTheory
            // 
            resources.ApplyResources(this.barStaticItemTheory, "barStaticItemTheory");
            this.barStaticItemTheory.Id = 10;
            this.barStaticItemTheory.Name = "barStaticItemTheory";
            this.barStaticItemTheory.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // VectorCheckUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.splitterControl2);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "VectorCheckUC";
            this.Load += new System.EventHandler(this.VectorCheckUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
