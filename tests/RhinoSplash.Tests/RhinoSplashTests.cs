/*
 * Puts the splash-screen controls on a shown form and fires their protected On<Event> handlers
 * through reflection, as a user would. The tab strip, recent-file icon view, news list, exception
 * form and auto-growing link label are covered this way. SplashController.Data is a static that
 * several tests replace with a recording fake, so they can see links opened and file dialogs asked
 * for. The assembly attribute runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RhinoSplash;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RhinoSplashTests
{
  /// <summary>
  /// Records calls in order instead of opening a browser or dialog, so tests can compare Calls
  /// against an exact sequence.
  /// </summary>
  class FakeData : SplashData
  {
    public List<string> Calls = new List<string>();
    public override void OpenLink(string url) { Calls.Add("link " + url); }
    public override void ShowFileOpenDialog() { Calls.Add("open"); }
  }

  // Runs a control's protected On<Event> as a user action would.
  static void Raise(Control c, string name, EventArgs e)
  {
    // The lookup matches the exact runtime type of e, so a PaintEventArgs finds
    // OnPaint(PaintEventArgs). If no such method exists, GetMethod returns null and Invoke throws.
    c.GetType().GetMethod("On" + name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
  }

  /// <summary>
  /// Showing the control on a form creates its handle and runs layout before it is checked. The
  /// caller disposes the returned form, which also disposes the control.
  /// </summary>
  static Form Show(Control c)
  {
    var form = new Form();
    form.Controls.Add(c);
    form.Show();
    return form;
  }

  [Fact]
  public void TabStripSwitchesTabsOpensFilesAndPaintsBorders()
  {
    var data = new FakeData();
    SplashController.Data = data;
    var tabs = new TabPanel { Size = new Size(420, 30) };
    var events = new List<string>();
    tabs.TabDeactivated += (s, e) => events.Add("off " + e.tab);
    tabs.TabActivated += (s, e) => events.Add("on " + e.tab);
    using (Show(tabs))
    {
      Assert.Equal("Recent", tabs.RecentTab.Text);
      // The Recent tab starts one pixel right of the New tab.
      Assert.Equal(tabs.NewTab.Right + 1, tabs.RecentTab.Left);
      Raise(tabs.NewTab, "Click", EventArgs.Empty);
      Raise(tabs.RecentTab, "Click", EventArgs.Empty);
      Assert.Equal(Tabs.Recent, tabs.ActiveTab);
      // The first click has no active tab to deactivate, so only "on New" is raised. Later
      // switches raise "off" for the old tab before "on" for the new one.
      Assert.Equal(new[] { "on New", "off New", "on Recent" }, events);
      Assert.Equal(UiColors.ActiveTabColor, tabs.RecentTab.BackColor);
      Assert.Equal(UiColors.InactiveTabColor, tabs.NewTab.BackColor);
      // Hover colours only an inactive tab, and leaving restores the inactive colour.
      Raise(tabs.LicenseTab, "MouseEnter", EventArgs.Empty);
      Assert.Equal(UiColors.TabHoverColor, tabs.LicenseTab.BackColor);
      Raise(tabs.LicenseTab, "MouseLeave", EventArgs.Empty);
      Assert.Equal(UiColors.InactiveTabColor, tabs.LicenseTab.BackColor);
      // The Open tab goes to SplashData.ShowFileOpenDialog, recorded by the fake as "open".
      Raise(tabs.OpenTab, "Click", EventArgs.Empty);
      Assert.Equal(new[] { "open" }, data.Calls);

      using (var bmp = new Bitmap(tabs.Width, tabs.Height))
      using (var g = Graphics.FromImage(bmp))
      {
        // The panel is painted into a bitmap so pixels can be read back. On the bottom row the
        // border runs under the inactive New tab but takes the tab colour under the active Recent
        // tab. A border line also sits at the Recent tab's right edge.
        Raise(tabs, "Paint", new PaintEventArgs(g, tabs.ClientRectangle));
        int y = tabs.Height - 1;
        Assert.Equal(UiColors.Border.ToArgb(), bmp.GetPixel(tabs.NewTab.Left + 5, y).ToArgb());
        Assert.Equal(UiColors.ActiveTabColor.ToArgb(), bmp.GetPixel(tabs.RecentTab.Left + 5, y).ToArgb());
        Assert.Equal(UiColors.Border.ToArgb(), bmp.GetPixel(tabs.RecentTab.Right, 5).ToArgb());
      }
    }
  }

  [Fact]
  public void IconViewListsRecentFilesAndRaisesLinkEvents()
  {
    SplashController.Data = new SplashData();
    // One real empty file and one path in a folder that does not exist, to compare how each is
    // listed.
    var file = Path.Combine(Path.GetTempPath(), "splash_test_model.3dm");
    File.WriteAllText(file, "");
    var missing = Path.Combine(Path.GetTempPath(), "nowhere", "bridge.3dm");
    var view = new IconView { Size = new Size(300, 200) };
    using (Show(view))
    {
      view.SetFileList(new List<string> { file, missing });
      var links = view.Controls.Cast<LinkLabel>().ToList();
      // Each link shows the file name without its folder or extension.
      Assert.Equal(new[] { "splash_test_model", "bridge" }, links.Select(l => l.Text));
      Assert.Equal(missing, links[1].Links[0].LinkData);
      // Only the existing file gets an icon, at the system small-icon size.
      Assert.Equal(SystemInformation.SmallIconSize, links[0].Image.Size);
      Assert.Null(links[1].Image);
      // In this 300-pixel-wide view each link is laid out 260 pixels wide.
      Assert.Equal(260, links[1].Width);
      // The icon bounds span from the first link's top-left to the last link's bottom-right.
      Assert.Equal(Rectangle.FromLTRB(links[0].Left, links[0].Top, links[1].Right, links[1].Bottom), view.GetIconBounds());

      // This enter comes before any handler is attached, so it only changes the colour. That is
      // why seen starts with the second enter.
      Raise(links[1], "MouseEnter", EventArgs.Empty);
      Assert.Equal(Color.FromArgb(245, 245, 245), links[1].BackColor);
      var seen = new List<string>();
      view.LinkClicked += (s, e) => seen.Add(e.title + "|" + e.url);
      view.LinkMouseEnter += (s, e) => seen.Add("enter " + e.title);
      Raise(links[1], "MouseEnter", EventArgs.Empty);
      Raise(links[1], "LinkClicked", new LinkLabelLinkClickedEventArgs(links[1].Links[0]));
      Assert.Equal(new[] { "enter bridge", "bridge|" + missing }, seen);
    }
  }

  [Fact]
  public void NewsListShowsWhatFitsAndOpensLinks()
  {
    var data = new FakeData();
    SplashController.Data = data;
    var news = new RssView { Size = new Size(300, 60) };
    using (Show(news))
    {
      // Twenty items are offered, but only as many as fit in the 60-pixel height become labels,
      // each prefixed with a bullet.
      news.SetRssData(Enumerable.Range(1, 20).Select(i => new LinkData { Label = "Item " + i, Url = "http://localhost/n" + i }).ToList());
      var links = news.Controls.Cast<LinkLabel>().OrderBy(l => l.Top).ToList();
      Assert.InRange(links.Count, 1, 19);
      Assert.True(links.Count * links[0].Height < 60);
      Assert.Equal("• Item 1", links[0].Text);
      // Clicking the second label sends its Url to SplashData.OpenLink.
      Raise(links[1], "LinkClicked", new LinkLabelLinkClickedEventArgs(links[1].Links[0]));
      Assert.Equal(new[] { "link http://localhost/n2" }, data.Calls);
    }
  }

  [Fact]
  public void ExceptionFormShowsEachExceptionInTheChain()
  {
    Exception ex;
    // The nested throw gives the outer exception a real InnerException and stack trace.
    try { try { throw new InvalidOperationException("inner fault"); } catch (Exception i) { throw new ApplicationException("outer fault", i); } }
    catch (Exception o) { ex = o; }
    using (var form = new ExceptionForm(ex))
    {
      form.Show();
      var text = form.Controls.OfType<TextBox>().Single().Text;
      // The text is the outer message, then its stack trace (which names this test method), then a
      // blank line and an "Inner Exception:" section with the inner message.
      Assert.StartsWith("outer fault\r\n", text);
      Assert.Contains(nameof(ExceptionFormShowsEachExceptionInTheChain), text);
      Assert.Contains("\r\n\r\nInner Exception:\r\ninner fault\r\n", text);
      Assert.Equal("Error", form.Text);
    }
  }

  [Fact]
  public void LinkLabelGrowsToItsWrappedText()
  {
    // The label keeps its width and grows in height to fit the wrapped text. Vertical padding is
    // added on top, so 5 above and 5 below gives grown + 10.
    var label = new AutoGrowLinkLabel { Width = 120, Text = "one" };
    int oneLine = label.Height;
    label.Text = "a much longer notice that needs several lines at this width";
    Assert.Equal(120, label.Width);
    Assert.True(label.Height >= 3 * oneLine);
    int grown = label.Height;
    label.Padding = new Padding(0, 5, 0, 5);
    Assert.Equal(grown + 10, label.Height);
  }

  [Fact]
  public void HoveringATabBeforeAnyIsActiveHighlightsIt()
  {
    // The panel is never shown and no tab has been activated, yet hovering still highlights.
    var tabs = new TabPanel();
    Raise(tabs.NewTab, "MouseEnter", EventArgs.Empty);
    Assert.Equal(UiColors.TabHoverColor, tabs.NewTab.BackColor);
    Raise(tabs.NewTab, "MouseLeave", EventArgs.Empty);
    Assert.Equal(UiColors.InactiveTabColor, tabs.NewTab.BackColor);
  }
}
