/*
 * Keeps a set of nullable properties in step with the dot-texture parameters of the render
 * contents that the data source supplies, and writes property edits back to those contents.
 * DisplayData reads each parameter through GetValue, which yields the value shared by every
 * content or null when they differ, then assigns it to the matching property. Each setter calls
 * OnPropertyChanged only when the value really changes; that method notifies listeners and, unless
 * DisplayData is running, writes the value to every content under an undo record and calls Commit.
 * The m_model_to_viewmodel_update flag, set and cleared by UnRegisterControlEvents and
 * RegisterControlEvents, keeps the values read in DisplayData from being written straight back.
 * Several parameters are stored as fractions and shown multiplied by 100, so reads scale up and
 * writes divide by 100.
 */
using Rhino.Render;
using Rhino.UI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Utilities = Commands.RDK.Sun.Utilities;

namespace Commands.RDK.RenderContent.DotTexture
{
  [Guid("F5098538-24C6-4524-9567-4CCE28E5CB06")]
  public class RdkTextureViewModel : RdkViewModel, INotifyPropertyChanged
  {
    /// <summary>
    /// True only while DisplayData is copying model values into the properties; OnPropertyChanged
    /// checks it so those assignments raise PropertyChanged but do not call SetParameter.
    /// </summary>
    bool m_model_to_viewmodel_update = false;
    /// <summary>
    /// Every backing field is nullable; null means the parameter was missing or the render contents
    /// hold different values for it.
    /// </summary>
    bool? m_rings;
    int? m_fall_of_type;
    int? m_sampler_type;
    int? m_number_of_dots;
    int? m_pattern_size;
    double? m_jitter;
    double? m_radius;
    double? m_radius_vary;
    double? m_ring_radius_vary;
    double? m_ring_radius;
    double? m_dot_probability;
    int? m_composition;
    double? m_amplitude_vary;
    double? m_amplitude;
    double? m_hue_vary;
    double? m_saturation_vary;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// GetValue reads through this property. The writer below passes true as GetData's second
    /// argument and is the one OnPropertyChanged uses before calling SetParameter.
    /// </summary>
    public RenderContentCollection RenderContentCollectionReader { get { return GetData(DataSource.ProviderIds.RenderContents) as RenderContentCollection; } }
    public RenderContentCollection RenderContentCollectionWriter { get { return GetData(DataSource.ProviderIds.RenderContents, true) as RenderContentCollection; } }

    #region Properties

    // RdkTexture properties
    public bool? Rings
    {
      get { return m_rings; }
      set
      {
        // Lifted nullable comparison: null against null counts as equal, while null against a
        // value counts as different, so going to or from null still notifies.
        if (value != m_rings)
        {
          m_rings = value;
          OnPropertyChanged();
        }
      }
    }

    public int? FallOfType
    {
      get { return m_fall_of_type; }
      set
      {
        if (value != m_fall_of_type)
        {
          m_fall_of_type = value;
          OnPropertyChanged();
        }
      }
    }

    public int? Composition
    {
      get { return m_composition; }
      set
      {
        if (value != m_composition)
        {
          m_composition = value;
          OnPropertyChanged();
        }
      }
    }

    public double? Radius
    {
      get { return m_radius; }
      set
      {
        // When both old and new values exist, Utilities.Equals4DigitPrecision decides equality, so
        // differences it treats as equal raise no notification and cause no write. If either side
        // is null, the plain nullable comparison in the else branch applies.
        if (value != null && m_radius != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_radius.Value))
          {
            m_radius = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_radius)
          {
            m_radius = value;
            OnPropertyChanged();
          }
        }
      }
    }

    public int? SamplerType
    {
      get { return m_sampler_type; }
      set
      {
        if (value != m_sampler_type)
        {
          m_sampler_type = value;
          OnPropertyChanged();
        }
      }
    }

    public int? NumberOfDots
    {
      get { return m_number_of_dots; }
      set
      {
        if (value != m_number_of_dots)
        {
          m_number_of_dots = value;
          OnPropertyChanged();
        }
      }
    }

    public int? PatternSize
    {
      get { return m_pattern_size; }
      set
      {
        if (value != m_pattern_size)
        {
          m_pattern_size = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Holds the stratified jitter as a percentage; the model stores a fraction, so 0.25 in the
    /// model shows here as 25.
    /// </summary>
    public double? Jitter
    {
      get { return m_jitter; }
      set
      {
        if (value != null && m_jitter != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_jitter.Value))
          {
            m_jitter = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_jitter)
          {
            m_jitter = value;
            OnPropertyChanged();
          }
        }
      }
    }

    /// <summary>
    /// Holds the percentage form of the stored fraction, scaled the same way as Jitter.
    /// </summary>
    public double? DotProbability
    {
      get { return m_dot_probability; }
      set
      {
        if (value != null && m_dot_probability != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_dot_probability.Value))
          {
            m_dot_probability = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_dot_probability)
          {
            m_dot_probability = value;
            OnPropertyChanged();
          }
        }
      }
    }

    public double? RadiusVary
    {
      get { return m_radius_vary; }
      set
      {
        if (value != null && m_radius_vary != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_radius_vary.Value))
          {
            m_radius_vary = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_radius_vary)
          {
            m_radius_vary = value;
            OnPropertyChanged();
          }
        }
      }
    }

    public double? RingRadiusVary
    {
      get { return m_ring_radius_vary; }
      set
      {
        if (value != null && m_ring_radius_vary != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_ring_radius_vary.Value))
          {
            m_ring_radius_vary = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_ring_radius_vary)
          {
            m_ring_radius_vary = value;
            OnPropertyChanged();
          }
        }
      }
    }

    /// <summary>
    /// Holds the ring radius as a percentage, unlike Radius, which holds the model value unscaled.
    /// </summary>
    public double? RingRadius
    {
      get { return m_ring_radius; }
      set
      {
        if (value != null && m_ring_radius != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_ring_radius.Value))
          {
            m_ring_radius = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_ring_radius)
          {
            m_ring_radius = value;
            OnPropertyChanged();
          }
        }
      }
    }

    /// <summary>
    /// Holds the model value unscaled, like Radius; only the vary values, jitter, dot probability
    /// and ring radius are scaled by 100.
    /// </summary>
    public double? Amplitude
    {
      get { return m_amplitude; }
      set
      {
        if (value != null && m_amplitude != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_amplitude.Value))
          {
            m_amplitude = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_amplitude)
          {
            m_amplitude = value;
            OnPropertyChanged();
          }
        }
      }
    }

    public double? AmplitudeVary
    {
      get { return m_amplitude_vary; }
      set
      {
        if (value != null && m_amplitude_vary != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_amplitude_vary.Value))
          {
            m_amplitude_vary = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_amplitude_vary)
          {
            m_amplitude_vary = value;
            OnPropertyChanged();
          }
        }
      }
    }

    public double? HueVary
    {
      get { return m_hue_vary; }
      set
      {
        if (value != null && m_hue_vary != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_hue_vary.Value))
          {
            m_hue_vary = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_hue_vary)
          {
            m_hue_vary = value;
            OnPropertyChanged();
          }
        }
      }
    }

    public double? SaturationVary
    {
      get { return m_saturation_vary; }
      set
      {
        if (value != null && m_saturation_vary != null)
        {
          if (!Utilities.Equals4DigitPrecision(value.Value, m_saturation_vary.Value))
          {
            m_saturation_vary = value;
            OnPropertyChanged();
          }
        }
        else
        {
          if (value != m_saturation_vary)
          {
            m_saturation_vary = value;
            OnPropertyChanged();
          }
        }
      }
    }

    #endregion

    /// <summary>
    /// Subscribing here means any later DataChanged from the data source refreshes the properties
    /// through DisplayData.
    /// </summary>
    public RdkTextureViewModel()
    {
      RegisterControlEvents();
    }

    /// <summary>
    /// Rereads every parameter whenever the underlying data changes.
    /// </summary>
    void OnDataChanged(object sender, Rhino.UI.Controls.DataSource.EventArgs args)
    {
      DisplayData();
    }

    /// <summary>
    /// Restores normal mode: the DataChanged handler is attached again and property changes are
    /// once more written to the render contents.
    /// </summary>
    void RegisterControlEvents()
    {
      DataChanged += OnDataChanged;
      m_model_to_viewmodel_update = false;
    }

    /// <summary>
    /// Detaching the handler avoids reentrant refreshes, and setting the flag stops
    /// OnPropertyChanged from writing while DisplayData assigns properties.
    /// </summary>
    void UnRegisterControlEvents()
    {
      DataChanged -= OnDataChanged;
      m_model_to_viewmodel_update = true;
    }

    /// <summary>
    /// Refreshes every property from the current render contents, in a fixed order, with write-back
    /// disabled.
    /// </summary>
    public void DisplayData()
    {
      UnRegisterControlEvents();

      // Conversion exceptions are swallowed. Properties assigned before a failing one keep their
      // new values, and those after it keep their old ones.
      try
      {
        object value;

        value = GetValue("sampler-type");
        // A null from GetValue means the parameter is absent or differs across contents; the
        // property becomes null instead of a converted value.
        SamplerType = value == null ? null : (int?)Convert.ToInt32(value);

        value = GetValue("best-candidate-number-of-dots");
        NumberOfDots = value == null ? null : (int?)Convert.ToInt32(value);

        value = GetValue("sample-area-size");
        PatternSize = value == null ? null : (int?)Convert.ToInt32(value);

        value = GetValue("stratified-jitter");
        // Stored fraction times 100. For example, a model value of 0.3 becomes 30, which
        // OnPropertyChanged turns back into 0.3 on write.
        Jitter = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("stratified-dot-probability");
        DotProbability = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("fall-off-type");
        FallOfType = value == null ? null : (int?)Convert.ToInt32(value);

        value = GetValue("radius");
        // Radius is copied without scaling, matching the unscaled write in OnPropertyChanged.
        Radius = value == null ? null : (double?)Convert.ToDouble(value);

        value = GetValue("radius-vary");
        RadiusVary = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("ring-radius-vary");
        RingRadiusVary = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("ring-radius");
        // Ring radius is scaled by 100 here and divided by 100 when written.
        RingRadius = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("rings");
        Rings = value == null ? null : (bool?)Convert.ToBoolean(value);

        value = GetValue("composition");
        Composition = value == null ? null : (int?)Convert.ToInt32(value);

        value = GetValue("amplitude");
        Amplitude = value == null ? null : (double?)Convert.ToDouble(value);

        value = GetValue("amplitude-vary");
        AmplitudeVary = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("hue-vary");
        HueVary = value == null ? null : (double?)100 * Convert.ToDouble(value);

        value = GetValue("saturation-vary");
        SaturationVary = value == null ? null : (double?)100 * Convert.ToDouble(value);
      }
      catch { }
      finally
      {
        // Runs even after a swallowed exception, so the flag is always cleared and the DataChanged
        // handler is reattached.
        RegisterControlEvents();
      }
    }

    /// <summary>
    /// Returns the named parameter when every render content holds an equal value, and null when
    /// they differ or there are no contents. For example, [0.5, 0.5] yields 0.5, [0.5, 0.7] yields
    /// null, and an empty collection yields null.
    /// </summary>
    object GetValue(string type)
    {
      var values = new List<object>();

      var render_contents = RenderContentCollectionReader;

      for (int i = 0; i < render_contents.Count; i++)
      {
        var value = render_contents[i].GetParameter(type);
        // Inserting at index i on a list that already has i items is the same as appending, so
        // values keeps the order of the contents.
        values.Insert(i, value);
      }

      if (values.Count > 0)
      {
        // Distinct uses default object equality on the boxed values, so Skip(1).Any() is true only
        // when at least two different values exist. Otherwise the single shared value is returned.
        return !values.Distinct().Skip(1).Any() ?
          values.FirstOrDefault() : null;
      }

      return null;
    }

    /// <summary>
    /// Always raises PropertyChanged first, so bound controls update even during DisplayData. After
    /// that it writes to the model only in normal mode. CallerMemberName supplies the name of the
    /// calling property, and the if blocks below pick the parameter to write from that name.
    /// </summary>
    void OnPropertyChanged([CallerMemberName] string memberName = null)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(memberName));

      if (m_model_to_viewmodel_update)
        return;

      // Fetched once and shared by whichever block matches the property name. Each block loops
      // over every content, so they all receive the same value.
      var render_contents = RenderContentCollectionWriter;

      if (memberName.ToString().CompareTo("SamplerType") == 0)
        using (var undo = NewUndoHelper("Dot Texture SamplerType change"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("sampler-type", SamplerType.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("DotProbability") == 0)
        using (var undo = NewUndoHelper("Dot Texture DotProbability"))
        {
          for (int render_content_index = 0; render_content_index < render_contents.Count; render_content_index++)
          {
            // Divides the percentage back to a fraction, e.g. 45 becomes 0.45, which is the
            // inverse of the ×100 in DisplayData.
            render_contents[render_content_index].SetParameter("stratified-dot-probability", (double)DotProbability.Value / 100.0);
          }

          Commit();
        }

      if (memberName.ToString().CompareTo("Jitter") == 0)
        using (var undo = NewUndoHelper("Dot Texture Jitter"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("stratified-jitter", (double)Jitter.Value / 100.0);

          Commit();
        }

      if (memberName.ToString().CompareTo("NumberOfDots") == 0)
        using (var undo = NewUndoHelper("Dot Texture NumberOfDots"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("best-candidate-number-of-dots", NumberOfDots.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("PatternSize") == 0)
        using (var undo = NewUndoHelper("Dot Texture PatternSize"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("sample-area-size", PatternSize.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("FallOfType") == 0)
        using (var undo = NewUndoHelper("Dot Texture Fall Of Type change"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("fall-off-type", FallOfType.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("Radius") == 0)
        using (var undo = NewUndoHelper("Dot Texture Radius change"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("radius", (double)Radius.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("RadiusVary") == 0)
        using (var undo = NewUndoHelper("Dot Texture Radius vary changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("radius-vary", (double)RadiusVary.Value / 100.0);

          Commit();
        }

      if (memberName.ToString().CompareTo("RingRadius") == 0)
        using (var undo = NewUndoHelper("Dot Texture Ring radius changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("ring-radius", (double)RingRadius.Value / 100.0);

          Commit();
        }

      if (memberName.ToString().CompareTo("Rings") == 0)
        using (var undo = NewUndoHelper("Dot Texture Rings ON/Off"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            if (Rings != null) render_contents[i].SetParameter("rings", Rings.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("RingRadiusVary") == 0)
        using (var undo = NewUndoHelper("Dot Texture Radius Radius vary changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("ring-radius-vary", (double)RingRadiusVary.Value / 100.0);

          Commit();
        }

      if (memberName.ToString().CompareTo("Composition") == 0)
        using (var undo = NewUndoHelper("Dot Texture composition changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("composition", Composition.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("Amplitude") == 0)
        using (var undo = NewUndoHelper("Dot Texture amplitude changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("amplitude", (double)Amplitude.Value);

          Commit();
        }

      if (memberName.ToString().CompareTo("AmplitudeVary") == 0)
        using (var undo = NewUndoHelper("Dot Texture amplitude vary changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("amplitude-vary", (double)AmplitudeVary.Value / 100.0);

          Commit();
        }

      if (memberName.ToString().CompareTo("HueVary") == 0)
        using (var undo = NewUndoHelper("Dot Texture hue vary changed"))
        {
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("hue-vary", (double)HueVary.Value / 100.0);

          Commit();
        }

      if (memberName.ToString().CompareTo("SaturationVary") == 0)
        using (var undo = NewUndoHelper("Dot Texture saturation vary changed"))
        {
          // Saturation vary is the last parameter handled. A property name that matches none of
          // these blocks only raises PropertyChanged and writes nothing to the model.
          for (int i = 0; i < render_contents.Count; i++)
            render_contents[i].SetParameter("saturation-vary", (double)SaturationVary.Value / 100.0);

          Commit();
        }
    }

  }
}
