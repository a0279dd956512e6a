/*
 * Declares read-only interfaces for font data: IArrayOnFont is an enumerable, indexed list of
 * IOnFont items with count and capacity, and IOnFont exposes a font's name, face name, weight,
 * italic flag, index, id and line metrics.
 */
using System;
using System.Collections;

namespace MIROZO.OpenNURBS
{
    public interface IArrayOnFont : IEnumerable
    {
        Int32 m_count { get; }
        Int32 m_capacity { get; }
        Int32 Count();
        Int32 Capacity();
        UInt32 SizeOfArray();
        IOnFont First();
        IOnFont Last();
        /// <summary>
        /// The indexer only has a getter, so items can't be replaced through this interface.
        /// </summary>
        IOnFont this[Int32 index] { get; }
    }

    public interface IOnFont : IOnObject
    {
        String m_font_name { get; }
        Int32 m_font_weight { get; }
        bool m_font_italic { get; }
        double m_linefeed_ratio { get; }
        Int32 m_font_index { get; }
        Guid m_font_id { get; }
        void GetFontName(ref string arg1);
        String FontName();
        Int32 FontIndex();
        double LinefeedRatio();
        void GetFontFaceName(ref string arg1);
        String FontFaceName();
        Int32 FontWeight();
        bool IsItalic();
        bool IsBold();
        Int32 HeightOfI();
        Int32 HeightOfLinefeed();
        double AscentRatio();
    }
}
