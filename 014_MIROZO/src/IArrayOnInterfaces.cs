/*
 * Declares the managed shapes for a wrapper layer: a language-id callback delegate, a family of
 * read-only, enumerable array views over OpenNURBS-style element interfaces, and opaque fixed-size
 * structs that reserve native memory layouts. Every array interface has the same members (two
 * count/capacity properties, matching methods, a size query, first/last accessors and a get-only
 * indexer), differing only in element type. All of these array interfaces carry Obsolete, so any
 * use compiles with a warning rather than an error. The structs expose no data to managed code;
 * their explicit Size values set how many bytes the runtime reserves for each value.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;

namespace MIROZO
{
  /// <summary>
  /// Callback that receives a language id as an unsigned 32-bit value and returns nothing, so a
  /// handler cannot report failure back to the caller.
  /// </summary>
  public delegate void LocalizeLanguageIdHandler(uint language_id);
}

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete has no message and no error flag here, so code that uses this interface still builds
  /// and only gets warning CS0618.
  /// </summary>
  [Obsolete]
  public interface IArrayOn3dmConstructionPlane : System.Collections.IEnumerable
  {
    /// <summary>
    /// Count is exposed twice, as this property and as Count(); the interface does not tie the two
    /// together, so an implementation decides whether they agree.
    /// </summary>
    int m_count { get; }
    int m_capacity { get; }
    /// <summary>
    /// Use this before First(), Last() or the indexer: the contract does not say what those return
    /// on an empty array or an index outside 0 to Count()-1.
    /// </summary>
    int Count();
    int Capacity();
    /// <summary>
    /// Returned as uint, unlike the int counts, so comparing it with Count() or Capacity() needs a
    /// cast.
    /// </summary>
    uint SizeOfArray();
    IOn3dmConstructionPlane First();
    IOn3dmConstructionPlane Last();
    /// <summary>
    /// Get-only: callers can read elements by position but cannot replace them through this view.
    /// </summary>
    IOn3dmConstructionPlane this[int index] { get; }
  }

  /// <summary>
  /// Same member layout as the construction-plane array, with view elements; the notes there on
  /// empty arrays, counts and the get-only indexer apply to each later interface too.
  /// </summary>
  [Obsolete]
  public interface IArrayOn3dmView : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOn3dmView First();
    IOn3dmView Last();
    IOn3dmView this[int index] { get; }
  }

  /// <summary>
  /// Inherits the non-generic IEnumerable, so enumeration yields object; a foreach with a typed
  /// loop variable such as IOnBrepTrimPoint performs a cast on every element.
  /// </summary>
  [Obsolete]
  public interface IArrayOnBrepTrimPoint : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnBrepTrimPoint First();
    IOnBrepTrimPoint Last();
    IOnBrepTrimPoint this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnClippingPlane : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnClippingPlane First();
    IOnClippingPlane Last();
    IOnClippingPlane this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnClippingPlaneInfo : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnClippingPlaneInfo First();
    IOnClippingPlaneInfo Last();
    IOnClippingPlaneInfo this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnDimStyle : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnDimStyle First();
    IOnDimStyle Last();
    IOnDimStyle this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnGroup : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnGroup First();
    IOnGroup Last();
    IOnGroup this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnHatchLine : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnHatchLine First();
    IOnHatchLine Last();
    IOnHatchLine this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnHatchPattern : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnHatchPattern First();
    IOnHatchPattern Last();
    IOnHatchPattern this[int index] { get; }
  }

  /// <summary>
  /// Layer arrays follow the shared shape; First() and Last() are accessors only and remove
  /// nothing.
  /// </summary>
  [Obsolete]
  public interface IArrayOnLayer : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnLayer First();
    IOnLayer Last();
    IOnLayer this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnLight : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnLight First();
    IOnLight Last();
    IOnLight this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnLinetype : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnLinetype First();
    IOnLinetype Last();
    IOnLinetype this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnLinetypeSegment : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnLinetypeSegment First();
    IOnLinetypeSegment Last();
    IOnLinetypeSegment this[int index] { get; }
  }

  /// <summary>
  /// Element type name kept as declared; only its accessor shape is defined here.
  /// </summary>
  [Obsolete]
  public interface IArrayOnMMX_POINT : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMMX_POINT First();
    IOnMMX_POINT Last();
    IOnMMX_POINT this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnMappingChannel : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMappingChannel First();
    IOnMappingChannel Last();
    IOnMappingChannel this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnMappingRef : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMappingRef First();
    IOnMappingRef Last();
    IOnMappingRef this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnMaterial : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMaterial First();
    IOnMaterial Last();
    IOnMaterial this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnMaterialRef : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMaterialRef First();
    IOnMaterialRef Last();
    IOnMaterialRef this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnMeshPart : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMeshPart First();
    IOnMeshPart Last();
    IOnMeshPart this[int index] { get; }
  }

  /// <summary>
  /// Topology edge and vertex arrays are separate interfaces, so an edge array cannot be passed
  /// where a vertex array is expected.
  /// </summary>
  [Obsolete]
  public interface IArrayOnMeshTopologyEdge : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMeshTopologyEdge First();
    IOnMeshTopologyEdge Last();
    IOnMeshTopologyEdge this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnMeshTopologyVertex : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnMeshTopologyVertex First();
    IOnMeshTopologyVertex Last();
    IOnMeshTopologyVertex this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnObjRef : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnObjRef First();
    IOnObjRef Last();
    IOnObjRef this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnPlugInRef : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnPlugInRef First();
    IOnPlugInRef Last();
    IOnPlugInRef this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnSurfaceCurvature : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnSurfaceCurvature First();
    IOnSurfaceCurvature Last();
    IOnSurfaceCurvature this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnTexture : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnTexture First();
    IOnTexture Last();
    IOnTexture this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnTextureCoordinates : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnTextureCoordinates First();
    IOnTextureCoordinates Last();
    IOnTextureCoordinates this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnTextureMapping : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnTextureMapping First();
    IOnTextureMapping Last();
    IOnTextureMapping this[int index] { get; }
  }

  [Obsolete]
  public interface IArrayOnUuidIndex : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnUuidIndex First();
    IOnUuidIndex Last();
    IOnUuidIndex this[int index] { get; }
  }

  /// <summary>
  /// Last interface of the family; it is Obsolete and read-only like the others.
  /// </summary>
  [Obsolete]
  public interface IArrayOnX_EVENT : System.Collections.IEnumerable
  {
    int m_count { get; }
    int m_capacity { get; }
    int Count();
    int Capacity();
    uint SizeOfArray();
    IOnX_EVENT First();
    IOnX_EVENT Last();
    IOnX_EVENT this[int index] { get; }
  }
}

namespace Microsoft.VisualC.MFC
{
  /// <summary>
  /// StructLayout Size=232 makes the value occupy 232 bytes even though the one declared field
  /// fills only 8; the remaining 224 bytes have no managed field and can be reached only through
  /// pointers.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size=232)]
  [NativeCppClass]
  internal struct NativeBlock232
  {
    /// <summary>
    /// Sole declared field; it fixes the start of the block at 8-byte alignment and is private, so
    /// managed code never reads the block's contents directly.
    /// </summary>
    private long _data;
  }

  /// <summary>
  /// Opaque 400-byte value; UnsafeValueType marks it as holding a buffer that could be overrun,
  /// which asks the runtime to apply buffer-overrun checks to code that keeps it on the stack.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size=400)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct CWinFormsControlSite
  {
    /// <summary>
    /// Only 8 of the 400 bytes are named; copying the struct by value still copies all 400.
    /// </summary>
    private long _data;
  }

  /// <summary>
  /// 32-byte opaque block, also marked UnsafeValueType; internal like the other blocks, so it is
  /// not visible outside this assembly.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size=32)]
  [NativeCppClass]
  [UnsafeValueType]
  internal struct CControlCreationInfoEx
  {
    private long _data;
  }

  /// <summary>
  /// Unlike the other structs this one is public and its Size of 8 exactly matches its single long
  /// field, so there is no unnamed padding.
  /// </summary>
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size=8)]
  public struct IHandleEvents
  {
    private long _data;
  }
}
