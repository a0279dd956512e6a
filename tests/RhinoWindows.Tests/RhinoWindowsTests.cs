/*
 * Tests for the WinForms platform library: the delegate command, help lookup, the dialog and panel
 * services, options pages driven through their native callbacks, the pick button, semi-modal
 * forms, and several controls and converters. The services are internal, so Service<T> creates
 * them by reflection. OnModal must be called before the blocking call that shows a dialog, because
 * its timer acts only once that dialog is open. Tests run one at a time, since they share
 * process-wide state: the UnsafeNativeMethods registries, Console.In, the thread culture and the
 * Eto platform input.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Rhino.Runtime.InteropWrappers;
using Rhino.UI;
using RhinoWindows.Converters;
using RhinoWindows.Forms;
using RhinoWindows.Forms.Controls;
using RhinoWindows.Forms.Controls.Render;
using RhinoWindows.Forms.Help;
using RhinoWindows.Input;
using RhinoWindows.Interop;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RhinoWindowsTests
{
  /// <summary>
  /// A bare plug-in that serves only as the owner handed to RegisterPanel.
  /// </summary>
  class TestPlugIn : Rhino.PlugIns.PlugIn { }
  /// <summary>
  /// The Guid attribute fixes typeof(TestPanel).GUID, which is the panel id used throughout;
  /// NoGuidPanel lacks one, and RegisterPanel throws ArgumentException for it.
  /// </summary>
  [Guid("0D9B7C54-5A3E-4F0F-9C1E-7A6B3E2D1C01")] public class TestPanel : UserControl { }
  public class NoGuidPanel : UserControl { }
  /// <summary>
  /// OnApply records that it ran and returns false, which the apply callback reports as 0.
  /// </summary>
  class TestPage : OptionsDialogPage
  {
    public readonly UserControl Control = new UserControl();
    public bool Applied;
    public TestPage() : base("Test page") { }
    public override object PageControl => Control;
    public override bool OnApply() { Applied = true; return false; }
  }
  /// <summary>
  /// Accepts any data, and Enter calls OnDragEnter with null arguments and only a key state, so the
  /// flags derived from the key state can be checked on their own.
  /// </summary>
  class KeyTarget : RhinoDropTarget
  {
    protected override bool SupportDataObject(DataObject data) => true;
    public void Enter(Keys keys) => OnDragEnter(null, null, keys, Point.Empty);
  }

  // The platform services are internal: the host creates them by name.
  static T Service<T>(string name) => (T)Activator.CreateInstance(typeof(FormUtilities).Assembly.GetType("RhinoWindows.Forms." + name), true);

  // Plays the user on the next modal WinForms dialog.
  static void OnModal(Action<Form> act)
  {
    var timer = new System.Windows.Forms.Timer { Interval = 50 };
    timer.Tick += (s, e) =>
    {
      // Until a modal form is open, each tick returns and the timer keeps polling every 50 ms.
      var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
      if (form == null) return;
      // The timer stops before acting, so the action runs once even if the form stays open.
      timer.Stop();
      act(form);
    };
    timer.Start();
  }

  [Fact]
  public void DelegateCommandFollowsEnabled()
  {
    int runs = 0, changes = 0;
    var command = new DelegateCommand(() => runs++);
    command.CanExecuteChanged += (s, e) => changes++;
    // Setting false twice gives changes == 1, so the event fires only on an actual change; Execute
    // still runs the action while the command is disabled.
    command.Enabled = false;
    command.Enabled = false;
    command.Execute(null);
    Assert.False(command.CanExecute(null));
    Assert.Equal(1, changes);
    Assert.Equal(1, runs);
  }

  [Fact]
  public void HelpReadsEmbeddedHeadersAndShowsTopics()
  {
    var help = HelpDictionary.Dictionary;
    // After loading the headers, Line maps to line.htm inside x.chm, while Circle, which has no
    // topic, gives an empty URL.
    help.InitializePlugIn("x.chm", ".rhinohelp.h", ".help_links.h", "IDH_UNDOCUMENTED_COMMAND", "UNDOCUMENTED");
    Assert.Equal("mk:@MSITStore:x.chm::line.htm", help.GetCommandUrl("Line"));
    Assert.Equal("", help.GetCommandUrl("Circle"));
    var control = new Control();
    using (var container = new System.ComponentModel.Container())
      Assert.True(HelpComponent.New(control, "Draws a line", false, container).ShowHelp(control, new Point(5, 5)));
  }

  [Fact]
  public void DialogServiceListDialogs()
  {
    var dialogs = Service<IDialogService>("DialogServices");
    OnModal(f => f.AcceptButton.PerformClick());
    Assert.Equal("b", dialogs.ShowListBox("t", "m", new[] { "a", "b" }, "b"));
    // Ticking item 0, with item 1 already ticked, makes both true.
    OnModal(f => { f.Controls.OfType<CheckedListBox>().First().SetItemChecked(0, true); f.AcceptButton.PerformClick(); });
    Assert.Equal(new[] { true, true }, dialogs.ShowCheckListBox("t", "m", new[] { "a", "b" }, new[] { false, true }));
    OnModal(f => f.CancelButton.PerformClick());
    Assert.Null(dialogs.ShowComboListBox("t", "m", new[] { "a" }));
    var stdin = Console.In;
    // ShowMultiListBox reads console input: "2 0" picks indices 2 and 0 in that order, giving c
    // then a. The second call reads "!" and returns null.
    Console.SetIn(new StringReader("2 0\n!\n"));
    Assert.Equal(new[] { "c", "a" }, dialogs.ShowMultiListBox("t", "m", new[] { "a", "b", "c" }, new[] { "b" }));
    Assert.Null(dialogs.ShowMultiListBox("t", "m", new[] { "a" }));
    Console.SetIn(stdin);
  }

  [Fact]
  public void DialogServiceEditDialogs()
  {
    // Only one Eto application may exist per process, so it is created only if none exists;
    // Platform.Input then scripts the editor, where "=hello" sets the text and "OK" accepts it.
    if (Eto.Forms.Application.Instance == null)
      new Eto.Forms.Application(new EtoPlatform.Platform());
    var dialogs = Service<IDialogService>("DialogServices");
    EtoPlatform.Platform.Input = new StringReader("=hello\nOK\n");
    string text;
    Assert.True(dialogs.ShowEditBox("t", "m", "", false, out text));
    Assert.Equal("hello", text);
    double number = 2;
    // Cancelling returns false and leaves the ref value at 2.
    EtoPlatform.Platform.Input = new StringReader("Cancel\n");
    Assert.False(dialogs.ShowNumberBox("t", "m", ref number, 0, 10));
    Assert.Equal(2, number);
  }

  [Fact]
  public void PanelServiceOpensWinFormsPanel()
  {
    var panels = Service<IPanelsService>("PanelsServices");
    Assert.Throws<ArgumentException>(() => panels.RegisterPanel(new TestPlugIn(), typeof(NoGuidPanel), "x", null));
    var id = typeof(TestPanel).GUID;
    panels.RegisterPanel(new TestPlugIn(), typeof(TestPanel), "Test", null);
    panels.OpenPanel(id);
    var panel = (TestPanel)panels.GetPanel(id);
    Assert.True(panels.IsPanelVisible(id) && panel.Visible);
    Assert.Equal(new[] { id }, panels.GetOpenPanelIds());
    panels.ClosePanel(id);
    Assert.False(panels.IsPanelVisible(id) || panel.Visible);
  }

  [Fact]
  public void OptionsPageHooksReachThePage()
  {
    var page = new TestPage();
    Assert.NotEqual(IntPtr.Zero, Service<IStackedDialogPageService>("StackedDialogPageService").NewOptionsDialogPagePointer(page));
    // The last entry in StackedPages is the page just created; hook puts its id in front of the
    // arguments and invokes the callback with the given index.
    var id = UnsafeNativeMethods.StackedPages.Last();
    Func<int, object[], object> hook = (i, args) => UnsafeNativeMethods.StackedPageCallbacks[i].DynamicInvoke(new object[] { id }.Concat(args).ToArray());
    using (var title = new StringHolder())
    {
      hook(1, new object[] { title.NonConstPointer() });
      Assert.Equal("Test page", title.ToString());
    }
    // Callback 3 calls OnApply, which sets Applied; it returns 0 because OnApply returned false.
    Assert.Equal(0, hook(3, new object[0]));
    Assert.True(page.Applied);
    Assert.Equal(page.Control.Handle, hook(12, new object[0]));
    hook(17, new object[] { false });
    Assert.False(page.Control.Visible);
    hook(0, new object[0]);
    Assert.Equal(1, hook(3, new object[0]));
  }

  [Fact]
  public void PickButtonHidesFormWhilePicking()
  {
    var form = new Form();
    form.Show();
    var hidden = false;
    // The handler runs while the form is hidden, and the form is shown again after the handler
    // returns.
    form.PushPickButton((s, e) => hidden = !form.Visible);
    Assert.True(hidden && form.Visible);
    form.Close();
  }

  [Fact]
  public void SemiModalFormClosesOnHostOk()
  {
    var form = new Form();
    var ok = new Button { DialogResult = DialogResult.OK };
    form.Controls.Add(ok);
    form.AcceptButton = ok;
    var p = IntPtr.Zero;
    // Acts as the host: the callback registered most recently for a semi-modal dialog is invoked
    // with OK, and ShowSemiModal then returns OK.
    OnModal(f => { p = UnsafeNativeMethods.SemiModalDialogs.Keys.Last(); UnsafeNativeMethods.SemiModalDialogs[p](p, UnsafeNativeMethods.CRhCmnSemiModalMode.OK); });
    Assert.Equal(DialogResult.OK, form.ShowSemiModal(null));
    form.Dispose();
    Assert.False(UnsafeNativeMethods.SemiModalDialogs.ContainsKey(p)); // the host's registration ends with the dialog
  }

  [Fact]
  public void SubNodeControlKeepsValuesInNativeControl()
  {
    // A null IsChecked is the third state; each value is read back from the native control behind
    // Handle.
    var control = new SubNodeControl { ChildSlotName = "bump", AmountValue = 0.25, IsChecked = null };
    Assert.NotEqual(IntPtr.Zero, control.Handle);
    Assert.Equal("bump", control.ChildSlotName);
    Assert.Equal(0.25, control.AmountValue);
    Assert.Null(control.IsChecked);
  }

  [Fact]
  public void ViewportControlPaintsGrayOutsideHost()
  {
    var viewport = new ViewportControl { Size = new Size(20, 20) };
    using (var bitmap = new Bitmap(20, 20))
    {
      viewport.DrawToBitmap(bitmap, new Rectangle(0, 0, 20, 20));
      // With no host viewport, the control fills with light gray, checked here at the centre pixel
      // (10, 10).
      Assert.Equal(Color.LightGray.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
    }
    Assert.Null(viewport.Viewport);
  }

  [Fact]
  public void DropTargetSetsNoMouseButtonsFromKeyCodes()
  {
    var target = new KeyTarget();
    // Keys.B is 0x42, which contains the 0x02 bit of Keys.RButton, yet RightMouseDrag must stay
    // false; only a bare RButton sets it.
    target.Enter(Keys.Control | Keys.B);
    Assert.True(target.CtrlKeyDownWhenDragStarted);
    Assert.False(target.RightMouseDrag);
    target.Enter(Keys.RButton);
    Assert.True(target.RightMouseDrag);
  }

  [Fact]
  public void DoubleConverterReadsItsOwnTextInAnyCulture()
  {
    var culture = Thread.CurrentThread.CurrentCulture;
    // de-DE uses a comma as its decimal separator, so the converter has to use the culture it is
    // passed, not the thread culture, for "1.5" to round-trip.
    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
    try
    {
      var converter = new DoubleConverter();
      var text = converter.Convert(1.5, typeof(string), null, CultureInfo.InvariantCulture);
      Assert.Equal("1.5", text);
      Assert.Equal(1.5, converter.ConvertBack(text, typeof(double), null, CultureInfo.InvariantCulture));
      // Convert also accepts a string when the target type is double.
      Assert.Equal(1.5, converter.Convert(text, typeof(double), null, CultureInfo.InvariantCulture));
    }
    finally { Thread.CurrentThread.CurrentCulture = culture; }
  }
}
