/*
 * Builds the Lighting section: sun and skylight toggles, a sun settings button, an intensity box,
 * a custom-environment option, a lights button, an ambient colour swatch with a menu of colour
 * actions, and a lights-on-layers option. Controls are created first, then nested tables stack
 * them into one padded column. Once the section has loaded, the colour menu's selection change is
 * hooked. Activating the view model binds the sun and skylight check boxes and the swatch
 * background to view-model properties, subscribes to property changes and calls DisplayData.
 * Choosing a menu item opens a colour dialog, or copies or pastes the ambient colour through the
 * clipboard, and then clears the selection.
 */
using Eto.Forms;
using Eto.Drawing;
using Rhino.UI.Controls;
using System.ComponentModel;
using Rhino;
using System.Runtime.InteropServices;
using System;
using Rhino.ApplicationSettings;
using System.Runtime.CompilerServices;

namespace Commands.RDK.Rendering
{
  [System.Runtime.InteropServices.Guid("B72F1B11-B24B-419D-BAB5-F8678CA0B99A")]
  internal class RdkRenderingLightingSection : Section
  {
    private CheckBox m_sun_check;
    private Button m_sun_button;
    private Label m_sun_text;
    private CheckBox m_skylight_check;
    private Label m_skylight_text;
    private NumericUpDown m_intensity_updown;
    private Label m_intensity_text;
    private CheckBox m_custom_environment_check;
    private Label m_custom_environment_text;
    private Button m_lights_button;
    private Label m_ambient_text;
    private ComboBox m_color_picker_dd;
    private Label m_color_drawable;
    private CheckBox m_lights_layers_check;
    private Label m_lights_layers_text;
    private Label m_newcontentctrl;
    private ColorDialog m_colorpicker;
    private Clipboard m_clipboard;

    public override string EnglishCaption { get { return "Lighting"; } }
    public override string LocalCaption { get { return "Lighting"; } }
    /// <summary>
    /// The height is fixed rather than computed from the six stacked rows.
    /// </summary>
    public override int SectionHeight { get { return 160; } }

    public RdkRenderingLightingSection()
    {
      InitializeComponents();
      InitializeLayout();
      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    private void InitializeComponents()
    {
      m_sun_check = new CheckBox();
      // Both buttons load the same embedded icon and scale it to 16 by 16.
      m_sun_button = new Button { Text = "Sun Settings...", Image = new Bitmap(Bitmap.FromResource("Commands.Resources.general_save.ico"), 16, 16, ImageInterpolation.Default) };
      m_sun_text = new Label { Text = "Sun", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };
      m_skylight_text = new Label { Text = "Skylight", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
      m_intensity_text = new Label { Text = "Intensity:", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
      m_skylight_check = new CheckBox();
      // Intensity accepts values from 0 to 10000, steps by 1 and shows one decimal place.
      m_intensity_updown = new NumericUpDown { MinValue = 0, MaxValue = 10000, DecimalPlaces = 1, Increment = 1, Width = 50 } ;
      m_custom_environment_text = new Label { Text = "Use custom environment for skylighting", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
      m_lights_button = new Button { Text = "Lights...", Image = new Bitmap(Bitmap.FromResource("Commands.Resources.general_save.ico"), 16, 16, ImageInterpolation.Default) };
      m_ambient_text = new Label { Text = "Ambient light:", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
      m_color_picker_dd = new ComboBox();
      m_color_picker_dd.Items.Add("Color picker");
      m_color_picker_dd.Items.Add("Eye dropper");
      m_color_picker_dd.Items.Add("Copy color");
      m_color_picker_dd.Items.Add("Paste color");
      // A width of 19 keeps the combo box near the size of its arrow, next to the 20 by 20 swatch.
      m_color_picker_dd.Width = 19;
      // This empty label acts as the colour swatch; activation binds its BackgroundColor to
      // AmbientColor.
      m_color_drawable = new Label() { Size = new Size(20, 20) };
      m_custom_environment_check = new CheckBox();
      m_lights_layers_text = new Label { Text = "Use lights on layers that are off", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
      m_lights_layers_check = new CheckBox();
      // One clipboard instance is kept for the section's copy and paste actions.
      m_clipboard = new Clipboard();
    }

    private void InitializeLayout()
    {
      var sun_layout = new TableLayout
      {
        Spacing = new Size(5, 0),
        Rows =
        {
          new TableRow(m_sun_check, m_sun_text, new TableCell(m_sun_button, true)),
          null,
        }
      };

      var skylight_layout = new TableLayout
      {
        Spacing = new Size(5, 0),
        Rows = 
        {
          new TableRow(m_skylight_check, m_skylight_text, null, m_intensity_text, m_intensity_updown),
          null,
        }
      };

      var custom_environment_layout = new TableLayout
      {
        Spacing = new Size(5, 5),
        Padding = new Padding(15, 0),
        Rows =
        {
          new TableRow(m_custom_environment_check, m_custom_environment_text),
          null,
        }
      };

      var ambient_layout = new TableLayout
      {
        Spacing = new Size(5, 5),
        Rows =
        {
          new TableRow(m_lights_button, null, m_ambient_text, m_color_drawable, m_color_picker_dd),
          null,
        }
      };

      var lights_on_layers_layout = new TableLayout
      {
        Spacing = new Size(5, 5),
        Padding = new Padding(15, 0),
        Rows =
        {
          new TableRow(m_lights_layers_check, m_lights_layers_text),
          null,
        }
      };

      m_newcontentctrl = new Label { Text = "New Content Control", TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

      var table_layout = new TableLayout
      {
        Padding = new Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
        {
          sun_layout,
          skylight_layout,
          custom_environment_layout,
          m_newcontentctrl,
          ambient_layout,
          lights_on_layers_layout,
          null,
        }
      };

      Content = table_layout;
    }

    /// <summary>
    /// This handler also runs when the selection is reset to -1 at the end, and that call returns
    /// here without acting.
    /// </summary>
    private void OnAmbientColorChanged(object sender, System.EventArgs e)
    {
      var select_idx = m_color_picker_dd.SelectedIndex;
      if (select_idx < 0)
        return;

      if (select_idx == 0) // Color picker
      {
        // A new dialog is created for each use and seeded with the current AmbientColor. While it
        // is open, ColorChanged writes each picked colour straight into the view model. The
        // handler is removed after ShowDialog returns.
        m_colorpicker = new ColorDialog();
        m_colorpicker.Color = ViewModel.AmbientColor;
        m_colorpicker.ColorChanged += OnColorpickerColorChanged;
        m_colorpicker.ShowDialog(this);
        m_colorpicker.ColorChanged -= OnColorpickerColorChanged;
      }

      if (select_idx == 2) // Copy color
      {
        // The colour is converted to System.Drawing.Color and turned into bytes. The type name of
        // AmbientColor serves as the clipboard format, so paste can look it up under the same key.
        var abmient_color = Utilities.ConvertToSystemColor(ViewModel.AmbientColor);
        m_clipboard.SetData(Utilities.ObjectToByteArray(abmient_color), ViewModel.AmbientColor.GetType().ToString());
      }

      if (select_idx == 3) // Paste color
      {
        // This returns null when nothing was stored under that format, and the colour is then left
        // unchanged.
        var clipboard_data = m_clipboard.GetData(ViewModel.AmbientColor.GetType().ToString());
        if (clipboard_data != null)
          ViewModel.AmbientColor = Utilities.ConvertToEtoColor((System.Drawing.Color)Utilities.ByteArrayToObject(clipboard_data));
      }

      // Clearing the selection lets the same action be chosen again, because reselecting the
      // current item would raise no change.
      m_color_picker_dd.SelectedIndex = -1;
    }

    private void OnColorpickerColorChanged(object sender, System.EventArgs e)
    {
      // This reads m_colorpicker, so it relies on the dialog created in OnAmbientColorChanged
      // still being open.
      ViewModel.AmbientColor = m_colorpicker.Color;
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
      // Only the colour menu is hooked here, and UnRegisterControlEvents removes the same handler,
      // so the two must stay paired.
      m_color_picker_dd.SelectedIndexChanged += OnAmbientColorChanged;
    }

    private void UnRegisterControlEvents()
    {
      m_color_picker_dd.SelectedIndexChanged -= OnAmbientColorChanged;
    }

    public override void OnViewModelActivated(object sender, EventArgs e)
    {
      base.OnViewModelActivated(sender, e);
      // These are one-way bindings from the view model to the controls: SunOn drives Checked,
      // Skylight drives the skylight box, and AmbientColor drives the swatch background.
      m_sun_check.Bind(m_checkOn => m_checkOn.Checked, ViewModel, m => m.SunOn);
      m_skylight_check.Bind(m_checkOn => m_checkOn.Checked, ViewModel, m => m.Skylight);
      m_color_drawable.Bind(m_color_drawableBackground => m_color_drawableBackground.BackgroundColor, ViewModel, m => m.AmbientColor);
      // Each activation adds another subscription, and nothing in this class removes it.
      ViewModel.PropertyChanged += ViewModelChanged;
      // DisplayData is called after the bindings and the subscription exist, so any change
      // notifications it raises reach them.
      ViewModel.DisplayData();
      EnableDisableControls();
    }

    private void ViewModelChanged(object sender, PropertyChangedEventArgs e)
    {
    }
  }
}
