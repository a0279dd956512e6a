/*
 * Declares a public width and height holder, and a section that offers a dithering choice, a gamma
 * value and a linear-workflow check box. Controls are created first and then placed in a
 * two-column table whose label column keeps its natural width and whose input column stretches.
 * The check box and its text sit in their own nested table under an empty label cell, so they line
 * up with the inputs above. Load and unload attach and detach control events, and view-model
 * activation runs the base handling and then EnableDisableControls.
 */
using System.Runtime.CompilerServices;
using Eto.Forms;
using Eto.Drawing;
using Rhino.UI.Controls;
using Rhino;

namespace Commands.RDK.Rendering
{
  /// <summary>
  /// Mutable pair of doubles with public fields and no validation.
  /// </summary>
  public class Pixels
  {
    public double Width;
    public double Height;
  }

  [System.Runtime.InteropServices.Guid("5CC91669-FD25-4898-8245-89EF0DE98FCE")]
  internal class RdkRenderingDitheringColorAdjustmentSection : Section
  {
    private Label m_linear_workflow_text;
    private Label m_dithering_text;
    private Label m_gamma_text;
    private CheckBox m_linear_workflow_check;
    private DropDown m_dithering_dd;
    private NumericUpDown m_gamma_updown;

    public override string EnglishCaption { get { return "Dithering color adjustment"; } }
    public override string LocalCaption { get { return "Dithering color adjustment"; } }
    /// <summary>
    /// The height is a fixed value rather than being derived from Content, so rows added to the
    /// layout do not change it.
    /// </summary>
    public override int SectionHeight { get { return 80; } }

    public RdkRenderingDitheringColorAdjustmentSection()
    {
      InitializeComponents();
      InitializeLayout();
      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    private void InitializeComponents()
    {
      m_linear_workflow_text = new Label { Text = "Use linear workflow", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center }; 
      m_linear_workflow_check = new CheckBox();
      m_dithering_text = new Label { Text = "Dithering:", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };
      m_dithering_dd = new DropDown();
      m_gamma_text = new Label { Text = "Gamma:", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 50 };
      // Gamma accepts values from 0 to 10000, steps by 1 and shows one decimal place, so 2.2
      // displays as typed.
      m_gamma_updown = new NumericUpDown { MinValue = 0, MaxValue = 10000, Increment = 1, DecimalPlaces = 1 };
    }

    private void InitializeLayout()
    {
      // The check box and its text get their own table, so they can share the wide column as a
      // single cell.
      var linear_workflow_layout = new TableLayout
      { 
        Spacing = new Size(5, 5),
        Rows = 
        {
          new TableRow(m_linear_workflow_check, m_linear_workflow_text),
          null,
        }
      };

      var table_layout = new TableLayout
      {
        Padding = new Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
        {
          new TableRow(new TableCell(m_dithering_text, false), new TableCell(m_dithering_dd, true)),
          new TableRow(new TableCell(m_gamma_text, false), new TableCell(m_gamma_updown, true)),
          new TableRow(new TableCell("", false), linear_workflow_layout),
          null,
        }
      };

      Content = table_layout;
    }
    
    private void OnLoadComplete(object sender, System.EventArgs e)
    {
      RegisterControlEvents();
    }

    private void OnUnLoad(object sender, System.EventArgs e)
    {
      UnRegisterControlEvents();
    }

    private void RegisterControlEvents()
    {
    }

    private void UnRegisterControlEvents()
    {
    }

    public override void OnViewModelActivated(object sender, System.EventArgs e)
    {
      base.OnViewModelActivated(sender, e);
      EnableDisableControls();
    }
  }
}
