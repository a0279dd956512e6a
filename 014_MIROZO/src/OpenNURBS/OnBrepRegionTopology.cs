/*
 * Wraps a native brep region topology in a managed handle that can own and free it. The copy
 * constructor allocates a 56-byte native block and builds it from another wrapper's topology
 * through euo. WrapNativePointer and the internal constructors instead adopt an existing pointer
 * as a read-only or writable view. Queries read through m_cptr and then call GC.KeepAlive.
 * Disposal, explicit or through the finalizer, calls eun and frees the block only when m_ptr is
 * set, m_bDoDelete is true and Module1.g_InShutDown is false. It then nulls both pointers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[System.Obsolete]
	public partial class OnBrepRegionTopology : IOnBrepRegionTopology, IDisposable
	{
		internal unsafe ON_BrepRegionTopology* m_ptr;

		internal unsafe ON_BrepRegionTopology* m_cptr;

		internal object m_pOwnerObject;

		internal bool m_bDoDelete;

		/// <summary>
		/// other must be an OnBrepRegionTopology, or the cast throws InvalidCastException. The new
		/// wrapper always owns its copy.
		/// </summary>
		public unsafe OnBrepRegionTopology(IOnBrepRegionTopology other)
		{
			OnBrepRegionTopology onBrepRegionTopology = (OnBrepRegionTopology)other;
			m_bDoDelete = true;
			ON_BrepRegionTopology* cptr = onBrepRegionTopology.m_cptr;
			// The 56 here must match the size passed to Module1.delete in the catch below and in
			// both destroy methods.
			ON_BrepRegionTopology* ptr = (ON_BrepRegionTopology*)(void*)Module1.Allocate(56uL);
			ON_BrepRegionTopology* ptr2 = null;
			bool flag = false;
			try
			{
				// If Allocate returned null, euo is skipped and both pointers end up null while
				// m_bDoDelete is still true.
				if (ptr != null)
				{
					ptr2 = Module1.euo(ptr, cptr);
				}
				flag = true;
			}
			catch
			{
				// flag is still false only when euo threw. In that case the raw block is freed
				// once and the exception is rethrown, before any field holds it.
				if (!flag)
				{
					ON_BrepRegionTopology* ptr3 = ptr;
					Module1.delete(ptr3, 56uL);
				}
				throw;
			}
			// Both pointers take euo's return value, not the raw ptr.
			m_ptr = ptr2;
			m_cptr = ptr2;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// s is unused. Both pointers start null, so disposal has nothing to free.
		/// </summary>
		protected unsafe OnBrepRegionTopology(ValueType s)
		{
			m_ptr = null;
			m_cptr = null;
		}

		/// <summary>
		/// Read-only: m_ptr stays null, so the destroy methods never free this pointer.
		/// </summary>
		internal unsafe OnBrepRegionTopology(ON_BrepRegionTopology* ptr, object owner)
		{
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal unsafe OnBrepRegionTopology(ON_BrepRegionTopology* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe OnBrepRegionTopology(ON_BrepRegionTopology* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		/// <summary>
		/// After this, the destroy methods skip eun and delete even though m_ptr is still set.
		/// </summary>
		internal virtual void ReleaseOwnership()
		{
			m_bDoDelete = false;
		}

		internal unsafe void SetPointers(ON_BrepRegionTopology* cptr, ON_BrepRegionTopology* ptr)
		{
			m_cptr = cptr;
			m_ptr = ptr;
		}

		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
		{
			m_bDoDelete = on;
		}

		protected void SetOwnerReference(object owner)
		{
			m_pOwnerObject = owner;
		}

		public unsafe IntPtr InternalPointer => new IntPtr(m_cptr);

		/// <summary>
		/// Used by Dispose(true). Clearing the fields after the free makes a second call do
		/// nothing, because m_ptr is then null.
		/// </summary>
		private unsafe void DestroyOnDispose()
		{
			ON_BrepRegionTopology* ptr = m_ptr;
			// Owned blocks are left alone while Module1.g_InShutDown is set.
			if (ptr != null && m_bDoDelete && !Module1.g_InShutDown)
			{
				ON_BrepRegionTopology* ptr2 = ptr;
				Module1.eun(ptr2);
				Module1.delete(ptr2, 56uL);
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Finalizer path. It does the same cleanup as DestroyOnDispose without calling
		/// SuppressFinalize, since finalization is already running.
		/// </summary>
		private unsafe void DestroyOnFinalize()
		{
			ON_BrepRegionTopology* ptr = m_ptr;
			if (ptr != null && m_bDoDelete && !Module1.g_InShutDown)
			{
				ON_BrepRegionTopology* ptr2 = ptr;
				Module1.eun(ptr2);
				Module1.delete(ptr2, 56uL);
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A zero ptr returns null. isConst drops doDelete, so DestroyOnDispose later finds m_ptr
		/// null and frees nothing.
		/// </summary>
		public static unsafe OnBrepRegionTopology WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepRegionTopology((ON_BrepRegionTopology*)ptr.ToPointer(), owner);
			}
			return new OnBrepRegionTopology((ON_BrepRegionTopology*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe OnBrepRegionTopology WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnBrepRegionTopology((ON_BrepRegionTopology*)ptr.ToPointer(), null);
			}
			return new OnBrepRegionTopology((ON_BrepRegionTopology*)ptr.ToPointer(), doDelete, null);
		}

		/// <summary>
		/// Reinterprets this topology's own pointer as a face-side array. The wrapper is built
		/// read-only, with this as owner, which keeps the topology reachable while the wrapper
		/// lives. Each access creates a new wrapper.
		/// </summary>
		unsafe IOnBrepFaceSideArray IOnBrepRegionTopology.FaceSideArray => new OnBrepFaceSideArray((ON_BrepFaceSideArray*)(void*)m_cptr, this);

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsValid()
		{
			bool result = Module1.mrx((void*)m_cptr, null);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsValid(OnTextLog text_log)
		{
			// A null text_log sends a null native log, the same as IsValid().
			ON_TextLog* ptr = null;
			if (text_log != null)
			{
				ptr = text_log.m_ptr;
			}
			bool result = Module1.mrx((void*)m_cptr, ptr);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Write(ref OnBinaryArchive archive)
		{
			ON_BinaryArchive* ptr = archive.m_ptr;
			// mrv's result is returned as is, unlike the array classes, which compare it with
			// true.
			bool result = Module1.mrv((void*)m_cptr, ptr);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SizeOf()
		{
			uint result = Module1.mru((void*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyOnDispose();
				return;
			}
			DestroyOnFinalize();
		}

		/// <summary>
		/// Runs only if Dispose() was never called, because Dispose() and DestroyOnDispose both
		/// suppress finalization.
		/// </summary>
		~OnBrepRegionTopology()
		{
			Dispose(disposing: false);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
