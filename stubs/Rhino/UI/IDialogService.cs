// Stand-in for the CAD host's dialog service contract, carried out by the platform layer.
using System;
using System.Collections;
using System.Collections.Generic;
namespace Rhino.UI
{
  public interface IDialogService
  {
    object ShowComboListBox(string title, string message, IList items);
    object ShowListBox(string title, string message, IList items, object selectedItem);
    bool[] ShowCheckListBox(string title, string message, IList items, IList<bool> checkState);
    bool ShowEditBox(string title, string message, string defaultText, bool multiline, out string text);
    bool ShowNumberBox(string title, string message, ref double number, double minimum, double maximum);
    string[] ShowMultiListBox(string title, string message, IList<string> items, IList<string> defaults = null);
    object WrapAsIWin32Window(IntPtr handle);
  }
}
