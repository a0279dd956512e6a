/*
 * Declares read-only access to a dimension style. This covers its name, index and Guid id,
 * extension and arrow sizes, text gap, height and alignment, length and angle formats and
 * resolutions, alternate-unit settings, prefixes, suffixes and extension suppression flags. Most
 * settings can be read twice, through a method and through an m_ property getter. Strings can be
 * read either as a return value or written into a ref argument. Two nested enums list arrow shapes
 * and the style's fields.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.DocObjects.DimensionStyle for equivalent functionality")]
  public interface IOnDimStyle : IOnObject
  {
    /// <summary>
    /// Members count up from solidtriangle at 0, so rectangle is 5. ArrowType and LeaderArrowType
    /// return plain ints, so comparing them with these members needs an explicit cast.
    /// </summary>
    enum eArrowType : int 
    {
      solidtriangle = 0,
      dot,
      tick,
      shorttriangle,
      arrow,
      rectangle
    };


    /// <summary>
    /// Values run in declaration order from fn_name at 0, so fn_last is 32, the number of members
    /// before it. Inserting a member anywhere above it shifts every later value, including fn_last.
    /// </summary>
    enum eField : int
    {
      fn_name= 0,
      fn_index,

      fn_extextension,
      fn_extoffset,
      fn_arrowsize,

      fn_centermark,
      fn_textgap,
      fn_textheight,

      fn_textalign,
      fn_arrowtype,
      fn_angularunits,

      fn_lengthformat,
      fn_angleformat,
      fn_angleresolution,
      fn_lengthresolution,
      fn_fontindex,

      fn_lengthfactor,
      fn_bAlternate,
      fn_alternate_lengthfactor,
      fn_alternate_lengthformat,
      fn_alternate_lengthresolution,

      fn_alternate_angleformat,
      fn_alternate_angleresolution,
      fn_prefix,

      fn_suffix,
      fn_alternate_prefix,
      fn_alternate_suffix,

      fn_dimextension,
      fn_leaderarrowsize,
      fn_leaderarrowtype,

      fn_suppressextension1,
      fn_suppressextension2,
      fn_last
    };  


    /// <summary>
    /// The ref form writes the name into a caller-supplied string, which must be assigned before
    /// the call. Name returns the value instead.
    /// </summary>
    void GetName( ref string arg1 );

    string Name();

    int Index();

    double ExtExtension();

    double ExtOffset();

    double ArrowSize();

    double LeaderArrowSize();

    double CenterMark();

    int TextAlignment();

    int ArrowType();

    int LeaderArrowType();

    int AngularUnits();

    int LengthFormat();

    int AngleFormat();

    int LengthResolution();

    int AngleResolution();

    int FontIndex();

    double TextGap();

    double TextHeight();

    double LengthFactor();

    [return: MarshalAs(UnmanagedType.U1)]
    bool Alternate();

    double AlternateLengthFactor();

    int AlternateLengthFormat();

    int AlternateLengthResolution();

    int AlternateAngleFormat();

    int AlternateAngleResolution();

    /// <summary>
    /// The prefix and suffix getters follow the same pairing: a ref form that fills a caller's
    /// string and a form that returns it.
    /// </summary>
    void GetPrefix( ref string arg1 );

    string Prefix();

    void GetSuffix( ref string arg1 );

    string Suffix();

    void GetAlternatePrefix( ref string arg1 );

    string AlternatePrefix();

    void GetAlternateSuffix( ref string arg1 );

    string AlternateSuffix();

    [return: MarshalAs(UnmanagedType.U1)]
    bool SuppressExtension1();

    [return: MarshalAs(UnmanagedType.U1)]
    bool SuppressExtension2();

    /// <summary>
    /// Takes one eField member per query, so asking about several fields takes one call each.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFieldValid(eField arg1);

    double DimExtension();

    string m_dimstyle_name { get; }

    int m_dimstyle_index { get; }

    /// <summary>
    /// The style carries both a Guid id and the int index returned by m_dimstyle_index and Index.
    /// </summary>
    Guid m_dimstyle_id { get; }

    double m_extextension { get; }

    double m_extoffset { get; }

    double m_arrowsize { get; }

    double m_centermark { get; }

    double m_textgap { get; }

    double m_textheight { get; }

    int m_textalign { get; }

    int m_arrowtype { get; }

    int m_angularunits { get; }

    int m_lengthformat { get; }

    int m_angleformat { get; }

    int m_angleresolution { get; }

    int m_lengthresolution { get; }

    int m_fontindex { get; }

    double m_lengthfactor { get; }

    bool m_bAlternate { [return: MarshalAs(UnmanagedType.U1)] get; }

    double m_alternate_lengthfactor { get; }

    int m_alternate_lengthformat { get; }

    int m_alternate_lengthresolution { get; }

    int m_alternate_angleformat { get; }

    int m_alternate_angleresolution { get; }

    string m_prefix { get; }

    string m_suffix { get; }

    string m_alternate_prefix { get; }

    string m_alternate_suffix { get; }

    uint m_valid { get; }

    double m_dimextension { get; }

    double m_leaderarrowsize { get; }

    int m_leaderarrowtype { get; }

    bool m_bSuppressExtension1 { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bSuppressExtension2 { [return: MarshalAs(UnmanagedType.U1)] get; }
  }
}
