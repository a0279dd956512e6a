namespace MIROZO.Rhino
{
	using global::System;
	using global::System.Collections;
	using global::System.ComponentModel;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.Drawing;
	using global::System.IO;
	using global::System.Reflection;
	using global::System.Reflection.Emit;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.ExceptionServices;
	using global::System.Runtime.InteropServices;
	using global::System.Threading;
	//
	// Zusammenfassung:
	//     This object is being used as a list. It provides controlled access to the
	//     array of DisplayAttrsMgrListRec objects.  A count member is provided for
	//     convenient access. A typical loop using an MDisplayAttrsMgrList ptr to
	//     iterate through the array would be.  for (i=0; i<ptr->count; i++ ) {        myDisplayAttrsList=ptr->list[i];
	//     attributesPtr = myDisplayAttrsList->GetAttributes();       ... } If the objects
	//     in the array are created using new, the memembers freeList and freeDescInfo
	//     may be called to delete the each of the objects and their members objects.
	[Obsolete("See Rhino.Display.DisplayModeDescription for equivalent functionality")]
	public partial class MDisplayAttrsMgrList : IDisplayAttrsMgrList, IDisposable
	{
		/// <summary>
		/// Only set by the owning constructors; null when the wrapper was built as a const view, so
		/// code that writes or frees must not rely on it.
		/// </summary>
		internal unsafe DisplayAttrsMgrList* m_ptr;

		/// <summary>
		/// Every read goes through this pointer, so it is set in each constructor that receives a
		/// native pointer, const or not.
		/// </summary>
		internal unsafe DisplayAttrsMgrList* m_cptr;

		/// <summary>
		/// Held only to keep the owning managed object reachable while this wrapper points into its
		/// native memory.
		/// </summary>
		internal object m_pOwnerObject;

		/// <summary>
		/// When true, Dispose is expected to free the native list; the const and borrowed
		/// constructors leave it false.
		/// </summary>
		internal bool m_bDoDelete;

		//
		// Zusammenfassung:
		//     Code used to get sizeof in generated C# code and should not be called by us
		protected unsafe MDisplayAttrsMgrList(ValueType s)
		{
			// Used only for sizing, so both pointers stay null and no member that reads the native
			// list may be called on this instance.
			m_ptr = null;
			m_cptr = null;
		}

		internal unsafe MDisplayAttrsMgrList(DisplayAttrsMgrList* ptr, object owner)
		{
			// Const view: reads go through m_cptr, m_ptr stays null and the wrapper never deletes
			// the native list.
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal unsafe MDisplayAttrsMgrList(DisplayAttrsMgrList* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			// Mutable wrapper: both pointers refer to the same native list and ownership follows
			// handleDelete.
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe MDisplayAttrsMgrList(DisplayAttrsMgrList* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			// As the two-argument form, but also keeps the owner reachable for as long as this
			// wrapper lives.
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		internal virtual void ReleaseOwnership()
		{
			// Hands deletion over to native code or another holder; after this, disposing leaves
			// the native list in place.
			m_bDoDelete = false;
		}

		internal unsafe void SetPointers(DisplayAttrsMgrList* cptr, DisplayAttrsMgrList* ptr)
		{
			// The two pointers may differ; passing null for ptr turns the wrapper into a read-only
			// view.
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

		//
		// Zusammenfassung:
		//     For internal use only.
		public unsafe IntPtr InternalPointer
		{
			get
			{
				// Exposes the const pointer, so it is non-zero for both const and mutable
				// wrappers.
				IntPtr result = new IntPtr(m_cptr);
				return result;
			}
		}

		//
		// Zusammenfassung:
		//     for internal use only
		public static MDisplayAttrsMgrList WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			// A null native pointer gives a null wrapper, not an empty list, so callers must check
			// the result.
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			unsafe
			{
				// isConst wins over doDelete: a const wrapper never owns the list, whatever
				// doDelete says.
				if (isConst)
				{
					return new MDisplayAttrsMgrList((DisplayAttrsMgrList*)ptr.ToPointer(), owner);
				}
				return new MDisplayAttrsMgrList((DisplayAttrsMgrList*)ptr.ToPointer(), doDelete, owner);
			}
		}

		//
		// Zusammenfassung:
		//     for internal use only
		public static MDisplayAttrsMgrList WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			// Same rules as the overload above, with no owner kept alive.
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			unsafe
			{
				if (isConst)
				{
					return new MDisplayAttrsMgrList((DisplayAttrsMgrList*)ptr.ToPointer(), (object)null);
				}
				return new MDisplayAttrsMgrList((DisplayAttrsMgrList*)ptr.ToPointer(), doDelete, (object)null);
			}
		}

		//
		// Zusammenfassung:
		//     Number that is used to control the for loops, etc. which use the list of
		//     display attributes managers.
		public unsafe int m_count
		{
			get
			{
				// Same native count that Count() returns; both read through the const pointer.
				int result = Module1.DisplayAttrsMgrList_GetCount((MarkerKey*)m_cptr);
				// Keeps this wrapper, and so its owner reference, alive until the native call has
				// returned.
				GC.KeepAlive(this);
				return result;
			}
		}

		//
		// Zusammenfassung:
		//     The number of entries in the array
		public unsafe int m_capacity
		{
			get
			{
				// Capacity can exceed m_count; loops should stop at the count, not at the
				// capacity.
				int result = Module1.DisplayAttrsMgrList_GetCapacity((MarkerKey*)m_cptr);
				GC.KeepAlive(this);
				return result;
			}
		}

		//
		// Zusammenfassung:
		//     Number that is used to control the for loops, etc. which use the list of
		//     display attributes managers.
		public unsafe int Count()
		{
			int result = Module1.DisplayAttrsMgrList_GetCount((MarkerKey*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		//
		// Zusammenfassung:
		//     The number of entries in the array
		public unsafe int Capacity()
		{
			int result = Module1.DisplayAttrsMgrList_GetCapacity((MarkerKey*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		//
		// Zusammenfassung:
		//     The size of the array
		public unsafe uint SizeOfArray()
		{
			// Unsigned, unlike Count and Capacity, so compare with care against int loop indexes.
			uint result = Module1.DisplayAttrsMgrList_GetSizeOfArray((MarkerKey*)m_cptr);
			GC.KeepAlive(this);
			return result;
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new DisplayAttrsListEnumerator(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal frees native state deterministically; the finalizer path uses
			// FinalizeNative.
			if (disposing)
			{
				DestroyNative();
				return;
			}
			FinalizeNative();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Native cleanup has already run, so the finalizer would only repeat it.
			GC.SuppressFinalize(this);
		}
	}
}
