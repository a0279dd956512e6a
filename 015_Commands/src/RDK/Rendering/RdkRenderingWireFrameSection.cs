/*
 * Builds a collapsible "Wireframe" panel of four check boxes, each beside a label, in a padded
 * table, and ties each box to a render flag on the view model. The constructor creates the
 * controls, lays them out, then hooks load and unload events. Binding waits for view-model
 * activation, after which the data context is set, the view model shows its data and control
 * states are refreshed.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Rhino;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.Display;
using Rhino.Render;

using Eto.Forms;
using Eto.Drawing;

namespace Commands.RDK.Rendering
{
  #region WireFrameSection
  /// <summary>
  /// Fixes the class's GUID through the interop Guid attribute, so it stays the same from build to
  /// build.
  /// </summary>
  [System.Runtime.InteropServices.Guid("11E23F27-6D72-43E0-900C-1DDAF5F072DF")]
  class RdkRenderingWireFrameSection : Section
  {
    private Eto.Forms.Label m_render_curves_text;
    private Eto.Forms.CheckBox m_render_curves_check;

    private Eto.Forms.Label m_render_surface_edges_isocurves_text;
    private Eto.Forms.CheckBox m_render_surface_edges_isocurves_check;

    private Eto.Forms.Label m_render_point_points_cloud_text;
    private Eto.Forms.CheckBox m_render_point_points_cloud_check;

    private Eto.Forms.Label m_render_dimensions_text_text;
    private Eto.Forms.CheckBox m_render_dimensions_text_check;

    public override string EnglishCaption
    {
      get { return "Wireframe"; }
    }

    public override string LocalCaption
    {
      get { return "Wireframe"; }
    }

    public override int SectionHeight
    {
      // Adds twice the table padding to the content height; for example, content 120 high with
      // padding 10 reports 140.
      get { return (Content.Height + 2 * m_table_padding); }
    }

    /// <summary>
    /// Public constructor
    /// </summary>
    public RdkRenderingWireFrameSection()
    {
      // Components must be created first, because the layout places the existing field instances
      // and would otherwise receive nulls.
      InitializeComponents();
      InitializeLayout();

      // Subscribed after the content is built, so the handlers only ever see fully created
      // controls.
      LoadComplete += OnLoadComplete;
      UnLoad += OnUnLoad;
    }

    private void InitializeComponents()
    {
      m_render_curves_text = new Label() { Text = "Render curves", TextAlignment = TextAlignment.Left, VerticalAlignment = Eto.Forms.VerticalAlignment.Center };
      m_render_curves_check = new CheckBox();

      m_render_surface_edges_isocurves_text = new Label() { Text = "Render surface edges and isocurves", TextAlignment = TextAlignment.Left, VerticalAlignment = Eto.Forms.VerticalAlignment.Center };
      m_render_surface_edges_isocurves_check = new CheckBox();

      m_render_point_points_cloud_text = new Label() { Text = "Render points and point cloud", TextAlignment = TextAlignment.Left, VerticalAlignment = Eto.Forms.VerticalAlignment.Center };
      m_render_point_points_cloud_check = new CheckBox();

      m_render_dimensions_text_text = new Label() { Text = "Render dimensions and text", TextAlignment = TextAlignment.Left, VerticalAlignment = Eto.Forms.VerticalAlignment.Center };
      m_render_dimensions_text_check = new CheckBox();
    }

    private void InitializeLayout()
    {
      // Each row holds a check box, its label, then a null cell that takes up spare width; the
      // final null row takes up spare height, so the rows stay packed at the top.
      Content = new TableLayout
      {
        Padding = new Eto.Drawing.Padding(m_table_padding),
        Spacing = new Size(5, 5),
        Rows =
        {
          new TableRow(m_render_curves_check, m_render_curves_text, null),
          new TableRow(m_render_surface_edges_isocurves_check, m_render_surface_edges_isocurves_text, null),
          new TableRow(m_render_point_points_cloud_check, m_render_point_points_cloud_text, null),
          new TableRow(m_render_dimensions_text_check, m_render_dimensions_text_text, null),
          null // Spacer
        }
      };
    }

    void OnLoadComplete(object sender, EventArgs e)
    {
      RegisterControlEvents();
    }

    void OnUnLoad(object sender, EventArgs e)
    {
      UnRegisterControlEvents();
    }

    void RegisterControlEvents()
    {
    }

    void UnRegisterControlEvents()
    {
    }

    public override void OnViewModelActivated(object sender, EventArgs e)
    {
      base.OnViewModelActivated(sender, e);
      // Each box's Checked value is tied to one view-model flag: the dimensions box maps to
      // RenderAnnotations and the surface edges box maps to RenderIsoparams.
      m_render_curves_check.Bind(c => c.Checked, ViewModel, m => m.RenderCurves);
      m_render_dimensions_text_check.Bind(c => c.Checked, ViewModel, m => m.RenderAnnotations);
      m_render_point_points_cloud_check.Bind(c => c.Checked, ViewModel, m => m.RenderPoints);
      m_render_surface_edges_isocurves_check.Bind(c => c.Checked, ViewModel, m => m.RenderIsoparams);

      // Set after the bindings are created, so they resolve against this view model.
      DataContext = ViewModel;
      // Data is displayed before enabled states are computed, so those states reflect the loaded
      // values.
      ViewModel.DisplayData();
      EnableDisableControls();
    }
  }
  #endregion
}
