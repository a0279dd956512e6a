using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  ///<summary>
  /// This is an abstract base class that implements basic model geometry
  /// to STOP virtual IO, location, and dimension. This class does not have a public
  /// constructor and you should never create pure ON_Geometry objects.
  ///</summary>
  [System.Obsolete("See Rhino.Geometry.GeometryBase for equivalent functionality")]
  public partial class OnGeometry : OnObject, IOnGeometry
  {
    internal unsafe OnGeometry(ON_Geometry* ptr, object owner)
      : base((ON_Object*)ptr, owner)
    {
      // If the field assignments throw, the finally block disposes the base so the native pointer
      // the base already took is not leaked.
      bool on = false;
      try 
      {
        // Const data: only m_cptr is set, so this class never mutates or deletes through its own
        // fields.
        m_cptr = ptr;
        m_ptr = null;
        on = true;
      }
      finally 
      {
        if( ! on )
          base.Dispose(true);
      }
    }

    internal unsafe OnGeometry(ON_Geometry* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      : base((ON_Object*)ptr, handleDelete, owner)
    {
      bool on = false;
      try
      {
        // Non-const data: both typed pointers share one address, matching the ON_Object pointers
        // the base already holds.
        m_ptr = ptr;
        m_cptr = ptr;
        on = true;
      }
      finally
      {
        if( ! on )
          base.Dispose(true);
      }
    }
    /// <summary>
    /// Keeps the typed pointers here and the base's ON_Object pointers in step; setting only one
    /// pair would let queries and disposal disagree.
    /// </summary>
    internal unsafe void SetPointers(ON_Geometry* cptr, ON_Geometry* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }
    /// <summary>
    /// Wrap a native ON_Geometry pointer and return an equivalent instance of an OnGeometry disposable class
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <param name="owner"></param>
    /// <returns></returns>
    public static unsafe OnGeometry WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner )
    {
      // A zero pointer yields null instead of a wrapper.
      if (ptr == System.IntPtr.Zero)
        return null;
      // Const wraps drop doDelete, so native geometry handed out as const is never
      // deleted here.
      if (isConst)
        return new OnGeometry((ON_Geometry*)ptr.ToPointer(), owner);
      return new OnGeometry((ON_Geometry*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Wrap a native ON_Geometry pointer and return an equivalent instance of an OnGeometry disposable class
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns></returns>
    public static unsafe OnGeometry WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == System.IntPtr.Zero)
        return null;
      if (isConst)
        return new OnGeometry((ON_Geometry*)ptr.ToPointer(), null);
      return new OnGeometry((ON_Geometry*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// These hide the base class fields of the same names; both pairs must be kept equal, as the
    /// constructors and SetPointers do.
    /// </summary>
    internal unsafe ON_Geometry* m_ptr;
    internal unsafe ON_Geometry* m_cptr;

    unsafe private void CleanupInShutdown()
    {
      
      this.m_ptr = null;
      this.m_cptr = null;
    }

    /// <summary>
    /// Get box a good fit to the geometry object. 
    /// </summary>
    ///<param name="bbox_min">
    /// return the 3D minimum of the bounding box here 
    ///</param>
    ///<param name="bbox_max">
    /// return the 3D maximum of the bounding box here 
    ///</param>
    /// <returns>true if a good fit is returned.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool GetBoundingBox(ref On3dPoint bbox_min, ref On3dPoint bbox_max)
    {
      // Passing false overwrites the min and max points instead of growing them.
      bool rc = true == Module1.lzk(m_cptr,bbox_min.m_ptr,bbox_max.m_ptr, false);
      // Holds the wrapper alive until the native call has finished with m_cptr.
      GC.KeepAlive(this);
      return rc;
    }
 
 
    /// <summary>
    /// Get box a good fit to the geometry object. 
    /// </summary>
    /// <param name="bbox_min">
    /// return the 3D minimum of the bounding box here 
    ///</param>
    ///<param name="bbox_max">
    /// return the 3D maximum of the bounding box here 
    ///</param>
    /// <param name="bGrowBox">
    /// Send as false if you want the minimum and maximum overwritten by the geometry object's box.
    /// Send as true if you want the current values of the minimum and maximum to grow to include the geometry object's box.
    /// </param>
    /// <returns>true if a good fit is returned.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool GetBoundingBox(ref On3dPoint bbox_min, ref On3dPoint bbox_max, int bGrowBox)
    {
      byte b;
      ON_3dPoint* pun;
      pun = bbox_max.m_ptr;
      // Any non-zero bGrowBox means grow, so 2 or -1 act like 1.
      if (0 == bGrowBox)
        b = 0;
      else
        b = 1;
      bool rc = true == Module1.lzk(m_cptr, bbox_min.m_ptr, pun, b != 0);
      GC.KeepAlive(this);

      return rc;
    }
  
    /// <summary>
    /// Get box a good fit to the geometry object. 
    /// </summary>
    ///<param name="bbox">
    /// return the 3D bounding box here
    ///</param>
    /// <returns>true if a good fit is returned.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool GetBoundingBox(ref OnBoundingBox bbox )
    {
      bool rc = true == Module1.lzk(m_cptr, bbox.m_ptr, false);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Get box a good fit to the geometry object. 
    /// </summary>
    ///<param name="bbox">
    /// return the 3D bounding box here 
    ///</param>
    /// <param name="bGrowBox">
    /// Send as false if you want the result box to be overwritten by the geometry object's box. 
    /// Send as true if you want the current box to grow to include the geometry object's box.
    /// </param>
    /// <returns>true if a good fit is returned.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox)
    {
      byte b;
      // Any non-zero bGrowBox grows the existing box; zero overwrites it.
      b = ((0 == bGrowBox) ? (byte)0 : (byte)1);
      bool rc =  true == Module1.lzk(m_cptr, bbox.m_ptr, b != 0);
      GC.KeepAlive(this);
      return rc;
    }

    #region IDisposable Members

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        try
        {
          // Only this class's typed pointers are cleared; the finally block always passes on to
          // the base, which decides whether native memory is deleted.
          m_ptr = null;
          m_cptr = null;
          return;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      // Finalizer path: the base handles the shutdown case, and this class's typed pointers are
      // left as they are.
      base.Dispose(false);
    }
    #endregion

  }
}
