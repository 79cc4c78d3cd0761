/*
 * Two classes each hold one unmanaged pointer and own it. Replacing it with op_Assign or Attach
 * releases the pointer held before, Detach hands it back without releasing it, and Dispose or the
 * finalizer releases whatever is still held. The first class releases through Module1.delete, the
 * second through Module1.div with 1u. The implicit conversion and op_MemberSelection return the
 * raw pointer without handing over ownership, so it becomes invalid once the handle releases it.
 */
using System;
using System.Runtime.InteropServices;

internal class VolumeDataHeadInfoHandle : IDisposable {
	/// <summary>
	/// Owned unmanaged object; null means nothing is held.
	/// </summary>
	private unsafe VolumeDataHeadInfo* _ptr;

	/// <summary>
	/// Gates every release in the dispose and finalize paths; set true in the constructor and not
	/// changed in this class.
	/// </summary>
	private bool _bFree;

	public unsafe VolumeDataHeadInfoHandle() {
		_ptr = null;
		_bFree = true;
	}

	private unsafe void ReleaseOnFinalize() {
		if (_bFree) {
			VolumeDataHeadInfo* ptr = _ptr;
			if (ptr != null) {
				Module1.delete(ptr);
				_ptr = null;
			}
		}
	}

	private unsafe void ReleaseOnDispose() {
		if (_bFree) {
			VolumeDataHeadInfo* ptr = _ptr;
			if (ptr != null) {
				Module1.delete(ptr);
				_ptr = null;
			}
		}
	}

	/// <summary>
	/// Takes ownership of t. Passing the pointer already held does nothing, so it is not freed
	/// while still in use; passing null drops the current pointer without releasing it.
	/// </summary>
	public unsafe VolumeDataHeadInfoHandle op_Assign(VolumeDataHeadInfo* t) {
		if (t != null) {
			VolumeDataHeadInfo* ptr = _ptr;
			if (ptr != t) {
				Module1.delete(ptr);
				_ptr = t;
			}
		} else {
			_ptr = null;
		}
		return this;
	}

	public unsafe static VolumeDataHeadInfo* op_MemberSelection(VolumeDataHeadInfoHandle an) => an._ptr;

	public unsafe static implicit operator VolumeDataHeadInfo*(VolumeDataHeadInfoHandle an) => an._ptr;

	/// <summary>
	/// Gives up ownership, so a later Dispose releases nothing and the caller must free the
	/// returned pointer.
	/// </summary>
	public unsafe VolumeDataHeadInfo* Detach() {
		VolumeDataHeadInfo* ptr = _ptr;
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(VolumeDataHeadInfo* t) {
		if (t != null) {
			VolumeDataHeadInfo* ptr = _ptr;
			if (ptr != t) {
				Module1.delete(ptr);
				_ptr = t;
			}
		} else {
			_ptr = null;
		}
	}

	/// <summary>
	/// Both paths release the same way and null _ptr, so a second call finds nothing to free.
	/// </summary>
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			if (_bFree) {
				VolumeDataHeadInfo* ptr = _ptr;
				if (ptr != null) {
					Module1.delete(ptr);
					_ptr = null;
				}
			}
		} else {
			ReleaseOnFinalize();
		}
	}

	~VolumeDataHeadInfoHandle() => Dispose(false);

	public void Dispose() {
		Dispose(true);
		// The pointer is already released, so the finalizer need not run.
		GC.SuppressFinalize(this);
	}
}
internal class VolumeDataInfoHandle : IDisposable {
	private unsafe VolumeDataInfo* _ptr;

	private bool _bFree;

	public unsafe VolumeDataInfoHandle() {
		_ptr = null;
		_bFree = true;
	}

	private unsafe void ReleaseOnFinalize() {
		if (_bFree) {
			VolumeDataInfo* ptr = _ptr;
			if (ptr != null) {
				Module1.div(ptr, 1u);
				_ptr = null;
			}
		}
	}

	private unsafe void ReleaseOnDispose() {
		if (_bFree) {
			VolumeDataInfo* ptr = _ptr;
			if (ptr != null) {
				Module1.div(ptr, 1u);
				_ptr = null;
			}
		}
	}

	/// <summary>
	/// Same ownership rules as the first class, but the old pointer reaches Module1.div only when
	/// non-null.
	/// </summary>
	public unsafe VolumeDataInfoHandle op_Assign(VolumeDataInfo* t) {
		if (t != null) {
			VolumeDataInfo* ptr = _ptr;
			if (ptr != t) {
				VolumeDataInfo* ptr2 = ptr;
				if (ptr2 != null) {
					Module1.div(ptr2, 1u);
				}
				_ptr = t;
			}
		} else {
			_ptr = null;
		}
		return this;
	}

	public unsafe static VolumeDataInfo* op_MemberSelection(VolumeDataInfoHandle an) => an._ptr;

	public unsafe static implicit operator VolumeDataInfo*(VolumeDataInfoHandle an) => an._ptr;

	public unsafe VolumeDataInfo* Detach() {
		VolumeDataInfo* ptr = _ptr;
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(VolumeDataInfo* t) {
		if (t != null) {
			VolumeDataInfo* ptr = _ptr;
			if (ptr != t) {
				VolumeDataInfo* ptr2 = ptr;
				if (ptr2 != null) {
					Module1.div(ptr2, 1u);
				}
				_ptr = t;
			}
		} else {
			_ptr = null;
		}
	}

	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
		if (disposing) {
			if (_bFree) {
				VolumeDataInfo* ptr = _ptr;
				if (ptr != null) {
					Module1.div(ptr, 1u);
					_ptr = null;
				}
			}
		} else {
			ReleaseOnFinalize();
		}
	}

	~VolumeDataInfoHandle() => Dispose(false);

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
