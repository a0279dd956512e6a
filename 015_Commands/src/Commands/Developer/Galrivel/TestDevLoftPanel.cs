/*
 * Builds a dockable Eto panel that edits one document's TestDevLoftVM through rail pick and clear
 * buttons, a spacing choice, a ruling-density stepper and an add-ruling button. The view model
 * comes from the per-document registry, so panels for the same document share one instance.
 * Spacing and density write through data bindings, while the buttons call TestDevLoft or the view
 * model directly. Loading the panel hands that view model to the shared ruling conduit and turns
 * drawing on, and unloading turns it off.
 */
using System;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.UI;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects;
using Rhino.Commands;

namespace Commands.Commands.Developer.Galrivel
{
  [Guid("3EB0B319-377B-45DE-ABDD-888B81F8FDC7")]
  public class TestDevLoftPanel : Eto.Forms.Panel
  {
    /// <summary>
    /// Read from the Guid attribute on the class, so the id changes only if that attribute does.
    /// </summary>
    public static Guid PanelId => typeof(TestDevLoftPanel).GUID;
    Eto.Forms.Label m_rail_label;
    Eto.Forms.Button m_rail_select;
    Eto.Forms.Button m_rail_clear;
    Eto.Forms.RadioButtonList m_spacing;
    Eto.Forms.Label m_density_label;
    Eto.Forms.NumericStepper m_density_edit;
    Eto.Forms.Button m_split_button;
    private TestDevLoftVM ViewModel { get; }

    public static TestDevLoftPanel FromDocument(uint doc_rsn)
    {
      TestDevLoftPanel panel = Panels.GetPanel<TestDevLoftPanel>(doc_rsn);
      return panel;
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    public TestDevLoftPanel(uint doc_rsn)
    {
      ViewModel = TestDevLoftVM.FromDocument(doc_rsn);
      this.DataContext = ViewModel;

      m_rail_label = new Eto.Forms.Label { Text = Localization.LocalizeString("Rails: ", 1482) };
      m_rail_select = new Eto.Forms.Button { Text = Localization.LocalizeString("Select rails", 1483) };
      m_rail_select.Click += (sender, e) => TestDevLoft.PickRails(ViewModel);
      m_rail_clear = new Eto.Forms.Button { Text = Localization.LocalizeString("Clear rails", 1484) };
      m_rail_clear.Click += (sender, e) => ViewModel.ClearRails();
      // Item order matters: SpacingIndex casts the selected index straight to DevLoft.SpacingType,
      // so index 0 is Params and index 1 is Lengths.
      m_spacing = new Eto.Forms.RadioButtonList { Orientation = Eto.Forms.Orientation.Vertical, Items = { "Parameters", "Length" }, SelectedIndex = 0 };
      m_spacing.SelectedIndexBinding.BindDataContext<TestDevLoftVM>(m => m.SpacingIndex);

      m_density_label = new Eto.Forms.Label { Text = Localization.LocalizeString("Density:", 1485) };
      // MinValue 2 matches RulingCount, whose setter ignores values below 2, and zero decimal
      // places keep the bound density a whole number.
      m_density_edit = new Eto.Forms.NumericStepper { MinValue = 2, DecimalPlaces = 0, Increment = 1 };
      m_density_edit.ValueBinding.BindDataContext<TestDevLoftVM>(m => m.RulingCount);

      m_split_button = new Eto.Forms.Button
      {
        Text = Localization.LocalizeString("Add ruling", 1486)
      };
      m_split_button.Click += (sender, e) => TestDevLoft.AddRuling(ViewModel, false);

      // The trailing null cell in each row and the final null row take up the spare width and
      // height, which keeps the controls packed at the top left.
      var r0 = new Eto.Forms.TableRow { Cells = { m_rail_label, m_rail_select, m_rail_clear, null }, ScaleHeight = false };
      var r1 = new Eto.Forms.TableRow { Cells = { new Eto.Forms.Label(), m_spacing, null }, ScaleHeight = false };
      var r2 = new Eto.Forms.TableRow { Cells = { m_density_label, m_density_edit, m_split_button, null }, ScaleHeight = false };
      var table = new Eto.Forms.TableLayout { Spacing = new Eto.Drawing.Size(5, 5), Rows = { r0, r1, r2, null } };
      this.Content = table;

      // Control shape conduit to draw rulings when this panel is open.
      this.LoadComplete += TestDevLoftPanel_LoadComplete;
      this.UnLoad += TestDevLoftPanel_UnLoad;
    }

    void TestDevLoftPanel_LoadComplete(object sender, EventArgs e)
    {
      var shape_test_conduit = TestDevLoft.DevRulingsConduit.Instance;
      shape_test_conduit.vm = ViewModel;
      shape_test_conduit.Enabled = true;
      // Goes through the RulingCount setter, so raising the count also drops cached surfaces
      // before the conduit draws.
      if (ViewModel.RulingCount < 2)
        ViewModel.RulingCount = 2;
    }

    void TestDevLoftPanel_UnLoad(object sender, EventArgs e)
    {
      TestDevLoft.DevRulingsConduit.Instance.Enabled = false;
    }
  }
}
