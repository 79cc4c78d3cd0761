/*
 * Reads a native sequence of two-double points held by a DDotVectorHandle. Count works out the
 * length from two ints in the buffer, At copies element i into a new DDOT, and Clear passes the
 * buffer to Module1.buv.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel {
	public class vecDDOT : IDisposable {
		private readonly DDotVectorHandle m_obj;

		public virtual unsafe IntPtr Handle {
			get {
				return new IntPtr((CaBuffer*)m_obj);
			}
		}

		public unsafe long Count {
			get {
				if ((CaBuffer*)m_obj != null) {
					byte* buffer = (byte*)DDotVectorHandle.op_MemberSelection(m_obj);
					uint begin = (uint)(*(int*)(buffer + 4));
					int count;
					if (begin == 0) {
						count = 0;
					} else {
						// Shifting right by 4 divides by 16, the size of one x, y pair; for
						// example, 2000 and 2048 at offsets 4 and 8 give 48 >> 4 = 3 points.
						count = (*(int*)(buffer + 8) - (int)begin) >> 4;
					}
					return (uint)count;
				}
				return 0L;
			}
		}

		public unsafe DDOT At(long i) {
			// Returns null when i is at or past Count or the handle is null; otherwise it reads x
			// at offset 0 and y at offset 8 of the pointer that Module1.cod returns.
			if (i + 1 <= Count && (CaBuffer*)m_obj != null) {
				DDOT dDOT = new DDOT();
				if (dDOT == null) {
					return null;
				}
				uint index = (uint)i;
				D_DOT* ptr = Module1.cod(DDotVectorHandle.op_MemberSelection(m_obj), index);
				dDOT.x = *(double*)ptr;
				dDOT.y = *(double*)((byte*)Module1.cod(DDotVectorHandle.op_MemberSelection(m_obj), index) + 8L);
				return dDOT;
			}
			return null;
		}

		public unsafe void Clear() {
			if ((CaBuffer*)m_obj != null) {
				Module1.buv(DDotVectorHandle.op_MemberSelection(m_obj));
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				((IDisposable)m_obj).Dispose();
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
