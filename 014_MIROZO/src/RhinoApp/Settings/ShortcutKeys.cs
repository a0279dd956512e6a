/*
 * Turns a Windows Forms Shortcut into an index in the native shortcut-key table and reads the
 * macro bound to it. Only F1 to F12 (alone, with Ctrl or with Ctrl+Shift), Ctrl or Ctrl+Shift with
 * a letter, and Ctrl or Ctrl+Shift with a digit are mapped. Any other shortcut gives null without
 * a native call. The macro text is copied from a native UTF-16 string, so the result does not
 * depend on native memory after the call.
 */
using System;
using System.Windows.Forms;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Provides access to rhinoceros' shortcut keys.
  /// </summary>
  public abstract class ShortcutKeys
  {
    /// <summary>
    /// Gets the macro that is bound to $shortcut.
    /// </summary>
    public static String GetMacro(Shortcut shortcut)
    {
      // Each number given to i is passed on as a value of UnsafeNativeMethods.shortcut_key by the
      // cast below, so every number here has to line up with that enum's order.
      Int32 i;
      switch (shortcut)
      {
        // The function keys fill three blocks of twelve in key order: F1 to F12 take 0 to 11, Ctrl
        // with F keys take 12 to 23, and Ctrl+Shift with F keys take 24 to 35. For example, CtrlF5
        // is 12 + 4 = 16.
        case Shortcut.F1: i = 0; break;
        case Shortcut.F2: i = 1; break;
        case Shortcut.F3: i = 2; break;
        case Shortcut.F4: i = 3; break;
        case Shortcut.F5: i = 4; break;
        case Shortcut.F6: i = 5; break;
        case Shortcut.F7: i = 6; break;
        case Shortcut.F8: i = 7; break;
        case Shortcut.F9: i = 8; break;
        case Shortcut.F10: i = 9; break;
        case Shortcut.F11: i = 10; break;
        case Shortcut.F12: i = 11; break;
        case Shortcut.CtrlF1: i = 12; break;
        case Shortcut.CtrlF2: i = 13; break;
        case Shortcut.CtrlF3: i = 14; break;
        case Shortcut.CtrlF4: i = 15; break;
        case Shortcut.CtrlF5: i = 16; break;
        case Shortcut.CtrlF6: i = 17; break;
        case Shortcut.CtrlF7: i = 18; break;
        case Shortcut.CtrlF8: i = 19; break;
        case Shortcut.CtrlF9: i = 20; break;
        case Shortcut.CtrlF10: i = 21; break;
        case Shortcut.CtrlF11: i = 22; break;
        case Shortcut.CtrlF12: i = 23; break;
        case Shortcut.CtrlShiftF1: i = 24; break;
        case Shortcut.CtrlShiftF2: i = 25; break;
        case Shortcut.CtrlShiftF3: i = 26; break;
        case Shortcut.CtrlShiftF4: i = 27; break;
        case Shortcut.CtrlShiftF5: i = 28; break;
        case Shortcut.CtrlShiftF6: i = 29; break;
        case Shortcut.CtrlShiftF7: i = 30; break;
        case Shortcut.CtrlShiftF8: i = 31; break;
        case Shortcut.CtrlShiftF9: i = 32; break;
        case Shortcut.CtrlShiftF10: i = 33; break;
        case Shortcut.CtrlShiftF11: i = 34; break;
        case Shortcut.CtrlShiftF12: i = 35; break;
        // Ctrl letters start at 48, not at 36, so this switch never produces 36 to 47. CtrlA is 48
        // and CtrlZ is 48 + 25 = 73.
        case Shortcut.CtrlA: i = 48; break;
        case Shortcut.CtrlB: i = 49; break;
        case Shortcut.CtrlC: i = 50; break;
        case Shortcut.CtrlD: i = 51; break;
        case Shortcut.CtrlE: i = 52; break;
        case Shortcut.CtrlF: i = 53; break;
        case Shortcut.CtrlG: i = 54; break;
        case Shortcut.CtrlH: i = 55; break;
        case Shortcut.CtrlI: i = 56; break;
        case Shortcut.CtrlJ: i = 57; break;
        case Shortcut.CtrlK: i = 58; break;
        case Shortcut.CtrlL: i = 59; break;
        case Shortcut.CtrlM: i = 60; break;
        case Shortcut.CtrlN: i = 61; break;
        case Shortcut.CtrlO: i = 62; break;
        case Shortcut.CtrlP: i = 63; break;
        case Shortcut.CtrlQ: i = 64; break;
        case Shortcut.CtrlR: i = 65; break;
        case Shortcut.CtrlS: i = 66; break;
        case Shortcut.CtrlT: i = 67; break;
        case Shortcut.CtrlU: i = 68; break;
        case Shortcut.CtrlV: i = 69; break;
        case Shortcut.CtrlW: i = 70; break;
        case Shortcut.CtrlX: i = 71; break;
        case Shortcut.CtrlY: i = 72; break;
        case Shortcut.CtrlZ: i = 73; break;
        // Ctrl+Shift letters follow straight on from 74, so CtrlShiftM is 74 + 12 = 86 and
        // CtrlShiftZ is 99.
        case Shortcut.CtrlShiftA: i = 74; break;
        case Shortcut.CtrlShiftB: i = 75; break;
        case Shortcut.CtrlShiftC: i = 76; break;
        case Shortcut.CtrlShiftD: i = 77; break;
        case Shortcut.CtrlShiftE: i = 78; break;
        case Shortcut.CtrlShiftF: i = 79; break;
        case Shortcut.CtrlShiftG: i = 80; break;
        case Shortcut.CtrlShiftH: i = 81; break;
        case Shortcut.CtrlShiftI: i = 82; break;
        case Shortcut.CtrlShiftJ: i = 83; break;
        case Shortcut.CtrlShiftK: i = 84; break;
        case Shortcut.CtrlShiftL: i = 85; break;
        case Shortcut.CtrlShiftM: i = 86; break;
        case Shortcut.CtrlShiftN: i = 87; break;
        case Shortcut.CtrlShiftO: i = 88; break;
        case Shortcut.CtrlShiftP: i = 89; break;
        case Shortcut.CtrlShiftQ: i = 90; break;
        case Shortcut.CtrlShiftR: i = 91; break;
        case Shortcut.CtrlShiftS: i = 92; break;
        case Shortcut.CtrlShiftT: i = 93; break;
        case Shortcut.CtrlShiftU: i = 94; break;
        case Shortcut.CtrlShiftV: i = 95; break;
        case Shortcut.CtrlShiftW: i = 96; break;
        case Shortcut.CtrlShiftX: i = 97; break;
        case Shortcut.CtrlShiftY: i = 98; break;
        case Shortcut.CtrlShiftZ: i = 99; break;
        // Ctrl digits begin at 126, so this switch never produces 100 to 125. Ctrl0 is 126 and
        // Ctrl9 is 126 + 9 = 135.
        case Shortcut.Ctrl0: i = 126; break;
        case Shortcut.Ctrl1: i = 127; break;
        case Shortcut.Ctrl2: i = 128; break;
        case Shortcut.Ctrl3: i = 129; break;
        case Shortcut.Ctrl4: i = 130; break;
        case Shortcut.Ctrl5: i = 131; break;
        case Shortcut.Ctrl6: i = 132; break;
        case Shortcut.Ctrl7: i = 133; break;
        case Shortcut.Ctrl8: i = 134; break;
        case Shortcut.Ctrl9: i = 135; break;
        // Ctrl+Shift digits continue at 136, so CtrlShift7 is 136 + 7 = 143.
        case Shortcut.CtrlShift0: i = 136; break;
        case Shortcut.CtrlShift1: i = 137; break;
        case Shortcut.CtrlShift2: i = 138; break;
        case Shortcut.CtrlShift3: i = 139; break;
        case Shortcut.CtrlShift4: i = 140; break;
        case Shortcut.CtrlShift5: i = 141; break;
        case Shortcut.CtrlShift6: i = 142; break;
        case Shortcut.CtrlShift7: i = 143; break;
        case Shortcut.CtrlShift8: i = 144; break;
        case Shortcut.CtrlShift9: i = 145; break;
        // Plain keys, Alt and Shift combinations, and any other Shortcut value return null here
        // before any native call is made.
        default: return null;
      }
      // The pointer comes from the table behind RhinoApp.NativeShortcutKeyReference. If it is
      // zero, Marshal.PtrToStringUni returns null, so a null result can also mean the native side
      // returned no string.
      IntPtr pString = UnsafeNativeMethods.CRhinoAppShortcutKeys_Macro(RhinoApp.NativeShortcutKeyReference, (UnsafeNativeMethods.shortcut_key)i);
      return System.Runtime.InteropServices.Marshal.PtrToStringUni(pString);
    }
  }
}
