/*
 * A table layout that builds labelled text-box rows bound to a validation step and keeps
 * validators for the required fields. Callers add rows through AddTextRow or AddRow, then call
 * Validate before moving on; Validate checks every validator, focuses the first failing control
 * and shows a single error message if any check fails.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using System;
using System.Collections.Generic;
using ValidationClient.UI.ViewModels;

namespace ValidationClient.UI
{
  class ValidatingTableLayout : TableLayout
  {
    /// <summary>
    /// Kept in the order added; Validate checks them in this order, so the earliest failing control
    /// gets focus.
    /// </summary>
    List<ControlValidator> validators = new List<ControlValidator>();

    internal TextBox TextBox(Func<BaseValidationStep, string> getValue, Action<BaseValidationStep, string> setValue, Func<bool> required = null)
    {
      var result = new TextBox();
      result.TextBinding.BindDataContext(getValue, setValue);
      // A validator is added only when a required callback is given; the callback runs at each
      // validation, so whether a field is required can change over time.
      if (required != null)
      {
        validators.Add(new ControlValidator
        {
          Target = result,
          Validate = () => !result.Visible || !required() || !string.IsNullOrWhiteSpace(result.Text),
          Valid = () => { result.BackgroundColor = ValidColor; },
          Invalid = () => { result.BackgroundColor = InvalidColor; },
        });
      }
      return result;
    }

    static Color InvalidColor = Color.FromArgb(255, 128, 128, 255);
    static Color ValidColor = Colors.White;

    internal TableRow AddTextRow(string label, Func<BaseValidationStep, string> getValue, Action<BaseValidationStep, string> setValue, Func<bool> required = null)
    {
      return AddRow(label, TextBox(getValue, setValue, required));
    }

    internal TableRow AddTextRow(Label label, Func<BaseValidationStep, string> getValue, Action<BaseValidationStep, string> setValue, Func<bool> required = null)
    {
      return AddRow(label, TextBox(getValue, setValue, required));
    }

    internal TableRow AddRow(Label label, Control control)
    {
      // The label cell does not scale, so the control column takes all spare width.
      var row = new TableRow(new TableCell(label, false), new TableCell(control, true));
      Rows.Add(row);
      return row;
    }

    internal TableRow AddRow(string label, Control control)
    {
      var result = new Label { Text = label, Style = "heading justified" };
      return AddRow(result, control);
    }

    internal void AddValidator(ControlValidator validator)
    {
      validators.Add(validator);
    }

    internal bool Validate()
    {
      bool valid = true;
      foreach(var validator in validators)
      {
        // Reading IsValid before combining means every validator is checked, even after one has
        // already failed.
        var newValid = validator.IsValid;
        // Focus moves only for the first failure, because valid is still true only until then.
        if (!newValid && valid)
          validator.Target.Focus();
        valid &= newValid;
      }
      if(!valid)
        MessageBox.Show(this, Localization.LocalizeString("One or more required fields are missing.", 63), MessageBoxType.Error);
      return valid;
    }
  }
}
