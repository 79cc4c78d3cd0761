/*
 * Wraps a 140-byte native parameter block that holds five native strings at byte offsets 0, 28,
 * 56, 84 and 112, one for each property. Getters turn a slot into a .NET string through
 * Module1.stringToString, and setters write back through Module1.StringTostring. With a null
 * handle, getters return null and setters do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
	public class SectImpotParam : IDisposable
	{
		private readonly SectInfoParamHandle m_obj;

		public unsafe SectImpotParam()
		{
			m_obj = new SectInfoParamHandle();
			// Five slots placed 28 bytes apart fill the block: the last slot starts at 112 and
			// ends exactly at 140.
			m_obj.Attach((tag_SectInfoParam*)Module1.@new(140));
		}

		public unsafe string strPubPath
		{
			// Here the offsets are added to the handle's pointer directly, not through
			// op_MemberSelection as in the numeric wrappers.
			get { return (tag_SectInfoParam*)m_obj == null ? null : Module1.stringToString((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 0)); }
			set
			{
				if ((tag_SectInfoParam*)m_obj != null)
					Module1.StringTostring((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 0), value);
			}
		}

		public unsafe string strLinName
		{
			// Each property's offset is 28 bytes past the previous one, so changing one offset
			// without the others would make two properties overlap.
			get { return (tag_SectInfoParam*)m_obj == null ? null : Module1.stringToString((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 28)); }
			set
			{
				if ((tag_SectInfoParam*)m_obj != null)
					Module1.StringTostring((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 28), value);
			}
		}

		public unsafe string strSecLinName
		{
			get { return (tag_SectInfoParam*)m_obj == null ? null : Module1.stringToString((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 56)); }
			set
			{
				if ((tag_SectInfoParam*)m_obj != null)
					Module1.StringTostring((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 56), value);
			}
		}

		public unsafe string strRegName
		{
			get { return (tag_SectInfoParam*)m_obj == null ? null : Module1.stringToString((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 84)); }
			set
			{
				if ((tag_SectInfoParam*)m_obj != null)
					Module1.StringTostring((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 84), value);
			}
		}

		public unsafe string strSectName
		{
			get { return (tag_SectInfoParam*)m_obj == null ? null : Module1.stringToString((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 112)); }
			set
			{
				if ((tag_SectInfoParam*)m_obj != null)
					Module1.StringTostring((NativeStdString*)((byte*)(tag_SectInfoParam*)m_obj + 112), value);
			}
		}

		public virtual unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((tag_SectInfoParam*)m_obj);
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
