/*
 * Collects a move for a geometry item, either as a direct horizontal and vertical offset or as a
 * new center position, and reports both as an offset pair. The checkbox switches which group is
 * editable. The OK handler reads the active group, stores the offsets and sets DialogResult to OK.
 * Callers should read OffsetX and OffsetY only after an OK result, because before that they stay
 * 0.
 */
#region 引用

using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using DevExpress.XtraEditors;
using System;

#endregion

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 整体移动界面
    /// </summary>
    internal partial class MoveItem : XtraForm
    {
        #region 构造函数

        /// <summary>
        /// 构造新实例
        /// </summary>
        /// <param name="center">原来的几何中心</param>
        public MoveItem(Dot center)
        {
            InitializeComponent();
            oldCenter = center;
            // With a null center the X and Y boxes stay unset, and OK then measures from 0.
            if (oldCenter != null)
            {
                textEdit_X.EditValue = oldCenter.X;//几何中心的坐标X
                textEdit_Y.EditValue = oldCenter.Y;//几何中心的坐标Y
            }
        }

        #endregion

        #region  属性

        /// <summary>
        /// X方向的偏移量或者中心点X坐标的新值
        /// </summary>
        public double OffsetX
        {
            // This is always an offset, even in center mode, because the OK handler subtracts the
            // old center.
            get { return offsetX; }
        }

        /// <summary>
        /// Y方向的偏移量或者中心点Y坐标的新值
        /// </summary>
        public double OffsetY
        {
            get { return offsetY; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 勾选或者不勾选CheckEdit1 触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            // Only one input group is enabled at a time, which matches the branch OK will take.
            groupControl_Offset.Enabled = !checkEdit1.Checked;
            groupControl_Center.Enabled = checkEdit1.Checked;
        }

        /// <summary>
        /// 点击OK按钮，触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (checkEdit1.Checked)
            {
                // For example, an old center X of 10 and a typed X of 25 give an offset of 15.
                offsetX = Convert.ToDouble(this.textEdit_X.EditValue) - (oldCenter != null ? oldCenter.X : 0);
                offsetY = Convert.ToDouble(this.textEdit_Y.EditValue) - (oldCenter != null ? oldCenter.Y : 0);
            }
            else
            {
                offsetX = Convert.ToDouble(this.textEdit_Horizontal.EditValue);
                offsetY = Convert.ToDouble(this.textEdit_Vertical.EditValue);
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
