/*
 * Implements the dialog service. List choices use WinForms forms owned by the Rhino main window,
 * and text and number input use Eto dialogs owned by the Eto main window. On cancel or unusable
 * input the methods return null or false, and the number keeps its old value. The multi-select
 * list is delegated by reflection to the MultiListBox method of the RhinoScript plug-in object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Forms;

namespace RhinoWindows.Forms
{
  class DialogServices : IDialogService
  {
    public object ShowComboListBox(string title, string message, IList items)
    {
      object rc = null;
      // A null or empty list returns null without showing a dialog.
      if (null != items && items.Count > 0)
      {
        var dialog = new ComboListBoxForm(title, message, items);
        if (dialog.ShowDialog(RhinoWinApp.MainWindow) == DialogResult.OK)
          rc = dialog.SelectedItem();
      }
      return rc;
    }

    public object ShowListBox(string title, string message, IList items, object selectedItem)
    {
      object rc = null;
      if (null != items && items.Count > 0)
      {
        var dialog = new ListBoxForm(title, message, items, selectedItem);
        if (dialog.ShowDialog(RhinoWinApp.MainWindow) == DialogResult.OK)
          rc = dialog.SelectedItem();
      }
      return rc;
    }

    public bool[] ShowCheckListBox(string title, string message, IList items, IList<bool> checkState)
    {
      bool[] rc = null;
      // checkState must have exactly one entry per item; otherwise null is returned and no dialog
      // is shown.
      if (null != items && items.Count > 0 && null != checkState && checkState.Count == items.Count)
      {
        var dialog = new ListBoxForm(title, message, items, checkState);
        if (dialog.ShowDialog(RhinoWinApp.MainWindow) == DialogResult.OK)
          rc = dialog.GetCheckedItemStates();
      }
      return rc;
    }

    public bool ShowEditBox(string title, string message, string defaultText, bool multiline, out string text)
    {
      // The text stays empty unless the dialog returns true.
      text = string.Empty;
      var dialog = new StringBoxDialog(title, message, multiline)
                         {
                           Value = defaultText
                         };
      bool rc = dialog.ShowModal(RhinoEtoApp.MainWindow);

      if (rc)
        text = dialog.Value;

      return rc;
    }

    public bool ShowNumberBox(string title, string message, ref double number, double minimum, double maximum)
    {
      var dialog = new NumberBoxDialog(title, message, minimum, maximum)
      {
        Value = number
      };
      bool rc = dialog.ShowModal(RhinoEtoApp.MainWindow);
      // On cancel the caller's number is left unchanged.
      if (rc)
        number = dialog.Value;

      return rc;
    }

    public string[] ShowMultiListBox(string title, string message, IList<string> items, IList<string> defaults=null)
    {
      if (null == items || items.Count < 1)
        return null;

      // If the RhinoScript plug-in object is unavailable, null is returned.
      object python = RhinoApp.GetPlugInObject("RhinoScript");
      if (null != python)
      {
        var py_items = new string[items.Count];
        for (int i = 0; i < items.Count; i++)
        {
          var item = items[i];
          // Null items are passed to the script as empty strings.
          if (null == item)
            py_items[i] = string.Empty;
          else
            py_items[i] = item.ToString();
        }
        string[] py_states = null;
        if (null != defaults)
        {
          py_states = new string[defaults.Count];
          defaults.CopyTo(py_states, 0);
          for (int i = 0; i < defaults.Count; i++)
          {
            // Null or empty default entries are sent as a single space.
            if (string.IsNullOrEmpty(py_states[i]))
              py_states[i] = " ";
          }
        }
        // An empty title becomes "Rhino" and an empty message becomes "Items".
        if (string.IsNullOrEmpty(title))
          title = "Rhino";
        if (string.IsNullOrEmpty(message))
          message = "Items";
        object[] parameters = { py_items, message, title, py_states };
        object rc = python.GetType().InvokeMember("MultiListBox", System.Reflection.BindingFlags.InvokeMethod, null, python, parameters);

        // A result that is not an object array yields null. Null entries stay null in the returned
        // string array.
        var obj_array = rc as object[];
        if (null != obj_array)
        {
          var rc_array = new string[obj_array.Length];
          for (int i = 0; i < rc_array.Length; i++)
          {
            object item = obj_array[i];
            if (null != item)
              rc_array[i] = item.ToString();
          }
          return rc_array;
        }
      }
      return null;
    }

    public object WrapAsIWin32Window(IntPtr handle)
    {
      // A zero handle gives null rather than a wrapper.
      return handle == IntPtr.Zero ? null : new WinWrapper(handle);
    }
  }
}
