/*
 * Wraps a native ON_RenderingAttributes block of 24 bytes so managed code can create, copy,
 * compare, validate and serialize it. Two pointers are kept: m_cptr is the one every read,
 * compare, write and validation call passes to Module1, while m_ptr is the one disposal frees, and
 * only when m_bDoDelete is set. Wrappers made for const pointers leave m_ptr null, so they never
 * free anything. Each native call is followed by GC.KeepAlive(this), and cleanup runs either from
 * Dispose or from the finalizer, both ending with every pointer cleared.
 */
using System;

namespace MIROZO
{
  namespace OpenNURBS
  {
    /// <summary>
    /// <para>Defines mapping attributes to be passed to Rhino's shaded-view render engine.</para>
    /// </summary>
    [Obsolete]
    public partial class OnRenderingAttributes : IOnRenderingAttributes, IDisposable
    {
      /// <summary>
      /// Pointer that the destroy paths free; null for const wrappers, which makes them non-owning
      /// whatever m_bDoDelete holds.
      /// </summary>
      internal unsafe ON_RenderingAttributes* m_ptr = null;
      /// <summary>
      /// Pointer used for all reads and exposed through InternalPointer.
      /// </summary>
      internal unsafe ON_RenderingAttributes* m_cptr = null;
      /// <summary>
      /// Holds the object passed as owner, keeping it reachable for as long as this wrapper is.
      /// </summary>
      internal object m_pOwnerObject = null;
      internal bool m_bDoDelete = false;

      public unsafe OnRenderingAttributes()
      {
        m_bDoDelete = true;
        // If Allocate returns null, m_ptr stays null and the wrapper ends up holding nothing.
        ON_RenderingAttributes* native = (ON_RenderingAttributes*)Module1.Allocate(24ul);
        bool constructed = false;
        try
        {
          if( null!=native )
          {
            m_ptr = Module1.ConstructRenderingAttributes(native);
          }
          constructed = true;
        }
        finally
        {
          // When ConstructRenderingAttributes throws, constructed is still false, so the raw block
          // is released before the exception leaves the constructor.
          if( !constructed )
            Module1.delete(native, 24ul);
        }
        m_cptr = m_ptr;
        GC.KeepAlive(this);
      }

      /// <summary>Copy constructor.</summary>
      public unsafe OnRenderingAttributes(IOnRenderingAttributes other)
      {
        // A null argument, or an implementation of the interface other than this class, makes this
        // cast or the next read throw.
        OnRenderingAttributes pOther = (OnRenderingAttributes)other;
        m_bDoDelete = true;
        ON_RenderingAttributes* ptrNew,
          pOtherConst = pOther.m_cptr;
        ON_RenderingAttributes* native = (ON_RenderingAttributes*)Module1.Allocate(24ul);
        bool constructed = false;
        try
        {
          if( null!=native )
          {
            // The copy reads from the source's m_cptr, so a const wrapper can serve as the source.
            ptrNew = Module1.ConstructRenderingAttributes(native, pOtherConst);
          }
          else
          {
            ptrNew = null;
          }
          constructed = true;
        }
        finally
        {
          if( !constructed )
            Module1.delete(native, 24ul);
        }
        m_ptr = ptrNew;
        m_cptr = m_ptr;
        GC.KeepAlive(this);
      }
      
      /// <summary>
      /// Creates an empty wrapper; m_bDoDelete keeps its field default of false.
      /// </summary>
      protected unsafe OnRenderingAttributes(System.ValueType s)
      {
        m_ptr = null;
        m_cptr = null;
      }
      
      /// <summary>
      /// Const, non-owning wrapper: m_ptr is null, so disposal never frees ptr.
      /// </summary>
      internal unsafe OnRenderingAttributes(ON_RenderingAttributes* ptr, object owner )
      {
        m_cptr = ptr;
        m_ptr = null;
        m_bDoDelete = false;
        m_pOwnerObject = owner;
      }
      
      /// <summary>
      /// With handleDelete true, this wrapper frees ptr when disposed or finalized.
      /// </summary>
      internal unsafe OnRenderingAttributes( ON_RenderingAttributes* ptr, bool handleDelete  )
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        m_cptr = ptr;
        m_pOwnerObject = null;
      }

      internal unsafe OnRenderingAttributes( ON_RenderingAttributes* ptr, bool handleDelete, object owner )
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        m_cptr = ptr;
        m_pOwnerObject = owner;
      }

      /// <summary>
      /// After this call, disposal only clears the pointers and leaves the native object alive.
      /// </summary>
      internal virtual void ReleaseOwnership()
      {
        m_bDoDelete = false;
      }

      /// <summary>
      /// The two pointers are set independently; only cptr is read, and only ptr is ever freed.
      /// </summary>
      internal unsafe void SetPointers( ON_RenderingAttributes* cptr, ON_RenderingAttributes* ptr )
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
      }
      
      protected void SetDoDeleteFlag(bool on)
      {
        this.m_bDoDelete  = on;
      }

      protected void SetOwnerReference(object owner)
      {
        this.m_pOwnerObject = owner;
      }

      public unsafe IntPtr InternalPointer
      {
        get
        {
          System.IntPtr returnValue = new System.IntPtr(m_cptr);
          return returnValue;
        }
      }

      ~OnRenderingAttributes()
      {
        Dispose(false);
      }

      private unsafe void DestroyFromDispose()
      {
        ON_RenderingAttributes* ptr = m_ptr;
        // During shutdown the native object is left alone and only the managed fields are cleared.
        if( null!=ptr && m_bDoDelete && !Module1.g_InShutDown)
        {
        ON_RenderingAttributes* try__ = ptr;
        // The native destructor runs first; delete then releases the 24-byte block.
        Module1.DestroyRenderingAttributes(try__);
        Module1.delete(try__, 24ul);
        }
        // Clearing the flag and both pointers makes any later Dispose or finalizer run do nothing.
        m_bDoDelete = false;
        m_ptr = null;
        m_cptr = null;
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
      
      private unsafe void DestroyFromFinalizer()
      {
        ON_RenderingAttributes* ptr = m_ptr;
        // Same steps as DestroyFromDispose, without SuppressFinalize, since the finalizer is
        // already running.
        if( null!=ptr && m_bDoDelete && !Module1.g_InShutDown)
        {
        ON_RenderingAttributes* try__ = ptr;
        Module1.DestroyRenderingAttributes(try__);
        Module1.delete(try__, 24ul);
        }
        m_bDoDelete = false;
        m_ptr = null;
        m_cptr = null;
        GC.KeepAlive(this);
      }

      /// <summary>Wrap a C++ ON_RenderingAttributes pointer</summary>
      public static unsafe OnRenderingAttributes WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
      {
        // A zero pointer yields null instead of a wrapper.
        if (ptr==IntPtr.Zero) return null;
        // A const request ignores doDelete, so the returned wrapper never frees the pointer.
        if (isConst) {
          return new OnRenderingAttributes((ON_RenderingAttributes*)ptr.ToPointer(), owner);
        }
        return new OnRenderingAttributes((ON_RenderingAttributes*)ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>Wrap a C++ ON_RenderingAttributes pointer</summary>
      public static unsafe OnRenderingAttributes WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
      {
        if (ptr==IntPtr.Zero) return null;
        if (isConst) {
          // Same as the overload above with no owner attached.
          return new OnRenderingAttributes((ON_RenderingAttributes*)ptr.ToPointer(), (object)null);
        }
        return new OnRenderingAttributes((ON_RenderingAttributes*)ptr.ToPointer(), doDelete, (object)null);
      }

      /// <summary>
      /// <para>Material assignment for faces.</para>
      /// </summary>
      unsafe IArrayOnMaterialRef IOnRenderingAttributes.m_materials
      {
        get
        {
          // The array is built on this object's m_cptr and given this wrapper as owner, which
          // keeps the wrapper reachable while the array is in use.
          return new ArrayOnMaterialRef((GeometryYield*)m_cptr, (object)this);
        }
      }

      /// <summary>Compare other to this.</summary>
      public unsafe int Compare(IOnRenderingAttributes other)
      {
        // Both sides are compared through their m_cptr pointers; other must be an
        // OnRenderingAttributes.
        ON_RenderingAttributes* pother = ((OnRenderingAttributes)other).m_cptr;
        int rc = Module1.CompareRenderingAttributes(m_cptr, pother);
        GC.KeepAlive(this);
        return rc;
      }

      /// <summary>Writes this object to an archive.</summary>
      /// <exception cref="System.IO.IOException">If archive could be not written to.</exception>
      public virtual bool Write(ref OnBinaryArchive archive)
      {
        unsafe {
          bool rc;
          // Reads the archive's native pointer directly.
          ON_BinaryArchive* pArchive = archive.m_ptr;
          rc = Module1.WriteRenderingAttributes(m_cptr, pArchive);
          GC.KeepAlive(this);
          return rc;
        }
      } // Write

      public virtual bool IsValid(OnTextLog text_log)
      {
        unsafe {
          bool rc;
          // A null text_log is passed on as a null native log.
          ON_TextLog* ptl = null;
          if (null!=text_log) {
            ptl = text_log.m_ptr;
          }
          rc = Module1.IsValidRenderingAttributes(m_cptr, ptl);
          GC.KeepAlive(this);
          return rc;
        }
      }

      /// <summary>
      /// Standard destructor implementation.
      /// </summary>
      ///<param name="disposing">Indicates whether Rhino is disposing or whether garbage collector is stepping in.</param>
      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose(bool disposing)
      {
        if( disposing ) // called from public Dispose()
          DestroyFromDispose();
        else // called from me before garbage collector does
        {
          // I'm in GC. Clean up what you can, but certain C# classes could not be valid any more, as GC is nondeterministic
          DestroyFromFinalizer();
        }
      }
      
      /// <summary>
      /// Dispose(true) clears the pointers, so calling Dispose more than once is harmless.
      /// </summary>
      public void Dispose()
      {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    }
  }
}
