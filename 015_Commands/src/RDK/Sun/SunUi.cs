using Eto.Drawing;
using Eto.Forms;
using Rhino.Render;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Section showing the sun's date and time: two sliders and a picker all edit the view model's
  /// DateTimeValue, a daylight saving check and minutes spinner shift the sliders, and two buttons
  /// show the local and UTC times in formats the user cycles by clicking.
  /// </summary>
  [Guid("169DFECC-54E8-434C-B151-D78D7013E0A2")]
  public class SunDateAndTimeSection : Section
  {
    /// <summary>
    /// DisplayDataTimeLabels picks one of these four by a format index from 0 to 3. For 14:05:30 in
    /// a culture with AM/PM designators they give "2:05 PM", "2:05:30 PM", "14:05" and "14:05:30".
    /// </summary>
    private const string tszFormat12 = "h:mm tt";   // 12 hour format
    private const string tszFormat12s = "h:mm:ss tt"; // 12 hour format with seconds
    private const string tszFormat24 = "HH:mm";     // 24 hour format
    private const string tszFormat24s = "HH:mm:ss";   // 24 hour format with seconds

    /// <summary>
    /// The picker and both sliders are bound two-way to the same DateTimeValue, so moving one
    /// updates the others through the view model.
    /// </summary>
    DateTimePicker m_datetime_picker;
    TimeSlider m_slider_time;
    DateSlider m_slider_date;
    Button m_button_now;
    CheckBox m_check_daylight_saving;
    NumericUpDown m_edit_daylight_saving;
    Button m_bt_time_label_1;   //本地时间标签 local time
    Button m_bt_time_label_2;   //国际时间（UTC）标签 UTC
    Label m_year_label;

    public override string EnglishCaption { get { return "Date and Time"; } }
    public override string LocalCaption { get { return "Date and Time"; } }
    public override int SectionHeight { get; } = 217;
    /// <summary>
    /// m_sun_on starts false, so the section stays hidden until the view model raises a "SunOn"
    /// change that DateTimeChanged copies in.
    /// </summary>
    public override bool Hidden { get { return !m_sun_on; } }
    Label m_time_label;
    bool m_sun_on = false;

    /// <summary>
    /// Control events are attached on LoadComplete and removed on UnLoad, so the handlers are live
    /// only while the section is loaded.
    /// </summary>
    public SunDateAndTimeSection()
    {
      InitializeComponents();
      InitializeLayout();

      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    void InitializeComponents()
    {
      // Create the controls and set the labels and events.
      m_datetime_picker = new DateTimePicker { Mode = DateTimePickerMode.DateTime };

      // Create the date selection slider.
      m_slider_date = new DateSlider() { Size = new Size(100, 40) };

      // Create the time selection slider.
      m_slider_time = new TimeSlider() { Size = new Size(100, 40) };

      m_button_now = new Button() { Text = "Now", Width = 50 };

      m_check_daylight_saving = new CheckBox { Text = "Daylight saving" };
      // The arrows step by 60 within 0 to 120, giving 0, 60 or 120 minutes.
      m_edit_daylight_saving = new NumericUpDown() { MinValue = 0, MaxValue = 120, Increment = 60, DecimalPlaces = 0 };

      // 设置2个标签按钮，将时区选择分开为国际时间（UTC）和当地时间 
      m_bt_time_label_1 = new Button();
      m_bt_time_label_2 = new Button();

      m_year_label = new Label { Text = "Year:" };
      m_time_label = new Label { Text = "Time:" };
    }

    /// <summary>
    /// Rows, top to bottom: year label, the two sliders beside the Now button, the picker, the
    /// daylight row with its "mins" unit, the two time buttons, and a final row that does not
    /// scale.
    /// </summary>
    void InitializeLayout()
    {
      // Date and time.
      var dt_layout = new TableLayout()
      {
        Spacing = new Size(5, 5),
        Rows =
                {
                    new TableRow(new TableCell(m_slider_date, true)),
                    m_time_label,
                    new TableRow(new TableCell(m_slider_time, true)),
                }
      };

      var daylight_layout = new TableLayout()
      {
        Spacing = new Size(10, 10),
        Rows =
                {
                    new TableRow(m_check_daylight_saving, new TableCell(m_edit_daylight_saving, true)),
                }
      };
      var labels_layout = new TableLayout
      {
        Spacing = new Size(5, 5),
        Rows =
                  {
                      new TableRow(new TableCell(m_bt_time_label_1, true), new TableCell(m_bt_time_label_2, true))
                  }
      };

      var layout = new TableLayout
      {
        Padding = new Eto.Drawing.Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
                {
                    m_year_label,
                    new TableRow(new TableCell(dt_layout, true), new TableCell(m_button_now, false)),
                    m_datetime_picker,
                    new TableRow(daylight_layout, new Label {Text = "mins" }),
                    labels_layout,
                    new TableRow { ScaleHeight = false } // spacer
                }
      };

      Content = layout;
    }

    void OnLoadComplete(object sender, EventArgs e)
    {
      RegisterControlEvents();
    }
    void OnUnLoad(object sender, EventArgs e)
    {
      UnRegisterControlEvents();
    }

    /// <summary>
    /// Every handler added here is removed in UnRegisterControlEvents, and the slider handlers call
    /// both in pairs. Keep the two lists matched, or a handler would be left attached or added
    /// twice.
    /// </summary>
    void RegisterControlEvents()
    {
      m_slider_date.ValueChanged += OnDateSliderValueChanged;
      m_slider_time.ValueChanged += OnTimeSliderValueChanged;
      m_button_now.Click += OnNowButtonClicked;

      m_bt_time_label_1.Click += OnLabel1ButtonClicked;
      m_bt_time_label_2.Click += OnLabel2ButtonClicked;

      // Label formats live in Rhino's support options, so a change made outside this section also
      // refreshes the buttons.
      Rhino.RhinoApp.RdkGlobalSettingsChanged += RhinoApp_RdkGlobalSettingsChanged;
    }

    void UnRegisterControlEvents()
    {
      m_slider_date.ValueChanged -= OnDateSliderValueChanged;
      m_slider_time.ValueChanged -= OnTimeSliderValueChanged;
      m_button_now.Click -= OnNowButtonClicked;

      m_bt_time_label_1.Click -= OnLabel1ButtonClicked;
      m_bt_time_label_2.Click -= OnLabel2ButtonClicked;

      Rhino.RhinoApp.RdkGlobalSettingsChanged -= RhinoApp_RdkGlobalSettingsChanged;
    }

    /// <summary>
    /// Bindings are made here, not in the constructor, because they need the view model. Calling
    /// DisplayData after binding fills every bound control from its current values.
    /// </summary>
    public override void OnViewModelActivated(object sender, EventArgs e)
    {
      base.OnViewModelActivated(sender, e);

      // Hook up the controls to the ViewModel property using the Bind method.
      m_check_daylight_saving.Bind(m_check_daylightSavingCheck => m_check_daylightSavingCheck.Checked, ViewModel, m => m.DaylightSaving, DualBindingMode.TwoWay);
      // The picker and spinner bind through the data context; the check box and sliders bind to
      // the ViewModel object directly.
      m_datetime_picker.ValueBinding.BindDataContext<SunViewModel>(m => m.DateTimeValue, DualBindingMode.TwoWay);
      m_slider_time.Bind(m_slider_timeTime => m_slider_timeTime.DateTime, ViewModel, m => m.DateTimeValue, DualBindingMode.TwoWay);
      m_slider_date.Bind(m_slider_dateDate => m_slider_dateDate.DateTime, ViewModel, m => m.DateTimeValue, DualBindingMode.TwoWay);
      m_edit_daylight_saving.ValueBinding.BindDataContext<SunViewModel>(m => m.DaylightSavingMins, DualBindingMode.TwoWay);

      ViewModel.PropertyChanged += DateTimeChanged;

      // Tell the view model to show all its shiny data.
      ViewModel.DisplayData();
      // The buttons are not bound, so they are filled by hand once the view model data is shown.
      DisplayDataTimeLabels();
    }

    /// <summary>
    /// The three tests are independent, so one name can match only one branch, and names matching
    /// none are ignored.
    /// </summary>
    void DateTimeChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName.CompareTo("DateTimeValue") == 0 || e.PropertyName.CompareTo("DateTimeUTCValue") == 0)
      {
        DisplayDataTimeLabels();
      }
      if (e.PropertyName.CompareTo("SunOn") == 0)
      {
        m_sun_on = ViewModel.SunOn;
      }
      if (e.PropertyName.CompareTo("DaylightSaving") == 0 || e.PropertyName.CompareTo("DaylightSavingMins") == 0)
      {
        // The sliders get the stored minutes only while the box is checked. With minutes 60,
        // checked gives a shift of 60 and unchecked gives 0, whatever is stored.
        int daylight = 0;
        // Checked is a nullable bool, so an indeterminate (null) state counts as unchecked.
        if (m_check_daylight_saving.Checked == true && m_check_daylight_saving.Checked != null)
        {
          daylight = ViewModel.DaylightSavingMins;
        }
        m_slider_time.SetDaylight(daylight);
        m_slider_date.SetDaylight(daylight);
      }
    }

    /// <summary>
    /// Enables or disables the user interface based on property values.
    /// </summary>
    public override void EnableDisableControls()
    {
     
    }

    /// <summary>
    /// Called if the user moved the date slider.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnDateSliderValueChanged(object sender, EventArgs e)
    {
      // All handlers are detached while writing, so a ValueChanged raised as the new value flows
      // back through the two-way bindings cannot call this handler again. The global settings
      // handler is detached and reattached with them.
      UnRegisterControlEvents();
      ViewModel.DateTimeValue = m_slider_date.DateTime;
      RegisterControlEvents();
    }

    /// <summary>
    /// Called if the user moved the time slider.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnTimeSliderValueChanged(object sender, EventArgs e)
    {
      // Same guard as the date slider: detach, write, reattach.
      UnRegisterControlEvents();
      ViewModel.DateTimeValue = m_slider_time.DateTime;
      RegisterControlEvents();
    }

    /// <summary>
    /// Called when the user pressed the 'now' button.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnNowButtonClicked(object sender, EventArgs e)
    {
      // DateTime.Now already has Local kind, so ToLocalTime returns it unchanged. The assignment
      // reaches the sliders and picker through the bindings and the buttons through
      // DateTimeChanged.
      ViewModel.DateTimeValue = DateTime.Now.ToLocalTime();
    }

    private void OnLabel1ButtonClicked(object sender, EventArgs e)
    {
      int loc_label_format;
      // The index wraps modulo 4: 0→1→2→3→0, so a click at 3 returns to the "h:mm tt" format.
      loc_label_format = (int)Rhino.Render.SupportOptions.LabelFormatLoc();
      loc_label_format = (loc_label_format + 1) % 4;
      Rhino.Render.SupportOptions.SetLabelFormatLoc(loc_label_format);

      DisplayDataTimeLabels();
    }

    private void OnLabel2ButtonClicked(object sender, EventArgs e)
    {
      // Cycles the UTC format on its own; the local format is unaffected.
      int utc_label_format;
      utc_label_format = (int)Rhino.Render.SupportOptions.LabelFormatUtc();
      utc_label_format = (utc_label_format + 1) % 4;
      Rhino.Render.SupportOptions.SetLabelFormatUtc(utc_label_format);

      DisplayDataTimeLabels();
    }

    /// <summary>
    /// Each button's format comes from its own stored index. An index outside 0 to 3 matches no
    /// case: the local label then formats with an empty string, which DateTime.ToString treats as
    /// the general format, and the UTC label reuses the format the first switch chose.
    /// </summary>
    private void DisplayDataTimeLabels()  //设置标签按钮显示
    {
      string format_string = "";
      DateTime dtnow;
      string time_string, bt_label;
      int loc_label_format = Rhino.Render.SupportOptions.LabelFormatLoc();
      switch (loc_label_format)
      {
        case 0:
          format_string = tszFormat12;
          break;
        case 1:
          format_string = tszFormat12s;
          break;
        case 2:
          format_string = tszFormat24;
          break;
        case 3:
          format_string = tszFormat24s;
          break;
      }
      dtnow = ViewModel.DateTimeValue;
      time_string = dtnow.ToString(format_string);
      // With DateTimeValue 14:05:30 and local index 2, the first button reads "Local: 14:05".
      bt_label = string.Format("Local: {0}", time_string);
      m_bt_time_label_1.Text = bt_label;

      switch (Rhino.Render.SupportOptions.LabelFormatUtc())
      {
        case 0:
          format_string = tszFormat12;
          break;
        case 1:
          format_string = tszFormat12s;
          break;
        case 2:
          format_string = tszFormat24;
          break;
        case 3:
          format_string = tszFormat24s;
          break;
      }
      // The UTC time is read from the view model as it is, not computed here from the local time.
      dtnow = ViewModel.DateTimeUTCValue;
      time_string = dtnow.ToString(format_string);
      bt_label = string.Format("UTC: {0}", time_string);
      m_bt_time_label_2.Text = bt_label;
    }

    /// <summary>
    /// Raised for RDK global setting changes, including the label formats written by the button
    /// handlers.
    /// </summary>
    private void RhinoApp_RdkGlobalSettingsChanged(object sender, EventArgs e)
    {
      DisplayDataTimeLabels();
    }
  }


  /// <summary>
  /// Section choosing the sun's location. The map, the city list with its search box, the latitude
  /// and longitude editors and the time zone combo each write Latitude, Longitude and TimeZone to
  /// the view model, and ViewModelDataChanged moves the other controls to match.
  /// </summary>
  [Guid("0339F4CF-EBFA-4DC6-B8DF-37ACB6DD7404")]
  public class SunLocationSection : Section
  {
    enum Sender
    {
      none,
      display_data,
      map,
      edit,
      list,
      find,
      client
    }

    MapControl m_map_world;
    Button m_bt_here;
    /// <summary>
    /// Latitude spans -90 to 90 and longitude -180 to 180, each with one decimal place.
    /// </summary>
    NumericUpDown m_edit_latitude, m_edit_longitude;
    ComboBox m_combobox_timezone;
    ListControl m_list_cities;
    TextBox m_edit_city_filter;

    public override string EnglishCaption { get { return "Location"; } }
    public override string LocalCaption { get { return "Location"; } }
    public override int SectionHeight { get; } = 459;
    public override bool Hidden { get { return !m_sun_on; } }
    bool m_sun_on = false;
    /// <summary>
    /// Lowercased with leading spaces trimmed; when empty, BuildCityList keeps every city.
    /// </summary>
    string m_filter_city = "";

    public SunLocationSection()
    {
      InitializeComponents();
      InitializeLayout();

      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    void InitializeComponents()
    {
      // Create the controls and set the labels and events.
      m_edit_latitude = new NumericUpDown()
      {
        MinValue = -90,
        MaxValue = +90,
        DecimalPlaces = 1,
        Increment = 1,
      };
      m_edit_longitude = new NumericUpDown()
      {
        MinValue = -180,
        MaxValue = +180,
        DecimalPlaces = 1,
        Increment = 1,
      };

      m_map_world = new MapControl {Size = new Size(350, 210)};
      m_bt_here = new Button { Text = "Here", Width = 50 };

      m_edit_city_filter = new TextBox();
      m_list_cities = new ListBox { Size = new Size(150, 100) };

      m_combobox_timezone = new ComboBox();

      // Runs while the filter is still empty, so the list starts with all cities. It needs
      // m_list_cities to exist first.
      BuildCityList();
      PopulateTimeZones();
    }

    void InitializeLayout()
    {
      var cities_layout = new TableLayout()
      {
        Spacing = new Size(10, 10),
        Rows =
                {
                    // city list and button
                    new TableRow { Cells = {new TableCell(m_list_cities, true), new TableCell(m_bt_here, false)} },
                }
      };

      var search_layout = new TableLayout()
      {
        Rows =
                {
                    new TableRow
                    {
                        Cells=
                        {
                            new TableCell("Search: ", false),
                            m_edit_city_filter,
                         }
                    }
                }
      };
      var edit_layout = new TableLayout
      {
        Spacing = new Size(10, 10),
        Rows =
                {
                    new TableRow
                    {
                        Cells=
                        {
                            new TableCell("Lat: ", true),
                            new TableCell(m_edit_latitude, true),
                            new TableCell("Long: ", true),
                            new TableCell(m_edit_longitude, true),
                         }
                    }
                }
      };
      // Rows: map, credit line, city list with the Here button, search box, latitude and longitude
      // editors, then the time zone combo.
      var layout = new TableLayout
      {
        Padding = new Eto.Drawing.Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
                {
                    m_map_world,
                    new Label {Text = "Map images courtesy of NASA Goddard Space Flight Center (http://visibleearth.nasa.gov/)" },
                    cities_layout,
                    search_layout,   //搜索框 
                    edit_layout,
                    "Time zone:",
                    m_combobox_timezone,
                    null
                }
      };
      Content = layout;
    }

    void OnLoadComplete(object sender, EventArgs e)
    {
      RegisterControlEvents();
    }
    void OnUnLoad(object sender, EventArgs e)
    {
      UnRegisterControlEvents();
    }

    /// <summary>
    /// The combo is watched through TextChanged. SelectTimeZoneInCombo detaches this same event
    /// while it changes the selection.
    /// </summary>
    void RegisterControlEvents()
    {
      m_edit_city_filter.TextChanged += OnCityFilterChanged;
      m_bt_here.Click += OnHereButtonClicked;
      m_map_world.ValueChanged += OnMapLocationChanged;
      m_list_cities.SelectedIndexChanged += OnCityListChanged;
      m_combobox_timezone.TextChanged += OnTimeZoneChanged;
    }

    void UnRegisterControlEvents()
    {
      m_edit_city_filter.TextChanged -= OnCityFilterChanged;
      m_bt_here.Click -= OnHereButtonClicked;
      m_map_world.ValueChanged -= OnMapLocationChanged;
      m_list_cities.SelectedIndexChanged -= OnCityListChanged;
      m_combobox_timezone.TextChanged -= OnTimeZoneChanged;
    }

    /// <summary>
    /// The map's latitude and longitude are bound two-way to the view model. It also gets the date,
    /// zone and daylight settings, which are kept current from ViewModelDataChanged.
    /// </summary>
    public override void OnViewModelActivated(object sender, EventArgs e)
    {
      base.OnViewModelActivated(sender, e);

      // Hook up the controls to the ViewModel property using the Bind method.
      m_map_world.Bind(m_map_worldLatitude => m_map_worldLatitude.Latitude, ViewModel, m => m.Latitude, DualBindingMode.TwoWay);
      m_map_world.Bind(m_map_worldLongitude => m_map_worldLongitude.Longitude, ViewModel, m => m.Longitude, DualBindingMode.TwoWay);

      m_map_world.DayNightDisplay = true;

      m_edit_latitude.ValueBinding.BindDataContext<SunViewModel>(m => m.Latitude, DualBindingMode.TwoWay);
      m_edit_longitude.ValueBinding.BindDataContext<SunViewModel>(m => m.Longitude, DualBindingMode.TwoWay);

      ViewModel.PropertyChanged += ViewModelDataChanged;

      // Tell the view model to show all its shiny data.
      ViewModel.DisplayData();

      // And tell the map control what time it is now.
      m_map_world.SetTimeInfo(ViewModel.DateTimeValue, ViewModel.TimeZone, ViewModel.DaylightSavingMins, ViewModel.DaylightSaving);

      SelectTimeZoneInCombo(ViewModel.TimeZone);
    }

    /// <summary>
    /// A "TimeZone" change matches two branches: the combo is reselected and the map's time info is
    /// refreshed.
    /// </summary>
    void ViewModelDataChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName.CompareTo("TimeZone") == 0)
      {
        SelectTimeZoneInCombo(ViewModel.TimeZone);
      }
      if (e.PropertyName.CompareTo("Longitude") == 0 || e.PropertyName.CompareTo("Latitude") == 0)
      {
        // Any latitude or longitude change moves the list selection, the map marker and the time
        // zone to the nearest city, so the zone follows the location. The view model's zone is
        // written by the user's picks of a place, once both coordinates are stored.
        City city = City.FindNearest(ViewModel.Latitude, ViewModel.Longitude);
        // The city that is selected and marked is the nearest known city, not the exact point. If
        // the search filter has hidden that city, the list selection does not change.
        SelectCityInList(city);
        m_map_world.SetNearest(city.Latitude, city.Longitude);
        SelectTimeZoneInCombo(city.TimeZone);
      }
      if (e.PropertyName.CompareTo("DateTimeValue") == 0 || e.PropertyName.CompareTo("DaylightSavingMins") == 0 || e.PropertyName.CompareTo("DaylightSaving") == 0 || e.PropertyName.CompareTo("TimeZone") == 0)
      {
        // The map's Julian day is updated along with its time info for any change to date,
        // daylight saving or zone.
        m_map_world.JulianDay = ViewModel.JulianDay;
        m_map_world.SetTimeInfo(ViewModel.DateTimeValue, ViewModel.TimeZone, ViewModel.DaylightSavingMins, ViewModel.DaylightSaving);
      }
      if (e.PropertyName.CompareTo("SunOn") == 0)
      {
        m_sun_on = ViewModel.SunOn;
      }
    }

    /// <summary>
    /// Enables or disables the user interface based on property values.
    /// </summary>
    public override void EnableDisableControls()
    {
    }

    /// <summary>
    /// Item i holds zone i, with Key i, and the list is never sorted. SelectTimeZoneInCombo and
    /// OnTimeZoneChanged both rely on the combo index equalling the TimeZoneAt index.
    /// </summary>
    void PopulateTimeZones()
    {
      for(int i=0;i<Rhino.Render.TimeZone.TimeZones();i++)
      {
        var timezone = Rhino.Render.TimeZone.TimeZoneAt(i);
        m_combobox_timezone.Items.Add(new ListItem() {Key = i.ToString(), Text = timezone.Name});
      }
    }
    /// <summary>
    /// Sorting reorders the items, so each Key keeps the city's index in Rhino's list. Every lookup
    /// goes through that Key rather than the list position.
    /// </summary>
    void BuildCityList()
    {
      m_list_cities.Items.Clear();
      for (int i = 0; i < Rhino.Render.City.Cities(); i++)
      {
        var city = Rhino.Render.City.CityAt(i);
        string s = city.Name.ToLower();
        // Matching is a substring test on the lowercased name, against a filter that is already
        // lowercase.
        if ((m_filter_city.Length == 0) || s.Contains(m_filter_city))
        {
          m_list_cities.Items.Add(new ListItem() { Key = i.ToString(), Text = city.Name });
        }
      }
      // Sorted by display name, ignoring case and using the current culture.
      m_list_cities.Items.Sort((x, y) => string.Compare(x.Text, y.Text, StringComparison.CurrentCultureIgnoreCase));
    }
    /// <summary>
    /// The search returns early when the selected zone already matches, to three digits, as
    /// Utilities.Equals3DigitPrecision reports. Otherwise it selects the first zone within 0.0001
    /// hours, so 5.5 selects a zone whose Hours is 5.5. With no match the selection is left as it
    /// was.
    /// </summary>
    void SelectTimeZoneInCombo(double dHours)
    {
      if (Utilities.Equals3DigitPrecision(dHours, Rhino.Render.TimeZone.TimeZoneAt(m_combobox_timezone.SelectedIndex).Hours))
        return;
      for (int i = 0; i < m_combobox_timezone.Items.Count; i++)
      {
        var zone = Rhino.Render.TimeZone.TimeZoneAt(i);
        if (Math.Abs(zone.Hours - dHours) < 0.0001)
        {
          // Detaching TextChanged stops this programmatic selection from running OnTimeZoneChanged
          // and writing the zone back to the view model.
          m_combobox_timezone.TextChanged -= OnTimeZoneChanged;
          m_combobox_timezone.SelectedIndex = i;
          m_combobox_timezone.TextChanged += OnTimeZoneChanged;
          return;
        }
      }
    }
    /// <summary>
    /// Cities are matched by name through each item's Key. The first item with an equal name is
    /// selected, with its handler detached so the selection does not write that city's coordinates
    /// back.
    /// </summary>
    void SelectCityInList(City city)
    {
      for (int i = 0; i < m_list_cities.Items.Count; i++)
      {
        var item = m_list_cities.Items[i];
        var test_city = Rhino.Render.City.CityAt(Convert.ToInt32(item.Key));
        if (test_city.Name.CompareTo(city.Name) == 0)
        {
          m_list_cities.SelectedIndexChanged -= OnCityListChanged;
          m_list_cities.SelectedIndex = i;
          m_list_cities.SelectedIndexChanged += OnCityListChanged;
          return;
        }
      }
    }
    /// <summary>
    /// SelectedIndex is -1 when nothing is selected, and that case is ignored.
    /// </summary>
    void OnCityListChanged(object sender, EventArgs e)
    {
      int selected_item = m_list_cities.SelectedIndex;
      if (selected_item < 0)
        return;

      var item = m_list_cities.Items[selected_item];
      var city = Rhino.Render.City.CityAt(Convert.ToInt32((item.Key)));
      // Each assignment can raise PropertyChanged, so ViewModelDataChanged runs after the
      // longitude and again after the latitude, moving the list, map and combo to the nearest
      // city.
      ViewModel.Longitude = city.Longitude;
      ViewModel.Latitude = city.Latitude;
      ViewModel.TimeZone = city.TimeZone;
    }
    void OnTimeZoneChanged(object sender, EventArgs e)
    {
      // k indexes TimeZoneAt directly because PopulateTimeZones added the zones in order.
      var k = m_combobox_timezone.SelectedIndex;
      if (k < 0)
        return;
      var item = Rhino.Render.TimeZone.TimeZoneAt(k);
      ViewModel.TimeZone = item.Hours;
    }
    void OnMapLocationChanged(object sender, EventArgs e)
    {
      ViewModel.Longitude = m_map_world.Longitude;
      ViewModel.Latitude = m_map_world.Latitude;
      // The zone is taken from the nearest city to the new point, not from the combo.
      ViewModel.TimeZone = City.FindNearest(ViewModel.Latitude, ViewModel.Longitude).TimeZone;
    }
    void OnHereButtonClicked(object sender, EventArgs e)
    {
      double latitude, longitude;
      // Rhino.Render.Sun.Here returns the coordinates through its out parameters.
      Rhino.Render.Sun.Here(out latitude, out longitude);
      ViewModel.Longitude = longitude;
      ViewModel.Latitude = latitude;
      ViewModel.TimeZone = City.FindNearest(ViewModel.Latitude, ViewModel.Longitude).TimeZone;
    }

    /// <summary>
    /// Changing the search text also moves the location. An empty result list changes nothing, and
    /// an empty filter snaps to the city nearest the map's current point. Otherwise the first city
    /// in the sorted, filtered list is chosen, and the zone then follows the nearest city to the
    /// new coordinates.
    /// </summary>
    void OnCityFilterChanged(object sender, EventArgs e)
    {
      // Only leading spaces are trimmed, so " Ab " becomes "ab " and the trailing space must match
      // too.
      m_filter_city = m_edit_city_filter.Text.TrimStart();
      m_filter_city = m_filter_city.ToLower();
      BuildCityList();
      if (m_list_cities.Items.Count <= 0)
      {
        return;
      }
      if (m_filter_city.Length == 0)
      {
        var nearest = Rhino.Render.City.FindNearest(m_map_world.Latitude, m_map_world.Longitude);
        ViewModel.Longitude = nearest.Longitude;
        ViewModel.Latitude = nearest.Latitude;
      }
      else
      {
        // Items[0] is the first name alphabetically among the matching cities, since BuildCityList
        // sorts after filtering.
        var city = Rhino.Render.City.CityAt(Convert.ToInt32(m_list_cities.Items[0].Key));
        ViewModel.Longitude = city.Longitude;
        ViewModel.Latitude = city.Latitude;
      }
      ViewModel.TimeZone = City.FindNearest(ViewModel.Latitude, ViewModel.Longitude).TimeZone;
    }
  }
}
