// Stand-in for the CAD host's document file, its render part: one line for the sun ("sun name=value ..."), one for the
// render settings ("render name=value ..."), each written when it differs from a new document's, and one per texture
// ("texture <class> name=value ..." with the texture's parameters). A line read may leave names out.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Rhino;
using Rhino.Render;

namespace Host
{
  static partial class DocumentFile
  {
    static string SunLine(Sun s)
    {
      return string.Format(Inv, "sun on={0} manual={1} north={2:R} latitude={3:R} longitude={4:R} timezone={5:R} daylight={6} daylightminutes={7} time={8:yyyy-MM-ddTHH:mm:ssZ} azimuth={9:R} altitude={10:R} skylight={11}",
        s.Enabled, s.ManualControl, s.North, s.Latitude, s.Longitude, s.TimeZone, s.DaylightSaving, s.DaylightSavingMinutes, s.GetDateTime(DateTimeKind.Utc), s.Azimuth, s.Altitude, s.SkylightOn);
    }

    static string RenderLine(RenderSettings r)
    {
      return string.Format(Inv, "render viewport={0} imagesize={1}x{2} units={3} dpi={4:R} antialias={5} points={6} curves={7} isoparams={8} annotations={9} ambient={10},{11},{12}",
        r.UseViewportSize, r.ImageSize.Width, r.ImageSize.Height, r.ImageUnitSystem, r.ImageDpi, r.AntialiasLevel, r.RenderPoints, r.RenderCurves, r.RenderIsoparams, r.RenderAnnotations,
        r.AmbientLight.R, r.AmbientLight.G, r.AmbientLight.B);
    }

    static void WriteRender(RhinoDoc doc, TextWriter w)
    {
      if (SunLine(doc.Lights.Sun) != SunLine(new Sun(null))) w.WriteLine(SunLine(doc.Lights.Sun));
      if (RenderLine(doc.RenderSettings) != RenderLine(new RenderSettings())) w.WriteLine(RenderLine(doc.RenderSettings));
      foreach (var c in doc.RenderContents)
        w.WriteLine("texture " + c.GetType().Name + string.Concat(c.Parameters.Select(p => string.Format(Inv, " {0}={1}", p.Key, p.Value))));
    }

    static void ReadRender(RhinoDoc doc, List<string> words)
    {
      var v = words.Skip(words[0] == "texture" ? 2 : 1).Select(x => x.Split(new[] { '=' }, 2)).ToDictionary(x => x[0], x => x.Length > 1 ? x[1] : "");
      void Set(string k, Action<string> set) { if (v.TryGetValue(k, out var x)) set(x); }
      double D(string x) => double.Parse(x, Inv);
      if (words[0] == "sun")
      {
        var s = doc.Lights.Sun;
        Set("on", x => s.Enabled = bool.Parse(x)); Set("manual", x => s.ManualControl = bool.Parse(x)); Set("north", x => s.North = D(x));
        Set("timezone", x => s.TimeZone = D(x)); Set("daylight", x => s.DaylightSaving = bool.Parse(x));
        Set("daylightminutes", x => s.DaylightSavingMinutes = int.Parse(x, Inv)); Set("skylight", x => s.SkylightOn = bool.Parse(x));
        Set("azimuth", x => s.SetPosition(D(x), s.Altitude)); Set("altitude", x => s.SetPosition(s.Azimuth, D(x)));
        Set("time", x => s.SetDateTime(DateTime.Parse(x, Inv, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal), DateTimeKind.Utc));
        Set("latitude", x => s.Latitude = D(x)); Set("longitude", x => s.Longitude = D(x));
      }
      else if (words[0] == "render")
      {
        var r = doc.RenderSettings;
        Set("viewport", x => r.UseViewportSize = bool.Parse(x));
        Set("imagesize", x => r.ImageSize = new Size(int.Parse(x.Split('x')[0], Inv), int.Parse(x.Split('x')[1], Inv)));
        Set("units", x => r.ImageUnitSystem = (UnitSystem)Enum.Parse(typeof(UnitSystem), x)); Set("dpi", x => r.ImageDpi = D(x));
        Set("antialias", x => r.AntialiasLevel = (AntialiasLevel)Enum.Parse(typeof(AntialiasLevel), x));
        Set("points", x => r.RenderPoints = bool.Parse(x)); Set("curves", x => r.RenderCurves = bool.Parse(x));
        Set("isoparams", x => r.RenderIsoparams = bool.Parse(x)); Set("annotations", x => r.RenderAnnotations = bool.Parse(x));
        Set("ambient", x => { var c = x.Split(',').Select(n => int.Parse(n, Inv)).ToArray(); r.AmbientLight = Color.FromArgb(c[0], c[1], c[2]); });
      }
      else
      {
        var type = RenderContent.RegisteredTypes.Concat(new[] { typeof(DotTexture) }).FirstOrDefault(t => t.Name == words[1]);
        if (type == null) throw new InvalidDataException("Unknown texture type " + words[1]);
        var content = (RenderContent)Activator.CreateInstance(type);
        foreach (var p in v)
          content.SetParameter(p.Key, bool.TryParse(p.Value, out var b) ? b : int.TryParse(p.Value, NumberStyles.Integer, Inv, out var i) ? i
            : double.TryParse(p.Value, NumberStyles.Float, Inv, out var d) ? (object)d : p.Value);
        doc.RenderContents.Add(content);
      }
    }
  }
}
