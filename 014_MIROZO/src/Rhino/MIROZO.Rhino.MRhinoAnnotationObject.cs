/*
 * Exposes a native annotation object's queries to managed code: text bounds and transforms,
 * arrowhead geometry, dimension style, font and text content. Each instance method passes m_cptr
 * to a matching NativeMethods entry point. Interface-typed arguments are cast to their concrete
 * wrappers so their native pointers can be passed along. Out-style results are written by the
 * native call into the native memory of the wrapper passed by ref, and the ref variable itself is
 * never reassigned. Derived wrappers call SetPointers so that this level's pointers stay in step
 * with theirs.
 */
#define RHINO_SDK
#define MONO_COMPATIBLE

using System;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  [Obsolete ("See Rhino.DocObjects.AnnotationObjectBase for equivalent functionality")]
  public partial class MRhinoAnnotationObject : MRhinoObject, IRhinoAnnotationObject
  {
    /// <summary>
    /// Mutable pointer, null after a ValueType construction or after Dispose.
    /// </summary>
    internal unsafe CRhinoAnnotationObject* m_ptr;
    /// <summary>
    /// Read pointer. Every query below reads through this one.
    /// </summary>
    internal unsafe CRhinoAnnotationObject* m_cptr;

    /// <summary>
    /// Builds a wrapper with no native object attached. Pointers must be supplied later through
    /// SetPointers.
    /// </summary>
    protected unsafe MRhinoAnnotationObject(System.ValueType s)
        : base(s)
    {
      try
      {
        m_ptr = null;
        m_cptr = null;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Hides the object-level SetPointers and forwards to it after updating this level.
    /// </summary>
    internal unsafe new void SetPointers(CRhinoAnnotationObject* cptr, CRhinoAnnotationObject* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }

    // ON_PS_BEG_POP_WRAP_TEMPLATE_WITH_POINTER
    // ON_PS_AX_CREATE_WRAP_TEMPLATE_NO_INSTANCE_POINTER
    public static unsafe MRhinoAnnotationObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      // A zero pointer gives null. A const wrap ignores doDelete.
      if (ptr == IntPtr.Zero)
        return null;

      if (isConst)
        return new MRhinoAnnotationObject((CRhinoAnnotationObject*)ptr.ToPointer(),owner);

      return new MRhinoAnnotationObject((CRhinoAnnotationObject*)ptr.ToPointer(), doDelete, owner);
    }

    // ON_PS_AX_CREATE_WRAP_TEMPLATE_NO_INSTANCE_POINTER
    public static unsafe MRhinoAnnotationObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      // Overload with no owner. It behaves as the one above with a null owner.
      if (ptr == IntPtr.Zero)
        return null;

      if (isConst)
        return new MRhinoAnnotationObject((CRhinoAnnotationObject*)ptr.ToPointer(),null);

      return new MRhinoAnnotationObject((CRhinoAnnotationObject*)ptr.ToPointer(), doDelete, null );
    }


    /// <summary>
    /// Clears only this level's pointers.
    /// </summary>
    private unsafe void FinalizerHelper()
    {
      m_ptr = null;
      m_cptr = null;
    }
#region IRhinoAnnotationObject Members

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextBoundingBox(MIROZO.OpenNURBS.IOnViewport vp, ref MIROZO.OpenNURBS.OnBoundingBox text_box, [MarshalAs(UnmanagedType.U1)] bool bGrowBox)
    {
      // The cast requires the concrete OnViewport type. A null vp makes the m_cptr access throw.
      // With bGrowBox the native box is passed in to be grown, not replaced.
      ON_Viewport* ptr_vp = ((MIROZO.OpenNURBS.OnViewport)vp).m_cptr;
      return NativeMethods.MRhinoAnnotationObject_GetTextBoundingBox(m_cptr, ptr_vp, text_box.m_ptr, bGrowBox);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextXform(MIROZO.OpenNURBS.IOnViewport vp, ref MIROZO.OpenNURBS.OnXform gdi_to_world)
    {
      // Unlike GetTextBoundingBox, a null viewport is accepted and passed on as a null pointer.
      ON_Viewport* ptr_vp = null;
      MIROZO.OpenNURBS.OnViewport mvpVp = (MIROZO.OpenNURBS.OnViewport)vp;
      if (null != mvpVp)
        ptr_vp = mvpVp.m_cptr;
      ON_Xform* ptr_gdi_to_world = gdi_to_world.m_ptr;
      // The third native argument is always null.
      return NativeMethods.MRhinoAnnotationObject_GetTextXform(m_cptr, ptr_vp, null, ptr_gdi_to_world);
    }

    public unsafe double DimScale()
    {
      return NativeMethods.MRhinoAnnotationObject_DimScale(m_cptr);
    }

    /// <summary>
    /// Static: it reads only the given settings and never this object.
    /// </summary>
    public static unsafe int DimStyleIndex(MIROZO.OpenNURBS.IOn3dmAnnotationSettings settings)
    {
      ON_3dmAnnotationSettings* ptr_settings = ((MIROZO.OpenNURBS.On3dmAnnotationSettings)settings).m_cptr;
      return NativeMethods.MRhinoAnnotationObject_DimStyleIndex(ptr_settings);
    }

    public unsafe MIROZO.OpenNURBS.IOn.eAnnotationType Type()
    {
      // The native int is cast straight to the enum, so an unknown value passes through unchecked.
      return (MIROZO.OpenNURBS.IOn.eAnnotationType)NativeMethods.MRhinoAnnotationObject_Type(m_cptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsVisibleInViewport(MIROZO.OpenNURBS.IOnViewport vp)
    {
      ON_Viewport* ptr_vp = ((MIROZO.OpenNURBS.OnViewport)vp).m_cptr;
      return NativeMethods.MRhinoAnnotationObject_IsVisibleInViewport(m_cptr, ptr_vp);
    }

    public unsafe void DrawArrowHead(MIROZO.OpenNURBS.IOn2dVector dir, MIROZO.OpenNURBS.IOn2dPoint tip, MRhinoDisplayPipeline dp)
    {
      MIROZO.OpenNURBS.On2dVector mon2dVectorDir = (MIROZO.OpenNURBS.On2dVector)dir;
      MIROZO.OpenNURBS.On2dPoint mon2dPointTip = (MIROZO.OpenNURBS.On2dPoint)tip;
      // Direction and tip are dereferenced and passed by value. The trailing 1 is fixed for every
      // call.
      NativeMethods.MRhinoAnnotationObject_DrawArrowHead(m_cptr, *mon2dVectorDir.m_cptr, *mon2dPointTip.m_cptr, dp.m_ptr, 1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetArrowHeadCorners(MIROZO.OpenNURBS.IOn2dVector dir, MIROZO.OpenNURBS.IOn2dPoint tip, ref MIROZO.OpenNURBS.ArrayOn2dPoint corners)
    {
      MIROZO.OpenNURBS.On2dVector mon2dVectorDir = ((MIROZO.OpenNURBS.On2dVector)dir);
      MIROZO.OpenNURBS.On2dPoint mon2dPointTip = ((MIROZO.OpenNURBS.On2dPoint)tip);
      // This overload fills a 2d point array through the 2d native entry point.
      C2dPointArray* ptr_corners = (C2dPointArray*)corners.m_ptr;
      return NativeMethods.MRhinoAnnotationObject_GetArrowHeadCorners2d(m_cptr, *mon2dVectorDir.m_cptr, *mon2dPointTip.m_cptr, ptr_corners, 1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetArrowHeadCorners(MIROZO.OpenNURBS.IOn2dVector dir, MIROZO.OpenNURBS.IOn2dPoint tip, ref MIROZO.OpenNURBS.ArrayOn3dPoint corners)
    {
      MIROZO.OpenNURBS.On2dVector mon2dVectorDir = ((MIROZO.OpenNURBS.On2dVector)dir);
      MIROZO.OpenNURBS.On2dPoint mon2dPointTip = ((MIROZO.OpenNURBS.On2dPoint)tip);
      // This overload fills a 3d point array through a separate native entry point.
      C3dPointArray* ptr_corners = (C3dPointArray*)corners.m_ptr;
      return NativeMethods.MRhinoAnnotationObject_GetArrowHeadCorners(m_cptr, *mon2dVectorDir.m_cptr, *mon2dPointTip.m_cptr, ptr_corners, 1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetArrowHeadMesh(ref MIROZO.OpenNURBS.ArrayOn3dPoint corners, ref MIROZO.OpenNURBS.OnMesh mesh)
    {
      // Corners are read from the array, and the mesh is filled in place through its native
      // pointer.
      C3dPointArray* ptr_corners = (C3dPointArray*)corners.m_ptr;
      ON_Mesh* mesh_mesh = mesh.m_ptr;
      return NativeMethods.MRhinoAnnotationObject_GetArrowHeadMesh(m_cptr, ptr_corners, mesh_mesh);
    }

    public unsafe MIROZO.OpenNURBS.IOnPlane Plane()
    {
      // The returned plane wraps a native pointer and names this wrapper as its owner.
      return new MIROZO.OpenNURBS.OnPlane(NativeMethods.MRhinoAnnotationObject_Plane(m_cptr), this);
    }

    public unsafe IRhinoDimStyle Style()
    {
      // As with Plane, the style wrapper gets this object as its owner.
      return new MRhinoDimStyle(NativeMethods.MRhinoAnnotationObject_Style(m_cptr), this);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetDimStyle(ref MIROZO.OpenNURBS.OnDimStyle style)
    {
      ON_DimStyle* ptr_style = style.m_ptr;
      return NativeMethods.MRhinoAnnotationObject_GetDimStyle(m_cptr, ptr_style);
    }

    public unsafe int StyleIndex()
    {
      return NativeMethods.MRhinoAnnotationObject_StyleIndex(m_cptr);
    }

    public unsafe int FontIndex()
    {
      return NativeMethods.MRhinoAnnotationObject_FontIndex(m_cptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UserPositionedText()
    {
      return NativeMethods.MRhinoAnnotationObject_UserPositionedText(m_cptr);
    }

    public unsafe String UserText()
    {
      // new string(char*) copies the null-terminated native text into a managed string. A null
      // native pointer gives an empty string.
      return new string(NativeMethods.MRhinoAnnotationObject_UserText(m_cptr));
    }

    public unsafe String TextString()
    {
      return new string(NativeMethods.MRhinoAnnotationObject_TextString(m_cptr));
    }

    public unsafe MIROZO.OpenNURBS.IOn.eTextDisplayMode TextDisplayMode()
    {
      // Unchecked int-to-enum cast, as in Type.
      return (MIROZO.OpenNURBS.IOn.eTextDisplayMode)NativeMethods.MRhinoAnnotationObject_TextDisplayMode(m_cptr);
    }

    public unsafe double TextHeight()
    {
      return NativeMethods.MRhinoAnnotationObject_TextHeight(m_cptr);
    }
#endregion


    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Explicit disposal clears this level, then the base disposes in the finally. The finalizer
      // path goes straight to the base.
      if (A_0)
      {
        try
        {
          FinalizerHelper();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }




    // ON_PS_END_TEMPLATE_WITH_POINTER 
  };
  // end of class MRhinoAnnotationObject
}
