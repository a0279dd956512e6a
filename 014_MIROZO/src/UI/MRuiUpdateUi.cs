/*
 * Wraps a native menu-update record so that managed handlers can set and read a menu item's
 * enabled, checked and radio state. Handlers can also read the item's text, menu handle, index and
 * window id. Every accessor checks the stored pointer first. Setters do nothing when it is null,
 * and getters fall back to false, an empty string, IntPtr.Zero, -1 or 0.
 */
using System;
using System.Collections.Generic;

namespace MIROZO.UI
{
    public class MRuiUpdateUi:EventArgs
    {
        /// <summary>
        /// Because the list is static, one set of handlers is shared by every instance and lasts
        /// for the life of the process.
        /// </summary>
        internal static readonly List<UpdateMenuItemEventHandler> m_UpdateMenuItemDelegates = new List<UpdateMenuItemEventHandler>();
        public delegate void UpdateMenuItemEventHandler(Object sender, MRuiUpdateUi cmdui);
        internal unsafe CRuiUpdateUi* m_ptr;
        public unsafe bool IsValid { get { var p = m_ptr; return p != null ? UnsafeNativeMethods.CRuiUpdateUi_IsValid(p) : false; } }
        public unsafe bool Enabled
        {
            set { var p = m_ptr; if (p != null) UnsafeNativeMethods.CRuiUpdateUi_SetEnabled(p, value); }
            get { return (null != m_ptr && UnsafeNativeMethods.CRuiUpdateUi_Enabled(m_ptr)); }
        }

        public unsafe bool Checked
        {
            set { var p = m_ptr; if (p != null) UnsafeNativeMethods.CRuiUpdateUi_SetChecked(p, value); }
            get { return (null != m_ptr && UnsafeNativeMethods.CRuiUpdateUi_Checked(m_ptr)); }
        }

        public unsafe bool RadioChecked
        { 
            set { var p = m_ptr; if (p != null) UnsafeNativeMethods.CRuiUpdateUi_SetRadioChecked(p, value); }
            get { return (null != m_ptr && UnsafeNativeMethods.CRuiUpdateUi_RadioChecked(m_ptr)); }
        }

        public unsafe string Text
        {
            // Each read builds a new managed string from the native character pointer, so repeated
            // reads do not return the same string object.
            get { var p = m_ptr; if (p != null) return new string(UnsafeNativeMethods.CRuiUpdateUi_Text(p)); return String.Empty; }
        }

        public unsafe System.IntPtr hMenu
        {
            get { var p = m_ptr; if (p != null) return new System.IntPtr(UnsafeNativeMethods.CRuiUpdateUi_hMenu(p)); else return System.IntPtr.Zero; }
        }

        public unsafe Int32 MenuIndex
        {
            get { var p = m_ptr; if (p != null) return UnsafeNativeMethods.CRuiUpdateUi_MenuIndex(p); else return -1; }
        }
        public unsafe uint MenuItemWinID
        {
            get { var p = m_ptr; if (p != null) return UnsafeNativeMethods.CRuiUpdateUi_MenuItemWinID(p); else return 0; }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can attach a native pointer.
        /// The pointer is stored as given, and every accessor checks it for null.
        /// </summary>
        internal unsafe MRuiUpdateUi(CRuiUpdateUi* ptr)
        {
            m_ptr = ptr;
        }
    }
}
