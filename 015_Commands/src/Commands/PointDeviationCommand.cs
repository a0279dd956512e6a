/*
 * Implements a Rhino command that measures how far picked points lie from picked curves, surfaces
 * and polysurfaces, keeping one PelbevioData per open document in a dictionary keyed by the
 * document's runtime serial number. Data is created on demand through DataForDocument and dropped
 * when the document closes. RunCommand resets the data, gathers test points with GetPoints, then
 * targets with GetCurvesAndSurfaces, and runs TestPoints and Apply. In scripted mode it then loops
 * over command-line options that write back into the data and retest after each change. The
 * constructor registers the panel and publishes the single instance through Instance.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;

namespace Commands.Commands
{
  public class PointDeviationCommand : Command
  {
    /// <summary>
    /// Each open document gets its own points, target ids and settings here; entries are added only
    /// by DataForDocument and removed only by RemoveDocumentData.
    /// </summary>
    private readonly Dictionary<uint, PelbevioData> m_data_dictionary = new Dictionary<uint, PelbevioData>();
    /// <summary>
    /// One conduit shared by every document's data, since each PelbevioData is created with this
    /// same instance.
    /// </summary>
    public readonly DrawPtDeviationHair DrawConduit = new DrawPtDeviationHair();
    /// <summary>
    /// Null until assigned from outside; RunCommand checks it before every SetMode call and treats
    /// a null panel as not shown.
    /// </summary>
    public PointDeviationDialog Panel { get; set; }

    public PointDeviationCommand()
    {
      // Rhino only creates one instance of each command class defined in a
      // plug-in, so it is safe to store a refence in a static property.
      RhinoDoc.CloseDocument += RemoveDocumentData;
      Instance = this;
      Icon icon = CommandsPlugIn.GetIcon("Commands.Resources.point_deviation.ico");
      // The panel is later opened or closed by PointDeviationDialog.PanelId, both in RunCommand
      // and in the visibility options.
      Panels.RegisterPanel(PlugIn, typeof(PointDeviationDialog), "PointDeviation", icon);
    }

    ///<summary>The only instance of this command.</summary>
    public static PointDeviationCommand Instance { get; private set; }

    ///<returns>The command name as it appears on the Rhino command line.</returns>
    public override string EnglishName
    {
      get { return "PointDeviation"; }
    }

    /// <summary>
    /// Appends to the existing point list without clearing it: one location for a point object,
    /// every point of a cloud, every vertex of a mesh, and nothing for any other type. For example,
    /// a cube mesh with 8 vertices adds 8 points.
    /// </summary>
    private void ConvertSelectedGeometry(PelbevioData data, ObjRef obj)
    {
      switch (obj.Object().ObjectType)
      {
        case ObjectType.Point:
          {
            Rhino.Geometry.Point p = obj.Point();
            if (null != p)
              data.Points.Add(p.Location);
          }
          break;

        case ObjectType.PointSet:
          {
            PointCloud cloud = obj.PointCloud();
            if (null != cloud)
            {
              for (int i = 0, count = cloud.Count; i < count; i++)
              {
                data.Points.Add(cloud[i].Location);
              }
            }
          }
          break;

        case ObjectType.Mesh:
          {
            Mesh m = obj.Mesh();
            if (null != m)
            {
              int count = m.Vertices.Count;
              for (int i = 0; i < count; i++)
              {
                data.Points.Add(m.Vertices[i]);
              }
            }
          }
          break;
      }
    }

    /// <summary>
    /// Records the id of each picked object in the document's data and deselects it. Returns false
    /// on cancel or any non-object result; otherwise returns whether the object list is non-empty,
    /// which also counts ids already in it.
    /// </summary>
    public bool GetCurvesAndSurfaces(uint runtimedocSerialNumber)
    {
      var pelbevioData = DataForDocument(runtimedocSerialNumber, true);
      if (null == pelbevioData)
        return false;

      var go = new GetObject();
      go.SetCommandPrompt(Localization.LocalizeString(
        "Select curves, surfaces, and polysurfs to test", 86));
      go.AcceptNothing(false);
      go.SubObjectSelect = false;
      go.GroupSelect = true;
      go.GeometryFilter = ObjectType.Curve | ObjectType.Surface | ObjectType.Brep;
      // A minimum of 1 and a maximum of 0 means at least one object and no upper limit.
      var result = go.GetMultiple(1, 0);
      if (result != GetResult.Object)
        return false;

      int count = go.ObjectCount;
      for (int i = 0; i < count; i++)
      {
        if (null != go.Object(i))
        {
          pelbevioData.Objects.Add(go.Object(i).Object().Id);
          // Deselecting happens after the id is stored; the redraw below makes the change visible.
          if (null != go.Object(i).Object())
            go.Object(i).Object().Select(false);
        }
      }
      var doc = RhinoDoc.FromRuntimeSerialNumber(runtimedocSerialNumber);
      if (null != doc)
        doc.Views.Redraw();
      return pelbevioData.Objects.Count > 0;
    }

    /// <summary>
    /// bVisible is both the value shown in the prompt and the state that Toggle inverts. Returns
    /// false when the get fails or an unrecognised option comes back, which makes GetPoints abort.
    /// </summary>
    protected bool RunVisibilityCommandLine(bool bVisible)
    {
      var prompt = string.Format(Localization.LocalizeString("Visible<{0}>", 438), bVisible ? Localization.LocalizeString("Yes", 439) : Localization.LocalizeString("No", 440));
      var go = new GetOption();
      go.SetCommandPrompt(prompt);
      var yes_index = go.AddOption(Localization.LocalizeCommandOptionName("Yes", 442));
      var no_index = go.AddOption(Localization.LocalizeCommandOptionName("No", 443));
      var toggle = go.AddOption(Localization.LocalizeString("Toggle", 441));
      go.Get();
      if (go.CommandResult() != Result.Success)
        return false;
      var option = go.Option();
      if (option.Index == yes_index)
        Panels.OpenPanel(PointDeviationDialog.PanelId);
      else if (option.Index == no_index)
        Panels.ClosePanel(PointDeviationDialog.PanelId);
      else if (option.Index == toggle)
      {
        if (bVisible)
          Panels.ClosePanel(PointDeviationDialog.PanelId);
        else
          Panels.OpenPanel(PointDeviationDialog.PanelId);
      }
      else
        return false;
      return true;
    }

    public bool GetPoints(uint runtimedocSerialNumber)
    {
      // Read once before the selection loop, so the Visible option text and the Toggle base
      // reflect the panel state when the prompt started, even after a change.
      var panel_visible = Panels.IsPanelVisible(PointDeviationDialog.PanelId);
      var pelbevioData = DataForDocument(runtimedocSerialNumber, true);
      if (null == pelbevioData)
        return false;

      var go = new GetObject();
      go.SetCommandPrompt(Localization.LocalizeString("Select points to test", 253));
      go.AcceptNothing(false);
      go.SubObjectSelect = false;
      go.GroupSelect = true;
      go.GeometryFilter = ObjectType.Point | ObjectType.PointSet | ObjectType.Mesh | ObjectType.Grip;
      go.AddOption(Localization.LocalizeCommandOptionName("Visible", 444), panel_visible ? Localization.LocalizeCommandOptionValue("Yes", 445) : Localization.LocalizeCommandOptionValue("No", 446));
      var result = GetResult.Option;
      // Picking the Visible option shows the selection prompt again; the loop ends on objects or
      // on any other non-option result.
      while (GetResult.Option == result)
      {
        result = go.GetMultiple(1, 0);
        if (result == GetResult.Option)
        {
          if (!RunVisibilityCommandLine(panel_visible))
            return false;
        }
      }
      if (result != GetResult.Object)
        return false;

      for (int i = 0; i < go.ObjectCount; i++)
      {
        if (null != go.Object(i))
        {
          ConvertSelectedGeometry(pelbevioData, go.Object(i));
          if (null != go.Object(i).Object())
            go.Object(i).Object().Select(false);
        }
      }
      var doc = RhinoDoc.FromRuntimeSerialNumber(runtimedocSerialNumber);
      if (null != doc)
        doc.Views.Redraw();
      // True only when the data now holds at least one point.
      return pelbevioData.Points.Count > 0;
    }

    public PelbevioData PelbevioData(RhinoDoc doc)
    {
      // A null document yields null; otherwise data is created if absent, so a valid document
      // always gets an instance.
      return doc == null ? null : DataForDocument(doc.RuntimeSerialNumber, true);
    }

    /// <summary>
    /// With createIfNotFound false, an unknown serial number returns null.
    /// </summary>
    private PelbevioData DataForDocument(uint runtimeSerialNumber, bool createIfNotFound)
    {
      PelbevioData pelbevio;
      bool bFound = m_data_dictionary.TryGetValue(runtimeSerialNumber, out pelbevio);
      if (!bFound && createIfNotFound)
      {
        pelbevio = new PelbevioData(runtimeSerialNumber, DrawConduit);
        m_data_dictionary.Add(runtimeSerialNumber, pelbevio);
      }

      return pelbevio;
    }

    // Handles RhinoDoc.CloseDocument event
    private void RemoveDocumentData(object sender, DocumentEventArgs args)
    {
      // The key is checked first, so closing a document that never ran the command does nothing.
      if (m_data_dictionary.ContainsKey(args.Document.RuntimeSerialNumber))
        m_data_dictionary.Remove(args.Document.RuntimeSerialNumber);
    }

    /// <summary>
    /// Sub-prompt for the good, bad and ignore distances. Each pass that is not a cancel copies all
    /// three values back, retests and reapplies, so results update after every edit. Pressing Enter
    /// returns Nothing and ends the loop.
    /// </summary>
    private static GetResult PointDeviationCommandLine2(PelbevioData pelbevio)
    {
      var go = new GetOption();
      go.SetCommandPrompt(Localization.LocalizeString("Deviations", 220));
      go.AcceptNothing(true);

      var od_good = new OptionDouble(pelbevio.GoodDistance);
      go.AddOptionDouble(Localization.LocalizeCommandOptionName("GoodPoint", 228), ref od_good, Localization.LocalizeString("Good point", 221));

      var od_bad = new OptionDouble(pelbevio.BadDistance);
      go.AddOptionDouble(Localization.LocalizeCommandOptionName("BadPoint", 229), ref od_bad, Localization.LocalizeString("Bad point", 222));

      var od_ignore = new OptionDouble(pelbevio.IgnoreDistance);
      go.AddOptionDouble(Localization.LocalizeCommandOptionName("Ignore", 230), ref od_ignore, Localization.LocalizeString("Ignore", 223));


      var result = GetResult.Option;
      while (GetResult.Option == result)
      {
        result = go.Get();
        if (result != GetResult.Cancel)
        {
          pelbevio.GoodDistance = od_good.CurrentValue;
          pelbevio.BadDistance = od_bad.CurrentValue;
          pelbevio.IgnoreDistance = od_ignore.CurrentValue;
          pelbevio.TestPoints();
          pelbevio.Apply();
        }
      }
      return result;
    }

    /// <summary>
    /// Main scripted option loop. GetOption is rebuilt on every pass, so HairScale and
    /// MakeHairPermanent appear only while ShowHair is on. When they are hidden, odScale and
    /// otSolid keep their initial values, so the write-back leaves HairScale and CreateLines
    /// unchanged. bShowDeviationOptions is set once the Deviations sub-prompt has been entered.
    /// </summary>
    private static GetResult PointDeviationCommandLine(ref bool bShowDeviationOptions, PelbevioData pelbevio)
    {
      var result = GetResult.Option;
      while (GetResult.Option == result)
      {
        var go = new GetOption();
        go.SetCommandPrompt(Localization.LocalizeString("PointDeviation Options", 224));
        go.AcceptNothing(true);

        var odProximity = new OptionDouble(pelbevio.ProximityAngle);
        go.AddOptionDouble(Localization.LocalizeCommandOptionName("ProximityAngle", 231), ref odProximity, Localization.LocalizeString("Proximity angle", 225));

        var otShowHair = new OptionToggle(pelbevio.ShowHair, Localization.LocalizeCommandOptionValue("No", 235), Localization.LocalizeCommandOptionValue("Yes", 236));
        go.AddOptionToggle(Localization.LocalizeCommandOptionName("DisplayHair", 232), ref otShowHair);

        var odScale = new OptionDouble(pelbevio.HairScale);
        var otSolid = new OptionToggle(pelbevio.CreateLines, Localization.LocalizeCommandOptionValue("No", 237), Localization.LocalizeCommandOptionValue("Yes", 238));
        if (pelbevio.ShowHair)
        {
          go.AddOptionDouble(Localization.LocalizeCommandOptionName("HairScale", 233), ref odScale, Localization.LocalizeString("Hair scale", 226));
          go.AddOptionToggle(Localization.LocalizeCommandOptionName("MakeHairPermanent", 234), ref otSolid);
        }

        var index_distances = go.AddOption(Localization.LocalizeString("Deviations", 227));

        result = go.Get();
        // Once the sub-prompt ends with Enter, result is still Option, so the main prompt is shown
        // again. A cancel in the sub-prompt cancels this loop as well.
        if (result == GetResult.Option && go.Option().Index == index_distances)
        {
          bShowDeviationOptions = true;
          if (GetResult.Cancel == PointDeviationCommandLine2(pelbevio))
            result = GetResult.Cancel;
        }
        if (result != GetResult.Cancel)
        {
          pelbevio.ProximityAngle = odProximity.CurrentValue;
          pelbevio.ShowHair = otShowHair.CurrentValue;
          pelbevio.HairScale = odScale.CurrentValue;
          pelbevio.CreateLines = otSolid.CurrentValue;
          pelbevio.TestPoints();
          pelbevio.Apply();
        }
      }
      return result;
    }

    /// <summary>
    /// Interactive runs return Success after the first test and leave further adjustment to the
    /// panel. Scripted runs return Success only when the option loop ends with Enter. Other
    /// non-cancel endings still finish the data but report Cancel.
    /// </summary>
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      //show the panel
      if (null == Panel || !Panels.IsPanelVisible(PointDeviationDialog.PanelId))
      {
        // Scripted runs never open the panel here.
        if (mode != RunMode.Scripted)
          Panels.OpenPanel(PointDeviationDialog.PanelId);
      }

      var pelbevio = PelbevioData(doc);
      if (null == pelbevio)
        return Result.Failure;
      // Called before any points or targets are gathered for this run, since GetPoints and
      // GetCurvesAndSurfaces only add to the data.
      pelbevio.Reset();

      if (!GetPoints(doc.RuntimeSerialNumber))
        return Result.Cancel;

      if (pelbevio.Points.Count == 0)
        return Result.Success;

      if (!GetCurvesAndSurfaces(doc.RuntimeSerialNumber))
        return Result.Cancel;

      pelbevio.TestPoints();
      pelbevio.Apply();
      // The panel is notified only when it has been assigned.
      if (null != Panel)
        Panel.SetMode(false, true);

      var rc = Result.Cancel;
      // Only scripted runs prompt for options on the command line.
      if (mode == RunMode.Scripted)
      {
        var bShowDeviationOptions = false;
        var gr = PointDeviationCommandLine(ref bShowDeviationOptions, pelbevio);
        if (gr != GetResult.Cancel)
        {
          pelbevio.TestPoints();
          pelbevio.Apply();
          // Finish runs only after a non-cancelled option loop, following a final retest and
          // apply.
          pelbevio.Finish(false);
        }
        if (null != Panel)
          Panel.SetMode(true, true);
        if (gr == GetResult.Nothing)
          rc = Result.Success;
      }
      else
        rc = Result.Success;

      return rc;
    }
  }
}
#pragma warning restore 1591
