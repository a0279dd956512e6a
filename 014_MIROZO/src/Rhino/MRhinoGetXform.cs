#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
namespace MIROZO.Rhino
{
  /// <summary>
  /// Obsolete abstract transform picker. It keeps its own typed pointers and forwards them, cast,
  /// to the MRhinoGetPoint base, which handles the native object.
  /// </summary>
  [Obsolete("See Rhino.Input.Custom.GetTransform for equivalent functionality")]
  public abstract class MRhinoGetXform : MRhinoGetPoint, IRhinoGetXform
  {
    #region members
    internal unsafe CRhinoGetXform* m_ptr; // m_ptr is for ON_CLASS void* m_ptr
    internal unsafe CRhinoGetXform* ConstNativePointer; // ConstNativePointer is for const ON_CLASS void* m_ptr
    #endregion
    #region constructors and destructors
    /// <summary>
    /// Derived classes compute xform from the viewport and the current point. The bool result
    /// reports whether a transform was produced.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public abstract bool CalculateTransform( ref MRhinoViewport vp, IOn3dPoint pt,ref OnXform xform);
    /// <summary>
    /// For use by classes that need to inhert from this class because they are
    /// extending with a veneer of C# functionality - dont call this directly
    /// </summary>
    /// <param name="s"></param>
    protected unsafe MRhinoGetXform(ValueType s)
      : base(s)
    {
      // If the assignments below fail, the finally block disposes the base so it is not left half
      // built.
      bool bInitialized = false;
      try
      {
        // input on stack variable s is already initialized by
        // the base class constructor. It is illegal to explicitly
        // construct members that are value types
        m_ptr = (CRhinoGetXform*) IntPtr.Zero;
        // Zeroed here; the real pointers arrive through SetPointers.
        ConstNativePointer = (CRhinoGetXform*) IntPtr.Zero;
        bInitialized = true;
      }
      finally
      {
        if (!bInitialized)
          base.Dispose(true);
      }
    }
    /// internally used to update pointers as necessary
    internal unsafe void SetPointers(CRhinoGetXform* cptr, CRhinoGetXform* ptr)
    {
      // Both this class's fields and the base's fields must point at the same native object, so
      // the base is updated with the same addresses.
      ConstNativePointer = cptr;
      m_ptr = ptr;
      // set pointer for this class' base class
      base.SetPointers((CRhinoGetPoint*)cptr, (CRhinoGetPoint*)ptr);
    }

    #endregion
    #region overrides

    /// <summary>
    /// This function should be called by IDispose classes
    /// and not by finalize
    /// </summary>
    /// <param name="disposing"></param>
    [HandleProcessCorruptedStateExceptions] // Necessary to catch AccessViolationExceptions that result from disposing twice
    protected override unsafe void Dispose(bool disposing)
    {
      // This class only forgets its pointers. Any freeing of the native object happens in the base
      // Dispose, which always runs because it sits in the finally block.
      if (disposing){
        try{
            m_ptr = (CRhinoGetXform*) IntPtr.Zero;
            ConstNativePointer = (CRhinoGetXform*) IntPtr.Zero;

        } finally {
          base.Dispose(true);
        }
      } else {
      // The finalizer path goes straight to the base.
      base.Dispose(false);
        }
    }

    #endregion
  }
}

#pragma warning restore 1591
