/*
 * Tool that lets the user pick a feature on the active layer by clicking, then shows its
 * measurements in a MeasureOidDisAreaForm. Left-button mouse events go to a SelectTool. Its
 * Selected event creates the form the first time, or after the form was disposed, and otherwise
 * hands the new selection to the open form. Activation, deactivation and cancel start, pause and
 * cancel the select tool. WindowHandleWrapper lets the form be shown with the main window handle
 * as its owner.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class MeasureOid: GISBasTool   //测图上距离
    {
        private MapControl m_control;
        private SelectTool m_SelectTool = null;
        private MeasureOidDisAreaForm m_MeasureInfo = null;

        public MeasureOid(MapControl control, Transformation trans = null)
        {
            m_control = control;

            // The options restrict selection to projected data on the active layer, picked by
            // point, with the umSelOne union mode.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.sdtProj;
            //选择一层可编辑
            option.LayerCtrl = SelectLayerControl.sbSelectActive;
            option.SelMode = SelectMode.smPoint;
            option.UnMode = UnionMode.umSelOne;

            m_SelectTool = new SelectTool(control, SelectType.stSelect, option, SpaQueryMode.smSelect, null);
            // Results arrive only through this event; the mouse handlers below just feed the
            // select tool.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            this.Active += new RalteTec.GeoMap.ToolEventHandler(tool_Active);
            this.Unactive += new RalteTec.GeoMap.ToolEventHandler(tool_Unactive);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(tool_Cancel);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);

            ComOperTipMessage comOper = new ComOperTipMessage(17, control);
            comOper.Process();
        }

        private void tool_Active(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // Any running flash is stopped before the select tool starts, and then the current
            // selection set is flashed.
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        private void tool_Unactive(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            // The select tool is only paused here; it is cancelled in tool_Cancel.
            m_SelectTool.Pause();
        }

        private void tool_Cancel(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.Cancel();

            m_control.Cursor = Cursors.Default;
        }

        private void tool_PostRefresh(object sender, RalteTec.GeoMap.GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        //鼠标按下
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left)      //左键
            {
                // The select tool's refresh graphics are redrawn before the press is forwarded.
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
            }
            return 0;
        }

        //鼠标抬起
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Releases of any button other than the left are not forwarded.
            if (e.Button != MouseButtons.Left)
                return 0;
            m_SelectTool.OnMouseUp(sender, e);
            return 0;
        }

        //鼠标移动
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Moves reach the select tool only while the left button is held, so only left drags
            // are tracked.
            if (e.Button != MouseButtons.Left)
                return 0;
            m_SelectTool.OnMouseMove(sender, e);
            return 0;
        }

        //鼠标双击
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        //鼠标滚轮
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        //键盘按下
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        //键盘抬起
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        //右键菜单
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        //返回插件子类型
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Failed selections, a null set and an empty set are ignored and leave any open form
            // unchanged.
            if (e.IsSuccess == true && e.SelSet != null && e.SelSet.Get().Count > 0)
            {
                // A new form is created on the first selection and again after the previous one
                // was disposed, as happens when a form shown with Show is closed.
                if (m_MeasureInfo == null || m_MeasureInfo.IsDisposed == true)
                {
                    m_MeasureInfo = new MeasureOidDisAreaForm();

                    // When the form rejects the selection set, ClearMapControlDisposedEvent is
                    // called and the form is disposed without ever being shown. The next selection
                    // then builds a fresh form.
                    if (m_MeasureInfo.SetSelectSet(e.SelSet, m_control) == true)
                        m_MeasureInfo.Show(new WindowHandleWrapper(XHelp.GetMainWindowHandle()));
                    else
                    {
                        m_MeasureInfo.ClearMapControlDisposedEvent();
                        m_MeasureInfo.Dispose();
                        m_MeasureInfo = null;
                    }
                }
                else
                {
                    // An open form just receives the new selection; its return value is not
                    // checked here.
                    m_MeasureInfo.SetSelectSet(e.SelSet, m_control);
                }
            }
        }
    }

    //窗口句柄
    public class WindowHandleWrapper : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// The raw window handle that Handle returns unchanged. This lets a bare handle be passed
        /// where an IWin32Window owner is required.
        /// </summary>
        private IntPtr _hwnd;

        public WindowHandleWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        #region IWin32Window 成员

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        #endregion
    }
}
