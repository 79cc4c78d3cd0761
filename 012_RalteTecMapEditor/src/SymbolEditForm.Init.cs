/*
 * Sets up the symbol editing form. The constructor works on a clone of the given vector symbol, or
 * on a freshly rebuilt symbol when it is new. It hides toolbar entries or colour choices by
 * geometry type, creates the map control, then calls InitMapCtr and InitSymbolItemTree in that
 * order. InitMapCtr opens a temporary database and creates feature and annotation classes named by
 * new GUIDs. It writes the symbol's parts into them, stacks them as map layers, and adds a
 * ten-by-ten guide grid and the symbol's origin point. The fields symbol, scale, sysLib and
 * bUpdating carry state between these steps.
 */
using System;
using System.Windows.Forms;
using RalteTec.UI.Controls;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.GeoObjects.Geometry;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑窗口
    /// </summary>
    public partial class SymbolEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 更新符号事件
        /// </summary>
        public event UpdateSymbolHandler UpdateSymbolEvent { add { updateSymbolHandler += value; } remove { updateSymbolHandler -= value; } }

        //定义地图缩放比
        private double scale = 1;
        //定义线宽缩放比
        private int widthScale = 100;
        //定义向导线层是否显示的布尔量
        private bool isShowGrid = true;

        //模型刷新标志
        private bool isChange = true;
        private bool isFlash = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SymbolEditForm(RalteTec.GeoMap.SymbolLibrary symLib, VectorSymbol symbol, bool isNewSym)
        {


            InitializeComponent();

            InitImages();

            this.isNewSymbol = isNewSym;
            dirty = isNewSymbol;
            //此行必须在用于【mc.map】之前使用
            this.sysLib = symLib.GetSystemLibrary();

            // orgSymbol keeps the caller's object, and all editing goes to the clone made on the
            // next line.
            this.symLib = symLib;
            this.orgSymbol = symbol;
            this.symbol = (VectorSymbol)symbol.Clone();

            // Contour-line symbols lose the TTF import, annotation edit and line parameter
            // entries.
            if (this.symbol.GeomType == SymbolGeomType.CotLine)
            {
                this.barButtonItem_ImportFromTTF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.barSubItem_AnnotationEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.barButtonItem_ModifyLineParameters.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            if (this.symbol.GeomType == SymbolGeomType.TextSym)
            {
                // Index 3 is removed before index 2 so that index 2 still names the original third
                // entry; the reverse order would remove the original third and fifth entries.
                this.colorTypeCBEdit.Items.RemoveAt(3);
                this.colorTypeCBEdit.Items.RemoveAt(2);

            }
           
            // For a new symbol the clone is replaced by an empty VectorSymbol of the same
            // GeomType. It is refilled with the passed symbol's items in order and given the
            // origin read from the clone beforehand.
            if (isNewSymbol)
            {
                RalteTec.GeoMap.SDot dot=this.symbol.GetOrgXY();
                this.symbol = new VectorSymbol(symbol.GeomType);

                for (int i = 0; i < symbol.Count; i++)
                {
                    this.symbol.Append(symbol.GetItem(i));
                }
                this.symbol.SetOrgXY(dot);

                // A new symbol with no items has nothing to save, so it starts clean.
                if (symbol.Count == 0)
                {
                    dirty = false;
                }

            }

            
            grayNo0 = -2;
            grayNo1 = -3;
            grayNo2 = -4;
            colorSelectUserControl1.Init(GetColorLib(),null);
           
            // Rows 0 and 1 default to the first colour type and pen type; after the TextSym
            // removal above, Items[0] is still the first entry.
            gridControl.Rows[0].Properties.Value = this.colorTypeCBEdit.Items[0];
            gridControl.Rows[1].Properties.Value = this.penTypeCBEdit.Items[0];
            gridControl.Rows[2].Properties.ReadOnly = false;
            gridControl.Rows[3].Properties.ReadOnly = false;


            #region 图形显示区编码
            RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect();
            RalteTec.GeoObjects.Geometry.Dot origPos = new RalteTec.GeoObjects.Geometry.Dot();  

            this.mapCtrl = new RalteTec.GISControl.MapControl();
            this.SuspendLayout();
            // 
            // mapCtrl
            // 
            this.mapCtrl.AllowDrop = true;
            this.mapCtrl.AllowRamble = false;
            this.mapCtrl.BackColor = System.Drawing.Color.White;

            // The display window spans X 20 to 335 (width 315) and Y -364 to -20 (height 344).
            // OrigPos below is set to its minimum corner (20, -364).
            rect.XMax = 335;
            rect.XMin = 20;
            rect.YMax = -20;
            rect.YMin = -364;

            this.mapCtrl.DispRect = rect;
            this.mapCtrl.DispScale = 1;
            this.mapCtrl.Dock = DockStyle.Fill;  
            this.mapCtrl.EdgePanEnabled = true;
            this.mapCtrl.EdgePanPercent = 0.5;
            this.mapCtrl.Location = new System.Drawing.Point(0, 0);
            this.mapCtrl.MapRefreshMode = RalteTec.GISControl.ViewRefreshMode.GeomertyNoFlash;
            this.mapCtrl.MouseWheelZoom = true;
            this.mapCtrl.Name = "mapCtrl";
            origPos.X = 20;
            origPos.Y = -364;
            this.mapCtrl.OrigPos = origPos;
            this.mapCtrl.ShowContextMenu = true;
            this.mapCtrl.ShowRuler = true;
            this.mapCtrl.ShowScrollBar = true;
            // Default drawing is off, so the PreDrawtheme handler registered next does the
            // drawing.
            this.mapCtrl.EnableDefaultDraw = false;
            this.mapCtrl.Size = new System.Drawing.Size(354, 383);  
            this.mapCtrl.Dock = DockStyle.Fill;
            //系统图层采用的自定义绘制
            mapCtrl.PreDrawtheme += new MapControl.PreDrawthemeEventHandle(mapCtrl_PreDrawtheme);
            //系统图层遇到用户绘制的事件
            this.mapCtrl.DataViewGetBound += new RalteTec.GISControl.MapControl.DataViewGetBoundEventHandle(mapCtrl_DataViewGetBound);

            // Undo and redo on the map's edit history report back to this form through these two
            // handlers.
            this.mapCtrl.EditHistory.AfterRedoUndoEvent += new RalteTec.GeoMap.EditHistory.EditHistoryHandle(EditHistory_AfterRedoUndoEvent);
            this.mapCtrl.EditHistory.EndRedoUndoEvent += new RalteTec.GeoMap.EditHistory.EditHistoryHandle(EditHistory_EndRedoUndoEvent);
            this.panelControl1.Controls.Add(this.mapCtrl);

            this.ResumeLayout(false);
            #endregion

            InitMapCtr();

            InitSymbolItemTree();

            // Node tags hold SymbolItem objects set by InitSymbolItemTree; with no focused node,
            // null is passed to DisplaySingleItemInfo.
            if (treeList1.FocusedNode != null)
            {
                DisplaySingleItemInfo(treeList1.FocusedNode.Tag as RalteTec.GeoMap.SymbolItem);
            }
            else
            {
                DisplaySingleItemInfo(null);
            }

            // bUpdating is held true while the scale box is filled with scale as text ("1" by
            // default).
            this.bUpdating = true;
            this.barEditItem_Scale.EditValue = this.scale.ToString();
            this.bUpdating = false;


            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenu1_BeforePopup);
        }


        /// <summary>
        /// 初始化地图控件
        /// </summary>
        private void InitMapCtr()
        {
            this.map = new Map();
            this.mapCtrl.ActiveMap = this.map;
            // The region and point layers are built with the same LinVLayer type as the line
            // layers; the class attached later decides their content.
            this.gridLinLayer = new VectorLayer(VectorLayerType.LinVLayer);
            this.gridLinLayer.Name = RalteTec.MapEditor.Plugin.Properties.Resources.String_TempLineLayer;

            this.annLayer = new VectorLayer(VectorLayerType.AnnVLayer);
            this.annLayer.Name = RalteTec.MapEditor.Plugin.Properties.Resources.String_AnnotationLayer;

            this.linLayer = new VectorLayer(VectorLayerType.LinVLayer);
            this.linLayer.Name = RalteTec.MapEditor.Plugin.Properties.Resources.String_LineLayer;

            this.regLayer = new VectorLayer(VectorLayerType.LinVLayer);
            this.regLayer.Name = RalteTec.MapEditor.Plugin.Properties.Resources.String_RegionLayer;

            this.pntLayer = new VectorLayer(VectorLayerType.LinVLayer);
            this.pntLayer.Name = RalteTec.MapEditor.Plugin.Properties.Resources.String_PointLayer;

            DataBase db=DataBase.OpenTempDB();
            // Both db and sysLib are required. When db opens but sysLib is null, neither branch
            // runs, so no message appears and the layers get no data.
            if (db != null && sysLib!=null)
            {
                // Each class is named by a new GUID, so XClsIsExist is expected to return 0 and
                // Create runs. On a nonzero result the class object is built but Create is
                // skipped.
                Guid gridLinID = Guid.NewGuid();
                Guid annID = Guid.NewGuid();
                Guid linID = Guid.NewGuid();
                Guid regID = Guid.NewGuid();
                Guid pntID = Guid.NewGuid();

                int iRet;

                int iflag = db.XClsIsExist(XClsType.SFEATURE_CLS,gridLinID.ToString());
                gridLinCls = new SFeatureCls(db);
                if (iflag == 0)
                {
                    iRet = gridLinCls.Create(gridLinID.ToString(), GeomType.GeomLine,0, 0, null);
                }
                iflag = db.XClsIsExist(XClsType.ANNOTATION_CLS,annID.ToString());
                annCls = new AnnotationCls(db);
                if (iflag == 0)
                {
                    iRet = annCls.Create(annID.ToString(), AnnType.AnnText,0, 0, null);
                }
                iflag = db.XClsIsExist(XClsType.SFEATURE_CLS,linID.ToString());
                linCls = new SFeatureCls(db);
                if (iflag == 0)
                {
                    iRet = linCls.Create(linID.ToString(), GeomType.GeomLine,0, 0, null);
                }
                iflag = db.XClsIsExist(XClsType.SFEATURE_CLS,regID.ToString());
                regCls = new SFeatureCls(db);
                if (iflag == 0)
                {
                    iRet = regCls.Create(regID.ToString(), GeomType.GeomRegion,0, 0, null);
                }
                iflag = db.XClsIsExist(XClsType.SFEATURE_CLS, pntID.ToString());
                pntCls = new SFeatureCls(db);
                if (iflag == 0)
                {
                    iRet = pntCls.Create(pntID.ToString(), GeomType.GeomDot,0, 0, null);
                }


                // 算法需要的模板地类
                Guid tmpAnnID = Guid.NewGuid();
                Guid tmpLinID = Guid.NewGuid();
                Guid tmpRegID = Guid.NewGuid();

                iflag = db.XClsIsExist(XClsType.ANNOTATION_CLS, tmpAnnID.ToString());
                tmpAnnCls = new AnnotationCls(db);
                if (iflag == 0)
                {
                    iRet = tmpAnnCls.Create(tmpAnnID.ToString(), AnnType.AnnText,0, 0, null);
                }
                iflag = db.XClsIsExist(XClsType.SFEATURE_CLS, tmpLinID.ToString());
                tmpLinCls = new SFeatureCls(db);
                if (iflag == 0)
                {
                    iRet = tmpLinCls.Create(tmpLinID.ToString(), GeomType.GeomLine,0, 0, null);
                }
                iflag = db.XClsIsExist(XClsType.SFEATURE_CLS, tmpRegID.ToString());
                tmpRegCls = new SFeatureCls(db);
                if (iflag == 0)
                {
                    iRet = tmpRegCls.Create(tmpRegID.ToString(), GeomType.GeomRegion,0, 0, null);
                }

   
                // add record
                if (symbol != null)
                {
                    // Extra fields are added to the line, region and annotation classes and their
                    // template copies before SymbolToXcls writes records; the grid and point
                    // classes get none.
                    AppendExtField(linCls);
                    AppendExtField(regCls);
                    AppendExtField(annCls);
                    AppendExtField(tmpLinCls);
                    AppendExtField(tmpRegCls);
                    AppendExtField(tmpAnnCls);

                    long[] linOIDs, regOIDs, annOIDs;
                    // With scale at 1 the frame is built from 0, 0, 1, 1, so the symbol is laid
                    // out in a unit square that the grid below divides.
                    frmRect = new RalteTec.GeoObjects.Geometry.Rect(0, 0, scale, scale);
                    VectorSymbol.SymbolToXcls(symbol, frmRect, linCls, regCls, annCls, 
                        out linOIDs, out regOIDs, out annOIDs, mapCtrl.DispScale);

                    // The out arrays are passed in annotation, line, region order, unlike the
                    // line, region, annotation order of SymbolToXcls.
                    oidsOper = new OIDsListOper (annOIDs, linOIDs, regOIDs);
                }

                gridLinLayer.AttachData(gridLinCls);
                annLayer.AttachData(annCls);
                linLayer.AttachData(linCls);
                regLayer.AttachData(regCls);
                pntLayer.AttachData(pntCls);

                (regLayer as VectorLayer).SysLibrary = sysLib;
                (annLayer as VectorLayer).SysLibrary = sysLib;
                (linLayer as VectorLayer).SysLibrary = sysLib;

                // Layers are appended grid, region, line, annotation, point.
                this.map.Append(this.gridLinLayer);
                this.map.Append(this.regLayer);
                this.map.Append(this.linLayer);
                this.map.Append(this.annLayer);
                this.map.Append(this.pntLayer);

                // Only the annotation, line and region layers are made editable; the grid and
                // origin point layers are not set.
                annLayer.State = LayerState.Editable;
                linLayer.State = LayerState.Editable;
                regLayer.State = LayerState.Editable;

                DataBase.FreeTempDB(db);

                // For a frame spanning 0 to 1, xStep and yStep are 0.1. Because i runs 0 to 10
                // inclusive, 11 vertical and 11 horizontal lines (22 in all) fall at 0, 0.1, … 1,
                // bounding ten cells each way.
                double xStep = (frmRect.XMax - frmRect.XMin) / 10;
                double yStep = (frmRect.YMax - frmRect.YMin) / 10;
                for (int i = 0; i <= 10; i++)
                {
                    Dots dots = new Dots();
                    dots.Append(new Dot(frmRect.XMin + i * xStep, frmRect.YMin));
                    dots.Append(new Dot(frmRect.XMin + i * xStep, frmRect.YMax));
                    IGeometry geom = new GeoVarLine(dots);
                    gridLinCls.Append(geom, null, null);

                    Dots dots2 = new Dots();
                    dots2.Append(new Dot(frmRect.XMin, frmRect.YMin + i * yStep));
                    dots2.Append(new Dot(frmRect.XMax, frmRect.YMin + i * yStep));
                    IGeometry geom2 = new GeoVarLine(dots2);
                    gridLinCls.Append(geom2, null, null);
                }


                if (this.symbol!=null)
                {
                    RalteTec.GeoMap.SDot dot = this.symbol.GetOrgXY();

                    if (dot!=null)
                    {
                        // Origin coordinates are divided by 10000 and multiplied by scale to reach
                        // frame units. For example, an origin X of 5000 with scale 1 becomes 0.5,
                        // the frame's middle.
                        double x = dot.X * scale / 10000;
                        double y = dot.Y * scale / 10000;

                        RalteTec.GeoObjects.Geometry.Dot3D orgPnt = new RalteTec.GeoObjects.Geometry.Dot3D(x, y, 0);
                        RalteTec.GeoObjects.Geometry.GeoPoints geoPnt = new RalteTec.GeoObjects.Geometry.GeoPoints();
                        geoPnt.Append(orgPnt);
                        pntCls.Append(geoPnt, null, null);
                    }
                }
            }
            else if(db==null)
            {
                // When no temporary database opens, the form closes as soon as it loads.
                // Layers are created but never given data.
                RalteTec.PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_OpenTempDataBaseFailed);
                this.Load += delegate { this.Close(); };
            }
        }

        /// <summary>
        /// 初始化图元结点树
        /// </summary>
        private void InitSymbolItemTree()
        {
            // bUpdating stays true for the whole rebuild and is reset only at the end.
            this.bUpdating = true;
            if (symbol != null)
            {
                treeList1.Nodes.Clear();
               

                for (int i = 0; i < symbol.Count; i++)
                {
                    RalteTec.GeoMap.SymbolItem cur = symbol.GetItem(i);

                    if (cur != null)
                    {
                        // The first column holds the item's index in the symbol, and the tag holds
                        // the item itself. Null items are skipped, so the tree can have fewer
                        // nodes than symbol.Count while each node keeps its original index.
                        treeList1.AppendNode(new object[] { i, GetSymbolItemTypeCName(cur) },-1, cur);
                    }
                }
            }
            this.bUpdating = false;
        }
    }
     
}
