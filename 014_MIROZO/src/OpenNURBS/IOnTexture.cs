/*
 * Read-only view of a texture: ids, file name with a relative-path flag, on state, type, mode, min
 * and mag filters, u, v and w wrap modes, a uvw transform with its apply flag, border and
 * transparent colours, bump scale and blend settings. Compare and IsTiled are the only queries
 * beyond the fields. Every nested enum is backed by uint and has a member equal to 0xFFFFFFFF, the
 * largest uint value.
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
  [System.Obsolete("See Rhino.DocObjects.Texture for equivalent functionality")]
  public interface IOnTexture : IOnObject
  {
    Guid m_texture_id { get; }
    int m_mapping_channel_id { get; }
    string m_filename { get; }
    /// <summary>
    /// Property getters returning bool carry MarshalAs U1 on the getter's return value, so the
    /// one-byte form applies to each read.
    /// </summary>
    bool m_filename_bRelativePath { [return: MarshalAs(UnmanagedType.U1)] get; }
    bool m_bOn { [return: MarshalAs(UnmanagedType.U1)] get; }
    IOnTexture.TYPE m_type { get; }
    IOnTexture.MODE m_mode { get; }
    IOnTexture.FILTER m_minfilter { get; }
    IOnTexture.FILTER m_magfilter { get; }
    IOnTexture.WRAP m_wrapu { get; }
    IOnTexture.WRAP m_wrapv { get; }
    IOnTexture.WRAP m_wrapw { get; }
    bool m_bApply_uvw { [return: MarshalAs(UnmanagedType.U1)] get; }
    IOnXform m_uvw { get; }
    IOnColor m_border_color { get; }
    IOnColor m_transparent_color { get; }
    Guid m_transparency_texture_id { get; }
    IOnInterval m_bump_scale { get; }
    double m_blend_constant_A { get; }
    /// <summary>
    /// SpecialName marks get_m_blend_A as an accessor-style method; the index selects one entry of
    /// m_blend_A.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    double get_m_blend_A(int index1);
    IOnColor m_blend_constant_RGB { get; }
    /// <summary>
    /// IndexerName exposes this indexer as m_blend_RGB; each int index returns one double.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_blend_RGB")]
    double this[int index1] { get; }
    int m_blend_order { get; }
    Guid m_runtime_ptr_id { get; }
    int Compare(IOnTexture other);
    /// <summary>
    /// count and offset are ref, so the results for direction dir come back through them alongside
    /// the bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsTiled(int dir, ref double count, ref double offset);
    public enum FILTER : uint
    {
      nearest_filter = 0,
      linear_filter = 1,
      /// <summary>
      /// 4294967295 is uint.MaxValue, the top of the uint range.
      /// </summary>
      force_32bit_texture_filter = 4294967295, // 0xFFFFFFFF
    }

    public enum MAPPING_CHANNEL : uint
    {
      tc_channel = 0,
      default_channel = 1,
      /// <summary>
      /// srfp_channel and emap_channel take the two highest uint values, placing them far from the
      /// low-numbered tc and default channels.
      /// </summary>
      srfp_channel = 4294967294, // 0xFFFFFFFE
      emap_channel = 4294967295, // 0xFFFFFFFF
    }

    public enum MODE : uint
    {
      no_texture_mode = 0,
      modulate_texture = 1,
      decal_texture = 2,
      blend_texture = 3,
      force_32bit_texture_mode = 4294967295, // 0xFFFFFFFF
    }

    public enum TYPE : uint
    {
      no_texture_type = 0,
      bitmap_texture = 1,
      bump_texture = 2,
      transparency_texture = 3,
      emap_texture = 86, // 0x00000056
      force_32bit_texture_type = 4294967295, // 0xFFFFFFFF
    }

    public enum WRAP : uint
    {
      repeat_wrap = 0,
      clamp_wrap = 1,
      force_32bit_texture_wrap = 4294967295, // 0xFFFFFFFF
    }
  }
}
