/*
 * Extends the managed material wrapper with calls on a native material object: deleted and
 * reference flags, whether it is the default material, the count from the native InUse call and
 * lookup of a material channel. It keeps its own typed pointers beside the base class pointers.
 * SetPointers updates both sets so they refer to the same native object. Disposal here only nulls
 * the derived pointers and leaves any native cleanup to the base Dispose. Every native query uses
 * m_cptr and is followed by GC.KeepAlive so the wrapper stays reachable during the call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [System.Obsolete("See Rhino.DocObjects.Material for equivalent functionality")]
    public partial class MRhinoMaterial : OnMaterial, IRhinoMaterial
    {
      /// <summary>
      /// Typed mutable pointer, kept parallel to the base class pointer.
      /// </summary>
      internal unsafe CRhinoMaterial *m_ptr;
      /// <summary>
      /// Typed const pointer used by every query here. It is cast to the base native types where a
      /// call needs them.
      /// </summary>
      internal unsafe CRhinoMaterial *m_cptr;

      protected unsafe MRhinoMaterial(ValueType s)
        : base(s)
      {
        // The flag is set only after the try body finishes. If that body throws, the finally
        // disposes the base part before the exception leaves the constructor.
        bool flag = false;
        try
        {
          this.m_ptr = (CRhinoMaterial *) null;
          this.m_cptr = (CRhinoMaterial *) null;
          flag = true;
        }
        finally
        {
          if (!flag)
            base.Dispose(true);
        }
      }

      internal unsafe void SetPointers(CRhinoMaterial *cptr, CRhinoMaterial *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
        // Forwards the same two pointers, cast to the base native type, so base and derived views
        // stay in step. Setting only the local fields would leave base methods on the old object.
        base.SetPointers((ON_Material *) cptr, (ON_Material *) ptr);
      }

      public static unsafe MRhinoMaterial WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoMaterial) null;
        // A zero pointer gives null. isConst picks the read-only constructor, and otherwise
        // doDelete decides ownership.
        return isConst ? new MRhinoMaterial((CRhinoMaterial *) ptr.ToPointer(), owner) : new MRhinoMaterial((CRhinoMaterial *) ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoMaterial WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
        return ptr == IntPtr.Zero ? (MRhinoMaterial) null : (isConst ? new MRhinoMaterial((CRhinoMaterial *) ptr.ToPointer(), (object) null) : new MRhinoMaterial((CRhinoMaterial *) ptr.ToPointer(), doDelete, (object) null));
      }

      /// <summary>
      /// Only nulls the typed pointers. Native memory is not freed here.
      /// </summary>
      private unsafe void DisposeNative()
      {
        this.m_ptr = (CRhinoMaterial *) null;
        this.m_cptr = (CRhinoMaterial *) null;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsDeleted()
      {
        // The material pointer is cast to its base model-component type so the shared native
        // IsDeleted call can be used. The same holds for IsReference below.
        bool deleted = UnsafeNativeMethods.ON_ModelComponent_IsDeleted((ON_ModelComponent *) this.m_cptr);
        GC.KeepAlive((object) this);
        return deleted;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsReference()
      {
        bool reference = UnsafeNativeMethods.ON_ModelComponent_IsReference((ON_ModelComponent *) this.m_cptr);
        GC.KeepAlive((object) this);
        return reference;
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool IsDefaultMaterial()
      {
        bool isDefault = UnsafeNativeMethods.CRhinoMaterial_IsDefaultMaterial(this.m_cptr);
        GC.KeepAlive((object) this);
        return isDefault;
      }

      public unsafe IRhinoMaterial MaterialChannel(int material_channel_index)
      {
        // The returned channel is wrapped with this material as owner, so the parent stays
        // reachable while the channel wrapper is reachable.
        CRhinoMaterial *channel = UnsafeNativeMethods.CRhinoMaterial_MaterialChannel(this.m_cptr, material_channel_index);
        GC.KeepAlive((object) this);
        return new MRhinoMaterial(channel, (object) this);
      }

      public unsafe int InUse()
      {
        int num = UnsafeNativeMethods.CRhinoMaterial_InUse(this.m_cptr);
        GC.KeepAlive((object) this);
        return num;
      }

      [HandleProcessCorruptedStateExceptions]
      protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // The typed pointers are cleared first, and base.Dispose(true) runs in finally, so base
        // cleanup happens even if clearing throws. On the false path only the base runs.
        if (disposing)
        {
          try
          {
            this.m_ptr = (CRhinoMaterial *) null;
            this.m_cptr = (CRhinoMaterial *) null;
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
