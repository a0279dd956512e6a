/*
 * Declares Rhino font interfaces. IRhinoFont extends IOnFont with a height adjustment, remap and
 * sort indices, and deleted and reference flags. IRhinoFontTable gives indexed access to these
 * fonts, the current font, lookup by Guid or name, an unused name, and sorted lists.
 */
using System;
using System.Runtime.InteropServices;
using VT_EMPTY = System.IntPtr;
using point3D = System.Drawing.Point;
using HWND = System.IntPtr;
namespace MIROZO.Rhino
{
    public interface IRhinoFont : OpenNURBS.IOnFont
    {
        double HeightAdjustment();

        Int32 m_remap_index { get; }
        Int32 m_sort_index { get; }
        bool IsDeleted();
        bool IsReference();
    }

    public interface IRhinoFontTable
    {
        IRhinoFont this[Int32 index] { get; }
        MRhinoDoc Document();
        void GetDefaultFontProperties(ref OpenNURBS.OnFont font);
        Int32 FontCount();
        IRhinoFont CurrentFont();
        Int32 CurrentFontIndex();
        Int32 FindFont(Guid material_id);
        Int32 FindFont(Guid material_id, bool bIgnoreDeletedFonts);
        Int32 FindFont(String name);
        Int32 FindFont(String  name, bool bIgnoreDeletedFonts);
        void GetUnusedFontName(ref string result);
        /// <summary>
        /// The sorted fonts come back through an out array, so the caller's variable is always
        /// assigned.
        /// </summary>
        void GetSortedList(out IRhinoFont[] sorted_list);
        void GetSortedList(out IRhinoFont[] sorted_list, bool bIgnoreDeleted);
    }
}
