/*
 * Wraps a native ON_TextureMapping pointer and exposes its queries, projection evaluations and
 * texture-coordinate generation through calls into UnsafeNativeMethods. A const wrapper holds only
 * m_cptr, while a non-const one holds the same address in m_ptr and m_cptr, and SetPointers keeps
 * the base pointers in step. Every instance method reads the mapping through m_cptr. It turns each
 * interface argument into a native pointer by casting it to its concrete wrapper class, and passes
 * null for optional arguments that are null or left out. GC.KeepAlive(this) runs after each native
 * call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  ///<summary>
  ///<para>See RhinoCommon SDK Documentation for more complete descriptions of methods and properties.</para>
  ///</summary>
  [System.Obsolete("See Rhino.Render.TextureMapping for equivalent functionality")]
  public partial class OnTextureMapping : OnObject, IOnTextureMapping
  {

    #region members
    /// <summary>
    /// Null for a const wrapper.
    /// </summary>
    internal unsafe ON_TextureMapping* m_ptr;
    /// <summary>
    /// Pointer every instance method passes as the mapping argument.
    /// </summary>
    internal unsafe ON_TextureMapping* m_cptr;

    internal unsafe OnTextureMapping(ON_TextureMapping* ptr, object owner) : base((ON_Object*) ptr, owner)
    {
      // The flag lets the finally block dispose the base object when the assignments do not
      // finish.
      bool success = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        success = true;
      }
      finally
      {
        if ( !success )
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// handleDelete is forwarded to the base constructor only.
    /// </summary>
    internal unsafe OnTextureMapping(ON_TextureMapping* ptr, bool handleDelete, object owner) : base((ON_Object*) ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        success = true;
      }
      finally
      {
        if ( !success )
        {
          base.Dispose(true);
        }
      }
    }
    #endregion

    /// <summary>
    /// Replaces the wrapped mapping. The base pointers are set in the same step so OnObject and
    /// this class agree.
    /// </summary>
    internal unsafe void SetPointers(ON_TextureMapping* cptr, ON_TextureMapping* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*) cptr;
      base.m_ptr = (ON_Object*) ptr;
    }

    #region IDisposable overrides
    /// <exclude />
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions ]
    protected override void Dispose(bool disposing)
    {
      // Explicit disposal clears both typed pointers, and the finally still reaches
      // base.Dispose(true). With disposing false only the base is called.
      if( disposing )
      {
        try
        {
          unsafe
          {
            m_ptr = null;
            m_cptr = null;
          }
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
    #endregion

    #region statics
    /// <summary>
    /// Returns null for a zero pointer. When isConst is true, doDelete is ignored and the const
    /// constructor is given the owner.
    /// </summary>
    public static OnTextureMapping WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer returns null.
      if( ptr == IntPtr.Zero ) return null;
      unsafe
      {
        // For example, isConst true with doDelete true still uses the const constructor, so
        // doDelete is ignored.
        if (isConst)
          return new OnTextureMapping((ON_TextureMapping*)ptr.ToPointer(), owner);
        else
          return new OnTextureMapping((ON_TextureMapping*)ptr.ToPointer(), doDelete, owner);
      }
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static OnTextureMapping WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if( ptr == IntPtr.Zero ) return null;
      unsafe
      {
        if (isConst)
          return new OnTextureMapping((ON_TextureMapping*)ptr.ToPointer(), (object)null);
        else
          return new OnTextureMapping((ON_TextureMapping*)ptr.ToPointer(), doDelete, (object)null);
      }
    }
    #endregion

    #region properties public
    /// <summary>
    /// Id, index and name are read through the model-component entry points by treating the mapping
    /// as an ON_ModelComponent. GC.KeepAlive holds the wrapper alive until each call returns.
    /// </summary>
    public unsafe Guid m_mapping_id { get { Guid rc = UnsafeNativeMethods.CopyFromON_UUID(UnsafeNativeMethods.ON_ModelComponent_Id_Get((ON_ModelComponent*)m_cptr)); GC.KeepAlive(this); return rc;} }
    public unsafe int m_mapping_index { get { int rc = UnsafeNativeMethods.ON_ModelComponent_Index_Get((ON_ModelComponent*)m_cptr); GC.KeepAlive(this); return rc;} }
    /// <summary>
    /// new string(char*) copies the null-terminated native text into a managed string.
    /// </summary>
    public unsafe string m_mapping_name { get { string rc = new string(UnsafeNativeMethods.ON_ModelComponent_Name_Get((ON_ModelComponent*)m_cptr)); GC.KeepAlive(this); return rc;} }

    #endregion

    #region methods public
    [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool RequiresVertexNormals( )
    {
      bool rc = UnsafeNativeMethods.ON_TextureMapping_RequiresVertexNormals( m_cptr );
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Virtual, so a subclass can replace the native answer; this version asks the native mapping.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool IsPeriodic()
    {
      bool rc = UnsafeNativeMethods.ON_TextureMapping_IsPeriodic( m_cptr );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetMappingPlane(ref OnPlane plane, ref OnInterval dx, ref OnInterval dy, ref OnInterval dz)
    {
      // The mutable m_ptr of each argument wrapper is passed, so the native call can fill the
      // caller's plane and intervals. The ref variables themselves are never reassigned.
      ON_Plane* plane_ = plane.m_ptr;
      ON_Interval* dx_ = dx.m_ptr;
      ON_Interval* dy_ = dy.m_ptr;
      ON_Interval* dz_ = dz.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetMappingPlane( m_cptr, plane_, dx_, dy_, dz_ );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetMappingCylinder(ref OnCylinder cylinder)
    {
      // The caller's cylinder is filled through its m_ptr, as in GetMappingPlane.
      ON_Cylinder* cylinder_ = cylinder.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetMappingCylinder( m_cptr, cylinder_ );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetMappingSphere(ref OnSphere sphere)
    {
      // The caller's sphere is filled through its m_ptr, as in GetMappingPlane.
      ON_Sphere* sphere_ = sphere.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetMappingSphere( m_cptr, sphere_ );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetMappingBox(ref OnPlane plane, ref OnInterval dx, ref OnInterval dy, ref OnInterval dz)
    {
      // Same argument handling as GetMappingPlane, sent to the box query.
      ON_Plane* plane_ = plane.m_ptr;
      ON_Interval* dx_ = dx.m_ptr;
      ON_Interval* dy_ = dy.m_ptr;
      ON_Interval* dz_ = dz.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetMappingBox( m_cptr, plane_, dx_, dy_, dz_ );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluatePlaneMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T)
    {
      // P and N must be On3dPoint and On3dVector, and only their const pointers are passed. T is
      // optional: when it is null a null output pointer is sent, otherwise T's mutable pointer is
      // passed.
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluatePlaneMapping__SWIG_0( m_cptr, P_, N_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluateSphereMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T)
    {
      // Same argument handling as EvaluatePlaneMapping, sent to the sphere evaluation.
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluateSphereMapping__SWIG_0( m_cptr, P_, N_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluateCylinderMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T)
    {
      // Same argument handling as EvaluatePlaneMapping, sent to the cylinder evaluation.
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluateCylinderMapping__SWIG_0( m_cptr, P_, N_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluateBoxMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T)
    {
      // Same argument handling as EvaluatePlaneMapping, sent to the box evaluation.
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluateBoxMapping__SWIG_0( m_cptr, P_, N_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluateMeshMapping(IOn3dPoint P, IOn3dVector N, IOnMesh mesh, On3dPoint T)
    {
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_Mesh* mesh_ = null;
      // Casting a null interface gives null without throwing. The object cast below makes the
      // check a reference comparison, and a null mesh sends a null pointer.
      OnMesh mesh_0 = (OnMesh)mesh;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      if ((object)mesh_0 != null) mesh_ = mesh_0.m_cptr;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluateMeshMapping__SWIG_0( m_cptr, P_, N_, mesh_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluateSurfaceMapping(IOn3dPoint P, IOn3dVector N, IOnSurface srf, On3dPoint T)
    {
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_Surface* srf_ = null;
      OnSurface srf_0 = (OnSurface)srf;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      // The surface pointer comes from NativeConstPointer instead of m_cptr. A null srf sends a
      // null pointer.
      if (srf_0 != null) srf_ = srf_0.NativeConstPointer;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluateSurfaceMapping__SWIG_0( m_cptr, P_, N_, srf_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int EvaluateBrepMapping(IOn3dPoint P, IOn3dVector N, IOnBrep brep, On3dPoint T)
    {
      ON_3dPoint* P_ = ((On3dPoint)P).m_cptr;
      ON_Brep* brep_ = null;
      OnBrep brep_0 = (OnBrep)brep;
      ON_3dVector* N_ = ((On3dVector)N).m_cptr;
      // A null brep sends a null pointer, checked by reference like the mesh case.
      if ((object)brep_0 != null) brep_ = brep_0.m_cptr;
      ON_3dPoint* _T = null;
      if (T != null)
        _T = T.m_ptr;

      int rc = UnsafeNativeMethods.ON_TextureMapping_EvaluateBrepMapping__SWIG_1( m_cptr, P_, N_, brep_, _T );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasMatchingTextureCoordinates(IOnMappingTag tag)
    {
      // tag must be a non-null OnMappingTag, and its ConstPointer is used. This overload passes
      // null for the object transform.
      ON_MappingTag* tag_ = ((OnMappingTag)tag).ConstPointer;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_0( m_cptr, tag_, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasMatchingTextureCoordinates(IOnMappingTag tag, IOnXform object_xform)
    {
      ON_Xform* object_xform_ = null;
      OnXform object_xform_0 = (OnXform)object_xform;
      ON_MappingTag* tag_ = ((OnMappingTag)tag).ConstPointer;
      // A null object_xform produces the same native call as the one-argument overload.
      if (object_xform_0 != null) object_xform_ = object_xform_0.m_cptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_0( m_cptr, tag_, object_xform_ );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasMatchingTextureCoordinates(IOnMesh mesh)
    {
      // The mesh variant goes to the second native overload with no transform. mesh must be a
      // non-null OnMesh.
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_1( m_cptr, mesh_, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasMatchingTextureCoordinates(IOnMesh mesh, IOnXform object_xform)
    {
      ON_Xform* object_xform_ = null;
      OnXform object_xform_0 = (OnXform)object_xform;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      // A null object_xform produces the same native call as the one-argument mesh overload.
      if (object_xform_0 != null) object_xform_ = object_xform_0.m_cptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_HasMatchingTextureCoordinates__SWIG_1( m_cptr, mesh_, object_xform_ );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T)
    {
      // The ArrayOn2fPoint overloads all call the first native overload. Leaving arguments out
      // gives mesh_xform null, bLazy false and Tside null, and each longer overload supplies one
      // more of these in that order. T's m_ptr is passed so the caller's array is the output.
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      BlockRecord31* _T = T.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_0( m_cptr, mesh_, _T, null, false, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T, IOnXform mesh_xform)
    {
      BlockRecord31* _T = T.m_ptr;
      ON_Xform* mesh_xform_ = null;
      OnXform mesh_xform_0 = (OnXform)mesh_xform;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      // A null mesh_xform sends a null transform pointer.
      if (mesh_xform_0 != null) mesh_xform_ = mesh_xform_0.m_cptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_0( m_cptr, mesh_, _T, mesh_xform_, false, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy)
    {
      BlockRecord31* _T = T.m_ptr;
      ON_Xform* mesh_xform_ = null;
      OnXform mesh_xform_0 = (OnXform)mesh_xform;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      if (mesh_xform_0 != null) mesh_xform_ = mesh_xform_0.m_cptr;
      // bLazy is passed through unchanged. Tside is still null here.
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_0( m_cptr, mesh_, _T, mesh_xform_, bLazy, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy, Arrayint Tside)
    {
      NativeIntArray* _Tside = null;
      ON_Xform* mesh_xform_ = null;
      OnXform mesh_xform_0 = (OnXform)mesh_xform;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      BlockRecord31* _T = T.m_ptr;
      if (mesh_xform_0 != null) mesh_xform_ = mesh_xform_0.m_cptr;
      // Tside is optional. When present, its m_ptr is reinterpreted as a NativeIntArray* for the
      // native call.
      if (Tside != null) _Tside = (NativeIntArray*)Tside.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_0( m_cptr, mesh_, _T, mesh_xform_, bLazy, _Tside );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T)
    {
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      BlockRecord37* _T = T.m_ptr;
      // The ArrayOn3fPoint overloads mirror the 2f ones but call the second native overload, with
      // the same defaults for mesh_xform, bLazy and Tside.
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_1( m_cptr, mesh_, _T, null, false, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T, IOnXform mesh_xform)
    {
      BlockRecord37* _T = T.m_ptr;
      ON_Xform* mesh_xform_ = null;
      OnXform mesh_xform_0 = (OnXform)mesh_xform;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      if (mesh_xform_0 != null) mesh_xform_ = mesh_xform_0.m_cptr;
      // A null mesh_xform here gives the same call as the two-argument 3f overload.
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_1( m_cptr, mesh_, _T, mesh_xform_, false, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy)
    {
      ON_Xform* mesh_xform_ = null;
      OnXform mesh_xform_0 = (OnXform)mesh_xform;
      BlockRecord37* _T = T.m_ptr;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      if (mesh_xform_0 != null) mesh_xform_ = mesh_xform_0.m_cptr;
      // Same as the three-argument 3f overload except that bLazy is passed through.
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_1( m_cptr, mesh_, _T, mesh_xform_, bLazy, null );
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy, Arrayint Tside)
    {
      NativeIntArray* _Tside = null;
      ON_Xform* mesh_xform_ = null;
      OnXform mesh_xform_0 = (OnXform)mesh_xform;
      BlockRecord37* _T = T.m_ptr;
      ON_Mesh* mesh_ = ((OnMesh)mesh).m_cptr;
      if (mesh_xform_0 != null) mesh_xform_ = mesh_xform_0.m_cptr;
      // Optional Tside is reinterpreted as a NativeIntArray*, as in the 2f overload.
      if (Tside != null) _Tside = (NativeIntArray*)Tside.m_ptr;
      bool rc = UnsafeNativeMethods.ON_TextureMapping_GetTextureCoordinates__SWIG_1( m_cptr, mesh_, _T, mesh_xform_, bLazy, _Tside );
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Converts an integer to a TYPE
    /// </summary>
    public static IOnTextureMapping.TYPE TypeFromInt(int i)
    { unsafe { return (IOnTextureMapping.TYPE)UnsafeNativeMethods.IOnTextureMapping_TYPE_TypeFromInt((uint)i); } }

    /// <summary>
    /// Converts an integer to a PROJECTION
    /// </summary>
    public static IOnTextureMapping.PROJECTION ProjectionFromInt(int i)
    { unsafe { return (IOnTextureMapping.PROJECTION)UnsafeNativeMethods.IOnTextureMapping_PROJECTION_ProjectionFromInt((uint)i); } }

    /// <summary>
    /// Converts an integer to a TEXTURE_SPACE
    /// </summary>
    public static IOnTextureMapping.TEXTURE_SPACE TextureSpaceFromInt(int i)
    { unsafe { return (IOnTextureMapping.TEXTURE_SPACE)UnsafeNativeMethods.IOnTextureMapping_TEXTURE_SPACE_TextureSpaceFromInt((uint)i); } }

    public unsafe UInt32 MappingCRC()
    {
      // The native value is returned unchanged as an unsigned 32-bit number.
      UInt32 rc = UnsafeNativeMethods.ON_TextureMapping_MappingCRC( m_cptr );
      GC.KeepAlive(this);
      return rc;
    }

    #endregion

   #region operator==
    #endregion

  }//class
}//namespace
