/*
 * Extends the DevExpress navigation bar so that each left or right mouse press records the link or
 * group under the cursor as the current selection and announces it through parameterless events.
 * WndProc does its own hit test before the base control handles the message. A press on a link
 * goes through DcSelectedLink and raises only the link event. Any other press goes through
 * DcSelectedGroup and raises only the group event, while the other backing field is written
 * directly so it changes without notice.
 */
using System;
using DevExpress.XtraNavBar;
using DevExpress.Utils;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.Utils.Drawing;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Both delegates carry no arguments, so handlers read DcSelectedLink or DcSelectedGroup to
    /// learn the new value.
    /// </summary>
    public delegate void DcSelectedLinkChangedHandler();
    public delegate void DcSelectedGroupChangedHandler();

    //支持组和链接多重选择的NavBarControl控件
    public class DcNavBarControl : NavBarControl
    {
        /// <summary>
        /// Win32 message codes compared with Message.Msg in WndProc; every other message passes
        /// unchanged to the base control.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;  //鼠标左按钮按下
        private const int WM_RBUTTONDOWN = 0x0204;  //鼠标右按钮按下

        /// <summary>
        /// 选择链接事件
        /// </summary>
        public event DcSelectedLinkChangedHandler DcSelectedLinkChangedEvent;

        /// <summary>
        /// 选择组事件事件
        /// </summary>
        public event DcSelectedGroupChangedHandler DcSelectedGroupChangedEvent;

        //重载函数WndProc(系统运转的时候用WndProc函数处理消息),处理鼠标按下的事件
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN)
            {
                //获取鼠标按键的信息
                NavBarHitInfo hitInfo = this.CalcHitInfo(PointToClient(Control.MousePosition));
                // On a link the group field is written directly, so only the link event fires
                // while the group still takes the link's group from the hit info.
                if (hitInfo.InLink)
                {
                    //在链接区域
                    _SelectedGroup = hitInfo.Group;
                    DcSelectedLink = hitInfo.Link;
                }
                else
                {
                    //在非链接区域
                    _SelectedLink = hitInfo.Link;
                    // Any non-link press, including empty space, goes through the property, so the
                    // group event fires even when the hit group is null or unchanged.
                    DcSelectedGroup = hitInfo.Group;
                }

                //阻止系统的默认操作
                m.Result = new IntPtr(1);
                // The left press repaints at once and takes keyboard focus; the right-button
                // branch below only repaints.
                this.Refresh();
                this.Focus();
            }
            else if (m.Msg == WM_RBUTTONDOWN)
            {
                //获取鼠标按键的信息
                NavBarHitInfo hitInfo = this.CalcHitInfo(PointToClient(Control.MousePosition));
                if (hitInfo.InLink)
                {
                    //在链接区域
                    _SelectedGroup = hitInfo.Group;
                    DcSelectedLink = hitInfo.Link;
                }
                else
                {
                    //在非链接区域
                    _SelectedLink = hitInfo.Link;
                    DcSelectedGroup = hitInfo.Group;
                }

                this.Refresh();
            }
            // Both handled messages still reach the base control, after the selection fields are
            // updated and the events have run.
            base.WndProc(ref m);
        }

        private NavBarItemLink _SelectedLink;
        public NavBarItemLink DcSelectedLink
        {
            get
            {
                return this._SelectedLink;
            }
            set
            {
                _SelectedLink = value;
                // The event fires on every assignment, with no check that the value actually
                // changed.
                if (DcSelectedLinkChangedEvent != null)
                    DcSelectedLinkChangedEvent();
            }
        }

        private NavBarGroup _SelectedGroup;
        public NavBarGroup DcSelectedGroup
        {
            get
            {
                return this._SelectedGroup;
            }
            set
            {
                _SelectedGroup = value;
                // Like the link setter, this raises the event on every assignment, including a
                // repeat of the same group.
                if (DcSelectedGroupChangedEvent != null)
                    DcSelectedGroupChangedEvent();
            }
        }
    }
}
