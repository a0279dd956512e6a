// The commands, panels and dialogs of 015 run through the host start (stubs/Host: plug-in loading, command dispatch,
// the user's clicks and typing in panels and dialogs, document file) on small documents made here.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Commands;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Xunit;

public partial class CommandsTests
{
  const string Square = "polyline 0 0 0 2 0 0 2 1 0 0 1 0 0 0 0 selected\nline 5 0 0 5 3 0 selected\n";
  const string Texts = "dot 1 2 0 Hello dot\ntext 0 0 0 2 First text\nrtext 0 5 0 1 Rich one\n";
  // a line along X, a plane surface z = 0 around (0,10), points off the line and off the plane
  const string Deviation = "line 0 0 0 10 0 0\nplane 0 10 0 0 0 1 -5 5 -5 5\npoint 1 0.005 0\npoint 2 0.02 0\npoint 3 0.05 0\npoint 4 0.3 0\npoint 1 10 0.04\npoint 2 11 -0.2\n";

  static string Run(string doc, string input)
  {
    var path = Path.GetTempFileName();
    File.WriteAllText(path, doc);
    var output = new StringWriter();
    TextReader oldIn = Console.In;
    TextWriter oldOut = Console.Out;
    Console.SetIn(new StringReader(input.Replace("$doc", path)));
    Console.SetOut(output);
    try
    {
      var main = Type.GetType("Host.Program, Host", true).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
      main.Invoke(null, new object[] { new[] { typeof(CommandsPlugIn).Assembly.Location, "--doc", path } });
    }
    finally
    {
      Console.SetIn(oldIn);
      Console.SetOut(oldOut);
      File.Delete(path);
    }
    return output.ToString();
  }

  static RhinoObject[] Objects => RhinoDoc.ActiveDoc.Objects.ToArray();
  static Point3d[] Vertices(int i) => Objects[i].Geometry is PolylineCurve p ? Enumerable.Range(0, p.PointCount).Select(p.Point).ToArray() : new[] { ((LineCurve)Objects[i].Geometry).Line.From, ((LineCurve)Objects[i].Geometry).Line.To };
  static void Near(double x, double y, double z, Point3d p) => Assert.True(p.DistanceTo(new Point3d(x, y, z)) < 1e-6, p.ToString());
  static PersistentSettings Settings(string command) => CommandsPlugIn.Instance.Settings.AddChild(command);

  [Fact]
  public void BoxEditScriptedOpensAndClosesItsPanel()
  {
    var output = Run(Square, "-BoxEdit\nVisible=Yes\n-BoxEdit\nVisible=Toggle\n");
    Assert.True(output.IndexOf("[panel] BoxEdit shown") < output.IndexOf("[panel] BoxEdit hidden"), output);
  }

  [Fact]
  public void BoxEditPanelRotatesMovesScalesAndCopiesTheSelection()
  {
    var saved = Path.GetTempFileName();
    // rotate 90 degrees about the box centre (2.5,1.5,0) and move it to x = 10; then scale each object by 2 along X,
    // copying, and select the copies
    var output = Run(Square, "BoxEdit\n> 11:=90\n> 6:=10\n> Apply\n> Transform objects individually\n> 3:=2\n> Copy objects\n> Select copied objects\n> Apply\nSaveAs\n" + saved + "\n");
    var text = File.ReadAllText(saved);
    File.Delete(saved);
    Assert.Contains("polyline 11.5 -1 0 11.5 1 0 10.5 1 0 10.5 -1 0 11.5 -1 0\n", text);
    Assert.Contains("line 11.5 4 0 8.5 4 0\n", text);
    Assert.Contains("polyline 12 -1 0 12 1 0 10 1 0 10 -1 0 12 -1 0 selected", text);
    Assert.Contains("line 13 4 0 7 4 0 selected", text);
  }

  [Fact]
  public void TestDotDoubleClickShowsTheDotText()
  {
    var serial = RhinoObject.NextRuntimeSerialNumber;
    var output = Run(Texts, "TestDotDoubleClick\n" + serial + "\nHello dot\n\nTestDotDoubleClick\n" + (serial + 1) + "\n");
    Assert.Contains("[seen] Hello dot", output);
    Assert.Contains("TestDotDoubleClick result: Success", output);
    Assert.Contains("TestDotDoubleClick result: Failure", output);
  }

  [Fact]
  public void TestBoldFormatsTheAnnotationsRichText()
  {
    Run(Texts, "TestBold\nFormatType=Italic\n1\n");
    var text = (TextEntity)Objects[1].Geometry;
    Assert.True(text.Italic);
    Assert.Contains("\\i", text.RichText);
  }

  [Fact]
  public void ListFontsWritesTheInstalledFamilies()
  {
    Assert.Contains(System.Drawing.FontFamily.Families[0].Name, Run("", "ListFonts\n"));
  }

  [Fact]
  public void TestDynamicDrawAndTestDimPreviewRun()
  {
    var output = Run("", "TestDynamicDraw\n0,0,0\n1,1,0\n\nTestDimPreview\n");
    Assert.Contains("TestDynamicDraw result: Success", output);
    Assert.Contains("TestDimPreview result: Success", output);
  }

  [Fact]
  public void TestEditDimstyleAddsANewStyle()
  {
    // a cancelled new style adds nothing; picking the new style in the list changes none of its values (the angular
    // zero suppression set on Default stays Default's)
    var output = Run("", "TestEditDimstyle\nNew style\n0:=Narrow\nCancel\nNew style\n0:=Wide\nOK\n1:Suppress leading zeros\nWide\nOK\n");
    Assert.Equal(new[] { "Default", "Wide" }, RhinoDoc.ActiveDoc.DimStyles.Select(s => s.Name));
    Assert.Equal(1, RhinoDoc.ActiveDoc.DimStyles.CurrentDimensionStyleIndex);
    Assert.Equal(new[] { DimensionStyle.ZeroSuppression.Leading, DimensionStyle.ZeroSuppression.None }, RhinoDoc.ActiveDoc.DimStyles.Select(s => s.AngleZeroSuppress).ToArray());
    Assert.Equal("Arial", RhinoDoc.ActiveDoc.DimStyles[1].Font.FaceName);
  }

  [Fact]
  public void NewDimstyleCopiesTheStylePickedInCopyFrom()
  {
    // a name in use refused, then the window closed: nothing added; Wide gets leading angular zero suppression; Third,
    // made while Default is current, copies Wide
    Run("", "TestEditDimstyle\nNew style\n0:=Default\nOK\n0:=Narrow\n[close]\nNew style\n0:=Wide\nOK\nWide\n1:Suppress leading zeros\nDefault\nNew style\n0:=Third\nWide\nOK\nOK\n");
    Assert.Equal(new[] { DimensionStyle.ZeroSuppression.None, DimensionStyle.ZeroSuppression.Leading, DimensionStyle.ZeroSuppression.Leading }, RhinoDoc.ActiveDoc.DimStyles.Select(s => s.AngleZeroSuppress).ToArray());
  }

  [Fact]
  public void InsertSavesItsDefaultsAndTakesDroppedFiles()
  {
    var other = Path.GetTempFileName();
    var output = Run(Square, "Insert\n=" + other + "\nIndividual objects\nOK\n> drop " + other + "\nOK\nBlock instance\nOK\n> drop $doc\n");
    File.Delete(other);
    Assert.Contains("Insert result: Nothing", output);
    Assert.Contains("Insert " + Path.GetFileName(other) + " as a block?", output);
    Assert.Contains("You can not insert a model into itself", output);
    Assert.Equal(0, Settings("Insert").GetInteger("InsertAs", -1));
    Assert.Equal(0, Settings("Insert").GetInteger("UpdateType", -1));
  }

  [Fact]
  public void OneViewSnapsTheConstructionPlaneToTheNearestWorldPlane()
  {
    var output = Run("", "OneView\nAngle=10\n\n> rightdrag 0.05,1,0\n> rightdrag 0.5,1,0\nOneView\nReturnCPlaneToTop=No\n\n> rightdrag 0,1,-0.1\n> rightdrag 0.3,1,-0.1\n");
    var planes = output.Split('\n').Where(l => l.StartsWith("[view]")).Select(l => l.Substring(l.LastIndexOf(' ') + 1)).ToArray();
    Assert.Equal(new[] { "0,-1,0", "0,0,1", "0,-1,0", "0,-1,0" }, planes);
    Assert.Equal(10, Settings("OneView").GetDouble("ONE_VIEW_Angle", 0));
    Assert.False(Settings("OneView").GetBool("ONE_VIEW_ReturnCPlaneToTop", true));
  }

  [Fact]
  public void MeshRepairAndTutorialsOpenTheirPanels()
  {
    var output = Run("", "-MeshRepair\nVisible=Yes\n-MeshRepair\nVisible=No\nTutorials\n");
    Assert.Contains("[panel] Mesh Repair shown", output);
    Assert.Contains("[panel] Mesh Repair hidden", output);
    Assert.Contains("[panel] Tutorials shown", output);
  }

  [Fact]
  public void MoveUvnMovesTheSelectedGripByOneStep()
  {
    // a zigzag in z = 0: its normal is the Z axis; grip 1 goes one step (the slider scale, 2) up, then along the tangent
    // of the control polygon there (from grip 0 to grip 2)
    Run("polyline 0 0 0 1 1 0 2 0 0 3 1 0\n", "PointsOn\n0\nSelect\n0:g1\nMoveUVN\n> 2:>\n");
    var p = Vertices(0)[1];
    Near(1, 1, 0, new Point3d(p.X, p.Y, 0));
    Assert.Equal(2, Math.Abs(p.Z), 9);
    Run("polyline 0 0 0 1 1 0 2 0 0 3 1 0\n", "PointsOn\n0\nSelect\n0:g1\nMoveUVN\n> 0:>\n");
    Near(3, 1, 0, Vertices(0)[1]);
  }

  [Fact]
  public void PointDeviationMeasuresPointsAndAddsHairs()
  {
    // four points and the three vertices of a mesh (0.01, 0.5 and 0.03 off the line) against the line
    var output = Run(Deviation + "mesh\nv 5 0.01 0\nv 6 0.5 0\nv 7 -0.03 0\nf 0 1 2\n", "-PointDeviation\n2 3 4 5 8\n0\nDeviations\nGoodPoint=0.01\nBadPoint=0.1\nIgnore=1\n\nMakeHairPermanent=Yes\n\n");
    Assert.Contains("Close point count: 7", output);
    Assert.Contains("Average distance: 0.1307143", output);
    Assert.Contains("Median distance: 0.03", output);
    Assert.Contains("Standard deviation: 0.1933569", output);
    var hairs = Objects.Skip(9).ToArray();
    // bands up to 0.01 on surface, 0.04 good, 0.07 middle, 0.1 bad, 1 ignore; each hair is 10 times its distance
    Assert.Equal(new[] { 0, 1, 2, 4, 0, 4, 1 }, hairs.Select(h => h.Attributes.LayerIndex));
    Assert.Equal("Point Test (ignore)", RhinoDoc.ActiveDoc.Layers[4].Name);
    Assert.Equal(new Line(4, 0, 0, 4, 3, 0), ((LineCurve)hairs[3].Geometry).Line);
  }

  [Fact]
  public void RTextEditRevertsEmptyTextAndCommitsText()
  {
    var output = Run(Texts, "RTextEdit\n1\n0:= \nOK\nRTextEdit\n1\n0:=Second text\nOK\n");
    Assert.Contains("Can't commit an empty string", output);
    Assert.Equal("Second text", ((TextEntity)Objects[1].Geometry).PlainText);
  }

  [Fact]
  public void RTextDCEditReplacesTheRichText()
  {
    var serial = RhinoObject.NextRuntimeSerialNumber + 2;
    Run(Texts, "RTextDCEdit\n" + serial + "\n0:=Rich two\nOK\n");
    Assert.Equal("Rich two", ((RichText)Objects[2].Geometry).TextString);
  }

  [Fact]
  public void TextEditScriptedOptionsChangeTheText()
  {
    Run(Texts, "-TextEdit\n1\nHeight=3\nItalic=Yes\nMask=Yes\nMaskColor=255,0,0\nFont\nDejaVu Sans\nThird text\n");
    var text = (TextEntity)Objects[1].Geometry;
    Assert.Equal(new object[] { "Third text", 3.0, true, true, "DejaVu Sans", 255 }, new object[] { text.PlainText, text.TextHeight, text.Italic, text.MaskEnabled, text.Facename, (int)text.MaskColor.R });
  }

  [Fact]
  public void TestMake2dAndTestCsWipAddNothingWithoutTheKernel()
  {
    var output = Run("polyline 0 0 0 4 0 0 4 4 0 0 4 0 0 0 0\npolyline 0 0 2 4 0 2 4 4 2 0 4 2 0 0 2\nline 0 0 0 0 0 2\n", "TestMake2d\n0 1 2\nTestCsWip\n2\n0\n1\n2\n");
    Assert.Contains("TestMake2d result: Success", output);
    Assert.Contains("Invalid answer: 2", output);
    Assert.Contains("TestCsWip result: Success", output);
    Assert.Equal(3, Objects.Length);
  }

  [Fact]
  public void PluginsOptionsPageListsCommandsAndFileTypes()
  {
    var file = Path.GetTempFileName();
    var output = Run("", "-Options\nPlug-ins\nCommands\nCommands\n\nFileTypes\n\nFile\n" + file + "\nLoad\nFileName\n/nowhere/x.rhp\n\n\n");
    var text = File.ReadAllText(file);
    File.Delete(file);
    Assert.Contains("\tBoxEdit", output);
    Assert.Contains("Plug-in file type list", text);
    Assert.Contains("/nowhere/x.rhp not found, unable to open", output);
  }

  [Fact]
  public void PointDeviationMeasuresEachPointAgainstTheNearestTarget()
  {
    // the last two points lie off the plane, not the line (they were measured against the first target only)
    var output = Run(Deviation, "-PointDeviation\n2 3 4 5 6 7\n0 1\nDeviations\nGoodPoint=0.01\nBadPoint=0.1\nIgnore=1\n\n\n");
    Assert.Contains("Close point count: 6", output);
    Assert.Contains("Average distance: 0.1025", output);
    Assert.Contains("Median distance: 0.045", output);
    // thresholds that no point passes leave no statistics from before
    output = Run(Deviation, "-PointDeviation\n2 3 4 5 6 7\n0 1\nDeviations\nGoodPoint=0.001\nBadPoint=0.002\nIgnore=0.003\n\n\n");
    Assert.Contains("Close point count: 0", output);
    Assert.Contains("Average distance: 0\n", output);
  }

  [Fact]
  public void AlternateZeroSuppressionLeavesThePrimaryOne()
  {
    // the third zero-suppression list is the alternate units' (primary, angular, alternate)
    Run("", "TestEditDimstyle\nUse alternate units\n2:Suppress leading zeros\nOK\n");
    var style = RhinoDoc.ActiveDoc.DimStyles[0];
    Assert.Equal(new[] { DimensionStyle.ZeroSuppression.None, DimensionStyle.ZeroSuppression.Leading }, new[] { style.ZeroSuppress, style.AlternateZeroSuppress });
  }

  [Fact]
  public void AngularRoundOffLeavesTheAlternateOne()
  {
    // the number boxes from 5 are the round offs: linear, (6: length factor), angular, alternate
    Run("", "TestEditDimstyle\n7:#=0.5\nOK\n");
    var style = RhinoDoc.ActiveDoc.DimStyles[0];
    Assert.Equal(new[] { 0.5, 0 }, new[] { style.AngleRoundoff, style.AlternateRoundoff });
  }
}
