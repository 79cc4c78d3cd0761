/*
 * Wraps a native block of three doubles, x, y and z, at byte offsets 0, 8 and 16, reached through
 * a NativeHandle. Each accessor reads or writes that memory directly. If the handle converts to a
 * null pointer, getters return 0.0 and setters do nothing. DistanceTo, length and UINT all work
 * from the x, y, z getters, Clone and op_Assign copy coordinates between instances, and Dispose
 * releases the handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
	public class D3DOT : IDisposable
	{
		private readonly NativeHandle m_obj;

		public unsafe D3DOT()
		{
			m_obj = new NativeHandle();
			// The 24 passed here covers the three 8-byte coordinates that the properties below
			// read and write.
			m_obj.Attach((D_3DOT*)Module1.@new(24));
		}

		public virtual unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((D_3DOT*)m_obj);
			}
		}

		[SpecialName]
		public D3DOT op_Assign(D3DOT dot)
		{
			if (dot != null)
			{
				x = dot.x;
				y = dot.y;
				z = dot.z;
				return this;
			}
			return null;
		}

		public unsafe double x
		{
			set
			{
				if ((D_3DOT*)m_obj != null)
				{
					*(double*)NativeHandle.op_MemberSelection(m_obj) = value;
				}
			}
			get
			{
				if ((D_3DOT*)m_obj != null)
				{
					return *(double*)NativeHandle.op_MemberSelection(m_obj);
				}
				return 0.0;
			}
		}

		public unsafe double y
		{
			set
			{
				if ((D_3DOT*)m_obj != null)
				{
					*(double*)((byte*)NativeHandle.op_MemberSelection(m_obj) + 8L) = value;
				}
			}
			get
			{
				if ((D_3DOT*)m_obj != null)
				{
					return *(double*)((byte*)NativeHandle.op_MemberSelection(m_obj) + 8L);
				}
				return 0.0;
			}
		}

		public unsafe double z
		{
			set
			{
				if ((D_3DOT*)m_obj != null)
				{
					*(double*)((byte*)NativeHandle.op_MemberSelection(m_obj) + 16L) = value;
				}
			}
			get
			{
				if ((D_3DOT*)m_obj != null)
				{
					return *(double*)((byte*)NativeHandle.op_MemberSelection(m_obj) + 16L);
				}
				return 0.0;
			}
		}

		public double DistanceTo(double x0, double y0, double z0)
		{
			double dx = x - x0;
			double dy = y - y0;
			double dz = z - z0;
			// Example: the point (3, 4, 0) measured from (0, 0, 0) gives sqrt(16 + 9 + 0) = 5.
			return Math.Sqrt(dy * dy + dx * dx + dz * dz);
		}

		public double length => this.DistanceTo(0.0, 0.0, 0.0);

		public unsafe void UINT()
		{
			if ((D_3DOT*)m_obj != null)
			{
				double len = DistanceTo(0.0, 0.0, 0.0);
				// Vectors shorter than 1E-10 are left as they are, so there is no division by a
				// near-zero length; otherwise (3, 4, 0) becomes (0.6, 0.8, 0) in place.
				if (!(Math.Abs(len) < 1E-10))
				{
					double* coords = (double*)NativeHandle.op_MemberSelection(m_obj);
					coords[0] /= len;
					coords[1] /= len;
					coords[2] /= len;
				}
			}
		}

		public unsafe D3DOT Clone()
		{
			if ((D_3DOT*)m_obj == null)
			{
				return null;
			}
			// The copy comes from the constructor and is filled by value, one coordinate at a
			// time.
			D3DOT copy = new D3DOT();
			copy.x = x;
			copy.y = y;
			copy.z = z;
			return copy;
		}

		/// <summary>
		/// Only the disposing path releases the handle; Dispose(false) does nothing.
		/// </summary>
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
