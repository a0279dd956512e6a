/*
 * Wraps native 2D annotation objects (radial, angular and ordinate dimensions, text entities and
 * leaders) in managed classes built on OnAnnotation2, and forwards queries to UnsafeNativeMethods.
 * Each class keeps two typed pointers: m_cptr, which its methods pass to the native layer, and
 * m_ptr, which only the non-const construction path fills. Callers get instances from
 * WrapNativePointer, which turns a zero pointer into null and otherwise picks either the const
 * constructor or the constructor that takes a delete flag. SetPointers retargets a wrapper by
 * writing the same addresses into this class, then OnAnnotation2, then the geometry level. Dispose
 * clears the class's own pointers before handing off to the base Dispose.
 */
using System;
using MIROZO.OpenNURBS;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  #region class OnRadialDimension2
  [System.Obsolete("See Rhino.Geometry.RadialDimension for equivalent functionality")]
  public partial class OnRadialDimension2 : OnAnnotation2, IOnRadialDimension2
  {
    #region unsafe
    /// <summary>
    /// Only the three-argument constructor and SetPointers give this a value; the const
    /// constructor, ClearNativePointer and Dispose leave or set it null.
    /// </summary>
    internal unsafe ON_RadialDimension2* m_ptr = null; // when the "m_ptr != null", this instance owns this memory and must delete it when its finished
    /// <summary>
    /// Every native query in this class receives this pointer. Both constructors assign it, so any
    /// wrapper returned by WrapNativePointer starts with it non-null.
    /// </summary>
    internal unsafe ON_RadialDimension2* m_cptr = null;

    /// <summary>
    /// Const path: the base receives the pointer and the owner but no delete flag, and this class
    /// records the pointer only in m_cptr.
    /// </summary>
    internal unsafe OnRadialDimension2(ON_RadialDimension2* ptr, object owner)
      : base((ON_Annotation2*)ptr, owner)
    {
      // If the body throws, the flag lets the finally block tell failure from success, so the base
      // part is disposed only when construction fails. The bare throw keeps the original exception
      // and stack.
      bool thrown = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        // Runs after a rethrow as well as after normal completion; on success thrown stays false
        // and nothing is disposed.
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// The handleDelete flag is passed only to the base constructor; this body stores ptr in both
    /// m_ptr and m_cptr whatever the flag's value.
    /// </summary>
    internal unsafe OnRadialDimension2(ON_RadialDimension2* ptr, bool handleDelete, object owner)
      : base((ON_Annotation2*)ptr, handleDelete, owner)
    {
      bool thrown = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Writes the new addresses at all three levels (this type, OnAnnotation2, ON_Geometry), so
    /// code working through base-class fields reaches the same native object as this class. Passing
    /// null for ptr leaves the wrapper readable through cptr with no m_ptr.
    /// </summary>
    internal unsafe void SetPointers(ON_RadialDimension2* cptr, ON_RadialDimension2* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;

      base.m_cptr = (ON_Annotation2*)cptr;
      base.m_ptr = (ON_Annotation2*)ptr;
      // The casts only reinterpret the address; the same pointer value goes down the hierarchy.
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer yields null rather than a wrapper around nothing. When isConst is true,
    /// doDelete is ignored and a non-owning wrapper is built.
    /// </summary>
    public static unsafe OnRadialDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnRadialDimension2((ON_RadialDimension2*)ptr.ToPointer(), owner);
      return new OnRadialDimension2((ON_RadialDimension2*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner. Example: isConst true with doDelete
    /// true still builds a const wrapper with m_ptr null, because doDelete is never consulted on
    /// that path.
    /// </summary>
    public static unsafe OnRadialDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnRadialDimension2((ON_RadialDimension2*)ptr.ToPointer(), null);
      return new OnRadialDimension2((ON_RadialDimension2*)ptr.ToPointer(), doDelete, null);
    }
#endregion

    #region methods
    /// <summary>
    /// Nulls both pointers without calling into native code, so after this call the wrapper no
    /// longer refers to any native object at this level.
    /// </summary>
    private unsafe void ClearNativePointer()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Returns whatever index the native object reports for its style; no range check happens here.
    /// </summary>
    public unsafe int StyleIndex()
    {
      return UnsafeNativeMethods.ON_RadialDimension2_StyleIndex((m_cptr));
    }

    public static unsafe string DefaultDiameterText()
    {
      // The native call returns a pointer to null-terminated UTF-16 text.
      char* rc = UnsafeNativeMethods.ON_RadialDimension2_DefaultDiameterText();
      // new string(char*) copies characters up to the first null terminator, so the returned
      // managed string does not depend on the native buffer afterwards.
      return new string(rc);
    }

    public static unsafe string DefaultRadiusText()
    {
      char* rc = UnsafeNativeMethods.ON_RadialDimension2_DefaultRadiusText();
      return new string(rc);
    }

    /// <summary>
    /// The native call receives the caller's vector through its m_ptr, so any value it writes goes
    /// into the caller's existing On2dVector. The ref variable itself is never reassigned, and the
    /// returned bool is passed through unchanged.
    /// </summary>
    public unsafe bool GetArrowHeadDirection(ref On2dVector arrowhead_dir)
    {
      ON_2dVector*  arrowhead_dirPtr = arrowhead_dir.m_ptr;
      bool rc = UnsafeNativeMethods.ON_RadialDimension2_GetArrowHeadDirection((m_cptr), arrowhead_dirPtr);
      return rc;
    }

    /// <summary>
    /// Works like GetArrowHeadDirection, writing through arrowhead_tip.m_ptr and returning the
    /// native success flag.
    /// </summary>
    public unsafe bool GetArrowHeadTip(ref On2dPoint arrowhead_tip)
    {
      ON_2dPoint*  arrowhead_tipPtr = arrowhead_tip.m_ptr;
      bool rc = UnsafeNativeMethods.ON_RadialDimension2_GetArrowHeadTip((m_cptr), arrowhead_tipPtr);
      return rc;
    }
    #endregion

    #region IDisposable Pattern Implementation

    /// <summary>
    /// In the disposing case the return inside try still runs the finally block, so
    /// base.Dispose(true) is called and the later base.Dispose(false) is skipped. This level only
    /// forgets its pointers and makes no native delete call itself.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          #region unmanged cleanup
          // this code is called when the dispose method is called manually
          m_ptr = null;
          m_cptr = null;
          return;
          #endregion
        }
        finally
        {
          base.Dispose(true);
        }
      }
      // Reached only when disposing is false, for example from a finalizer; this class's pointer
      // fields are left as they are in that case.
      base.Dispose(false);
    }

    #endregion
  } //OnRadialDimension2
  #endregion

  #region class OnAngularDimension2
  [System.Obsolete("See Rhino.Geometry.AngularDimension for equivalent functionality")]
  public partial class OnAngularDimension2 : OnAnnotation2, IOnAngularDimension2
  {
    #region unsafe
    /// <summary>
    /// Filled only by the three-argument constructor and SetPointers; the const path leaves it
    /// null.
    /// </summary>
    internal unsafe ON_AngularDimension2* m_ptr = null; // when the "m_ptr != null", this instance owns this memory and must delete it when its finished
    internal unsafe ON_AngularDimension2* m_cptr = null;

    /// <summary>
    /// Non-owning construction: only m_cptr is set here, and the owner is passed to the base.
    /// </summary>
    internal unsafe OnAngularDimension2(ON_AngularDimension2* ptr, object owner)
      : base((ON_Annotation2*)ptr, owner)
    {
      bool thrown = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// m_ptr and m_cptr both get ptr; handleDelete affects only the base constructor.
    /// </summary>
    internal unsafe OnAngularDimension2(ON_AngularDimension2* ptr, bool handleDelete, object owner)
      : base((ON_Annotation2*)ptr, handleDelete, owner)
    {
      bool thrown = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Keeps the typed, annotation-level and geometry-level pointers in step, writing this class's
    /// fields first.
    /// </summary>
    internal unsafe void SetPointers(ON_AngularDimension2* cptr, ON_AngularDimension2* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Annotation2*)cptr;
      base.m_ptr = (ON_Annotation2*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer returns null. A const wrap ignores doDelete.
    /// </summary>
    public static unsafe OnAngularDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnAngularDimension2((ON_AngularDimension2*)ptr.ToPointer(), owner);
      return new OnAngularDimension2((ON_AngularDimension2*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Overload without an owner; the const and non-const choice is the same as in the
    /// four-argument version.
    /// </summary>
    public static unsafe OnAngularDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnAngularDimension2((ON_AngularDimension2*)ptr.ToPointer(), null);
      return new OnAngularDimension2((ON_AngularDimension2*)ptr.ToPointer(), doDelete, null);
    }
#endregion

    #region methods
    private unsafe void ClearNativePointer()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Passes arc.m_ptr, so the arc found by the native call ends up in the caller's OnArc
    /// instance, and the bool reports whether the call succeeded.
    /// </summary>
    public unsafe bool GetArc(ref OnArc arc)
    {
      ON_Arc*  arcPtr = arc.m_ptr;
      bool rc = UnsafeNativeMethods.ON_AngularDimension2_GetArc((m_cptr), arcPtr);
      return rc;
    }

    /// <summary>
    /// Returns the native value unchanged; this wrapper does no unit conversion.
    /// </summary>
    public unsafe double Angle()
    {
      return UnsafeNativeMethods.ON_AngularDimension2_Angle((m_cptr));
    }

    public unsafe double Radius()
    {
      return UnsafeNativeMethods.ON_AngularDimension2_Radius((m_cptr));
    }

    public unsafe int StyleIndex()
    {
      return UnsafeNativeMethods.ON_AngularDimension2_StyleIndex((m_cptr));
    }

    /// <summary>
    /// Static: needs no instance and copies the native null-terminated text into a new managed
    /// string.
    /// </summary>
    public static unsafe string DefaultText()
    {
      char* rc = UnsafeNativeMethods.ON_AngularDimension2_DefaultText();
      return new string(rc);
    }
    #endregion

    #region IDisposable Pattern Implementation

    /// <summary>
    /// Same hand-off as the other classes: with disposing true the early return still triggers
    /// base.Dispose(true) in finally.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          #region unmanged cleanup
          // this code is called when the dispose method is called manually
          m_ptr = null;
          m_cptr = null;
          return;
          #endregion
        }
        finally
        {
          base.Dispose(true);
        }
      }
      base.Dispose(false);
    }
    #endregion
  } //OnAngularDimension2
  #endregion

  #region class OnOrdinateDimension2
  [System.Obsolete("See Rhino.Geometry.OrdinateDimension for equivalent functionality")]
  public partial class OnOrdinateDimension2 : OnAnnotation2, IOnOrdinateDimension2
  {
    #region unsafe
    /// <summary>
    /// Null for const wrappers; set by the handleDelete constructor and by SetPointers.
    /// </summary>
    internal unsafe ON_OrdinateDimension2* m_ptr = null; // when the "m_ptr != null", this instance owns this memory and must delete it when its finished
    internal unsafe ON_OrdinateDimension2* m_cptr = null;

    /// <summary>
    /// Const wrapper: m_ptr stays null and every query goes through m_cptr.
    /// </summary>
    internal unsafe OnOrdinateDimension2(ON_OrdinateDimension2* ptr, object owner)
      : base((ON_Annotation2*)ptr, owner)
    {
      bool thrown = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Non-const wrapper: stores the pointer twice, and the base decides what handleDelete means.
    /// </summary>
    internal unsafe OnOrdinateDimension2(ON_OrdinateDimension2* ptr, bool handleDelete, object owner)
      : base((ON_Annotation2*)ptr, handleDelete, owner)
    {
      bool thrown = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Replaces the native target at every level in one call, so no level is left pointing at the
    /// old object.
    /// </summary>
    internal unsafe void SetPointers(ON_OrdinateDimension2* cptr, ON_OrdinateDimension2* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Annotation2*)cptr;
      base.m_ptr = (ON_Annotation2*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer returns null. A const wrap ignores doDelete.
    /// </summary>
    public static unsafe OnOrdinateDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnOrdinateDimension2((ON_OrdinateDimension2*)ptr.ToPointer(), owner);
      return new OnOrdinateDimension2((ON_OrdinateDimension2*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Delegates the const or owning choice to isConst exactly as the four-argument overload does,
    /// with no owner.
    /// </summary>
    public static unsafe OnOrdinateDimension2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnOrdinateDimension2((ON_OrdinateDimension2*)ptr.ToPointer(), null);
      return new OnOrdinateDimension2((ON_OrdinateDimension2*)ptr.ToPointer(), doDelete, null);
    }
#endregion

    #region methods
    private unsafe void ClearNativePointer()
    {
      m_ptr = null;
      m_cptr = null;
    }

    public unsafe int StyleIndex()
    {
      return UnsafeNativeMethods.ON_OrdinateDimension2_StyleIndex((m_cptr));
    }

    /// <summary>
    /// Both direction queries return the native integer as is; this code gives the value no
    /// meaning.
    /// </summary>
    public unsafe int ImpliedDirection()
    {
      return UnsafeNativeMethods.ON_OrdinateDimension2_GetImpliedDirection((m_cptr));
    }

    public unsafe int Direction()
    {
      return UnsafeNativeMethods.ON_OrdinateDimension2_GetDirection((m_cptr));
    }

    public static unsafe string DefaultText()
    {
      char* rc = UnsafeNativeMethods.ON_OrdinateDimension2_DefaultText();
      return new string(rc);
    }

    /// <summary>
    /// index goes to native code unchecked, so any range rule belongs to the native side.
    /// </summary>
    public unsafe double KinkOffset(int index)
    {
      return UnsafeNativeMethods.ON_OrdinateDimension2_GetKinkOffset((m_cptr), index);
    }

    /// <summary>
    /// The two input points are copied by value into the native call, and the kink results are
    /// written through k0.m_ptr and k1.m_ptr into the caller's objects.
    /// </summary>
    public unsafe void CalcKinkPoints(IOn2dPoint p0, IOn2dPoint p1, int direction, double default_offset, ref On2dPoint k0, ref On2dPoint k1)
    {
      // A direct cast, so an IOn2dPoint that is not an On2dPoint throws InvalidCastException
      // before any native call.
      On2dPoint p0_ = (On2dPoint)p0;
      On2dPoint p1_ = (On2dPoint)p1;
      // Dereferencing m_cptr passes a copy of each point's value, so the native call cannot change
      // p0 or p1.
      UnsafeNativeMethods.ON_OrdinateDimension2_CalcKinkPoints((m_cptr), *(p0_.m_cptr), *(p1_.m_cptr), direction, default_offset, k0.m_ptr, k1.m_ptr);
    }
    #endregion

    #region IDisposable Pattern Implementation

    /// <summary>
    /// After disposing, both typed pointers are null at this level before the base runs its own
    /// cleanup.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          #region unmanged cleanup
          // this code is called when the dispose method is called manually
          m_ptr = null;
          m_cptr = null;
          return;
          #endregion
        }
        finally
        {
          base.Dispose(true);
        }
      }
      base.Dispose(false);
    }

    #endregion
  } //OnOrdinateDimension2
  #endregion

  #region class OnTextEntity2
  [System.Obsolete("See Rhino.Geometry.TextEntity for equivalent functionality")]
  public partial class OnTextEntity2 : OnAnnotation2, IOnTextEntity2
  {
    #region unsafe
    /// <summary>
    /// Stays null for wrappers built by the const constructor.
    /// </summary>
    internal unsafe ON_TextEntity2* m_ptr = null; // when the "m_ptr != null", this instance owns this memory and must delete it when its finished
    internal unsafe ON_TextEntity2* m_cptr = null;

    /// <summary>
    /// Non-owning path: the pointer is stored only in m_cptr.
    /// </summary>
    internal unsafe OnTextEntity2(ON_TextEntity2* ptr, object owner)
      : base((ON_Annotation2*)ptr, owner)
    {
      bool thrown = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Stores ptr as both pointers and passes handleDelete up to OnAnnotation2.
    /// </summary>
    internal unsafe OnTextEntity2(ON_TextEntity2* ptr, bool handleDelete, object owner)
      : base((ON_Annotation2*)ptr, handleDelete, owner)
    {
      bool thrown = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Updates this class, then OnAnnotation2, then the geometry base, with the same pair of
    /// addresses.
    /// </summary>
    internal unsafe void SetPointers(ON_TextEntity2* cptr, ON_TextEntity2* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Annotation2*)cptr;
      base.m_ptr = (ON_Annotation2*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer returns null. A const wrap ignores doDelete.
    /// </summary>
    public static unsafe OnTextEntity2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnTextEntity2((ON_TextEntity2*)ptr.ToPointer(), owner);
      return new OnTextEntity2((ON_TextEntity2*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Zero gives null; isConst true ignores doDelete, and the owner is always null.
    /// </summary>
    public static unsafe OnTextEntity2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnTextEntity2((ON_TextEntity2*)ptr.ToPointer(), null);
      return new OnTextEntity2((ON_TextEntity2*)ptr.ToPointer(), doDelete, null);
    }
#endregion

    #region methods
    /// <summary>
    /// Clears only this level's typed pointers; base-class fields keep their values.
    /// </summary>
    private unsafe void ClearNativePointer()
    {
      m_ptr = null;
      m_cptr = null;
    }
    #endregion

    #region IDisposable Pattern Implementation

    /// <summary>
    /// The return in try does not skip finally, so base.Dispose(true) always follows the clearing
    /// when disposing is true.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          #region unmanged cleanup
          // this code is called when the dispose method is called manually
          m_ptr = null;
          m_cptr = null;
          return;
          #endregion
        }
        finally
        {
          base.Dispose(true);
        }
      }
      base.Dispose(false);
    }

#endregion
  } //OnTextEntity2
  #endregion

  #region class OnLeader2
  [System.Obsolete("See Rhino.Geometry.Leader for equivalent functionality")]
  public partial class OnLeader2 : OnAnnotation2, IOnLeader2
  {
    #region unsafe
    /// <summary>
    /// Non-null only for wrappers from the three-argument constructor or after SetPointers with a
    /// non-null ptr.
    /// </summary>
    internal unsafe ON_Leader2* m_ptr = null; // when the "m_ptr != null", this instance owns this memory and must delete it when its finished
    internal unsafe ON_Leader2* m_cptr = null;

    /// <summary>
    /// Const construction: m_cptr gets the pointer and m_ptr is explicitly null.
    /// </summary>
    internal unsafe OnLeader2(ON_Leader2* ptr, object owner)
      : base((ON_Annotation2*)ptr, owner)
    {
      bool thrown = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Both fields hold ptr after construction, whatever handleDelete is.
    /// </summary>
    internal unsafe OnLeader2(ON_Leader2* ptr, bool handleDelete, object owner)
      : base((ON_Annotation2*)ptr, handleDelete, owner)
    {
      bool thrown = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
      }
      catch
      {
        thrown = true;
        throw;
      }
      finally
      {
        if (thrown) base.Dispose(true);
      }
    }

    /// <summary>
    /// Keeps all three pointer levels aimed at the same native leader.
    /// </summary>
    internal unsafe void SetPointers(ON_Leader2* cptr, ON_Leader2* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;

      base.m_cptr = (ON_Annotation2*)cptr;
      base.m_ptr = (ON_Annotation2*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer returns null. A const wrap ignores doDelete.
    /// </summary>
    public static unsafe OnLeader2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnLeader2((ON_Leader2*)ptr.ToPointer(), owner);
      return new OnLeader2((ON_Leader2*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Null owner variant of WrapNativePointer, with identical handling of a zero pointer and
    /// isConst.
    /// </summary>
    public static unsafe OnLeader2 WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new OnLeader2((ON_Leader2*)ptr.ToPointer(), null);
      return new OnLeader2((ON_Leader2*)ptr.ToPointer(), doDelete, null);
    }
#endregion

    #region methods
    private unsafe void ClearNativePointer()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// The result, if any, is written into the caller's vector through its m_ptr; false from native
    /// code comes back unchanged.
    /// </summary>
    public unsafe bool GetArrowHeadDirection(ref On2dVector arrowhead_dir)
    {
      ON_2dVector*  arrowhead_dirPtr = arrowhead_dir.m_ptr;
      bool rc = UnsafeNativeMethods.ON_Leader2_GetArrowHeadDirection((m_cptr), arrowhead_dirPtr);
      return rc;
    }

    /// <summary>
    /// Same pattern for the tip point, written through arrowhead_tip.m_ptr.
    /// </summary>
    public unsafe bool GetArrowHeadTip(ref On2dPoint arrowhead_tip)
    {
      ON_2dPoint*  arrowhead_tipPtr = arrowhead_tip.m_ptr;
      bool rc = UnsafeNativeMethods.ON_Leader2_GetArrowHeadTip((m_cptr), arrowhead_tipPtr);
      return rc;
    }
    #endregion

    #region IDisposable Pattern Implementation

    /// <summary>
    /// Disposing clears this class's pointers and then runs base.Dispose(true); otherwise only
    /// base.Dispose(false) runs.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          #region unmanged cleanup
          // this code is called when the dispose method is called manually
          m_ptr = null;
          m_cptr = null;
          return;
          #endregion
        }
        finally
        {
          base.Dispose(true);
        }
      }
      base.Dispose(false);
    }

    #endregion
  } //OnLeader2
  #endregion
}
#pragma warning restore 1591
