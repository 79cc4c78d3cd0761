/*
 * Reads the details of a native 3D history event: the feature id, the layer, the operation type,
 * the data type and the data operation. Each getter falls back to a default (0, null, or the
 * OperationType whose value is 0) when the native pointer is null. Dispose(true) hands cleanup to
 * Destroy.
 */
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
    public partial class History3DEventArgs : IDisposable
    {
        private unsafe CGHistory3DEventArgs* m_pobj;

        public unsafe long GetOID()
        {
            if (this.m_pobj == null)
            {
                return 0L;
            }
            return NativeInterop.CGHistory3DEventArgs__GetOID(this.m_pobj);
        }

        public unsafe G3DLayer GetLayer()
        {
            if (this.m_pobj == null)
            {
                return null;
            }
            // The native layer pointer is mapped to a G3DLayer through GetLayerInstance instead of
            // building a new wrapper here.
            IntPtr pInstance = new IntPtr(NativeInterop.CGHistory3DEventArgs__GetLayer(this.m_pobj));
            return (G3DLayer.GetLayerInstance(pInstance));
        }

        public unsafe OperationType GetOperType()
        {
            if (this.m_pobj == null)
            {
                return default(OperationType);
            }
            // The native int is cast straight to OperationType, so any value passes through
            // unchecked.
            return (OperationType) NativeInterop.CGHistory3DEventArgs__GetOperType(this.m_pobj);
        }

        public unsafe int GetDataType()
        {
            if (this.m_pobj == null)
            {
                return 0;
            }
            return NativeInterop.CGHistory3DEventArgs__GetDataType(this.m_pobj);
        }

        public unsafe int GetDataOper()
        {
            if (this.m_pobj == null)
            {
                return 0;
            }
            return NativeInterop.CGHistory3DEventArgs__GetDataOper(this.m_pobj);
        }

        /// <summary>
        /// Only the disposing path calls Destroy.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destroy();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
