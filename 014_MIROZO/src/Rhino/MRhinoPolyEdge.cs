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
  /// This class is a edit, highlight and select wrapper.
  /// </summary>
  /// <remarks>
  /// Every polyedge is made up of segments. For a fillet, each
  /// polyedge has one segment.
  /// Typically, this is wrapping a Brep edge, a 3d curve, and 1 or 2 2d curves lying on 
  /// surface being trimmed.
  /// </remarks>
  [System.Reflection.DefaultMember("Item")]
  [Obsolete]
  public partial class MRhinoPolyEdge : MIROZO.OpenNURBS.OnPolyCurve, IRhinoPolyEdge
  {
    #region members
    /// <summary>
    /// Typed view of the same native object the OnPolyCurve base wraps. This class never frees it
    /// itself.
    /// </summary>
    internal unsafe CRhinoPolyEdge* m_ptr; // m_ptr is for ON_CLASS void* m_ptr
    /// <summary>
    /// All calls in this class go through this pointer, including the ones that change highlight or
    /// selection state.
    /// </summary>
    internal unsafe CRhinoPolyEdge* ConstNativePointer; // ConstNativePointer is for const ON_CLASS void* m_ptr
    #endregion
    #region constructors and destructors
    /// <summary>
    /// For use by classes that need to inhert from this class because they are
    /// extending with a veneer of C# functionality - dont call this directly
    /// </summary>
    /// <param name="s"></param>
    protected unsafe MRhinoPolyEdge(ValueType s)
      : base(s)
    {
      // The finally block disposes the base if initialising the fields fails.
      bool bInitialized = false;
      try
      {
        // input on stack variable s is already initialized by
        // the base class constructor. It is illegal to explicitly
        // construct members that are value types
        m_ptr = (CRhinoPolyEdge*) IntPtr.Zero;
        // Stays zero until SetPointers supplies the native object.
        ConstNativePointer = (CRhinoPolyEdge*) IntPtr.Zero;
        bInitialized = true;
      }
      finally
      {
        if (!bInitialized)
          base.Dispose(true);
      }
    }
    /// internally used to update pointers as necessary
    internal unsafe void SetPointers(CRhinoPolyEdge* cptr, CRhinoPolyEdge* ptr)
    {
      // Keeps this class and the OnPolyCurve base pointing at the same native object.
      ConstNativePointer = cptr;
      m_ptr = ptr;
      // set pointer for this class' base class
      base.SetPointers((ON_PolyCurve*)cptr, (ON_PolyCurve*)ptr);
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
    public static unsafe MRhinoPolyEdge WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer yields null.
      if (ptr == IntPtr.Zero)
        return null;

      MRhinoPolyEdge rc = null;
      // The const branch ignores doDelete.
      if (isConst)
        rc = new MRhinoPolyEdge((CRhinoPolyEdge*)ptr.ToPointer(), owner);
      else
        rc = new MRhinoPolyEdge((CRhinoPolyEdge*)ptr.ToPointer(),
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
    public static unsafe MRhinoPolyEdge WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      MRhinoPolyEdge rc = null;
      // This overload passes a null owner in the non-const branch.
      if (isConst)
        rc = new MRhinoPolyEdge((CRhinoPolyEdge*)ptr.ToPointer(), null);
      else
        rc = new MRhinoPolyEdge((CRhinoPolyEdge*)ptr.ToPointer(),
          doDelete, null);

      return rc;
    }

    #endregion
    #region methods
    /// <summary>Calls Highlight(true)</summary>
    public unsafe void Highlight()
    {
        // Same as Highlight(true).
        CRhinoPolyEdge.Highlight(ConstNativePointer, true);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Highlights, or turns off highlights on the edge.
    /// </summary>
    /// <param name="bHighlight">true to highlight, false to unhighlight</param>
    public unsafe void Highlight(bool bHighlight)
    {
        CRhinoPolyEdge.Highlight(ConstNativePointer, bHighlight);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Tests Highlight status
    /// </summary>
    /// <returns>True if polyedge is currently highlited, else false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsHighlighted()
    {
        bool rc = CRhinoPolyEdge.IsHighlighted(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Calls Select(true, true)
    /// </summary>
    public unsafe void Select()
    {
        // Selects and also syncs the highlight.
        CRhinoPolyEdge.Select(ConstNativePointer, true, true);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Selects, or turns off selection for the edge.
    /// </summary>
    /// <param name="bSelect">true to select polyedge, false to deselect</param>
    public unsafe void Select([MarshalAs(UnmanagedType.U1)] bool bSelect)
    {
        // The highlight always follows the selection in this overload.
        CRhinoPolyEdge.Select(ConstNativePointer, bSelect, true);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Selects, or turns off selection for the edge.
    /// </summary>
    /// <param name="bSelect">true to select polyedge, false to deselect</param>
    /// <param name="bSynchHighlight">if true, the highlight status will also change</param>
    public unsafe void Select([MarshalAs(UnmanagedType.U1)] bool bSelect, 
      [MarshalAs(UnmanagedType.U1)] bool bSynchHighlight)
    {
        CRhinoPolyEdge.Select(ConstNativePointer, bSelect, bSynchHighlight);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Tests Select status
    /// </summary>
    /// <returns>true if polyedge is currently selected, else false</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSelected()
    {
        bool rc = CRhinoPolyEdge.IsSelected(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <returns>int number of segments in polyedge</returns>
    public unsafe int SegmentCount()
    {
        int rc = CRhinoPolyEdge.SegmentCount(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// If typeless, then all edges along the polyedge should be the same.
    /// </summary>
    /// <param name="t"></param>
    /// <returns>the ISO type for the polyedge point at t.</returns>
    public unsafe IOnSurface.ISO IsoType(double t)
    {
      // The native ISO value is cast straight to IOnSurface.ISO, so the two enumerations must keep
      // matching values.
      ON_Surface.ISO rc = CRhinoPolyEdge.IsoType(ConstNativePointer, t);
      GC.KeepAlive(this);
      return (IOnSurface.ISO)rc;
    }
    /// <summary>
    /// Used to access the parameterization along the edge
    /// </summary>
    /// <param name="t">Parameter along the curve</param>
    /// <returns>underlying Brep edge's normalized parameter t, or ON_UNSET_VALUE</returns>
    public unsafe double EdgeParameter(double t)
    {
      // The result can be ON_UNSET_VALUE, so check it before using it as a parameter.
      double rc = CRhinoPolyEdge.EdgeParameter(ConstNativePointer, t);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Used to access the parameterization in 2D for the 2D curve coincident with the polyedge.
    /// </summary>
    /// <param name="t">Parameter along polyedge</param>
    /// <returns>the parameter on the brep trim associated with the polyedge.</returns>
    public unsafe double TrimParameter(double t)
    {
      double rc = CRhinoPolyEdge.TrimParameter(ConstNativePointer, t);
      GC.KeepAlive(this);
      return rc;
    }
    /// <returns>true if the polyedge contains any brep edges</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ContainsAnyEdges()
    {
      bool rc = CRhinoPolyEdge.ContainsAnyEdges(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <returns>Returns true if the polyedge contains all brep edges</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ContainsAllEdges()
    {
      bool rc = CRhinoPolyEdge.ContainsAllEdges(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <returns>Returns brep edge tangent mode along polyedge</returns>
    public unsafe IRhinoPolyEdge.eTanMode SrfTangentMode()
    {
      // Cast between enumerations, which relies on CRhinoPolyEdge.eTanMode and
      // IRhinoPolyEdge.eTanMode having the same values.
      CRhinoPolyEdge.eTanMode rc = CRhinoPolyEdge.SrfTangentMode(ConstNativePointer);
      GC.KeepAlive(this);
      return (IRhinoPolyEdge.eTanMode)rc;
    }

    /// <summary>
    /// Evaluates the surface tangent.
    /// </summary>
    /// <param name="t">parameter on the polyedge</param>
    /// <param name="srfpoint">evaluated surface point</param>
    /// <param name="srftangent">evaluated tangent</param>
    /// <param name="srfnormal">evaluated normal</param>
    /// <returns>
    /// If the evaluation succeeds then true.  If the evaluation 
    /// failed at a singularity then false is returned.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvSrfTangent(double t, ref On3dPoint srfpoint, ref On3dVector srftangent,  
                                    ref On3dVector srfnormal)
    {
      bool rc;
      ON_3dVector* cs_srftangent, cs_srfnormal;
      // The native call writes straight into the objects wrapped by the ref arguments, so those
      // arguments must already hold live native objects.
      ON_3dPoint* cs_srfpoint_ptr = srfpoint.m_ptr;
      cs_srftangent = srftangent.m_ptr;
      cs_srfnormal = srfnormal.m_ptr;
      // On false, for example at a singularity, the outputs should not be relied on.
      rc = CRhinoPolyEdge.EvSrfTangent(ConstNativePointer, t, cs_srfpoint_ptr, cs_srftangent, cs_srfnormal);
      GC.KeepAlive(this);
      return rc;
    }


    /// <summary>
    /// Evaluates the normal curvature in tangent direction.
    /// </summary>
    /// <param name="t">parameter on the polyedge</param>
    /// <param name="srftangent">tangent direction for which curvature will be computed</param>
    /// <param name="srfnormalcurvature">evaluated normal curvature</param>
    /// <param name="srfnormal">evaluated normal</param>
    /// <returns>
    /// If the evaluation succeeds then true.  If the evaluation 
    /// failed at singularity then false is returned.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvSrfNormalCurvature( double t, IOn3dVector srftangent, ref On3dVector srfnormalcurvature,
                                      ref On3dVector srfnormal )
    {
      bool rc;
      ON_3dVector* cs_srfnormalcurvature,cs_srfnormal;
      // Throws InvalidCastException if srftangent is not an On3dVector. The tangent is read
      // through its const pointer and passed by value.
      ON_3dVector* cs_srftangent = ((On3dVector)(srftangent)).m_cptr;
      cs_srfnormalcurvature = srfnormalcurvature.m_ptr;
      cs_srfnormal = srfnormal.m_ptr;
      // The outputs are filled in place through their native pointers.
      rc = CRhinoPolyEdge.EvSrfNormalCurvature(ConstNativePointer, t, *cs_srftangent, cs_srfnormalcurvature, cs_srfnormal);
      GC.KeepAlive(this);
      return rc;
    }


    /// <summary>
    /// Evaluates the first and second order derivatives..
    /// </summary>
    /// <param name="t">parameter on the polyedge</param>
    /// <param name="srfpoint">evaluated surface point</param>
    /// <param name="du">derivative in u direction</param>
    /// <param name="dv">derivative in v direction</param>
    /// <param name="duu">derivative in uu direction</param>
    /// <param name="duv">derivative in uv direction</param>
    /// <param name="dvv">derivative in vv direction</param>
    /// <returns>
    /// If the evaluation succeeds then true.  If the evaluation 
    /// failed at a singularity then false is returned.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvSrfDerivatives(double t, ref On3dPoint srfpoint,
                                      ref On3dVector du, ref On3dVector dv,
                                      ref On3dVector duu, ref On3dVector duv, ref On3dVector dvv)
    {
      bool rc;
      ON_3dVector* cs_du, cs_dv, cs_duu, cs_duv, cs_dvv;
      // All six outputs must wrap live native objects, because each is written through m_ptr.
      ON_3dPoint* cs_srfpoint = srfpoint.m_ptr;
      cs_du = du.m_ptr;
      cs_dv = dv.m_ptr;
      cs_duu = duu.m_ptr;
      cs_duv = duv.m_ptr;
      cs_dvv = dvv.m_ptr;
      rc = CRhinoPolyEdge.EvSrfDerivatives(ConstNativePointer, t, cs_srfpoint, cs_du, cs_dv,
                                          cs_duu, cs_duv, cs_dvv);
      GC.KeepAlive(this);
      return rc;
    }



    /// <summary>
    /// Searches for a brep edge in the polyedge
    /// </summary>
    /// <param name="edge">Edge to search for</param>
    /// <returns>Returns Index of the edge segment that contains the brep edge, or
    /// -1 if edge is NULL or edge is not used by the polyedge.</returns>
    public unsafe int FindEdge(IOnBrepEdge edge)
    {
      ON_BrepEdge* cs_on_edge;
      // A null edge casts to null and reaches native code as null, which gives -1. A
      // non-OnBrepEdge implementation throws InvalidCastException.
      OnBrepEdge cs_on_edge_class = (OnBrepEdge)(edge);
      cs_on_edge = null;
      if (cs_on_edge_class != null)
	cs_on_edge = cs_on_edge_class.m_cptr;
      // The result is a segment index, or -1 when the edge is not used.
      int rc = CRhinoPolyEdge.FindEdge(ConstNativePointer, cs_on_edge);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Searches for a brep trim in the polyedge
    /// </summary>
    /// <param name="trim">Trim to search for</param>
    /// <returns>Returns Index of the edge segment that contains the brep trim, or -1
    /// if trim is NULL or trim is not used by the polyedge</returns>
    public unsafe int FindTrim(IOnBrepTrim trim)
    {
      ON_BrepTrim* cs_on_trim;
      // A null trim is passed as null and gives -1; other implementations of the interface fail
      // the cast.
      OnBrepTrim cs_on_trim_class = (OnBrepTrim)(trim);
      cs_on_trim = null;
      if (cs_on_trim_class != null)
	cs_on_trim = cs_on_trim_class.m_cptr;
      int rc = CRhinoPolyEdge.FindTrim(ConstNativePointer, cs_on_trim);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Searches for a brep curve in the polyedge
    /// </summary>
    /// <param name="curve">Curve to search for</param>
    /// <returns>Returns index of the edge segment that contains the brep curve
    /// or -1 if curve is NULL or not used by the polyedge</returns>
    /// <remarks>Typically, you have 1 or 2 2D curve per polyedge, but you
    /// could also have a 3D curve.</remarks>
    public unsafe int FindCurve(IOnCurve curve)
    {
      ON_Curve* cs_on_curve;
      // A null curve is passed as null and gives -1; a non-OnCurve implementation fails the cast.
      OnCurve cs_on_curve_class = (OnCurve)(curve);
      cs_on_curve = null;
      if (cs_on_curve_class != null)
	cs_on_curve = cs_on_curve_class.m_cptr;
      int rc = CRhinoPolyEdge.FindCurve(ConstNativePointer, cs_on_curve);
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
      // This class only clears its pointers; the base Dispose, run in the finally block, handles
      // the native object.
      if (disposing){
        try{
            m_ptr = (CRhinoPolyEdge*) IntPtr.Zero;
            ConstNativePointer = (CRhinoPolyEdge*) IntPtr.Zero;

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
