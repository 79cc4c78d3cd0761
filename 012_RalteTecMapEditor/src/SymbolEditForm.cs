/*
 * Declares the state held by a DevExpress XtraForm partial class and releases its designer
 * container when the form is disposed. The fields fall into three groups. The first is toolbar,
 * menu, tree list and vertical grid controls organised around a BarManager. The second is a
 * MapControl with a Map, five MapLayer fields and feature class fields whose names parallel those
 * layers, plus three temporary classes. The third is editing state: symbol objects, library
 * references, flags and gray levels. Only dragImageIndex has an initializer, so the other
 * references stay null, bools false and ints 0 until other members assign them.
 */
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraVerticalGrid.Rows;

using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace;
using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpaceEngine;
using RalteTec.UI.Controls;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑器 窗体
    /// </summary>
    public partial class SymbolEditForm : DevExpress.XtraEditors.XtraForm
    {
        #region 数据成员

        /// <summary>
        /// Container for designer-created components. Dispose below releases it as one unit, and it
        /// stays null if nothing assigns it, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A DevExpress BarManager owns the bars and bar items of a form. The bars, buttons,
        /// sub-menus, edit items and popup menus declared below are the kinds of items such a
        /// manager holds.
        /// </summary>
        private BarManager barManager1;
        private Bar bar1;
        private Bar bar2;
        /// <summary>
        /// The four BarDockControl fields are the top, bottom, left and right docking areas a
        /// BarManager places its bars into. bar1 and bar2 are the two Bar fields that can dock
        /// there.
        /// </summary>
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PanelControl panelControl1;
        /// <summary>
        /// Tree list whose two TreeListColumn fields follow. Each column defines one value shown
        /// for every node.
        /// </summary>
        private TreeList treeList1;
        private TreeListColumn treeListColumn_ElementNo;
        private TreeListColumn treeListColumn_ElementType;
        private BarButtonItem barButtonItem_PickUpSymbol;
        private BarButtonItem barButtonItem_SaveSymbol;
        private BarButtonItem barButtonItem_ImportSimpleFeatureClass;
        private BarButtonItem barButtonItem_Undo;
        private BarButtonItem barButtonItem_Redo;
        /// <summary>
        /// BarSubItem fields are drop-down menus that group BarButtonItem commands. From here down
        /// the sub-items and buttons come in families for lines, regions, annotations and common
        /// editing.
        /// </summary>
        private BarSubItem barSubItem_LineEdit;
        private BarButtonItem barButtonItem_SelectLine;
        private BarButtonItem barButtonItem_BrokenLine;
        private BarButtonItem barButtonItem_SmoothCurve;
        private BarButtonItem barButtonItem_CenterRadiusArc;
        private BarButtonItem barButtonItem_CenterRadiusCircleLine;
        private BarSubItem barSubItem_CutLine;
        private BarSubItem barSubItem_IntersectionCut;
        private BarSubItem barSubItem_RegionEdit;
        private BarButtonItem barButtonItem_SelectRegion;
        private BarButtonItem barButtonItem_BrokenLineRegion;
        private BarButtonItem barButtonItem_SmoothCurveRegion;
        private BarButtonItem barButtonItem_CenterRadiusCircleRegion;
        private BarButtonItem barButtonItem_InscribedCircleRegion;
        private BarButtonItem barButtonItem_CircumCircleRegion;
        private BarSubItem barSubItem_AnnotationEdit;
        private BarButtonItem barButtonItem_SelectAnnotation;
        private BarButtonItem barButtonItem_InputAnnotation;
        private BarButtonItem barButtonItem_ModifyAnnotationParameters;
        private BarSubItem barSubItem_CommonEdit;
        private BarButtonItem barButtonItem_MoveElement;
        private BarButtonItem barButtonItem_CopyElement;
        private BarButtonItem barButtonItem_DeleteElement;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem_Format;
        private BarButtonItem barButtonItem_ResettingSpace;
        private BarButtonItem barButtonItem_Move;
        private BarButtonItem barButtonItem_Delete;
        private BarButtonItem barButtonItem_Clear;
        private BarButtonItem barButtonItem_Break;
        private BarButtonItem barButtonItem_NoBreak;
        private BarButtonItem barButtonItem_Scale;

        private BarButtonItem barButtonItem_CutGeneratrix;
        private BarButtonItem barButtonItem_UncutGeneratrix;
        private BarButtonItem barButtonItem_EntireMapAutoCut;
        /// <summary>
        /// Vertical grid in which each EditorRow field shows one value as a row. The RepositoryItem
        /// fields are the in-place editor settings that rows and bar edit items use.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl gridControl;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow colorEdit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow penEdit;
        /// <summary>
        /// A RepositoryItemPopupContainerEdit opens a PopupContainerControl as its drop-down.
        /// popupContainerControl1 is such a control, and colorSelectUserControl1 is declared beside
        /// it.
        /// </summary>
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private PopupContainerControl popupContainerControl1;
        private ColorSelectUserControl colorSelectUserControl1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem barButtonItem_SaveAs;
        private BarButtonItem barButtonItem_DelItem;
        /// <summary>
        /// Context menu; its items come from the same BarManager, as do those of popupMenu2 further
        /// down.
        /// </summary>
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem44;
        private BarButtonItem barButtonItem45;
        /// <summary>
        /// BarEditItem hosts an editor inside a bar. repositoryItemComboBox1 is a combo box
        /// repository item of the kind it can use.
        /// </summary>
        private BarEditItem barEditItem_Scale;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private BarSubItem barSubItem_Tool_InputLine;
        private BarButtonItem barButtonItem_Tool_BrokenLine;
        private BarButtonItem barButtonItem_Tool_SmoothCurve;
        private BarButtonItem barButtonItem_Tool_OrthogonalLine;
        private BarSubItem barSubItem_Tool_ArcLine;
        private BarButtonItem barButtonItem_Tool_ThreePointArc;
        private BarButtonItem barButtonItem_Tool_CenterRadiusArc;
        private BarButtonItem barButtonItem_Tool_RectangleLine;
        private BarButtonItem barButtonItem_Tool_ParallelogramLine;
        private BarSubItem barSubItem_Tool_Circle;
        private BarButtonItem barButtonItem_Tool_CenterRadiusCircleLine;
        private BarButtonItem barButtonItem_Tool_InscribedCircleLine;
        private BarButtonItem barButtonItem_Tool_CircumCircleLine;
        private BarButtonItem barButtonItem_Tool_EllipseLine;
        private BarButtonItem barButtonItem_Tool_DoubleLine;
        private BarButtonItem barButtonItem_Tool_OrthogonalRectangleLine;
        private BarButtonItem barButtonItem_Tool_ParallelLine;
        private BarSubItem barSubItem_Tool_InputRegion;
        private BarButtonItem barButtonItem_Tool_BrokenLineRegion;
        private BarButtonItem barButtonItem_Tool_SmoothCurveRegion;
        private BarButtonItem barButtonItem_Tool_OrthogonalLineRegion;
        private BarSubItem barSubItem_Tool_ArcRegion;
        private BarButtonItem barButtonItem_Tool_ThreePointArcRegion;
        private BarButtonItem barButtonItem_Tool_CenterRadiusArcRegion;
        private BarButtonItem barButtonItem_Tool_RectangleRegion;
        private BarButtonItem barButtonItem_Tool_ParallelogramRegion;
        private BarSubItem barSubItem_Tool_CircleRegion;
        private BarButtonItem barButtonItem_Tool_CenterRadiusCircleRegion;
        private BarButtonItem barButtonItem_Tool_InscribedCircleRegion;
        private BarButtonItem barButtonItem_Tool_CircumCircleRegion;
        private BarButtonItem barButtonItem_Tool_EllipseRegion;
        private BarButtonItem barButtonItem_Tool_InputLineTopoToRegion;
        private BarButtonItem barButtonItem_Tool_ManualTopologyRegion;
        private BarSubItem barSubItem_InputLine;
        private BarButtonItem barButtonItem_OrthogonalLine;
        private BarSubItem barSubItem_ArcLine;
        private BarButtonItem barButtonItem_ThreePointArc;
        private BarButtonItem barButtonItem_RectangleLine;
        private BarButtonItem barButtonItem_ParallelogramLine;
        private BarSubItem barSubItem_CircleLine;
        private BarButtonItem barButtonItem_InscribedCircleLine;
        private BarButtonItem barButtonItem_CircumCircleLine;
        private BarButtonItem barButtonItem_EllipseLine;
        private BarButtonItem barButtonItem_DoubleLine;
        private BarButtonItem barButtonItem_OrthogonalRectangleLine;
        private BarButtonItem barButtonItem_ParallelLine;

        private BarButtonItem barButtonItem_BluntingLineChamfer;
        private BarButtonItem barButtonItem_BluntingCorner;
        private BarButtonItem barButtonItem_LinkLine;
        private BarButtonItem barButtonItem_LengthenShortenLine;
        private BarButtonItem barButtonItem_LineNodeAdjustment;
        private BarButtonItem barButtonItem_AddPointToLine;
        private BarButtonItem barButtonItem_DeletePointOnLine;
        private BarButtonItem barButtonItem_MovePointOnLine;
        private BarButtonItem barButtonItem_RarefyLine;
        private BarButtonItem barButtonItem_SmoothLine;
        private BarSubItem barSubItem_InputRegion;
        private BarButtonItem barButtonItem_OrthogonalLineRegion;
        private BarSubItem barSubItem_ArcRegion;
        private BarButtonItem barButtonItem_ThreePointArcRegion;
        private BarButtonItem barButtonItem_CenterRadiusArcRegion;
        private BarButtonItem barButtonItem_RectangleRegion;
        private BarButtonItem barButtonItem_ParallelogramRegion;
        private BarSubItem barSubItem_CircleRegion;
        private BarButtonItem barButtonItem_EllipseRegion;
        private BarButtonItem barButtonItem_InputLineTopoToRegion;
        private BarButtonItem barButtonItem_ManualTopologyRegion;
        private BarButtonItem barButtonItem_DivideRegionbyLine;
        private BarButtonItem barButtonItem_DivideRegionbyDrawingLine;
        private BarButtonItem barButtonItem_UnionRegion;
        private BarButtonItem barButtonItem_ManualPickSubRegion;
        private BarButtonItem barButtonItem_RegionBoundaryMovePoint;
        private BarButtonItem barButtonItem_RegionBoundaryDeletePoint;
        private BarButtonItem barButtonItem_RegionBoundaryAddPoint;
        private BarButtonItem barButtonItem_RegionBoundarySimplify;
        private BarButtonItem barButtonItem_RegionBoundarySmooth;
        private BarButtonItem barButtonItem_TopologyRebuild;
        private BarButtonItem barButtonItem_RegionBoundarytoLine;
        private BarButtonItem barButtonItem_RegionWipe;
        private BarButtonItem barButtonItem_RegionWipeOutside;

        private BarButtonItem barButtonItem_LinkString;

        private BarButtonItem barButtonItem_CutString;

        private BarButtonItem barButtonItem_CopyArray;
        private BarSubItem barSubItem_ElementMirror;
        private BarButtonItem barButtonItem_SymmetryAxisMirror;
        private BarButtonItem barButtonItem_OriginMirror;
        private BarSubItem barSubItem_ExportToClass;
        private BarButtonItem barButtonItem_SaveAsLineData;
        private BarButtonItem barButtonItem_SaveAsRegionData;
        private BarButtonItem barButtonItem_SaveAsAnnotationData;

        /// <summary>
        /// Two combo box repository items and two EditorRow fields, paired by name, alongside
        /// colorEdit and penEdit above.
        /// </summary>
        private RepositoryItemComboBox colorTypeCBEdit;
        private RepositoryItemComboBox penTypeCBEdit;
        private EditorRow colorTypeEdit;
        private EditorRow penTypeEdit;
        private BarSubItem barSubItem_Setting;
        private BarButtonItem barButtonItem_MoveFrame;
        private BarButtonItem barButtonItem_PositionFrame;
        private BarButtonItem barButtonItem_PositonControlPoint;
        private BarButtonItem barButtonItem_ResetControlPoint;
        private BarButtonItem barButtonItem_ParameterSetting;
        private BarButtonItem barButtonItem134;
        private BarButtonItem barButtonItem135;
        private BarButtonItem barButtonItem_ViewOption;
        /// <summary>
        /// Unlike the BarButtonItem fields, a BarCheckItem keeps a checked state that toggles on
        /// each click. barCheckItem_ShowGrid below is the second such item.
        /// </summary>
        private BarCheckItem barCheckItem_SymbolDisplay;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarButtonItem barButtonItem_MoveUp;
        private BarButtonItem barButtonItem_MoveDown;
        private BarButtonItem barButtonItem_MoveTop;
        private BarButtonItem barButtonItem_MoveBottom;
        /// <summary>
        /// A SplitContainerControl divides its area into two panels. Two are declared: this one and
        /// splitContainerControl2 further down.
        /// </summary>
        private SplitContainerControl splitContainerControl1;
        /// <summary>
        /// The visual MapControl and the Map object are held as two separate references, so each
        /// must be assigned on its own.
        /// </summary>
        private MapControl mapCtrl;
        private Map map;
        /// <summary>
        /// Five MapLayer fields. Each has a class field of the same base name below: SFeatureCls
        /// for grid line, line, region and point, and AnnotationCls for annotation.
        /// </summary>
        private MapLayer gridLinLayer;
        private MapLayer annLayer;
        private MapLayer linLayer;
        private MapLayer regLayer;
        private MapLayer pntLayer;
        private SFeatureCls gridLinCls;
        private AnnotationCls annCls;
        private SFeatureCls linCls;
        private SFeatureCls regCls;
        private SFeatureCls pntCls;
        /// <summary>
        /// Three classes with the tmp prefix: one annotation class and two simple feature classes.
        /// Unlike the five above, none has a MapLayer field sharing its base name.
        /// </summary>
        private AnnotationCls tmpAnnCls;
        private SFeatureCls tmpLinCls;
        private SFeatureCls tmpRegCls;
        /// <summary>
        /// symbol is typed as VectorSymbol while orgSymbol is typed as Symbol. orgSymbol can
        /// therefore reference any type derived from Symbol, whereas symbol only accepts a
        /// VectorSymbol.
        /// </summary>
        private VectorSymbol symbol;
        private Symbol orgSymbol;
        /// <summary>
        /// References to a SystemLibrary and a SymbolLibrary; both are null until assigned, so code
        /// reading them needs them set first.
        /// </summary>
        private SystemLibrary sysLib;
        private SymbolLibrary symLib;
        /// <summary>
        /// isNewSymbol, dirty and bUpdating are plain bools with no initializer, so all three start
        /// false.
        /// </summary>
        private bool isNewSymbol;
        private OIDsListOper oidsOper;
        private bool dirty;
        private bool bUpdating;
        private Rect frmRect;       //符号编辑器窗体大小

        /// <summary>
        /// The three gray levels have no initializer, so each starts at 0 and all three are equal
        /// until assigned.
        /// </summary>
        private int grayNo0;        //没有被选中的绘图元素的灰度
        private int grayNo1;        //选中，但没有加入操作集的绘图元素的灰度
        private int grayNo2;        //加入操作集的元素的灰度

        /// <summary>
        /// Every zero-based index is 0 or more, so -1 means no image index is set, which a default
        /// of 0 could not express.
        /// </summary>
        private int dragImageIndex = -1;
        private BarButtonItem barButtonItem_ModifyLineParameters;
        private BarButtonItem barButtonItem_Insert;
        private BarButtonItem barButtonItem_Del;
        private PopupMenu popupMenu2;
        private SplitContainerControl splitContainerControl2;

        /// <summary>
        /// The three undo-state flags have no initializer and start false.
        /// </summary>
        private bool pntLayerReUndo;        //记录为撤销操作恢复状态时圆心图层是否被编辑的操作队列中的标志
        private bool gridLinLayerReUndo;    //记录为撤销操作恢复状态时空间线图层是否被编辑的操作队列中的标志
        private bool symbolLayersReUndo;    //记录为撤销操作恢复状态时绘图图层是否被编辑的操作队列中的标志
        private BarCheckItem barCheckItem_ShowGrid;
        private BarButtonItem barButtonItem_ImportFromTTF;
        private BarButtonItem barButtonItem_RotationLine;
        private BarButtonItem barButtonItem_RotationRegion;
        private BarButtonItem barButtonItem_TransformLine;
        private BarButtonItem barButtonItem_TransformRegion;
        /// <summary>
        /// Three RepositoryItemSpinEdit fields, which are numeric editors with up and down buttons.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit3;
        /// <summary>
        /// Field of type UpdateSymbolHandler. It is null until assigned, so anything invoking it
        /// needs it set first.
        /// </summary>
        private UpdateSymbolHandler updateSymbolHandler;

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false from the finalizer. Managed
            // components are released only in the first case, and the null check covers a form
            // whose container was never created.
            if (disposing && components != null)
            {
                // Disposing the container disposes each component that was added to it, so those
                // components need no separate Dispose calls here.
                components.Dispose();
            }
            // Called in every case and after the container, so the base XtraForm still releases
            // its own resources even when components is null or disposing is false.
            base.Dispose(disposing);
        }
    }
}
