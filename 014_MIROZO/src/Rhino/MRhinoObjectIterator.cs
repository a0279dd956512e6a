/*
 * Walks the objects of a Rhino document through a native iterator chosen by object state and
 * category, and exposes that walk through Begin, Next, End and foreach. Public constructors
 * allocate with @new, build the iterator in place with Custom_New, and free the raw block if
 * construction throws. Their wrappers own the iterator because m_bDoDelete starts true. Internal
 * constructors and WrapNativePointer wrap an existing pointer instead, with ownership taken from
 * their arguments. Dispose runs Custom_Destruct and then delete on owned iterators, passing the
 * same 240 given to @new.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;

namespace MIROZO.Rhino
{
#pragma warning disable 1591

  // Turn off warnings about obsolete method names
#pragma warning disable 0612

  [Obsolete("See Rhino.RhinoDoc for equivalent functionality")]
  public partial class MRhinoObjectIterator : IRhinoObjectIterator, System.Collections.IEnumerable, IDisposable
  {
    internal unsafe CRhinoObjectIterator* m_ptr; // C++ pointer
    internal unsafe CRhinoObjectIterator* m_cptr; // This will share the same numeric value as the m_ptr above
    internal Object m_pOwnerObject; // A reference to the object that owns this object (if any)
    /// <summary>
    /// The initializer makes every public constructor's wrapper an owner; the internal and
    /// ValueType constructors overwrite it.
    /// </summary>
    internal bool m_bDoDelete = true; // If this is false, destruction will NOT delete the m_ptr connected to it.
	 
		/// <summary>
		/// Defaults to normal objects in the active category, the same defaults the parameterless
		/// constructor uses.
		/// </summary>
		public unsafe MRhinoObjectIterator(IRhinoDoc doc) : this(doc, IRhinoObjectIterator.object_state.normal_objects, IRhinoObjectIterator.object_category.active_objects) { }

		public unsafe MRhinoObjectIterator(IRhinoDoc doc, IRhinoObjectIterator.object_state s) : this(doc, s, IRhinoObjectIterator.object_category.active_objects) { }

		public unsafe MRhinoObjectIterator(IRhinoDoc doc, IRhinoObjectIterator.object_state s, IRhinoObjectIterator.object_category c)
		{
			// Throws InvalidCastException unless doc is an MRhinoDoc, and a null doc throws
			// NullReferenceException when m_cptr is read.
			CRhinoDoc* pDoc = ((MRhinoDoc)doc).m_cptr;
			CRhinoObjectIterator* ptr=null;
			// This local shadows the field, which is why the final assignments are qualified with
			// this.
			CRhinoObjectIterator* m_cptr = null;
			ptr = (CRhinoObjectIterator*)UnsafeNativeMethods.@new(240UL);
			// Stays true only if Custom_New throws. In that case the finally block frees the raw
			// allocation and the exception propagates.
			bool bSelfDelete1 = true;
			try
			{
				if (null != ptr)
				{
					m_cptr = UnsafeNativeMethods.MRhinoObjectIterator_Custom_New(ptr, pDoc, (CRhinoObjectIterator.object_state)s, (CRhinoObjectIterator.object_category)c);
					bSelfDelete1 = false;
				}
				else
				{
					// If @new returned null, both fields end up null and no delete runs;
					// m_bDoDelete stays true, but Destructor skips a null pointer.
					m_cptr = ptr; //ptr is null, m_cptr should be null as well.
					bSelfDelete1 = false;
				}
			}
			finally
			{
				if (bSelfDelete1) {
					UnsafeNativeMethods.delete(ptr, 240UL);
				}
			}
			this.m_ptr = m_cptr;
			this.m_cptr = m_cptr;
			GC.KeepAlive(this);
		}

		public unsafe MRhinoObjectIterator()
		{
			// Default value for s = object_state.normal_objects
			// Default value for c = object_category.active_objects
			CRhinoObjectIterator* m_cptr = null;
			CRhinoObjectIterator* tmp_ptr = (CRhinoObjectIterator*)UnsafeNativeMethods.@new(240UL);
			bool bSelfDelete2 = true;
			try
			{
				if (null != tmp_ptr)
				{
					// Same pattern as the document constructor, using the Custom_New overload that
					// takes no document.
					m_cptr = UnsafeNativeMethods.MRhinoObjectIterator_Custom_New(tmp_ptr, (CRhinoObjectIterator.object_state)IRhinoObjectIterator.object_state.normal_objects, (CRhinoObjectIterator.object_category)IRhinoObjectIterator.object_category.active_objects);
					bSelfDelete2 = false;
				}
				else
				{
					m_cptr = tmp_ptr; //tmp_ptr is null, m_cptr should be null as well.
					bSelfDelete2 = false;
				}
			}
			finally
			{
				if (bSelfDelete2) {
					UnsafeNativeMethods.delete(tmp_ptr, 240UL);
				}
			}
			this.m_ptr = m_cptr;
			this.m_cptr = m_cptr;
			GC.KeepAlive(this);
		}

		public unsafe MRhinoObjectIterator(IRhinoObjectIterator.object_state s) : this(s, IRhinoObjectIterator.object_category.active_objects) { }

		public unsafe MRhinoObjectIterator(IRhinoObjectIterator.object_state s, IRhinoObjectIterator.object_category c)
		{
			CRhinoObjectIterator* m_cptr = null;
		  var ptr = (CRhinoObjectIterator*)UnsafeNativeMethods.@new(240UL);
      bool selfDelete = true;
      try
      {
        if (null != ptr)
          m_cptr = UnsafeNativeMethods.MRhinoObjectIterator_Custom_New(ptr, (CRhinoObjectIterator.object_state)s, (CRhinoObjectIterator.object_category)c);
        // Cleared whether or not ptr was null, which gives the same result as the explicit else
        // branches in the other constructors.
        selfDelete = false;
      }
      finally
      {
        if (selfDelete)
          UnsafeNativeMethods.delete(ptr, 240UL);
      }

			this.m_ptr = m_cptr;
			this.m_cptr = m_cptr;
			GC.KeepAlive(this);
		}

		public unsafe MRhinoObjectIterator(IRhinoObjectIterator other)
		{
			// Throws InvalidCastException unless other is an MRhinoObjectIterator. The new native
			// iterator is built from other's m_cptr, so a const wrapper can also be copied.
			var mOther = (MRhinoObjectIterator)other;

			CRhinoObjectIterator* cOther = mOther.m_cptr;
			CRhinoObjectIterator* m_cptr = null;
			var ptr = (CRhinoObjectIterator*)UnsafeNativeMethods.@new(240UL);
			bool bSelfDelete4 = true;
			try
			{
				if (null != ptr)
				{
					m_cptr = UnsafeNativeMethods.MRhinoObjectIterator_Custom_New(ptr, cOther);
					bSelfDelete4 = false;
				}
				else
				{
					m_cptr = ptr; //ptr is null, m_cptr should be null as well.
					bSelfDelete4 = false;
				}
			}
			finally
			{
				if (bSelfDelete4) {
					UnsafeNativeMethods.delete(ptr, 240UL);
				}
			}
			m_ptr = m_cptr;
			this.m_cptr = m_cptr;
			GC.KeepAlive(this);
		}

    /// <summary>
    /// Constructor used by VS.NET
    /// </summary>
    protected unsafe MRhinoObjectIterator(System.ValueType s)
    {
      // Ownership is turned off explicitly because the field initializer set it to true.
      m_bDoDelete = false;
      m_ptr = (CRhinoObjectIterator*)0;
      m_cptr = (CRhinoObjectIterator*)0;
    }

    internal unsafe MRhinoObjectIterator(CRhinoObjectIterator* ptr, object owner)
    {
      // Const form: m_ptr stays null, so Begin, Next, End and Destructor all see no writable
      // iterator.
      m_cptr = ptr;
      m_ptr = (CRhinoObjectIterator*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe MRhinoObjectIterator(CRhinoObjectIterator* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe MRhinoObjectIterator(CRhinoObjectIterator* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Can be used to transfer ownership of this object to a different
    /// managed object.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      // After this, Destructor only clears the pointers and leaves the native iterator alone.
      m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the native pointers.
    /// </summary>
    internal unsafe void SetPointers(CRhinoObjectIterator* cptr, CRhinoObjectIterator* ptr)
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
		
		public unsafe IntPtr InternalPointer { get { 
			IntPtr ptr = new IntPtr(m_cptr); 
			return ptr; } }

    /// <summary>
    /// Destructor for the class
    /// </summary>
    unsafe void Destructor()
    {
      CRhinoObjectIterator* ptr = m_ptr;
      // Destructs and frees only an owned, writable iterator outside shutdown, pairing delete with
      // the same size used by @new in the public constructors.
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoObjectIterator* tptr = ptr;
        UnsafeNativeMethods.MRhinoObjectIterator_Custom_Destruct(tptr);
        UnsafeNativeMethods.delete(tptr, 240UL);
      }
      // Clearing the fields makes a second Dispose a no-op rather than a second delete.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Destructor for the class
    /// </summary>
    unsafe void Destructor_IgnoreRefCounter()
    {
      // Same steps as Destructor without suppressing finalization; Dispose(false) takes this path.
      CRhinoObjectIterator* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {

        CRhinoObjectIterator* tptr = ptr;
        UnsafeNativeMethods.MRhinoObjectIterator_Custom_Destruct(tptr);
        UnsafeNativeMethods.delete(tptr, 240UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

		public static unsafe MRhinoObjectIterator WrapNativePointer( IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			// A zero pointer yields null rather than a wrapper around nothing.
			if (ptr == IntPtr.Zero) return null;
			// Const wrappers never take ownership, whatever doDelete says.
			if (isConst)
				return new MRhinoObjectIterator((CRhinoObjectIterator*)ptr.ToPointer(), owner);
			else
				return new MRhinoObjectIterator((CRhinoObjectIterator*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoObjectIterator WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoObjectIterator((CRhinoObjectIterator*)ptr.ToPointer(), null);
			else
				return new MRhinoObjectIterator((CRhinoObjectIterator*)ptr.ToPointer(), doDelete);
		}

    /// <include file='src-doc/MRhinoObjectIterator.xml' path='MRhinoObjectIterator/M:Begin'/>
    public unsafe IRhinoObject Begin()
    {
      // Begin, End and Next pass m_ptr, so a const wrapper hands them null. Each native result is
      // wrapped by ItemConstructor.GetConstObject with this iterator as owner.
      CRhinoObject* ptr = UnsafeNativeMethods.MRhinoObjectIterator_Begin(m_ptr);
      GC.KeepAlive(this);
      return ItemConstructor.GetConstObject(this, ptr);
    }

    /// <include file='src-doc/MRhinoObjectIterator.xml' path='MRhinoObjectIterator/M:End'/>
    public unsafe IRhinoObject End()
    {
      CRhinoObject* ptr = UnsafeNativeMethods.MRhinoObjectIterator_End(m_ptr);
      GC.KeepAlive(this);
      return ItemConstructor.GetConstObject(this, ptr);
    }

    /// <include file='src-doc/MRhinoObjectIterator.xml' path='MRhinoObjectIterator/M:Next'/>
    public unsafe IRhinoObject Next()
    {
      CRhinoObject* ptr = UnsafeNativeMethods.MRhinoObjectIterator_Next(m_ptr);
      GC.KeepAlive(this);
      return ItemConstructor.GetConstObject(this, ptr);
    }

    #region IEnumerable implementation
    public System.Collections.IEnumerator GetEnumerator()
    {
      // Wraps this same iterator instance rather than a copy of it.
      return new MRhinoObjectIteratorEnumerator(this);
    }
    #endregion

    #region IDisposable implementation
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // A_0 is true when called from the public Dispose and runs Destructor; false runs
      // Destructor_IgnoreRefCounter.
      if (A_0) {
				this.Destructor();
			} else {
				this.Destructor_IgnoreRefCounter();
			}
    }
    
		public void Dispose()
    {
			Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
