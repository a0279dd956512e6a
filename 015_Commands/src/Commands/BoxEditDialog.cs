/*
 * Builds a Rhino side panel for editing the size, scale, position and rotation of the selected
 * objects by typing values, with options for a uniform axis, the pivot, the CPlane, per-object
 * transforms and copying. The constructor creates a BoxEditViewModel for one document and makes it
 * the DataContext, so most fields and option controls bind to its properties. The panel shown,
 * hidden and closing events hook and unhook the view model's events and drawing, and closing also
 * saves which sections are expanded. Each of the four Calculate methods reads the fields and turns
 * a box point list into a Transform, returning identity when nothing would change; the size and
 * scale methods also write each other's fields. UpdateDialogControls refills every field after the
 * selection changes, and Apply passes the copy options to the view model's TransformObjects.
 */
using System;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using Rhino.Collections;
using Rhino.Geometry;
using Rhino.UI;
using Rhino.UI.Controls;

namespace Commands.Commands
{
  /// <summary>
  /// PanelId returns typeof(BoxEditDialog).GUID, so this attribute value is the identity under
  /// which the panel is known.
  /// </summary>
  [System.Runtime.InteropServices.Guid("14F035DC-C7E5-4EA5-BFAF-891CADF90BD0")]
  public class BoxEditDialog : Panel, IPanel, IHelp
  {
    /// <summary>
    /// Localized captions built once per panel; the X, Y and Z captions are reused as row labels in
    /// every section and as the items of the uniform-axis list.
    /// </summary>
    private readonly string m_x_string = Localization.LocalizeString("X", 845);
    private readonly string m_y_string = Localization.LocalizeString("Y", 846);
    private readonly string m_z_string = Localization.LocalizeString("Z", 847);
    private readonly string m_uniform_string = Localization.LocalizeString("Uniform", 848);
    private readonly string m_increment_string = Localization.LocalizeString("Increment", 849);
    private readonly string m_min_string = Localization.LocalizeString("Min", 850);
    private readonly string m_cen_string = Localization.LocalizeString("Cen", 851);
    private readonly string m_max_string = Localization.LocalizeString("Max", 852);

    /// <summary>
    /// Shows how many objects are selected; UpdateDialogControls rewrites its text from
    /// ViewModel.ListCount.
    /// </summary>
    private readonly Label m_sel_obj_ct;
    private readonly Button m_apply_button;
    private readonly Button m_reset_button;

    private readonly Expander m_size_expander;
    /// <summary>
    /// The twelve numeric fields are internal and not readonly, unlike the other controls; each one
    /// is bound to a view model property in the constructor and read by the Calculate methods.
    /// </summary>
    internal BoxEditNumericUpDown SizeX;
    internal BoxEditNumericUpDown SizeY;
    internal BoxEditNumericUpDown SizeZ;
    /// <summary>
    /// When checked, only the field picked by m_uniform_constraint stays enabled, and
    /// CalculateSizeTransform uses that axis's factor for all three axes.
    /// </summary>
    private readonly CheckBox m_size_lock;

    private readonly Expander m_scale_expander;
    internal BoxEditNumericUpDown ScaleX;
    internal BoxEditNumericUpDown ScaleY;
    internal BoxEditNumericUpDown ScaleZ;
    private readonly CheckBox m_scale_lock;

    private readonly Expander m_position_expander;
    internal BoxEditNumericUpDown MoveX;
    internal BoxEditNumericUpDown MoveY;
    internal BoxEditNumericUpDown MoveZ;
    private readonly CheckBox m_move_lock;

    private readonly Expander m_rotation_expander;
    internal BoxEditNumericUpDown RotX;
    internal BoxEditNumericUpDown RotY;
    internal BoxEditNumericUpDown RotZ;
    private readonly CheckBox m_rot_lock;

    private readonly Expander m_options_expander;
    /// <summary>
    /// Its item indexes 0, 1 and 2 mean X, Y and Z, matching the switch cases in the lock handlers
    /// and Calculate methods; all four lock check boxes share it.
    /// </summary>
    private readonly RadioButtonList m_uniform_constraint;
    /// <summary>
    /// Item order fixes the PivotMode values: 0 bounding boxes, 1 gumball, 2 block insertion
    /// points; UpdateDialogControls tests for 1 and 2.
    /// </summary>
    private readonly RadioButtonList m_r_pivot_mode;
    private readonly GroupBox m_pivots;
    private readonly RadioButtonList m_r_pivot_x;
    private readonly RadioButtonList m_r_pivot_y;
    private readonly RadioButtonList m_r_pivot_z;
    /// <summary>
    /// Not bound like the other options; it is filled from ViewModel.CPlaneMode once and written
    /// back by OnCPlaneChange.
    /// </summary>
    private readonly RadioButtonList m_r_cplane;
    private readonly CheckBox m_chk_local;
    private readonly CheckBox m_chk_show;
    private readonly CheckBox m_chk_copy;
    private readonly CheckBox m_chk_selcopy;

    /// <summary>
    /// Same value as the Guid attribute on the class, read through reflection.
    /// </summary>
    public static Guid PanelId => typeof(BoxEditDialog).GUID;

    /// <summary>
    /// Created once in the constructor and used as the DataContext for all bindings.
    /// </summary>
    private BoxEditViewModel ViewModel { get; }

    #region construction/destruction

    /// <summary>
    /// Builds five expander sections, an object count label and an Apply/Reset row; the
    /// documentSerialNumber is handed to the view model and later compared in PanelShown.
    /// </summary>
    public BoxEditDialog(uint documentSerialNumber)
    {
      // Running UpdateControls after load sets whether the uniform-axis list is enabled from the
      // lock boxes and asks the view model for a deferred refresh.
      MinimumSize = new Size(200, 300);
      LoadComplete += (sender, e) => UpdateControls();

      // The view model must exist before any control is built, because expander states and
      // increment values are read from it and every BindDataContext call resolves against
      // DataContext.
      ViewModel = new BoxEditViewModel(this, documentSerialNumber);
      DataContext = ViewModel;

        #region Size Panel
        m_size_expander = new Expander
        {
            Header = Localization.LocalizeString("Size", 853),
            Expanded = ViewModel.GetSetting("SizeExpanded", true),
        };

        // The increment spinner has several ValueChanged handlers: one stores the value in the
        // view model and one per axis copies it into that field's Increment, so a single change
        // steps all three fields by the same amount.
        var e_size_inc = new NumericUpDownByOrderOfMagnitude { TabIndex = 5 };
        e_size_inc.SetBaseValue(ViewModel.SizeIncrement);
        e_size_inc.ValueChanged += (sender, args) =>
        {
            ViewModel.SizeIncrement = e_size_inc.Value;
        };
        e_size_inc.Width = 70;

        SizeX = new BoxEditNumericUpDown { TabIndex = 1 };
        SizeX.ValueBinding.BindDataContext((BoxEditViewModel m) => m.SizeX);
        // Keeps SizeX stepping by the shared increment; SizeY and SizeZ get the same handler
        // below.
        e_size_inc.ValueChanged += (sender, args) =>
        {
            SizeX.Increment = e_size_inc.Value;
        };

        SizeY = new BoxEditNumericUpDown { TabIndex = 2 };
        SizeY.ValueBinding.BindDataContext((BoxEditViewModel m) => m.SizeY);
        e_size_inc.ValueChanged += (sender, args) =>
        {
            SizeY.Increment = e_size_inc.Value;
        };

        SizeZ = new BoxEditNumericUpDown { TabIndex = 3 };
        SizeZ.ValueBinding.BindDataContext((BoxEditViewModel m) => m.SizeZ);
        e_size_inc.ValueChanged += (sender, args) =>
        {
            SizeZ.Increment = e_size_inc.Value;
        };

        m_size_lock = new CheckBox 
        { 
            Text = m_uniform_string, 
            TabIndex = 4 
        };
        m_size_lock.CheckedChanged += (sender, e) => OnSizeLockChange();

        // panelPadding is 5 by 5, rowSpacing is 15 wide and 5 tall, and layoutPadding is 5 on
        // every side; the same values are reused by every section.
        var panelPadding = new Size(5, 5);
        var rowSpacing = new Size(15, panelPadding.Width);
        var layoutPadding = new Padding(panelPadding.Width);

        var size_stack = new TableLayout { Spacing = panelPadding };
        // Three rows of the form label, field, extra cell: the X row holds the Uniform box, the Y
        // row the Increment caption and the Z row the increment spinner, a layout repeated in each
        // of the other numeric sections.
        size_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_x_string, VerticalAlignment = VerticalAlignment.Top }), SizeX, m_size_lock));
        size_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_y_string }), SizeY, new TableCell(new Label { Text = m_increment_string, VerticalAlignment = VerticalAlignment.Center })));
        size_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_z_string }), SizeZ, e_size_inc, null));
        
        m_size_expander.Content = size_stack;

        #endregion Size Panel

        #region Scale Panel

        // Same layout as the size section; these fields hold scale factors rather than lengths.
        m_scale_expander = new Expander
        {
            Header = Localization.LocalizeString("Scale", 854),
            Expanded = ViewModel.GetSetting("ScaleExpanded", true),
        };

        // The scale spinner sets the step for ScaleX, ScaleY and ScaleZ and stores it as
        // ViewModel.ScaleIncrement.
        var e_scale_inc = new NumericUpDownByOrderOfMagnitude { TabIndex = 5 };
        e_scale_inc.SetBaseValue(ViewModel.ScaleIncrement);
        e_scale_inc.ValueChanged += (sender, args) =>
        {
            ViewModel.ScaleIncrement = e_scale_inc.Value;
        };
        e_scale_inc.Width = 70;

        ScaleX = new BoxEditNumericUpDown { TabIndex = 1 };
        ScaleX.ValueBinding.BindDataContext((BoxEditViewModel m) => m.ScaleX);
        e_scale_inc.ValueChanged += (sender, args) =>
        {
            ScaleX.Increment = e_scale_inc.Value;
        };

        ScaleY = new BoxEditNumericUpDown { TabIndex = 2 };
        ScaleY.ValueBinding.BindDataContext((BoxEditViewModel m) => m.ScaleY);
        e_scale_inc.ValueChanged += (sender, args) =>
        {
            ScaleY.Increment = e_scale_inc.Value;
        };

        ScaleZ = new BoxEditNumericUpDown { TabIndex = 3 };
        ScaleZ.ValueBinding.BindDataContext((BoxEditViewModel m) => m.ScaleZ);
        e_scale_inc.ValueChanged += (sender, args) =>
        {
            ScaleZ.Increment = e_scale_inc.Value;
        };

        m_scale_lock = new CheckBox 
        { 
            Text = m_uniform_string, 
            TabIndex = 4 
        };
        m_scale_lock.CheckedChanged += (sender, e) => OnScaleLockChange();

        var scale_stack = new TableLayout { Spacing = panelPadding };
        scale_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_x_string }), ScaleX, m_scale_lock));
        scale_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_y_string }), ScaleY, new TableCell(new Label { Text = m_increment_string, VerticalAlignment = VerticalAlignment.Center })));
        scale_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_z_string }), ScaleZ, e_scale_inc, null));

        m_scale_expander.Content = scale_stack;

        #endregion Scale Panel

        #region Position Panel

        // Same layout again, bound to PositionX, PositionY and PositionZ.
        m_position_expander = new Expander
        {
            Header = Localization.LocalizeString("Position", 855),
            Expanded = ViewModel.GetSetting("PositionExpanded", true),
        };

        var e_move_inc = new NumericUpDownByOrderOfMagnitude { TabIndex = 5 };
        e_move_inc.SetBaseValue(ViewModel.PositionIncrement);
        e_move_inc.ValueChanged += (sender, args) =>
        {
            ViewModel.PositionIncrement = e_move_inc.Value;
        };
        e_move_inc.Width = 70;

        MoveX = new BoxEditNumericUpDown { TabIndex = 1 };
        MoveX.ValueBinding.BindDataContext((BoxEditViewModel m) => m.PositionX);
        e_move_inc.ValueChanged += (sender, args) =>
        {
            MoveX.Increment = e_move_inc.Value;
        };

        MoveY = new BoxEditNumericUpDown { TabIndex = 2 };
        MoveY.ValueBinding.BindDataContext((BoxEditViewModel m) => m.PositionY);
        e_move_inc.ValueChanged += (sender, args) =>
        {
            MoveY.Increment = e_move_inc.Value;
        };

        MoveZ = new BoxEditNumericUpDown { TabIndex = 3 };
        MoveZ.ValueBinding.BindDataContext((BoxEditViewModel m) => m.PositionZ);
        e_move_inc.ValueChanged += (sender, args) =>
        {
            MoveZ.Increment = e_move_inc.Value;
        };

        m_move_lock = new CheckBox 
        { 
          Text = m_uniform_string,
          TabIndex = 4 
        };
        m_move_lock.CheckedChanged += (sender, e) => OnMoveLockChange();

        var move_stack = new TableLayout { Spacing = panelPadding };
        move_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_x_string }), MoveX, m_move_lock));
        move_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_y_string }), MoveY, new TableCell(new Label { Text = m_increment_string, VerticalAlignment = VerticalAlignment.Center })));
        move_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_z_string }), MoveZ, e_move_inc, null));

        m_position_expander.Content = move_stack;

        #endregion Position Panel

        #region Rotation Panel

        // Same layout again; the fields are bound to RotationX, RotationY and RotationZ and are
        // read as degrees by CalculateRotateTransform.
        m_rotation_expander = new Expander
        {
            Header = Localization.LocalizeString("Rotation", 856),
            Expanded = ViewModel.GetSetting("RotationExpanded", true),
        };

        var e_rot_inc = new NumericUpDownByOrderOfMagnitude { TabIndex = 5 };
        e_rot_inc.SetBaseValue(ViewModel.RotationIncrement);
        e_rot_inc.ValueChanged += (sender, args) =>
        {
            ViewModel.RotationIncrement = e_rot_inc.Value;
        };
        e_rot_inc.Width = 70;

        RotX = new BoxEditNumericUpDown { TabIndex = 1 };
        RotX.ValueBinding.BindDataContext((BoxEditViewModel m) => m.RotationX);
        e_rot_inc.ValueChanged += (sender, args) =>
        {
            RotX.Increment = e_rot_inc.Value;
        };

        RotY = new BoxEditNumericUpDown { TabIndex = 2 };
        RotY.ValueBinding.BindDataContext((BoxEditViewModel m) => m.RotationY);
        e_rot_inc.ValueChanged += (sender, args) =>
        {
            RotY.Increment = e_rot_inc.Value;
        };

        RotZ = new BoxEditNumericUpDown { TabIndex = 3 };
        RotZ.ValueBinding.BindDataContext((BoxEditViewModel m) => m.RotationZ);
        e_rot_inc.ValueChanged += (sender, args) =>
        {
            RotZ.Increment = e_rot_inc.Value;
        };

        m_rot_lock = new CheckBox 
        { 
          Text = m_uniform_string, 
          TabIndex = 4 
        };
        m_rot_lock.CheckedChanged += (sender, e) => OnRotationLockChange();

        var rot_stack = new TableLayout { Spacing = panelPadding };
        rot_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_x_string }), RotX, m_rot_lock));
        rot_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_y_string }), RotY, new TableCell(new Label { Text = m_increment_string, VerticalAlignment = VerticalAlignment.Center })));
        rot_stack.Rows.Add(new TableRow(new TableCell(new Label { Text = m_z_string }), RotZ, e_rot_inc, null));

        m_rotation_expander.Content = rot_stack;

        #endregion Rotation Panel

        #region Options Panel

        // Holds the uniform axis, pivot mode, per-axis pivots, CPlane choice and the check boxes
        // for local mode, bounding box display and copying.
        m_options_expander = new Expander
        {
            Header = Localization.LocalizeString("Options", 857),
            Expanded = ViewModel.GetSetting("OptionsExpanded", true),
        };

        /////////////////////////////////////////////////////////////////////
        //uniform constraint
        m_uniform_constraint = new RadioButtonList { Spacing = rowSpacing, TabIndex = 1 };
        // Adding X, Y, Z in this order makes SelectedIndex 0, 1, 2 agree with the axis cases used
        // elsewhere.
        m_uniform_constraint.Items.Add(m_x_string);
        m_uniform_constraint.Items.Add(m_y_string);
        m_uniform_constraint.Items.Add(m_z_string);
        // Changing the axis reapplies the enable pattern of every checked lock box, so the one
        // editable field moves to the new axis.
        m_uniform_constraint.SelectedIndexChanged += (sender, e) => OnUniformConstraintChange();
        m_uniform_constraint.SelectedIndexBinding.BindDataContext((BoxEditViewModel m) => m.UniformConstraint);

        var uniformConstraintLayout = new StackLayout
        {
          Padding = new Padding(panelPadding.Width, 0, 0, 0),
          Items = {new StackLayoutItem(m_uniform_constraint, false)},
          TabIndex = 1
        };

        /////////////////////////////////////////////////////////////////////
        // Pivot mode
        // This is global setting having to do with the enable/disable of the pivots
        // If Pivot mode is "Use gumball", then the pivot will track the gumball plane
        // and the pivot grouping will be ignored.
        // If Pivot mode is "Use bounding box", then the pivot grouping will be used to specify
        // the pivot. 
        m_r_pivot_mode = new RadioButtonList { Spacing = rowSpacing, Orientation = Orientation.Vertical, TabIndex = 1 };
        // Item order defines the PivotMode numbers that UpdateDialogControls checks.
        m_r_pivot_mode.Items.Add(Localization.LocalizeString("Use bounding boxes", 1397));
        m_r_pivot_mode.Items.Add(Localization.LocalizeString("Use gumball", 1302));
        m_r_pivot_mode.Items.Add(Localization.LocalizeString("Block instances use insertion points", 1398));
        m_r_pivot_mode.SelectedIndexBinding.BindDataContext((BoxEditViewModel m) => m.PivotMode);
        // A new pivot mode triggers the deferred refresh so the pivot group and local check box
        // can be re-enabled or forced.
        m_r_pivot_mode.SelectedIndexChanged += (sender, e) => UpdateControls();

        /////////////////////////////////////////////////////////////////////
        // Pivot radio buttons x
        m_r_pivot_x = new RadioButtonList { Spacing = rowSpacing, TabIndex = 1 };
        // Min, Cen and Max give index 0, 1 or 2 per axis; OnPivotChange passes all three indexes
        // to the view model at once.
        m_r_pivot_x.Items.Add(m_min_string);
        m_r_pivot_x.Items.Add(m_cen_string);
        m_r_pivot_x.Items.Add(m_max_string);
        m_r_pivot_x.SelectedIndexChanged += (sender, e) => OnPivotChange();
        m_r_pivot_x.SelectedIndexBinding.BindDataContext((BoxEditViewModel m) => m.PivotX);

        /////////////////////////////////////////////////////////////////////
        // Pivot radio buttons y
        m_r_pivot_y = new RadioButtonList { Spacing = rowSpacing, TabIndex = 2 };
        m_r_pivot_y.Items.Add(m_min_string);
        m_r_pivot_y.Items.Add(m_cen_string);
        m_r_pivot_y.Items.Add(m_max_string);
        m_r_pivot_y.SelectedIndexChanged += (sender, e) => OnPivotChange();
        m_r_pivot_y.SelectedIndexBinding.BindDataContext((BoxEditViewModel m) => m.PivotY);

        /////////////////////////////////////////////////////////////////////
        // Pivot radio buttons z
        m_r_pivot_z = new RadioButtonList { Spacing = rowSpacing, TabIndex = 3 };
        m_r_pivot_z.Items.Add(m_min_string);
        m_r_pivot_z.Items.Add(m_cen_string);
        m_r_pivot_z.Items.Add(m_max_string);
        m_r_pivot_z.SelectedIndexChanged += (sender, e) => OnPivotChange();
        m_r_pivot_z.SelectedIndexBinding.BindDataContext((BoxEditViewModel m) => m.PivotZ);

        /////////////////////////////////////////////////////////////////////
        // Pivot using the bounding box min, center, max
        var layout = new TableLayout() { Spacing = panelPadding };
        // One row per axis, each with its Min/Cen/Max list.
        layout.Rows.Add(new TableRow(new TableCell { Control = new Label { Text = m_x_string } }, m_r_pivot_x));
        layout.Rows.Add(new TableRow(new TableCell { Control = new Label { Text = m_y_string } }, m_r_pivot_y));
        layout.Rows.Add(new TableRow(new TableCell { Control = new Label { Text = m_z_string } }, m_r_pivot_z));
        // UpdateDialogControls disables this group whenever the view model reports a gumball
        // pivot.
        m_pivots = new GroupBox { Content = layout, Padding = new Padding(3, 7, 0, 0), TabIndex = 3 };

        /////////////////////////////////////////////////////////////////////
        // choose world or current CPlane
        m_r_cplane = new RadioButtonList { TabIndex = 4 };
        m_r_cplane.Items.Add(Localization.LocalizeString("Use world CPlane", 858));
        m_r_cplane.Items.Add(Localization.LocalizeString("Use current CPlane", 859));
        // CPlaneMode true selects index 1, the current CPlane; false selects the world CPlane.
        m_r_cplane.SelectedIndex = (ViewModel.CPlaneMode) ? 1 : 0;
        m_r_cplane.SelectedIndexChanged += (sender, e) => OnCPlaneChange();
        m_r_cplane.Orientation = Orientation.Vertical;

        /////////////////////////////////////////////////////////////////////
        // Global/Local scale choice
        m_chk_local = new CheckBox
        {
          Text = Localization.LocalizeString("Transform objects individually", 860),
          TabIndex = 5
        };
        // Local mode makes the Calculate methods and UpdateDialogControls use per-object
        // dimensions and relative values.
        m_chk_local.CheckedBinding.BindDataContext((BoxEditViewModel m) => m.LocalMode);
        m_chk_local.CheckedChanged += (sender, e) => UpdateControls();

        /////////////////////////////////////////////////////////////////////
        //show bounding box checkbox
        m_chk_show = new CheckBox
        {
          Text = Localization.LocalizeString("Show bounding box", 861),
          TabIndex = 6
        };
        m_chk_show.CheckedBinding.BindDataContext((BoxEditViewModel m) => m.ShowBbox);
        m_chk_show.CheckedChanged += (sender, e) => UpdateControls();

        /////////////////////////////////////////////////////////////////////
        // Copy objects check box
        m_chk_copy = new CheckBox
        {
          Text = Localization.LocalizeString("Copy objects", 862),
          TabIndex = 7
        };
        m_chk_copy.CheckedBinding.BindDataContext((BoxEditViewModel m) => m.CopyObjects);
        // Select copied objects is only meaningful while copying, so its enabled state follows
        // this box.
        m_chk_copy.CheckedChanged += (sender, e) => UpdateSelCopy();

        // Checked is a nullable bool, so the comparison with true treats an indeterminate state as
        // unchecked when setting the initial enabled state.
        m_chk_selcopy = new CheckBox
        {
          Text = Localization.LocalizeString("Select copied objects", 863),
          TabIndex = 8,
          Enabled = m_chk_copy.Checked == true
        };
        m_chk_selcopy.CheckedBinding.BindDataContext((BoxEditViewModel m) => m.SelectCopiedObjects);

        /////////////////////////////////////////////////////////////////////
        // All the options, Uniform, Pivot, Options
        m_options_expander.Content = new TableLayout
        {
          Spacing = panelPadding,
          Rows =
          {
            new TableRow(new Label { Text = Localization.LocalizeString("Uniform:", 971) }),
            new TableRow(uniformConstraintLayout),
            new TableRow(new Label { Text = Localization.LocalizeString("Pivot location:", 864)}),
            new TableRow(m_r_pivot_mode),
            new TableRow(m_pivots),
            new TableRow(m_r_cplane),
            new TableRow(m_chk_local),
            new TableRow(m_chk_show),
            new TableRow(new TableLayout
                   {
               Spacing = panelPadding,
               Rows =
               {
                 new TableRow(m_chk_copy),
                 new TableRow(new TableLayout
                 {
                   Padding = new Padding(panelPadding.Width * 2, 0, 0, 0),
                   Rows = { new TableRow(m_chk_selcopy) }
                 }),
                 null
               }
             })
          }
        };

    #endregion Options Panel

    #region the Apply/Reset/number/type panel

    // Starts at zero; UpdateDialogControls replaces the text once a selection is known.
    m_sel_obj_ct = new Label { Text = Localization.LocalizeString("0 objects selected", 640) };
    var next_box = new TableLayout
    {
      Padding = layoutPadding,
      Rows =
      {
        new TableRow(m_sel_obj_ct)
      }
    };
    #endregion the Apply/Reset/number/type panel

    #region buttons
    // The G key also reaches this button through OnKeyDown.
    m_apply_button = new Button { Text = Localization.LocalizeString("Apply", 865) };
    m_apply_button.Click += (sender, e) => Apply();

    m_reset_button = new Button { Text = Localization.LocalizeString("Reset", 866) };
    m_reset_button.Click += (sender, e) => Reset();

    var button_box = new TableLayout
    {
      Rows =
      {
        new TableRow(null, m_apply_button, m_reset_button)
      }
    };
    // Add some buffer space to align ok button with scrollbar if the panel is a standalone
    if (Rhino.Runtime.HostUtils.RunningOnWindows)
      button_box.Spacing = panelPadding;

    #endregion buttons

    #region content
    // Only the sections scroll; the Apply/Reset row sits outside this scroller so it stays
    // visible.
    var m_scroll_contents = new Scrollable
    {
      Border = BorderType.None,
      Content = new TableLayout
      {
        Rows =
        {
          new TableRow(next_box),
          new TableRow(m_size_expander),
          new TableRow(m_scale_expander),
          new TableRow(m_position_expander),
          new TableRow(m_rotation_expander),
          new TableRow(m_options_expander),
          null
        }
      }
    };

    // The whole content starts disabled; EnableControls turns it on only when the view model lists
    // at least one object, and ScaleHeight gives the spare height to the scrolling row.
    Content = new TableLayout
    {
      Padding = layoutPadding,
      Spacing = panelPadding,
      Rows =
      {
        // add some padding for when it's in a window
        new TableRow(m_scroll_contents) { ScaleHeight = true },
        new Divider(),
        new TableRow(button_box)
      },
      Enabled = false
    };
    #endregion
  }

    /// <summary>
    /// Unhooks the view model's events after disposing the base panel; PanelHidden and PanelClosing
    /// also unhook them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      ViewModel.UnHookEvents();
    }

    #endregion construciton/destruction

    /// <summary>
    /// G acts as a shortcut for Apply and marks the key handled, while the base handler still runs
    /// afterwards.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (e.Key == Keys.G)
      {
        m_apply_button.PerformClick();
        e.Handled = true;
      }
      base.OnKeyDown(e);
    }

    #region Panel events
    /// <summary>
    /// Only reacts when the shown document is the one this panel was created for; it hooks events,
    /// starts the timer that finds the selected objects and allows drawing.
    /// </summary>
    public void PanelShown(uint documentSerialNumber, ShowPanelReason reason)
    {
      if (documentSerialNumber == ViewModel.RuntimeSerialNumber)
      {
        ViewModel.HookEvents();
        ViewModel.CreateEventTimer(BoxEditViewModel.TimerType.FindSelectedTimer);
        ViewModel.AllowDraw = true;
      }
    }

    /// <summary>
    /// Stops drawing and unhooking happens for any document serial number, unlike PanelShown.
    /// </summary>
    public void PanelHidden(uint documentSerialNumber, ShowPanelReason reason)
    {
      ViewModel.AllowDraw = false;
      ViewModel.UnHookEvents();
    }

    /// <summary>
    /// Stops drawing, unhooks events, then saves each expander state under the same keys the
    /// constructor reads with GetSetting.
    /// </summary>
    public void PanelClosing(uint documentSerialNumber, bool onCloseDocument)
    {
      ViewModel.AllowDraw = false;
      ViewModel.UnHookEvents();

      // Save panel expanders state
      ViewModel.SaveSetting("SizeExpanded", m_size_expander.Expanded);
      ViewModel.SaveSetting("ScaleExpanded", m_scale_expander.Expanded);
      ViewModel.SaveSetting("PositionExpanded", m_position_expander.Expanded);
      ViewModel.SaveSetting("RotationExpanded", m_rotation_expander.Expanded);
      ViewModel.SaveSetting("OptionsExpanded", m_options_expander.Expanded);
    }

    #endregion

    #region Transform calculation

    /// <summary>
    /// Turns the size fields into a scale about the box pivot. Points 1, 3 and 4 minus point 0 give
    /// the box axes and their lengths are the current sizes; a field is either an absolute size or,
    /// in relative mode, an offset added to the old size. For example an old X length of 10 with
    /// relative +5 gives 15 and a factor of 1.5, and an absolute entry of 4 gives 0.4.
    /// </summary>
    public Transform CalculateSizeTransform(Point3dList points)
    {
      var xform = Transform.Identity;
      if (8 > points.Count)
        return xform;

      // Requires at least eight points, or identity is returned; the three edges from point 0 give
      // the X, Y and Z lengths.
      var x_axis = points[1] - points[0];
      var y_axis = points[3] - points[0];
      var z_axis = points[4] - points[0];

      SizeX.IsAlternateTextVisible = false;
      SizeY.IsAlternateTextVisible = false;
      SizeZ.IsAlternateTextVisible = false;

      double old_x = x_axis.Length;
      double old_y = y_axis.Length;
      double old_z = z_axis.Length;

      double new_x = SizeX.IsRelativeValue() ? old_x + SizeX.GetRelativeValue() : SizeX.GetValue();
      double new_y = SizeY.IsRelativeValue() ? old_y + SizeY.GetRelativeValue() : SizeY.GetValue();
      double new_z = SizeZ.IsRelativeValue() ? old_z + SizeZ.GetRelativeValue() : SizeZ.GetValue();

      // An axis of zero length gets factor 0 instead of dividing by zero, which is how flat or
      // linear boxes reach the checks below.
      double scale_x = Math.Abs(old_x) > 0.0 ? new_x / old_x : 0.0;
      double scale_y = Math.Abs(old_y) > 0.0 ? new_y / old_y : 0.0;
      double scale_z = Math.Abs(old_z) > 0.0 ? new_z / old_z : 0.0;

      // No transform when every factor is 0, or when every non-degenerate axis keeps factor 1; for
      // example a flat box with old Z 0 and unchanged X and Y gives 1, 1, 0 and returns identity.
      if (scale_x == 0.0 && scale_y == 0.0 && scale_z == 0.0)
        return xform;
      if (scale_x == 1.0 && scale_y == 1.0 && scale_z == 0.0)
        return xform;
      if (scale_x == 1.0 && scale_y == 0.0 && scale_z == 1.0)
        return xform;
      if (scale_x == 0.0 && scale_y == 1.0 && scale_z == 1.0)
        return xform;
      if (scale_x == 1.0 && scale_y == 1.0 && scale_z == 1.0)
        return xform;

      // Plane is a struct, so changing Origin here affects only this local copy; the scale is
      // about the CPlane orientation with point 8 as its centre.
      var plane = ViewModel.CPlane;
      plane.Origin = points[8];

      // With Uniform checked, the factor of the chosen axis is applied to all three axes; an index
      // outside 0 to 2 leaves identity.
      if (SizeLock())
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            xform = Transform.Scale(plane, scale_x, scale_x, scale_x);
            break;
          case 1:
            xform = Transform.Scale(plane, scale_y, scale_y, scale_y);
            break;
          case 2:
            xform = Transform.Scale(plane, scale_z, scale_z, scale_z);
            break;
          default:
            break;
        }
      }
      else
      {
        xform = Transform.Scale(plane, scale_x, scale_y, scale_z);
      }

      // Mirrors the result into the scale fields. In local mode a relative size means each object
      // may get a different factor, so the field shows 1 when the offset is 0 and otherwise is
      // marked as varying; in other cases it shows the factor itself, so 10 resized to 15 shows
      // 1.5.
      if (ViewModel.GetLocalMode())
      {
        if (SizeX.IsRelativeValue())
        {
          if (0.0 == SizeX.GetRelativeValue())
            ScaleX.Set(1.0);
          else
            ScaleX.SetVaries(1.0);
        }
        else
          ScaleX.Set(scale_x);

        if (SizeY.IsRelativeValue())
        {
          if (0.0 == SizeY.GetRelativeValue())
            ScaleY.Set(1.0);
          else
            ScaleY.SetVaries(1.0);
        }
        else
          ScaleY.Set(scale_y);

        if (SizeZ.IsRelativeValue())
        {
          if (0.0 == SizeZ.GetRelativeValue())
            ScaleZ.Set(1.0);
          else
            ScaleZ.SetVaries(1.0);
        }
        else
          ScaleZ.Set(scale_z);
      }
      else
      {
        ScaleX.Set(scale_x);
        ScaleY.Set(scale_y);
        ScaleZ.Set(scale_z);
      }
      return xform;
    }

    /// <summary>
    /// Turns the scale fields into a scale about point 8. A relative value is used directly as the
    /// factor, not added to anything; any zero factor, or all factors equal to 1, returns identity.
    /// </summary>
    public Transform CalculateScaleTransform(Point3dList points)
    {
      var xform = Transform.Identity;
      if (8 > points.Count)
        return xform;

      ScaleX.IsAlternateTextVisible = false;
      ScaleY.IsAlternateTextVisible = false;
      ScaleZ.IsAlternateTextVisible = false;

      double scale_x = ScaleX.IsRelativeValue() ? ScaleX.GetRelativeValue() : ScaleX.GetValue();
      double scale_y = ScaleY.IsRelativeValue() ? ScaleY.GetRelativeValue() : ScaleY.GetValue();
      double scale_z = ScaleZ.IsRelativeValue() ? ScaleZ.GetRelativeValue() : ScaleZ.GetValue();

      if (0.0 == scale_x || 0.0 == scale_y || 0.0 == scale_z)
        return xform;
      if (1.0 == scale_x && 1.0 == scale_y && 1.0 == scale_z)
        return xform;

      var x_axis = points[1] - points[0];
      var y_axis = points[3] - points[0];
      var z_axis = points[4] - points[0];

      // New sizes for the size fields are the current edge lengths times the factors, so a 10-long
      // edge scaled by 2 shows 20.
      double size_x = x_axis.Length * scale_x;
      double size_y = y_axis.Length * scale_y;
      double size_z = z_axis.Length * scale_z;

      // Local Plane copy with point 8 as origin, as in CalculateSizeTransform.
      var plane = ViewModel.CPlane;
      plane.Origin = points[8];

      if (ScaleLock())
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            xform = Transform.Scale(plane, scale_x, scale_x, scale_x);
            break;
          case 1:
            xform = Transform.Scale(plane, scale_y, scale_y, scale_y);
            break;
          case 2:
            xform = Transform.Scale(plane, scale_z, scale_z, scale_z);
            break;
          default:
            break;
        }
      }
      else
      {
        xform = Transform.Scale(plane, scale_x, scale_y, scale_z);
      }

      // In local mode with relative sizes the per-object lengths differ, so the size field gets
      // UnsetValue, marked as varying unless the factor is 1.
      if (ViewModel.GetLocalMode())
      {
        if (SizeX.IsRelativeValue())
        {
          if (1.0 == scale_x)
            SizeX.Set(RhinoMath.UnsetValue);
          else
            SizeX.SetVaries(RhinoMath.UnsetValue);
        }
        else
          SizeX.Set(size_x);

        if (SizeY.IsRelativeValue())
        {
          if (1.0 == scale_y)
            SizeY.Set(RhinoMath.UnsetValue);
          else
            SizeY.SetVaries(RhinoMath.UnsetValue);
        }
        else
          SizeY.Set(size_y);

        if (SizeZ.IsRelativeValue())
        {
          if (1.0 == scale_z)
            SizeZ.Set(RhinoMath.UnsetValue);
          else
            SizeZ.SetVaries(RhinoMath.UnsetValue);
        }
        else
          SizeZ.Set(size_z);
      }
      else
      {
        SizeX.Set(size_x);
        SizeY.Set(size_y);
        SizeZ.Set(size_z);
      }
      return xform;
    }

    /// <summary>
    /// Turns the position fields into a translation that moves point 8. Each axis records its value
    /// and whether it is relative; with Uniform checked, the chosen axis's value and relative flag
    /// are copied to the other two.
    /// </summary>
    public Transform CalculateMoveTransform(Point3dList points)
    {
      var xform = Transform.Identity;
      if (8 > points.Count)
        return xform;

      double x, y, z;
      bool relative_x, relative_y, relative_z;

      if (MoveX.IsRelativeValue())
      {
        x = MoveX.GetRelativeValue();
        relative_x = true;
      }
      else
      {
        x = MoveX.GetValue();
        relative_x = false;
      }

      if (MoveY.IsRelativeValue())
      {
        y = MoveY.GetRelativeValue();
        relative_y = true;
      }
      else
      {
        y = MoveY.GetValue();
        relative_y = false;
      }

      if (MoveZ.IsRelativeValue())
      {
        z = MoveZ.GetRelativeValue();
        relative_z = true;
      }
      else
      {
        z = MoveZ.GetValue();
        relative_z = false;
      }

      if (MoveLock())
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            y = x;
            relative_y = relative_x;
            z = x;
            relative_z = relative_x;
            break;
          case 1:
            x = y;
            relative_x = relative_y;
            z = y;
            relative_z = relative_y;
            break;
          case 2:
            x = z;
            relative_x = relative_z;
            y = z;
            relative_y = relative_z;
            break;
          default:
            break;
        }
      }

      Vector3d delta;
      // In local mode relative axes are added to the pivot and absolute axes replace it; for
      // example pivot (2,3,0) with relative X 5, absolute Y 1 and relative Z 0 gives target
      // (7,1,0) and delta (5,-2,0).
      if (ViewModel.GetLocalMode())
      {
        // With CPlaneMode on, the two ChangeBasis calls use opposite plane orders, so the offsets
        // are applied in the CPlane frame and the target is taken back to world before
        // subtracting.
        var pivot = points[8];
        if (ViewModel.CPlaneMode)
          pivot.Transform(Transform.ChangeBasis(Plane.WorldXY, ViewModel.CPlane));

        var target = new Point3d(
          relative_x ? pivot.X + x : x,
          relative_y ? pivot.Y + y : y,
          relative_z ? pivot.Z + z : z);

        if (ViewModel.CPlaneMode)
          target.Transform(Transform.ChangeBasis(ViewModel.CPlane, Plane.WorldXY));

        delta = target - points[8];
      }
      else
      {
        // Outside local mode the fields are an absolute target for point 8, so fields (0,0,0) with
        // the pivot at (4,5,6) give delta (-4,-5,-6).
        var target = new Point3d(x, y, z);
        if (ViewModel.CPlaneMode)
          target.Transform(Transform.ChangeBasis(ViewModel.CPlane, Plane.WorldXY));

        delta = target - points[8];
      }

      // A tiny delta returns identity so no movement is applied.
      if (delta.IsTiny())
        return xform;

      xform = Transform.Translation(delta);
      return xform;
    }

    /// <summary>
    /// Builds a rotation about point 8 from angles in degrees. With Uniform checked, the chosen
    /// axis's angle is copied to the others; all angles zero returns identity.
    /// </summary>
    public Transform CalculateRotateTransform(Point3dList points)
    {
      var xform = Transform.Identity;
      if (8 > points.Count)
        return xform;

      double angle_x = RotX.GetValue();
      double angle_y = RotY.GetValue();
      double angle_z = RotZ.GetValue();

      if (RotationLock())
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            angle_y = angle_x;
            angle_z = angle_x;
            break;
          case 1:
            angle_x = angle_y;
            angle_z = angle_y;
            break;
          case 2:
            angle_x = angle_z;
            angle_y = angle_z;
            break;
          default:
            break;
        }
      }

      if (0.0 == angle_x && 0.0 == angle_y && 0.0 == angle_z)
        return xform;

      // The rotations are applied to a copy of the CPlane placed at point 8, and the original copy
      // is kept to compare against.
      var plane = ViewModel.CPlane;
      plane.Origin = points[8];
      var rotated = plane;

      // The X, Y and Z rotations run in that order about the already-rotated plane's own axes, so
      // each later rotation uses axes moved by the earlier ones; zero or UnsetValue angles are
      // skipped, and degrees are turned into radians by multiplying by PI / 180.
      if (0.0 != angle_x && RhinoMath.UnsetValue != angle_x)
        rotated.Transform(Transform.Rotation(angle_x * Math.PI / 180.0, rotated.XAxis, rotated.Origin));
      if (0.0 != angle_y && RhinoMath.UnsetValue != angle_y)
        rotated.Transform(Transform.Rotation(angle_y * Math.PI / 180.0, rotated.YAxis, rotated.Origin));
      if (0.0 != angle_z && RhinoMath.UnsetValue != angle_z)
        rotated.Transform(Transform.Rotation(angle_z * Math.PI / 180.0, rotated.ZAxis, rotated.Origin));

      // Mapping the unrotated plane onto the rotated one gives the combined rotation as a single
      // transform.
      xform = Transform.PlaneToPlane(plane, rotated);
      return xform;
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// The uniform-axis list is only usable while at least one Uniform box is checked; the refresh
    /// itself is deferred through the view model's update timer.
    /// </summary>
    private void UpdateControls()
    {
      if (m_size_lock.Checked == true
          || m_scale_lock.Checked == true
          || m_move_lock.Checked == true
          || m_rot_lock.Checked == true)
        m_uniform_constraint.Enabled = true;
      else
        m_uniform_constraint.Enabled = false;

      ViewModel.CreateEventTimer(BoxEditViewModel.TimerType.UpdateControlsTimer);
    }

    /// <summary>
    /// Index 1 is the current CPlane entry, so any other index turns CPlane mode off.
    /// </summary>
    private void OnCPlaneChange()
    {
      ViewModel.CPlaneMode = (m_r_cplane.SelectedIndex == 1);
      UpdateControls();
    }

    private void UpdateSelCopy()
    {
      m_chk_selcopy.Enabled = m_chk_copy.Checked == true;
    }

    /// <summary>
    /// Reruns the handler of every checked lock so the enabled field follows the newly chosen axis;
    /// each handler also calls UpdateControls.
    /// </summary>
    private void OnUniformConstraintChange()
    {
      if (m_size_lock.Checked == true)
        OnSizeLockChange();
      if (m_scale_lock.Checked == true)
        OnScaleLockChange();
      if (m_move_lock.Checked == true)
        OnMoveLockChange();
      if (m_rot_lock.Checked == true)
        OnRotationLockChange();
    }

    /// <summary>
    /// Sends the three Min/Cen/Max indexes together so the pivot is set from one consistent choice.
    /// </summary>
    private void OnPivotChange()
    {
      ViewModel.SetPivotLocation(m_r_pivot_x.SelectedIndex, m_r_pivot_y.SelectedIndex, m_r_pivot_z.SelectedIndex);
      UpdateControls();
    }

    /// <summary>
    /// Checked is a nullable bool; comparing with true counts an indeterminate state as unlocked,
    /// as do the other lock accessors.
    /// </summary>
    public bool SizeLock()
    {
      return m_size_lock.Checked == true;
    }

    /// <summary>
    /// While locked, only the chosen axis's size field stays enabled; an index outside 0 to 2
    /// leaves the enabled states unchanged, and unlocking enables all three. The scale, move and
    /// rotation handlers below follow the same pattern.
    /// </summary>
    public void OnSizeLockChange()
    {
      if (m_size_lock.Checked == true)
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            SizeX.Enabled = true;
            SizeY.Enabled = false;
            SizeZ.Enabled = false;
            break;
          case 1:
            SizeX.Enabled = false;
            SizeY.Enabled = true;
            SizeZ.Enabled = false;
            break;
          case 2:
            SizeX.Enabled = false;
            SizeY.Enabled = false;
            SizeZ.Enabled = true;
            break;
          default:
            break;
        }
      }
      else
      {
          SizeX.Enabled = true;
          SizeY.Enabled = true;
          SizeZ.Enabled = true;
      }
      UpdateControls();
    }

    public bool ScaleLock()
    {
      return (m_scale_lock.Checked == true);
    }

    public void OnScaleLockChange()
    {
      if (m_scale_lock.Checked == true)
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            ScaleX.Enabled = true;
            ScaleY.Enabled = false;
            ScaleZ.Enabled = false;
            break;
          case 1:
            ScaleX.Enabled = false;
            ScaleY.Enabled = true;
            ScaleZ.Enabled = false;
            break;
          case 2:
            ScaleX.Enabled = false;
            ScaleY.Enabled = false;
            ScaleZ.Enabled = true;
            break;
          default:
            break;
        }
      }
      else
      {
          ScaleX.Enabled = true;
          ScaleY.Enabled = true;
          ScaleZ.Enabled = true;
      }
      UpdateControls();
    }

    public bool MoveLock()
    {
      return (m_move_lock.Checked == true);
    }

    public void OnMoveLockChange()
    {
      if (m_move_lock.Checked == true)
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            MoveX.Enabled = true;
            MoveY.Enabled = false;
            MoveZ.Enabled = false;
            break;
          case 1:
            MoveX.Enabled = false;
            MoveY.Enabled = true;
            MoveZ.Enabled = false;
            break;
          case 2:
            MoveX.Enabled = false;
            MoveY.Enabled = false;
            MoveZ.Enabled = true;
            break;
          default:
            break;
        }
      }
      else
      {
          MoveX.Enabled = true;
          MoveY.Enabled = true;
          MoveZ.Enabled = true;
      }
      UpdateControls();
    }

    public bool RotationLock()
    {
      return (m_rot_lock.Checked == true);
    }

    public void OnRotationLockChange()
    {
      if (m_rot_lock.Checked == true)
      {
        switch (m_uniform_constraint.SelectedIndex)
        {
          case 0:
            RotX.Enabled = true;
            RotY.Enabled = false;
            RotZ.Enabled = false;
            break;
          case 1:
            RotX.Enabled = false;
            RotY.Enabled = true;
            RotZ.Enabled = false;
            break;
          case 2:
            RotX.Enabled = false;
            RotY.Enabled = false;
            RotZ.Enabled = true;
            break;
          default:
            break;
        }
      }
      else
      {
          RotX.Enabled = true;
          RotY.Enabled = true;
          RotZ.Enabled = true;
      }
      UpdateControls();
    }

    /// <summary>
    /// OnApply is true for the duration of the transform, which makes EnableControls ignore calls;
    /// after a successful transform the find-selected timer runs again to pick up the new
    /// selection.
    /// </summary>
    public void Apply()
    {
      ViewModel.OnApply = true;

      bool copy = ((bool?)m_chk_copy.Checked == true);
      bool selcopy = ((bool?)m_chk_selcopy.Checked == true);
      if (ViewModel.TransformObjects(copy, selcopy))
      {
        ViewModel.CreateEventTimer(BoxEditViewModel.TimerType.FindSelectedTimer);
      }

      ViewModel.OnApply = false;
    }

    /// <summary>
    /// Only requests the deferred control refresh; field values are not cleared here.
    /// </summary>
    public void Reset()
    {
      UpdateControls();
    }

    /// <summary>
    /// Refills the panel from the view model. Drawing is switched off first and turned back on only
    /// at the end when objects are selected, so an early return leaves it off. The selection is
    /// optionally reread, then the gumball plane and bounding box are updated before any field is
    /// read.
    /// </summary>
    public void UpdateDialogControls(bool bFindSelectedObjects = false)
    {
      ViewModel.AllowDraw = false;
      if (!ViewModel.IsDialogValidAndOpen())
        return;

      if (bFindSelectedObjects)
        ViewModel.FindSelectedObjects();
      ViewModel.UpdateGumBallPlane();
      ViewModel.CalculateBoundingBox();

      // In local mode a size or scale field becomes relative when the view model reports
      // UnsetValue for that dimension, which means the objects' sizes differ.
      if (ViewModel.GetLocalMode())
      {
        SizeX.SetRelative = (RhinoMath.UnsetValue == ViewModel.LocalDimX());
        SizeY.SetRelative = (RhinoMath.UnsetValue == ViewModel.LocalDimY());
        SizeZ.SetRelative = (RhinoMath.UnsetValue == ViewModel.LocalDimZ());

        ScaleX.SetRelative = (RhinoMath.UnsetValue == ViewModel.LocalDimX());
        ScaleY.SetRelative = (RhinoMath.UnsetValue == ViewModel.LocalDimY());
        ScaleZ.SetRelative = (RhinoMath.UnsetValue == ViewModel.LocalDimZ());

        // GetLocalMode is true in this branch, so all three move fields become relative.
        MoveX.SetRelative = MoveY.SetRelative = MoveZ.SetRelative = ViewModel.GetLocalMode();
      }
      else
      {
        // Outside local mode every field, including rotation, takes absolute values.
        SizeX.SetRelative = SizeY.SetRelative = SizeZ.SetRelative = false;
        ScaleX.SetRelative = ScaleY.SetRelative = ScaleZ.SetRelative = false;
        MoveX.SetRelative = MoveY.SetRelative = MoveZ.SetRelative = false;
        RotX.SetRelative = RotY.SetRelative = RotZ.SetRelative = false;
      }
      // With nothing selected the size and move fields are zeroed and the label shows zero
      // objects.
      var obj_count = ViewModel.ListCount;
      if (obj_count == 0)
      {
        m_sel_obj_ct.Text = Localization.LocalizeString("0 objects selected", 867);
        SizeX.Set(0.0);
        SizeY.Set(0.0);
        SizeZ.Set(0.0);
        MoveX.Set(0.0);
        MoveY.Set(0.0);
        MoveZ.Set(0.0);
      }
      else
      {
        m_sel_obj_ct.Text = (obj_count == 1) 
          ? Localization.LocalizeString("1 object selected", 868) 
          : string.Format(Localization.LocalizeString("{0} objects selected", 869), obj_count);
        if (ViewModel.GetLocalMode())
        {
          SizeX.Set(ViewModel.LocalDimX());
          SizeY.Set(ViewModel.LocalDimY());
          SizeZ.Set(ViewModel.LocalDimZ());
        }
        else
        {
          SizeX.Set(ViewModel.GlobalDimX());
          SizeY.Set(ViewModel.GlobalDimY());
          SizeZ.Set(ViewModel.GlobalDimZ());
        }
        if (ViewModel.GetLocalMode())
        {
          // A move field stays relative only if it already was and the local position component is
          // UnsetValue.
          var pos = ViewModel.LocalPos();
          // Needs to be called before Value assignment
          MoveX.SetRelative = MoveX.IsRelativeValue() && RhinoMath.UnsetValue == pos.X;
          MoveX.Set(pos.X);

          MoveY.SetRelative = MoveY.IsRelativeValue() && RhinoMath.UnsetValue == pos.Y;
          MoveY.Set(pos.Y);

          MoveZ.SetRelative = MoveZ.IsRelativeValue() && RhinoMath.UnsetValue == pos.Z;
          MoveZ.Set(pos.Z);
        }
        else
        {
          var pos = ViewModel.GlobalPos();
          MoveX.Set(pos.X);
          MoveY.Set(pos.Y);
          MoveZ.Set(pos.Z);
        }
      }
      // Scale and rotation fields always restart at 1 and 0, since they describe a change from the
      // current state rather than a stored value.
      ScaleX.Set(1.0);
      ScaleY.Set(1.0);
      ScaleZ.Set(1.0);
      RotX.Set(0.0);
      RotY.Set(0.0);
      RotZ.Set(0.0);

      // After the stored transform is reset, the content is enabled only when the selection is
      // non-empty.
      ViewModel.ResetXform();
      EnableControls(ViewModel.ListCount != 0);

      if (ViewModel.ListCount != 0)
      {
        Point3d pt;
        // The pivot group is disabled whenever the view model reports a gumball pivot.
        bool use_gumball = ViewModel.UseGumBallPivot(out pt);
        m_pivots.Enabled = !use_gumball;
        m_chk_local.Enabled = true;

        // Gumball pivot mode with a gumball pivot forces per-object transforms off; block
        // insertion point mode forces them on; both lock the check box.
        if (1 == ViewModel.PivotMode)
        {
          // Use gumball
          if (ViewModel.UseGumBallPivot(out pt))
          {
            m_chk_local.Checked = false;
            m_chk_local.Enabled = false;
          }
        }
        else if (2 == ViewModel.PivotMode)
        {
          // block instances use insertion points
          m_chk_local.Checked = true;
          m_chk_local.Enabled = false;
        }
        ViewModel.AllowDraw = true;
      }
    }

    /// <summary>
    /// Ignored during Apply; enabling also requires at least one listed object, while disabling
    /// always takes effect.
    /// </summary>
    public void EnableControls(bool bEnable)
    {
      if (ViewModel.OnApply)
        return;

      if (bEnable)
      {
        if (0 < ViewModel.ListCount)
        {
          Content.Enabled = true;
        }
      }
      else
      {
        Content.Enabled = false;
      }
    }

    public void RefreshControls()
    {

    }

    #endregion

    #region IHelp
    /// <summary>
    /// Relative help page path returned through IHelp.
    /// </summary>
    public string HelpUrl => "commands/boxedit.htm";
    #endregion

  }
}
