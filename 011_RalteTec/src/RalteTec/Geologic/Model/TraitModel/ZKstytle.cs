/*
 * Wraps a 56-byte native style record reached through a StyleHandle, with each property tied to a
 * fixed byte offset. The record holds four doubles at offsets 0 to 24, an int at 32, a one-byte
 * flag at 36, a short at 38, an int at 40 and a double at 48. With a null handle, setters do
 * nothing and getters return defaults: 0 for most fields, but 1 for UpStep and 12 for nSideSeries.
 * The constructor stores 12 in nSideSeries so that a new record matches that default.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
	public class ZKstytle : IDisposable
	{
		private readonly StyleHandle m_obj;

		public unsafe ZKstytle()
		{
			m_obj = new StyleHandle();
			// 56 bytes ends exactly where the last field, dHoleR, ends: offset 48 plus 8.
			m_obj.Attach((ZKStytle*)Module1.@new(56));
			// Only nSideSeries is set here; the other fields keep whatever the block from
			// Module1.@new holds.
			nSideSeries = 12;
		}

		public virtual unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((ZKStytle*)m_obj);
			}
		}

		public unsafe double columnR
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(double*)StyleHandle.op_MemberSelection(m_obj) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(double*)StyleHandle.op_MemberSelection(m_obj);
				}
				return 0.0;
			}
		}

		public unsafe double columnH
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 8L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 8L);
				}
				return 0.0;
			}
		}

		public unsafe double coneR
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 16L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 16L);
				}
				return 0.0;
			}
		}

		public unsafe double coneH
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 24L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 24L);
				}
				return 0.0;
			}
		}

		public unsafe int colorID
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(int*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 32L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(int*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 32L);
				}
				return 0;
			}
		}

		/// <summary>
		/// Stored as a single byte; the getter treats any nonzero byte as true, not only 1.
		/// </summary>
		public unsafe bool createMode
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(bool*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 36L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *((byte*)StyleHandle.op_MemberSelection(m_obj) + 36L) != 0;
				}
				return false;
			}
		}

		public unsafe short UpStep
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(short*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 38L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(short*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 38L);
				}
				// Like the 12 for nSideSeries, this fallback differs from the 0 defaults of the
				// other getters, so a null handle still reports a step of 1.
				return 1;
			}
		}

		public unsafe int nSideSeries
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(int*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 40L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(int*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 40L);
				}
				return 12;
			}
		}

		/// <summary>
		/// Offset 48 skips bytes 44 to 47: the int at 40 ends at 44, and this double starts on the
		/// next 8-byte boundary.
		/// </summary>
		public unsafe double dHoleR
		{
			set
			{
				if ((ZKStytle*)m_obj != null)
				{
					*(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 48L) = value;
				}
			}
			get
			{
				if ((ZKStytle*)m_obj != null)
				{
					return *(double*)((byte*)StyleHandle.op_MemberSelection(m_obj) + 48L);
				}
				return 0.0;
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
