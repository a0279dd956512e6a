/*
 * Builds a scrolling table of registration fields, each bound through the data context, a
 * Registration1 step, to a property of its Registration. Validate runs every check the table
 * holds. Country is a drop-down over the DbContext's countries, keyed by id as text.
 */
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.Model;
using Rhino.UI;
using ValidationClient.UI.ViewModels;

namespace ValidationClient.UI.Views
{
  /// <summary>
  /// First registration page: name, organization, address, country and phone; the step calls Validate
  /// before moving on. State is required where the selected country asks for it.
  /// </summary>
  class Registration1View : Panel
  {
    /// <summary>
    /// Background of a control whose check fails; ValidColor restores it.
    /// </summary>
    static Color InvalidColor = Color.FromArgb(255, 128, 128, 255);
    static Color ValidColor = Colors.White;

    readonly ValidatingTableLayout table = new ValidatingTableLayout { Padding = new Padding(5), Spacing = new Size(5, 5) };

    public Registration1View(Registration1 step)
    {
      Content = new Scrollable { Border = BorderType.None, Content = table };
      table.AddTextRow(Localization.LocalizeString("Name:", 436), r => r.Registration.Name, (r, val) => r.Registration.Name = val, () => true);
      table.AddTextRow(Localization.LocalizeString("Organization:", 437), r => r.Registration.Organization, (r, val) => r.Registration.Organization = val);
      table.AddTextRow(Localization.LocalizeString("Address:", 438), r => r.Registration.Address1, (r, val) => r.Registration.Address1 = val, () => true);
      table.AddTextRow("", r => r.Registration.Address2, (r, val) => r.Registration.Address2 = val);
      table.AddTextRow(Localization.LocalizeString("City:", 439), r => r.Registration.City, (r, val) => r.Registration.City = val, () => true);
      // Evaluated when validating, so State is checked only while the chosen country has
      // RequireState; with no country (id 0) nothing matches and State is not checked.
      table.AddTextRow(Localization.LocalizeString("State:", 440), r => r.Registration.State, (r, val) => r.Registration.State = val,
        () => step.DbContext.Countries.Any(c => c.Id == step.Registration.CountryId && c.RequireState));
      table.AddTextRow(Localization.LocalizeString("Zip/Postal Code:", 441), r => r.Registration.Zip, (r, val) => r.Registration.Zip = val);

      var country = new DropDown
      {
        ItemTextBinding = Binding.Delegate<Country, string>(c => c.Name),
        ItemKeyBinding = Binding.Delegate<Country, string>(c => c.Id.ToString()),
        DataStore = step.DbContext.Countries
      };
      // Picking a country with Id 44 stores 44; a cleared selection stores 0, which the validator
      // below reads as no country.
      country.SelectedKeyBinding.BindDataContext<Registration1>(r => r.Registration.CountryId.ToString(), (r, val) => r.Registration.CountryId = val == null ? 0 : int.Parse(val));
      // The drop-down is not a text row, so its check is added by hand: valid once CountryId is
      // non-zero, with the background switched to match.
      table.AddValidator(new ControlValidator
      {
        Target = country,
        Validate = () => step.Registration.CountryId != 0,
        Valid = () => country.BackgroundColor = ValidColor,
        Invalid = () => country.BackgroundColor = InvalidColor
      });
      table.AddRow(Localization.LocalizeString("Country:", 448), country);
      table.AddTextRow(Localization.LocalizeString("Phone:", 442), r => r.Registration.Phone, (r, val) => r.Registration.Phone = val, () => true);
      // The null row absorbs spare height so the fields stay at the top.
      table.Rows.Add(null);
    }

    public bool Validate()
    {
      return table.Validate();
    }
  }
}
