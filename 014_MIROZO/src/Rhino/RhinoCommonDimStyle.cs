/*
 * Obsolete contracts for a dimension style and for the table that holds such styles. A style adds
 * deletion and reference state, sort and remap indices, and DSx-prefixed size getters to the base
 * style. The table indexes, counts, searches and sorts the styles.
 */
using System;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.DimensionStyle for equivalent functionality")]
  public interface IRhinoDimStyle : IOnDimStyle
  {
    int m_remap_index { get; }
    
    int m_sort_index { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeleted();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsReference();

    double DSxExtExtension();

    double DSxExtOffset();

    double DSxArrowSize();

    double DSxLeaderArrowSize();

    double DSxCenterMark();

    double DSxTextGap();

    double DSxTextHeight();

    double DSxDimExtension();
  }

  [Obsolete("See Rhino.DocObjects.Tables.DimensionStyleTable for equivalent functionality")]
  public interface IRhinoDimStyleTable
  {
    IRhinoDimStyle this[int index] { get; }

    MRhinoDoc Document();

    void GetDefaultDimStyleProperties(ref OnDimStyle style);

    int DimStyleCount();

    IRhinoDimStyle CurrentDimStyle();

    int CurrentDimStyleIndex();

    /// <summary>
    /// FindDimStyle searches by Guid or by name and returns an int index, and each search has an
    /// overload that adds bIgnoreDeleted.
    /// </summary>
    int FindDimStyle(Guid material_id);

    int FindDimStyle(Guid material_id, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted);

    int FindDimStyle(string name);

    int FindDimStyle(string name, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted);

    void GetUnusedDimStyleName(ref string result);

    /// <summary>
    /// The sorted styles come back through an out array argument.
    /// </summary>
    void GetSortedList(out IRhinoDimStyle[] sorted_list);

    void GetSortedList(out IRhinoDimStyle[] sorted_list, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted);
  }
}
