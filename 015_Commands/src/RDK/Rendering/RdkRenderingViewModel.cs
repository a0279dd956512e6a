/*
 * Binds the fields of a render settings panel to the document's render settings and sun, which it
 * reaches through the base class's data providers. DisplayData copies document values into the
 * properties. While it does so, OnPropertyChanged only raises PropertyChanged and does not write
 * back. After that, a user edit that changes a property goes through OnPropertyChanged. There the
 * member name is matched and the new value is written to the provider's writer object inside a
 * named undo helper, then committed. The resolution dropdown's index picks a pixel size, which is
 * converted to Width and Heigth in the image unit system using the DPI, and converted back for the
 * Custom entry.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

using Eto.Forms;
using Eto.Drawing;

using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Render;
using Rhino.UI.Controls;

using Size = System.Drawing.Size;
using Color = Eto.Drawing.Color;

namespace Commands.RDK.Rendering
{
  /// <summary>
  /// Each setter ignores an unchanged value and then calls OnPropertyChanged, which notifies
  /// bindings and, outside DisplayData, pushes the value into the document.
  /// </summary>
  [System.Runtime.InteropServices.Guid("C8C2F18E-4C7B-423B-9786-8BE8B59CD0F5")]
  class RdkRenderingViewModel : RdkViewModel, INotifyPropertyChanged
  {
    /// <summary>
    /// Raised first in OnPropertyChanged, so bindings are told of every change, including those
    /// made while loading from the document.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #region general

    /// <summary>
    /// True while DisplayData copies document values in. OnPropertyChanged then returns right after
    /// notifying, so loaded values are not written back to the document as new undoable changes.
    /// </summary>
    bool m_model_to_viewmodel_update;

    /// <summary>
    /// Dropdown item texts: index 0 is the viewport size, 1 is Custom with its current size, and 2
    /// onward match m_fixed_custom. PopulateResolutionDropDown builds it once.
    /// </summary>
    List<string> m_resolution_list;
    /// <summary>
    /// Pixel size behind dropdown index 1.
    /// </summary>
    Size m_sizeCustom;
    string m_custom_resolution = "Custom";
    /// <summary>
    /// Sizes behind dropdown index 2 onward: the provider's custom render sizes followed by the
    /// built-in defaults that PopulateResolutionDropDown appends.
    /// </summary>
    List<Size> m_fixed_custom;

    /// <summary>
    /// -1 means no selection. The setter rejects negative values, so -1 is only assigned directly
    /// to the field.
    /// </summary>
    int m_selectedResolution;
    /// <summary>
    /// Image width in the current image unit system, derived from pixels through the DPI.
    /// </summary>
    double m_width;
    double m_heigth;
    string m_aspect_text;
    bool m_aspect_lock;
    /// <summary>
    /// Pixel width divided by height of the selected entry, set by SetAspectStaticFromResolution.
    /// While it is 0, the aspect lock does not couple Width and Heigth.
    /// </summary>
    double m_aspect_value;
    int m_antialiaslevel;
    Rhino.UnitSystem m_imageunitsystem;
    double m_dpi;
    bool m_render_points;
    bool m_render_curves;
    bool m_render_isoparams;
    bool m_render_annotations;
    Color m_ambient_color;
    bool m_sun_on;
    bool m_skylight;

    /// <summary>
    /// Reader properties feed DisplayData and the resolution lookups. The writer variants pass true
    /// to GetData and are used only in OnPropertyChanged, each time followed by Commit.
    /// </summary>
    List<Size> CustomRenderSizesReader => GetData(DataSource.ProviderIds.CustomRenderSizes) as List<Size>;
    RenderSettings RenderSettingsDocReader => GetData(DataSource.ProviderIds.Settings) as RenderSettings;
    RenderSettings RenderSettingsDocWriter => GetData(DataSource.ProviderIds.Settings, true) as RenderSettings;
    Rhino.Render.Sun SunReader => GetData(DataSource.ProviderIds.Sun) as Rhino.Render.Sun;
    Rhino.Render.Sun SunWriter => GetData(DataSource.ProviderIds.Sun, true) as Rhino.Render.Sun;
    RhinoView RhinoViewReader => GetData(DataSource.ProviderIds.RhinoView) as RhinoView;
    Skylight SkyLightReader => GetData(DataSource.ProviderIds.Skylight) as Skylight;
    Skylight SkyLightWriter => GetData(DataSource.ProviderIds.Skylight, true) as Skylight;

    /// <summary>
    /// Raises no PropertyChanged, so changing it writes nothing to the document; it only makes the
    /// Width and Heigth setters keep the aspect ratio.
    /// </summary>
    public bool AspectLock
    {
      get { return m_aspect_lock; }
      set
      {
        if (value != m_aspect_lock)
        {
          m_aspect_lock = value;
        }
      }
    }

    public string AspectText
    {
      get { return m_aspect_text; }
      set
      {
        if (value.CompareTo(m_aspect_text) != 0)
        {
          m_aspect_text = value;
          OnPropertyChanged();
        }
      }
    }

    public List<string> ResolutionList
    {
      get { return m_resolution_list; }
      set
      {
        if (value != m_resolution_list)
        {
          m_resolution_list = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// The size is compared by width and height. After the notification, which writes ImageSize
    /// when not loading, the Custom dropdown text is rebuilt to show the new size.
    /// </summary>
    public Size CustomSize
    {
      get { return m_sizeCustom; }
      set
      {
        if (m_sizeCustom.Height != value.Height || m_sizeCustom.Width != value.Width)
        {
          m_sizeCustom = value;
          OnPropertyChanged();
          UpdateCustomComboItemText();
        }
      }
    }

    public double Width
    {
      get { return m_width; }
      set
      {
        // Values that Equals3DigitPrecision treats as equal to the current width are ignored,
        // which also stops the Width and Heigth setters from feeding changes back into each other.
        if (!m_width.Equals3DigitPrecision(value))
        {
          m_width = value;

          // The backing field is written directly so the Heigth setter is not re-entered. For
          // example, width 10 with an aspect of 1.7778 (16:9) gives a height of 5.625.
          if (m_aspect_lock && m_aspect_value > 0)
          {
            m_heigth = m_width / m_aspect_value;
            OnPropertyChanged("Heigth");
          }

          OnPropertyChanged();

          // Only when the Custom entry (index 1) is selected do the unit sizes convert back to
          // pixels. The resulting CustomSize then updates the dropdown text and the document
          // ImageSize.
          if (SelectedResolution == 1)
          {
            Pixels pixels = UnitsToPixels(this.m_width, this.m_heigth);
            CustomSize = new Size((int)pixels.Width, (int)pixels.Height);
          }
          // The aspect text follows the selected entry's pixel size, not the typed units.
          SetAspectStaticFromResolution();
        }
      }
    }

    public double Heigth
    {
      get { return m_heigth; }
      set
      {
        if (!m_heigth.Equals3DigitPrecision(value))
        {
          m_heigth = value;

          if (m_aspect_lock && m_aspect_value > 0)
          {
            // Mirror of the Width setter: width = height × aspect. For example, height 5.625 ×
            // 1.7778 gives 10.
            m_width = m_heigth * m_aspect_value;
            OnPropertyChanged("Width");
          }

          OnPropertyChanged();

          if (SelectedResolution == 1)
          {
            Pixels pixels = UnitsToPixels(this.m_width, this.m_heigth);
            CustomSize = new Size((int)pixels.Width, (int)pixels.Height);
          }
          SetAspectStaticFromResolution();
        }
      }
    }

    /// <summary>
    /// Negative indices are ignored. After notifying, which writes UseViewportSize and ImageSize
    /// outside loading, Width and Heigth are recomputed from the new entry's pixel size.
    /// </summary>
    public int SelectedResolution
    {
      get { return m_selectedResolution; }
      set
      {
        if ((value != m_selectedResolution) && (value > -1))
        {
          m_selectedResolution = value;
          OnPropertyChanged();

          SetSizeEditsFromResolution();
        }
      }
    }

    public int AntialiasLevel
    {
      get { return m_antialiaslevel; }
      set
      {
        if (value != m_antialiaslevel)
        {
          m_antialiaslevel = value;
          OnPropertyChanged();
        }
      }
    }


    public Rhino.UnitSystem ImageUnitSystem
    {
      get { return m_imageunitsystem; }
      set
      {
        if (value != m_imageunitsystem)
        {
          m_imageunitsystem = value;
          OnPropertyChanged();
          // Re-expresses the current entry's pixel size in the new units.
          SetSizeEditsFromResolution();
        }
      }
    }

    public double DPI
    {
      get { return m_dpi; }
      set
      {
        if (!value.Equals4DigitPrecision(m_dpi))
        {
          Pixels pixels;

          // In inches, centimeters or millimeters the pixel count depends on DPI, so the selection
          // first moves to Custom. At that moment Width and Heigth are refreshed from the Custom
          // size under the old DPI. Then the new DPI is stored, and the unit size is kept while
          // the pixel size is recalculated.
          if (ImageUnitSystem == Rhino.UnitSystem.Inches ||
            ImageUnitSystem == Rhino.UnitSystem.Centimeters ||
            ImageUnitSystem == Rhino.UnitSystem.Millimeters)
          {
            if (SelectedResolution != 1)
              SelectedResolution = 1;
            m_dpi = value;
            OnPropertyChanged();

            // m_dpi must already hold the new value here. For example, 2 inches at 300 dpi becomes
            // a CustomSize of 600 px.
            pixels = UnitsToPixels(this.m_width, this.m_heigth);
            CustomSize = new Size((int)pixels.Width, (int)pixels.Height);
          }
          else
          {
            // In other unit systems the conversion factor stays 1, so the recomputed CustomSize
            // equals Width and Heigth rounded to whole pixels.
            m_dpi = value;
            OnPropertyChanged();

            pixels = UnitsToPixels(this.m_width, this.m_heigth);
            CustomSize = new Size((int)pixels.Width, (int)pixels.Height);
          }
        }
      }
    }

    public bool RenderPoints
    {
      get { return m_render_points; }
      set { if (value != m_render_points)
        {
          m_render_points = value;
          OnPropertyChanged();
        } }
    }
    public bool RenderCurves
    {
      get { return m_render_curves; }
      set
      {
        if (value != m_render_curves)
        {
          m_render_curves = value;
          OnPropertyChanged();
        }
      }
    }
    public bool RenderIsoparams
    {
      get { return m_render_isoparams; }
      set
      {
        if (value != m_render_isoparams)
        {
          m_render_isoparams = value;
          OnPropertyChanged();
        }
      }
    }
    public bool RenderAnnotations
    {
      get { return m_render_annotations; }
      set
      {
        if (value != m_render_annotations)
        {
          m_render_annotations = value;
          OnPropertyChanged();
        }
      }
    }
    public Color AmbientColor
    {
      get { return m_ambient_color; }
      set
      {
        if (value != m_ambient_color)
        {
          m_ambient_color = value;
          OnPropertyChanged();
        }
      }
    }
    public bool SunOn
    {
      get { return m_sun_on; }
      set
      {
        if (value != m_sun_on)
        {
          m_sun_on = value;
          OnPropertyChanged();
        }
      }
    }
    public bool Skylight
    {
      get { return m_skylight; }
      set
      {
        if (value != m_skylight)
        {
          m_skylight = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// The list starts empty so that the first DisplayData builds the dropdown. Subscribing to
    /// DataChanged makes every later provider change reload the properties.
    /// </summary>
    public RdkRenderingViewModel() : base()
    {
      m_resolution_list = new List<string>();
      RegisterControlEvents();
    }

    void OnDataChanged(object sender, DataSource.EventArgs args)
    {
      DisplayData();
    }

    private void RegisterControlEvents()
    {
      // Clearing the flag re-enables write-back to the document from OnPropertyChanged.
      DataChanged += OnDataChanged;
      m_model_to_viewmodel_update = false;
    }

    private void UnRegisterControlEvents()
    {
      // Unsubscribing avoids reloading on changes raised during the copy, and the flag stops
      // write-back.
      DataChanged -= OnDataChanged;
      m_model_to_viewmodel_update = true;
    }

    public void DisplayData()
    {
      // Order matters: the unit system and DPI are set before the dropdown so that the size
      // conversions use them. Any exception, such as a provider returning nothing, stops the copy
      // and leaves the remaining properties unchanged. The finally block always restores normal
      // write-back.
      UnRegisterControlEvents();

      try
      {
        var customRenderSizes = CustomRenderSizesReader;
        var rhinoView = RhinoViewReader;

        var renderSettings = RenderSettingsDocReader;
        AntialiasLevel = (int)renderSettings.AntialiasLevel;
        this.ImageUnitSystem = renderSettings.ImageUnitSystem;
        this.DPI = renderSettings.ImageDpi;

        PopulateResolutionDropDown(customRenderSizes, renderSettings, rhinoView); // must come after setting the image unit system, before the items property is set

        this.RenderPoints = renderSettings.RenderPoints;
        this.RenderCurves = renderSettings.RenderCurves;
        this.RenderIsoparams = renderSettings.RenderIsoparams;
        this.RenderAnnotations = renderSettings.RenderAnnotations;
        this.AmbientColor = Utilities.ConvertToEtoColor(renderSettings.AmbientLight);
        this.SunOn = SunReader.Enabled;
      }
      catch { }
      finally { RegisterControlEvents(); }
    }

    /// <summary>
    /// Runs after CustomSize changes. It rewrites item 1 only while Custom is selected, for example
    /// to "Custom (1920 x 1080)".
    /// </summary>
    void UpdateCustomComboItemText()
    {
      int selectedIndex = SelectedResolution;

      if (selectedIndex < 0)
        return;

      if (selectedIndex == 1)
      {
        string customComboItemText = m_custom_resolution + " (" + m_sizeCustom.Width + " x " + m_sizeCustom.Height + ")";
        // The list is edited in place, so the ResolutionList setter would see the same reference
        // and stay silent. That is why the notification is raised explicitly.
        ResolutionList.RemoveAt(1);
        ResolutionList.Insert(1, customComboItemText);
        OnPropertyChanged("ResolutionList");
      }
    }

    /// <summary>
    /// Maps a dropdown index to pixels: 0 gives the view's client size, 1 gives the custom size,
    /// and 2 or more gives m_fixed_custom[index - 2]. An out-of-range index or a missing view
    /// yields 0 x 0, which callers treat as having no size.
    /// </summary>
    Size ResolutionFromComboIndex(int index)
    {
      Size resolutionXY = new Size(0, 0);

      if (index == 0)
      {
        var rhinoView = RhinoViewReader;
        if (null != rhinoView)
          resolutionXY = rhinoView.ClientRectangle.Size;
      }
      else if (1 == index)
      {
        resolutionXY = m_sizeCustom;
      }
      else
      {
        index -= 2;
        if (index >= 0 && index < m_fixed_custom.Count())
        {
          resolutionXY = m_fixed_custom[index];
        }
      }
      return resolutionXY;
    }

    void SetAspectStaticFromResolution()
    {
      int selected_index = SelectedResolution;

      if (selected_index < 0)
        return;

      Size resolution = ResolutionFromComboIndex(selected_index);
      // A zero height would make the division meaningless, so the aspect text and value keep their
      // old contents.
      if (resolution.Height == 0)
        return;

      // Named ratios are tested in order and the first match wins. For example, 1920 x 1080 gives
      // 1.7778, which matches 16:9. A ratio of 1000 x 300 matches none and becomes "3.33/1".
      double aspect = resolution.Width / (double)resolution.Height;

      string aspect_str;
      if (aspect.Equals4DigitPrecision(1.0))
        aspect_str = "1:1";
      else if (aspect.Equals4DigitPrecision(4.0 / 3.0))
        aspect_str = "4:3";
      else if (aspect.Equals4DigitPrecision(5.0 / 3.0))
        aspect_str = "5:3";
      else if (aspect.Equals4DigitPrecision(5.0 / 4.0))
        aspect_str = "5:4";
      else if (aspect.Equals4DigitPrecision(3.0 / 2.0))
        aspect_str = "3:2";
      else if (aspect.Equals4DigitPrecision(11 / 5.0))
        aspect_str = "11:5";
      else if (aspect.Equals4DigitPrecision(16 / 9.0))
        aspect_str = "16:9";
      else if (aspect.Equals4DigitPrecision(16 / 10.0))
        aspect_str = "16:10";
      else if (aspect.Equals4DigitPrecision(21 / 9.0))
        aspect_str = "21:9";
      else if (aspect.Equals4DigitPrecision(21 / 10.0))
        aspect_str = "21:10";
      else
        aspect_str = String.Format("{0:0.00}", aspect) + "/1";

      // Stored for the aspect-lock coupling in the Width and Heigth setters.
      m_aspect_value = aspect;
      this.AspectText = aspect_str;
    }

    private void PopulateResolutionDropDown(List<Size> customRenderSizes, RenderSettings renderSettings, RhinoView rhinoView)
    {
      // The list is only filled while it is empty, so later DisplayData calls keep the existing
      // items. Resetting the field to -1 makes the assignment at the end always count as a change,
      // so its setter runs.
      if (m_resolution_list.Count == 0)
      {
        List<string> resolutionComboBoxList = new List<string>();
        m_selectedResolution = -1;

        // viewport     resX x resY
        string viewport = "";
        viewport = "Viewport (" + rhinoView.ClientRectangle.Size.Width + " x " + rhinoView.ClientRectangle.Size.Height + ")";
        resolutionComboBoxList.Add(viewport);

        // Custom               Default values
        m_fixed_custom = customRenderSizes;
        // The defaults are appended after the provider's own sizes in the same list, so they take
        // later indices.
        m_fixed_custom.Add(new Size(1280, 960));
        m_fixed_custom.Add(new Size(1600, 1200));
        m_fixed_custom.Add(new Size(2048, 1536));
        m_fixed_custom.Add(new Size(2560, 1920));
        m_fixed_custom.Add(new Size(3200, 2400));
        m_fixed_custom.Add(new Size(852, 480));
        m_fixed_custom.Add(new Size(1280, 720));
        m_fixed_custom.Add(new Size(1366, 768));
        m_fixed_custom.Add(new Size(1920, 1080));
        m_sizeCustom.Width = renderSettings.ImageSize.Width;
        m_sizeCustom.Height = renderSettings.ImageSize.Height;

        resolutionComboBoxList.Add(m_custom_resolution + " (" + m_sizeCustom.Width + " x " + m_sizeCustom.Height + ")");

        // Viewport mode selects index 0. Otherwise Custom (1) is selected unless a fixed entry
        // equals the document ImageSize. For example, with no provider sizes, 1920 x 1080 is the
        // ninth default, so j is 8 and the index is 10. The i < 2 test keeps the first match.
        int i = (renderSettings.UseViewportSize) ? 0 : 1;
        for (int j = 0; j < m_fixed_custom.Count(); j++)
        {
          Size elem = m_fixed_custom[j];
          resolutionComboBoxList.Add(elem.Width + " x " + elem.Height);

          if (!renderSettings.UseViewportSize && i < 2)
          {
            if ((elem.Width == m_sizeCustom.Width) && (elem.Height == m_sizeCustom.Height))
              i = (int)j + 2;
          }
        }

        // This runs while loading, so it writes nothing. Its setter fills Width and Heigth from
        // the chosen entry before the items are published.
        this.SelectedResolution = i;
        ResolutionList = resolutionComboBoxList;
      }
    }

    /// <summary>
    /// Pushes the selected entry into the unit fields. The aspect is computed first so that the
    /// lock scales with the new ratio. Entries of size 0 x 0 leave the fields unchanged.
    /// </summary>
    void SetSizeEditsFromResolution()
    {
      int selected_index = SelectedResolution;

      if (selected_index < 0)
        return;

      Size resolution = ResolutionFromComboIndex(selected_index);

      if (resolution.Width != 0 && resolution.Height != 0)
      {
        SetAspectStaticFromResolution();
        Pixels unit = PixelsToUnits(resolution.Width, resolution.Height);
        this.Width = unit.Width;
        this.Heigth = unit.Height;
      }
    }

    /// <summary>
    /// Divides pixels by dots per unit. For example, 600 px at 300 dpi gives 2 inches or 5.08 cm.
    /// Unit systems outside the three cases keep the factor 1, so the values stay in pixels.
    /// </summary>
    Pixels PixelsToUnits(double width, double height)
    {
      double DPUSmall = 1.0;
      Pixels pixels = new Pixels();
      Pixels units = new Pixels();
      pixels.Width = width;
      pixels.Height = height;

      // A DPI of 0 returns a zero size instead of dividing by zero.
      if (m_dpi == 0) // protect from 0 value
        return units;

      switch (this.m_imageunitsystem)
      {
        case UnitSystem.Inches:
          DPUSmall = 1.0 / this.m_dpi;
          break;

        case UnitSystem.Centimeters:
          DPUSmall = 2.54 / this.m_dpi;
          break;

        case UnitSystem.Millimeters:
          DPUSmall = 25.4 / this.m_dpi;
          break;
      }
      units.Width = pixels.Width * DPUSmall;
      units.Height = pixels.Height * DPUSmall;
      return units;
    }

    /// <summary>
    /// Inverse of PixelsToUnits. Adding 0.5 before truncating rounds to the nearest whole pixel:
    /// 5.08 cm at 300 dpi is 5.08 × 118.11 ≈ 600.0, giving 600.
    /// </summary>
    Pixels UnitsToPixels(double width, double height)
    {
      double UPDBig = 1.0;
      Pixels pixel = new Pixels();
      Pixels units = new Pixels();
      units.Width = width;
      units.Height = height;

      switch (m_imageunitsystem)
      {
        case UnitSystem.Inches:
          UPDBig = this.m_dpi;
          break;

        case UnitSystem.Centimeters:
          UPDBig = this.m_dpi / 2.54;
          break;

        case UnitSystem.Millimeters:
          UPDBig = this.m_dpi / 25.4;
          break;
      }

      pixel.Width = (int)(units.Width * UPDBig + 0.5);
      pixel.Height = (int)(units.Height * UPDBig + 0.5);
      return pixel;
    }

    #endregion general

    #region Viewmodel-to-model-update

    /// <summary>
    /// The caller's member name arrives through CallerMemberName. Explicit names such as "Width",
    /// "Heigth" and "ResolutionList" match no branch below, so they only notify.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string memberName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(memberName));

      if (m_model_to_viewmodel_update)
        return;

      #region render

      // Each branch writes one setting under its own undo record and commits before the helper is
      // disposed.
      if (memberName.ToString().CompareTo("DPI") == 0)
      {
        using (NewUndoHelper("Render image dpi change"))
        {
          RenderSettingsDocWriter.ImageDpi = this.m_dpi;
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("AntialiasLevel") == 0)
      {
        using (NewUndoHelper("Render Antialias Level change"))
        {
          RenderSettingsDocWriter.AntialiasLevel = (Rhino.AntialiasLevel)this.m_antialiaslevel;
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("ImageUnitSystem") == 0)
      {
        using (NewUndoHelper("Render ImageUnitSystem change"))
        {
          RenderSettingsDocWriter.ImageUnitSystem = this.m_imageunitsystem;
          Commit();
        }
      }

      // An index of 0 or below sets viewport mode and leaves ImageSize unchanged. Otherwise
      // ImageSize becomes the pixel size of the selected entry, which for Custom is m_sizeCustom.
      if (memberName.ToString().CompareTo("SelectedResolution") == 0 ||
          memberName.ToString().CompareTo("CustomSize") == 0)
      {
        using (NewUndoHelper("Render resolution change"))
        {
          int selectedIndex = SelectedResolution;
          bool useViewportSize = selectedIndex <= 0;
          RenderSettingsDocWriter.UseViewportSize = useViewportSize;
          if (!useViewportSize)
          {
            Size resolution = ResolutionFromComboIndex(selectedIndex);
            RenderSettingsDocWriter.ImageSize = resolution;
          }
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("RenderPoints") == 0)
      {
        using (NewUndoHelper("Render settings RenderPoints change"))
        {
          RenderSettingsDocWriter.RenderPoints = RenderPoints;
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("RenderCurves") == 0)
      {
        using (NewUndoHelper("Render settings RenderCurves change"))
        {
          RenderSettingsDocWriter.RenderCurves = RenderCurves;
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("RenderIsoparams") == 0)
      {
        using (NewUndoHelper("Render settings RenderIsoparams change"))
        {
          RenderSettingsDocWriter.RenderIsoparams = RenderIsoparams;
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("RenderAnnotations") == 0)
      {
        using (NewUndoHelper("Render settings RenderAnnotations change"))
        {
          RenderSettingsDocWriter.RenderAnnotations = RenderAnnotations;
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("AmbientColor") == 0)
      {
        using (NewUndoHelper("Render settings AmbientColor change"))
        {
          // Converts the Eto color back to the System.Drawing color that the settings use.
          RenderSettingsDocWriter.AmbientLight = Utilities.ConvertToSystemColor(AmbientColor);
          Commit();
        }
      }

      if (memberName.ToString().CompareTo("SunOn") == 0)
      {
        using (NewUndoHelper("Render settings Sun on/off"))
        {
          // Writes the sun switch to the sun provider rather than to the render settings.
          SunWriter.Enabled = SunOn;
          Commit();
        }
      }

      #endregion render
    }

    #endregion Viewmodel-to-model-update
  }
}
