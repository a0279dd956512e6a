/*
 * One timer closes every open form after the given time, for either path. With "error", an
 * exception that has an inner exception is passed to ExceptionForm, its text box is printed and
 * the form is shown. Otherwise tabs, a recent-file list with one existing and one missing model, a
 * news list and a wrapping notice are docked into a form. Once the form is shown, the tab is set,
 * 40 news links are loaded and the resulting controls are printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RhinoSplash;

namespace RhinoSplashExample
{
  /// <summary>
  /// Builds a splash screen from the part's controls on made-up content, shows it and closes it
  /// after the number of seconds given (default 2). "error" as second argument shows the
  /// exception form instead.
  /// </summary>
  static class Program
  {
    static void Main(string[] args)
    {
      // The invariant culture makes "1.5" parse the same way in every locale.
      var seconds = args.Length > 0 ? double.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 2;
      // WinForms timers reject intervals below 1, so short or zero times are clamped to 1
      // millisecond.
      var timer = new Timer { Interval = (int)Math.Max(1, seconds * 1000) };
      // The timer is stopped so it fires once; OpenForms is copied first because closing a form
      // removes it from that collection during the loop.
      timer.Tick += (s, e) => { timer.Stop(); foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
      timer.Start();

      if (args.Length > 1 && args[1] == "error")
      {
        Exception ex;
        // The outer exception carries the first one as its InnerException, so the form gets a
        // two-level chain.
        try { try { throw new InvalidOperationException("inner failure"); } catch (Exception inner) { throw new ApplicationException("outer failure", inner); } }
        catch (Exception outer) { ex = outer; }
        var ef = new ExceptionForm(ex);
        Console.WriteLine(ef.Controls.OfType<TextBox>().First().Text);
        ef.ShowDialog();
        return;
      }

      var form = new Form { Text = "Splash", ClientSize = new System.Drawing.Size(640, 360) };
      var tabs = new TabPanel { Dock = DockStyle.Top, Height = 30 };
      tabs.TabActivated += (s, e) => Console.WriteLine("tab activated: " + e.tab);
      var icons = new IconView { Dock = DockStyle.Left, Width = 300 };
      var model = Path.Combine(Path.GetTempPath(), "house.3dm");
      // The empty file makes this path exist, while the one under "missing" does not, so
      // GetFileIcon can give an icon only for the first.
      File.WriteAllText(model, "");
      icons.SetFileList(new List<string> { model, Path.Combine(Path.GetTempPath(), "missing", "bridge.3dm") });
      var news = new RssView { Dock = DockStyle.Fill };
      var about = new AutoGrowLinkLabel { Dock = DockStyle.Bottom, Text = "A made-up notice that is long enough to wrap over more than one line of this splash screen's bottom label, so the label grows to show all of it." };
      // Fill is added first and the Top tabs last, so the tabs, notice and icon list dock to their
      // edges before the news view fills the rest.
      form.Controls.Add(news);
      form.Controls.Add(icons);
      form.Controls.Add(about);
      form.Controls.Add(tabs);
      form.Shown += (s, e) =>
      {
        tabs.ActiveTab = Tabs.Recent;
        news.SetRssData(Enumerable.Range(1, 40).Select(i => new LinkData { Label = "News item " + i, Url = "http://localhost/news/" + i }).ToList());
        // Each row of the icon view is read as a LinkLabel whose first link carries the file's
        // data.
        foreach (LinkLabel l in icons.Controls)
          Console.WriteLine("recent: " + l.Text + " icon: " + (l.Image != null) + " -> " + l.Links[0].LinkData);
        // Printing the shown count next to 40 tells how many news links fit in the view's height.
        Console.WriteLine("news links shown: " + news.Controls.Count + " of 40 in " + news.Height + " px");
        Console.WriteLine("notice label: " + about.Width + " x " + about.Height);
      };
      Application.Run(form);
      Console.WriteLine("closed");
    }
  }
}
