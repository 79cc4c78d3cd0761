/*
 * Shows the corner points of a map range in a tree list and writes edits back into the caller's
 * Dot objects. The constructor stores the list and mode, and InitUI then adds rows whose Tag is
 * the index into that list. When an X or Y cell changes, the Changing handler rejects non-numeric
 * text, the Changed handlers update the dot, keep the rectangle consistent in mode 0, and raise
 * UpdateRange so a listener can redraw. isInitUI is set while rows are added so the change
 * handlers ignore them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 用于显示范围边界的点信息
    /// </summary>
    public partial class RangeForm : DevExpress.XtraEditors.XtraUserControl
    {
        #region 事件

        /// <summary>
        /// 修改UI界面的事件，便于MapControl进行范围的时时拖拽刷新
        /// </summary>
        public event EventHandler UpdateRange;

        #endregion


        #region  字段

        /// <summary>
        /// 范围显示模式
        /// </summary>
        private int mode = -1;

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dots">范围边界的点信息</param>
        /// <param name="mode">范围显示模式</param>
        public RangeForm(List<Dot> dots,int mode)
        {
            // Must run before InitUI, which appends nodes to treeList_Dots.
            InitializeComponent();
            // The list is kept by reference, so coordinate changes made here are seen by the
            // caller.
            this.dots = dots;
            this.mode = mode;
            InitUI();
        }


        #region 数据成员

        /// <summary>
        /// 范围边界的点信息
        /// </summary>
        private List<Dot> dots = null;
        /// <summary>
        /// 是否是初始化UI界面数据
        /// </summary>
        private bool isInitUI = false;

        #endregion

        #region 实现函数

        /// <summary>
        /// 初始化窗口信息，得到范围的点信息
        /// </summary>
        /// <returns></returns>
        private bool InitUI()
        {
            // Without dots no rows are added and the method reports false.
            if (dots == null)
            {
                return false;
            }

            isInitUI = true;
            // Mode 0 expects at least five dots: only indices 0 and 2 get rows, but the change
            // handlers also write 1, 3 and 4.
            if (mode == 0)
            {
                xColumn.OptionsColumn.ReadOnly = true;
                yColumn.OptionsColumn.ReadOnly = true;

                int iLeftBottom = 0;
                int iRightTop = 2;

                treeList_Dots.AppendNode(new object[] { Plugin.Properties.Resources.String_LeftBottomDot, dots[iLeftBottom].X, dots[iLeftBottom].Y }, -1, iLeftBottom);
                treeList_Dots.AppendNode(new object[] { Plugin.Properties.Resources.String_RightTopDot, dots[iRightTop].X, dots[iRightTop].Y }, -1, iRightTop);

            }
            else if (mode == 1)
            {
                xColumn.OptionsColumn.ReadOnly = true;
                yColumn.OptionsColumn.ReadOnly = true;

                for (int i = 0; i < dots.Count; i++)
                {
                    // Mode 1 lists every dot, numbered from 1 with Tag i; four dots give rows 1 to
                    // 4 tagged 0 to 3. Any other mode adds no rows but still returns true.
                    treeList_Dots.AppendNode(new object[]{ i+1, dots[i].X, dots[i].Y},-1,i);
                }
            }
            isInitUI = false;


            return true;

        }

        #endregion


        #region  事件函数

        /// <summary>
        /// XY编辑框值验证函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit_XY_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                try
                {
                    Convert.ToDouble(e.NewValue.ToString());
                }
                catch
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// X数据编辑框值变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Ignores changes raised while InitUI is filling the rows.
            if (isInitUI)
            {
                return;
            }

            if (treeList_Dots.FocusedNode == null || treeList_Dots.FocusedNode.Tag == null)
            {
                return;
            }

            // Tag holds the dot index given to AppendNode in InitUI.
            int index = (int)treeList_Dots.FocusedNode.Tag;

            if (index < 0 || index >= dots.Count)
            {
                return;
            }

            // The text has already passed the numeric check in textEdit_XY_EditValueChanging.
            dots[index].X = Convert.ToDouble((sender as DevExpress.XtraEditors.TextEdit).Text);

            // Keeps the five-point rectangle closed: dot 0's X is shared by 3 and 4, dot 2's X by
            // 1. With (0,0),(10,0),(10,10),(0,10),(0,0), setting row 0's X to 2 sets dots 3 and 4
            // to X 2.
            if (mode == 0)
            {
                if (index == 0)
                {
                    dots[3].X = dots[4].X = dots[0].X;
                }
                else
                {
                    dots[1].X = dots[2].X;
                }
            }

            FireUpdateRange();

        }

        /// <summary>
        /// y数据编辑框值变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (isInitUI)
            {
                return;
            }

            if (treeList_Dots.FocusedNode == null || treeList_Dots.FocusedNode.Tag == null)
            {
                return;
            }

            int index = (int)treeList_Dots.FocusedNode.Tag;

            if (index < 0 || index >= dots.Count)
            {
                return;
            }

            dots[index].Y = Convert.ToDouble((sender as DevExpress.XtraEditors.TextEdit).Text);


            // Dot 0's Y is shared by 1 and 4, dot 2's Y by 3; setting the right-top Y to 8 makes
            // dot 3's Y 8 as well.
            if (mode == 0)
            {
                if (index == 0)
                {
                    dots[1].Y = dots[4].Y = dots[0].Y;
                }
                else
                {
                    dots[3].Y = dots[2].Y;
                }
            }

            FireUpdateRange();
        }

        /// <summary>
        /// FireUpdateRange事件 当点改变位置触发范围的重新绘制
        /// </summary>
        private void FireUpdateRange()
        {
            // Raised only when a listener is subscribed, with this control as sender.
            if (UpdateRange != null)
            {
                UpdateRange(this, EventArgs.Empty);
            }
        }


        #endregion

    }
}
