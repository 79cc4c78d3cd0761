/*
 * Shows a dialog that lists the vector layers of the active map, lets the user pick a display
 * parameter from a tree, and groups the chosen layer's features by that parameter's value.
 * Choosing a layer rebuilds the parameter tree for its geometry type. Focusing a tree node scans
 * every record of the layer, asks the matching GetCertainParamValue overload for each record's
 * value, and fills the shared dataTable with one row per distinct value and a SelectSet of its
 * feature IDs. Focusing a grid row flashes that group on the map. A double-click or the context
 * menu passes the group's SelectSet to the parameter editor, and closing the form stops the
 * flashing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 属性检查窗口类
    /// </summary>
    public class GeoInfoCheck : DevExpress.XtraEditors.XtraForm
    {
        //地图控件
        private MapControl mapControl;
        //临时数据表
        private DataTable dataTable;

        /// <summary>
        /// Container for the components created with it, such as imageCollection1, barManager1 and
        /// popupMenu1. Dispose releases them through this container, so components added in the
        /// designer with this container need no separate cleanup.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Each item stores a MapLayer object as its value, so EditValue returns the layer itself.
        /// The handlers cast it to VectorLayer and stop early when the cast gives null.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl_Params;
        private DevExpress.XtraEditors.GroupControl groupControl_Results;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Refresh;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        /// <summary>
        /// Bound to dataTable in the constructor. Only the Value and ItemCount columns are defined
        /// for gridView1, so the IDList column is kept in the data but never displayed.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Value;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ItemCount;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Holds the parameter names for the current layer. A node's text can have the form
        /// "name：choice" with a full-width colon, and its depth matters. The focus handler splits
        /// that text and walks up to parent nodes to learn the parameter, the line mode or fill
        /// mode, and the sub-type.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// Receives the summary built in treeList1_FocusedNodeChanged: the total record count,
        /// followed by the count of features in the chosen mode, type or decoration when the
        /// focused node lies under one.
        /// </summary>
        private DevExpress.Utils.Frames.NotePanelEx notePanel_Tip;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The only link in popupMenu1. It calls ModifyParam, which works on the focused grid row
        /// and not on the row under the cursor.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ModifyParam;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1; 


        /// <summary>
        /// 初始化类实例
        /// </summary>
        /// <param name="mapControl">地图控件对象</param>
        public GeoInfoCheck(MapControl mapControl)
        {
            // Must run first, because every control used below is created there, including
            // imageCollection1, the grid and the combo's SelectedIndexChanged wiring that the last
            // step relies on.
            InitializeComponent();

            //初始化创建要素类型图标
            imageCollection1.Images.AddRange(new Image[]{ 
				RalteTec.Desktop.Resources.Png_SfClsPnt_16,
				RalteTec.Desktop.Resources.Png_SfClsLin_16,
				RalteTec.Desktop.Resources.Png_SfClsReg_16,
				RalteTec.Desktop.Resources.Png_ACls_16});

            //初始化设置菜单
            barButtonItem_ModifyParam.Glyph = RalteTec.Desktop.Resources.Png_AttributeModifyParam_16;

            //初始化数据表
            this.dataTable = new DataTable();
            // Added without a type, so Value is a string column. Each grouped value, whether a
            // number, a colour or a localized word, is stored as its string form. This is what
            // lets the sub-code search further down compare dr[0] as a string.
            this.dataTable.Columns.Add("Value");
            // Number of feature IDs collected for the value, copied from the ID list's Count when
            // the row is added.
            this.dataTable.Columns.Add("ItemCount", typeof(int));
            // Holds the SelectSet of the row's features. gridView1_FocusedRowChanged and
            // ModifyParam read it back by column index 2, so the order of these three columns must
            // stay as it is.
            this.dataTable.Columns.Add("IDList", typeof(SelectSet));
            // Binding the table once means later code only clears and adds rows. The grid follows
            // the table without being bound again.
            this.gridControl1.DataSource = this.dataTable;

            // Can be null. Each method here that uses the map control checks this field first.
            // With no map control the form still opens, but the layer list is empty and nothing
            // flashes.
            this.mapControl = mapControl;
            //枚举当前工作地图中的可检查的图层列表（矢量图层、专题图层、选中状态）
            if (this.mapControl != null)
            {
                // Only the active map is scanned. Top-level layers are visited by index, and
                // AppendCheckLayers expands group layers recursively.
                RalteTec.GeoMap.Map curMap = this.mapControl.ActiveMap;
                if (curMap != null)
                {
                    for (int i = 0; i < curMap.LayerCount; i++)
                    {
                        AppendCheckLayers(curMap[i]);
                    }

                    //设置默认选中项
                    if (this.imageComboBoxEdit1.Properties.Items.Count > 0)
                    {
                        // Setting the index raises SelectedIndexChanged, which builds the
                        // parameter tree for the first listed layer. With no checkable layers
                        // nothing is selected and the tree stays empty.
                        this.imageComboBoxEdit1.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 当前图层改变后，枚举出图层中图元的相应参数
        /// </summary>       
        private void imageComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //初始化
            this.treeList1.BeginUpdate();
            // The nodes are cleared before the layer is checked. A selection that is not a vector
            // layer therefore leaves an empty tree and no nodes from the previous layer.
            this.treeList1.ClearNodes();

            // The combo item's value is the layer object added in AppendCheckLayers, so the cast
            // restores it directly.
            VectorLayer layer = this.imageComboBoxEdit1.EditValue as VectorLayer;
            if (layer != null)
            {
                //根据不同图层类型展示对应的参数列表
                GeomType geomType = layer.GeometryType;
                // Each case adds root nodes with parent -1. A parameter that has sub-choices gets
                // children whose text is the parent's name, the full-width colon '：', and the
                // choice; treeList1_FocusedNodeChanged depends on this form. A geometry type
                // without a case leaves the tree empty.
                switch (geomType)
                {
                    case GeomType.PNT:
                        #region 点图层

                        //根据点图层类型加载对应的参数
                        this.treeList1.AppendNode(new object[] { Resources.String_PointSymbolNo }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_Height }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_Width }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_Angle }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_PointSymbolColor }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_VariableColor1 }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_VariableColor2 }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_PenWidth }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_VariablePenWidth1 }, -1);
                        this.treeList1.AppendNode(new object[] { Resources.String_VariablePenWidth2 }, -1);
                        // The overprint flag is the only point entry that is turned into a
                        // localized true/false string. The other point entries group by raw values
                        // from PntInfo.
                        this.treeList1.AppendNode(new object[] { Resources.String_OvprntOutPut }, -1);

                        #endregion
                        break;

                    case GeomType.LIN:
                        #region 线图层

                        //根据线图层类型加载对应的参数
                        this.treeList1.AppendNode(new object[] { Resources.String_OvprntOutPut }, -1);
                        // Root for line mode, at level 0. Its level-1 children name a mode after
                        // the colon, and every deeper node belongs to that mode. The focus handler
                        // finds the mode by climbing to the level-1 ancestor, so any new mode must
                        // be a direct child of this node.
                        TreeListNode mode = this.treeList1.AppendNode(new object[] { Resources.String_LineMode }, -1);
                        //普通线
                        //top
                        TreeListNode nodeGeneral = this.treeList1.AppendNode(new object[] { Resources.String_LineMode + "：" + Resources.String_GeneralMode }, mode);
                        //top.subs
                        this.treeList1.AppendNode(new object[] { Resources.String_LineType }, nodeGeneral); //线型混合
                        this.treeList1.AppendNode(new object[] { Resources.String_LineStyleID }, nodeGeneral); //线样式ID                        
                        this.treeList1.AppendNode(new object[] { Resources.String_LineColor }, nodeGeneral); //线样式色
                        this.treeList1.AppendNode(new object[] { Resources.String_VariableColor1 }, nodeGeneral); //变化色1
                        this.treeList1.AppendNode(new object[] { Resources.String_VariableColor2 }, nodeGeneral); //变化色2
                        this.treeList1.AppendNode(new object[] { Resources.String_LineWidth }, nodeGeneral); //线宽
                        this.treeList1.AppendNode(new object[] { Resources.String_VariableLineWidth1 }, nodeGeneral); //变化线宽1
                        this.treeList1.AppendNode(new object[] { Resources.String_VariableLineWidth2 }, nodeGeneral); //变化线宽2
                        this.treeList1.AppendNode(new object[] { Resources.String_LineHead }, nodeGeneral); //线头
                        this.treeList1.AppendNode(new object[] { Resources.String_Corner }, nodeGeneral); //拐交
                        this.treeList1.AppendNode(new object[] { Resources.String_LinAdjustMethod }, nodeGeneral); //拐角调整法
                        this.treeList1.AppendNode(new object[] { Resources.String_LineGenerateMethod }, nodeGeneral); //线样式生成方法
                        this.treeList1.AppendNode(new object[] { Resources.String_XFactor }, nodeGeneral); //X方向系数
                        this.treeList1.AppendNode(new object[] { Resources.String_YFactor }, nodeGeneral); //Y方向系数            

                        //专用符号线
                        //划线                    
                        TreeListNode nodeMark = this.treeList1.AppendNode(new object[] { Resources.String_LineMode + "：" + Resources.String_MarkLine }, mode);
                        // The mark-line entries reuse labels such as symbol ID, symbol colour,
                        // size and line width. The line getter reads these from the OutClr and
                        // OutPenW slots that the general mode uses for its variable colours and
                        // widths.
                        this.treeList1.AppendNode(new object[] { Resources.String_MarkMode }, nodeMark); //方式
                        this.treeList1.AppendNode(new object[] { Resources.String_LineStyleID }, nodeMark); //线样式ID
                        this.treeList1.AppendNode(new object[] { Resources.String_LineColor }, nodeMark); //线样式色
                        this.treeList1.AppendNode(new object[] { Resources.String_LineWidth }, nodeMark); //线宽
                        this.treeList1.AppendNode(new object[] { Resources.String_LineHead }, nodeMark); //线头
                        this.treeList1.AppendNode(new object[] { Resources.String_Corner }, nodeMark); //拐角
                        this.treeList1.AppendNode(new object[] { Resources.String_LinAdjustMethod }, nodeMark); //拐角调整法
                        this.treeList1.AppendNode(new object[] { Resources.String_LineGenerateMethod }, nodeMark); //线样式生成方法
                        this.treeList1.AppendNode(new object[] { Resources.String_XFactor }, nodeMark); //X方向系数
                        this.treeList1.AppendNode(new object[] { Resources.String_YFactor }, nodeMark); //Y方向系数
                        this.treeList1.AppendNode(new object[] { Resources.String_MarkPointSymbolID }, nodeMark); //符号id
                        this.treeList1.AppendNode(new object[] { Resources.String_PointSymbolColor }, nodeMark); //符号色
                        this.treeList1.AppendNode(new object[] { Resources.String_PointSymbolSize }, nodeMark); //大小
                        this.treeList1.AppendNode(new object[] { Resources.String_PointSymbolLineWidth }, nodeMark); //线宽

                        //渐变线
                        TreeListNode nodeGradual = this.treeList1.AppendNode(new object[] { Resources.String_LineMode + "：" + Resources.String_GradualLine }, mode);
                        this.treeList1.AppendNode(new object[] { Resources.String_LineColor }, nodeGradual); //线样式色
                        this.treeList1.AppendNode(new object[] { Resources.String_LinHeadWidth }, nodeGradual); //头宽
                        this.treeList1.AppendNode(new object[] { Resources.String_LinTailWidth }, nodeGradual); //尾宽
                        // Adds one more level. The line-type node at level 2 has children at level
                        // 3 that name the dashed or dotted variant, and their parameters sit at
                        // level 4. Level 4 is the only depth at which the focus handler reads a
                        // sub-type from the parent text.
                        TreeListNode nodeGradualType = this.treeList1.AppendNode(new object[] { Resources.String_LineType }, nodeGradual);
                        TreeListNode nodeGradualTypeDash = this.treeList1.AppendNode(new object[] { Resources.String_LineType + "：" + Resources.String_DashedLineGradual }, nodeGradualType);
                        this.treeList1.AppendNode(new object[] { Resources.String_FalseLinWidth }, nodeGradualTypeDash); //假线宽
                        this.treeList1.AppendNode(new object[] { Resources.String_TrueLinWidth }, nodeGradualTypeDash); //真线宽

                        TreeListNode nodeGradualTypeDot = this.treeList1.AppendNode(new object[] { Resources.String_LineType + "：" + Resources.String_DottedLineGradual }, nodeGradualType);
                        this.treeList1.AppendNode(new object[] { Resources.String_IntervalInPnts }, nodeGradualTypeDot); //间隔(点)

                        //电力线
                        TreeListNode nodeElectric = this.treeList1.AppendNode(new object[] { Resources.String_LineMode + "：" + Resources.String_ElectricLine }, mode);
                        this.treeList1.AppendNode(new object[] { Resources.String_LineType }, nodeElectric); //线型
                        this.treeList1.AppendNode(new object[] { Resources.String_LineColor }, nodeElectric); //颜色
                        this.treeList1.AppendNode(new object[] { Resources.String_LineWidth }, nodeElectric); //线宽
                        this.treeList1.AppendNode(new object[] { Resources.String_ControlPntStyle }, nodeElectric); //控制点类型
                        this.treeList1.AppendNode(new object[] { Resources.String_ControlPntRadius }, nodeElectric); //控制点半径
                        this.treeList1.AppendNode(new object[] { Resources.String_DecoratePntStyle }, nodeElectric); //装饰点类型
                        this.treeList1.AppendNode(new object[] { Resources.String_DecoratePntAngle }, nodeElectric); //装饰点角度
                        this.treeList1.AppendNode(new object[] { Resources.String_DecoratePntLength }, nodeElectric); //装饰点长度
                        this.treeList1.AppendNode(new object[] { Resources.String_DecoratePntsDistance }, nodeElectric); //装饰点间距
                        this.treeList1.AppendNode(new object[] { Resources.String_DisInDecAndCtrlPnts }, nodeElectric); //装饰点与控制点间隔
                        this.treeList1.AppendNode(new object[] { Resources.String_SymbolGap }, nodeElectric); //节点间隔
                        this.treeList1.AppendNode(new object[] { Resources.String_SymbolMinGap }, nodeElectric); //节点最小间隔

                        //箭线
                        TreeListNode nodeArraw = this.treeList1.AppendNode(new object[] { Resources.String_LineMode + "：" + Resources.String_ArrowLine }, mode);
                        this.treeList1.AppendNode(new object[] { Resources.String_LineColor }, nodeArraw); //颜色
                        this.treeList1.AppendNode(new object[] { Resources.String_LinTailStyle }, nodeArraw); //尾巴类型
                        this.treeList1.AppendNode(new object[] { Resources.String_ArrowWidthZoomScale }, nodeArraw); //箭头宽度比
                        this.treeList1.AppendNode(new object[] { Resources.String_ArrowLenZoomScale }, nodeArraw); //箭头长度比
                        // The arrow line-type node follows the gradual layout. Level-3 variants
                        // (equal width, gradual, three-section) hold level-4 width and ratio
                        // entries that count only arrows of that variant.
                        TreeListNode nodeArrawType = this.treeList1.AppendNode(new object[] { Resources.String_LineType }, nodeArraw); //线型
                        TreeListNode nodeArrawTypeEqual = this.treeList1.AppendNode(new object[] { Resources.String_LineType + "：" + Resources.String_EqualWidth }, nodeArrawType);
                        this.treeList1.AppendNode(new object[] { Resources.String_LineWidth }, nodeArrawTypeEqual); //线宽

                        TreeListNode nodeArrawTypeProcess = this.treeList1.AppendNode(new object[] { Resources.String_LineType + "：" + Resources.String_GradualLine }, nodeArrawType);
                        this.treeList1.AppendNode(new object[] { Resources.String_LinHeadWidth }, nodeArrawTypeProcess); //头宽
                        this.treeList1.AppendNode(new object[] { Resources.String_LinTailWidth }, nodeArrawTypeProcess); //尾宽

                        // The three-section variant lists head, body and tail widths plus their
                        // length ratios. In the arrow branch of the line getter these map to
                        // OutPenW slots 0, 1 and 2 and to the three ratio fields.
                        TreeListNode nodeArrawTypeLinearGradual = this.treeList1.AppendNode(new object[] { Resources.String_LineType + "：" + Resources.String_ThreeSection }, nodeArrawType);
                        this.treeList1.AppendNode(new object[] { Resources.String_LinHeadWidth }, nodeArrawTypeLinearGradual); //头宽
                        this.treeList1.AppendNode(new object[] { Resources.String_LinBodyWidth }, nodeArrawTypeLinearGradual); //体宽
                        this.treeList1.AppendNode(new object[] { Resources.String_LinTailWidth }, nodeArrawTypeLinearGradual); //尾宽
                        this.treeList1.AppendNode(new object[] { Resources.String_LinHeadLenScale }, nodeArrawTypeLinearGradual); //头长比
                        this.treeList1.AppendNode(new object[] { Resources.String_LinBodyLenScale }, nodeArrawTypeLinearGradual); //体长比
                        this.treeList1.AppendNode(new object[] { Resources.String_LinTailLenScale }, nodeArrawTypeLinearGradual); //尾长比
                        #endregion
                        break;

                    case GeomType.REG:
                        #region 面图层

                        //根据面图层类型加载对应的参数
                        this.treeList1.AppendNode(new object[] { Resources.String_Transparency }, -1); //透明度
                        // Fill-mode root. Its level-1 children name a fill mode and their level-2
                        // children are that mode's parameters. The focus handler reads the owning
                        // mode from a level-2 node's direct parent.
                        TreeListNode nodeRegion = this.treeList1.AppendNode(new object[] { Resources.String_FillMode }, -1);
                        //普通渐变 
                        TreeListNode nodeRegionGeneralGrad = this.treeList1.AppendNode(new object[] { Resources.String_FillMode + "：" + Resources.String_CommonGradient }, nodeRegion);
                        this.treeList1.AppendNode(new object[] { Resources.String_FillColor }, nodeRegionGeneralGrad); //填充色
                        this.treeList1.AppendNode(new object[] { Resources.String_PatternID }, nodeRegionGeneralGrad); //图案ID
                        this.treeList1.AppendNode(new object[] { Resources.String_PatternColor }, nodeRegionGeneralGrad); //图案色
                        this.treeList1.AppendNode(new object[] { Resources.String_PatternSize }, nodeRegionGeneralGrad); //图案大小
                        this.treeList1.AppendNode(new object[] { Resources.String_PatternAngle }, nodeRegionGeneralGrad); //图案角度
                        this.treeList1.AppendNode(new object[] { Resources.String_PatternPenWidth }, nodeRegionGeneralGrad); //线宽
                        //线性渐变(色)            
                        TreeListNode nodeRegionLinearGrad = this.treeList1.AppendNode(new object[] { Resources.String_FillMode + "：" + Resources.String_LinearGradient }, nodeRegion);
                        this.treeList1.AppendNode(new object[] { Resources.String_StartColor }, nodeRegionLinearGrad); //起始色
                        this.treeList1.AppendNode(new object[] { Resources.String_EndColor }, nodeRegionLinearGrad); //终止色
                        this.treeList1.AppendNode(new object[] { Resources.String_GradientAngle }, nodeRegionLinearGrad); //角度
                        //矩形渐变(色)
                        TreeListNode nodeRegionRectGrad = this.treeList1.AppendNode(new object[] { Resources.String_FillMode + "：" + Resources.String_RectangularGradient }, nodeRegion);
                        this.treeList1.AppendNode(new object[] { Resources.String_StartColor }, nodeRegionRectGrad); //起始色
                        this.treeList1.AppendNode(new object[] { Resources.String_EndColor }, nodeRegionRectGrad); //终止色
                        this.treeList1.AppendNode(new object[] { Resources.String_GradientAngle }, nodeRegionRectGrad); //角度
                        //圆形渐变(色)
                        TreeListNode nodeRegionCircleGrad = this.treeList1.AppendNode(new object[] { Resources.String_FillMode + "：" + Resources.String_CircleGradient }, nodeRegion);
                        this.treeList1.AppendNode(new object[] { Resources.String_StartColor }, nodeRegionCircleGrad); //起始色
                        this.treeList1.AppendNode(new object[] { Resources.String_EndColor }, nodeRegionCircleGrad); //终止色
                        #endregion
                        break;

                    case GeomType.ANNO:
                        #region 文本注记

                        // Text annotation parameters are mostly flat root nodes that the
                        // annotation getter reads for every text annotation. Only the
                        // background-or-contour entry below has sub-choices.
                        this.treeList1.AppendNode(new object[] { Resources.String_Font }, -1); //字体
                        this.treeList1.AppendNode(new object[] { Resources.String_FontStyle }, -1); //字形
                        this.treeList1.AppendNode(new object[] { Resources.String_Height }, -1); //高度
                        this.treeList1.AppendNode(new object[] { Resources.String_Width }, -1); //宽度
                        this.treeList1.AppendNode(new object[] { Resources.String_Color }, -1); //颜色
                        this.treeList1.AppendNode(new object[] { Resources.String_CharSpace }, -1); //横向间隔
                        this.treeList1.AppendNode(new object[] { Resources.String_RotationAngle }, -1); //旋转角
                        this.treeList1.AppendNode(new object[] { Resources.String_HorizontalAlign }, -1); //严格水平
                        this.treeList1.AppendNode(new object[] { Resources.String_Bold }, -1); //加粗
                        this.treeList1.AppendNode(new object[] { Resources.String_Hollow }, -1); //空心
                        this.treeList1.AppendNode(new object[] { Resources.String_Underline }, -1); //下划线
                        this.treeList1.AppendNode(new object[] { Resources.String_DeleteLine }, -1); //删除线
                        this.treeList1.AppendNode(new object[] { Resources.String_Shadow }, -1); //阴影           

                        // Background-or-contour root. As with fill modes, the level-2 entries
                        // learn whether they belong to the background or the contour choice from
                        // their parent's text.
                        TreeListNode backOrContour = this.treeList1.AppendNode(new object[] { Resources.String_BackgroundOrContour }, -1);
                        //背景
                        TreeListNode backGround = this.treeList1.AppendNode(new object[] { Resources.String_BackgroundOrContour + "：" + Resources.String_Background }, backOrContour);
                        this.treeList1.AppendNode(new object[] { Resources.String_BackgroundColor }, backGround); //背景色
                        this.treeList1.AppendNode(new object[] { Resources.String_BackgroundExp }, backGround); //背景扩充

                        //轮廓
                        TreeListNode contour = this.treeList1.AppendNode(new object[] { Resources.String_BackgroundOrContour + "：" + Resources.String_Contour }, backOrContour);
                        this.treeList1.AppendNode(new object[] { Resources.String_ContourColor }, contour); //轮廓色
                        this.treeList1.AppendNode(new object[] { Resources.String_ContourWidth }, contour); //轮廓线宽
                        #endregion
                        break;
                }
            }
            // Pairs with BeginUpdate so the tree redraws once after all nodes exist. It runs on
            // every path, including when no vector layer is selected.
            this.treeList1.EndUpdate();
        }

        /// <summary>
        /// 树节点改变后，枚举符合当前参数的图元列表,并展示到列表中
        /// </summary>       
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Rows are cleared first. A node that yields no values, a missing layer or a null node
            // therefore leaves an empty grid rather than old results.
            this.dataTable.Rows.Clear();

            VectorLayer layer = this.imageComboBoxEdit1.EditValue as VectorLayer;
            if (layer != null)
            {
                string resultTip = "";
                string subCode = "";
                // The layer's data must be an IVectorCls; otherwise only the rows are cleared and
                // the summary keeps its previous text.
                IVectorCls qryClass = layer.GetData() as IVectorCls;
                if (qryClass != null && e.Node != null)
                {
                    // Starts the summary with the class's total record count. The branches below
                    // add lines for mode, type or decoration counts.
                    resultTip = Resources.String_LayerItemsCount + qryClass.Count.ToString();
                    QueryDef qd = new QueryDef();
                    qd.CursorType = SetCursorType.STATIC;
                    // Each geometry branch below walks this record set from MoveFirst to IsEOF, so
                    // each focus change or refresh scans the whole result again.
                    RecordSet rs = qryClass.Select(qd);

                    if (rs != null)
                    {
                        //根据当前节点提取要素类型和子类项(形如(线宽：0.105)，这样的内容必须被分解出来才能和矢量类型项(0.105)进行两两循环比对)
                        string eventkey = e.Node[0] as string;
                        // Splits on the full-width colon '：', not the ASCII ':'. Example: a node
                        // built as String_LineMode + "：" + String_GeneralMode gives eventkey
                        // String_LineMode and subCode String_GeneralMode. Features are then
                        // grouped by mode name and the general-mode row is focused at the end.
                        // Text without the colon, or with it at index 0, is used whole as the key
                        // and subCode stays empty.
                        int sepIndex = eventkey.IndexOf('：');
                        if (sepIndex > 0)
                        {
                            subCode = eventkey.Substring(sepIndex + 1);
                            eventkey = eventkey.Substring(0, sepIndex);
                        }

                        //枚举记录集中符合要求的参数值
                        Dictionary<object, List<long>> dicParam = new Dictionary<object, List<long>>();
                        GeomType geomType = layer.GeometryType;
                        switch (geomType)
                        {
                            case GeomType.PNT:
                                #region 点类型
                                // Rewinds before the walk. The getter returns null for records
                                // whose Info is not PntInfo and for unknown parameter names, and
                                // those records are skipped.
                                rs.MoveFirst();
                                while (!rs.IsEOF)
                                {
                                    object value = GetCertainParamValue(rs.Info as PntInfo, eventkey);
                                    if (value != null)
                                    {
                                        if (!dicParam.ContainsKey(value))
                                        {
                                            dicParam.Add(value, new List<long>());
                                        }
                                        List<long> idList = dicParam[value];
                                        // IDs are appended in record order. A value's first
                                        // occurrence creates the list and later records only
                                        // extend it.
                                        idList.Add(rs.CurrentID);
                                    }
                                    rs.MoveNext();
                                }
                                #endregion
                                break;

                            case GeomType.LIN:
                                #region 线类型
                                string strLinStyID = "";
                                string strLinType = "";
                                // Nodes at level 2 or deeper lie under a specific line mode, so
                                // the mode name is read from their level-1 ancestor. Root and
                                // level-1 nodes leave both strings empty.
                                if (e.Node.Level >= 2)
                                {
                                    TreeListNode parentNode = e.Node.ParentNode;
                                    // Example: a dashed false-width node is at level 4. The walk
                                    // passes its level-3 parent and the level-2 line-type node and
                                    // stops at the level-1 gradual-mode node, whose suffix becomes
                                    // strLinStyID.
                                    while (parentNode.Level > 1)
                                    {
                                        parentNode = parentNode.ParentNode;
                                    }
                                    strLinStyID = parentNode[0] as string;
                                    sepIndex = strLinStyID.IndexOf('：');
                                    if (sepIndex > 0)
                                    {
                                        strLinStyID = strLinStyID.Substring(sepIndex + 1);
                                    }

                                    // Only level-4 nodes sit under a line-type variant, so the
                                    // variant name comes from the direct parent. A level-3 variant
                                    // node is handled by grouping on line type and focusing its
                                    // own subCode.
                                    if (e.Node.Level == 4)
                                    {
                                        strLinType = e.Node.ParentNode[0] as string;
                                        sepIndex = strLinType.IndexOf('：');
                                        if (sepIndex > 0)
                                        {
                                            strLinType = strLinType.Substring(sepIndex + 1);
                                        }
                                    }
                                }

                                // Turns the localized names back into the LineStyle value and the
                                // numeric sub-type that the line getter compares with each record.
                                // Empty strings are passed when the node gave no mode or type.
                                LineStyle style = LanguageConvert.LineStyleConvert(strLinStyID);
                                int speType = LanguageConvert.SpecificLinTypeConvert(strLinType);
                                // countNoneType counts lines whose style equals the chosen mode.
                                // countIsType counts those that also match the chosen sub-type.
                                // The getter increments both by reference, and both feed the
                                // summary below.
                                int countNoneType = 0;
                                int countIsType = 0;

                                rs.MoveFirst();
                                while (!rs.IsEOF)
                                {                                    
                                    // Passing both counters by reference lets one pass over the
                                    // records fill the grid and the summary together.
                                    object value = GetCertainParamValue(rs.Info as LinInfo, eventkey, style, speType, ref countNoneType, ref countIsType);                                                                       
                                    if (value != null)
                                    {
                                        if (!dicParam.ContainsKey(value))
                                        {
                                            dicParam.Add(value, new List<long>());
                                        }
                                        List<long> idList = dicParam[value];
                                        idList.Add(rs.CurrentID);                                        
                                    }
                                    rs.MoveNext();
                                }

                                // The mode count is shown only when a mode name was derived, that
                                // is, for nodes at level 2 or deeper.
                                if (strLinStyID != "")
                                {
                                    resultTip += "\r\n" + Resources.String_LineMode + "=" + strLinStyID + " " + Resources.String_ItemsCount + countNoneType.ToString();
                                }
                                    
                                // The type count is shown only for level-4 nodes, the only ones
                                // for which strLinType is set.
                                if (strLinType != "")
                                {
                                    resultTip += "\r\n" + Resources.String_LineType + "=" + strLinType + " " + Resources.String_ItemsCount + countIsType.ToString();
                                }
                                #endregion
                                break;

                            case GeomType.REG:
                                #region 面类型
                                string strFillMode = "";
                                // Only level-2 nodes belong to a fill mode. Level-1 nodes group by
                                // fill-mode name and mark their own mode through subCode.
                                if (e.Node.Level == 2)
                                {
                                    strFillMode = e.Node.ParentNode[0] as string;
                                    sepIndex = strFillMode.IndexOf('：');
                                    if (sepIndex > 0)
                                    {
                                        strFillMode = strFillMode.Substring(sepIndex + 1);
                                    }
                                }
                                
                                // Example: with 10 regions of which 4 use the chosen fill mode,
                                // asking for that mode's end colour leaves countIsMode at 4 and
                                // groups only those 4 regions. Fill mode and transparency are
                                // grouped over all 10.
                                int regFillMode = LanguageConvert.RegPatFillModeConvert(strFillMode);
                                int countIsMode = 0;

                                rs.MoveFirst();
                                while (!rs.IsEOF)
                                {                                    
                                    // rs.Info cast to RegInfo can give null, in which case the
                                    // getter returns null and the record is skipped without being
                                    // counted.
                                    object value = GetCertainParamValue(rs.Info as RegInfo, eventkey, regFillMode, ref countIsMode);                                   
                                    if (value != null)
                                    {
                                        if (!dicParam.ContainsKey(value))
                                        {
                                            dicParam.Add(value, new List<long>());
                                        }
                                        List<long> idList = dicParam[value];
                                        idList.Add(rs.CurrentID);
                                    }                                    
                                    rs.MoveNext();
                                }
                                // The fill-mode count is added to the summary only for level-2
                                // nodes, where a mode was taken from the parent.
                                if (strFillMode != "")
                                {
                                    resultTip += "\r\n" + Resources.String_FillMode + "=" + strFillMode + " " + Resources.String_ItemsCount + countIsMode.ToString();
                                }
                                #endregion
                                break;

                            case GeomType.ANNO:
                                #region 文本注记类型
                                string strBgOrContour = "";
                                // Level-2 nodes take the background or contour choice from their
                                // parent's suffix. At other levels the string stays empty.
                                if (e.Node.Level == 2)
                                {
                                    strBgOrContour = e.Node.ParentNode[0] as string;
                                    sepIndex = strBgOrContour.IndexOf('：');
                                    if (sepIndex > 0)
                                    {
                                        strBgOrContour = strBgOrContour.Substring(sepIndex + 1);
                                    }
                                }

                                // The result is compared in the annotation getter with the code it
                                // derives for each annotation: 0 for neither, 1 for background, 2
                                // for contour.
                                int annBgOrContour = LanguageConvert.BGOrContourConvert(strBgOrContour);
                                FontLibrary fontLib = null;
                                // The font library is fetched only when fonts are requested. The
                                // getter can then show font names instead of font numbers.
                                if (eventkey == Resources.String_Font)
                                {
                                    fontLib = layer.SysLibrary.GetFontLibrary();
                                }
                                int countTextAnn = 0;
                                int countIsBgOrContour = 0;

                                rs.MoveFirst();
                                while (!rs.IsEOF)
                                {
                                    // Records whose geometry is not TextAnno are neither counted
                                    // nor grouped. countTextAnn can therefore be lower than the
                                    // total record count shown above.
                                    TextAnno textAnn = rs.Geometry as TextAnno;
                                    if (textAnn != null)
                                    {
                                        countTextAnn++;
                                        object value = GetCertainParamValue(textAnn, eventkey, annBgOrContour, fontLib, ref countIsBgOrContour);
                                        if (value != null)
                                        {
                                            if (!dicParam.ContainsKey(value))
                                            {
                                                dicParam.Add(value, new List<long>());
                                            }
                                            List<long> idList = dicParam[value];
                                            idList.Add(rs.CurrentID);
                                        }
                                    }
                                    rs.MoveNext();
                                }

                                // The text-annotation count is always added to the summary for
                                // annotation layers, whatever node is focused.
                                resultTip += "\r\n" + Resources.String_TextAnnCount + "：" + countTextAnn.ToString();
                                if (strBgOrContour != "")
                                {
                                    resultTip += "\r\n" + Resources.String_BackgroundOrContour + "=" + strBgOrContour + " " + Resources.String_ItemsCount + countIsBgOrContour.ToString();
                                }
                                #endregion
                                break;
                        }

                        //填充数据表
                        foreach (object key in dicParam.Keys)
                        {
                            List<long> ids = dicParam[key];
                            // A fresh SelectSet for each row ties the layer to that group's IDs.
                            // Flashing and the parameter editor later work on this set.
                            SelectSet ssret = new SelectSet();
                            ssret.Append(layer, ids);
                            // The key is converted to the string Value column here, so values that
                            // differ only in type but print alike show as identical text in
                            // separate rows.
                            this.dataTable.Rows.Add(new object[] { key, ids.Count, ssret });
                        }

                        //如果存在定位参数，则将其对应项到选中并闪烁
                        if (subCode != "")
                        {
                            // Looks for the row whose string value equals the suffix taken from
                            // the focused node, and uses the loop index as the row handle passed
                            // to GetDataRow.
                            for (int index = 0; index < this.dataTable.Rows.Count; index++)
                            {
                                DataRow dr = this.gridView1.GetDataRow(index);
                                if (dr != null && dr[0] as string == subCode)
                                {
                                    // Focusing the matching row raises FocusedRowChanged, which
                                    // flashes the features of the chosen mode or variant. The loop
                                    // stops at the first match.
                                    this.gridView1.FocusedRowHandle = index;
                                    break;
                                }
                            }
                        }

                        // The summary is written only after a record set was obtained. If Select
                        // gave null, the previous text remains.
                        this.notePanel_Tip.Text = resultTip;
                        // The record set is disposed once its IDs and values have been copied into
                        // the table.
                        rs.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 列表需要展示的焦点行改变后，闪烁对应要素列表中的图元
        /// </summary>        
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            //利用选择集列表闪烁展示
            if (this.mapControl != null)
            {
                // Column 2 is IDList. A missing row or a value that is not a SelectSet causes
                // nothing to flash.
                DataRow dr = this.gridView1.GetDataRow(e.FocusedRowHandle);
                if (dr != null && dr[2] is SelectSet)
                {
                    // The flash runs until another row starts a new one or the form closes and
                    // calls EndFlash.
                    FlashSelectSet.StartFlash(this.mapControl, dr[2] as SelectSet);
                }
            }
        }

        /// <summary>
        /// 列表需要展示的焦点行改变后，鼠标双击列表，修改对应行的参数
        /// </summary>
        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-testing the click point ensures only double-clicks on a data row open the
            // editor. Clicks on headers or on empty grid space do nothing.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView1.CalcHitInfo(e.Location);
            if (hitInfo != null && hitInfo.IsValid && hitInfo.InRow)
            {
                // ModifyParam reads the focused row, not hitInfo's row handle.
                this.ModifyParam();
            }
        }

        /// <summary>
        /// 行指示器的索引值重写
        /// </summary> 
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Row handles start at 0, so the indicator shows numbers from 1: handle 0 is drawn
                // as 1 and handle 9 as 10. Negative handles keep their default text.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 鼠标弹起后，弹出右键菜单
        /// </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu. Other buttons fall through with no effect.
            if (e.Button == MouseButtons.Right)
            {
                //先确保当前有行选中
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo HitInfo = this.gridView1.CalcHitInfo(e.Location);
                // The menu is offered only over a valid row, so an empty grid never shows it.
                if (HitInfo != null && HitInfo.IsValid && HitInfo.InRow)
                {
                    DataRow dr = gridView1.GetDataRow(HitInfo.RowHandle);
                    if (dr != null)
                    {
                        // The click point is in grid coordinates, so it is converted to screen
                        // coordinates before the popup is placed.
                        this.popupMenu1.ShowPopup(this.gridControl1.PointToScreen(e.Location));
                    }
                }
            }
        }

        /// <summary>
        /// 右键菜单中【修改】点击后，修改对应行的参数
        /// </summary>
        private void barButtonItem_ModifyParam_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ModifyParam();
        }

        /// <summary>
        /// 列表刷新按钮事件
        /// </summary>
        private void simpleButton_Refresh_Click(object sender, EventArgs e)
        {
            // Runs the scan again for the focused node with new event arguments, so the grid
            // reflects the layer's current records. The layer list and the tree are not rebuilt.
            // With no focused node, the grid is only cleared.
            this.treeList1_FocusedNodeChanged(this.treeList1, new DevExpress.XtraTreeList.FocusedNodeChangedEventArgs(null, treeList1.FocusedNode));
        }

        /// <summary>
        /// 窗口关闭前，结束闪烁要素
        /// </summary>
        private void GeoInfoCheck_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.mapControl != null)
            {
                // Stops any flash started from gridView1_FocusedRowChanged, so the map does not
                // keep flashing after the form has closed.
                this.mapControl.EndFlash();
            }
        }

        #region 辅助函数

        /// <summary>
        /// 添加矢量可检查图层
        /// </summary>        
        private void AppendCheckLayers(MapLayer layer)
        {
            // Only vector layers in the NORMAL or NOSRCNORMAL state are listed. Other states are
            // skipped without notice.
            if (layer is VectorLayer)
            {
                if (layer.State == RalteTec.GeoMap.LayerState.NORMAL || layer.State == RalteTec.GeoMap.LayerState.NOSRCNORMAL)
                {
                    // Indices 0 to 3 follow the order in which the constructor appends the point,
                    // line, region and annotation icons. Other geometry types keep -1.
                    int iconIndex = -1; //-1表示未知要素类型                    
                    switch ((layer as VectorLayer).GeometryType)
                    {
                        case GeomType.PNT:
                            iconIndex = 0;
                            break;
                        case GeomType.LIN:
                            iconIndex = 1;
                            break;
                        case GeomType.REG:
                            iconIndex = 2;
                            break;
                        case GeomType.ANNO:
                            iconIndex = 3;
                            break;
                    }
                    // The item text is the layer name and its value is the layer object, which the
                    // handlers read back through EditValue. Layers with the same name become
                    // separate items.
                    this.imageComboBoxEdit1.Properties.Items.Add(new ImageComboBoxItem(layer.Name, layer, iconIndex));
                }
            }
            else if (layer is GroupLayer)
            {
                GroupLayer group = layer as GroupLayer;
                // Group layers are walked recursively. Layers nested at any depth appear in
                // depth-first order, and the group itself is not listed.
                for (int i = 0; i < group.Count; i++)
                {
                    this.AppendCheckLayers(group[i]);
                }
            }
        }

        /// <summary>
        /// 获取点图层指定参数的值
        /// </summary>
        /// <param name="pntInfo">点信息对象</param>
        /// <param name="paramName">参数名</param>
        /// <returns>object 参数值</returns>
        private object GetCertainParamValue(PntInfo pntInfo, string paramName)
        {
            // Returns null when the info is null, the name is empty, or the name matches no point
            // parameter. Such records are left out of the grid.
            object obj = null;
            if (pntInfo != null && !string.IsNullOrEmpty(paramName))
            {
                if (paramName == Resources.String_PointSymbolNo)
                {
                    obj = pntInfo.SymID;
                }
                else if (paramName == Resources.String_Height)
                {
                    obj = pntInfo.Height;
                }
                else if (paramName == Resources.String_Width)
                {
                    obj = pntInfo.Width;
                }
                else if (paramName == Resources.String_Angle)
                {
                    obj = pntInfo.Angle;
                }
                else if (paramName == Resources.String_PointSymbolColor)
                {
                    // The point colour and the two variable colours are slots 0, 1 and 2 of
                    // OutClr.
                    obj = pntInfo.OutClr[0];
                }
                else if (paramName == Resources.String_VariableColor1)
                {
                    obj = pntInfo.OutClr[1];
                }
                else if (paramName == Resources.String_VariableColor2)
                {
                    obj = pntInfo.OutClr[2];
                }
                else if (paramName == Resources.String_PenWidth)
                {
                    // The pen widths use slots 0, 1 and 2 of OutPenW, in the same order as the
                    // colours.
                    obj = pntInfo.OutPenW[0];
                }
                else if (paramName == Resources.String_VariablePenWidth1)
                {
                    obj = pntInfo.OutPenW[1];
                }
                else if (paramName == Resources.String_VariablePenWidth2)
                {
                    obj = pntInfo.OutPenW[2];
                }
                else if (paramName == Resources.String_OvprntOutPut)
                {
                    // The flag is turned into the localized true/false string, so it groups and
                    // displays as text.
                    obj = pntInfo.Ovprnt ? Resources.String_True : Resources.String_False;
                }
            }
            return obj;
        }

        /// <summary>
        /// 获取线图层指定参数的值
        /// </summary>        
        private object GetCertainParamValue(LinInfo linInfo, string paramName, LineStyle linStyle, int linType, ref int styleCount, ref int typeCount)
        {
            object obj = null;
            // A null info or an empty name returns null before any counter changes, so such
            // records are neither counted nor grouped.
            if (linInfo != null && !string.IsNullOrEmpty(paramName))
            {
                // Line mode and overprint are read for every line whatever the chosen mode. All
                // other parameters count and group only lines whose LinStyle equals linStyle.
                if (paramName == Resources.String_LineMode)
                {
                    string mode = LanguageConvert.LineStyleConvert(linInfo.LinStyle);
                    obj = mode;
                }
                else if (paramName == Resources.String_OvprntOutPut)
                {
                    obj = linInfo.Ovprnt ? Resources.String_True : Resources.String_False;
                }
                else if (linInfo.LinStyle == linStyle)
                {
                    // styleCount rises once for each line of the chosen mode, even when the
                    // parameter name then matches no branch and the value stays null.
                    styleCount += 1;
                    // Common and special styles share one branch. The tree's general and mark
                    // entries are both answered here, each through its own labels.
                    switch (linStyle)
                    {
                        case LineStyle.COMM:
                        case LineStyle.SPEC:
                            {
                                #region 普通样式线和专用符号线
                                if (paramName == Resources.String_LineStyleID)
                                {
                                    // The style ID is shown as "LinStyID-LibID". For example,
                                    // style 5 from library 2 becomes "5-2", so the same ID from
                                    // different libraries forms separate groups.
                                    string str = linInfo.LinStyID.ToString() + "-" + linInfo.LibID.ToString();
                                    obj = str;
                                }
                                else if (paramName == Resources.String_LineColor)
                                {
                                    obj = linInfo.OutClr[0];
                                }
                                else if (paramName == Resources.String_LineWidth)
                                {
                                    obj = linInfo.OutPenW[0];
                                }
                                else if (paramName == Resources.String_LineHead)
                                {
                                    obj = LanguageConvert.LinHeadTypeConvert(linInfo.HeadType);
                                }
                                else if (paramName == Resources.String_Corner)
                                {
                                    obj = LanguageConvert.LinJointTypeConvert(linInfo.JointType);
                                }
                                else if (paramName == Resources.String_LinAdjustMethod)
                                {
                                    obj = LanguageConvert.LinAdjustTypeConvert(linInfo.AdjustFlg);
                                }
                                else if (paramName == Resources.String_LineGenerateMethod)
                                {
                                    obj = LanguageConvert.LinStyleMakeTypeConvert(linInfo.MakeMethod);
                                }
                                else if (paramName == Resources.String_XFactor)
                                {
                                    obj = linInfo.XScale;
                                }
                                else if (paramName == Resources.String_YFactor)
                                {
                                    obj = linInfo.YScale;
                                }
                                else if (paramName == Resources.String_LineType)
                                {
                                    obj = LanguageConvert.LinTypeConvert(linInfo.LineType);
                                }
                                else if (paramName == Resources.String_MarkMode)
                                {
                                    obj = LanguageConvert.LineMarkModeConvert(linInfo.LinMode);
                                }
                                else if (paramName == Resources.String_VariableColor1 || paramName == Resources.String_MarkPointSymbolID)
                                {
                                    // Variable colour 1 and the mark symbol ID both read
                                    // OutClr[1]. The next three branches likewise pair a
                                    // general-mode label with a mark-mode label on one slot.
                                    obj = linInfo.OutClr[1];
                                }
                                else if (paramName == Resources.String_VariableColor2 || paramName == Resources.String_PointSymbolColor)
                                {
                                    obj = linInfo.OutClr[2];
                                }
                                else if (paramName == Resources.String_VariableLineWidth1 || paramName == Resources.String_PointSymbolSize)
                                {
                                    obj = linInfo.OutPenW[1];
                                }
                                else if (paramName == Resources.String_VariableLineWidth2 || paramName == Resources.String_PointSymbolLineWidth)
                                {
                                    obj = linInfo.OutPenW[2];
                                }
                                #endregion
                            }
                            break;
                        // For gradual lines, LinStyID holds the dashed or dotted sub-type. The
                        // line type is its converted name, and the sub-type test compares LinStyID
                        // with linType.
                        case LineStyle.LINDUAN:
                            #region 渐变线(虚线/点线)
                            if (paramName == Resources.String_LineType)
                            {
                                // Converts the number to the variant name, matching the suffix of
                                // the level-3 variant nodes so that subCode can focus the right
                                // row.
                                obj = LanguageConvert.SpecificLinTypeConvert(linInfo.LinStyID);
                            }
                            else if (paramName == Resources.String_LineColor)
                            {
                                obj = linInfo.OutClr[0];
                            }
                            else if (paramName == Resources.String_LinHeadWidth)
                            {
                                obj = linInfo.XScale;
                            }
                            else if (paramName == Resources.String_LinTailWidth)
                            {
                                obj = linInfo.YScale;
                            }
                            else if (linInfo.LinStyID == linType)
                            {
                                // typeCount rises and the sub-type's widths are returned only for
                                // lines whose LinStyID equals the chosen sub-type.
                                typeCount += 1;
                                if (paramName == Resources.String_FalseLinWidth || paramName == Resources.String_IntervalInPnts)
                                {
                                    // The dashed false width and the dotted interval both come
                                    // from OutPenW[0]. The true width comes from slot 1.
                                    obj = linInfo.OutPenW[0];
                                }
                                else if (paramName == Resources.String_TrueLinWidth)
                                {
                                    obj = linInfo.OutPenW[1];
                                }
                            }
                            #endregion
                            break;
                        // Power lines store their decorate-point settings in general-purpose
                        // fields. The branch below shows which field and which scaling each entry
                        // uses.
                        case LineStyle.DIANLIU:
                            #region 电力线
                            if (paramName == Resources.String_LineType)
                            {
                                obj = LanguageConvert.SpecificLinTypeConvert(linInfo.LinStyID);
                            }
                            else if (paramName == Resources.String_LineColor)
                            {
                                obj = linInfo.OutClr[0];
                            }
                            else if (paramName == Resources.String_LineWidth)
                            {
                                obj = linInfo.OutPenW[0];
                            }
                            else if (paramName == Resources.String_ControlPntStyle)
                            {
                                obj = LanguageConvert.LinPntTypeConvert(linInfo.PntType);
                            }
                            else if (paramName == Resources.String_ControlPntRadius)
                            {
                                // Divided by 10.0f, giving a float: a stored 25 is shown as 2.5.
                                // The decorate-point length, gap and distance below use the same
                                // scaling.
                                obj = linInfo.PntRadius / 10.0f;
                            }
                            else if (paramName == Resources.String_DecoratePntStyle)
                            {
                                obj = LanguageConvert.LinDePntTypeConvert(linInfo.DePntType);
                            }
                            else if (paramName == Resources.String_DecoratePntAngle)
                            {
                                // The decorate-point angle reads OutClr[1] unscaled, while the
                                // decorate-point length reads OutClr[2] divided by 10.
                                obj = linInfo.OutClr[1];
                            }
                            else if (paramName == Resources.String_DecoratePntLength)
                            {
                                obj = linInfo.OutClr[2] / 10.0f;
                            }
                            else if (paramName == Resources.String_DecoratePntsDistance)
                            {
                                obj = linInfo.DePntGap / 10.0f;
                            }
                            else if (paramName == Resources.String_DisInDecAndCtrlPnts)
                            {
                                obj = linInfo.DePntDisOfPnt / 10.0f;
                            }
                            else if (paramName == Resources.String_SymbolGap)
                            {
                                obj = linInfo.XScale;
                            }
                            else if (paramName == Resources.String_SymbolMinGap)
                            {
                                obj = linInfo.YScale;
                            }
                            #endregion
                            break;
                        // Arrow lines keep their width and length zoom ratios in XScale and
                        // YScale, and their tail style through the head-type converter.
                        case LineStyle.ARROW:
                            #region 箭线
                            if (paramName == Resources.String_LineType)
                            {
                                obj = LanguageConvert.SpecificLinTypeConvert(linInfo.LinStyID);
                            }
                            else if (paramName == Resources.String_LineColor)
                            {
                                obj = linInfo.OutClr[0];
                            }
                            else if (paramName == Resources.String_LinTailStyle)
                            {
                                obj = LanguageConvert.LinHeadTypeConvert(linInfo.LinTailType);
                            }
                            else if (paramName == Resources.String_ArrowWidthZoomScale)
                            {
                                obj = linInfo.XScale;
                            }
                            else if (paramName == Resources.String_ArrowLenZoomScale)
                            {
                                obj = linInfo.YScale;
                            }
                            else if (linInfo.LinStyID == linType)
                            {
                                // Variant-specific values are returned, and typeCount raised, only
                                // when LinStyID equals the chosen arrow sub-type.
                                typeCount += 1;
                                if (paramName == Resources.String_LineWidth || paramName == Resources.String_LinHeadWidth)
                                {
                                    // The equal-width line width and the head width share
                                    // OutPenW[0]. Body and tail widths use slots 1 and 2.
                                    obj = linInfo.OutPenW[0];
                                }
                                else if (paramName == Resources.String_LinBodyWidth)
                                {
                                    obj = linInfo.OutPenW[1];
                                }
                                else if (paramName == Resources.String_LinTailWidth)
                                {
                                    obj = linInfo.OutPenW[2];
                                }
                                else if (paramName == Resources.String_LinHeadLenScale)
                                {
                                    // Head, tail and body length ratios come from their own fields
                                    // and are returned unconverted.
                                    obj = linInfo.LinHeadRatio;
                                }
                                else if (paramName == Resources.String_LinTailLenScale)
                                {
                                    obj = linInfo.LinTailRatio;
                                }
                                else if (paramName == Resources.String_LinBodyLenScale)
                                {
                                    obj = linInfo.LinBodyRatio;
                                }
                            }
                            #endregion
                            break;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// 获取面图层指定类型的参数值
        /// </summary>        
        private object GetCertainParamValue(RegInfo regInfo, string paramName, int fillMode, ref int modeCount)
        {
            object obj = null;
            if (regInfo != null && !string.IsNullOrEmpty(paramName))
            {
                // Fill mode and transparency are read for every region. Every other parameter
                // counts and groups only regions whose FillMode equals fillMode.
                if (paramName == Resources.String_FillMode)
                {
                    obj = LanguageConvert.RegPatFillModeConvert(regInfo.FillMode);
                }
                else if (paramName == Resources.String_Transparency)
                {
                    obj = regInfo.Transparency;
                }
                else if (regInfo.FillMode == fillMode)
                {
                    // modeCount rises once for each region in the chosen fill mode, whether or not
                    // the name then matches a branch.
                    modeCount += 1;
                    if (paramName == Resources.String_FillColor || paramName == Resources.String_StartColor)
                    {
                        // The common mode's fill colour and the gradient modes' start colour both
                        // read FillClr.
                        obj = regInfo.FillClr;
                    }
                    else if (paramName == Resources.String_PatternID)
                    {
                        obj = regInfo.PatID;
                    }
                    else if (paramName == Resources.String_PatternColor)
                    {
                        obj = regInfo.PatClr;
                    }
                    else if (paramName == Resources.String_PatternSize)
                    {
                        // The pattern size is a "width x height" string. For example, 12 and 8
                        // give "12x8", so only regions equal in both dimensions share a row.
                        obj = regInfo.PatWidth.ToString() + "x" + regInfo.PatHeight.ToString();
                    }
                    else if (paramName == Resources.String_PatternAngle)
                    {
                        obj = regInfo.Angle;
                    }
                    else if (paramName == Resources.String_PatternPenWidth)
                    {
                        // The pattern pen width reads OutPenW directly, with no index.
                        obj = regInfo.OutPenW;
                    }
                    else if (paramName == Resources.String_EndColor)
                    {
                        obj = regInfo.EndClr;
                    }
                    else if (paramName == Resources.String_GradientAngle)
                    {
                        obj = regInfo.Angle;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// 获取文本和注记类型图层指定参数的值
        /// </summary>        
        private object GetCertainParamValue(TextAnno textAnn, string paramName, int bgOrContour, FontLibrary fontLib, ref int bOrCCount)
        {
            object obj = null;
            // Only annotations whose AnnInfo is a TextAnnInfo give values. Other annotation kinds
            // return null and are not counted in bOrCCount.
            if (textAnn != null && textAnn.AnnInfo is TextAnnInfo && !string.IsNullOrEmpty(paramName))
            {
                TextAnnInfo textAnnInfo = textAnn.AnnInfo as TextAnnInfo;
                if (paramName == Resources.String_Font)
                {
                    // Starts with the font number and replaces it with the font name when a
                    // library was passed and finds that number. Without a library, groups are
                    // keyed by number.
                    obj = textAnnInfo.Ifnt;
                    if (fontLib != null)
                    {
                        RalteTec.GeoMap.Font font = fontLib.GetFontByNo(textAnnInfo.Ifnt);
                        if (font != null)
                        {
                            obj = font.Name;
                        }
                    }
                }
                else if (paramName == Resources.String_FontStyle)
                {
                    // The font style converter turns Ifnx into the displayed name.
                    obj = LanguageConvert.AnnFontShapeConvert(textAnnInfo.Ifnx);
                }
                else if (paramName == Resources.String_Height)
                {
                    obj = textAnnInfo.Height;
                }
                else if (paramName == Resources.String_Width)
                {
                    obj = textAnnInfo.Width;
                }
                else if (paramName == Resources.String_Color)
                {
                    obj = textAnnInfo.Color;
                }
                else if (paramName == Resources.String_CharSpace)
                {
                    obj = textAnnInfo.Space;
                }
                else if (paramName == Resources.String_RotationAngle)
                {
                    obj = textAnnInfo.Angle;
                }
                else if (paramName == Resources.String_HorizontalAlign)
                {
                    // Each boolean style flag becomes the localized true/false string, so every
                    // such parameter yields at most two groups.
                    obj = textAnnInfo.IsHzpl ? Resources.String_True : Resources.String_False;
                }
                else if (paramName == Resources.String_Bold)
                {
                    obj = textAnnInfo.Bold ? Resources.String_True : Resources.String_False;
                }
                else if (paramName == Resources.String_Hollow)
                {
                    obj = textAnnInfo.Hollow ? Resources.String_True : Resources.String_False;
                }
                else if (paramName == Resources.String_Underline)
                {
                    obj = textAnnInfo.UnderLine ? Resources.String_True : Resources.String_False;
                }
                else if (paramName == Resources.String_DeleteLine)
                {
                    obj = textAnnInfo.StrikeOut ? Resources.String_True : Resources.String_False;
                }
                else if (paramName == Resources.String_Shadow)
                {
                    obj = textAnnInfo.Shadow ? Resources.String_True : Resources.String_False;
                }
                else
                {
                    // Derives the decoration code: 1 when Back is set, otherwise 2 when OutLine is
                    // set, otherwise 0. Back takes precedence when both flags are on.
                    int annBOrC = 0;
                    if (textAnnInfo.Back)
                    {
                        annBOrC = 1;
                    }
                    else if (textAnnInfo.OutLine)
                    {
                        annBOrC = 2;
                    }

                    // The parent entry groups annotations by decoration name. Its children count
                    // and group only annotations whose code equals bgOrContour.
                    if (paramName == Resources.String_BackgroundOrContour)
                    {
                        obj = LanguageConvert.BGOrContourConvert(annBOrC);
                    }
                    else if (annBOrC == bgOrContour)
                    {
                        // bOrCCount rises for each annotation with the chosen decoration, before
                        // the parameter name is checked.
                        bOrCCount += 1;
                        if (paramName == Resources.String_BackgroundExp)
                        {
                            // The background expansion is shown through its converter, while the
                            // contour width below shows the same BackExp value unconverted.
                            obj = LanguageConvert.BackGroudExpConvert(textAnnInfo.BackExp);
                        }
                        else if (paramName == Resources.String_BackgroundColor || paramName == Resources.String_ContourColor)
                        {
                            // Background colour and contour colour both read BackClr.
                            obj = textAnnInfo.BackClr;
                        }
                        else if (paramName == Resources.String_ContourWidth)
                        {
                            obj = textAnnInfo.BackExp;
                        }
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// 修改选中行对应参数
        /// </summary>
        private void ModifyParam()
        {
            // Without a map control, nothing is edited, even when a row is focused.
            if (this.mapControl != null)
            {
                // Both the double-click and the context-menu paths end here, and each acts on the
                // focused row.
                DataRow dr = this.gridView1.GetFocusedDataRow();
                if (dr != null)
                {
                    // The SelectSet comes from the hidden IDList column, the third column added in
                    // the constructor.
                    SelectSet ss = dr[2] as SelectSet;
                    if (ss != null)
                    {
                        List<SelectSetItem> ssoList = ss.Get();
                        // The editor opens only for a non-empty selection set. An empty or null
                        // list returns silently.
                        if (ssoList != null && ssoList.Count > 0)
                        {
                            // Passes the map control, the group's selection set and this form's
                            // window handle to the editor.
                            ModifyGraphParamEx.ShowForm(this.mapControl, ss, this.Handle);                           
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 清除资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. dataTable and the map control are not
            // released by this method.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Calls the base Dispose in both cases, so the form's own handle and controls are
            // released even when disposing is false.
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoInfoCheck));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Params = new DevExpress.XtraEditors.GroupControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl_Results = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ItemCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notePanel_Tip = new DevExpress.Utils.Frames.NotePanelEx();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleButton_Refresh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_ModifyParam = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Params)).BeginInit();
            this.groupControl_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Results)).BeginInit();
            this.groupControl_Results.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl_Params);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.MinSize = 80;
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl_Results);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.MinSize = 80;
            this.splitContainerControl1.SplitterPosition = 236;
            // 
            // groupControl_Params
            // 
            this.groupControl_Params.Controls.Add(this.treeList1);
            resources.ApplyResources(this.groupControl_Params, "groupControl_Params");
            this.groupControl_Params.Name = "groupControl_Params";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowFocusedFrame = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // groupControl_Results
            // 
            this.groupControl_Results.Controls.Add(this.panelControl1);
            this.groupControl_Results.Controls.Add(this.notePanel_Tip);
            resources.ApplyResources(this.groupControl_Results, "groupControl_Results");
            this.groupControl_Results.Name = "groupControl_Results";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.gridControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Value,
            this.gridColumn_ItemCount});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.IndicatorWidth = 38;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            // 
            // gridColumn_Value
            // 
            this.gridColumn_Value.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Value.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Value, "gridColumn_Value");
            this.gridColumn_Value.FieldName = "Value";
            this.gridColumn_Value.Name = "gridColumn_Value";
            this.gridColumn_Value.OptionsColumn.AllowMove = false;
            this.gridColumn_Value.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_ItemCount
            // 
            this.gridColumn_ItemCount.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ItemCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_ItemCount, "gridColumn_ItemCount");
            this.gridColumn_ItemCount.FieldName = "ItemCount";
            this.gridColumn_ItemCount.Name = "gridColumn_ItemCount";
            this.gridColumn_ItemCount.OptionsColumn.AllowMove = false;
            this.gridColumn_ItemCount.OptionsFilter.AllowFilter = false;
            // 
            // notePanel_Tip
            // 
            this.notePanel_Tip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.notePanel_Tip, "notePanel_Tip");
            this.notePanel_Tip.ForeColor = System.Drawing.Color.Black;
            this.notePanel_Tip.MaxRows = 10;
            this.notePanel_Tip.Name = "notePanel_Tip";
            this.notePanel_Tip.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // imageComboBoxEdit1
            // 
            resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
            this.imageComboBoxEdit1.Properties.SmallImages = this.imageCollection1;
            this.imageComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // simpleButton_Refresh
            // 
            resources.ApplyResources(this.simpleButton_Refresh, "simpleButton_Refresh");
            this.simpleButton_Refresh.Name = "simpleButton_Refresh";
            this.simpleButton_Refresh.Click += new System.EventHandler(this.simpleButton_Refresh_Click);
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_ModifyParam});
            this.barManager1.MaxItemId = 1;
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
            // barButtonItem_ModifyParam
            // 
            resources.ApplyResources(this.barButtonItem_ModifyParam, "barButtonItem_ModifyParam");
            this.barButtonItem_ModifyParam.Id = 0;
            this.barButtonItem_ModifyParam.Name = "barButtonItem_ModifyParam";
            this.barButtonItem_ModifyParam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ModifyParam_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ModifyParam)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // GeoInfoCheck
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Refresh);
            this.Controls.Add(this.imageComboBoxEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeoInfoCheck";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GeoInfoCheck_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Params)).EndInit();
            this.groupControl_Params.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Results)).EndInit();
            this.groupControl_Results.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
