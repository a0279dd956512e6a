/*
 * Wraps a native surface curvature object in a managed class with no public constructor. It is
 * built around an existing native pointer through WrapNativePointer or the internal constructors,
 * or left empty by the protected one. As in the point wrapper, m_ptr is the writable pointer and
 * ConstPointer the read pointer, and a read-only view keeps m_ptr null. m_bDoDelete decides
 * whether Dispose frees the native block. FirstPrincipalCurvature reads the first stored double
 * directly, while the other curvature values come from Module1 calls on ConstPointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS
{
  [Obsolete]
    public partial class OnSurfaceCurvature : IOnSurfaceCurvature, IDisposable
    {
    #region members
    /// <summary>
    /// Writable pointer; it is the only pointer the release methods free and is null in read-only
    /// views.
    /// </summary>
    internal unsafe ON_SurfaceCurvature* m_ptr;
    internal unsafe ON_SurfaceCurvature* ConstPointer;
    #endregion

    #region methods
    /// <summary>
    /// Stored only to keep the owner reachable while this wrapper lives.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    /// <summary>
    /// Both pointers null and m_bDoDelete false; a derived class attaches memory through
    /// SetPointers and the flag setters.
    /// </summary>
    protected unsafe OnSurfaceCurvature(System.ValueType s)
    {
      m_ptr = (ON_SurfaceCurvature*)0;
      ConstPointer = (ON_SurfaceCurvature*)0;
    }

    /// <summary>
    /// Read-only view: m_ptr stays null and the memory is never freed here.
    /// </summary>
    internal unsafe OnSurfaceCurvature (ON_SurfaceCurvature* ptr, object owner)

    {
      ConstPointer = ptr;
      m_ptr = (ON_SurfaceCurvature*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }


    internal unsafe OnSurfaceCurvature (ON_SurfaceCurvature* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)

    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }


    internal unsafe OnSurfaceCurvature (ON_SurfaceCurvature* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)

    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call the native object outlives the wrapper.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_SurfaceCurvature* cptr, ON_SurfaceCurvature* ptr)
    {
      ConstPointer = cptr; m_ptr = ptr;
    }


    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    #endregion //methods


    #region properties
    /// <summary>
    /// Do not use this property it will crash your Rhino process if
    /// you use it inappropriately!!!!!. Use for DLL interop only
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        // Reports ConstPointer, so read-only views still expose their address; it is zero after
        // release.
        IntPtr rc = new System.IntPtr(ConstPointer);
        return rc;
      }
    }

    #endregion //properties

    #region destructors

    /// <summary>
    /// Deletes the owned C++ memory when disposed explicitly.
    /// </summary>
    unsafe private void ReleaseOnDispose()
    {
      ON_SurfaceCurvature* p = m_ptr;
      // Frees only when there is a writable pointer, ownership, and no shutdown in progress.
      if (p != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.@delete((void*)p, 16ul);
      }
      // Clearing the fields unconditionally makes a repeated Dispose a no-op.
      this.m_bDoDelete = false;
      this.m_ptr = (ON_SurfaceCurvature*)0;
      this.ConstPointer = (ON_SurfaceCurvature*)0;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);



    }
    /// <summary>
    /// Not safe to reference managed objects. Called by garbage collector.
    /// </summary>
    unsafe private void ReleaseOnFinalize()
    {
      ON_SurfaceCurvature* p = m_ptr;
      if (p != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.@delete((void*)p, 16ul);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_SurfaceCurvature*)0;
      this.ConstPointer = (ON_SurfaceCurvature*)0;
      GC.KeepAlive(this);


    }
    #endregion // destructors

    #region Static interface creation

    /// <summary>
    /// A zero pointer yields null rather than a wrapper. With isConst set, doDelete is
    /// ignored and the wrapper never frees.
    /// </summary>
    public static unsafe OnSurfaceCurvature WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      // For example, WrapNativePointer(p, true, true, o) returns a read-only view that ignores
      // doDelete and never frees p.
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new OnSurfaceCurvature ((ON_SurfaceCurvature*)ptr.ToPointer(), owner);
      
      return new OnSurfaceCurvature ((ON_SurfaceCurvature*)ptr.ToPointer(), doDelete, owner);
      
      
    }

    public static unsafe OnSurfaceCurvature WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new OnSurfaceCurvature ((ON_SurfaceCurvature*)ptr.ToPointer(), null);

      return new OnSurfaceCurvature ((ON_SurfaceCurvature*)ptr.ToPointer(), doDelete, null);
      
      
    }

    #endregion

    #region Field access

    public unsafe double FirstPrincipalCurvature
    {
      get
      {
        // Reads the first double stored at ConstPointer; a released or empty wrapper must not be
        // read.
        double a = ( *((double*) ConstPointer));
        return a;

      }
      
    }


    #endregion // field access methods
    
    #region Class methods

    public unsafe double GaussianCurvature()
    {
      double rc = Module1.krz(ConstPointer);
      // Keeps the wrapper reachable until the native call has returned; each method below does the
      // same.
      GC.KeepAlive(this);
      return rc;
    }


    public unsafe double MeanCurvature()
    {
      double rc = Module1.kry(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    public unsafe double MinimumRadius()
    {
      double rc = Module1.krx(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    public unsafe double MaximumRadius()
    {
      double rc = Module1.krw(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    #endregion // class methods

    [HandleProcessCorruptedStateExceptions]	
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Explicit Dispose goes through ReleaseOnDispose, which also suppresses finalization; the
      // false path skips that.
      if ( disposing )
      {
        ReleaseOnDispose();
      }
      else
      {
        ReleaseOnFinalize();
      }
    }
      
		public void Dispose()
		{
      Dispose(true);
			GC.SuppressFinalize(this);
		}
    #region Operators
    #endregion // Operators
    }
}
