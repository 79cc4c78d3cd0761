/*
 * Wraps a native 3D move handle built on a scene control's view window and feeds it WinForms mouse
 * input. The constructor builds the native tool in place. onMouseDown starts a drag on an axis or
 * plane of the handle, onMouseMove reports the new position and the step while dragging, and
 * onMouseUp ends the drag, so these calls are meant to come in down, move, up order. InitPos
 * places the handle, SetVisible shows or hides it, and MoveCatched tests whether the cursor is
 * over it. Six events of the shared MouseEvent type have protected raise helpers. Once the native
 * tool is missing or destroyed, each method returns its default without calling native code.
 */
namespace RalteTec.Geologic.Model.TraitModel
{
    using RalteTec.Scene3D;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class G3DEditMoveTool : IDisposable
    {
        /// <summary>
        /// Native tool; it is null when allocation failed or after Destroy, and every method checks
        /// it first.
        /// </summary>
        private unsafe CG3DMoveTool* m_pObj;
        /// <summary>
        /// Window handle of the scene view, taken once in the constructor.
        /// </summary>
        private unsafe HWND__* hwnd;
        /// <summary>
        /// Backing delegates for the six events below.
        /// </summary>
        private MouseEvent LButtonUpDelegate;
        private MouseEvent LButtonDownDelegate;
        private MouseEvent RButtonUpDelegate;
        private MouseEvent RButtonDownDelegate;
        private MouseEvent MouseMoveDelegate;
        private MouseEvent MouseWheelDelegate;

        /// <summary>
        /// All six events share this pattern: add and remove are Synchronized, so they lock on the
        /// instance and concurrent subscriptions can't overwrite each other.
        /// </summary>
        public event MouseEvent LButtonUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LButtonUpDelegate = (MouseEvent) MulticastDelegate.Combine(this.LButtonUpDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LButtonUpDelegate = (MouseEvent) MulticastDelegate.Remove(this.LButtonUpDelegate, value);
            }
        }

        /// <summary>
        /// Copies the delegate into a local first, so a concurrent remove can't null it between the
        /// check and the call. With several handlers the last one's return value comes back, and 0
        /// when none is subscribed.
        /// </summary>
        protected long raise_LButtonUp(object value0, MouseEventArgs value1)
        {
            MouseEvent handler = this.LButtonUpDelegate;
            if (handler != null)
            {
                return handler(value0, value1);
            }
            return 0L;
        }

        public event MouseEvent LButtonDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LButtonDownDelegate = (MouseEvent) MulticastDelegate.Combine(this.LButtonDownDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LButtonDownDelegate = (MouseEvent) MulticastDelegate.Remove(this.LButtonDownDelegate, value);
            }
        }

        protected long raise_LButtonDown(object value0, MouseEventArgs value1)
        {
            MouseEvent handler = this.LButtonDownDelegate;
            if (handler != null)
            {
                return handler(value0, value1);
            }
            return 0L;
        }

        public event MouseEvent RButtonUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RButtonUpDelegate = (MouseEvent) MulticastDelegate.Combine(this.RButtonUpDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RButtonUpDelegate = (MouseEvent) MulticastDelegate.Remove(this.RButtonUpDelegate, value);
            }
        }

        protected long raise_RButtonUp(object value0, MouseEventArgs value1)
        {
            MouseEvent handler = this.RButtonUpDelegate;
            if (handler != null)
            {
                return handler(value0, value1);
            }
            return 0L;
        }

        public event MouseEvent RButtonDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.RButtonDownDelegate = (MouseEvent) MulticastDelegate.Combine(this.RButtonDownDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.RButtonDownDelegate = (MouseEvent) MulticastDelegate.Remove(this.RButtonDownDelegate, value);
            }
        }

        protected long raise_RButtonDown(object value0, MouseEventArgs value1)
        {
            MouseEvent handler = this.RButtonDownDelegate;
            if (handler != null)
            {
                return handler(value0, value1);
            }
            return 0L;
        }

        public event MouseEvent MouseMove
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseMoveDelegate = (MouseEvent) MulticastDelegate.Combine(this.MouseMoveDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseMoveDelegate = (MouseEvent) MulticastDelegate.Remove(this.MouseMoveDelegate, value);
            }
        }

        protected long raise_MouseMove(object value0, MouseEventArgs value1)
        {
            MouseEvent handler = this.MouseMoveDelegate;
            if (handler != null)
            {
                return handler(value0, value1);
            }
            return 0L;
        }

        public event MouseEvent MouseWheel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseWheelDelegate = (MouseEvent) MulticastDelegate.Combine(this.MouseWheelDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseWheelDelegate = (MouseEvent) MulticastDelegate.Remove(this.MouseWheelDelegate, value);
            }
        }

        protected long raise_MouseWheel(object value0, MouseEventArgs value1)
        {
            MouseEvent handler = this.MouseWheelDelegate;
            if (handler != null)
            {
                return handler(value0, value1);
            }
            return 0L;
        }

        public unsafe G3DEditMoveTool(SceneControl ctrl)
        {
            // ctrl must not be null; its ViewHandle is read before anything is allocated.
            IntPtr viewHandle = ctrl.ViewHandle;
            this.hwnd = (HWND__*) viewHandle.ToPointer();
            // Allocates 4 bytes and constructs the tool in place on the view's window. If
            // construction throws, the raw block is deleted and the exception rethrown; a null
            // allocation leaves m_pObj null.
            CG3DMoveTool* tool = (CG3DMoveTool*) NativeInterop.@new(4u);
            try
            {
                if (tool != null)
                {
                    this.m_pObj = NativeInterop.CG3DMoveTool__Construct(tool, this.hwnd);
                }
                else
                {
                    this.m_pObj = null;
                }
            }
            catch
            {
                NativeInterop.delete(tool);
                throw;
            }
        }

        private unsafe void Destroy()
        {
            CG3DMoveTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                CG3DMoveTool* ptrRef = pObj;
                // Uninitialize runs before the memory is deleted, and m_pObj is then nulled so a
                // second Dispose does nothing.
                NativeInterop.CG3DMoveTool__Uninitialize(ptrRef);
                NativeInterop.delete(ptrRef);
                this.m_pObj = null;
            }
        }

        /// <summary>
        /// Only disposing = true destroys the native tool; with no finalizer, it lives until
        /// Dispose().
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
            }
        }

        /// <summary>
        /// 设置移动手柄的初始位置
        /// </summary>
        public unsafe void InitPos(RalteTec.GeoObjects.Geometry.Dot3D pos)
        {
            // A null pos leaves the handle where it is.
            if (this.m_pObj != null && pos != null)
                NativeInterop.CG3DEditTool__SetPos(this.m_pObj, pos.X, pos.Y, pos.Z);
        }

        /// <summary>
        /// 移动手柄到指定位置
        /// </summary>
        public unsafe void onMoveToPosition(RalteTec.GeoObjects.Geometry.Dot3D pos)
        {
            // Has the same effect as InitPos, including ignoring a null pos.
            InitPos(pos);
        }

        /// <summary>
        /// 鼠标按下：按在手柄上开始拖动，返回所按部分 0~5（X、Y、Z 轴，XOY、XOZ、YOZ 平面），未按在手柄上返回 -1
        /// </summary>
        public unsafe int onMouseDown(object s, MouseEventArgs e)
        {
            if (this.m_pObj == null || e == null)
                return -1;
            // The part index comes straight from the native call.
            return NativeInterop.CG3DEditTool__Down(this.m_pObj, e.X, e.Y);
        }

        /// <summary>
        /// 鼠标移动：拖动中返回所拖部分 + 1（大于 0），pos 为手柄的新位置、move 为这一步沿所拖轴或平面的移动量；
        /// 未拖动时停在手柄上返回 -1~-6（X、Y、Z 轴，XOY、XOZ、YOZ 平面），否则返回 0
        /// </summary>
        public unsafe int onMouseMove(object s, MouseEventArgs e, ref RalteTec.GeoObjects.Geometry.Dot3D pos, ref RalteTec.GeoObjects.Geometry.Dot3D move)
        {
            if (this.m_pObj == null || e == null)
                return 0;
            // from and to receive the handle position before and after this step. pos and move
            // change only when moved > 0; otherwise they keep what the caller passed. For from (1,
            // 2, 3) and to (1.5, 2, 3), pos becomes (1.5, 2, 3) and move becomes (0.5, 0, 0).
            double[] from = new double[3], to = new double[3];
            int moved = NativeInterop.CG3DEditTool__Move(this.m_pObj, e.X, e.Y, from, to);
            if (moved > 0)
            {
                pos = new RalteTec.GeoObjects.Geometry.Dot3D(to[0], to[1], to[2]);
                move = new RalteTec.GeoObjects.Geometry.Dot3D(to[0] - from[0], to[1] - from[1], to[2] - from[2]);
            }
            return moved;
        }

        /// <summary>
        /// 鼠标是否捕捉到移动手柄
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MoveCatched(object s, MouseEventArgs e)
        {
            // Tests with type 0.
            return MoveCatched(s, e, 0);
        }

        public unsafe int onMouseUp(object s, MouseEventArgs e)
        {
            CG3DMoveTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                // The cursor position isn't passed on. The method returns 1 whether or not a
                // native tool exists.
                NativeInterop.CG3DMoveTool__OnMouseUp(pObj, 0, 0);
            }
            return 1;
        }

        public unsafe int GetMoveType()
        {
            CG3DMoveTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                // Returns 0 when there is no native tool.
                return NativeInterop.CG3DMoveTool__GetMoveType(pObj);
            }
            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MoveCatched(object s, MouseEventArgs e, int type)
        {
            if (this.m_pObj != null)
            {
                // Packs Y into the high 16 bits and X into the low 16. For example, X = 100 and Y
                // = 50 give 50 × 65536 + 100 = 3276900. Each coordinate is cut to 16 bits, so -1
                // becomes 65535. When the tool exists, e must not be null.
                int num = ((ushort) e.Y) << 0x10;
                int wParam = ((ushort) e.X) | num;
                return NativeInterop.CG3DMoveTool__OnMouseMove(this.m_pObj, 0, wParam, type);
            }
            return false;
        }

        public unsafe void SetVisible([MarshalAs(UnmanagedType.U1)] bool bVisible)
        {
            CG3DMoveTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                // Does nothing when there is no native tool.
                NativeInterop.CG3DMoveTool__VisibleTool(pObj, bVisible);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Handlers return a long, and the raise helpers hand it back to their caller.
        /// </summary>
        public delegate long MouseEvent(object s, MouseEventArgs e);
    }
}
