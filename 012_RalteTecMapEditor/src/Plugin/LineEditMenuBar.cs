/*
 * Describes the line-editing menu as a fixed tree of entries, each tool named by the full type
 * name of its class. The constructor first builds the child lists and wraps them in SubItems, then
 * stores the top-level entries in itemList. The interface members only read that list: a count, a
 * lookup by position and an array copy. Caption, name and the null content-view key are fixed
 * values. Nothing alters the list after construction, so the order written here is the order the
 * host receives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线编辑工具菜单栏
    /// </summary>
    public class LineEditMenuBar : IMenuBar
    {
        /// <summary>
        /// Holds top-level entries only; children sit inside their SubItem, so ItemCount and
        /// GetItem neither count nor reach them.
        /// </summary>
        private List<IItem> itemList;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public LineEditMenuBar()
        {
            // Child lists come first because each SubItem receives a finished array through
            // ToArray, which copies the list; adding to a child list after its SubItem is built
            // would not reach the menu.
            List<IItem> arcList = new List<IItem>();
            // For these non-generic classes, typeof(...).ToString() gives the namespace-qualified
            // type name, so each entry is tied to a class the compiler checks instead of a
            // hand-typed string.
            arcList.AddRange(new IItem[]{new Item(typeof (InputDotArcLine).ToString()),  //不受约束弧
                    new Item(typeof (InputCircleArcLine).ToString()),});    //受约束弧

            List<IItem> circleList = new List<IItem>();
            circleList.AddRange(new IItem[]{new Item(typeof (InputCentCircleLine).ToString()),  //指定圆心和半径
                    new Item(typeof (InputInscribeCircleLine).ToString()), //内切于样条曲线
                    new Item(typeof (InputCircumCircleLine).ToString())});  //外切于样条曲线


            List<IItem> inputLineList = new List<IItem>();
            // Two entries here are SubItems themselves, so this branch is three levels deep: top
            // bar, input-line list, then the arc or circle list.
            inputLineList.AddRange(new IItem[]{new Item(typeof (InputBrokenLine).ToString()),  //折线
                    new Item(typeof (InputBezierLine).ToString()),  //Bezier线
                    new Item(typeof (InputVertLine).ToString()),    //直顶线
                    new SubItem(Resources.String_Arc, arcList.ToArray()),//圆弧
                    new Item(typeof (InputRectLine).ToString()),    //矩形边
                    new Item(typeof (InputVertRectLine).ToString()),    //正形边
                    new Item(typeof (InputParallelogramLine).ToString()),  //平行四边形边
                    new SubItem(Resources.String_Circle, circleList.ToArray()), //圆
                    new Item(typeof (InputEllipseLine).ToString()), //椭圆
                    new Item(typeof (InputDoubleLine).ToString()),  //水系线
                    new Item(typeof (ParallelLine).ToString()), //平行线
                    new Item(typeof (InputParseLine).ToString()),   //参数化输入
                    new Item(typeof (KeyboardInputLine).ToString()),    //键盘输入 
                    new Item(typeof (TakeArcFromLin).ToString())    //提取弧段
                }
            );

            // The cut, lengthen, intersection and topology lists hold plain Items only; the
            // input-line list is the only one that nests further SubItems.
            List<IItem> cutList = new List<IItem>();
            cutList.AddRange(new IItem[]{
                                                    new Item(typeof (CutLine).ToString()),   //线割断-标准（删除）
                                                    new Item(typeof (CutLineAdv).ToString()),    //线割断-高级（不删除）
                                                    new Item(typeof (CutLineRatio).ToString())} //按比例割线
                ); 

            List<IItem> changeCutList = new List<IItem>();
            changeCutList.AddRange(new IItem[]{
                                                    new Item(typeof (ProlongOrShorten).ToString()), //变长-指定长度
                                                    new Item(typeof (NearLineDef).ToString()),  //变长-靠齐直线
                                                    new Item(typeof (NearLineAPnt).ToString()),} //变长-靠齐端点
                ); 

            List<IItem> intersectCutList = new List<IItem>();
            intersectCutList.AddRange(new IItem[]{
                                                    new Item(typeof (CutIntsectLine).ToString()),   //交点分割(两不删除)
                                                    new Item(typeof (CutIntsectLineRM).ToString()),   //交点删除(两删除)
                                                    new Item(typeof (CutIntsectLineAuto).ToString())} //自动分割交点
                ); 
            
            List<IItem> lineTopErrList = new List<IItem>();
            lineTopErrList.AddRange(new IItem[]{
                                                    new Item(typeof (LineTopError).ToString()),   //检查线文件拓扑错误
                                                    new Item(typeof (ClearShortLine).ToString()),   //清理短线(过滤重叠点前)
                                                    new Item(typeof (ClearOverlayLine).ToString()),   //清理重叠点(过滤重叠点前)
                                                    new Item(typeof (CleatSelfCross).ToString()),       //处理与自身交叉边
                                                    new Item(typeof (ClearCutByMouse).ToString())} //根据鼠标轨迹处理悬挂点问题
                ); 
            #region 菜单项
            // Some entries pass true as a second Item argument, and the topology SubItem passes an
            // empty string and true; Item and SubItem decide what these flags do, so keep each
            // flag on its entry when reordering. The list ends with 24 top-level entries.
            itemList = new List<IItem>();
            itemList.AddRange(new IItem[]
                {
new Item(typeof(SelectLin).ToString()),                                                      //选择线

new SubItem(Resources.String_InputLine + "(&L)", inputLineList.ToArray()),   //输入线

new Item(typeof(ModifyLineParam).ToString(),true),                                   //修改线参数
new Item(typeof(ModifyLineAttribute).ToString()),                                    //修改线属性
new Item(typeof(DeleteLine).ToString(),true),                                        //删除线
new Item(typeof(MoveLine).ToString()),                                               //移动线
new Item(typeof(CopyLine).ToString()),                                               //复制线
new Item(typeof(JoinLine).ToString()),                                               //连接线
new SubItem(Resources.String_CutLine + "(&X)", cutList.ToArray()),         //割断

new Item(typeof(AddPointOnLine).ToString(),true),                                            //增加结点(线)
new Item(typeof(DeletePointOnLine).ToString()),                                              //删除结点(线)
new Item(typeof(MovePointOnLine).ToString()),                                                //移动结点(线)
new Item(typeof(ChangeDirection).ToString()),                                                //修改线方向
new SubItem(Resources.String_LengthenShortenLine + "(&T)", changeCutList.ToArray()),           //变长(边长变短)

new Item(typeof(AbstractLine).ToString(),true),                                      //抽稀
new Item(typeof(SmoothLine).ToString()),                                             //光滑
new Item(typeof(BluntLineAngle).ToString()),                                        //微变角度-顶边
new Item(typeof(BluntAngle).ToString()),                                        //微变角度
new Item(typeof(NodeConcent).ToString(),true),                                       //结点整理
new SubItem(Resources.String_IntersectionCut + "(&I)", intersectCutList.ToArray()),         //交点切割 

new Item(typeof(ChangeLine).ToString()),
new Item(typeof(RotateLine).ToString()),                                             //线旋转

new SubItem(Resources.String_LineTopologyProcess + "(&P)", lineTopErrList.ToArray(),"",true),                                           //线拓扑错误处理
new Item(typeof(LineToReg).ToString()),

                });
            #endregion
        }
        #endregion

        #region IToolBar
        /// <summary>
        /// 工具栏名称
        /// </summary>
        public string Caption
        {
            get
            {
                // In Windows Forms menu text, & marks the next letter as the access key and is not
                // drawn; the rest of the caption comes from localized resources.
                return Resources.String_LineEdit + "(&L)";//"线编辑(&L)";
            }
        }

        /// <summary>
        /// 工具栏名称
        /// </summary>
        public string Name
        {
            get
            {
                // Unlike Caption, this is a constant, so it stays the same whichever language the
                // resources load.
                return "LineEdit";
            }

        }

        /// <summary>
        /// 工具栏中所有工具个数
        /// </summary>
        public long ItemCount
        {
            // A null list counts as 0; the int Count is widened to the long the property declares,
            // giving 24 for the list built above.
            get
            {
                // Derived from itemList, so adding or removing entries above keeps it in step.
                return itemList == null ? 0 : itemList.Count;
            }
        }

        /// <summary>
        /// 获取工具栏中指定工具pos
        /// </summary>
        /// <param name="pos">指定工具pos的id值</param>
        /// <returns>返回IItem接口</returns>
        public IItem GetItem(int pos)
        {
            // A pos at or past Count returns null, so with 24 entries GetItem(24) is null and
            // GetItem(23) is LineToReg; a negative pos is not caught here and reaches the list
            // indexer, which throws ArgumentOutOfRangeException.
            if (itemList == null || itemList.Count <= pos)
            {
                return null;
            }

            return itemList[pos];
        }

        /// <summary>
        /// 返回所有的工具
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                if (itemList == null)
                {
                    return null;
                }
                // ToArray builds a new array on every call, so a caller may reorder or overwrite
                // it without changing itemList, though the item objects themselves are shared.
                return itemList.ToArray();
            }

        }
        /// <summary>
        /// 关联内容视图唯一键
        /// </summary>
        public string AttachContentsViewKey
        {
            // Always null; this menu names no content-view key.
            get { return null; }
        }

        #endregion
    }
}
