/*
 * Extends the managed texture-mapping wrapper with typed native pointers and with deleted and
 * reference flags read from the native object. SetPointers updates both the typed pointers and the
 * base pointers so each view refers to one native object. Disposal here only nulls the typed
 * fields and hands native cleanup to the base Dispose. Both native queries pass m_cptr and then
 * call GC.KeepAlive so the wrapper survives until the call returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [System.Obsolete]
    public partial class MRhinoTextureMapping : OnTextureMapping, IRhinoTextureMapping
    {
      /// <summary>
      /// Typed mutable pointer, kept parallel to the base pointer.
      /// </summary>
      internal unsafe CRhinoTextureMapping *m_ptr;
      /// <summary>
      /// Typed const pointer used by both native queries.
      /// </summary>
      internal unsafe CRhinoTextureMapping *m_cptr;

      protected unsafe MRhinoTextureMapping(ValueType s)
        : base(s)
      {
        // The flag becomes true only when the assignments complete. Otherwise finally disposes the
        // base before the exception leaves the constructor.
        bool flag = false;
        try
        {
          this.m_ptr = (CRhinoTextureMapping *) null;
          this.m_cptr = (CRhinoTextureMapping *) null;
          flag = true;
        }
        finally
        {
          if (!flag)
            base.Dispose(true);
        }
      }

      internal unsafe void SetPointers(CRhinoTextureMapping *cptr, CRhinoTextureMapping *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
        // Forwards the same pointers, cast to the base native type. Skipping this would leave base
        // methods working on a different object.
        base.SetPointers((ON_TextureMapping *) cptr, (ON_TextureMapping *) ptr);
      }

      public static unsafe MRhinoTextureMapping WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoTextureMapping) null;
        // A zero pointer gives null. isConst chooses the read-only constructor, and otherwise
        // doDelete decides ownership.
        return isConst ? new MRhinoTextureMapping((CRhinoTextureMapping *) ptr.ToPointer(), owner) : new MRhinoTextureMapping((CRhinoTextureMapping *) ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoTextureMapping WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
        return ptr == IntPtr.Zero ? (MRhinoTextureMapping) null : (isConst ? new MRhinoTextureMapping((CRhinoTextureMapping *) ptr.ToPointer(), (object) null) : new MRhinoTextureMapping((CRhinoTextureMapping *) ptr.ToPointer(), doDelete, (object) null));
      }

      /// <summary>
      /// Only resets the typed pointers and releases no native memory.
      /// </summary>
      private unsafe void DisposeNative()
      {
        this.m_ptr = (CRhinoTextureMapping *) null;
        this.m_cptr = (CRhinoTextureMapping *) null;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsDeleted()
      {
        // The mapping pointer is cast to its base model-component type so the shared native flag
        // call can be used. m_cptr must be non-null.
        bool deleted = UnsafeNativeMethods.ON_ModelComponent_IsDeleted((ON_ModelComponent *) this.m_cptr);
        GC.KeepAlive((object) this);
        return deleted;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsReference()
      {
        // Same cast as IsDeleted. It returns the native reference flag.
        bool reference = UnsafeNativeMethods.ON_ModelComponent_IsReference((ON_ModelComponent *) this.m_cptr);
        GC.KeepAlive((object) this);
        return reference;
      }

      [HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // Typed pointers are cleared first, and base.Dispose(true) runs in finally even if
        // clearing throws. For false only the base runs.
        if (disposing)
        {
          try
          {
            this.m_ptr = (CRhinoTextureMapping *) null;
            this.m_cptr = (CRhinoTextureMapping *) null;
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
