/*
 * Builds an Eto panel that moves and smooths selected grips through a lazily created
 * MoveUvnViewModel, which also serves as the data context. Arrow buttons make single steps through
 * MoveSelectedGrips. While the U, V and N sliders are dragged, their values go together to
 * MoveSelectedGripsRelative, and the two smoothing sliders call SmoothSelectedGrips for one
 * direction. Releasing any slider calls ReplaceOwnerSurfaces, turns drawing off and snaps the
 * slider back to zero, so each drag starts again from zero. Scale, move mode and symmetry are
 * bound two-way to the view model, and key events feed it modifier state or run undo and redo.
 */
using System.Runtime.InteropServices;
using Eto.Drawing;
using Eto.Forms;

namespace Commands.Commands
{
  [Guid("A4210A3D-B39C-4D63-80D9-61D1F45E7CD2")]
  public class MoveUvnDlg : Panel
  {
    /// <summary>
    /// Returns the GUID given by the attribute on this type.
    /// </summary>
    public static System.Guid PanelId => typeof(MoveUvnDlg).GUID;

    private readonly Slider m_u_slider;
    private readonly Slider m_v_slider;
    private readonly Slider m_n_slider;
    private readonly Slider m_u_smooth_slider;
    private readonly Slider m_v_smooth_slider;

    #region Interface logic

    private MoveUvnViewModel m_uvn_view_model;

    private MoveUvnViewModel Vm
    {
      // Created on first access, so the DataContext set in the constructor and every handler share
      // one instance.
      get { return m_uvn_view_model ?? (m_uvn_view_model = new MoveUvnViewModel()); }
    }
    public MoveUvnDlg()
    {
      // Set before the bindings below so BindDataContext resolves them against this view model.
      DataContext = Vm;
      MinimumSize = new Size(250, 400);

      Button wb, eb,
             sb, nb,
             upb;

      var west_label = new Button { Text = "<", Size = new Size(20, 15) };
      wb = west_label;
      wb.Click += (sender, e) => OnClickDir(MoveUvnViewModel.EMoveDir.MdWest);
      var east_label = new Button { Text = ">", Size = new Size(20, 15) };
      eb = east_label;
      eb.Click += (sender, e) => OnClickDir(MoveUvnViewModel.EMoveDir.MdEast);

      var u_table = new TableLayout
      {
        Spacing = new Size(7, -1),
        Rows =
        {
          // Inner
          new TableRow(new Label{Text="U"}, wb, eb),
        }
      };

      // The move sliders run from -64 to 64 around zero, with a tick every 16 (9 ticks). Since
      // they reset to zero on release, a value is the offset from the start of the current drag.
      m_u_slider = new Slider
      {
        TickFrequency = 16,
        MinValue = -64,
        MaxValue = 64,
      };
      m_u_slider.MouseUp += (sender, e) => OnMouseUp(m_u_slider);
      m_u_slider.ValueChanged += (sender, e) => OnMoveSliderPosition(m_u_slider);

      Button sb_label;
      sb = sb_label = new Button { Text = "<", Size = new Size(20, 15) };
      sb.Click += (sender, e) => OnClickDir(MoveUvnViewModel.EMoveDir.MdSouth);
      Button nb_label;
      nb = nb_label = new Button { Text = ">", Size = new Size(20, 15) };
      nb.Click += (sender, e) => OnClickDir(MoveUvnViewModel.EMoveDir.MdNorth);

      var v_table = new TableLayout
                    {
                      Spacing = new Size(7, -1),
                      Rows =
                      {
                        // Inner
                        new TableRow(new Label {Text = "V"}, sb_label, nb_label),
                      }
                    };

      m_v_slider = new Slider
                   {
                     TickFrequency = 16,
                     MinValue = -64,
                     MaxValue = 64,
                   };
      m_v_slider.MouseUp += (sender, e) => OnMouseUp(m_v_slider);
      m_v_slider.ValueChanged += (sender, e) => OnMoveSliderPosition(m_v_slider);

      Button downh;
      downh = new Button { Text = "<", Size = new Size(20, 15) };
      downh.Click += (sender, e) => OnClickDir(MoveUvnViewModel.EMoveDir.MdDown);
      Button downh1;
      upb = downh1 = new Button { Text = ">", Size = new Size(20, 15) };
      upb.Click += (sender, e) => OnClickDir(MoveUvnViewModel.EMoveDir.MdUp);

      var n_table = new TableLayout
                    {
                      Spacing = new Size(7, -1),
                      Rows =
                      {
                        // Inner
                        new TableRow(new Label {Text = "N"}, downh, downh1),
                      }
                    };
      var uv_inner = n_table;

      m_n_slider = new Slider
                   {
                     TickFrequency = 16,
                     MinValue = -64,
                     MaxValue = 64,
                   };
      // The cast sender is m_n_slider itself, so this behaves like the other sliders' handlers.
      m_n_slider.MouseUp += (sender, e) => OnMouseUp((Slider)sender);
      m_n_slider.ValueChanged += (sender, e) => OnMoveSliderPosition(m_n_slider);

      var uvn_slider_scale = new NumericMaskedTextBox<double>() { Size = new Size(70, -1) };
      // Two-way binding to SliderScale, so typed values reach the view model and model changes
      // show here.
      uvn_slider_scale.ValueBinding.BindDataContext<MoveUvnViewModel>(m => m.SliderScale, DualBindingMode.TwoWay);

      var uvn_scale = new TableLayout
      {
        Padding = new Padding(10),
        Spacing = new Size(7, 7),
        Rows =
        {
          // Inner
          new TableRow(u_table,m_u_slider),
          new TableRow(v_table, m_v_slider),
          new TableRow(uv_inner, m_n_slider),
          new TableRow(new Label{Text = "Scale:",TextAlignment = TextAlignment.Right}, TableLayout.AutoSized(uvn_slider_scale)),
        },

      };

      var mode_radio = new RadioButtonList();
      mode_radio.Items.Add("Along tangent");
      mode_radio.Items.Add("Along control polygon");
      mode_radio.Items.Add("Along extensions");
      mode_radio.Orientation = Orientation.Vertical;
      var usym_checkbox = new CheckBox { Text = "U Symmetry" };
      usym_checkbox.CheckedBinding.BindDataContext<MoveUvnViewModel>(m => m.USymmetry, DualBindingMode.TwoWay);
      var vsym_checkbox = new CheckBox { Text = "V Symmetry" };
      vsym_checkbox.CheckedBinding.BindDataContext<MoveUvnViewModel>(m => m.VSymmetry, DualBindingMode.TwoWay);
      // SelectedIndex is bound to MoveMode, so mode values 0, 1 and 2 match the item order added
      // above.
      mode_radio.SelectedIndexBinding.BindDataContext<MoveUvnViewModel>(m => m.MoveMode, DualBindingMode.TwoWay);
      var uvn_move_mode = new GroupBox
      {
        Text = "UV Move mode",
        Content = new TableLayout
        {
          Padding = new Padding(20, 0, 0, 0),
          Spacing = new Size(-1, 5),
          Rows =
          {
            new TableRow(mode_radio),
            new TableRow(usym_checkbox),
            new TableRow(vsym_checkbox),
          }
        }
      };

      // Smoothing runs from 0 to 100, so it is never negative; a value of 0 is ignored by
      // OnMoveSliderPosition.
      m_u_smooth_slider = new Slider
      {
        TickFrequency = 10,
        MinValue = 0,
        MaxValue = 100,
      };
      m_u_smooth_slider.MouseUp += (sender, e) => OnMouseUp(m_u_smooth_slider);
      m_u_smooth_slider.ValueChanged += (sender, e) => OnMoveSliderPosition(m_u_smooth_slider);

      m_v_smooth_slider = new Slider
      {
        TickFrequency = 10,
        MinValue = 0,
        MaxValue = 100,
      };
      m_v_smooth_slider.MouseUp += (sender, e) => OnMouseUp(m_v_smooth_slider);
      m_v_smooth_slider.ValueChanged += (sender, e) => OnMoveSliderPosition(m_v_smooth_slider);

      var uv_smooth = new GroupBox
      {
        Text = "Smoothing",
        Content = new TableLayout
        {
          Padding = new Padding(10),
          Spacing = new Size(7, 7),
          Rows =
          {
            // Inner
            new TableRow(new Label {Text = "U"}, m_u_smooth_slider),
            new TableRow(new Label {Text = "V"}, m_v_smooth_slider),
          },

        },
      };

      // And finally ...
      Content = new TableLayout
                {
                  Rows =
                  {
                    // Inner
                    new TableRow(uvn_scale),
                    new TableRow(uvn_move_mode),
                    new TableRow(uv_smooth),
                  },

                };
      // Attached to the layout just assigned as Content, so this must come after that assignment.
      Content.KeyDown += (sender, e) => OnKeyChange(true, e);
      Content.KeyUp += (sender, e) => OnKeyChange(false, e);
    }

    private void OnKeyChange(bool bDown, KeyEventArgs args)
    {
      if (bDown)
      {
        // Ctrl+Z and Ctrl+Y run Rhino's undo and redo, then return without touching the modifier
        // flags.
        if (args.IsKeyDown(Keys.Z, Keys.Control))
        {
          Rhino.RhinoApp.RunScript("_undo", false);
          return;
        }
        if (args.IsKeyDown(Keys.Y, Keys.Control))
        {
          Rhino.RhinoApp.RunScript("_redo", false);
          return;
        }

        // Both press and release recompute the flags from the event instead of toggling them, so
        // they cannot drift out of step.
        Vm.ShiftKey = args.IsKeyDown(Keys.None, Keys.Shift);
        Vm.ControlKey = args.IsKeyDown(Keys.None, Keys.Control);
      }
      else
      {
        Vm.ShiftKey = args.IsKeyDown(Keys.None, Keys.Shift);
        Vm.ControlKey = args.IsKeyDown(Keys.None, Keys.Control);
      }
    }
    private void OnMouseUp(Slider slider)
    {
      // Order: ReplaceOwnerSurfaces first, then drawing is turned off, and only then is the slider
      // reset for the next drag.
      Vm.ReplaceOwnerSurfaces();
      Vm.EnableDraw(false);
      slider.Value = 0;
      slider.Invalidate();
    }
    private void OnMoveSliderPosition(Slider slider)
    {
      // Skips the zero value, which includes any change event raised when OnMouseUp resets the
      // slider.
      if (slider.Value == 0)
      {
        return;
      }
      // uv smoothing sliders get priority
      if (m_u_smooth_slider == slider)
      {
        // Index 0 selects U smoothing and 1 selects V; the slider value (0–100) is passed
        // unchanged.
        Vm.SmoothSelectedGrips(0, m_u_smooth_slider.Value);
        return;
      }
      if (m_v_smooth_slider == slider)
      {
        Vm.SmoothSelectedGrips(1, m_v_smooth_slider.Value);
        return;
      }
      // All three move values are sent together. Released sliders sit at zero, so dragging U to 16
      // sends (16, 0, 0).
      Vm.MoveSelectedGripsRelative(m_u_slider.Value, m_v_slider.Value, m_n_slider.Value);
    }
    private void OnClickDir(MoveUvnViewModel.EMoveDir dir)
    {
      // Each arrow button passes its own fixed direction, so a click is one discrete step
      // independent of slider values.
      Vm.MoveSelectedGrips(dir);
    }

    #endregion
  }
}
