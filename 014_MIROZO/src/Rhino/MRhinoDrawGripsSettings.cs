/*
 * Wraps a native CRhinoDrawGripsSettings block behind the IRhinoDrawGripsSettings interface. Every
 * read goes through m_cptr. m_ptr is set only on wrappers allowed to free the block, and const
 * wrappers leave it null. Instances come from the copy constructor, which allocates a new native
 * block and copy-constructs it, or from WrapNativePointer, which adopts an existing pointer.
 * Dispose runs pud or pue. Each frees the block only when m_ptr is set, m_bDoDelete is on and the
 * host is not shutting down, and each then clears both pointers so a second Dispose does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Rhino;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Runtime.InteropWrappers;

using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  [Obsolete]
  public unsafe class MRhinoDrawGripsSettings : IRhinoDrawGripsSettings,IDisposable
  {
    internal CRhinoDrawGripsSettings* m_ptr;
    internal CRhinoDrawGripsSettings* m_cptr;
    /// <summary>
    /// Holding the owner here keeps it reachable by the GC for as long as this wrapper is alive, so
    /// the native block it owns is not torn down underneath this view.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public MRhinoDrawGripsSettings(IRhinoDrawGripsSettings other)
    {
      // Throws InvalidCastException if other is a different IRhinoDrawGripsSettings
      // implementation, and a null other throws NullReferenceException on the read of
      // pTwin.m_cptr.
      MRhinoDrawGripsSettings pTwin = (MRhinoDrawGripsSettings)((object)other);
      m_bDoDelete = true;
      CRhinoDrawGripsSettings* ptsThis;
      CRhinoDrawGripsSettings* pP2 = pTwin.m_cptr;
      // Raw storage of exactly the native struct size; New4 then copy-constructs pTwin's settings
      // into this block in place.
      CRhinoDrawGripsSettings* ptr = (CRhinoDrawGripsSettings*)UnsafeNativeMethods.ON_New( sizeof(CRhinoDrawGripsSettings) );
      bool success = false;
      try
      {
        if( null != ptr )
        {
          ptsThis = UnsafeNativeMethods.MRhinoDrawGripsSettings_New4( ptr, pP2 );
          success = true;
        }
        else
        {
          // With a null allocation both pointers stay null while m_bDoDelete is true; Dispose then
          // skips deletion because m_ptr is null.
          ptsThis = null;
          success = true;
        }
      }
      finally
      {
        // success stays false only when New4 throws, so the raw block is released here before the
        // exception leaves the constructor.
        if(!success)
        {
          UnsafeNativeMethods.ON_Delete( (void*)ptr, sizeof(CRhinoDrawGripsSettings));
        }
      }
      m_ptr = (CRhinoDrawGripsSettings*)ptsThis;
      m_cptr = (CRhinoDrawGripsSettings*)ptsThis;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Leaves both pointers null and m_bDoDelete at its default false, so SetPointers is needed
    /// before the wrapper can be used.
    /// </summary>
    protected MRhinoDrawGripsSettings (System.ValueType s)
    {

      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const view: m_ptr stays null, so pud and pue can never free the block, whatever m_bDoDelete
    /// says.
    /// </summary>
    internal MRhinoDrawGripsSettings(CRhinoDrawGripsSettings* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal MRhinoDrawGripsSettings(CRhinoDrawGripsSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoDrawGripsSettings*)ptr;
      m_cptr = (CRhinoDrawGripsSettings*)ptr;
      m_pOwnerObject = null;
    }
    internal MRhinoDrawGripsSettings(CRhinoDrawGripsSettings* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoDrawGripsSettings*)ptr;
      m_cptr = (CRhinoDrawGripsSettings*)ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this, Dispose leaves the native block alone and whoever took it over must free it.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers( CRhinoDrawGripsSettings* cptr, CRhinoDrawGripsSettings* ptr)
    {
      m_cptr=cptr;
      m_ptr=ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }
    private void pud()
    {
      CRhinoDrawGripsSettings* p = m_ptr;
      // The native teardown call runs before ON_Delete releases the memory with the same size it
      // was allocated with.
      if ((null!=p) && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoDrawGripsSettings* pThizz = (CRhinoDrawGripsSettings*)p;
        UnsafeNativeMethods.MRhinoDrawGripsSettings_InternalDelete4(pThizz);
        UnsafeNativeMethods.ON_Delete( (void*)pThizz, sizeof(CRhinoDrawGripsSettings) );
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private void pue()
    {
      CRhinoDrawGripsSettings* p = m_ptr;
      if ((null!=p) && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoDrawGripsSettings* pThizz = (CRhinoDrawGripsSettings*)p;
        UnsafeNativeMethods.MRhinoDrawGripsSettings_InternalDelete4(pThizz);
        UnsafeNativeMethods.ON_Delete( (void*)pThizz, sizeof(CRhinoDrawGripsSettings) );
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }


    public static MRhinoDrawGripsSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoDrawGripsSettings( (CRhinoDrawGripsSettings*)ptr, owner);

      return new MRhinoDrawGripsSettings( (CRhinoDrawGripsSettings*)ptr, doDelete, owner);
    }
    public static MRhinoDrawGripsSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoDrawGripsSettings( (CRhinoDrawGripsSettings*)ptr, null);

      return new MRhinoDrawGripsSettings( (CRhinoDrawGripsSettings*)ptr, doDelete, null);
    }

    /// <summary>
    /// Reads the first 8 bytes of the native struct as a display pipeline pointer and wraps it with
    /// this as owner, so this wrapper stays reachable while the pipeline wrapper is in use.
    /// </summary>
    IRhinoDisplayPipeline IRhinoDrawGripsSettings.m_dp { get { return new MRhinoDisplayPipeline((CRhinoDisplayPipeline*)*(long*)(m_cptr + 0), this); } }
    /// <summary>
    /// The true argument turns any compiled use of m_vp into an error; the getter itself only
    /// returns null.
    /// </summary>
    [Obsolete("No longer available", true)]
    public MRhinoViewport m_vp { get { return null; } }
    [HandleProcessCorruptedStateExceptions]
    virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        pud();
      }
      else
      {
        pue();
      }

    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
