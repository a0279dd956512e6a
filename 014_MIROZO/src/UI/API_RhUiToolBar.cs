/*
 * Declares toolbar interfaces. IRhinoUiToolBarButton reports a button's toolbar, state, link,
 * title, tooltip, macro, text, style, bitmap, display mode, text alignment and size. Its nested
 * enums give the values for these modes. IRhinoUiToolBarCollection reports a collection's alias,
 * file name, modified flag and toolbars, and covers toolbar lookup, pop-up display, unused names
 * and checks on save versions.
 */
using System;
using System.Drawing;
using HWND = System.IntPtr;
using point3D = System.Drawing.Point;
using ULONG = System.UInt32;

namespace MIROZO.UI
{
    public interface IRhinoUiToolBarButton 
    {
        public enum link_style
	    {
	      /// <summary>
	      /// not_linked has the same value, -1, as this member, so the two compare equal and a
	      /// stored -1 can't tell them apart.
	      /// </summary>
	      force_32bit_link_style = -1,
	      not_linked   = -1,
	      float_to_top_link      =  0,
	      normal_link          =  1
	    };

	    /// <summary>
	    /// Dictates the behavior of the button
	    /// </summary>
	    public enum button_style
	    {
	      /// <summary>
	      /// Each member is given its number, so reordering them would not change the stored
	      /// values.
	      /// </summary>
	      force_32bit_button_style = -1,
	      normal_button    = 0,
	      spacer_button    = 1,
	      sticky_button  = 2,
	      combo_box_button = 3,
	    };

	    /// <summary>
	    /// Dictates how the button is shown - w/ text, just the button, or both.
	    /// </summary>
	    public enum button_display
	    {
	      force_32bit_button_display = -1,
	      bd_control_only= 0,
	      bd_text_only = 1,
	      bd_control_and_text = 2
	    };

	    /// <summary>
	    /// Dictates whether a button should be drawn _pushed_,_normal_,_hot_,or _disabled_. 
	    /// </summary>
	    public enum button_state
	    {
	      /// <summary>
	      /// bs_invalid (4) comes after every drawable state, so a value of 4 or more is outside
	      /// normal, pushed, hot and disabled.
	      /// </summary>
	      force_32bit_button_state = -1,
	      bs_normal    = 0,
	      bs_pushed    = 1,
	      bs_hot       = 2,
	      bs_disabled  = 3,
	      bs_invalid   = 4
	    };

	    /// <summary>
	    /// Enum giving the location of the text layout for a button, relative to the icon.
	    /// </summary>
	    public enum align_text
	    {
	      force_32bit_align_text = -1,
	      text_right_side_of_button   = 0,
	      text_left_side_of_button    = 1,
	      text_above_button           = 2,
	      text_below_button           = 3
	    };

        IRhinoUiToolBar ToolBar();
        IRhinoUiToolBarButton.button_state ButtonState();
        bool IsLinked();
        String Title();
        string Link();
        /// <summary>
        /// The bLeft flag picks which of the button's tooltips, and in Macro which macro, is
        /// returned.
        /// </summary>
        string Tooltip(bool bLeft);
        string Macro(bool bLeft);
        String ButtonText();

        link_style LinkStyle();
        button_style ButtonStyle();
        Int32 BitmapIndex();
        Int32 ID();
        button_display ButtonDisplayMode();
        align_text AlignText();
        Size GetButtonSize(bool bIncludeBorders);

        MRhinoUiDib ExtractBitmap();
    }


    public interface IRhinoUiToolBarCollection 
    {
        public enum write_file_version
        {
          force_32bit_file_version = -1,
          rhino3_sr2        =  4,
          rhino3_sr3        =  5,
          rhino4            =  6,
          /// <summary>
          /// current_version is set to rhino4, so both mean 6, and using current_version writes
          /// rhino4's number.
          /// </summary>
          current_version   =  rhino4
        };


        String  Alias();
        string FileName();
        bool IsModified();
        Int32 ToolBarCount();
        Int32 FindToolBar(string lpsName);

        Int32 FindToolBar(string lpsName, bool bLocalizeToolBarName);
        Int32 FindToolBar(IRhinoUiToolBar rtb);
        IRhinoUiToolBar ToolBar(Int32 index);
        Int32 GetLastError( );
        bool DisplayWriteBitmapErrorMsg();
        bool TransparentColorReadFromFile();
        UInt32 TransparentColor();
        MRhinoUiToolBar PopUpToolBar(IRhinoUiToolBar tb, point3D lpPoint, bool bCenter);
        bool  Localize();
        void GetUnUsedName(ref string wName);
        void GetUnUsedName(ref string wName, string lpsPrefix);
        /// <summary>
        /// The Int32 is returned, and the version text is also written into wVer.
        /// </summary>
        Int32 GetExistingCollectionFileVersion(string lpsFileName, ref string wVer);
        /// <summary>
        /// version and wNewFileName are passed by ref, so the check can read them and change the
        /// caller's values.
        /// </summary>
        bool SaveVersionTest(string lpsFileName, ref int version, ref string wNewFileName);
        bool UpdateUUIDOnSave();
    };
}
