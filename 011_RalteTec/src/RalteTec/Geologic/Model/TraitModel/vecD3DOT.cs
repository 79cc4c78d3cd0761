/*
 * Reads a native sequence of three-double points through a D3DotVectorHandle. Count works out the
 * element count from two ints in the buffer, At copies one element into a new D3DOT, and Clear
 * passes the buffer to Module1.cob. GetSize returns Count.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
	public class vecD3DOT : IDisposable
	{
		private readonly D3DotVectorHandle m_obj;

		public virtual unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((BxBuffer*)m_obj);
			}
		}

		public unsafe long Count
		{
			get
			{
				if ((BxBuffer*)m_obj != null)
				{
					byte* buffer = (byte*)D3DotVectorHandle.op_MemberSelection(m_obj);
					uint begin = (uint)(*(int*)(buffer + 4));
					int count;
					if (begin == 0)
					{
						count = 0;
					}
					else
					{
						// The ints at offsets 4 and 8 are subtracted and the result is divided by
						// 24, the size of one x, y, z element; for example, 1000 and 1072 give 72
						// / 24 = 3. A zero at offset 4 means the sequence is empty.
						count = (*(int*)(buffer + 8) - (int)begin) / 24;
					}
					return (uint)count;
				}
				return 0L;
			}
		}

		public long GetSize()
		{
			return Count;
		}

		public unsafe D3DOT At(long i)
		{
			// An index at or past Count returns null; for example, with Count 3, i = 3 gives 4 >
			// 3.
			if (i + 1 > Count)
			{
				return null;
			}
			D3DOT d3DOT = new D3DOT();
			if (d3DOT == null)
			{
				return null;
			}
			if ((BxBuffer*)m_obj == null)
			{
				return null;
			}
			uint index = (uint)i;
			// Each coordinate is read at offset 0, 8 or 16 of the pointer that Module1.cnz returns
			// for the same index.
			D_3DOT* ptr = Module1.cnz(D3DotVectorHandle.op_MemberSelection(m_obj), index);
			d3DOT.x = *(double*)ptr;
			d3DOT.y = *(double*)((byte*)Module1.cnz(D3DotVectorHandle.op_MemberSelection(m_obj), index) + 8L);
			d3DOT.z = *(double*)((byte*)Module1.cnz(D3DotVectorHandle.op_MemberSelection(m_obj), index) + 16L);
			return d3DOT;
		}

		public unsafe void Clear()
		{
			if ((BxBuffer*)m_obj != null)
			{
				Module1.cob(D3DotVectorHandle.op_MemberSelection(m_obj));
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				((IDisposable)m_obj).Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
