/*
 * Builds a scrollable form that edits the name, address, country and phone fields of a
 * Registration1's Registration, and checks required fields before the caller goes on. The helper
 * methods that create each text box and the country drop-down also add a ControlValidator to the
 * shared validators list, so building the layout is what fills that list. Picking a country stores
 * its Id and calls UpdateContent, which shows or hides the phonetic-name row and the second zip
 * box from that Country's flags. Every binding reads and writes through a DataContext that must be
 * a Registration1.
 */
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.Model;
using InstallLicense.ViewModels.Step3;
using TelteRa.License;
using Rhino.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace InstallLicense.Views.Step3
{
  public class Registration1View : Panel
  {
    /// <summary>
    /// Background given to a control whose check fails; ValidColor puts it back.
    /// </summary>
    static Color InvalidColor = Color.FromArgb(255, 128, 128, 255);
    static Color ValidColor = Colors.White;

    readonly Registration1 reg;
    /// <summary>
    /// Kept only so UpdateContent can hide or show these controls after the layout is built.
    /// </summary>
    TableRow phoneticName;
    TableLayout zip2Row;
    /// <summary>
    /// Filled in the order controls are created, which is the order Validate checks them and so
    /// decides which control gets focus.
    /// </summary>
    List<ControlValidator> validators = new List<ControlValidator>();

    Country SelectedCountry
    {
      get
      {
        // Searched again on every read; null when no country has the stored id, and every caller
        // checks for that.
        return reg.DbContext.Countries.FirstOrDefault(r => r.Id == reg.Registration.CountryId);
      }
    }

    public Registration1View(Registration1 reg)
    {
      this.reg = reg;

      Content = new Scrollable
      {
        Border = BorderType.None,
        Content = new TableLayout
        {
          Padding = new Padding(5),
          Spacing = new Size(5, 5),
          Rows =
          {
            (phoneticName = TextRow("Phonetic Name:", r => r.Registration.PhoneticName, (r, val) => r.Registration.PhoneticName = val)),
            TextRow(Localization.LocalizeString("Name:", 436), r => r.Registration.Name, (r, val) => r.Registration.Name = val, () => true),
            TextRow(Localization.LocalizeString("Organization:", 437), r => r.Registration.Organization, (r, val) => r.Registration.Organization = val),
            TextRow(Localization.LocalizeString("Address:", 438), r => r.Registration.Address1, (r, val) => r.Registration.Address1 = val, () => true),
            TextRow(null, r => r.Registration.Address2, (r, val) => r.Registration.Address2 = val),
            TextRow(Localization.LocalizeString("City:", 439), r => r.Registration.City, (r, val) => r.Registration.City = val, () => true),
            TextRow(Localization.LocalizeString("State:", 440), r => r.Registration.State, (r, val) => r.Registration.State = val, () => SelectedCountry != null && SelectedCountry.RequireState),
            Row(Localization.LocalizeString("Zip/Postal Code:", 441), new TableRow(
              new TableCell(TextBox(r => r.Registration.Zip, (r, val) => r.Registration.Zip = val), true),
              new TableCell(zip2Row = new TableLayout(
                new TableRow(
                  new Label { Text = "-" },
                  TextBox(r => r.Registration.Zip2, (r, val) => r.Registration.Zip2 = val)
                ))
              {
                Spacing = new Size(5, 5),
                Padding = new Padding(5, 0, 0, 0)
              }, true)
            )),
            CountryRow(),
            TextRow(Localization.LocalizeString("Phone:", 442), r => r.Registration.Phone, (r, val) => r.Registration.Phone = val, () => true),
            TextRow(Localization.LocalizeString("Fax:", 443), r => r.Registration.Fax, (r, val) => r.Registration.Fax = val),
            null
          }
        }
      };
      // Run once here so the first view already matches the registration's country, hiding both
      // optional parts while no country matches.
      UpdateContent();
    }

    void UpdateContent()
    {
      var country = SelectedCountry;
      // Each control in the row is hidden one by one, and a hidden text box counts as valid in its
      // validator.
      phoneticName.Cells.Select(r => r.Control).ToList().ForEach(r => r.Visible = country != null && country.ShowPhoneticName);
      zip2Row.Rows.SelectMany(r => r.Cells).Select(r => r.Control).ToList().ForEach(r => r.Visible = country != null && country.ShowZip2);
    }
 
    public bool Validate()
    {
      bool valid = true;
      foreach (var validator in validators)
      {
        var v = validator.IsValid;
        if (!v)
        {
          // valid is still true only until the first failure, so only the first failing control
          // gets focus.
          if (valid)
          {
            validator.Target.Focus();
          }
        }
        // The loop does not stop at a failure, so every validator is checked.
        valid &= v;
      }
      if (!valid)
      {
        MessageBox.Show(this, Localization.LocalizeString("One or more required fields are missing.", 63), MessageBoxType.Error);
      }
      return valid;
    }

    TableRow CountryRow()
    {
      var dropDown = new DropDown
      {
        Size = new Size(10, -1),
        ItemTextBinding = Binding.Delegate<Country, string>(c => c.Name),
        ItemKeyBinding = Binding.Delegate<Country, string>(c => c.Id.ToString()),
        DataStore = reg.DbContext.Countries
      };
      // The key is the Id as a string, so int.Parse turns it back into the same Id; UpdateContent
      // then shows or hides the country-specific fields.
      dropDown.SelectedKeyBinding.BindDataContext<Registration1>(r => r.Registration.CountryId.ToString(), (r, val) =>
      {
        r.Registration.CountryId = int.Parse(val);
        UpdateContent();
      });
      validators.Add(new ControlValidator
      {
        Target = dropDown,
        Validate = () => dropDown.SelectedKey != "0",
        Valid = () => dropDown.BackgroundColor = ValidColor,
        Invalid = () => dropDown.BackgroundColor = InvalidColor
      });
      return Row(Localization.LocalizeString("Country:", 448), dropDown);
    }

    /// <summary>
    /// With no required delegate no validator is added; the delegate is called at check time, so
    /// State's rule follows the country chosen at that moment.
    /// </summary>
    TextBox TextBox(Func<Registration1, string> getValue, Action<Registration1, string> setValue, Func<bool> required = null)
    {
      var textBox = new TextBox();
      textBox.TextBinding.BindDataContext<Registration1>(getValue, setValue);
      if (required != null)
      {
        validators.Add(new ControlValidator
        {
          Target = textBox,
          Validate = () => !textBox.Visible || !required() || !string.IsNullOrWhiteSpace(textBox.Text),
          Valid = () => textBox.BackgroundColor = ValidColor,
          Invalid = () => textBox.BackgroundColor = InvalidColor
        });
      }
      return textBox; ;
    }

    TableRow TextRow(string label, Func<Registration1, string> getValue, Action<Registration1, string> setValue, Func<bool> required = null)
    {
      return Row(label, TextBox(getValue, setValue, required));
    }

    /// <summary>
    /// The label cell keeps its size and the control cell takes the spare width; a null label, as
    /// for Address2, leaves the label empty.
    /// </summary>
    TableRow Row(string label, Control control)
    {
      return new TableRow(
        new TableCell(new Label { Text = label, Style = "heading justified" }, false),
        new TableCell(control, true)
      );
    }
  }
}
