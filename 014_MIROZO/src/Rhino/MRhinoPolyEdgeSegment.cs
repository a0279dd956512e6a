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
  /// Polyedge segments are used to hold true edge information
  /// for each segment of the polyedge.
  /// </summary>
  [Obsolete]
  public partial class MRhinoPolyEdgeSegment : MIROZO.OpenNURBS.OnCurveProxy, IRhinoPolyEdgeSegment
  {
    #region members
    /// <summary>
    /// Typed view of the native segment that the OnCurveProxy base also wraps; this class never
    /// frees it.
    /// </summary>
    internal unsafe CRhinoPolyEdgeSegment* m_ptr; // m_ptr is for ON_CLASS void* m_ptr
    /// <summary>
    /// Every query and state change below goes through this pointer.
    /// </summary>
    internal unsafe CRhinoPolyEdgeSegment* ConstNativePointer; // ConstNativePointer is for const ON_CLASS void* m_ptr
    #endregion
    #region constructors and destructors

    /// <summary>
    /// For use by classes that need to inhert from this class because they are
    /// extending with a veneer of C# functionality - dont call this directly
    /// </summary>
    /// <param name="s"></param>
    protected unsafe MRhinoPolyEdgeSegment(ValueType s)
      : base(s)
    {
      // The finally block disposes the base if initialising the fields fails.
      bool bInitialized = false;
      try
      {
        // input on stack variable s is already initialized by
        // the base class constructor. It is illegal to explicitly
        // construct members that are value types
        m_ptr = (CRhinoPolyEdgeSegment*) IntPtr.Zero;
        // Stays zero until SetPointers supplies the native segment.
        ConstNativePointer = (CRhinoPolyEdgeSegment*) IntPtr.Zero;
        bInitialized = true;
      }
      finally
      {
        if (!bInitialized)
          base.Dispose(true);
      }
    }
    /// internally used to update pointers as necessary
    internal unsafe void SetPointers(CRhinoPolyEdgeSegment* cptr, CRhinoPolyEdgeSegment* ptr)
    {
      // Keeps this class and the OnCurveProxy base on the same native object.
      ConstNativePointer = cptr;
      m_ptr = ptr;
      // set pointer for this class' base class
      base.SetPointers((ON_CurveProxy*)cptr, (ON_CurveProxy*)ptr);
    }
    /// <summary>
    /// This static function will return the appropriate C# class
    /// given a pointer to a Rhino C++ class.
    /// </summary>
    /// <param name="ptr">Native pointer as a System.IntPtr</param>
    /// <param name="isConst">If the object pointed to by ptr is const, then this
    /// should be true. If non-const, then false.</param>
    /// <param name="doDelete">If true, then ptr will be deleted from the heap when
    /// the Garbage Collector collects this object.
    /// </param>
    /// <using owner='true'/>
    /// <returns></returns>
    public static unsafe MRhinoPolyEdgeSegment WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer yields null.
      if (ptr == IntPtr.Zero)
        return null;

      MRhinoPolyEdgeSegment rc = null;
      // The const branch ignores doDelete.
      if (isConst)
        rc = new MRhinoPolyEdgeSegment((CRhinoPolyEdgeSegment*)ptr.ToPointer(), owner);
      else
        rc = new MRhinoPolyEdgeSegment((CRhinoPolyEdgeSegment*)ptr.ToPointer(),
          doDelete, owner);

      return rc;
    }
	
	
    /// <summary>
    /// This static function will return the appropriate C# class
    /// given a pointer to a Rhino C++ class.
    /// </summary>
    /// <param name="ptr">Native pointer as a System.IntPtr</param>
    /// <param name="isConst">If the object pointed to by ptr is const, then this
    /// should be true. If non-const, then false.</param>
    /// <param name="doDelete">If true, then ptr will be deleted from the heap when
    /// the Garbage Collector collects this object.
    /// </param>
    /// <returns></returns>
    public static unsafe MRhinoPolyEdgeSegment WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      MRhinoPolyEdgeSegment rc = null;
      // This overload passes a null owner in the non-const branch.
      if (isConst)
        rc = new MRhinoPolyEdgeSegment((CRhinoPolyEdgeSegment*)ptr.ToPointer(), null);
      else
        rc = new MRhinoPolyEdgeSegment((CRhinoPolyEdgeSegment*)ptr.ToPointer(),
          doDelete, null);

      return rc;
    }

    #endregion
    #region methods
    /// <summary>Calls Highlight(true)</summary>
    public unsafe void Highlight()
    {
        // Same as Highlight(true).
        CRhinoPolyEdgeSegment.Highlight(ConstNativePointer, true);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Highlights, or turns off highlights on the edge segment.
    /// </summary>
    /// <param name="bHighlight">true to highlight, false to unhighlight</param>
    public unsafe void Highlight([MarshalAs(UnmanagedType.U1)] bool bHighlight)
    {
        CRhinoPolyEdgeSegment.Highlight(ConstNativePointer, bHighlight);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Tests Highlight status
    /// </summary>
    /// <returns>True if polyedge segment is currently highlited, else false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsHighlighted()
    {
        bool rc = CRhinoPolyEdgeSegment.IsHighlighted(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Calls Select(true, true)
    /// </summary>
    public unsafe void Select()
    {
        // Selects and also syncs the highlight.
        CRhinoPolyEdgeSegment.Select(ConstNativePointer, true, true);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Selects, or turns off selection for the edge segment.
    /// </summary>
    /// <param name="bSelect">true to select polyedge segment, false to deselect</param>
    public unsafe void Select([MarshalAs(UnmanagedType.U1)] bool bSelect)
    {
        // The highlight always follows the selection in this overload.
        CRhinoPolyEdgeSegment.Select(ConstNativePointer, bSelect, true);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Selects, or turns off selection for the edge segment.
    /// </summary>
    /// <param name="bSelect">true to select polyedge segment, false to deselect</param>
    /// <param name="bSynchHighlight">if true, the highlight status will also change</param>
    public unsafe void Select([MarshalAs(UnmanagedType.U1)] bool bSelect, 
      [MarshalAs(UnmanagedType.U1)] bool bSynchHighlight)
    {
        CRhinoPolyEdgeSegment.Select(ConstNativePointer, bSelect, bSynchHighlight);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Tests Select status
    /// </summary>
    /// <returns>True if polyedge segment is currently selected, else false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSelected()
    {
        bool rc = CRhinoPolyEdgeSegment.IsSelected(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// See IOnSurface.ISO
    /// </summary>
    /// <returns>the ISO type for the polyedge segment</returns>
    public unsafe IOnSurface.ISO IsoType()
    {
      // Direct enumeration cast, which requires matching values in ON_Surface.ISO and
      // IOnSurface.ISO.
      ON_Surface.ISO rc = CRhinoPolyEdgeSegment.IsoType(ConstNativePointer);
      GC.KeepAlive(this);
      return (IOnSurface.ISO)rc;
    }
    /// <summary>
    /// Used to access the parameterization along the brep edge.
    /// </summary>
    /// <param name="t">Parameter along the curve</param>
    /// <returns>underlying Brep edge's normalized parameter t, or ON_UNSET_VALUE</returns>
    public unsafe double EdgeParameter(double t)
    {
      // The result may be ON_UNSET_VALUE, so check it before use.
      double rc = CRhinoPolyEdgeSegment.EdgeParameter(ConstNativePointer, t);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Used to access the 2D parameterization along the brep trim.
    /// </summary>
    /// <param name="t">Parameter along the curve</param>
    /// <returns>underlying Brep trim's parameter, or ON_UNSET_VALUE</returns>
    public unsafe double TrimParameter(double t)
    {
      // The result may be ON_UNSET_VALUE, so check it before use.
      double rc = CRhinoPolyEdgeSegment.TrimParameter(ConstNativePointer, t);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Allows direct comparison of the edge segments edge use and the brep edge use
    /// </summary>
    /// <returns>
    /// True if the segment goes in opposite direction of brep edge, true if brep edge
    /// was reversed, and false if the edge segment and brep edge
    /// go in the same direction.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ReversedEdgeDir()
    {
      // true means the segment runs opposite to its brep edge.
      bool rc = CRhinoPolyEdgeSegment.ReversedEdgeDir(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Allows direct comparison of the edge segments trim usage and the brep trim
    /// </summary>
    /// <returns>True if the segment goes in opposite direction of brep trim,
    /// true if brep trim was reversed, and false if the edge segment and brep trim
    /// go in the same direction.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ReversedTrimDir()
    {
      // true means the segment runs opposite to its brep trim.
      bool rc = CRhinoPolyEdgeSegment.ReversedTrimDir(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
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
      // This class only clears its pointers; the base Dispose in the finally block handles the
      // native segment.
      if (disposing){
        try{
            m_ptr = (CRhinoPolyEdgeSegment*) IntPtr.Zero;
            ConstNativePointer = (CRhinoPolyEdgeSegment*) IntPtr.Zero;

        } finally {
          base.Dispose(true);
        }
      } else {
      base.Dispose(false);
        }
    }
    #endregion
  }
}
#pragma warning restore 1591
