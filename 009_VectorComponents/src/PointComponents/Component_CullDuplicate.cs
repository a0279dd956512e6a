/*
 * Holds the cull mode of a point-deduplication component together with everything around it: the
 * three-way context menu, the message shown under the component, and saving the mode with the
 * document. m_mode starts as Average. Each menu handler records undo, changes the mode, refreshes
 * the message and expires the solution so outputs recompute. Read restores the mode and refreshes
 * the message so the label matches the stored value. PointIndex pairs a point with its input index
 * and a weight.
 */
using System;
using System.Diagnostics;

using Grasshopper.Kernel;
using Rhino.Geometry;

using VectorComponents.My.Resources;

namespace VectorComponents.PointComponents
{
  public partial class Component_CullDuplicate : GH_Component
  {
    /// <summary>
    /// The debugger shows, for example, index 3 at point (1,2,3) with weight 2 as
    /// "[3](1.00,2.00,3.00) w=2".
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay}")]
    private class PointIndex
    {
      public Point3d Point;
      public int Index;
      public int Weight;

      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public string DebuggerDisplay
      {
        get
        {
          return string.Format("[{3}]({0:0.00},{1:0.00},{2:0.00}) w={4}", Point.X, Point.Y, Point.Z, Index, Weight);
        }
      }
    }

    /// <summary>
    /// The explicit values 1 to 3 are what Write stores and Read casts back, so renumbering them
    /// would change how saved files load.
    /// </summary>
    private enum CullMode
    {
      LeaveOne = 1,
      CullAll = 2,
      Average = 3
    }

    private CullMode m_mode;

    public Component_CullDuplicate() : base("Cull Duplicates", "CullPt", "Cull points that are coincident within tolerance", "Vector", "Point")
    {
      m_mode = CullMode.Average;
      UpdateMessage();
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.CullDuplicatePoints_24x24; }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary | GH_Exposure.obscure; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("6EAFFBB2-3392-441a-8556-2DC126AA8910"); }
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter("Points", "P", "Points to operate on", GH_ParamAccess.list);
      pManager.AddNumberParameter("Tolerance", "T", "Proximity tolerance distance", GH_ParamAccess.item, 0.1);
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.AddPointParameter("Points", "P", "Culled points", GH_ParamAccess.list);
      pManager.AddIntegerParameter("Indices", "I", "Index map of culled points", GH_ParamAccess.list);
      pManager.AddIntegerParameter("Valence", "V", "Number of input points represented by this output point", GH_ParamAccess.list);
    }

    /// <summary>
    /// Copies the point's three coordinates into the ref outputs.
    /// </summary>
    private void PointIndexCoordinates(PointIndex pi, ref double x, ref double y, ref double z)
    {
      x = pi.Point.X;
      y = pi.Point.Y;
      z = pi.Point.Z;
    }

    protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
    {
      // The last argument ticks the item whose mode equals m_mode.
      System.Windows.Forms.ToolStripMenuItem item1 = Menu_AppendItem(menu, "Leave One", Menu_LeaveOneClicked, true, m_mode == CullMode.LeaveOne);
      System.Windows.Forms.ToolStripMenuItem item2 = Menu_AppendItem(menu, "Cull All", Menu_CullAllClicked, true, m_mode == CullMode.CullAll);
      System.Windows.Forms.ToolStripMenuItem item3 = Menu_AppendItem(menu, "Average", Menu_AverageClicked, true, m_mode == CullMode.Average);

      item1.ToolTipText = "Cull all coincident points except one";
      item2.ToolTipText = "Cull all coincident points";
      item3.ToolTipText = "Merge all coincident points into one";
    }

    void Menu_LeaveOneClicked(object sender, EventArgs e)
    {
      // Choosing the mode that is already active returns at once, so no undo entry or recompute
      // happens.
      if (m_mode == CullMode.LeaveOne) return;

      // Undo is recorded before m_mode changes so that undoing restores the previous mode.
      RecordUndoEvent("Point Cull Mode");
      m_mode = CullMode.LeaveOne;
      UpdateMessage();
      ExpireSolution(true);
    }

    void Menu_CullAllClicked(object sender, EventArgs e)
    {
      if (m_mode == CullMode.CullAll) return;

      RecordUndoEvent("Point Cull Mode");
      m_mode = CullMode.CullAll;
      UpdateMessage();
      ExpireSolution(true);
    }

    void Menu_AverageClicked(object sender, EventArgs e)
    {
      if (m_mode == CullMode.Average) return;

      RecordUndoEvent("Point Cull Mode");
      m_mode = CullMode.Average;
      UpdateMessage();
      ExpireSolution(true);
    }

    private void UpdateMessage()
    {
      // A value outside these three cases leaves Message as it was.
      switch (m_mode)
      {
        case CullMode.LeaveOne:
          Message = "Leave One";
          break;
        case CullMode.CullAll:
          Message = "Cull All";
          break;
        case CullMode.Average:
          Message = "Average";
          break;
      }
    }

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      writer.SetInt32("CullMode", (int)m_mode);
      return base.Write(writer);
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      // 3 is Average, which stands when no CullMode value is read from the file.
      var p = 3;
      reader.TryGetInt32("CullMode", ref p);
      m_mode = (CullMode)p;

      UpdateMessage();
      return base.Read(reader);
    }
  }
}
