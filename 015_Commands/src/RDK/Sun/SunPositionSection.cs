/*
 * Builds the Sun panel's position section: azimuth and altitude dials placed beside matching
 * numeric edits. OnViewModelActivated binds each dial and each edit two-way to the same
 * SunViewModel property, so moving a dial updates its edit through the view model, and the
 * reverse. The section also listens for SunOn changes and keeps a flag from them, and its Hidden
 * property reports the section as hidden whenever that flag is false.
 */
using System;
using System.Runtime.InteropServices;
using Eto.Forms;
using Eto.Drawing;
using Rhino.UI.Controls;
using Rhino.Render;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Implements a collapsible section.
  /// </summary>
  [Guid("32BB6935-0762-4022-AE7B-0AA75B8C4B80")]
  public class SunPositionSection : Section
  {
    private Label m_static_azimuth;
    private Label m_static_altitude;
    private NumericUpDown m_edit_azimuth;
    private NumericUpDown m_edit_altitude;
    private AzimuthDial m_dial_azimuth;
    private AltitudeDial m_dial_altitude;
    /// <summary>
    /// Starts false, so Hidden reports true until a SunOn change arrives with the sun on.
    /// </summary>
    private bool m_sun_on;
    public override int SectionHeight => base.Content.Height + 2 * m_table_padding;
    public override bool Hidden => !m_sun_on;
    public override string EnglishCaption => "Position";

    public override string LocalCaption => "Position";
 

    public SunPositionSection()
    {
      InitializeComponents();
      InitializeLayout();

      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    private void InitializeComponents()
    {
      // Setting m_table_padding to zero here makes SectionHeight equal the content height and
      // removes the outer layout's padding.
      MinimumSize = new Size(300, 160);
      m_table_padding = 0;

      m_edit_azimuth = new NumericUpDown
      {
        ID = nameof(m_edit_azimuth),
        MinValue = 0.0,
        MaxValue = 360.0,
        DecimalPlaces = 1,
        Increment = 1.0
      };

      // Altitude runs from -90 to 90 degrees, which allows positions below the horizon; azimuth
      // uses 0 to 360.
      m_edit_altitude = new NumericUpDown
      {
        ID = nameof(m_edit_altitude),
        MinValue = -90.0,
        MaxValue = 90.0,
        DecimalPlaces = 1,
        Increment = 1.0
      };

      m_static_azimuth = new Label { Text = "Azimuth:" };
      m_static_altitude = new Label { Text = "Altitude:" };

      m_dial_azimuth = new AzimuthDial
      {
        Size = new Size(100, 100)
      };

      m_dial_altitude = new AltitudeDial
      {
        Size = new Size(100, 100)
      };

    }

    private void InitializeLayout()
    {
      TableLayout edits = new TableLayout
      {
        Padding = new Padding(10, 10),
        Rows =
        {
          null,
          new TableRow(new TableCell(m_static_azimuth)),
          new TableRow(new TableCell(m_edit_azimuth)),
          new TableRow(new TableCell(m_static_altitude)),
          new TableRow(new TableCell(m_edit_altitude)),
          null
        }
      };

      // ScaleHeight false keeps the dial row at its natural height, so the null rows before and
      // after it share any extra space and centre it vertically.
      var dialTableRow = new TableRow(new TableCell(m_dial_azimuth, true), new TableCell(m_dial_altitude, true), new TableCell(edits, true)) {ScaleHeight = false}; 

      TableLayout layout = new TableLayout
      {
        Padding = new Padding(m_table_padding, m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
        {
          null,
          dialTableRow,
          null
        }
      };      
      Content = layout;
    }

    public override void OnViewModelActivated(object sender, EventArgs e)
    {
      base.OnViewModelActivated(sender, e);

      // The edit and the dial below are both two-way bound to Azimuth, and the altitude pair
      // shares Altitude, so either control changes the one value.
      m_edit_azimuth.ValueBinding.BindDataContext(
        (SunViewModel m) => m.Azimuth, 
        DualBindingMode.TwoWay
        );

      m_edit_altitude.ValueBinding.BindDataContext(
        (SunViewModel m) => m.Altitude,
        DualBindingMode.TwoWay);

      m_dial_azimuth.Bind(
        m_dial_azimuthAngle => m_dial_azimuthAngle.Angle, 
        ViewModel, 
        m => m.Azimuth,
        DualBindingMode.TwoWay);

      m_dial_altitude.Bind(
        m_dial_altitudeAngle => m_dial_altitudeAngle.Angle, 
        ViewModel, 
        m => m.Altitude,
        DualBindingMode.TwoWay);


      // The handler is attached before DisplayData so a SunOn change raised during display updates
      // m_sun_on.
      ViewModel.PropertyChanged += ViewModelChanged;
      ViewModel.DisplayData();
    }

    void ViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName.CompareTo("SunOn") == 0)
      {
        // The flag is copied here and read by Hidden; nothing in this handler asks the panel to
        // lay out again.
        m_sun_on = ViewModel.SunOn;
      }
    }

    /// <summary>
    /// Load and unload need no work, because every control in this section is driven by bindings.
    /// </summary>
    private void OnLoadComplete(object sender, EventArgs e)
    {
    }

    private void OnUnLoad(object sender, EventArgs e)
    {
    }

  }
}
