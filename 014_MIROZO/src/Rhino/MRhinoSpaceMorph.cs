/*
 * Adds typed native pointers on top of the managed space-morph wrapper while the base class keeps
 * its own pointer fields. The constructors pass the pointer, ownership flag and owner to the base
 * first, then set the typed fields. If setting them throws, the base is disposed before the
 * exception escapes. SetPointers writes the base fields directly so both views stay on one object.
 * Dispose only nulls the typed pointers and leaves any native cleanup to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [System.Obsolete]
    public class MRhinoSpaceMorph : OnSpaceMorph, IRhinoSpaceMorph
    {
      /// <summary>
      /// Mutable pointer. It stays null for const wrappers.
      /// </summary>
      internal unsafe CRhinoSpaceMorph *m_ptr;
      internal unsafe CRhinoSpaceMorph *m_cptr;

      /// <summary>
      /// The base receives the same pointer and owner, so the base fields are set before the typed
      /// fields below.
      /// </summary>
      internal unsafe MRhinoSpaceMorph(CRhinoSpaceMorph *ptr, object owner)
        : base((ON_SpaceMorph *) ptr, owner)
      {
        // The flag stays false only if the try body throws, and then the base part is disposed in
        // finally.
        bool flag = false;
        try
        {
          this.m_cptr = ptr;
          this.m_ptr = (CRhinoSpaceMorph *) null;
          flag = true;
        }
        finally
        {
          if (!flag)
            base.Dispose(true);
        }
      }

      /// <summary>
      /// Ownership is decided entirely by the base through handleDelete. This class keeps no
      /// ownership flag of its own.
      /// </summary>
      internal unsafe MRhinoSpaceMorph(
        CRhinoSpaceMorph *ptr,
        [MarshalAs(UnmanagedType.U1)] bool handleDelete,
        object owner)
        : base((ON_SpaceMorph *) ptr, handleDelete, owner)
      {
        bool flag = false;
        try
        {
          this.m_ptr = ptr;
          this.m_cptr = ptr;
          flag = true;
        }
        finally
        {
          if (!flag)
            base.Dispose(true);
        }
      }

      internal unsafe void SetPointers(CRhinoSpaceMorph *cptr, CRhinoSpaceMorph *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
        // Assigns the base fields directly instead of calling a base method, so base and typed
        // pointers always refer to the same object.
        base.m_cptr = (ON_SpaceMorph *) cptr;
        base.m_ptr = (ON_SpaceMorph *) ptr;
      }

      public static unsafe MRhinoSpaceMorph WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoSpaceMorph) null;
        // A zero pointer gives null. isConst chooses the const constructor, and otherwise doDelete
        // passes to the base.
        return isConst ? new MRhinoSpaceMorph((CRhinoSpaceMorph *) ptr.ToPointer(), owner) : new MRhinoSpaceMorph((CRhinoSpaceMorph *) ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoSpaceMorph WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
        return ptr == IntPtr.Zero ? (MRhinoSpaceMorph) null : (isConst ? new MRhinoSpaceMorph((CRhinoSpaceMorph *) ptr.ToPointer(), (object) null) : new MRhinoSpaceMorph((CRhinoSpaceMorph *) ptr.ToPointer(), doDelete, (object) null));
      }

      /// <summary>
      /// Only nulls the typed pointers and frees nothing.
      /// </summary>
      private unsafe void DisposeNative()
      {
        this.m_ptr = (CRhinoSpaceMorph *) null;
        this.m_cptr = (CRhinoSpaceMorph *) null;
      }

      [HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // The typed pointers are cleared, and base.Dispose(true) runs in finally even if clearing
        // throws. For false only the base runs.
        if (disposing)
        {
          try
          {
            this.m_ptr = (CRhinoSpaceMorph *) null;
            this.m_cptr = (CRhinoSpaceMorph *) null;
          }
          finally
          {
            base.Dispose(true);
          }
        }
        else
          base.Dispose(false);
      }
    }
}
