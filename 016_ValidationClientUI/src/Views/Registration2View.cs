/*
 * Builds the second registration page from a Registration2 step: a profession drop-down filled
 * from the step's database context and one check box per discipline, in a scrollable table. The
 * drop-down writes back through data binding, so the panel's DataContext must be a Registration2;
 * the check boxes write straight to the step's registration.
 */
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.Model;
using Rhino.UI;
using ValidationClient.UI.ViewModels;

namespace ValidationClient.UI.Views
{
  /// <summary>
  /// Second registration page: the profession and the disciplines the user works in.
  /// </summary>
  class Registration2View : Panel
  {
    public Registration2View(Registration2 step)
    {
      var profession = new DropDown
      {
        ItemTextBinding = Binding.Delegate<Profession, string>(p => p.Name),
        ItemKeyBinding = Binding.Delegate<Profession, string>(p => p.Id.ToString()),
        DataStore = step.DbContext.Professions
      };
      // The key is the id as text, so id 7 shows as "7" and parses back to 7; a cleared selection
      // gives null, stored as 0.
      profession.SelectedKeyBinding.BindDataContext<Registration2>(r => r.Registration.ProfessionId.ToString(), (r, val) => r.Registration.ProfessionId = val == null ? 0 : int.Parse(val));
      var disciplines = new StackLayout { Spacing = 2 };
      foreach (var discipline in step.DbContext.Disciplines)
      {
        var id = discipline.Id;
        var box = new CheckBox { Text = discipline.Name, Checked = step.Registration.DisciplineIds.Contains(id) };
        // Checked is nullable, so an indeterminate box counts as unchecked.
        box.CheckedChanged += (sender, e) => step.Registration.SetDiscipline(id, box.Checked == true);
        disciplines.Items.Add(box);
      }
      Content = new Scrollable
      {
        Border = BorderType.None,
        Content = new TableLayout
        {
          Padding = new Padding(5),
          Spacing = new Size(5, 5),
          Rows =
          {
            new TableRow(new Label { Text = Localization.LocalizeString("Profession:", 445), Style = "heading justified" }, profession),
            new Label { Text = Localization.LocalizeString("Disciplines:", 446), Style = "heading" },
            disciplines,
            null
          }
        }
      };
    }
  }
}
