using System;

namespace MIROZO
{
  namespace OpenNURBS
  {
    /// <summary>
    /// <para>Defines a reference to a material independent of whether or not</para>
    /// <para>it is contained in a document's material table.</para>
    /// <para>Reference materials are in constrast to definition materials like ON_Material.</para>
    /// <para>A reference material is used to define material assignment to objects, layer</para>
    /// <para>rendering materials and to define the background material definition. When defining</para>
    /// <para>a material assignment, ON_MaterialRef is used to track both whether the</para>
    /// <para>assignment is from the document material table, an object's table or from</para>
    /// <para>a plug-in and what index of material (in the case of document or object</para>
    /// <para>material tables) is assigned. The material definition is used to track the</para>
    /// <para>physical properties and look of a reference material.</para>
    /// </summary>
    public partial class OnMaterialRef : IOnMaterialRef, IDisposable
    {
      /// <summary>
      /// m_ptr is the mutable pointer and is what disposal deletes; m_cptr is used for every read,
      /// so a const wrapper has m_cptr set and m_ptr null and never frees anything.
      /// </summary>
      internal unsafe ON_MaterialRef* m_ptr = null;
      internal unsafe ON_MaterialRef* m_cptr = null;
      /// <summary>
      /// Holds a reference to the owner so it is not collected while this wrapper still points into
      /// its native memory.
      /// </summary>
      internal object m_pOwnerObject = null;
      internal bool m_bDoDelete = false;

      public unsafe OnMaterialRef()
      {
        m_bDoDelete = true;
        // The 60 passed here must match the size passed to delete in the constructor's finally
        // block and in both destroy paths.
        ON_MaterialRef* native = (ON_MaterialRef*)Module1.Allocate(60ul);
        bool constructed = false;
        try
        {
          if( null!=native )
          {
            m_ptr = Module1.ConstructMaterialRef(native);
          }
          // Set only after construction returns, so if the native constructor throws, the finally
          // block frees the raw allocation instead of leaking it.
          constructed = true;
        }
        finally
        {
          if( !constructed )
            Module1.delete(native, 60ul);
        }
        // If the allocation came back null, m_ptr stays null and both pointers are null, so the
        // wrapper holds nothing to free.
        m_cptr = m_ptr;
        GC.KeepAlive(this);
      }
      
      /// <summary>
      /// Leaves both pointers null for derived types that attach native memory later through
      /// SetPointers.
      /// </summary>
      protected unsafe OnMaterialRef(System.ValueType s)
      {
        m_ptr = null;
        m_cptr = null;
      }
      
      /// <summary>
      /// Const wrapper: only m_cptr is set, so it can be read but is never deleted, whatever the
      /// caller owns.
      /// </summary>
      internal unsafe OnMaterialRef(ON_MaterialRef* ptr, object owner )
      {
        m_cptr = ptr;
        m_ptr = null;
        m_bDoDelete = false;
        m_pOwnerObject = owner;
      }
      
      internal unsafe OnMaterialRef( ON_MaterialRef* ptr, bool handleDelete  )
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        m_cptr = ptr;
        m_pOwnerObject = null;
      }

      internal unsafe OnMaterialRef( ON_MaterialRef* ptr, bool handleDelete, object owner )
      {
        m_bDoDelete = handleDelete;
        m_ptr = ptr;
        m_cptr = ptr;
        m_pOwnerObject = owner;
      }

      /// <summary>
      /// After this call, disposal clears the pointers but leaves the native object alive for
      /// whoever took ownership.
      /// </summary>
      internal virtual void ReleaseOwnership()
      {
        m_bDoDelete = false;
      }

      internal unsafe void SetPointers( ON_MaterialRef* cptr, ON_MaterialRef* ptr )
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

      ~OnMaterialRef()
      {
        Dispose(false);
      }

      private unsafe void DestroyFromDispose()
      {
        ON_MaterialRef* ptr = m_ptr;
        // Deletion is skipped during shutdown and when this wrapper does not own the memory; the
        // pointers are cleared in every case, so a second Dispose does nothing.
        if( null!=ptr && m_bDoDelete && !Module1.g_InShutDown)
        Module1.delete(ptr, 60ul);
        m_bDoDelete = false;
        m_ptr = null;
        m_cptr = null;
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
      
      private unsafe void DestroyFromFinalizer()
      {
        // Same rule as the dispose path but without SuppressFinalize, since this already runs
        // inside the finalizer.
        ON_MaterialRef* ptr = m_ptr;
        if( null!=ptr && m_bDoDelete && !Module1.g_InShutDown)
        Module1.delete(ptr, 60ul);
        m_bDoDelete = false;
        m_ptr = null;
        m_cptr = null;
        GC.KeepAlive(this);
      }

      /// <summary>Wrap a C++ ON_MaterialRef pointer</summary>
      public static unsafe OnMaterialRef WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
      {
        if (ptr==IntPtr.Zero) return null;
        if (isConst) {
          // A const request ignores doDelete, so the returned wrapper never frees the
          // pointer.
          return new OnMaterialRef((ON_MaterialRef*)ptr.ToPointer(), owner);
        }
        return new OnMaterialRef((ON_MaterialRef*)ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>Wrap a C++ ON_MaterialRef pointer</summary>
      public static unsafe OnMaterialRef WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
      {
        if (ptr==IntPtr.Zero) return null;
        if (isConst) {
          return new OnMaterialRef((ON_MaterialRef*)ptr.ToPointer(), (object)null);
        }
        return new OnMaterialRef((ON_MaterialRef*)ptr.ToPointer(), doDelete, (object)null);
      }

      /// <summary>
      /// <para>The Rhino plug-in uuid that is to manage the</para>
      /// <para>assignment's material.</para>
      /// </summary>
      public unsafe Guid m_plugin_id
      {
        get
        {
          // Reads the first bytes of the native record as a GUID, which relies on the plug-in id
          // being the first member.
          System.Guid rc = Module1.CopyFromON_UUID((_GUID*)m_cptr);
          GC.KeepAlive(this);
          return rc;
        }
      }

      /// <summary>Compare other to this.</summary>
      public unsafe int Compare(IOnMaterialRef other)
      {
        // other must be an OnMaterialRef; any other implementation of the interface throws
        // InvalidCastException here.
        ON_MaterialRef* pother = ((OnMaterialRef)other).m_cptr;
        int rc = Module1.CompareMaterialRef(m_cptr, pother);
        GC.KeepAlive(this);
        return rc;
      }

      /// <summary>Writes this object to an archive.</summary>
      /// <exception cref="System.IO.IOException">If archive could be not written to.</exception>
      public bool Write(ref OnBinaryArchive archive)
      {
        unsafe {
          bool rc;
          ON_BinaryArchive* pArchive = archive.m_ptr;
          rc = Module1.WriteMaterialRef(m_cptr, pArchive);
          GC.KeepAlive(this);
          return rc;
        }
      } // Write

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
      
      public void Dispose()
      {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    }
  }
}
