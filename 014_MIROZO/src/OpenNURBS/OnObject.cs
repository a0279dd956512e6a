using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Root of the wrappers over native ON_Object pointers: m_ptr is the owned, writable handle and
  /// m_cptr the read handle; read-only wrappers leave m_ptr null.
  /// </summary>
  public class OnObject : IOnObject, IDisposable
  {
    internal unsafe ON_Object* m_ptr;
    internal unsafe ON_Object* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    internal unsafe OnObject(ON_Object* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
    internal unsafe OnObject(ON_Object* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_ptr = ptr; m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner;
    }
    protected OnObject(ValueType s) { }
    protected OnObject() { }

    internal unsafe void SetPointers(ON_Object* cptr, ON_Object* ptr) { m_cptr = cptr; m_ptr = ptr; }

    protected unsafe bool SetNativePointers(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool bConstOnly)
    {
      m_cptr = (ON_Object*)ptr.ToPointer();
      m_ptr = bConstOnly ? null : m_cptr;
      return ptr != IntPtr.Zero;
    }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The native half owns no managed state here; dropping the handles is all a stand-in can do.
      m_ptr = null; m_cptr = null; m_pOwnerObject = null;
    }

    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  }
}
