/*
 * Tests the MIROZO types: the plug-in, command and render adapters through one in-process host
 * run, then the option-page bridge, plug-in menus, menu and insert data, shortcut keys, point and
 * geometry wrappers, the crash logger, the assembly resolver and compiling a script against the
 * IOn assembly. The host run is a shared Lazy, so it happens at most once and the tests that need
 * it only read its text. The other tests build objects directly and check the values they return.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MIROZO.OpenNURBS;
using MIROZO.RhinoApp.Settings;
using MIROZO.UI;
using MIROZO.UI.InsertCommand;
using Xunit;
using P3 = MIROZO.OpenNURBS.ValueTypes.Point3d;

public class MIROZOTests
{
  // One host run: loads the example legacy plug-in, runs its command interactive and scripted, then Render.
  static readonly Lazy<string> Host = new Lazy<string>(() =>
  {
    var doc = Path.GetTempFileName();
    File.WriteAllText(doc, "");
    var dll = typeof(LegacyPlugIn.SamplePlugIn).Assembly.Location;
    // Host is loaded by name and its non-public static Main invoked by reflection.
    var program = Assembly.Load("Host").GetType("Host.Program");
    var output = new StringWriter();
    TextReader oldIn = Console.In; TextWriter oldOut = Console.Out;
    // LegacyHello interactive, -LegacyHello scripted, then Render.
    Console.SetIn(new StringReader("LegacyHello\n-LegacyHello\nRender\n")); Console.SetOut(output);
    // Arguments are an empty document file and the legacy plug-in's assembly path.
    try { program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "--doc", doc, dll } }); }
    finally { Console.SetIn(oldIn); Console.SetOut(oldOut); }
    return output.ToString();
  });

  [Fact]
  public void PlugInAdapterLoadsLegacyPlugInAndRegistersItsCommand()
  {
    Assert.Contains("Legacy sample loaded", Host.Value);
    Assert.Contains("Plug-in loaded: LegacyPlugIn.SampleHostPlugIn", Host.Value);
    Assert.Contains("Command: LegacyHello", Host.Value);
    Assert.Equal(Rhino.PlugIns.PlugInLoadTime.AtStartup, new LegacyPlugIn.SampleHostPlugIn().LoadTime);
  }

  [Fact]
  public void RenderAdapterMapsLegacyResult()
  {
    Assert.Contains("Render result: Nothing", Host.Value);
  }

  [Fact]
  public void CommandAdapterRunsLegacyCommandInBothModes()
  {
    Assert.Contains("Hello from a legacy command (interactive_ui)", Host.Value);
    Assert.Contains("LegacyHello result: Success", Host.Value);
    Assert.Contains("Hello from a legacy command (script_ui)", Host.Value);
    // The scripted run is expected to end with Cancel, not Success.
    Assert.Contains("LegacyHello result: Cancel", Host.Value);
  }

  /// <summary>
  /// A host-side page: Accept decides what OnApply returns, Applied records that it was called.
  /// </summary>
  class Page : Rhino.UI.OptionsDialogPage
  {
    public bool Applied, Accept;
    public Page() : base("Legacy page") { }
    public override object PageControl => new Control();
    public override bool OnApply() { Applied = true; return Accept; }
  }

  [Fact]
  public void PageBridgeForwardsToHostPage()
  {
    var page = new Page();
    // RhinoCommonCreate turns the host page into a native pointer, and FromNativePointer gives the
    // legacy page over it.
    var legacy = MRhinoStackedDialogPage.FromNativePointer(MRhinoStackedDialogPage.RhinoCommonCreate(page));
    Assert.Equal("Legacy page", legacy.EnglishPageTitle());
    // OnApply returning false comes back as 0, true as 1.
    Assert.Equal(0, legacy._OnApply());
    page.Accept = true;
    Assert.Equal(1, legacy._OnApply());
    Assert.True(page.Applied);
    // A null page gives IntPtr.Zero.
    Assert.Equal(IntPtr.Zero, MRhinoStackedDialogPage.RhinoCommonCreate(null));
  }

  class LegacyPage : MRhinoStackedDialogPage
  {
    public override string EnglishPageTitle() => "Child";
    public override string LocalPageTitle() => "Child";
    public override Control GetPageControl() => null;
  }

  [Fact]
  public void LegacyPageAddedAsChildIsListed()
  {
    var parent = new LegacyPage();
    var child = new LegacyPage();
    // AddPage returns the child's index, 0 for the first.
    Assert.Equal(0, parent.AddPage(child));
    Assert.Equal(1, parent.GetPageCount());
    Assert.Same(child, parent.GetPage(0));
  }

  [Fact]
  public void PlugInMenuNumbersItemsAndDispatchesClicks()
  {
    var menu = new MRhinoPlugInMenu("Legacy");
    // Ids come from the static m_next_id, so the first item's id is read before anything is
    // appended.
    uint first = MRhinoPlugInMenu.m_next_id;
    string clicked = null;
    menu.AppendString("One", (s, e) => clicked = "One");
    menu.AppendSeparator();
    var sub = (MRhinoPlugInMenu)menu.AppendSubMenu("More");
    sub.AppendString("Two", (s, e) => clicked = "Two");
    // Two answers at first+2 and One at first; first+3 belongs to no item, so that click is not
    // handled.
    Assert.True(menu.FireClickEvent(first + 2));
    Assert.Equal("Two", clicked);
    Assert.True(menu.FireClickEvent(first));
    Assert.Equal("One", clicked);
    Assert.False(menu.FireClickEvent(first + 3));
  }

  [Fact]
  public void MenuDataHoldersHaveTheirDefaults()
  {
    var m = new MRuiCreateMenu();
    Assert.True(m.m_bEnabled);
    Assert.Equal(-1, m.m_iMenuItemIndex);
    Assert.Equal(-2, m.m_iCustomMenuType);
    Assert.Empty(m.m_MenuItems);
  }

  [Fact]
  public void InsertArgumentsDefaultCopyAndDocumentPath()
  {
    // Reading Host.Value runs the host if no document is active yet, after which ActiveDoc is read
    // again.
    var doc = Rhino.RhinoDoc.ActiveDoc ?? (Host.Value != null ? Rhino.RhinoDoc.ActiveDoc : null);
    var a = new MRuiInsertCommandArgs();
    Assert.Equal(InsertAs.InsertAsBlock, a.InsertAs);
    Assert.Equal(1.0, a.Scale.X);
    Assert.Null(a.Document);
    // DocumentId and Rotation are set on a, and CopyFrom must carry them to b, whose DocumentPath
    // then matches the document's path.
    a.DocumentId = doc.DocumentId;
    a.Rotation = 2;
    var b = new MRuiInsertCommandArgs();
    b.CopyFrom(a);
    Assert.Equal(2, b.Rotation);
    Assert.Equal(doc.Path, b.DocumentPath);
  }

  [Fact]
  public void ShortcutMacroAnswersOnlyMappedKeys()
  {
    // Ins has no macro mapped to it, so null.
    Assert.Null(ShortcutKeys.GetMacro(Shortcut.Ins));
  }

  [Fact]
  public void Point3dArithmeticAndIndexer()
  {
    // (1,2,3)+(1,1,1) = (2,3,4); subtracting (2,3,1) leaves Z 3; index 2 is Z, 4.
    var p = new P3(1, 2, 3) + new P3(1, 1, 1);
    Assert.Equal(new P3(2, 3, 4), p);
    Assert.Equal(3.0, (p - new P3(2, 3, 1)).Z);
    Assert.Equal(4.0, p[2]);
  }

  [Fact]
  public void CrashLoggerWritesOnceThenRethrows()
  {
    // The crash file lies on the desktop; the folder is created in case the machine has none.
    var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "RhinoDotNetCrash.txt");
    Directory.CreateDirectory(Path.GetDirectoryName(file));
    File.Delete(file);
    // With logging on, the first call must write the file and rethrow the same exception.
    UnhandledExceptionLogger.m_bWriteLog = true;
    var ex = new InvalidOperationException("outer", new ArgumentException("inner"));
    Assert.Same(ex, Assert.Throws<InvalidOperationException>(() => UnhandledExceptionLogger.UnhandledDomainException(this, new UnhandledExceptionEventArgs(ex, false))));
    var text = File.ReadAllText(file);
    Assert.Contains("MESSAGE: outer", text);
    Assert.Contains("INNER EXCEPTION", text);
    File.Delete(file);
    // After one write nothing more is written, though the exception is still rethrown.
    Assert.Throws<InvalidOperationException>(() => UnhandledExceptionLogger.UnhandledDomainException(this, new UnhandledExceptionEventArgs(ex, false)));
    Assert.False(File.Exists(file));
  }

  [Fact]
  public void ResolverAnswersThisAssemblyOnlyForItsVersion()
  {
    var own = typeof(IOn).Assembly;
    // Its own full name resolves to this assembly; another version or a resources name gives null.
    Assert.Same(own, AssemblyResolver.ResolveHandler(null, new ResolveEventArgs(own.FullName)));
    Assert.Null(AssemblyResolver.ResolveHandler(null, new ResolveEventArgs("MIROZO, Version=8.0.0.0")));
    Assert.Null(AssemblyResolver.ResolveHandler(null, new ResolveEventArgs("RhinoCommon.resources, Version=1.0.0.0")));
    // Without a version, or with no RhinoCommon.dll beside this assembly, nothing is found.
    Assert.Null(AssemblyResolver.ResolveHandler(null, new ResolveEventArgs(own.GetName().Name)));
    Assert.Null(AssemblyResolver.ResolveHandler(null, new ResolveEventArgs("RhinoCommon, Version=8.0.0.0")));
  }

  [Fact]
  public void LegacyScriptCompilesAgainstIOnAssembly()
  {
    // Compiles in memory with only the IOn assembly referenced.
    var options = new CompilerParameters { GenerateInMemory = true };
    options.ReferencedAssemblies.Add(typeof(IOn).Assembly.Location);
    var result = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options,
      "class Script { public MIROZO.OpenNURBS.IOn.unit_system Units; public object P = new MIROZO.OpenNURBS.On3dPoint(1, 2, 3); }");
    Assert.False(result.Errors.HasErrors);
  }

  [Fact]
  public void SettingsObjectsAndLicenceModeRunOverThePlainNativeLayer()
  {
    // Creating and disposing the settings objects must not throw.
    using (new MIROZO.Rhino.MRhinoAppMouseSettings()) { }
    using (new MIROZO.Rhino.MRhinoAppSmartTrackSettings()) { }
    // A serial number with no live native message is InvalidMode.
    Assert.Equal(MIROZO.UI.RhinoExpired.RuntimeMode.InvalidMode, new MIROZO.UI.RhinoExpired.MRhRhinoExpiredMessage(1).RuntimeMode);
  }

  [Fact]
  public void LineAndPlaneWrappersGiveTheirValuesBack()
  {
    var line = new OnLine(new On3dPoint(1, 2, 3), new On3dPoint(4, 6, 3));
    // From (1,2,3) to (4,6,3) the sides are 3 and 4, so the length is 5.
    Assert.Equal(5, line.Length(), 9);
    Assert.Equal(6, ((IOnLine)line).to.y);
    Assert.True(line.IsValid());
    // (3, 13, 3) lies 5 off the line's extension beyond its end, sqrt(50) from the end itself.
    Assert.Equal(new[] { 5, Math.Sqrt(50) }, new[] { line.DistanceTo(new On3dPoint(3, 13, 3)), line.MinimumDistanceTo(new On3dPoint(3, 13, 3)) });
    IOnBoundingBox box = new OnBoundingBox();
    var b = (OnBoundingBox)box;
    line.GetBoundingBox(ref b);
    // Box min x 1 and max y 6 come from the line's endpoints.
    Assert.Equal(new[] { 1.0, 6 }, new[] { box.m_min.x, box.m_max.y });
    // The y direction is made perpendicular to the x direction; the normal is their cross product.
    IOnPlane plane = new OnPlane(new On3dPoint(0, 0, 2), new On3dVector(2, 0, 0), new On3dVector(1, 3, 0));
    // x axis (2,0,0) and y axis (1,3,0) give y axis (0,1,0) and z axis (0,0,1); the origin's z
    // stays 2.
    Assert.Equal(new[] { 2.0, 0, 1, 0, 1 }, new[] { plane.origin.z, plane.yaxis.x, plane.yaxis.y, plane.zaxis.x, plane.zaxis.z });
    Assert.True(((OnPlane)plane).IsValid());
    // (5,5,5) is 3 above the plane z = 2.
    Assert.Equal(3, ((OnPlane)plane).DistanceTo(new On3dPoint(5, 5, 5)), 9);
  }

  [Fact]
  public void TransformComputes()
  {
    var identity = new OnXform(1.0);
    Assert.True(identity.IsValid() && identity.IsIdentity());
    Assert.Equal(1, identity.Determinant());
    // The axes and the origin are the matrix's columns.
    var frame = new OnXform(new On3dPoint(1, 2, 3), new On3dVector(2, 0, 0), new On3dVector(0, 3, 0), new On3dVector(0, 0, 4));
    Assert.False(frame.IsIdentity());
    // Diagonal axes 2, 3 and 4 give 24.
    Assert.Equal(24, frame.Determinant(), 9);
    var q = new On4dPoint();
    // ActOnLeft multiplies the matrix by the column (1,1,1,1), so the first row gives 2+1 = 3;
    // ActOnRight uses it as a row, so the first column gives 2.
    frame.ActOnLeft(1, 1, 1, 1, ref q);
    Assert.Equal(3, q.x);
    frame.ActOnRight(1, 1, 1, 1, ref q);
    Assert.Equal(2, q.x);
    // The bounding box of the line (0,0,0)-(1,1,1) once moved by the frame transform.
    IOnBoundingBox box = new OnBoundingBox();
    var b = (OnBoundingBox)box;
    new OnLine(new On3dPoint(0, 0, 0), new On3dPoint(1, 1, 1)).GetTightBoundingBox(ref b, 0, frame);
    // (0,0,0) maps to the origin (1,2,3) and (1,1,1) to (3,5,7), so min x is 1 and max z 7.
    Assert.Equal(new[] { 1.0, 7 }, new[] { box.m_min.x, box.m_max.z });
  }

  [Fact]
  public void ReadOnlyPointViewsCompare()
  {
    // A read-only view holds no writable pointer; comparing must read through its read pointer.
    var p2d = On2dPoint.WrapNativePointer(new On2dPoint(1, 2).InternalPointer, true, false);
    Assert.True(p2d == new On2dPoint(1, 2) && p2d < new On2dPoint(1, 3) && p2d >= new On2dPoint(0, 9));
    var p2f = On2fPoint.WrapNativePointer(new On2fPoint(1, 2).InternalPointer, true, false);
    Assert.True(p2f == new On2fPoint(1, 2) && p2f > new On2fPoint(1, 1) && p2f <= new On2fPoint(2, 0));
    Assert.True(On4fPoint.WrapNativePointer(new On4fPoint(1, 2, 3, 4).InternalPointer, true, false) == new On4fPoint(1, 2, 3, 4));
  }

  [Fact]
  public void ReadOnlyIntervalViewCompares()
  {
    // A read-only interval on the left of == compares through its read pointer.
    var domain = new OnInterval(1, 2);
    Assert.True(OnInterval.WrapNativePointer(domain.InternalPointer, true, false) == new OnInterval(1, 2));
    // Keeps domain alive until the comparison has run, since the view only wraps its pointer.
    GC.KeepAlive(domain);
  }
}
