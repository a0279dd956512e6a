/*
 * Mirrors the document's sun settings into bindable properties and writes user edits back to them.
 * DisplayData reads the sun through SunReader and assigns each property while a flag is set.
 * OnPropertyChanged always raises PropertyChanged, but writes the changed value to SunWriter
 * inside a named undo record and commits only when that flag is clear. The DataChanged
 * subscription calls DisplayData, so the properties follow outside edits without echoing them
 * back.
 */
using System;
using System.ComponentModel;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.UI;
using Rhino.DocObjects;
using Rhino.Render;
using Rhino.UI.Controls;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Commands.RDK.Sun
{
  [Guid("F58A538D-8A64-40F3-B29B-8B42A2B3633F")]
  class SunViewModel : RdkViewModel, INotifyPropertyChanged
  {
    #region members

    private double m_angle;
    /// <summary>
    /// Single-precision copy of the north angle; Fangle and Angle both load from and write to
    /// North.
    /// </summary>
    private float m_f_angle;
    private bool m_sun_on;
    private bool m_check_manual_control;

    private double m_azimuth;
    private double m_altitude;
    /// <summary>
    /// True only while DisplayData runs; OnPropertyChanged then notifies listeners but skips the
    /// write-back and Commit.
    /// </summary>
    private bool m_model_to_viewmodel_update = false;
    private bool m_daylight_saving;
    private DateTime m_dateTime;
    private DateTime m_dateTime_utc;

    private int m_daylight_saving_mins;

    private double m_longitude;
    private double m_latitude;
    private double m_timezone;

    private double m_julianDay;
    private double m_twilightzone;



    #endregion


    #region interface
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The "as" cast yields null when the data is missing or not a Sun; DisplayData's catch absorbs
    /// the resulting exception.
    /// </summary>
    private Rhino.Render.Sun SunReader
    {
      get { return GetData(DataSource.ProviderIds.Sun) as Rhino.Render.Sun; }
    }
    /// <summary>
    /// Asks the base to create writeable sun data when none exists, so the write-back always has a
    /// target.
    /// </summary>
    private Rhino.Render.Sun SunWriter
    {
      get { return GetData(DataSource.ProviderIds.Sun, createWriteableDataIfMissing: true) as Rhino.Render.Sun; }
    }


    public double Angle
    {
      get { return m_angle; }
      set
      {
        // Values equal to four digits raise no change, so no write and no undo record follow;
        // every numeric setter repeats this pattern.
        if (!Utilities.Equals4DigitPrecision(value, m_angle))
        {
          m_angle = value;
          OnPropertyChanged();
        }
      }
    }

    public float Fangle
    {
      get { return m_f_angle; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_f_angle))
        {
          m_f_angle = value;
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

    public bool CheckManualControl
    {
      get { return m_check_manual_control; }
      set
      {
        if (value != m_check_manual_control)
        {
          m_check_manual_control = value;
          OnPropertyChanged();
        }
      }
    }


    // altitude, azimuth
    public double Altitude
    {
      get { return m_altitude; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_altitude))
        {
          m_altitude = value;
          OnPropertyChanged();
        }
      }
    }
    public double Azimuth
    {
      get { return m_azimuth; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_azimuth))
        {
          m_azimuth = value;
          OnPropertyChanged();
        }
      }
    }

    public DateTime DateTimeValue
    {
      get { return m_dateTime; }
      set
      {
        // CompareTo compares ticks only, so a value differing only in Kind is treated as
        // unchanged.
        if (m_dateTime.CompareTo(value) != 0)
        {
          m_dateTime = value;
          OnPropertyChanged();
        }
      }
    }
    public DateTime DateTimeUTCValue
    {
      get { return m_dateTime_utc; }
      set
      {
        if (m_dateTime_utc.CompareTo(value) != 0)
        {
          m_dateTime_utc = value;
          OnPropertyChanged();
        }
      }
    }

    public bool DaylightSaving
    {
      get { return m_daylight_saving; }
      set
      {
        if (value != m_daylight_saving)
        {
          m_daylight_saving = value;
          OnPropertyChanged();
        }
      }
    }
    public int DaylightSavingMins
    {
      get { return m_daylight_saving_mins; }
      set
      {
        if (value != m_daylight_saving_mins)
        {
          m_daylight_saving_mins = value;
          OnPropertyChanged();
        }
      }
    }


    public double Longitude
    {
      get { return m_longitude; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_longitude))
        {
          m_longitude = value;
          OnPropertyChanged();
        }
      }
    }
    public double Latitude
    {
      get { return m_latitude; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_latitude))
        {
          m_latitude = value;
          OnPropertyChanged();
        }
      }
    }
    public double TimeZone
    {
      get { return m_timezone; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_timezone))
        {
          m_timezone = value;
          OnPropertyChanged();
        }
      }
    }

    public double JulianDay
    {
      get { return m_julianDay; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_julianDay))
        {
          m_julianDay = value;
          OnPropertyChanged();
        }
      }
    }
    public double TwilightZone
    {
      get { return m_twilightzone; }
      set
      {
        if (!Utilities.Equals4DigitPrecision(value, m_twilightzone))
        {
          m_twilightzone = value;
          OnPropertyChanged();
        }
      }
    }


    /// <summary>
    /// Subscribes to DataChanged at construction so later model changes refresh the properties.
    /// </summary>
    public SunViewModel() : base()
    {
      RegisterControlEvents();
    }

    void OnDataChanged(Object sender, DataSource.EventArgs args)
    {
      DisplayData();
    }

    void RegisterControlEvents()
    {
      this.DataChanged += OnDataChanged;
      // Clearing the flag re-enables write-back for changes made from the UI.
      m_model_to_viewmodel_update = false;
    }

    void UnRegisterControlEvents()
    {
      this.DataChanged -= OnDataChanged;
      // Setting the flag makes the following property assignments notify-only.
      m_model_to_viewmodel_update = true;
    }



    #endregion


    #region Methods    


    /// <summary>
    /// Copies every sun value into the properties with write-back suppressed, then restores normal
    /// behaviour in finally.
    /// </summary>
    public void DisplayData()
    {
      UnRegisterControlEvents();

      try
      {
        var sun = SunReader;

        // Fangle is assigned before Angle; both come from North.
        Fangle = (float)sun.North;
        Angle = sun.North;
        SunOn = sun.Enabled;
        CheckManualControl = sun.ManualControl;

        Altitude = sun.Altitude;
        Azimuth = sun.Azimuth;
        DaylightSavingMins = sun.DaylightSavingMinutes;
        DaylightSaving = sun.DaylightSaving;
        DateTimeValue = sun.GetDateTime(DateTimeKind.Local);
        DateTimeUTCValue = sun.GetDateTime(DateTimeKind.Utc);
        // The Julian day uses the daylight-saving offset only when it is on: with DaylightSaving
        // true and 60 minutes, 60 is passed; when off, 0.
        var saving_mins_sun_julian = 0;
        if (DaylightSaving)
          saving_mins_sun_julian = DaylightSavingMins;
        JulianDay = Rhino.Render.Sun.JulianDay(sun.TimeZone, saving_mins_sun_julian, DateTimeValue, Utilities.DecimalHoursFromTime(DateTimeValue));
        Longitude = sun.Longitude;
        Latitude = sun.Latitude;
        TimeZone = sun.TimeZone;
      }
      catch
      {
      }
      finally
      {
        // Runs even after an exception, so the flag is cleared and the handler subscribed again;
        // otherwise later UI edits would never reach the sun.
        RegisterControlEvents();
      }
    }


    private void OnPropertyChanged([CallerMemberName] string memberName = null)
    {
      // Listeners are notified for every change, including those made by DisplayData.
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(memberName));

      // Stops here during DisplayData, so values just read from the sun are not written back and
      // no Commit happens.
      if (m_model_to_viewmodel_update)
        return;

      if (memberName.ToString().CompareTo("Fangle") == 0)
      {
        using (base.NewUndoHelper("Set sun angle"))
        {
          SunWriter.North = m_f_angle;
        }
      }

      if (memberName.CompareTo("Angle") == 0)
      {
        using (base.NewUndoHelper("Set sun angle"))
        {
          SunWriter.North = m_angle;
        }
      }

      if (memberName.CompareTo("SunOn") == 0)
      {
        using (base.NewUndoHelper("Set sun on/off"))
        {
          SunWriter.Enabled = m_sun_on;
        }
      }

      if (memberName.CompareTo("CheckManualControl") == 0)
      {
        using (base.NewUndoHelper("Set sun manual control on/off"))
        {
          SunWriter.ManualControl = m_check_manual_control;
        }
      }

      if (memberName.CompareTo("Altitude") == 0)
      {
        using (base.NewUndoHelper("Set sun altitude"))
        {
          // Only altitude changed, so the current azimuth is taken from the reader to keep the
          // position pair intact.
          SunWriter.SetPosition(SunReader.Azimuth, m_altitude);
        }
      }

      if (memberName.CompareTo("Azimuth") == 0)
      {
        using (base.NewUndoHelper("Set sun azimuth"))
        {
          // Only azimuth changed, so the current altitude is taken from the reader.
          SunWriter.SetPosition(m_azimuth, SunReader.Altitude);
        }
      }

      if (memberName.CompareTo("DateTimeValue") == 0)
      {
        using (base.NewUndoHelper("Set sun datetime"))
        {
          // Converts the local time to UTC by subtracting the zone offset and, when enabled, the
          // daylight-saving minutes. Example: TimeZone 2.0, daylight saving on with 60 minutes
          // gives 60 + 120 = 180 minutes, so 14:00 local becomes 11:00 UTC. The cast truncates
          // fractional minutes of the zone offset.
          var dt = DateTimeValue;
          if (DaylightSaving)
          {
            dt = dt.Subtract(new TimeSpan(0, DaylightSavingMins + (int)(TimeZone * 60), 0));
          }
          else
          {
            dt = dt.Subtract(new TimeSpan(0, (int)(TimeZone * 60), 0));
          }

          // Rebuilding the DateTime from its parts drops milliseconds and the original Kind before
          // it is stored as UTC.
          SunWriter.SetDateTime(new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second), DateTimeKind.Utc);

        }
      }

      if (memberName.CompareTo("DateTimeUTCValue") == 0)
      {
        using (base.NewUndoHelper("Set sun datetime"))
        {
          var dt = DateTimeUTCValue;


          // The UTC value is stored as is, apart from dropping sub-second precision.
          SunWriter.SetDateTime(new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second), DateTimeKind.Utc);
        }
      }

      if (memberName.CompareTo("DaylightSaving") == 0)
      {
        using (base.NewUndoHelper("Set sun daylight on/off"))
        {
          SunWriter.DaylightSaving = m_daylight_saving;
        }
      }
      if (memberName.CompareTo("DaylightSavingMins") == 0)
      {
        using (base.NewUndoHelper("Set sun daylight mins"))
        {
          // Stores the user's minutes only when daylight saving is on; otherwise 60 is written.
          if (DaylightSaving)
          {
            SunWriter.DaylightSavingMinutes = m_daylight_saving_mins;
          }
          else
          {
            SunWriter.DaylightSavingMinutes = 60;
          }
        }
      }


      if (memberName.CompareTo("Latitude") == 0)
      {
        using (base.NewUndoHelper("Set sun location latitude "))
        {
          // A latitude edit recomputes the position from the current local date-time and the
          // reader's longitude.
          SunWriter.SetPosition(SunReader.GetDateTime(DateTimeKind.Local), m_latitude, SunReader.Longitude);
        }
      }

      if (memberName.CompareTo("Longitude") == 0)
      {
        using (base.NewUndoHelper("Set sun location longitude "))
        {
          // A longitude edit uses the current local date-time and the reader's latitude.
          SunWriter.SetPosition(SunReader.GetDateTime(DateTimeKind.Local), SunReader.Latitude, m_longitude);
        }
      }

      if (memberName.CompareTo("TimeZone") == 0)
      {
        using (base.NewUndoHelper("Set sun location timezone "))
        {
          SunWriter.TimeZone = m_timezone;
        }
      }

      // Runs once for each change that is not suppressed, after the matching write above.
      this.Commit();
    }


    #endregion
  }
}
