/*
 * Wraps a native 3D rotation handle built on a scene control's view window and feeds it WinForms
 * mouse input, in the same way as G3DEditMoveTool. The constructor builds the native tool in
 * place. onMouseDown picks the X, Y or Z rotation handle and reports the rotation centre,
 * onMouseMove reports this step's angles while rotating, and onMouseUp ends it, so calls are meant
 * to come in down, move, up order. InitPos sets the centre and SetVisible shows or hides the
 * handle. Once the native tool is missing or destroyed, each method returns its default without
 * calling native code.
 */
namespace RalteTec.Geologic.Model.TraitModel
{
    using RalteTec.Scene3D;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class G3DEditRoundTool : IDisposable
    {
        /// <summary>
        /// Native tool; it is null when allocation failed or after Destroy, and every method checks
        /// it first.
        /// </summary>
        private unsafe CG3DRoundTool* m_pObj;
        /// <summary>
        /// Window handle of the scene view, taken once in the constructor.
        /// </summary>
        private unsafe HWND__* hwnd;
        private MouseEvent LButtonUpDelegate;
        private MouseEvent LButtonDownDelegate;
        private MouseEvent RButtonUpDelegate;
        private MouseEvent RButtonDownDelegate;
        private MouseEvent MouseMoveDelegate;
        private MouseEvent MouseWheelDelegate;

        /// <summary>
        /// All six events share this pattern: add and remove are Synchronized, locking on the
        /// instance so concurrent subscriptions don't lose handlers.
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
        /// Uses a local copy so a concurrent remove can't null the delegate mid-call. The last
        /// handler's value is returned, or 0 when no handler is subscribed.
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

        public unsafe G3DEditRoundTool(SceneControl ctrl)
        {
            // ctrl must not be null; the view handle is read before allocating.
            IntPtr viewHandle = ctrl.ViewHandle;
            this.hwnd = (HWND__*) viewHandle.ToPointer();
            // Allocates 4 bytes and constructs the tool in place. If construction throws, the raw
            // block is freed and the exception rethrown; a null allocation leaves m_pObj null.
            CG3DRoundTool* tool = (CG3DRoundTool*) NativeInterop.@new(4u);
            try
            {
                if (tool != null)
                {
                    this.m_pObj = NativeInterop.CG3DRoundTool__Construct(tool, this.hwnd);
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
            CG3DRoundTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                CG3DRoundTool* ptrRef = pObj;
                // Uninitialize runs before delete, and m_pObj is then nulled so repeated Dispose
                // calls do nothing.
                NativeInterop.CG3DRoundTool__Uninitialize(ptrRef);
                NativeInterop.delete(ptrRef);
                this.m_pObj = null;
            }
        }

        /// <summary>
        /// Only disposing = true destroys the native tool; there is no finalizer.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
            }
        }

        /// <summary>
        /// 设置旋转手柄的中心
        /// </summary>
        public unsafe void InitPos(RalteTec.GeoObjects.Geometry.Dot3D pos)
        {
            // A null pos is ignored.
            if (this.m_pObj != null && pos != null)
                NativeInterop.CG3DEditTool__SetPos(this.m_pObj, pos.X, pos.Y, pos.Z);
        }

        /// <summary>
        /// 旋转手柄移到指定位置
        /// </summary>
        public unsafe void onMoveToPosition(RalteTec.GeoObjects.Geometry.Dot3D pos)
        {
            // Has the same effect as InitPos.
            InitPos(pos);
        }

        /// <summary>
        /// 鼠标按下：按在 X、Y、Z 轴的旋转手柄上开始旋转，返回所按的轴 0、1、2，未按在手柄上返回 -1；pos 为旋转中心
        /// </summary>
        public unsafe int onMouseDown(object s, MouseEventArgs e, ref RalteTec.GeoObjects.Geometry.Dot3D pos)
        {
            if (this.m_pObj == null || e == null)
                return -1;
            // The centre is read after Down and stored in pos even when Down returns -1, so pos
            // changes on every call that reaches native code. GetPos must return at least three
            // values.
            int down = NativeInterop.CG3DEditTool__Down(this.m_pObj, e.X, e.Y);
            double[] c = NativeInterop.CG3DEditTool__GetPos(this.m_pObj);
            pos = new RalteTec.GeoObjects.Geometry.Dot3D(c[0], c[1], c[2]);
            return down;
        }

        /// <summary>
        /// 鼠标移动：旋转中返回所按的轴 + 1，angles 为这一步绕 X、Y、Z 轴的转角（度，只有所按的轴不为 0）
        /// </summary>
        public unsafe int onMouseMove(object s, MouseEventArgs e, ref RalteTec.GeoObjects.Geometry.Dot3D angles)
        {
            if (this.m_pObj == null || e == null)
                return 0;
            // Only to feeds angles, and angles keeps its old value when moved is not positive.
            // Dragging the Y handle (axis 1) returns 2, with angles such as (0, 5, 0).
            double[] from = new double[3], to = new double[3];
            int moved = NativeInterop.CG3DEditTool__Move(this.m_pObj, e.X, e.Y, from, to);
            if (moved > 0)
                angles = new RalteTec.GeoObjects.Geometry.Dot3D(to[0], to[1], to[2]);
            return moved;
        }

        public unsafe int onMouseUp(object s, MouseEventArgs e)
        {
            CG3DRoundTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                // Ends the rotation. The method returns 1 even without a native tool.
                NativeInterop.CG3DRoundTool__OnMouseUp(pObj, 0, 0);
            }
            return 1;
        }

        public unsafe void SetVisible([MarshalAs(UnmanagedType.U1)] bool bVisible)
        {
            CG3DRoundTool* pObj = this.m_pObj;
            if (pObj != null)
            {
                // Does nothing when there is no native tool.
                NativeInterop.CG3DRoundTool__VisibleTool(pObj, bVisible);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public delegate long MouseEvent(object s, MouseEventArgs e);
    }
}
