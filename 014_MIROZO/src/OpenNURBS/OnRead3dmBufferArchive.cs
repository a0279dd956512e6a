/*
 * Exposes a native ON_Read3dmBufferArchive as an OnBinaryArchive, handing the base the same
 * pointer cast to ON_BinaryArchive*, so both levels address one object. Its own typed pointers are
 * set by the constructors and SetPointers and cleared by Dispose, while any freeing of native
 * memory is left to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using MIROZO.OpenNURBS;
namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Binary files are the foundation of Rhino file IO code.
  /// Class ON_Archive assumes it is one of many archives that are
  /// used to access a 3dm file. 
  /// 
  /// Class OnRead3dmBufferArchive reads 3dm archive data from a buffer.
  /// </summary>
  [Obsolete("See Rhino.FileIO namespace for equivalent functionality")]
  public class OnRead3dmBufferArchive : OnBinaryArchive
  {
    internal unsafe ON_Read3dmBufferArchive* m_ptr;

    internal unsafe ON_Read3dmBufferArchive* m_cptr;

    /// <summary>
    /// Read-only view: the base gets no delete flag and m_ptr stays null.
    /// </summary>
    internal unsafe OnRead3dmBufferArchive(ON_Read3dmBufferArchive* ptr, object owner) :
      base((ON_BinaryArchive*)ptr, owner)
    {
      bool success = false;
      try {
        m_cptr  = ptr;
        m_ptr   = null;
        success = true;
      } finally {
        // If setting the fields fails, the base is disposed so the partly built wrapper releases
        // what the base took.
        if (!success) base.Dispose(true);
      }
    }

    internal unsafe OnRead3dmBufferArchive(ON_Read3dmBufferArchive* ptr, bool handleDelete, object owner) :
      base((ON_BinaryArchive*)ptr, handleDelete, owner)
    {
      bool success = false;
      try {
        m_ptr = ptr;
        m_cptr = ptr;
        success = true;
      } finally {
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Sets this class's typed fields and the base's ON_BinaryArchive* fields together, so calls
    /// through either level reach one object.
    /// </summary>
    internal unsafe void SetPointers(ON_Read3dmBufferArchive* cptr, ON_Read3dmBufferArchive* ptr) {
      m_cptr = cptr;
      m_ptr  = ptr;
      base.m_cptr = (ON_BinaryArchive*)cptr; base.m_ptr  = (ON_BinaryArchive*)ptr;
    }

    public static unsafe OnRead3dmBufferArchive WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnRead3dmBufferArchive((ON_Read3dmBufferArchive*)ptr, owner);
      }
      else {
        return new OnRead3dmBufferArchive((ON_Read3dmBufferArchive*)ptr, doDelete, owner);
      }
    }

    /// <summary>
    /// Same as the overload above, but without an owner reference; a zero pointer gives null.
    /// </summary>
    public static unsafe OnRead3dmBufferArchive WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnRead3dmBufferArchive((ON_Read3dmBufferArchive*)ptr, null);
      }
      else {
        return new OnRead3dmBufferArchive((ON_Read3dmBufferArchive*)ptr, doDelete, null);
      }
    }

    private unsafe void Finalizer() {
      m_ptr = null;
      m_cptr = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing) {
      // Own pointers are cleared, and the finally makes sure the base, which does any freeing, is
      // still disposed.
      if( disposing ) {
        try {
          m_ptr = null;
          m_cptr = null;
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
