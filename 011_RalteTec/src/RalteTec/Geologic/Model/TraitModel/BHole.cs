/*
 * Wraps native borehole data (CGDBBoreHoleData) and borehole layer data (CGDBBHLayData) in
 * disposable classes. Each constructor allocates a fixed-size native block, runs the native
 * constructor on it and stores the result. Handle exposes that pointer to other wrappers, and
 * Dispose(true) runs the native destructor and frees the block. Neither class has a finalizer, so
 * the native objects are released only when Dispose is called. isOpen and the delete methods
 * forward to the native object; with a null pointer they return false or do nothing.
 */
using System;
using System.Diagnostics;

namespace RalteTec.Geologic.Model.TraitModel
{
    public partial class BHole:IDisposable
    {
        private unsafe CGDBBoreHoleData* m_ptr;

        public unsafe BHole(string path)
        {
            CGDBBoreHoleData* p, p2;
            // Allocates 64 bytes for the native object. The flag b stays false only if the native
            // constructor throws, and then the finally block frees the raw block so it is not
            // leaked. A null allocation leaves m_ptr null, which later methods check for.
            p = (CGDBBoreHoleData*)CGDBBoreHoleData.operator_new(64u);
            bool b = false;
            try
            {
                if (p != null)
                {
                    p2 = CGDBBoreHoleDataFun.CGDBBoreHoleData(p);
                    b = true;
                }
                else
                {
                    p2 = (CGDBBoreHoleData*)null;
                    b = true;
                }
            }
            finally
            {
                if (b == false)
                {
                    CGDBBoreHoleData.operator_delete(p);
                }
            }
            m_ptr = p2;
            Open(path);
        }

        public unsafe BHole()
        {
            CGDBBoreHoleData* p, p2;
            // Uses the same allocate-then-construct sequence as the path constructor, but opens
            // nothing.
            p = (CGDBBoreHoleData*)CGDBBoreHoleData.operator_new(64u);
            bool b = false;
            try
            {
                if (p != null)
                {
                    p2 = CGDBBoreHoleDataFun.CGDBBoreHoleData(p);
                    b = true;
                }
                else
                {
                    p2 = (CGDBBoreHoleData*)null;
                    b = true;
                }
            }
            finally
            {
                if (b == false)
                {
                    CGDBBoreHoleData.operator_delete(p);
                }
            }
            m_ptr = p2;
        }


        /// <summary>
        /// When there is nothing to release, this reports an assertion failure through Trace; that
        /// includes a second Dispose after the first has cleared m_ptr. Otherwise it destroys the
        /// native object, frees its memory and nulls the pointer.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if(m_ptr==null)
                Trace.Assert(false);

            CGDBBoreHoleData *data, current;
            current = m_ptr;
            if (current != null)
            {
                data = current;
                CGDBBoreHoleDataFun.dtor(data);
                CGDBBoreHoleData.operator_delete(data);
                m_ptr=(CGDBBoreHoleData*)0;
            }
        }

        public unsafe IntPtr Handle
        {
            get
            {
                return (IntPtr)m_ptr;
            }
        }

        public int Open()
        {
            return 0;
        }

        public unsafe bool isOpen()
        {
            CGDBBoreHoleData* pthis = m_ptr;
            if (pthis != null)
            {
                return CGDBBoreHoleDataFun.IsOpen(pthis);
            }
            return false;
        }

        public unsafe void Close()
        {
            if(m_ptr==null)
                Trace.Assert(false);
        }


        /// <summary>
        /// The ID is reinterpreted as unsigned, so a negative value such as -1 reaches the native
        /// side as 4294967295.
        /// </summary>
        public unsafe bool DelBoreHole(int nHoleID)
        {
            CGDBBoreHoleData* p = m_ptr;
            if (p == null)
                return false;
            return CGDBBoreHoleDataFun.DeleteData(p, (uint)nHoleID);
        }

        /// <summary>
        /// Only the explicit Dispose path releases anything; a false argument does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }



    public unsafe class BHoleLay : IDisposable
    {
        private unsafe CGDBBHLayData* m_obj;

        public unsafe BHoleLay()
        {
            CGDBBHLayData* p, p2;
            // Allocates 112 bytes for the layer object, with the same cleanup as BHole if the
            // native constructor fails.
            p = (CGDBBHLayData*)CGDBBHLayData.operator_new(112u);
            bool b = false;
            try
            {
                if (p != (CGDBBHLayData*)0)
                {
                    p2 = CGDBBHLayDataFun.CGDBBHLayData(p);
                    b = true;
                }
                else
                {
                    p2 = (CGDBBHLayData*)0;
                    b = true;
                }
            }
            finally
            {
                if (b == false)
                {
                    CGDBBHLayData.operator_delete(p);
                }
            }
            m_obj = p2;
        }

        /// <summary>
        /// Closes the native layer data before destroying and freeing it, so Dispose does not need
        /// an earlier call to Close.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            CGDBBHLayData *data, current;
            CGDBBHLayData *opened = m_obj;
            if (opened != (CGDBBHLayData*)0)
            {
                CGDBBHLayDataFun.CloseMe(opened);
            }
            current = m_obj;
            if (current != (CGDBBHLayData*)0)
            {
                data = current;
                CGDBBHLayDataFun.dtor(data);
                CGDBBHLayData.operator_delete(data);
                m_obj = (CGDBBHLayData*)0;
            }
        }

        public unsafe IntPtr Handle
        {
            get
            {
                return (IntPtr)m_obj;
            }
        }

        public int Open()
        {
            return 0;
        }

        public unsafe bool isOpen()
        {
            CGDBBHLayData* p = m_obj;
            if (p != (CGDBBHLayData*)0)
            {
                return CGDBBHLayDataFun.IsOpen(p);
            }
            return false;
        }

        public unsafe void Close()
        {
            CGDBBHLayData* p = m_obj;
            if (p != (CGDBBHLayData*)0)
            {
                CGDBBHLayDataFun.CloseMe(p);
            }
        }

        public unsafe void DeleteAll()
        {
            CGDBBHLayData* p = m_obj;
            if (p != (CGDBBHLayData*)0)
            {
                CGDBBHLayDataFun.DelAllData(p);
            }
        }
        public unsafe delegate bool DelegateFunction(double pos, string str);
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
