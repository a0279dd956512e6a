/*
 * Builds the Sun panel's skylight section, a single checkbox mirroring the document sun's
 * SkylightOn setting. Ticking the box writes straight to the active document's sun. A
 * Skylight.Changed notification refreshes the box through UpdateUi, which detaches the checkbox
 * handler while it sets the box, so the refresh is not written back to the document.
 */
using Eto.Forms;
using Eto.Drawing;
using Rhino.UI.Controls;
using Rhino.Render;
using System;
using System.Runtime.InteropServices;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Implements a collapsible section.
  /// </summary>
  [Guid("79CCF58B-FC81-4030-B944-FB08D72532E7")]
  public class SunSkylightSection : Section
  {
    // ---------------------------------------------------------------------
    private CheckBox m_check_skylight;
    /// <summary>
    /// This counter is static, so it is shared by every instance; while it is above zero, UpdateUi
    /// in any instance returns at once.
    /// </summary>
    private static int g_i_update_ui;


    public override string EnglishCaption => "Skylight";
    public override string LocalCaption => "Skylight";
    /// <summary>
    /// Fixed height, unlike the other sections, because the content is a single checkbox.
    /// </summary>
    public override int SectionHeight => 150;

    public SunSkylightSection()
    {
      InitializeComponents();
      InitializeLayout();

      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
      // Unlike the control handlers, this subscription is made once in the constructor and does
      // not depend on load state.
      Skylight.Changed += OnSkylightChanged;
    }

    private void InitializeComponents()
    {
      m_check_skylight = new CheckBox {Text = "Skylight On"};     
    }

    private void InitializeLayout()
    {
      TableLayout layout = new TableLayout
      {
        Padding = new Padding(10),
        Spacing = new Size(5, 5),
        Rows =
        {
          m_check_skylight,
          null
        }
      };
      Content = layout;
    }

    private void OnLoadComplete(object sender, EventArgs e)
    {
      RegisterControlEvents();
    }

    private void OnUnLoad(object sender, EventArgs e)
    {
      UnRegisterControlEvents();
    }

    private void OnSkylightChanged(object sender, RenderPropertyChangedEvent e)
    {
      UpdateUi(e.Document);    
    }

    private void RegisterControlEvents()
    {
      m_check_skylight.CheckedChanged += OnSkylightChecked;
    }

    private void UnRegisterControlEvents()
    {
      m_check_skylight.CheckedChanged -= OnSkylightChecked;
    }

    private void OnSkylightChecked(object sender, EventArgs e)
    {
      // The active document is found by its runtime serial number; with no active document this is
      // 0, the lookup is expected to give null, and the click is ignored.
      var rhinoDoc = Rhino.RhinoDoc.FromRuntimeSerialNumber(Utilities.Document());
      if (rhinoDoc == null)
        return;
      // An indeterminate (null) check state is written as off.
      rhinoDoc.Lights.Sun.SkylightOn = m_check_skylight.Checked == true;
    }

    public override void DisplayData(Rhino.RhinoDoc doc)
    {
      // Detaching first stops the programmatic Checked assignment from firing OnSkylightChecked
      // and writing the same value back.
      UnRegisterControlEvents();
      m_check_skylight.Checked = doc.Lights.Sun.SkylightOn;
      RegisterControlEvents();
    }

    public override void EnableDisableControls()
    {
      m_check_skylight.Enabled = true;
    }

    private void UpdateUi(Rhino.RhinoDoc doc)
    {
      // Re-entry guard: a change raised during the refresh returns here instead of running the
      // refresh again.
      if (g_i_update_ui > 0)
        return;
      g_i_update_ui = g_i_update_ui + 1;
      
      UnRegisterControlEvents();

      if (doc != null)
        DisplayData(doc);
      EnableDisableControls();

      RegisterControlEvents();
      g_i_update_ui = g_i_update_ui - 1;
    }
  }
}
