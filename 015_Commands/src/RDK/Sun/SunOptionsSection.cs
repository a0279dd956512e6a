/*
 * Builds the Sun panel's options section: an on switch, a manual-control switch, a north dial with
 * a numeric north angle, and import and save buttons. OnViewModelActivated two-way binds the
 * controls to a SunViewModel and listens for its SunOn changes. EnableDisableControls then greys
 * out every control but the on switch unless the sun is on and MasterEnabled passes. Button and
 * double-click handlers are attached on LoadComplete and removed on UnLoad. Load and save go
 * through Rhino's Sun command rather than through the view model.
 */
using Eto.Forms;
using Eto.Drawing;
using Rhino.UI.Controls;
using Rhino.Render;
using Rhino.UI;
using System;
using System.Runtime.InteropServices;
using Path = System.IO.Path;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Implements a collapsible section.
  /// </summary>
  [Guid("45C51524-99C5-433F-9DC9-25D471A3D8C6")]
  public class SunOptionsSection : Section
  {
    private CheckBox m_check_on;
    private CheckBox m_check_manual_control;
    private Button m_bt_save;
    private Button m_bt_load;

    private Label m_static_north;
    private NumericUpDown m_edit_north;
    private NorthDial m_north;

    public override string EnglishCaption => Rhino.UI.Localization.LocalizeString("Options", 203);
    public override string LocalCaption => "Options";
    /// <summary>
    /// Height is the content's own height plus m_table_padding on top and bottom, so it follows the
    /// layout built in InitializeLayout.
    /// </summary>
    public override int SectionHeight => base.Content.Height + 2 * m_table_padding;

    public SunOptionsSection()
    {
      InitializeComponents();
      InitializeLayout();

      // Control handlers are added on every LoadComplete and removed on every UnLoad, which keeps
      // one subscription per load cycle instead of stacking them.
      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    private void InitializeComponents()
    {

      m_bt_load = new Button
      {
        Image = new Bitmap(Bitmap.FromResource("Commands.Resources.general_load.ico"), 16, 16),
        ToolTip = "Import",
        Size = new Size(25, 25)
      };

      m_bt_save = new Button
      {
        Image = new Bitmap(Bitmap.FromResource("Commands.Resources.general_save.ico"), 16, 16),
        ToolTip = "Save As",
        Size = new Size(25, 25)
      };

      m_check_on = new CheckBox
      {
        ID = nameof(m_check_on),
        Text = "On"
      };

      m_check_manual_control = new CheckBox
      {
        ID = nameof(m_check_manual_control),
        Text = "Manual control"
      };

      m_static_north = new Label { Text = "North:" };

      m_north = new NorthDial
      {
        Size = new Size(75, 75)
      };

      // The numeric north edit accepts 0 to 360 degrees with one decimal place and steps by 1
      // degree.
      m_edit_north = new NumericUpDown
      {
        MinValue = 0.0,
        MaxValue = 360.0,
        DecimalPlaces = 1,
        Increment = 1.0
      };
    }

    public override void OnViewModelActivated(object sender, EventArgs e)
    {
      base.OnViewModelActivated(sender, e);

      // The dial is bound to the view model's Fangle, while the numeric edit below is bound
      // through the data context to Angle, so the two controls use different view model
      // properties.
      m_north.Bind(
        m_northAngle => m_northAngle.Angle, 
        ViewModel, 
        m => m.Fangle, 
        DualBindingMode.TwoWay);

      m_edit_north.ValueBinding.BindDataContext(
        (SunViewModel m) => m.Angle,
        DualBindingMode.TwoWay
        );

      m_check_on.Bind(
        m_checkOn => m_checkOn.Checked, 
        ViewModel, 
        m => m.SunOn,
        DualBindingMode.TwoWay);

      m_check_manual_control.Bind(
        m_checkmanualcontrol => m_checkmanualcontrol.Checked, 
        ViewModel, 
        m => m.CheckManualControl,
        DualBindingMode.TwoWay
        );



      // The handler and DisplayData come after the bindings, so changes DisplayData raises reach
      // the bound controls and can update the enabled state.
      ViewModel.PropertyChanged += ViewModelChanged;
      ViewModel.DisplayData();
      EnableDisableControls();
    }

    void ViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // Only SunOn changes affect the enabled state; other properties reach the controls through
      // their bindings.
      if (e.PropertyName.CompareTo("SunOn") == 0)
      {
        EnableDisableControls();
      }
    }


    private void InitializeLayout()
    {
      // The null rows above and below take up the spare height, which centres the north label and
      // edit beside the dial.
      TableLayout outnorth = new TableLayout()
      {
        Rows =
        {
          null,
          m_static_north,
          m_edit_north,
          null
        }
      };

      // The north row's first cell scales horizontally, so the dial stays at its fixed size on the
      // right. The trailing null in the button row keeps both buttons on the left, and the final
      // null row absorbs extra height.
      TableLayout layout = new TableLayout
      {
        Padding = new Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
        {
          new TableRow(m_check_on, null),
          new TableRow(m_check_manual_control, null),
          new TableRow(new TableCell(outnorth, true), m_north),
          TableLayout.Horizontal(m_bt_load, m_bt_save, null),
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
    private void RegisterControlEvents()
    {
      // The on switch refreshes enabled state on double-click here, and also through the SunOn
      // property change from its binding.
      m_check_on.MouseDoubleClick += OnCheckClicked;
      m_bt_load.Click += OnLoadClick;
      m_bt_save.Click += OnSaveClick;

    }

    private void UnRegisterControlEvents()
    {
      m_check_on.MouseDoubleClick -= OnCheckClicked;
      m_bt_load.Click -= OnLoadClick;
      m_bt_save.Click -= OnSaveClick;     
    }

    private void OnCheckClicked(object sender, EventArgs e)
    {
      EnableDisableControls();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
      // The leading dash runs the command-line form of Sun without its dialog, and the underscores
      // make the option names English whatever the UI language; the true argument echoes the
      // script.
      Rhino.RhinoApp.RunScript("-_Sun _Options Save _Browse _Enter", true);
    }

    private void OnLoadClick(object sender, EventArgs e)
    {
      Rhino.RhinoApp.RunScript("-_Sun _Options _Import _Browse _Enter", true);
    }

    public override void EnableDisableControls()
    {
      m_check_on.Enabled = MasterEnabled();

      // Checked is a nullable bool, so an indeterminate on switch counts as off; e.g. with the sun
      // on and a render plug-in current, manual control and north become editable.
      bool manualon = m_check_on.Checked == true && MasterEnabled();

      m_check_manual_control.Enabled = manualon;
      m_static_north.Enabled = manualon;
      m_edit_north.Enabled = manualon;
      m_north.Enabled = manualon;
    }

    private bool MasterEnabled()
    {
      // The result is true when no plug-in matches the default render id, false when a plug-in
      // matches but is not a RenderPlugIn, and true otherwise.
      Guid defaultPlugIn = Rhino.Render.Utilities.DefaultRenderPlugInId;
      Rhino.PlugIns.PlugIn defplugIn = Rhino.PlugIns.PlugIn.Find(defaultPlugIn);
      if (defplugIn == null)
        return true;
      Rhino.PlugIns.RenderPlugIn rendplugIn =
       defplugIn as Rhino.PlugIns.RenderPlugIn;

      if (rendplugIn == null)
        return false;
      return true;
    }


  }
}
