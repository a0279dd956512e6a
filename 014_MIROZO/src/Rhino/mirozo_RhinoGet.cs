/*
 * Two thin wrappers extend the get-point wrapper for native distance and direction getters. Each
 * holds its own typed const and mutable pointers beside the base pointers. SetPointers pushes the
 * same addresses down to the base as get-point pointers, and WrapNativePointer picks a read-only
 * or owning wrapper. Dispose clears the typed pointers before handing cleanup to the base.
 */
using System;

namespace MIROZO.Rhino
{
#region MRhinoGetDistance
  [Obsolete]
  public unsafe partial class MRhinoGetDistance : MRhinoGetPoint, IRhinoGetDistance
  {
    internal new CRhinoGetDistance* m_ptr;
    internal CRhinoGetDistance* NativeConstPointer;

    protected MRhinoGetDistance(ValueType s) : base(s)
    {
      // If the body throws, the finally block disposes the base so a half-built wrapper does not
      // keep base resources.
      bool success = false;
      try
      {
        m_ptr = null;
        NativeConstPointer = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    internal void SetPointers(CRhinoGetDistance* cptr, CRhinoGetDistance* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
      // The base receives the same addresses cast to its own pointer type, so base and derived
      // methods act on one native object.
      base.SetPointers((CRhinoGetPoint*)cptr, (CRhinoGetPoint*)ptr);
    }

    public static new MRhinoGetDistance WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer gives null rather than a wrapper, and isConst picks the read-only
      // constructor, which ignores doDelete.
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoGetDistance((CRhinoGetDistance*)ptr.ToPointer(), owner);
      return new MRhinoGetDistance((CRhinoGetDistance*)ptr.ToPointer(), doDelete, owner);
    }

    public static new MRhinoGetDistance WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoGetDistance((CRhinoGetDistance*)ptr.ToPointer(), (object)null);
      return new MRhinoGetDistance((CRhinoGetDistance*)ptr.ToPointer(), doDelete, (object)null);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The typed pointers are cleared first, and base.Dispose(true) sits in finally so base
          // cleanup still runs if clearing throws.
          m_ptr = null;
          NativeConstPointer = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // On the finalizer path the typed pointers are left as they are and only the base is told
        // to finalize.
        base.Dispose(false);
      }
    }
  }
#endregion

#region MRhinoGetDirection
  [Obsolete]
  public unsafe partial class MRhinoGetDirection : MRhinoGetPoint, IRhinoGetDirection
  {
    internal new CRhinoGetDirection* m_ptr;
    internal CRhinoGetDirection* NativeConstPointer;

    protected MRhinoGetDirection(ValueType s) : base(s)
    {
      bool success = false;
      try
      {
        m_ptr = null;
        NativeConstPointer = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    internal void SetPointers(CRhinoGetDirection* cptr, CRhinoGetDirection* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
      // As with the distance getter, the base sees the same native object through get-point
      // pointers.
      base.SetPointers((CRhinoGetPoint*)cptr, (CRhinoGetPoint*)ptr);
    }

    public static new MRhinoGetDirection WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoGetDirection((CRhinoGetDirection*)ptr.ToPointer(), owner);
      return new MRhinoGetDirection((CRhinoGetDirection*)ptr.ToPointer(), doDelete, owner);
    }

    public static new MRhinoGetDirection WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoGetDirection((CRhinoGetDirection*)ptr.ToPointer(), (object)null);
      return new MRhinoGetDirection((CRhinoGetDirection*)ptr.ToPointer(), doDelete, (object)null);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          m_ptr = null;
          NativeConstPointer = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
#endregion
}
