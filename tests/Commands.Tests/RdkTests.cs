// The render contents, render sections and sun UI, DevLoft and the sun utilities of 015 through the host start: the
// host's Textures, Rendering and Sun commands open the sections the plug-in registers, the user's part sets their
// controls, and the document's textures, render settings and sun are read back from what List writes.
using System;
using System.Globalization;
using System.Linq;
using Commands.RDK.Sun;
using Rhino;
using Xunit;

public partial class CommandsTests
{
  static string Line(string output, string start) => output.Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.StartsWith(start)) ?? "";

  [Fact]
  public void BumpTexturesGiveTheirDefaultsPixelSizesAndSimulations()
  {
    var output = Run("", "Textures\nHatch Bump Texture\nTextures\nGritTexture\nTextures\nLeatherGrainTexture\nTextures\nSpeckleTexture\n");
    Assert.Contains("[texture] Hatch Bump Texture (Simple hatch texture, ideal for bump maps): repeat 200,200,1, rotation 0,0,45, projection WcsBox, 256 x 256 pixels; simulation bump_hatch.png, repeat 200,200, rotation 45, projection WcsBox", output);
    Assert.Contains("Grit texture, ideal for bump maps): repeat 10,10,1, rotation 0,0,0, projection WcsBox, 256 x 256 pixels; simulation bump_grit.png, repeat 10,10, rotation 0, projection WcsBox", output);
    Assert.Contains("repeat 2,2,1, rotation 0,0,0, projection WcsBox, 800 x 800 pixels; simulation bump_leather.png", output);
    Assert.Contains("512 x 512 pixels; simulation bump_speckle.png", output);
  }

  [Fact]
  public void DotTextureSectionsWriteTheTextureParameters()
  {
    // the hole is disabled until rings are on; percentages are stored as fractions, the radius as it is
    var output = Run("", "Textures\nDot Texture\n> 2:#=40\n> Cubic\n> 0:#=0.25\n> 0:[]\n> 2:#=40\n> 3:#=10\n> Subtraction\n> 10:#=250\nList\n");
    Assert.Contains("[disabled] #=40", output);
    var texture = Line(output, "texture DotTexture") + " ";
    foreach (var value in new[] { "fall-off-type=2", "radius=0.25", "rings=True", "ring-radius=0.4", "ring-radius-vary=0.1", "composition=2", "best-candidate-number-of-dots=250" })
      Assert.Contains(" " + value + " ", texture);
  }

  [Fact]
  public void DotTextureSamplerWritesDotProbabilityAndJitter()
  {
    var texture = Line(Run("", "Textures\nDot Texture\n> Stratified\n> 8:#=30\n> 9:#=12.5\nList\n"), "texture DotTexture") + " ";
    Assert.Contains(" stratified-dot-probability=0.3 ", texture);
    Assert.Contains(" stratified-jitter=0.125 ", texture);
  }

  [Fact]
  public void RenderingSectionsSetSizeUnitsQualityAndFlags()
  {
    var output = Run("", "Rendering\n> 1920 x 1080\n> centimeters\n> ?\n> Final quality\n> 5:[]\nList\n> Custom (640 x 480)\n> 2:#=300\n> ?\nList\n");
    Assert.Contains("[shows] 16:9", output);
    Assert.Contains("[shows] #67.7333333333333", output);
    Assert.Contains("render viewport=False imagesize=1920x1080 units=Centimeters dpi=72 antialias=High points=False curves=True", output);
    // the custom size at the new DPI, labelled as at first
    Assert.Contains("[shows] <Custom (2667 x 2000)>", output);
    Assert.StartsWith("render viewport=False imagesize=2667x2000 units=Centimeters dpi=300 ", Line(output, "render"));
  }

  [Fact]
  public void RenderingAspectLockKeepsTheCustomSize()
  {
    // the lock ticked on the custom size, then a 16:9 preset and the custom size again
    var output = Run("", "Rendering\n> 1920 x 1080\n> Custom (640 x 480)\n> 0:[]\n> 1920 x 1080\n> Custom (640 x 480)\nList\n");
    Assert.Contains(" imagesize=640x480 ", Line(output, "render"));
  }

  [Fact]
  public void RenderingPasteColorWithNothingCopiedLeavesTheHostRunning()
  {
    Assert.Contains("List result: Success", Run("", "Rendering\n> Paste color\nList\n"));
  }

  [Fact]
  public void SunSectionsSetPlaceZoneTimeAndDaylightSaving()
  {
    var output = Run("sun on=True latitude=51.51 longitude=-0.13 time=2024-06-21T12:00:00Z\n", "Sun\n> Tokyo\n> UTC+09:00\n> 4:@75,20\n> Daylight saving\n> ?\nList\n");
    Assert.Contains("[shows] Local: 7:07 PM", output);
    Assert.Contains("[shows] UTC: 9:07 AM", output);
    Assert.StartsWith("sun on=True manual=False north=90 latitude=35.68 longitude=139.69 timezone=9 daylight=True daylightminutes=60 time=2024-06-21T09:07:20Z ", Line(output, "sun"));
  }

  [Fact]
  public void SunDialsDateSliderAndMapSetTheManualSunAndPlace()
  {
    // north dial clicked west, azimuth dial east, altitude dial at 45 degrees, the date slider halfway, the map 10
    // degrees east of London
    var output = Run("sun on=True manual=True latitude=51.51 longitude=-0.13 time=2024-06-21T12:00:00Z\n", "Sun\n> 0:@10,37.5\n> 1:@90,50\n> 2:@80,20\n> 3:@50,20\n> 5:@195,77\nList\n");
    var sun = Line(output, "sun").Split(' ').Skip(1).Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
    Assert.Equal(new[] { "180", "90", "45", "2024-07-01" }, new[] { sun["north"], sun["azimuth"], sun["altitude"], sun["time"].Substring(0, 10) });
    Assert.Equal(10, double.Parse(sun["longitude"], CultureInfo.InvariantCulture), 6);
    Assert.Equal(51.5, double.Parse(sun["latitude"], CultureInfo.InvariantCulture), 6);
  }

  [Fact]
  public void SunCityPickTakesTheCityTimeZone()
  {
    var output = Run("sun on=True latitude=51.51 longitude=-0.13 time=2024-06-21T12:00:00Z\n", "Sun\n> Tokyo\nList\n");
    Assert.Contains(" timezone=9 ", Line(output, "sun"));
  }

  [Fact]
  public void SunUtilitiesConvertHoursAndCompare()
  {
    int h = 0, m = 0, s = 0;
    Utilities.DecimalHoursToHms(25.5, ref h, ref m, ref s);
    Assert.Equal(new[] { 1, 30, 0 }, new[] { h, m, s });
    Utilities.DecimalHoursToHms(1.5125, ref h, ref m, ref s);
    Assert.Equal(new[] { 1, 30, 45 }, new[] { h, m, s });
    Utilities.DecimalHoursToHms(10.508333, ref h, ref m, ref s);
    Assert.Equal(new[] { 10, 30, 30 }, new[] { h, m, s });
    Assert.Equal(1.5125, Utilities.DecimalHoursFromHms(1, 30, 45), 12);
    Assert.True(Utilities.Equals4DigitPrecision(1.0, 1.00005) && !Utilities.Equals3DigitPrecision(1.0, 1.002));
    Assert.True(Utilities.nearlyEqual(100f, 101f, 0.01f) && !Utilities.nearlyEqual(0f, 0.02f, 0.01f));
    Run("", "");
    Assert.Equal(RhinoDoc.ActiveDoc.RuntimeSerialNumber, Utilities.Document());
  }

  [Fact]
  public void DevLoftSpacesRulingsOnStraightRails()
  {
    // lengths 10 and 20: four spans of equal length; a fixed ruling at (5, 2) takes the density by length
    var output = Run("line 0 0 0 10 0 0\nline 0 5 0 20 5 0\n", "TestDevLoft\n> 0:#=4\n> Select rails\n0 1\n> Add ruling\n5,0,0\n2,5,0\n");
    var rulings = Rulings(output);
    Assert.Equal(new[] { 0, 0, 2.5, 5, 5, 10, 7.5, 15, 10, 20 }, rulings[0]);
    Assert.Equal(new[] { 0, 0, 5, 2, 6.666667, 8, 8.333333, 14, 10, 20 }, rulings[1]);
  }

  [Fact]
  public void DevLoftKeepsTheRulingOrderAndTheDensityAndSpacingThePanelShows()
  {
    // a ruling at (6, 9) after a density change goes between the ends; cleared and picked again, the rails take the
    // density of 5 and (below) the spacing the panel still shows
    var output = Run("line 0 0 0 8 0 0\nline 0 5 0 12 5 0\n", "TestDevLoft\n> Select rails\n0 1\n> 0:#=5\n> Add ruling\n6,0,0\n9,5,0\n> Clear rails\n> Select rails\n0 1\n");
    var rulings = Rulings(output);
    Assert.Equal(new double[] { 0, 0, 2, 3, 4, 6, 6, 9, 8, 12 }, rulings[1]);
    Assert.Equal(new[] { 0, 0, 1.6, 2.4, 3.2, 4.8, 4.8, 7.2, 6.4, 9.6, 8, 12 }, rulings[2]);
    // spacing by parameters on a rail of two unequal spans
    output = Run("polyline 0 0 0 1 0 0 8 0 0\nline 0 5 0 12 5 0\n", "TestDevLoft\n> Parameters\n> Clear rails\n> Select rails\n0 1\n");
    Assert.Equal(new[] { 0, 0, 0.666667, 4, 1.333333, 8, 2, 12 }, Rulings(output)[0]);
    // a rail picked anew drops the fixed ruling of the old one
    output = Run("line 0 0 0 8 0 0\nline 0 5 0 12 5 0\nline 0 0 0 4 0 0\n", "TestDevLoft\n> Select rails\n0 1\n> Add ruling\n6,0,0\n9,5,0\n> Select rails\n2 1\n");
    Assert.Equal(new[] { 0, 0, 1.333333, 4, 2.666667, 8, 4, 12 }, Rulings(output)[2]);
  }

  static double[][] Rulings(string output) => output.Split('\n').Where(l => l.StartsWith("Rulings: ")).Select(l => l.Substring(9).Trim().Split(' ').SelectMany(p => p.Split(',').Select(x => Math.Round(double.Parse(x, CultureInfo.InvariantCulture), 6))).ToArray()).ToArray();
}
