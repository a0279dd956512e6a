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
  /// Class ON_BinaryFile manages reading and writing 
  /// primatives - int32 and doubles among others - to a file.
  /// </summary>
  [Obsolete("See Rhino.FileIO namespace for equivalent functionality")]
  public class OnBinaryFile : OnBinaryArchive, IOnBinaryFile
  {
    internal unsafe ON_BinaryFile* m_ptr;

    internal unsafe ON_BinaryFile* m_cptr;

    /// <summary>
    /// Const view over a native file. Ownership and the owner reference are tracked by the base
    /// archive wrapper.
    /// </summary>
    internal unsafe OnBinaryFile(ON_BinaryFile* ptr, object owner) :
      base((ON_BinaryArchive*)ptr, owner)
    {
      bool success = false;
      try {
        m_cptr  = ptr;
        m_ptr   = null;
        success = true;
      } finally {
        // Disposes the base if the assignments throw, so a half-built wrapper does not leave base
        // pointers live.
        if (!success) base.Dispose(true);
      }
    }

    internal unsafe OnBinaryFile(ON_BinaryFile* ptr, bool handleDelete, object owner) :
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
    /// Keeps this class's typed pointers and the base class's archive pointers in step; updating
    /// only one side would leave Dispose and base reads pointing at different objects.
    /// </summary>
    internal unsafe void SetPointers(ON_BinaryFile* cptr, ON_BinaryFile* ptr) {
      m_cptr = cptr;
      m_ptr  = ptr;
      base.m_cptr = (ON_BinaryArchive*)cptr; base.m_ptr  = (ON_BinaryArchive*)ptr;
    }

    public static unsafe OnBinaryFile WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnBinaryFile((ON_BinaryFile*)ptr, owner);
      }
      else {
        return new OnBinaryFile((ON_BinaryFile*)ptr, doDelete, owner);
      }
    }

    public static unsafe OnBinaryFile WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnBinaryFile((ON_BinaryFile*)ptr, null);
      }
      else {
        return new OnBinaryFile((ON_BinaryFile*)ptr, doDelete, null);
      }
    }

    /// <summary>
    /// Only clears the typed pointers. This private method is never called here; freeing happens in
    /// the base class.
    /// </summary>
    private unsafe void Finalizer() {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Seeking from the end of the file is not supported.
    /// </summary>
    /// <param name="offset">Offset from the end of the file.</param>
    /// <returns>Always false.</returns>
    public bool SeekFromEnd(int offset)
    {
      return false;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing) {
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
