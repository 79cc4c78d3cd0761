using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑窗口
    /// </summary> 
    public partial class SymbolEditForm : XtraForm
    {
        /// <summary>
        /// 初始化 窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolEditForm));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_ElementNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_ElementType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControl = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.colorSelectUserControl1 = new RalteTec.UI.Controls.ColorSelectUserControl();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colorTypeCBEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.penTypeCBEdit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colorTypeEdit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.penTypeEdit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.colorEdit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.penEdit = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem_PickUpSymbol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SaveSymbol = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ImportSimpleFeatureClass = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_ExportToClass = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_SaveAsLineData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SaveAsRegionData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SaveAsAnnotationData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Undo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Redo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Format = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ResettingSpace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Move = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Clear = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Scale = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barSubItem_Tool_InputLine = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Tool_BrokenLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_SmoothCurve = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_OrthogonalLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Tool_ArcLine = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Tool_ThreePointArc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_CenterRadiusArc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_RectangleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_ParallelogramLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Tool_Circle = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Tool_CenterRadiusCircleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_InscribedCircleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_CircumCircleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_EllipseLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_DoubleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_OrthogonalRectangleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_ParallelLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Tool_InputRegion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Tool_BrokenLineRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_SmoothCurveRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_OrthogonalLineRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Tool_ArcRegion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Tool_ThreePointArcRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_CenterRadiusArcRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_RectangleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_ParallelogramRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Tool_CircleRegion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Tool_CenterRadiusCircleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_InscribedCircleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_CircumCircleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_EllipseRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_InputLineTopoToRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Tool_ManualTopologyRegion = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem_LineEdit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_SelectLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_InputLine = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_BrokenLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SmoothCurve = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OrthogonalLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_ArcLine = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_ThreePointArc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CenterRadiusArc = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RectangleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParallelogramLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_CircleLine = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_CenterRadiusCircleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_InscribedCircleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CircumCircleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EllipseLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DoubleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OrthogonalRectangleLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParallelLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ModifyLineParameters = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_CutLine = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Break = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_NoBreak = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Scale = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_IntersectionCut = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_CutGeneratrix = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UncutGeneratrix = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EntireMapAutoCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BluntingLineChamfer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_BluntingCorner = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LinkLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LengthenShortenLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LineNodeAdjustment = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_AddPointToLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DeletePointOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MovePointOnLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RarefyLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SmoothLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TransformLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RotationLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_RegionEdit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_SelectRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_InputRegion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_BrokenLineRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_SmoothCurveRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OrthogonalLineRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_ArcRegion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_ThreePointArcRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CenterRadiusArcRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RectangleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParallelogramRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_CircleRegion = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_CenterRadiusCircleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_InscribedCircleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CircumCircleRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_EllipseRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_InputLineTopoToRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ManualTopologyRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DivideRegionbyLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DivideRegionbyDrawingLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_UnionRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ManualPickSubRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionBoundaryMovePoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionBoundaryDeletePoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionBoundaryAddPoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionBoundarySimplify = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionBoundarySmooth = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TopologyRebuild = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionBoundarytoLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionWipe = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RegionWipeOutside = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_TransformRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_RotationRegion = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_AnnotationEdit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_SelectAnnotation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_InputAnnotation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ModifyAnnotationParameters = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_LinkString = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CutString = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_CommonEdit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_MoveElement = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CopyElement = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DeleteElement = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_CopyArray = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_ElementMirror = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_SymmetryAxisMirror = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_OriginMirror = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem_Setting = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_MoveFrame = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PositionFrame = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PositonControlPoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ResetControlPoint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ParameterSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ViewOption = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_SymbolDisplay = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_ShowGrid = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_ImportFromTTF = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_DelItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem134 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem135 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MoveTop = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_MoveBottom = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Insert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Del = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTypeCBEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.penTypeCBEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            this.SuspendLayout();

            // splitContainerControl1

            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 221;
            // 

            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_ElementNo,
            this.treeListColumn_ElementType});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.DragNodes = true;
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;

            this.treeList1.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterCheckNode);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.treeList1_CalcNodeDragImageIndex);
            this.treeList1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList1_DragDrop);
            this.treeList1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList1_DragOver);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);

            // 
            // treeListColumn_ElementNo
            // 
            resources.ApplyResources(this.treeListColumn_ElementNo, "treeListColumn_ElementNo");
            this.treeListColumn_ElementNo.FieldName = "ElementNumber";
            this.treeListColumn_ElementNo.Name = "treeListColumn_ElementNo";
            this.treeListColumn_ElementNo.OptionsColumn.AllowEdit = false;
            this.treeListColumn_ElementNo.OptionsColumn.AllowFocus = false;
            this.treeListColumn_ElementNo.OptionsColumn.AllowMove = false;
            this.treeListColumn_ElementNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn_ElementNo.OptionsColumn.AllowSort = false;
            // 
            // treeListColumn_ElementType
            // 
            resources.ApplyResources(this.treeListColumn_ElementType, "treeListColumn_ElementType");
            this.treeListColumn_ElementType.FieldName = "ElementType";
            this.treeListColumn_ElementType.Name = "treeListColumn_ElementType";
            this.treeListColumn_ElementType.OptionsColumn.AllowEdit = false;
            this.treeListColumn_ElementType.OptionsColumn.AllowFocus = false;
            this.treeListColumn_ElementType.OptionsColumn.AllowMove = false;
            this.treeListColumn_ElementType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn_ElementType.OptionsColumn.AllowSort = false;
            // 
            // gridControl
            // 
            this.gridControl.Appearance.RecordValue.Options.UseTextOptions = true;
            this.gridControl.Appearance.RecordValue.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemTextEdit1,
            this.colorTypeCBEdit,
            this.penTypeCBEdit,
            this.repositoryItemTextEdit2,
            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemSpinEdit3});
            this.gridControl.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.colorTypeEdit,
            this.penTypeEdit,
            this.colorEdit,
            this.penEdit});
            this.gridControl.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.gridControl_CustomDrawRowValueCell);
            this.gridControl.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vGridControl1_CellValueChanged);
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // 
            // repositoryItemPopupContainerEdit1
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons")))) });
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupControl = this.popupContainerControl1;
            this.repositoryItemPopupContainerEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.colorSelectUserControl1);
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";

            resources.ApplyResources(this.colorSelectUserControl1, "colorSelectUserControl1");
            this.colorSelectUserControl1.Name = "colorSelectUserControl1";
            this.colorSelectUserControl1.SelectColorNumber = -1;
            this.colorSelectUserControl1.SelectColorChangedEvent += new RalteTec.UI.Controls.ColorChangedHandler(this.colorSelectUserControl1_SelectColorChangedEvent);


            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colorTypeCBEdit
            // 
            resources.ApplyResources(this.colorTypeCBEdit, "colorTypeCBEdit");
            this.colorTypeCBEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorTypeCBEdit.Buttons")))) });
            this.colorTypeCBEdit.Items.AddRange(new object[] {
            resources.GetString("colorTypeCBEdit.Items"),
            resources.GetString("colorTypeCBEdit.Items1"),
            resources.GetString("colorTypeCBEdit.Items2"),
            resources.GetString("colorTypeCBEdit.Items3")});
            this.colorTypeCBEdit.Name = "colorTypeCBEdit";
            this.colorTypeCBEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.colorTypeCBEdit.SelectedIndexChanged += new System.EventHandler(this.colorTypeCBEdit_SelectedIndexChanged);

            // penTypeCBEdit

            resources.ApplyResources(this.penTypeCBEdit, "penTypeCBEdit");
            this.penTypeCBEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("penTypeCBEdit.Buttons")))) });
            this.penTypeCBEdit.Items.AddRange(new object[] {
            resources.GetString("penTypeCBEdit.Items"),
            resources.GetString("penTypeCBEdit.Items1"),
            resources.GetString("penTypeCBEdit.Items2"),
            resources.GetString("penTypeCBEdit.Items3")});
            this.penTypeCBEdit.Name = "penTypeCBEdit";
            this.penTypeCBEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.penTypeCBEdit.SelectedIndexChanged += new System.EventHandler(this.colorTypeCBEdit_SelectedIndexChanged);

            // repositoryItemTextEdit2

            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            this.repositoryItemTextEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit2.Mask.MaskType")));
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";

            // repositoryItemSpinEdit1
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.Leave += new System.EventHandler(this.repositoryItemSpinEdit1_Leave);
            // 
            // repositoryItemSpinEdit2
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit2, "repositoryItemSpinEdit2");
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.Mask.EditMask = resources.GetString("repositoryItemSpinEdit2.Mask.EditMask");
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            this.repositoryItemSpinEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemSpinEdit2_EditValueChanging);
            this.repositoryItemSpinEdit2.Leave += new System.EventHandler(this.repositoryItemSpinEdit1_Leave);
            // 
            // repositoryItemSpinEdit3
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit3, "repositoryItemSpinEdit3");
            this.repositoryItemSpinEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit3.Mask.EditMask = resources.GetString("repositoryItemSpinEdit3.Mask.EditMask");
            this.repositoryItemSpinEdit3.MaxValue = new decimal(new int[] {
            327,
            0,
            0,
            0});
            this.repositoryItemSpinEdit3.Name = "repositoryItemSpinEdit3";
            this.repositoryItemSpinEdit3.Leave += new System.EventHandler(this.repositoryItemSpinEdit1_Leave);
            // 
            // colorTypeEdit
            // 
            resources.ApplyResources(this.colorTypeEdit, "colorTypeEdit");
            this.colorTypeEdit.Properties.Caption = resources.GetString("colorTypeEdit.Properties.Caption");
            this.colorTypeEdit.Properties.RowEdit = this.colorTypeCBEdit;
            // 
            // penTypeEdit
            // 
            resources.ApplyResources(this.penTypeEdit, "penTypeEdit");
            this.penTypeEdit.Properties.Caption = resources.GetString("penTypeEdit.Properties.Caption");
            this.penTypeEdit.Properties.RowEdit = this.penTypeCBEdit;
            // 
            // colorEdit
            // 
            resources.ApplyResources(this.colorEdit, "colorEdit");
            this.colorEdit.Properties.Caption = resources.GetString("colorEdit.Properties.Caption");
            this.colorEdit.Properties.RowEdit = this.repositoryItemPopupContainerEdit1;
            // 
            // penEdit
            // 
            resources.ApplyResources(this.penEdit, "penEdit");
            this.penEdit.Properties.Caption = resources.GetString("penEdit.Properties.Caption");
            this.penEdit.Properties.RowEdit = this.repositoryItemSpinEdit3;

            //
            // splitContainerControl2
            //
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl1);
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 211;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;

            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem_LineEdit,
            this.barSubItem_RegionEdit,
            this.barSubItem_AnnotationEdit,
            this.barSubItem_CommonEdit,
            this.barButtonItem_SelectLine,
            this.barSubItem_CutLine,
            this.barSubItem_IntersectionCut,
            this.barButtonItem_BrokenLine,
            this.barButtonItem_SmoothCurve,
            this.barButtonItem15,
            this.barButtonItem_CenterRadiusArc,
            this.barButtonItem_CenterRadiusCircleLine,
            this.barButtonItem_SelectRegion,
            this.barButtonItem_BrokenLineRegion,
            this.barButtonItem_SmoothCurveRegion,
            this.barButtonItem_CenterRadiusCircleRegion,
            this.barButtonItem_InscribedCircleRegion,
            this.barButtonItem_CircumCircleRegion,
            this.barButtonItem_SelectAnnotation,
            this.barButtonItem_InputAnnotation,
            this.barButtonItem_ModifyAnnotationParameters,
            this.barButtonItem_MoveElement,
            this.barButtonItem_CopyElement,
            this.barButtonItem_DeleteElement,
            this.barButtonItem_PickUpSymbol,
            this.barButtonItem_SaveSymbol,
            this.barButtonItem_ImportSimpleFeatureClass,
            this.barButtonItem_Undo,
            this.barButtonItem_Redo,
            this.barButtonItem_Format,
            this.barButtonItem_ResettingSpace,
            this.barButtonItem_Move,
            this.barButtonItem_Delete,
            this.barButtonItem_Clear,
            this.barButtonItem_Break,
            this.barButtonItem_NoBreak,
            this.barButtonItem_Scale,
            this.barButtonItem_CutGeneratrix,
            this.barButtonItem_UncutGeneratrix,
            this.barButtonItem_EntireMapAutoCut,
            this.barButtonItem_SaveAs,
            this.barButtonItem_DelItem,
            this.barEditItem_Scale,
            this.barSubItem_InputLine,
            this.barButtonItem_OrthogonalLine,
            this.barButtonItem_RectangleLine,
            this.barButtonItem_ParallelogramLine,
            this.barSubItem_CircleLine,
            this.barButtonItem_InscribedCircleLine,
            this.barButtonItem_CircumCircleLine,
            this.barSubItem_ArcLine,
            this.barButtonItem_ThreePointArc,
            this.barButtonItem_EllipseLine,
            this.barButtonItem_DoubleLine,
            this.barButtonItem_OrthogonalRectangleLine,
            this.barButtonItem_ParallelLine,
            this.barButtonItem_BluntingLineChamfer,
            this.barButtonItem_BluntingCorner,
            this.barButtonItem_LinkLine,
            this.barButtonItem_LengthenShortenLine,
            this.barButtonItem_LineNodeAdjustment,
            this.barButtonItem_AddPointToLine,
            this.barButtonItem_DeletePointOnLine,
            this.barButtonItem_MovePointOnLine,
            this.barButtonItem_RarefyLine,
            this.barButtonItem_SmoothLine,
            this.barSubItem_InputRegion,
            this.barButtonItem_OrthogonalLineRegion,
            this.barSubItem_ArcRegion,
            this.barButtonItem_ThreePointArcRegion,
            this.barButtonItem_CenterRadiusArcRegion,
            this.barButtonItem_RectangleRegion,
            this.barButtonItem_ParallelogramRegion,
            this.barSubItem_CircleRegion,
            this.barButtonItem_EllipseRegion,
            this.barButtonItem_InputLineTopoToRegion,
            this.barButtonItem_ManualTopologyRegion,
            this.barButtonItem_DivideRegionbyLine,
            this.barButtonItem_DivideRegionbyDrawingLine,
            this.barButtonItem_UnionRegion,
            this.barButtonItem_ManualPickSubRegion,
            this.barButtonItem_RegionBoundaryMovePoint,
            this.barButtonItem_RegionBoundaryDeletePoint,
            this.barButtonItem_RegionBoundaryAddPoint,
            this.barButtonItem_RegionBoundarySimplify,
            this.barButtonItem_RegionBoundarySmooth,
            this.barButtonItem_TopologyRebuild,
            this.barButtonItem_RegionBoundarytoLine,
            this.barButtonItem_RegionWipe,
            this.barButtonItem_RegionWipeOutside,
            this.barButtonItem_LinkString,
            this.barButtonItem_CutString,
            this.barButtonItem_CopyArray,
            this.barSubItem_ElementMirror,
            this.barButtonItem_SymmetryAxisMirror,
            this.barButtonItem_OriginMirror,
            this.barSubItem_Tool_InputLine,
            this.barButtonItem_Tool_BrokenLine,
            this.barButtonItem_Tool_SmoothCurve,
            this.barButtonItem_Tool_OrthogonalLine,
            this.barButtonItem_Tool_RectangleLine,
            this.barSubItem_Tool_ArcLine,
            this.barButtonItem_Tool_ThreePointArc,
            this.barButtonItem_Tool_CenterRadiusArc,
            this.barButtonItem_Tool_ParallelogramLine,
            this.barSubItem_Tool_Circle,
            this.barButtonItem_Tool_EllipseLine,
            this.barButtonItem_Tool_DoubleLine,
            this.barButtonItem_Tool_OrthogonalRectangleLine,
            this.barButtonItem_Tool_ParallelLine,
            this.barButtonItem_Tool_CenterRadiusCircleLine,
            this.barButtonItem_Tool_InscribedCircleLine,
            this.barButtonItem_Tool_CircumCircleLine,
            this.barSubItem_Tool_InputRegion,
            this.barButtonItem_Tool_BrokenLineRegion,
            this.barButtonItem_Tool_SmoothCurveRegion,
            this.barButtonItem_Tool_OrthogonalLineRegion,
            this.barButtonItem_Tool_RectangleRegion,
            this.barSubItem_Tool_ArcRegion,
            this.barButtonItem_Tool_ThreePointArcRegion,
            this.barButtonItem_Tool_CenterRadiusArcRegion,
            this.barButtonItem_Tool_ParallelogramRegion,
            this.barSubItem_Tool_CircleRegion,
            this.barButtonItem_Tool_CenterRadiusCircleRegion,
            this.barButtonItem_Tool_InscribedCircleRegion,
            this.barButtonItem_Tool_CircumCircleRegion,
            this.barButtonItem_Tool_EllipseRegion,
            this.barButtonItem_Tool_InputLineTopoToRegion,
            this.barButtonItem_Tool_ManualTopologyRegion,
            this.barSubItem_ExportToClass,
            this.barButtonItem_SaveAsLineData,
            this.barButtonItem_SaveAsRegionData,
            this.barButtonItem_SaveAsAnnotationData,
            this.barButtonItem134,
            this.barButtonItem135,
            this.barSubItem_Setting,
            this.barButtonItem_MoveFrame,
            this.barButtonItem_PositionFrame,
            this.barButtonItem_PositonControlPoint,
            this.barButtonItem_ResetControlPoint,
            this.barButtonItem_ParameterSetting,
            this.barButtonItem_ViewOption,
            this.barCheckItem_SymbolDisplay,
            this.barButtonItem_MoveUp,
            this.barButtonItem_MoveDown,
            this.barButtonItem_MoveTop,
            this.barButtonItem_MoveBottom,
            this.barButtonItem_ModifyLineParameters,
            this.barButtonItem_Insert,
            this.barButtonItem_Del,
            this.barCheckItem_ShowGrid,
            this.barButtonItem_ImportFromTTF,
            this.barButtonItem_RotationLine,
            this.barButtonItem_RotationRegion,
            this.barButtonItem_TransformLine,
            this.barButtonItem_TransformRegion});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 279;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PickUpSymbol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SaveSymbol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImportSimpleFeatureClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_ExportToClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Undo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Redo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Format),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ResettingSpace),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Move),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Clear),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItem_Scale),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Tool_InputLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Tool_InputRegion)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItem_PickUpSymbol
            // 
            resources.ApplyResources(this.barButtonItem_PickUpSymbol, "barButtonItem_PickUpSymbol");
            this.barButtonItem_PickUpSymbol.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_PickUpSymbol.Glyph")));
            this.barButtonItem_PickUpSymbol.Id = 90;
            this.barButtonItem_PickUpSymbol.Name = "barButtonItem_PickUpSymbol";
            this.barButtonItem_PickUpSymbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PickUpSymbol_ItemClick);
            // 
            // barButtonItem_SaveSymbol
            // 
            resources.ApplyResources(this.barButtonItem_SaveSymbol, "barButtonItem_SaveSymbol");
            this.barButtonItem_SaveSymbol.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_SaveSymbol.Glyph")));
            this.barButtonItem_SaveSymbol.Id = 91;
            this.barButtonItem_SaveSymbol.Name = "barButtonItem_SaveSymbol";
            this.barButtonItem_SaveSymbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SaveSymbol_ItemClick);
            // 
            // barButtonItem_SaveAs
            // 
            resources.ApplyResources(this.barButtonItem_SaveAs, "barButtonItem_SaveAs");
            this.barButtonItem_SaveAs.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_SaveAs.Glyph")));
            this.barButtonItem_SaveAs.Id = 148;
            this.barButtonItem_SaveAs.Name = "barButtonItem_SaveAs";
            this.barButtonItem_SaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SaveAs_ItemClick_1);
            // 
            // barButtonItem_ImportSimpleFeatureClass
            // 
            resources.ApplyResources(this.barButtonItem_ImportSimpleFeatureClass, "barButtonItem_ImportSimpleFeatureClass");
            this.barButtonItem_ImportSimpleFeatureClass.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_ImportSimpleFeatureClass.Glyph")));
            this.barButtonItem_ImportSimpleFeatureClass.Id = 92;
            this.barButtonItem_ImportSimpleFeatureClass.Name = "barButtonItem_ImportSimpleFeatureClass";
            this.barButtonItem_ImportSimpleFeatureClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ImportSimpleFeatureClass_ItemClick);
            // 
            // barSubItem_ExportToClass
            // 
            resources.ApplyResources(this.barSubItem_ExportToClass, "barSubItem_ExportToClass");
            this.barSubItem_ExportToClass.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem_ExportToClass.Glyph")));
            this.barSubItem_ExportToClass.Id = 248;
            this.barSubItem_ExportToClass.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SaveAsLineData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SaveAsRegionData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SaveAsAnnotationData)});
            this.barSubItem_ExportToClass.Name = "barSubItem_ExportToClass";
            this.barSubItem_ExportToClass.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_SaveAsLineData
            // 
            resources.ApplyResources(this.barButtonItem_SaveAsLineData, "barButtonItem_SaveAsLineData");
            this.barButtonItem_SaveAsLineData.Id = 249;
            this.barButtonItem_SaveAsLineData.Name = "barButtonItem_SaveAsLineData";
            this.barButtonItem_SaveAsLineData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SaveAsLineData_ItemClick);
            // 
            // barButtonItem_SaveAsRegionData
            // 
            resources.ApplyResources(this.barButtonItem_SaveAsRegionData, "barButtonItem_SaveAsRegionData");
            this.barButtonItem_SaveAsRegionData.Id = 250;
            this.barButtonItem_SaveAsRegionData.Name = "barButtonItem_SaveAsRegionData";
            this.barButtonItem_SaveAsRegionData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SaveAsRegionData_ItemClick);
            // 
            // barButtonItem_SaveAsAnnotationData
            // 
            resources.ApplyResources(this.barButtonItem_SaveAsAnnotationData, "barButtonItem_SaveAsAnnotationData");
            this.barButtonItem_SaveAsAnnotationData.Id = 251;
            this.barButtonItem_SaveAsAnnotationData.Name = "barButtonItem_SaveAsAnnotationData";
            this.barButtonItem_SaveAsAnnotationData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SaveAsAnnotationData_ItemClick);
            // 
            // barButtonItem_Undo
            // 
            resources.ApplyResources(this.barButtonItem_Undo, "barButtonItem_Undo");
            this.barButtonItem_Undo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Undo.Glyph")));
            this.barButtonItem_Undo.Id = 98;
            this.barButtonItem_Undo.Name = "barButtonItem_Undo";
            this.barButtonItem_Undo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Undo_ItemClick);
            // 
            // barButtonItem_Redo
            // 
            resources.ApplyResources(this.barButtonItem_Redo, "barButtonItem_Redo");
            this.barButtonItem_Redo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Redo.Glyph")));
            this.barButtonItem_Redo.Id = 99;
            this.barButtonItem_Redo.Name = "barButtonItem_Redo";
            this.barButtonItem_Redo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Redo_ItemClick);
            // 
            // barButtonItem_Format
            // 
            resources.ApplyResources(this.barButtonItem_Format, "barButtonItem_Format");
            this.barButtonItem_Format.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Format.Glyph")));
            this.barButtonItem_Format.Id = 100;
            this.barButtonItem_Format.Name = "barButtonItem_Format";
            this.barButtonItem_Format.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Format_ItemClick);
            // 
            // barButtonItem_ResettingSpace
            // 
            resources.ApplyResources(this.barButtonItem_ResettingSpace, "barButtonItem_ResettingSpace");
            this.barButtonItem_ResettingSpace.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_ResettingSpace.Glyph")));
            this.barButtonItem_ResettingSpace.Id = 101;
            this.barButtonItem_ResettingSpace.Name = "barButtonItem_ResettingSpace";
            this.barButtonItem_ResettingSpace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ResettingSpace_ItemClick);
            // 
            // barButtonItem_Move
            // 
            resources.ApplyResources(this.barButtonItem_Move, "barButtonItem_Move");
            this.barButtonItem_Move.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Move.Glyph")));
            this.barButtonItem_Move.Id = 139;
            this.barButtonItem_Move.Name = "barButtonItem_Move";
            this.barButtonItem_Move.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Move_ItemClick);
            // 
            // barButtonItem_Delete
            // 
            resources.ApplyResources(this.barButtonItem_Delete, "barButtonItem_Delete");
            this.barButtonItem_Delete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Delete.Glyph")));
            this.barButtonItem_Delete.Id = 140;
            this.barButtonItem_Delete.Name = "barButtonItem_Delete";
            this.barButtonItem_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Delete_ItemClick);
            // 
            // barButtonItem_Clear
            // 
            resources.ApplyResources(this.barButtonItem_Clear, "barButtonItem_Clear");
            this.barButtonItem_Clear.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Clear.Glyph")));
            this.barButtonItem_Clear.Id = 141;
            this.barButtonItem_Clear.Name = "barButtonItem_Clear";
            this.barButtonItem_Clear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Clear_ItemClick);
            // 
            // barEditItem_Scale
            // 
            resources.ApplyResources(this.barEditItem_Scale, "barEditItem_Scale");
            this.barEditItem_Scale.Edit = this.repositoryItemComboBox1;
            this.barEditItem_Scale.Id = 150;
            this.barEditItem_Scale.Name = "barEditItem_Scale";
            this.barEditItem_Scale.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barEditItem_Scale.EditValueChanged += new System.EventHandler(this.barEditItem_Scale_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons")))) });
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBox1.Items"),
            resources.GetString("repositoryItemComboBox1.Items1"),
            resources.GetString("repositoryItemComboBox1.Items2"),
            resources.GetString("repositoryItemComboBox1.Items3"),
            resources.GetString("repositoryItemComboBox1.Items4"),
            resources.GetString("repositoryItemComboBox1.Items5"),
            resources.GetString("repositoryItemComboBox1.Items6"),
            resources.GetString("repositoryItemComboBox1.Items7")});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // barSubItem_Tool_InputLine
            // 
            resources.ApplyResources(this.barSubItem_Tool_InputLine, "barSubItem_Tool_InputLine");
            this.barSubItem_Tool_InputLine.Id = 214;
            this.barSubItem_Tool_InputLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_BrokenLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_SmoothCurve),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_OrthogonalLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Tool_ArcLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_RectangleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_ParallelogramLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Tool_Circle),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_EllipseLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_DoubleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_OrthogonalRectangleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_ParallelLine)});
            this.barSubItem_Tool_InputLine.Name = "barSubItem_Tool_InputLine";
            // 
            // barButtonItem_Tool_BrokenLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_BrokenLine, "barButtonItem_Tool_BrokenLine");
            this.barButtonItem_Tool_BrokenLine.Id = 215;
            this.barButtonItem_Tool_BrokenLine.Name = "barButtonItem_Tool_BrokenLine";
            this.barButtonItem_Tool_BrokenLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_BrokenLine_ItemClick);
            // 
            // barButtonItem_Tool_SmoothCurve
            // 
            resources.ApplyResources(this.barButtonItem_Tool_SmoothCurve, "barButtonItem_Tool_SmoothCurve");
            this.barButtonItem_Tool_SmoothCurve.Id = 216;
            this.barButtonItem_Tool_SmoothCurve.Name = "barButtonItem_Tool_SmoothCurve";
            this.barButtonItem_Tool_SmoothCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_SmoothCurve_ItemClick);
            // 
            // barButtonItem_Tool_OrthogonalLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_OrthogonalLine, "barButtonItem_Tool_OrthogonalLine");
            this.barButtonItem_Tool_OrthogonalLine.Id = 217;
            this.barButtonItem_Tool_OrthogonalLine.Name = "barButtonItem_Tool_OrthogonalLine";
            this.barButtonItem_Tool_OrthogonalLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_OrthogonalLine_ItemClick);
            // 
            // barSubItem_Tool_ArcLine
            // 
            resources.ApplyResources(this.barSubItem_Tool_ArcLine, "barSubItem_Tool_ArcLine");
            this.barSubItem_Tool_ArcLine.Id = 219;
            this.barSubItem_Tool_ArcLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_ThreePointArc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_CenterRadiusArc)});
            this.barSubItem_Tool_ArcLine.Name = "barSubItem_Tool_ArcLine";
            // 
            // barButtonItem_Tool_ThreePointArc
            // 
            resources.ApplyResources(this.barButtonItem_Tool_ThreePointArc, "barButtonItem_Tool_ThreePointArc");
            this.barButtonItem_Tool_ThreePointArc.Id = 220;
            this.barButtonItem_Tool_ThreePointArc.Name = "barButtonItem_Tool_ThreePointArc";
            this.barButtonItem_Tool_ThreePointArc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_ThreePointArc_ItemClick);
            // 
            // barButtonItem_Tool_CenterRadiusArc
            // 
            resources.ApplyResources(this.barButtonItem_Tool_CenterRadiusArc, "barButtonItem_Tool_CenterRadiusArc");
            this.barButtonItem_Tool_CenterRadiusArc.Id = 221;
            this.barButtonItem_Tool_CenterRadiusArc.Name = "barButtonItem_Tool_CenterRadiusArc";
            this.barButtonItem_Tool_CenterRadiusArc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_CenterRadiusArc_ItemClick);
            // 
            // barButtonItem_Tool_RectangleLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_RectangleLine, "barButtonItem_Tool_RectangleLine");
            this.barButtonItem_Tool_RectangleLine.Id = 218;
            this.barButtonItem_Tool_RectangleLine.Name = "barButtonItem_Tool_RectangleLine";
            this.barButtonItem_Tool_RectangleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_RectangleLine_ItemClick);
            // 
            // barButtonItem_Tool_ParallelogramLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_ParallelogramLine, "barButtonItem_Tool_ParallelogramLine");
            this.barButtonItem_Tool_ParallelogramLine.Id = 222;
            this.barButtonItem_Tool_ParallelogramLine.Name = "barButtonItem_Tool_ParallelogramLine";
            this.barButtonItem_Tool_ParallelogramLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_ParallelogramLine_ItemClick);
            // 
            // barSubItem_Tool_Circle
            // 
            resources.ApplyResources(this.barSubItem_Tool_Circle, "barSubItem_Tool_Circle");
            this.barSubItem_Tool_Circle.Id = 223;
            this.barSubItem_Tool_Circle.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_CenterRadiusCircleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_InscribedCircleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_CircumCircleLine)});
            this.barSubItem_Tool_Circle.Name = "barSubItem_Tool_Circle";
            // 
            // barButtonItem_Tool_CenterRadiusCircleLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_CenterRadiusCircleLine, "barButtonItem_Tool_CenterRadiusCircleLine");
            this.barButtonItem_Tool_CenterRadiusCircleLine.Id = 228;
            this.barButtonItem_Tool_CenterRadiusCircleLine.Name = "barButtonItem_Tool_CenterRadiusCircleLine";
            this.barButtonItem_Tool_CenterRadiusCircleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_CenterRadiusCircleLine_ItemClick);
            // 
            // barButtonItem_Tool_InscribedCircleLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_InscribedCircleLine, "barButtonItem_Tool_InscribedCircleLine");
            this.barButtonItem_Tool_InscribedCircleLine.Id = 229;
            this.barButtonItem_Tool_InscribedCircleLine.Name = "barButtonItem_Tool_InscribedCircleLine";
            this.barButtonItem_Tool_InscribedCircleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_InscribedCircleLine_ItemClick);
            // 
            // barButtonItem_Tool_CircumCircleLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_CircumCircleLine, "barButtonItem_Tool_CircumCircleLine");
            this.barButtonItem_Tool_CircumCircleLine.Id = 230;
            this.barButtonItem_Tool_CircumCircleLine.Name = "barButtonItem_Tool_CircumCircleLine";
            this.barButtonItem_Tool_CircumCircleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_CircumCircleLine_ItemClick);
            // 
            // barButtonItem_Tool_EllipseLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_EllipseLine, "barButtonItem_Tool_EllipseLine");
            this.barButtonItem_Tool_EllipseLine.Id = 224;
            this.barButtonItem_Tool_EllipseLine.Name = "barButtonItem_Tool_EllipseLine";
            this.barButtonItem_Tool_EllipseLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_EllipseLine_ItemClick);
            // 
            // barButtonItem_Tool_DoubleLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_DoubleLine, "barButtonItem_Tool_DoubleLine");
            this.barButtonItem_Tool_DoubleLine.Id = 225;
            this.barButtonItem_Tool_DoubleLine.Name = "barButtonItem_Tool_DoubleLine";
            this.barButtonItem_Tool_DoubleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_DoubleLine_ItemClick);
            // 
            // barButtonItem_Tool_OrthogonalRectangleLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_OrthogonalRectangleLine, "barButtonItem_Tool_OrthogonalRectangleLine");
            this.barButtonItem_Tool_OrthogonalRectangleLine.Id = 226;
            this.barButtonItem_Tool_OrthogonalRectangleLine.Name = "barButtonItem_Tool_OrthogonalRectangleLine";
            this.barButtonItem_Tool_OrthogonalRectangleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_OrthogonalRectangleLine_ItemClick);
            // 
            // barButtonItem_Tool_ParallelLine
            // 
            resources.ApplyResources(this.barButtonItem_Tool_ParallelLine, "barButtonItem_Tool_ParallelLine");
            this.barButtonItem_Tool_ParallelLine.Id = 227;
            this.barButtonItem_Tool_ParallelLine.Name = "barButtonItem_Tool_ParallelLine";
            this.barButtonItem_Tool_ParallelLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_ParallelLine_ItemClick);
            // 
            // barSubItem_Tool_InputRegion
            // 
            resources.ApplyResources(this.barSubItem_Tool_InputRegion, "barSubItem_Tool_InputRegion");
            this.barSubItem_Tool_InputRegion.Id = 231;
            this.barSubItem_Tool_InputRegion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_BrokenLineRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_SmoothCurveRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_OrthogonalLineRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Tool_ArcRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_RectangleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_ParallelogramRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Tool_CircleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_EllipseRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_InputLineTopoToRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_ManualTopologyRegion)});
            this.barSubItem_Tool_InputRegion.Name = "barSubItem_Tool_InputRegion";
            // 
            // barButtonItem_Tool_BrokenLineRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_BrokenLineRegion, "barButtonItem_Tool_BrokenLineRegion");
            this.barButtonItem_Tool_BrokenLineRegion.Id = 232;
            this.barButtonItem_Tool_BrokenLineRegion.Name = "barButtonItem_Tool_BrokenLineRegion";
            this.barButtonItem_Tool_BrokenLineRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_BrokenLineRegion_ItemClick);
            // 
            // barButtonItem_Tool_SmoothCurveRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_SmoothCurveRegion, "barButtonItem_Tool_SmoothCurveRegion");
            this.barButtonItem_Tool_SmoothCurveRegion.Id = 233;
            this.barButtonItem_Tool_SmoothCurveRegion.Name = "barButtonItem_Tool_SmoothCurveRegion";
            this.barButtonItem_Tool_SmoothCurveRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_SmoothCurveRegion_ItemClick);
            // 
            // barButtonItem_Tool_OrthogonalLineRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_OrthogonalLineRegion, "barButtonItem_Tool_OrthogonalLineRegion");
            this.barButtonItem_Tool_OrthogonalLineRegion.Id = 234;
            this.barButtonItem_Tool_OrthogonalLineRegion.Name = "barButtonItem_Tool_OrthogonalLineRegion";
            this.barButtonItem_Tool_OrthogonalLineRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_OrthogonalLineRegion_ItemClick);
            // 
            // barSubItem_Tool_ArcRegion
            // 
            resources.ApplyResources(this.barSubItem_Tool_ArcRegion, "barSubItem_Tool_ArcRegion");
            this.barSubItem_Tool_ArcRegion.Id = 236;
            this.barSubItem_Tool_ArcRegion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_ThreePointArcRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_CenterRadiusArcRegion)});
            this.barSubItem_Tool_ArcRegion.Name = "barSubItem_Tool_ArcRegion";
            // 
            // barButtonItem_Tool_ThreePointArcRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_ThreePointArcRegion, "barButtonItem_Tool_ThreePointArcRegion");
            this.barButtonItem_Tool_ThreePointArcRegion.Id = 237;
            this.barButtonItem_Tool_ThreePointArcRegion.Name = "barButtonItem_Tool_ThreePointArcRegion";
            this.barButtonItem_Tool_ThreePointArcRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_ThreePointArcRegion_ItemClick);
            // 
            // barButtonItem_Tool_CenterRadiusArcRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_CenterRadiusArcRegion, "barButtonItem_Tool_CenterRadiusArcRegion");
            this.barButtonItem_Tool_CenterRadiusArcRegion.Id = 238;
            this.barButtonItem_Tool_CenterRadiusArcRegion.Name = "barButtonItem_Tool_CenterRadiusArcRegion";
            this.barButtonItem_Tool_CenterRadiusArcRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_CenterRadiusArcRegion_ItemClick);
            // 
            // barButtonItem_Tool_RectangleRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_RectangleRegion, "barButtonItem_Tool_RectangleRegion");
            this.barButtonItem_Tool_RectangleRegion.Id = 235;
            this.barButtonItem_Tool_RectangleRegion.Name = "barButtonItem_Tool_RectangleRegion";
            this.barButtonItem_Tool_RectangleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_RectangleRegion_ItemClick);
            // 
            // barButtonItem_Tool_ParallelogramRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_ParallelogramRegion, "barButtonItem_Tool_ParallelogramRegion");
            this.barButtonItem_Tool_ParallelogramRegion.Id = 239;
            this.barButtonItem_Tool_ParallelogramRegion.Name = "barButtonItem_Tool_ParallelogramRegion";
            this.barButtonItem_Tool_ParallelogramRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_ParallelogramRegion_ItemClick);
            // 
            // barSubItem_Tool_CircleRegion
            // 
            resources.ApplyResources(this.barSubItem_Tool_CircleRegion, "barSubItem_Tool_CircleRegion");
            this.barSubItem_Tool_CircleRegion.Id = 240;
            this.barSubItem_Tool_CircleRegion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_CenterRadiusCircleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_InscribedCircleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Tool_CircumCircleRegion)});
            this.barSubItem_Tool_CircleRegion.Name = "barSubItem_Tool_CircleRegion";
            // 
            // barButtonItem_Tool_CenterRadiusCircleRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_CenterRadiusCircleRegion, "barButtonItem_Tool_CenterRadiusCircleRegion");
            this.barButtonItem_Tool_CenterRadiusCircleRegion.Id = 241;
            this.barButtonItem_Tool_CenterRadiusCircleRegion.Name = "barButtonItem_Tool_CenterRadiusCircleRegion";
            this.barButtonItem_Tool_CenterRadiusCircleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_CenterRadiusCircleRegion_ItemClick);
            // 
            // barButtonItem_Tool_InscribedCircleRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_InscribedCircleRegion, "barButtonItem_Tool_InscribedCircleRegion");
            this.barButtonItem_Tool_InscribedCircleRegion.Id = 242;
            this.barButtonItem_Tool_InscribedCircleRegion.Name = "barButtonItem_Tool_InscribedCircleRegion";
            this.barButtonItem_Tool_InscribedCircleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_InscribedCircleRegion_ItemClick);
            // 
            // barButtonItem_Tool_CircumCircleRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_CircumCircleRegion, "barButtonItem_Tool_CircumCircleRegion");
            this.barButtonItem_Tool_CircumCircleRegion.Id = 243;
            this.barButtonItem_Tool_CircumCircleRegion.Name = "barButtonItem_Tool_CircumCircleRegion";
            this.barButtonItem_Tool_CircumCircleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_CircumCircleRegion_ItemClick);
            // 
            // barButtonItem_Tool_EllipseRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_EllipseRegion, "barButtonItem_Tool_EllipseRegion");
            this.barButtonItem_Tool_EllipseRegion.Id = 244;
            this.barButtonItem_Tool_EllipseRegion.Name = "barButtonItem_Tool_EllipseRegion";
            this.barButtonItem_Tool_EllipseRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_EllipseRegion_ItemClick);
            // 
            // barButtonItem_Tool_InputLineTopoToRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_InputLineTopoToRegion, "barButtonItem_Tool_InputLineTopoToRegion");
            this.barButtonItem_Tool_InputLineTopoToRegion.Id = 246;
            this.barButtonItem_Tool_InputLineTopoToRegion.Name = "barButtonItem_Tool_InputLineTopoToRegion";
            this.barButtonItem_Tool_InputLineTopoToRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_InputLineTopoToRegion_ItemClick);
            // 
            // barButtonItem_Tool_ManualTopologyRegion
            // 
            resources.ApplyResources(this.barButtonItem_Tool_ManualTopologyRegion, "barButtonItem_Tool_ManualTopologyRegion");
            this.barButtonItem_Tool_ManualTopologyRegion.Id = 247;
            this.barButtonItem_Tool_ManualTopologyRegion.Name = "barButtonItem_Tool_ManualTopologyRegion";
            this.barButtonItem_Tool_ManualTopologyRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Tool_ManualTopologyRegion_ItemClick);
            //
            // bar2
            //
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_LineEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_RegionEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_AnnotationEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_CommonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_Setting)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barSubItem_LineEdit
            // 
            resources.ApplyResources(this.barSubItem_LineEdit, "barSubItem_LineEdit");
            this.barSubItem_LineEdit.Id = 0;

            this.barSubItem_LineEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {

            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SelectLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_InputLine,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ModifyLineParameters,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_CutLine,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_IntersectionCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BluntingLineChamfer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BluntingCorner),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_LinkLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_LengthenShortenLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_LineNodeAdjustment),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_AddPointToLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DeletePointOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MovePointOnLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RarefyLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SmoothLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_TransformLine),
             new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RotationLine)});
            this.barSubItem_LineEdit.Name = "barSubItem_LineEdit";
            // 
            // barButtonItem_SelectLine
            // 
            resources.ApplyResources(this.barButtonItem_SelectLine, "barButtonItem_SelectLine");
            this.barButtonItem_SelectLine.Id = 5;
            this.barButtonItem_SelectLine.Name = "barButtonItem_SelectLine";
            this.barButtonItem_SelectLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SelectLine_ItemClick);
            // 
            // barSubItem_InputLine
            // 
            resources.ApplyResources(this.barSubItem_InputLine, "barSubItem_InputLine");
            this.barSubItem_InputLine.Id = 152;
            this.barSubItem_InputLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BrokenLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SmoothCurve),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_OrthogonalLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_ArcLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RectangleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParallelogramLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_CircleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_EllipseLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DoubleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_OrthogonalRectangleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParallelLine)});
            this.barSubItem_InputLine.Name = "barSubItem_InputLine";

            // 
            // barButtonItem_BrokenLine
            // 
            resources.ApplyResources(this.barButtonItem_BrokenLine, "barButtonItem_BrokenLine");
            this.barButtonItem_BrokenLine.Id = 20;
            this.barButtonItem_BrokenLine.Name = "barButtonItem_BrokenLine";
            this.barButtonItem_BrokenLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BrokenLine_ItemClick);
            // 
            // barButtonItem_SmoothCurve
            // 
            resources.ApplyResources(this.barButtonItem_SmoothCurve, "barButtonItem_SmoothCurve");
            this.barButtonItem_SmoothCurve.Id = 21;
            this.barButtonItem_SmoothCurve.Name = "barButtonItem_SmoothCurve";
            this.barButtonItem_SmoothCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SmoothCurve_ItemClick);
            // 
            // barButtonItem_OrthogonalLine
            // 
            resources.ApplyResources(this.barButtonItem_OrthogonalLine, "barButtonItem_OrthogonalLine");
            this.barButtonItem_OrthogonalLine.Id = 153;
            this.barButtonItem_OrthogonalLine.Name = "barButtonItem_OrthogonalLine";
            this.barButtonItem_OrthogonalLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OrthogonalLine_ItemClick);
            // 
            // barSubItem_ArcLine
            // 
            resources.ApplyResources(this.barSubItem_ArcLine, "barSubItem_ArcLine");
            this.barSubItem_ArcLine.Id = 160;
            this.barSubItem_ArcLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ThreePointArc),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CenterRadiusArc)});
            this.barSubItem_ArcLine.Name = "barSubItem_ArcLine";
            // 
            // barButtonItem_ThreePointArc
            // 
            resources.ApplyResources(this.barButtonItem_ThreePointArc, "barButtonItem_ThreePointArc");
            this.barButtonItem_ThreePointArc.Id = 161;
            this.barButtonItem_ThreePointArc.Name = "barButtonItem_ThreePointArc";
            this.barButtonItem_ThreePointArc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ThreePointArc_ItemClick);
            // 
            // barButtonItem_CenterRadiusArc
            // 
            resources.ApplyResources(this.barButtonItem_CenterRadiusArc, "barButtonItem_CenterRadiusArc");
            this.barButtonItem_CenterRadiusArc.Id = 37;
            this.barButtonItem_CenterRadiusArc.Name = "barButtonItem_CenterRadiusArc";
            this.barButtonItem_CenterRadiusArc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CenterRadiusArc_ItemClick);
            // 
            // barButtonItem_RectangleLine
            // 
            resources.ApplyResources(this.barButtonItem_RectangleLine, "barButtonItem_RectangleLine");
            this.barButtonItem_RectangleLine.Id = 155;
            this.barButtonItem_RectangleLine.Name = "barButtonItem_RectangleLine";
            this.barButtonItem_RectangleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RectangleLine_ItemClick);
            // 
            // barButtonItem_ParallelogramLine
            // 
            resources.ApplyResources(this.barButtonItem_ParallelogramLine, "barButtonItem_ParallelogramLine");
            this.barButtonItem_ParallelogramLine.Id = 156;
            this.barButtonItem_ParallelogramLine.Name = "barButtonItem_ParallelogramLine";
            this.barButtonItem_ParallelogramLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParallelogramLine_ItemClick);
            // 
            // barSubItem_CircleLine
            // 
            resources.ApplyResources(this.barSubItem_CircleLine, "barSubItem_CircleLine");
            this.barSubItem_CircleLine.Id = 157;
            this.barSubItem_CircleLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CenterRadiusCircleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_InscribedCircleLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CircumCircleLine)});
            this.barSubItem_CircleLine.Name = "barSubItem_CircleLine";
            // 
            // barButtonItem_CenterRadiusCircleLine
            // 
            resources.ApplyResources(this.barButtonItem_CenterRadiusCircleLine, "barButtonItem_CenterRadiusCircleLine");
            this.barButtonItem_CenterRadiusCircleLine.Id = 38;
            this.barButtonItem_CenterRadiusCircleLine.Name = "barButtonItem_CenterRadiusCircleLine";
            this.barButtonItem_CenterRadiusCircleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CenterRadiusCircleLine_ItemClick);
            // 
            // barButtonItem_InscribedCircleLine
            // 
            resources.ApplyResources(this.barButtonItem_InscribedCircleLine, "barButtonItem_InscribedCircleLine");
            this.barButtonItem_InscribedCircleLine.Id = 158;
            this.barButtonItem_InscribedCircleLine.Name = "barButtonItem_InscribedCircleLine";
            this.barButtonItem_InscribedCircleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_InscribedCircleLine_ItemClick);
            // 
            // barButtonItem_CircumCircleLine
            // 
            resources.ApplyResources(this.barButtonItem_CircumCircleLine, "barButtonItem_CircumCircleLine");
            this.barButtonItem_CircumCircleLine.Id = 159;
            this.barButtonItem_CircumCircleLine.Name = "barButtonItem_CircumCircleLine";
            this.barButtonItem_CircumCircleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CircumCircleLine_ItemClick);
            // 
            // barButtonItem_EllipseLine
            // 
            resources.ApplyResources(this.barButtonItem_EllipseLine, "barButtonItem_EllipseLine");
            this.barButtonItem_EllipseLine.Id = 162;
            this.barButtonItem_EllipseLine.Name = "barButtonItem_EllipseLine";
            this.barButtonItem_EllipseLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EllipseLine_ItemClick);
            // 
            // barButtonItem_DoubleLine
            // 
            resources.ApplyResources(this.barButtonItem_DoubleLine, "barButtonItem_DoubleLine");
            this.barButtonItem_DoubleLine.Id = 163;
            this.barButtonItem_DoubleLine.Name = "barButtonItem_DoubleLine";
            this.barButtonItem_DoubleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DoubleLine_ItemClick);
            // 
            // barButtonItem_OrthogonalRectangleLine
            // 
            resources.ApplyResources(this.barButtonItem_OrthogonalRectangleLine, "barButtonItem_OrthogonalRectangleLine");
            this.barButtonItem_OrthogonalRectangleLine.Id = 164;
            this.barButtonItem_OrthogonalRectangleLine.Name = "barButtonItem_OrthogonalRectangleLine";
            this.barButtonItem_OrthogonalRectangleLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OrthogonalRectangleLine_ItemClick);
            // 
            // barButtonItem_ParallelLine
            // 
            resources.ApplyResources(this.barButtonItem_ParallelLine, "barButtonItem_ParallelLine");
            this.barButtonItem_ParallelLine.Id = 165;
            this.barButtonItem_ParallelLine.Name = "barButtonItem_ParallelLine";
            this.barButtonItem_ParallelLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParallelLine_ItemClick);
            // 
            // barButtonItem_ModifyLineParameters
            // 
            resources.ApplyResources(this.barButtonItem_ModifyLineParameters, "barButtonItem_ModifyLineParameters");
            this.barButtonItem_ModifyLineParameters.Id = 270;
            this.barButtonItem_ModifyLineParameters.Name = "barButtonItem_ModifyLineParameters";
            this.barButtonItem_ModifyLineParameters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ModifyLineParameters_ItemClick);
            // 
            // barSubItem_CutLine
            // 
            resources.ApplyResources(this.barSubItem_CutLine, "barSubItem_CutLine");
            this.barSubItem_CutLine.Id = 7;
            this.barSubItem_CutLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Break),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_NoBreak),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Scale)});
            this.barSubItem_CutLine.Name = "barSubItem_CutLine";
            // 
            // barButtonItem_Break
            // 
            resources.ApplyResources(this.barButtonItem_Break, "barButtonItem_Break");
            this.barButtonItem_Break.Id = 142;
            this.barButtonItem_Break.Name = "barButtonItem_Break";
            this.barButtonItem_Break.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Break_ItemClick);
            // 
            // barButtonItem_NoBreak
            // 
            resources.ApplyResources(this.barButtonItem_NoBreak, "barButtonItem_NoBreak");
            this.barButtonItem_NoBreak.Id = 143;
            this.barButtonItem_NoBreak.Name = "barButtonItem_NoBreak";
            this.barButtonItem_NoBreak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_NoBreak_ItemClick);
            // 
            // barButtonItem_Scale
            // 
            resources.ApplyResources(this.barButtonItem_Scale, "barButtonItem_Scale");
            this.barButtonItem_Scale.Id = 144;
            this.barButtonItem_Scale.Name = "barButtonItem_Scale";
            this.barButtonItem_Scale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Scale_ItemClick);
            // 
            // barSubItem_IntersectionCut
            // 
            resources.ApplyResources(this.barSubItem_IntersectionCut, "barSubItem_IntersectionCut");
            this.barSubItem_IntersectionCut.Id = 9;
            this.barSubItem_IntersectionCut.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CutGeneratrix),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UncutGeneratrix),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_EntireMapAutoCut)});
            this.barSubItem_IntersectionCut.Name = "barSubItem_IntersectionCut";
            // 
            // barButtonItem_CutGeneratrix
            // 
            resources.ApplyResources(this.barButtonItem_CutGeneratrix, "barButtonItem_CutGeneratrix");
            this.barButtonItem_CutGeneratrix.Id = 145;
            this.barButtonItem_CutGeneratrix.Name = "barButtonItem_CutGeneratrix";
            this.barButtonItem_CutGeneratrix.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CutGeneratrix_ItemClick);
            // 
            // barButtonItem_UncutGeneratrix
            // 
            resources.ApplyResources(this.barButtonItem_UncutGeneratrix, "barButtonItem_UncutGeneratrix");
            this.barButtonItem_UncutGeneratrix.Id = 146;
            this.barButtonItem_UncutGeneratrix.Name = "barButtonItem_UncutGeneratrix";
            this.barButtonItem_UncutGeneratrix.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_UncutGeneratrix_ItemClick);
            // 
            // barButtonItem_EntireMapAutoCut
            // 
            resources.ApplyResources(this.barButtonItem_EntireMapAutoCut, "barButtonItem_EntireMapAutoCut");
            this.barButtonItem_EntireMapAutoCut.Id = 147;
            this.barButtonItem_EntireMapAutoCut.Name = "barButtonItem_EntireMapAutoCut";
            this.barButtonItem_EntireMapAutoCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EntireMapAutoCut_ItemClick);
            // 
            // barButtonItem_BluntingLineChamfer
            // 
            resources.ApplyResources(this.barButtonItem_BluntingLineChamfer, "barButtonItem_BluntingLineChamfer");
            this.barButtonItem_BluntingLineChamfer.Id = 166;
            this.barButtonItem_BluntingLineChamfer.Name = "barButtonItem_BluntingLineChamfer";
            this.barButtonItem_BluntingLineChamfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BluntingLineChamfer_ItemClick);
            // 
            // barButtonItem_BluntingCorner
            // 
            resources.ApplyResources(this.barButtonItem_BluntingCorner, "barButtonItem_BluntingCorner");
            this.barButtonItem_BluntingCorner.Id = 167;
            this.barButtonItem_BluntingCorner.Name = "barButtonItem_BluntingCorner";
            this.barButtonItem_BluntingCorner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BluntingCorner_ItemClick);
            // 
            // barButtonItem_LinkLine
            // 
            resources.ApplyResources(this.barButtonItem_LinkLine, "barButtonItem_LinkLine");
            this.barButtonItem_LinkLine.Id = 168;
            this.barButtonItem_LinkLine.Name = "barButtonItem_LinkLine";
            this.barButtonItem_LinkLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LinkLine_ItemClick);
            // 
            // barButtonItem_LengthenShortenLine
            // 
            resources.ApplyResources(this.barButtonItem_LengthenShortenLine, "barButtonItem_LengthenShortenLine");
            this.barButtonItem_LengthenShortenLine.Id = 169;
            this.barButtonItem_LengthenShortenLine.Name = "barButtonItem_LengthenShortenLine";
            this.barButtonItem_LengthenShortenLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LengthenShortenLine_ItemClick);
            // 
            // barButtonItem_LineNodeAdjustment
            // 
            resources.ApplyResources(this.barButtonItem_LineNodeAdjustment, "barButtonItem_LineNodeAdjustment");
            this.barButtonItem_LineNodeAdjustment.Id = 170;
            this.barButtonItem_LineNodeAdjustment.Name = "barButtonItem_LineNodeAdjustment";
            this.barButtonItem_LineNodeAdjustment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LineNodeAdjustment_ItemClick);
            // 
            // barButtonItem_AddPointToLine
            // 
            resources.ApplyResources(this.barButtonItem_AddPointToLine, "barButtonItem_AddPointToLine");
            this.barButtonItem_AddPointToLine.Id = 171;
            this.barButtonItem_AddPointToLine.Name = "barButtonItem_AddPointToLine";
            this.barButtonItem_AddPointToLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_AddPointToLine_ItemClick);
            // 
            // barButtonItem_DeletePointOnLine
            // 
            resources.ApplyResources(this.barButtonItem_DeletePointOnLine, "barButtonItem_DeletePointOnLine");
            this.barButtonItem_DeletePointOnLine.Id = 172;
            this.barButtonItem_DeletePointOnLine.Name = "barButtonItem_DeletePointOnLine";
            this.barButtonItem_DeletePointOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DeletePointOnLine_ItemClick);
            // 
            // barButtonItem_MovePointOnLine
            // 
            resources.ApplyResources(this.barButtonItem_MovePointOnLine, "barButtonItem_MovePointOnLine");
            this.barButtonItem_MovePointOnLine.Id = 173;
            this.barButtonItem_MovePointOnLine.Name = "barButtonItem_MovePointOnLine";
            this.barButtonItem_MovePointOnLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MovePointOnLine_ItemClick);
            // 
            // barButtonItem_RarefyLine
            // 
            resources.ApplyResources(this.barButtonItem_RarefyLine, "barButtonItem_RarefyLine");
            this.barButtonItem_RarefyLine.Id = 174;
            this.barButtonItem_RarefyLine.Name = "barButtonItem_RarefyLine";
            this.barButtonItem_RarefyLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RarefyLine_ItemClick);
            // 
            // barButtonItem_SmoothLine
            // 
            resources.ApplyResources(this.barButtonItem_SmoothLine, "barButtonItem_SmoothLine");
            this.barButtonItem_SmoothLine.Id = 175;
            this.barButtonItem_SmoothLine.Name = "barButtonItem_SmoothLine";
            this.barButtonItem_SmoothLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SmoothLine_ItemClick);
            // 
            // barButtonItem_TransformLine
            //
            resources.ApplyResources(this.barButtonItem_TransformLine, "barButtonItem_TransformLine");
            this.barButtonItem_TransformLine.Id = 277;
            this.barButtonItem_TransformLine.Name = "barButtonItem_TransformLine";
            this.barButtonItem_TransformLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TransformLine_ItemClick);
            //
            // barButtonItem_RotationLine
            //
            resources.ApplyResources(this.barButtonItem_RotationLine, "barButtonItem_RotationLine");
            this.barButtonItem_RotationLine.Id = 275;
            this.barButtonItem_RotationLine.Name = "barButtonItem_RotationLine";
            this.barButtonItem_RotationLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RotationLine_ItemClick);
            // 
            // barSubItem_RegionEdit
            // 
            resources.ApplyResources(this.barSubItem_RegionEdit, "barSubItem_RegionEdit");
            this.barSubItem_RegionEdit.Id = 1;
            this.barSubItem_RegionEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SelectRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_InputRegion,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DivideRegionbyLine,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DivideRegionbyDrawingLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_UnionRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ManualPickSubRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionBoundaryMovePoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionBoundaryDeletePoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionBoundaryAddPoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionBoundarySimplify),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionBoundarySmooth),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_TopologyRebuild),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionBoundarytoLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionWipe),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RegionWipeOutside),
                                    new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_TransformRegion),
             new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RotationRegion)});
            this.barSubItem_RegionEdit.Name = "barSubItem_RegionEdit";
            // 
            // barButtonItem_SelectRegion
            // 
            resources.ApplyResources(this.barButtonItem_SelectRegion, "barButtonItem_SelectRegion");
            this.barButtonItem_SelectRegion.Id = 41;
            this.barButtonItem_SelectRegion.Name = "barButtonItem_SelectRegion";
            this.barButtonItem_SelectRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SelectRegion_ItemClick);
            // 
            // barSubItem_InputRegion
            // 
            resources.ApplyResources(this.barSubItem_InputRegion, "barSubItem_InputRegion");
            this.barSubItem_InputRegion.Id = 176;
            this.barSubItem_InputRegion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_BrokenLineRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SmoothCurveRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_OrthogonalLineRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_ArcRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_RectangleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParallelogramRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_CircleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_EllipseRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_InputLineTopoToRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ManualTopologyRegion)});
            this.barSubItem_InputRegion.Name = "barSubItem_InputRegion";
            // 
            // barButtonItem_BrokenLineRegion
            // 
            resources.ApplyResources(this.barButtonItem_BrokenLineRegion, "barButtonItem_BrokenLineRegion");
            this.barButtonItem_BrokenLineRegion.Id = 57;
            this.barButtonItem_BrokenLineRegion.Name = "barButtonItem_BrokenLineRegion";
            this.barButtonItem_BrokenLineRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_BrokenLineRegion_ItemClick);
            // 
            // barButtonItem_SmoothCurveRegion
            // 
            resources.ApplyResources(this.barButtonItem_SmoothCurveRegion, "barButtonItem_SmoothCurveRegion");
            this.barButtonItem_SmoothCurveRegion.Id = 58;
            this.barButtonItem_SmoothCurveRegion.Name = "barButtonItem_SmoothCurveRegion";
            this.barButtonItem_SmoothCurveRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SmoothCurveRegion_ItemClick);
            // 
            // barButtonItem_OrthogonalLineRegion
            // 
            resources.ApplyResources(this.barButtonItem_OrthogonalLineRegion, "barButtonItem_OrthogonalLineRegion");
            this.barButtonItem_OrthogonalLineRegion.Id = 178;
            this.barButtonItem_OrthogonalLineRegion.Name = "barButtonItem_OrthogonalLineRegion";
            this.barButtonItem_OrthogonalLineRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OrthogonalLineRegion_ItemClick);
            // 
            // barSubItem_ArcRegion
            // 
            resources.ApplyResources(this.barSubItem_ArcRegion, "barSubItem_ArcRegion");
            this.barSubItem_ArcRegion.Id = 180;
            this.barSubItem_ArcRegion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ThreePointArcRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CenterRadiusArcRegion)});
            this.barSubItem_ArcRegion.Name = "barSubItem_ArcRegion";
            // 
            // barButtonItem_ThreePointArcRegion
            // 
            resources.ApplyResources(this.barButtonItem_ThreePointArcRegion, "barButtonItem_ThreePointArcRegion");
            this.barButtonItem_ThreePointArcRegion.Id = 181;
            this.barButtonItem_ThreePointArcRegion.Name = "barButtonItem_ThreePointArcRegion";
            this.barButtonItem_ThreePointArcRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ThreePointArcRegion_ItemClick);
            // 
            // barButtonItem_CenterRadiusArcRegion
            // 
            resources.ApplyResources(this.barButtonItem_CenterRadiusArcRegion, "barButtonItem_CenterRadiusArcRegion");
            this.barButtonItem_CenterRadiusArcRegion.Id = 182;
            this.barButtonItem_CenterRadiusArcRegion.Name = "barButtonItem_CenterRadiusArcRegion";
            this.barButtonItem_CenterRadiusArcRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CenterRadiusArcRegion_ItemClick);
            // 
            // barButtonItem_RectangleRegion
            // 
            resources.ApplyResources(this.barButtonItem_RectangleRegion, "barButtonItem_RectangleRegion");
            this.barButtonItem_RectangleRegion.Id = 183;
            this.barButtonItem_RectangleRegion.Name = "barButtonItem_RectangleRegion";
            this.barButtonItem_RectangleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RectangleRegion_ItemClick);
            // 
            // barButtonItem_ParallelogramRegion
            // 
            resources.ApplyResources(this.barButtonItem_ParallelogramRegion, "barButtonItem_ParallelogramRegion");
            this.barButtonItem_ParallelogramRegion.Id = 184;
            this.barButtonItem_ParallelogramRegion.Name = "barButtonItem_ParallelogramRegion";
            this.barButtonItem_ParallelogramRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParallelogramRegion_ItemClick);
            // 
            // barSubItem_CircleRegion
            // 
            resources.ApplyResources(this.barSubItem_CircleRegion, "barSubItem_CircleRegion");
            this.barSubItem_CircleRegion.Id = 186;
            this.barSubItem_CircleRegion.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CenterRadiusCircleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_InscribedCircleRegion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CircumCircleRegion)});
            this.barSubItem_CircleRegion.Name = "barSubItem_CircleRegion";
            // 
            // barButtonItem_CenterRadiusCircleRegion
            // 
            resources.ApplyResources(this.barButtonItem_CenterRadiusCircleRegion, "barButtonItem_CenterRadiusCircleRegion");
            this.barButtonItem_CenterRadiusCircleRegion.Id = 70;
            this.barButtonItem_CenterRadiusCircleRegion.Name = "barButtonItem_CenterRadiusCircleRegion";
            this.barButtonItem_CenterRadiusCircleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CenterRadiusCircleRegion_ItemClick);
            // 
            // barButtonItem_InscribedCircleRegion
            // 
            resources.ApplyResources(this.barButtonItem_InscribedCircleRegion, "barButtonItem_InscribedCircleRegion");
            this.barButtonItem_InscribedCircleRegion.Id = 71;
            this.barButtonItem_InscribedCircleRegion.Name = "barButtonItem_InscribedCircleRegion";
            this.barButtonItem_InscribedCircleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_InscribedCircleRegion_ItemClick);
            // 
            // barButtonItem_CircumCircleRegion
            // 
            resources.ApplyResources(this.barButtonItem_CircumCircleRegion, "barButtonItem_CircumCircleRegion");
            this.barButtonItem_CircumCircleRegion.Id = 72;
            this.barButtonItem_CircumCircleRegion.Name = "barButtonItem_CircumCircleRegion";
            this.barButtonItem_CircumCircleRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CircumCircleRegion_ItemClick);
            // 
            // barButtonItem_EllipseRegion
            // 
            resources.ApplyResources(this.barButtonItem_EllipseRegion, "barButtonItem_EllipseRegion");
            this.barButtonItem_EllipseRegion.Id = 187;
            this.barButtonItem_EllipseRegion.Name = "barButtonItem_EllipseRegion";
            this.barButtonItem_EllipseRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_EllipseRegion_ItemClick);
            // 
            // barButtonItem_InputLineTopoToRegion
            // 
            resources.ApplyResources(this.barButtonItem_InputLineTopoToRegion, "barButtonItem_InputLineTopoToRegion");
            this.barButtonItem_InputLineTopoToRegion.Id = 189;
            this.barButtonItem_InputLineTopoToRegion.Name = "barButtonItem_InputLineTopoToRegion";
            this.barButtonItem_InputLineTopoToRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_InputLineTopoToRegion_ItemClick);
            // 
            // barButtonItem_ManualTopologyRegion
            // 
            resources.ApplyResources(this.barButtonItem_ManualTopologyRegion, "barButtonItem_ManualTopologyRegion");
            this.barButtonItem_ManualTopologyRegion.Id = 190;
            this.barButtonItem_ManualTopologyRegion.Name = "barButtonItem_ManualTopologyRegion";
            this.barButtonItem_ManualTopologyRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ManualTopologyRegion_ItemClick);
            // 
            // barButtonItem_DivideRegionbyLine
            // 
            resources.ApplyResources(this.barButtonItem_DivideRegionbyLine, "barButtonItem_DivideRegionbyLine");
            this.barButtonItem_DivideRegionbyLine.Id = 191;
            this.barButtonItem_DivideRegionbyLine.Name = "barButtonItem_DivideRegionbyLine";
            this.barButtonItem_DivideRegionbyLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DivideRegionbyLine_ItemClick);
            // 
            // barButtonItem_DivideRegionbyDrawingLine
            // 
            resources.ApplyResources(this.barButtonItem_DivideRegionbyDrawingLine, "barButtonItem_DivideRegionbyDrawingLine");
            this.barButtonItem_DivideRegionbyDrawingLine.Id = 192;
            this.barButtonItem_DivideRegionbyDrawingLine.Name = "barButtonItem_DivideRegionbyDrawingLine";
            this.barButtonItem_DivideRegionbyDrawingLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DivideRegionbyDrawingLine_ItemClick);
            // 
            // barButtonItem_UnionRegion
            // 
            resources.ApplyResources(this.barButtonItem_UnionRegion, "barButtonItem_UnionRegion");
            this.barButtonItem_UnionRegion.Id = 193;
            this.barButtonItem_UnionRegion.Name = "barButtonItem_UnionRegion";
            this.barButtonItem_UnionRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_UnionRegion_ItemClick);
            // 
            // barButtonItem_ManualPickSubRegion
            // 
            resources.ApplyResources(this.barButtonItem_ManualPickSubRegion, "barButtonItem_ManualPickSubRegion");
            this.barButtonItem_ManualPickSubRegion.Id = 194;
            this.barButtonItem_ManualPickSubRegion.Name = "barButtonItem_ManualPickSubRegion";
            this.barButtonItem_ManualPickSubRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ManualPickSubRegion_ItemClick);
            // 
            // barButtonItem_RegionBoundaryMovePoint
            // 
            resources.ApplyResources(this.barButtonItem_RegionBoundaryMovePoint, "barButtonItem_RegionBoundaryMovePoint");
            this.barButtonItem_RegionBoundaryMovePoint.Id = 195;
            this.barButtonItem_RegionBoundaryMovePoint.Name = "barButtonItem_RegionBoundaryMovePoint";
            this.barButtonItem_RegionBoundaryMovePoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionBoundaryMovePoint_ItemClick);
            // 
            // barButtonItem_RegionBoundaryDeletePoint
            // 
            resources.ApplyResources(this.barButtonItem_RegionBoundaryDeletePoint, "barButtonItem_RegionBoundaryDeletePoint");
            this.barButtonItem_RegionBoundaryDeletePoint.Id = 196;
            this.barButtonItem_RegionBoundaryDeletePoint.Name = "barButtonItem_RegionBoundaryDeletePoint";
            this.barButtonItem_RegionBoundaryDeletePoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionBoundaryDeletePoint_ItemClick);
            // 
            // barButtonItem_RegionBoundaryAddPoint
            // 
            resources.ApplyResources(this.barButtonItem_RegionBoundaryAddPoint, "barButtonItem_RegionBoundaryAddPoint");
            this.barButtonItem_RegionBoundaryAddPoint.Id = 197;
            this.barButtonItem_RegionBoundaryAddPoint.Name = "barButtonItem_RegionBoundaryAddPoint";
            this.barButtonItem_RegionBoundaryAddPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionBoundaryAddPoint_ItemClick);
            // 
            // barButtonItem_RegionBoundarySimplify
            // 
            resources.ApplyResources(this.barButtonItem_RegionBoundarySimplify, "barButtonItem_RegionBoundarySimplify");
            this.barButtonItem_RegionBoundarySimplify.Id = 198;
            this.barButtonItem_RegionBoundarySimplify.Name = "barButtonItem_RegionBoundarySimplify";
            this.barButtonItem_RegionBoundarySimplify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionBoundarySimplify_ItemClick);
            // 
            // barButtonItem_RegionBoundarySmooth
            // 
            resources.ApplyResources(this.barButtonItem_RegionBoundarySmooth, "barButtonItem_RegionBoundarySmooth");
            this.barButtonItem_RegionBoundarySmooth.Id = 199;
            this.barButtonItem_RegionBoundarySmooth.Name = "barButtonItem_RegionBoundarySmooth";
            this.barButtonItem_RegionBoundarySmooth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionBoundarySmooth_ItemClick);
            // 
            // barButtonItem_TopologyRebuild
            // 
            resources.ApplyResources(this.barButtonItem_TopologyRebuild, "barButtonItem_TopologyRebuild");
            this.barButtonItem_TopologyRebuild.Id = 200;
            this.barButtonItem_TopologyRebuild.Name = "barButtonItem_TopologyRebuild";
            this.barButtonItem_TopologyRebuild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TopologyRebuild_ItemClick);
            // 
            // barButtonItem_RegionBoundarytoLine
            // 
            resources.ApplyResources(this.barButtonItem_RegionBoundarytoLine, "barButtonItem_RegionBoundarytoLine");
            this.barButtonItem_RegionBoundarytoLine.Id = 201;
            this.barButtonItem_RegionBoundarytoLine.Name = "barButtonItem_RegionBoundarytoLine";
            this.barButtonItem_RegionBoundarytoLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionBoundarytoLine_ItemClick);
            // 
            // barButtonItem_RegionWipe
            // 
            resources.ApplyResources(this.barButtonItem_RegionWipe, "barButtonItem_RegionWipe");
            this.barButtonItem_RegionWipe.Enabled = false;
            this.barButtonItem_RegionWipe.Id = 202;
            this.barButtonItem_RegionWipe.Name = "barButtonItem_RegionWipe";
            this.barButtonItem_RegionWipe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionWipe_ItemClick);
            // 
            // barButtonItem_RegionWipeOutside
            // 
            resources.ApplyResources(this.barButtonItem_RegionWipeOutside, "barButtonItem_RegionWipeOutside");
            this.barButtonItem_RegionWipeOutside.Enabled = false;
            this.barButtonItem_RegionWipeOutside.Id = 203;
            this.barButtonItem_RegionWipeOutside.Name = "barButtonItem_RegionWipeOutside";
            this.barButtonItem_RegionWipeOutside.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RegionWipeOutside_ItemClick);
           // 
           // barButtonItem_TransformRegion
           //
            resources.ApplyResources(this.barButtonItem_TransformRegion, "barButtonItem_TransformRegion");
            this.barButtonItem_TransformRegion.Id = 278;
            this.barButtonItem_TransformRegion.Name = "barButtonItem_TransformRegion";
            this.barButtonItem_TransformRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_TransformRegion_ItemClick);
           // 
           // barButtonItem_RotationRegion
           //
            resources.ApplyResources(this.barButtonItem_RotationRegion, "barButtonItem_RotationRegion");
            this.barButtonItem_RotationRegion.Id = 276;
            this.barButtonItem_RotationRegion.Name = "barButtonItem_RotationRegion";
            this.barButtonItem_RotationRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_RotationRegion_ItemClick);

            // barSubItem_AnnotationEdit
            // 
            resources.ApplyResources(this.barSubItem_AnnotationEdit, "barSubItem_AnnotationEdit");
            this.barSubItem_AnnotationEdit.Id = 3;
            this.barSubItem_AnnotationEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SelectAnnotation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_InputAnnotation,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ModifyAnnotationParameters,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_LinkString),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CutString)});
            this.barSubItem_AnnotationEdit.Name = "barSubItem_AnnotationEdit";
            // 
            // barButtonItem_SelectAnnotation
            // 
            resources.ApplyResources(this.barButtonItem_SelectAnnotation, "barButtonItem_SelectAnnotation");
            this.barButtonItem_SelectAnnotation.Id = 73;
            this.barButtonItem_SelectAnnotation.Name = "barButtonItem_SelectAnnotation";
            this.barButtonItem_SelectAnnotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SelectAnnotation_ItemClick);
            // 
            // barButtonItem_InputAnnotation
            // 
            resources.ApplyResources(this.barButtonItem_InputAnnotation, "barButtonItem_InputAnnotation");
            this.barButtonItem_InputAnnotation.Id = 74;
            this.barButtonItem_InputAnnotation.Name = "barButtonItem_InputAnnotation";
            this.barButtonItem_InputAnnotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_InputAnnotation_ItemClick);
            // 
            // barButtonItem_ModifyAnnotationParameters
            // 
            resources.ApplyResources(this.barButtonItem_ModifyAnnotationParameters, "barButtonItem_ModifyAnnotationParameters");
            this.barButtonItem_ModifyAnnotationParameters.Id = 75;
            this.barButtonItem_ModifyAnnotationParameters.Name = "barButtonItem_ModifyAnnotationParameters";
            this.barButtonItem_ModifyAnnotationParameters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ModifyAnnotationParameters_ItemClick);
            // 
            // barButtonItem_LinkString
            // 
            resources.ApplyResources(this.barButtonItem_LinkString, "barButtonItem_LinkString");
            this.barButtonItem_LinkString.Id = 204;
            this.barButtonItem_LinkString.Name = "barButtonItem_LinkString";
            this.barButtonItem_LinkString.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_LinkString_ItemClick);
            // 
            // barButtonItem_CutString
            // 
            resources.ApplyResources(this.barButtonItem_CutString, "barButtonItem_CutString");
            this.barButtonItem_CutString.Id = 205;
            this.barButtonItem_CutString.Name = "barButtonItem_CutString";
            this.barButtonItem_CutString.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CutString_ItemClick);
            // 
            // barSubItem_CommonEdit
            // 
            resources.ApplyResources(this.barSubItem_CommonEdit, "barSubItem_CommonEdit");
            this.barSubItem_CommonEdit.Id = 4;
            this.barSubItem_CommonEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveElement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CopyElement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DeleteElement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_CopyArray,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_ElementMirror)});
            this.barSubItem_CommonEdit.Name = "barSubItem_CommonEdit";
            // 
            // barButtonItem_MoveElement
            // 
            resources.ApplyResources(this.barButtonItem_MoveElement, "barButtonItem_MoveElement");
            this.barButtonItem_MoveElement.Id = 78;
            this.barButtonItem_MoveElement.Name = "barButtonItem_MoveElement";
            this.barButtonItem_MoveElement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveElement_ItemClick);
            // 
            // barButtonItem_CopyElement
            // 
            resources.ApplyResources(this.barButtonItem_CopyElement, "barButtonItem_CopyElement");
            this.barButtonItem_CopyElement.Id = 79;
            this.barButtonItem_CopyElement.Name = "barButtonItem_CopyElement";
            this.barButtonItem_CopyElement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CopyElement_ItemClick);
            // 
            // barButtonItem_DeleteElement
            // 
            resources.ApplyResources(this.barButtonItem_DeleteElement, "barButtonItem_DeleteElement");
            this.barButtonItem_DeleteElement.Id = 80;
            this.barButtonItem_DeleteElement.Name = "barButtonItem_DeleteElement";
            this.barButtonItem_DeleteElement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DeleteElement_ItemClick);
            // 
            // barButtonItem_CopyArray
            // 
            resources.ApplyResources(this.barButtonItem_CopyArray, "barButtonItem_CopyArray");
            this.barButtonItem_CopyArray.Id = 206;
            this.barButtonItem_CopyArray.Name = "barButtonItem_CopyArray";
            this.barButtonItem_CopyArray.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_CopyArray_ItemClick);
            // 
            // barSubItem_ElementMirror
            // 
            resources.ApplyResources(this.barSubItem_ElementMirror, "barSubItem_ElementMirror");
            this.barSubItem_ElementMirror.Id = 207;
            this.barSubItem_ElementMirror.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_SymmetryAxisMirror),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_OriginMirror)});
            this.barSubItem_ElementMirror.Name = "barSubItem_ElementMirror";
            // 
            // barButtonItem_SymmetryAxisMirror
            // 
            resources.ApplyResources(this.barButtonItem_SymmetryAxisMirror, "barButtonItem_SymmetryAxisMirror");
            this.barButtonItem_SymmetryAxisMirror.Id = 208;
            this.barButtonItem_SymmetryAxisMirror.Name = "barButtonItem_SymmetryAxisMirror";
            this.barButtonItem_SymmetryAxisMirror.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_SymmetryAxisMirror_ItemClick);
            // 
            // barButtonItem_OriginMirror
            // 
            resources.ApplyResources(this.barButtonItem_OriginMirror, "barButtonItem_OriginMirror");
            this.barButtonItem_OriginMirror.Id = 209;
            this.barButtonItem_OriginMirror.Name = "barButtonItem_OriginMirror";
            this.barButtonItem_OriginMirror.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OriginMirror_ItemClick);
            // 
            // barSubItem_Setting
            // 
            resources.ApplyResources(this.barSubItem_Setting, "barSubItem_Setting");
            this.barSubItem_Setting.Id = 256;
            this.barSubItem_Setting.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PositionFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PositonControlPoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ResetControlPoint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ParameterSetting, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ViewOption),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_SymbolDisplay),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_ShowGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ImportFromTTF)});
            this.barSubItem_Setting.Name = "barSubItem_Setting";
            // 
            // barButtonItem_MoveFrame
            // 
            resources.ApplyResources(this.barButtonItem_MoveFrame, "barButtonItem_MoveFrame");
            this.barButtonItem_MoveFrame.Id = 257;
            this.barButtonItem_MoveFrame.Name = "barButtonItem_MoveFrame";
            this.barButtonItem_MoveFrame.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveFrame_ItemClick);
            // 
            // barButtonItem_PositionFrame
            // 
            resources.ApplyResources(this.barButtonItem_PositionFrame, "barButtonItem_PositionFrame");
            this.barButtonItem_PositionFrame.Id = 258;
            this.barButtonItem_PositionFrame.Name = "barButtonItem_PositionFrame";
            this.barButtonItem_PositionFrame.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PositionFrame_ItemClick);
            // 
            // barButtonItem_PositonControlPoint
            // 
            resources.ApplyResources(this.barButtonItem_PositonControlPoint, "barButtonItem_PositonControlPoint");
            this.barButtonItem_PositonControlPoint.Id = 259;
            this.barButtonItem_PositonControlPoint.Name = "barButtonItem_PositonControlPoint";
            this.barButtonItem_PositonControlPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_PositonControlPoint_ItemClick);
            // 
            // barButtonItem_ResetControlPoint
            // 
            resources.ApplyResources(this.barButtonItem_ResetControlPoint, "barButtonItem_ResetControlPoint");
            this.barButtonItem_ResetControlPoint.Id = 260;
            this.barButtonItem_ResetControlPoint.Name = "barButtonItem_ResetControlPoint";
            this.barButtonItem_ResetControlPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ResetControlPoint_ItemClick);
            // 
            // barButtonItem_ParameterSetting
            // 
            resources.ApplyResources(this.barButtonItem_ParameterSetting, "barButtonItem_ParameterSetting");
            this.barButtonItem_ParameterSetting.Id = 261;
            this.barButtonItem_ParameterSetting.Name = "barButtonItem_ParameterSetting";
            this.barButtonItem_ParameterSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ParameterSetting_ItemClick);
            // 
            // barButtonItem_ViewOption
            // 
            resources.ApplyResources(this.barButtonItem_ViewOption, "barButtonItem_ViewOption");
            this.barButtonItem_ViewOption.Id = 262;
            this.barButtonItem_ViewOption.Name = "barButtonItem_ViewOption";
            this.barButtonItem_ViewOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ViewOption_ItemClick);
            // 
            // barCheckItem_SymbolDisplay
            // 
            resources.ApplyResources(this.barCheckItem_SymbolDisplay, "barCheckItem_SymbolDisplay");
            this.barCheckItem_SymbolDisplay.Id = 263;
            this.barCheckItem_SymbolDisplay.Name = "barCheckItem_SymbolDisplay";
            this.barCheckItem_SymbolDisplay.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_SymbolDisplay_CheckedChanged);
            // 
            // barCheckItem_ShowGrid
            // 
            resources.ApplyResources(this.barCheckItem_ShowGrid, "barCheckItem_ShowGrid");
            this.barCheckItem_ShowGrid.Checked = true;
            this.barCheckItem_ShowGrid.Id = 273;
            this.barCheckItem_ShowGrid.Name = "barCheckItem_ShowGrid";
            this.barCheckItem_ShowGrid.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_ShowGrid_CheckedChanged);

            // 
            // barButtonItem_ImportFromTTF
            // 
            resources.ApplyResources(this.barButtonItem_ImportFromTTF, "barButtonItem_ImportFromTTF");
            this.barButtonItem_ImportFromTTF.Id = 274;
            this.barButtonItem_ImportFromTTF.Name = "barButtonItem_ImportFromTTF";
            this.barButtonItem_ImportFromTTF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(importFromTTF_ItemClick);

            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem15
            // 
            resources.ApplyResources(this.barButtonItem15, "barButtonItem15");
            this.barButtonItem15.Id = 23;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barButtonItem_DelItem
            // 
            resources.ApplyResources(this.barButtonItem_DelItem, "barButtonItem_DelItem");
            this.barButtonItem_DelItem.Id = 149;
            this.barButtonItem_DelItem.Name = "barButtonItem_DelItem";
            this.barButtonItem_DelItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_DelItem_ItemClick);
            // 
            // barButtonItem134
            // 
            resources.ApplyResources(this.barButtonItem134, "barButtonItem134");
            this.barButtonItem134.Id = 252;
            this.barButtonItem134.Name = "barButtonItem134";
            // 
            // barButtonItem135
            // 
            resources.ApplyResources(this.barButtonItem135, "barButtonItem135");
            this.barButtonItem135.Id = 253;
            this.barButtonItem135.Name = "barButtonItem135";
            // 
            // barButtonItem_MoveUp
            // 
            resources.ApplyResources(this.barButtonItem_MoveUp, "barButtonItem_MoveUp");
            this.barButtonItem_MoveUp.Id = 264;
            this.barButtonItem_MoveUp.Name = "barButtonItem_MoveUp";
            this.barButtonItem_MoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveUp_ItemClick);
            // 
            // barButtonItem_MoveDown
            // 
            resources.ApplyResources(this.barButtonItem_MoveDown, "barButtonItem_MoveDown");
            this.barButtonItem_MoveDown.Id = 265;
            this.barButtonItem_MoveDown.Name = "barButtonItem_MoveDown";
            this.barButtonItem_MoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveDown_ItemClick);
            // 
            // barButtonItem_MoveTop
            // 
            resources.ApplyResources(this.barButtonItem_MoveTop, "barButtonItem_MoveTop");
            this.barButtonItem_MoveTop.Id = 266;
            this.barButtonItem_MoveTop.Name = "barButtonItem_MoveTop";
            this.barButtonItem_MoveTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveTop_ItemClick);
            // 
            // barButtonItem_MoveBottom
            // 
            resources.ApplyResources(this.barButtonItem_MoveBottom, "barButtonItem_MoveBottom");
            this.barButtonItem_MoveBottom.Id = 267;
            this.barButtonItem_MoveBottom.Name = "barButtonItem_MoveBottom";
            this.barButtonItem_MoveBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MoveBottom_ItemClick);
            // 
            // barButtonItem_Insert
            // 
            resources.ApplyResources(this.barButtonItem_Insert, "barButtonItem_Insert");
            this.barButtonItem_Insert.Id = 271;
            this.barButtonItem_Insert.Name = "barButtonItem_Insert";
            this.barButtonItem_Insert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItem_Insert_ItemClick);
            // 
            // barButtonItem_Del
            // 
            resources.ApplyResources(this.barButtonItem_Del, "barButtonItem_Del");
            this.barButtonItem_Del.Id = 272;
            this.barButtonItem_Del.Name = "barButtonItem_Del";
            this.barButtonItem_Del.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItem_Del_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_DelItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveUp,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MoveBottom)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barButtonItem44
            // 
            resources.ApplyResources(this.barButtonItem44, "barButtonItem44");
            this.barButtonItem44.Id = 61;
            this.barButtonItem44.Name = "barButtonItem44";
            // 
            // barButtonItem45
            // 
            resources.ApplyResources(this.barButtonItem45, "barButtonItem45");
            this.barButtonItem45.Id = 62;
            this.barButtonItem45.Name = "barButtonItem45";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Insert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Del)});
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";


            // 
            // SymbolEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;    
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SymbolEditForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SymbolEditForm_FormClosed);
            this.Load += new System.EventHandler(this.SymbolEditForm_Load);

            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SymbolEditForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTypeCBEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.penTypeCBEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
