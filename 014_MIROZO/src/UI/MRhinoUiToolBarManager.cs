/*
 * Exposes the host application's native toolbar manager and font manager through static calls.
 * Each method fetches the manager pointer afresh from UnsafeNativeMethods and forwards its
 * arguments. A returned native collection pointer is wrapped in a new MRhinoUiToolBarCollection,
 * and null is returned when the native side gives null. Toolbar arguments are unwrapped to their
 * native pointer first, with a null argument passed on as a null pointer. Font getters return the
 * Win32 handle held by the native font object, or IntPtr.Zero when no font comes back.
 */
using System;

namespace MIROZO.UI 
{
    public abstract class MRhinoUiToolBarManager
    {
        public static unsafe Int32 CollectionCount()
        {
            return UnsafeNativeMethods.CRhinoUiToolBarManager_CollectionCount(UnsafeNativeMethods.RhinoUiToolBarManager());
        }

        /// <summary>
        /// Collection and GetCollection call different native entry points with the same index and
        /// wrap the result the same way. Each call builds a new wrapper, so two calls for one index
        /// give two distinct managed objects.
        /// </summary>
        public static unsafe IRhinoUiToolBarCollection Collection(Int32 index)
        {
            CRhinoUiToolBarCollection* ptr = UnsafeNativeMethods.CRhinoUiToolBarManager_Collection(UnsafeNativeMethods.RhinoUiToolBarManager(), index);
            if (null == ptr)
                return null;
            return new MRhinoUiToolBarCollection(ptr, null);
        }

        public static unsafe IRhinoUiToolBarCollection GetCollection(Int32 index)
        {
            CRhinoUiToolBarCollection* ptr = UnsafeNativeMethods.CRhinoUiToolBarManager_GetCollection(UnsafeNativeMethods.RhinoUiToolBarManager(), index);
            if (null == ptr)
                return null;
            return new MRhinoUiToolBarCollection(ptr, null);
        }

        public static unsafe bool ShowToolTip(bool bShow)
        {
            // This overload passes a null toolbar and button index -1. These are the same values
            // the two overloads below use for arguments they leave out.
            return UnsafeNativeMethods.CRhinoUiToolBarManager_ShowToolTip1(UnsafeNativeMethods.RhinoUiToolBarManager(), bShow, null, -1);
        }

        public static unsafe bool ShowToolTip(bool bShow, IRhinoUiToolBar pToolBar)
        {
            // The cast throws InvalidCastException if pToolBar is any other IRhinoUiToolBar
            // implementation. A null argument casts to null and reaches native code as a null
            // pointer.
            MRhinoUiToolBar mpToolBar = (MRhinoUiToolBar)pToolBar;
            CRhinoUiToolBar* pToolBar_ = null;
            if (null != mpToolBar)
                pToolBar_ = mpToolBar.m_cptr;
            return UnsafeNativeMethods.CRhinoUiToolBarManager_ShowToolTip1(UnsafeNativeMethods.RhinoUiToolBarManager(), bShow, pToolBar_, -1);
        }

        public static unsafe bool ShowToolTip(bool bShow, IRhinoUiToolBar pToolBar, Int32 iButtonIndex)
        {
            MRhinoUiToolBar mpToolBar = (MRhinoUiToolBar)pToolBar;
            CRhinoUiToolBar* pToolBar_ = null;
            if (null != mpToolBar)
                pToolBar_ = mpToolBar.m_cptr;
            return UnsafeNativeMethods.CRhinoUiToolBarManager_ShowToolTip1(UnsafeNativeMethods.RhinoUiToolBarManager(), bShow, pToolBar_, iButtonIndex);
        }

        public static unsafe bool IsToolTipVisible()
        {
            return UnsafeNativeMethods.CRhinoUiToolBarManager_IsToolTipVisible(UnsafeNativeMethods.RhinoUiToolBarManager());
        }

        public static unsafe bool ShowToolBar(IRhinoUiToolBar tool_bar, bool show_tool_bar, bool delay_recalc_layout)
        {
            // As with ShowToolTip, only an MRhinoUiToolBar instance or null is accepted.
            // delay_recalc_layout is forwarded unchanged.
            MRhinoUiToolBar mtool_bar = (MRhinoUiToolBar)tool_bar;
            CRhinoUiToolBar* ptool_bar_ = null;
            if (null != mtool_bar)
                ptool_bar_ = mtool_bar.m_cptr;
            return UnsafeNativeMethods.CRhinoUiToolBarManager_ShowToolBar(UnsafeNativeMethods.RhinoUiToolBarManager(), ptool_bar_, show_tool_bar, delay_recalc_layout);
        }

        public static unsafe IRhinoUiToolBarCollection NewEmptyCollection(System.Windows.Forms.IWin32Window hWndParent)
        {
            // hWndParent must not be null, because its Handle is read before the native call is
            // made.
            CRhinoUiToolBarCollection* ptr = UnsafeNativeMethods.CRhinoUiToolBarManager_NewEmptyCollection(UnsafeNativeMethods.RhinoUiToolBarManager(), hWndParent.Handle);
            if (null == ptr)
                return null;
            return new MRhinoUiToolBarCollection(ptr, null);
        }

        public unsafe Int32 CloseCollection(Int32 index)
        {
            // This overload always passes true for prompting to save. It is declared without
            // static, so calling it needs an object of a class derived from this abstract one.
            return UnsafeNativeMethods.CRhinoUiToolBarManager_CloseCollection1(UnsafeNativeMethods.RhinoUiToolBarManager(), index, true);
        }

        public static unsafe Int32 CloseCollection(Int32 index, bool bPromptForSaveIfModified)
        {
            return UnsafeNativeMethods.CRhinoUiToolBarManager_CloseCollection1(UnsafeNativeMethods.RhinoUiToolBarManager(), index, bPromptForSaveIfModified);
        }

        public static unsafe IntPtr GetItemControlFont(bool bold_font, bool horizontal_font, bool bottom_up)
        {
            // The localized-font scaling flag is read from RhinoUiScaleLocalizedFonts on every
            // call. The small caption getters below pass no such flag.
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_ItemControlFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), bold_font, horizontal_font, bottom_up, UnsafeNativeMethods.RhinoUiScaleLocalizedFonts());
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetItemControlFont(bool bold_font, bool horizontal_font)
        {
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_ItemControlFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), bold_font, horizontal_font, false, UnsafeNativeMethods.RhinoUiScaleLocalizedFonts());
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetItemControlFont(bool bold_font)
        {
            // The shorter overloads fill the omitted flags with horizontal true, bottom_up false
            // and bold false. For example, GetItemControlFont(true) requests a bold, horizontal
            // font that is not bottom-up.
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_ItemControlFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), bold_font, true, false, UnsafeNativeMethods.RhinoUiScaleLocalizedFonts());
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetItemControlFont()
        {
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_ItemControlFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), false, true, false, UnsafeNativeMethods.RhinoUiScaleLocalizedFonts());
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetSmallCaptionFont(bool bold_font, bool horizontal_font, bool bottom_up)
        {
            // Small caption fonts take the same three flags but no localized-scaling argument.
            // Their shorter overloads fill omitted flags with the same defaults as the item
            // control font getters.
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_SmallCaptionFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), bold_font, horizontal_font, bottom_up);
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetSmallCaptionFont(bool bold_font, bool horizontal_font)
        {
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_SmallCaptionFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), bold_font, horizontal_font, false);
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetSmallCaptionFont(bool bold_font)
        {
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_SmallCaptionFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), bold_font, true, false);
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }

        public static unsafe IntPtr GetSmallCaptionFont()
        {
            CFont* ptr = UnsafeNativeMethods.CRhinoUiFontManager_SmallCaptionFont(UnsafeNativeMethods.CRhinoApp_FontManager(UnsafeNativeMethods.RhinoApp()), false, true, false);
            if (ptr != null) return new IntPtr(ptr->m_hObject);
            else return IntPtr.Zero;
        }
    }
}
