/*
 * Checks the licence rows' view models directly: Row builds a LicenseStatus and wraps it in a
 * License inside a fresh LicenseCollection, Shown reduces the six button visibilities to a 0/1
 * string, and the tests read the row texts and run its commands. Console.Out is captured per test
 * because the host's licence actions print one line per call, which one test parses. The last test
 * reads the view's XAML from the test assembly's resources and checks its binding paths against
 * License's properties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using LicenseOptions.ViewModels;
using Rhino.PlugIns;
using Xunit;

// The licence rows as the host's licence page builds them: a LicenseCollection of License rows over
// the host's LicenseStatus. The host's licence actions (LicenseUtils stand-in) refuse.
public class LicenseOptionsTests : IDisposable
{
  /// <summary>
  /// Product id every Row carries; each action log line must end with it.
  /// </summary>
  static readonly Guid Id = new Guid("2F1E3A3C-6C54-4A8B-9E9A-4D1C0B7F5A10");
  readonly StringWriter output = new StringWriter();
  readonly TextWriter console = Console.Out;

  public LicenseOptionsTests() { Console.SetOut(output); }

  public void Dispose() { Console.SetOut(console); }

  /// <summary>
  /// loaded false leaves ProductIcon unset; until becomes the check-out expiry date.
  /// </summary>
  static License Row(LicenseBuildType build, LicenseType type, bool loaded = true, DateTime? until = null)
  {
    var status = new LicenseStatus { ProductId = Id, LicenseTitle = "Product 6", SerialNumber = "6-1600-0101-100", BuildType = build, LicenseType = type, CheckOutExpirationDate = until };
    if (loaded)
      status.ProductIcon = SystemIcons.Application;
    var rows = new LicenseCollection(null);
    // The row gets the collection it is added to, so selecting it can reach the other rows.
    rows.Add(new License(rows, status));
    return rows[0];
  }

  // Buy, Enter, Zoo, Check Out, Check In, Convert: which are visible.
  static string Shown(License row)
  {
    var v = new[] { row.BuyLicenseVisibility, row.EnterLicenseVisibility, row.UseZooVisibility, row.CheckOutLicenseVisibility, row.CheckInLicenseVisibility, row.ConvertLicenseVisibility };
    // Visible gives 1, Collapsed 0 and any other value ?, so an unexpected visibility shows in the
    // string; 111000 means Buy, Enter and Zoo shown.
    return string.Concat(Array.ConvertAll(v, s => s == "Visible" ? "1" : s == "Collapsed" ? "0" : "?"));
  }

  [Fact]
  public void ButtonsAndTextFollowTheLicenseTypeAndBuild()
  {
    var evaluation = Row(LicenseBuildType.Evaluation, LicenseType.Standalone);
    Assert.Equal("111000", Shown(evaluation));
    // Without an icon an evaluation row shows only Buy.
    Assert.Equal("100000", Shown(Row(LicenseBuildType.Evaluation, LicenseType.Standalone, loaded: false)));
    Assert.Equal("111000", Shown(Row(LicenseBuildType.Evaluation, LicenseType.NetworkLoanedOut)));
    Assert.Equal("000100", Shown(Row(LicenseBuildType.Release, LicenseType.NetworkLoanedOut)));
    Assert.Equal("000001", Shown(Row(LicenseBuildType.Release, LicenseType.Standalone)));
    var network = Row(LicenseBuildType.Release, LicenseType.Network, loaded: false);
    // A released network licence shows no button, and ProductIcon is still not null though none
    // was set.
    Assert.Equal("000000", Shown(network));
    Assert.Equal("Zoo: License Released", network.LicenseType);
    Assert.NotNull(network.ProductIcon);
    Assert.Equal("Serial Number: 6-1600-0101-100", network.SerialNumber);
    var until = new DateTime(2031, 3, 4);
    var checkedOut = Row(LicenseBuildType.Release, LicenseType.NetworkCheckedOut, until: until);
    Assert.Equal("000010", Shown(checkedOut));
    Assert.Equal("Zoo: License Checked Out Until " + until.ToShortDateString(), checkedOut.LicenseType);
    // Without an expiry date the text ends in Indefinitely.
    Assert.Equal("Zoo: License Checked Out Indefinitely", Row(LicenseBuildType.Release, LicenseType.NetworkCheckedOut).LicenseType);
    Assert.Equal("Check Out", evaluation.CheckOutString);
  }

  [Fact]
  public void EachActionHandsOffToTheHostWhichRefuses()
  {
    var evaluation = Row(LicenseBuildType.Evaluation, LicenseType.Standalone);
    var loaned = Row(LicenseBuildType.Release, LicenseType.NetworkLoanedOut);
    var checkedOut = Row(LicenseBuildType.Release, LicenseType.NetworkCheckedOut);
    var standalone = Row(LicenseBuildType.Release, LicenseType.Standalone);
    var changes = new List<string>();
    foreach (var row in new[] { evaluation, loaned, checkedOut, standalone })
      row.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

    evaluation.BuyLicenseClickedCommand.Execute(null);
    evaluation.EnterLicenseClickedCommand.Execute(null);
    evaluation.UseZooClickedCommand.Execute(null);
    loaned.CheckOutClickedCommand.Execute(null);
    checkedOut.CheckInClickedCommand.Execute(null);
    standalone.ConvertClickedCommand.Execute(null);
    // In another state a row's action does nothing.
    standalone.CheckOutClickedCommand.Execute(null);
    // Buy on a loaned-out row likewise logs nothing.
    loaned.BuyLicenseClickedCommand.Execute(null);

    // One line per host call, with Windows line ends stripped.
    var log = output.ToString().Replace("\r", "").Trim().Split('\n');
    // Each line reads LicenseUtils.Name(id): refused, and Name is cut out between the prefix and
    // '('; Enter and Zoo both log LicenseOptionsHandler, and the two calls in the wrong state are
    // absent.
    Assert.Equal(new[] { "ShowBuyLicenseUi", "LicenseOptionsHandler", "LicenseOptionsHandler", "CheckOutLicense", "CheckInLicense", "ConvertLicense" },
      Array.ConvertAll(log, l => l.Substring("LicenseUtils.".Length, l.IndexOf('(') - "LicenseUtils.".Length)));
    Assert.All(log, l => Assert.EndsWith("(" + Id + "): refused", l));
    // A refused action leaves each row's licence type unchanged.
    Assert.Equal(LicenseType.NetworkLoanedOut, loaned.LicenseStatus.LicenseType);
    Assert.Equal(LicenseType.NetworkCheckedOut, checkedOut.LicenseStatus.LicenseType);
    Assert.Equal(LicenseType.Standalone, standalone.LicenseStatus.LicenseType);
    Assert.Empty(changes);
  }

  [Fact]
  public void SelectingARowClearsTheOthers()
  {
    var rows = new LicenseCollection(null);
    var a = new License(rows, new LicenseStatus());
    var b = new License(rows, new LicenseStatus());
    rows.Add(a);
    rows.Add(b);
    var changes = new List<string>();
    a.PropertyChanged += (s, e) => changes.Add("a." + e.PropertyName);
    a.IsSelected = true;
    // Setting true again raises nothing: the two recorded changes are the first set and the
    // clearing when b is selected.
    a.IsSelected = true;
    b.IsSelected = true;
    Assert.False(a.IsSelected);
    Assert.Same(b, rows.SelectedLicense);
    Assert.Equal(new[] { "a.IsSelected", "a.IsSelected" }, changes);
    // Deselecting the selected row leaves none selected.
    b.IsSelected = false;
    Assert.Null(rows.SelectedLicense);
  }

  // WPF does not run here: the view is followed through its XAML, whose row bindings must name the
  // row's properties (a wrong name binds nothing, silently).
  [Fact]
  public void TheListBindsTheRowsProperties()
  {
    string xaml;
    using (var reader = new StreamReader(typeof(LicenseOptionsTests).Assembly.GetManifestResourceStream("LicenseOptionsUserControl.xaml")))
      xaml = reader.ReadToEnd();
    // Captures the first word after '{Binding ', the binding path.
    var paths = Regex.Matches(xaml, @"\{Binding (\w+)").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
    // A binding added or dropped changes this count and fails here as well.
    Assert.Equal(23, paths.Count);
    Assert.All(paths, p => Assert.NotNull(typeof(License).GetProperty(p)));
  }
}
