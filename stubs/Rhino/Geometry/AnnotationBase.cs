// Stand-in for the CAD host's annotation geometry (text and dimensions): plane, height, mask and text kept as data.
// The rich text is a small RTF string made from the plain text and its bold, italic, underline and face settings.
using System;
using System.Text.RegularExpressions;
using Rhino.DocObjects;
namespace Rhino.Geometry
{
  [Serializable]
  public abstract class AnnotationBase : GeometryBase
  {
    public Plane Plane { get; set; } = Plane.WorldXY;
    public string PlainText { get; set; } = "";
    public double TextHeight { get; set; } = 1.0;
    public bool Bold { get; set; }
    public bool Italic { get; set; }
    public bool Underline { get; set; }
    public string Facename { get; set; } = "Arial";
    public bool MaskEnabled { get; set; }
    public bool MaskUsesViewportColor { get; set; }
    public System.Drawing.Color MaskColor { get; set; } = System.Drawing.Color.White;
    public double MaskOffset { get; set; }
    public DimensionStyle DimensionStyle { get; set; } = new DimensionStyle();

    /// <summary>
    /// Formatting here is one face plus whole-text bold, italic and underline, and control words
    /// after the text starts are not read. The host keeps mixed runs of rich formatting.
    /// </summary>
    public string RichText
    {
      get { return Rtf(PlainText, Bold, Italic, Underline, Facename); }
      set { ParseRtf(value, out string text, out bool b, out bool i, out bool u, out string face); PlainText = text; Bold = b; Italic = i; Underline = u; Facename = face ?? Facename; }
    }

    public bool SetBold(bool set) { Bold = set; return true; }
    public bool SetItalic(bool set) { Italic = set; return true; }
    public bool SetUnderline(bool set) { Underline = set; return true; }
    public bool SetFacename(bool set, string facename) { if (set) Facename = facename; return true; }

    public static string FormatRtfString(string rtfIn, bool clearBold, bool setBold, bool clearItalic, bool setItalic, bool clearUnderline, bool setUnderline, bool clearFacename, bool setFacename, string facename)
    {
      ParseRtf(rtfIn, out string text, out bool b, out bool i, out bool u, out string face);
      b = setBold || (b && !clearBold);
      i = setItalic || (i && !clearItalic);
      u = setUnderline || (u && !clearUnderline);
      face = setFacename ? facename : clearFacename ? null : face;
      return Rtf(text, b, i, u, face);
    }

    static string Rtf(string text, bool b, bool i, bool u, string face)
    {
      var body = (text ?? "").Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}").Replace("\n", "\\par ");
      return "{\\rtf1\\deff0{\\fonttbl{\\f0 " + (face ?? "Arial") + ";}}\\f0" + (b ? "\\b" : "") + (i ? "\\i" : "") + (u ? "\\ul" : "") + " " + body + "}";
    }

    static void ParseRtf(string rtf, out string text, out bool b, out bool i, out bool u, out string face)
    {
      b = i = u = false;
      face = null;
      text = rtf ?? "";
      if (!text.StartsWith("{\\rtf")) return;
      var f = Regex.Match(text, @"\{\\fonttbl\{\\f0 ([^;]*);\}\}");
      if (f.Success) face = f.Groups[1].Value;
      var body = f.Success ? text.Substring(f.Index + f.Length) : text.Substring(5);
      var words = Regex.Match(body, @"^(\\[a-z]+\d*)*\s?");
      foreach (Match w in Regex.Matches(words.Value, @"\\([a-z]+)(\d*)"))
      {
        bool on = w.Groups[2].Value != "0";
        if (w.Groups[1].Value == "b") b = on;
        else if (w.Groups[1].Value == "i") i = on;
        else if (w.Groups[1].Value == "ul") u = on;
      }
      body = body.Substring(words.Length);
      if (body.EndsWith("}")) body = body.Substring(0, body.Length - 1);
      text = body.Replace("\\par ", "\n").Replace("\\{", "{").Replace("\\}", "}").Replace("\\\\", "\\");
    }

    /// <summary>
    /// An estimate, not measured text: 0.6 of the height per character across and one height up, so
    /// 5 characters at height 2 span 6 by 2. The host measures the laid-out glyphs.
    /// </summary>
    public override BoundingBox GetBoundingBox(bool accurate)
    {
      var w = TextHeight * Math.Max(1, PlainText.Length) * 0.6;
      return new BoundingBox(new[] { Plane.Origin, Plane.PointAt(w, TextHeight) });
    }
    public override bool Transform(Transform xform) { var p = Plane; p.Transform(xform); Plane = p; return true; }
    protected T CopyTo<T>(T a) where T : AnnotationBase
    {
      a.Plane = Plane; a.PlainText = PlainText; a.TextHeight = TextHeight; a.Bold = Bold; a.Italic = Italic; a.Underline = Underline; a.Facename = Facename;
      a.MaskEnabled = MaskEnabled; a.MaskUsesViewportColor = MaskUsesViewportColor; a.MaskColor = MaskColor; a.MaskOffset = MaskOffset; a.DimensionStyle = DimensionStyle;
      return a;
    }
  }
}
