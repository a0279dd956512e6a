/*
 * Wraps a native bitmap object in a managed class so callers can read its name, its table index
 * and the int stored at the start of the native object. Every read goes through m_cptr. m_ptr is
 * set only by the non-const constructor and by SetPointers. WrapNativePointer chooses the
 * constructor: a zero pointer gives null, and isConst picks the read-only form that leaves m_ptr
 * null. The stored owner reference keeps the object that supplied the pointer reachable for as
 * long as this wrapper is reachable.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [System.Obsolete("See Rhino.DocObjects.BitmapEntry for equivalent functionality")]
    public partial class MRhinoBitmap : IRhinoBitmap
    {
      /// <summary>
      /// Pointer for mutable access. It stays null when the wrapper was created through the const
      /// path.
      /// </summary>
      internal unsafe CRhinoBitmap *m_ptr;
      /// <summary>
      /// Pointer used by every read in this class. Both wrapping constructors set it.
      /// </summary>
      internal unsafe CRhinoBitmap *m_cptr;
      internal object m_pOwnerObject;

      /// <summary>
      /// Starts with both pointers null, so m_cptr must be supplied through SetPointers before any
      /// read, or the reads dereference null.
      /// </summary>
      protected unsafe MRhinoBitmap(ValueType s)
      {
        this.m_ptr = (CRhinoBitmap *) null;
        this.m_cptr = (CRhinoBitmap *) null;
      }

      /// <summary>
      /// Const wrapping: only m_cptr is assigned, so InternalPointer works but m_ptr stays null.
      /// </summary>
      internal unsafe MRhinoBitmap(CRhinoBitmap *ptr, object owner)
      {
        this.m_cptr = ptr;
        this.m_ptr = (CRhinoBitmap *) null;
        this.m_pOwnerObject = owner;
      }

      /// <summary>
      /// Mutable wrapping: both pointers refer to the same native object.
      /// </summary>
      internal unsafe MRhinoBitmap(CRhinoBitmap *ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        this.m_pOwnerObject = owner;
      }

      /// <summary>
      /// The const pointer comes first in the argument list, the reverse of the field order, so
      /// check the order at every call.
      /// </summary>
      internal unsafe void SetPointers(CRhinoBitmap *cptr, CRhinoBitmap *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
      }

      internal void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

      /// <summary>
      /// Returns null for IntPtr.Zero instead of building a wrapper around a null pointer. doDelete
      /// is passed on only in the non-const branch.
      /// </summary>
      public static unsafe MRhinoBitmap WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoBitmap) null;
        return isConst ? new MRhinoBitmap((CRhinoBitmap *) ptr.ToPointer(), owner) : new MRhinoBitmap((CRhinoBitmap *) ptr.ToPointer(), doDelete, owner);
      }

      /// <summary>
      /// Same choice as the four-argument overload, with null passed as the owner in both branches.
      /// </summary>
      public static unsafe MRhinoBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) => !(ptr == IntPtr.Zero) ? (isConst ? new MRhinoBitmap((CRhinoBitmap *) ptr.ToPointer(), (object) null) : new MRhinoBitmap((CRhinoBitmap *) ptr.ToPointer(), doDelete, (object) null)) : (MRhinoBitmap) null;

      /// <summary>
      /// Returns IntPtr.Zero when m_cptr is null.
      /// </summary>
      public unsafe IntPtr InternalPointer => new IntPtr((void *) this.m_cptr);

      /// <summary>
      /// Reads the first 32-bit int straight from the native memory at m_cptr, with no native call,
      /// so m_cptr must be non-null.
      /// </summary>
      public unsafe int m_sort_index => *(int *) this.m_cptr;

      /// <summary>
      /// Moves from the native name field to its wide string and then to its char buffer, and
      /// copies that buffer into a managed string before returning.
      /// </summary>
      public unsafe string BitmapName()
      {
        char* chPtr = UnsafeNativeMethods.ON_wString_Array(UnsafeNativeMethods.ON_String_wString(UnsafeNativeMethods.CRhinoBitmap_m_name(this.m_cptr)));
        string str = new string(chPtr);
        // Keeps this wrapper, and through it the owner, reachable until the native calls above
        // have finished with m_cptr.
        GC.KeepAlive((object) this);
        return str;
      }

      public unsafe int BitmapTableIndex()
      {
        int num = UnsafeNativeMethods.CRhinoBitmap_BitmapTableIndex(this.m_cptr);
        GC.KeepAlive((object) this);
        return num;
      }
    }
}
