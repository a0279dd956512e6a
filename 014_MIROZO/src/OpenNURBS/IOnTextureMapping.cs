/*
 * Read-only view of a texture mapping: id, index, name, mapping type, projection, texture space, a
 * capped flag and separate point, normal and uvw transforms. Get methods fill the mapping's plane,
 * cylinder, sphere or box through ref arguments and return a bool. Evaluate overloads compute one
 * point and return an int. The GetTextureCoordinates and HasMatchingTextureCoordinates overloads
 * work on whole meshes. MappingCRC returns a uint check value for the mapping.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Render.TextureMapping for equivalent functionality")]
  public interface IOnTextureMapping : IOnObject
  {
    Guid m_mapping_id { get; }
    int m_mapping_index { get; }
    string m_mapping_name { get; }
    IOnTextureMapping.TYPE m_type { get; }
    IOnTextureMapping.PROJECTION m_projection { get; }
    IOnTextureMapping.TEXTURE_SPACE m_texture_space { get; }
    bool m_bCapped { [return: MarshalAs(UnmanagedType.U1)] get; }
    /// <summary>
    /// Points and normals have their own transforms, PointTransform and NormalTransform.
    /// </summary>
    IOnXform PointTransform { get; }
    IOnXform NormalTransform { get; }
    IOnXform m_uvw { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool RequiresVertexNormals();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPeriodic();
    /// <summary>
    /// GetMappingPlane and GetMappingBox share one signature: a plane and three intervals dx, dy
    /// and dz, all passed by ref.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetMappingPlane(ref OnPlane plane, ref OnInterval dx, ref OnInterval dy, ref OnInterval dz);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetMappingCylinder(ref OnCylinder cylinder);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetMappingSphere(ref OnSphere sphere);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetMappingBox(ref OnPlane plane, ref OnInterval dx, ref OnInterval dy, ref OnInterval dz);
    /// <summary>
    /// This form adds P_xform and N_xform to the three-argument overload below. T is the concrete
    /// On3dPoint, while the inputs are interface types.
    /// </summary>
    int Evaluate(IOn3dPoint P, IOn3dVector N, On3dPoint T, IOnXform P_xform, IOnXform N_xform);
    int Evaluate(IOn3dPoint P, IOn3dVector N, On3dPoint T);
    /// <summary>
    /// The plane, sphere, cylinder and box evaluators take only the point arguments. The mesh,
    /// surface and brep evaluators each take that geometry before the output argument.
    /// </summary>
    int EvaluatePlaneMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T);
    int EvaluateSphereMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T);
    int EvaluateCylinderMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T);
    int EvaluateBoxMapping(IOn3dPoint P, IOn3dVector N, On3dPoint T);
    int EvaluateMeshMapping(IOn3dPoint P, IOn3dVector N, IOnMesh mesh, On3dPoint T);
    int EvaluateSurfaceMapping(IOn3dPoint P, IOn3dVector N, IOnSurface srf, On3dPoint T);
    int EvaluateBrepMapping(IOn3dPoint P, IOn3dVector N, IOnBrep brep, On3dPoint T);
    /// <summary>
    /// The match test accepts either a mapping tag or a mesh, each with an optional object_xform
    /// overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasMatchingTextureCoordinates(IOnMappingTag tag);
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasMatchingTextureCoordinates(IOnMappingTag tag, IOnXform object_xform);
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasMatchingTextureCoordinates(IOnMesh mesh);
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasMatchingTextureCoordinates(IOnMesh mesh, IOnXform object_xform);
    /// <summary>
    /// Eight overloads take either an ArrayOn2fPoint or an ArrayOn3fPoint by ref, then optionally
    /// mesh_xform, bLazy and Tside, added in that order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T, IOnXform mesh_xform);
    /// <summary>
    /// MarshalAs U1 on the bLazy parameter also passes it as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn2fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy, MIROZO.OpenNURBS.Arrayint Tside);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T, IOnXform mesh_xform);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTextureCoordinates(IOnMesh mesh, ref ArrayOn3fPoint T, IOnXform mesh_xform, [MarshalAs(UnmanagedType.U1)] bool bLazy, MIROZO.OpenNURBS.Arrayint Tside);
    uint MappingCRC();
    public enum PROJECTION : uint
    {
      no_projection = 0,
      clspt_projection = 1,
      ray_projection = 2,
      force_32bit_mapping_projection = 4294967295, // 0xFFFFFFFF
    }

    public enum TEXTURE_SPACE : uint
    {
      /// <summary>
      /// Only two real modes exist, single (0) and divided (1), besides the 32-bit sentinel.
      /// </summary>
      single = 0,
      divided = 1,
      force_32bit_texture_space = 4294967295, // 0xFFFFFFFF
    }

    /// <summary>
    /// Values 0 to 8 run without gaps; the last member is uint.MaxValue.
    /// </summary>
    public enum TYPE : uint
    {
      no_mapping = 0,
      srfp_mapping = 1,
      plane_mapping = 2,
      cylinder_mapping = 3,
      sphere_mapping = 4,
      box_mapping = 5,
      mesh_mapping_primitive = 6,
      srf_mapping_primitive = 7,
      brep_mapping_primitive = 8,
      force_32bit_mapping_type = 4294967295, // 0xFFFFFFFF
    }
  }
}
