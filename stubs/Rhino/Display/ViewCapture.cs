// Stand-in for the CAD host's view capture: page size kept; rendering is host work, so the SVG holds no drawing.
using System.Globalization;
using System.Xml;
namespace Rhino.Display
{
  public partial class ViewCapture
  {
    public int Width { get; set; }
    public int Height { get; set; }

    public static XmlDocument CaptureToSvg(ViewCapture settings)
    {
      if (settings == null || settings.Width <= 0 || settings.Height <= 0) return null;
      var doc = new XmlDocument();
      var svg = doc.CreateElement("svg", "http://www.w3.org/2000/svg");
      string w = settings.Width.ToString(CultureInfo.InvariantCulture), h = settings.Height.ToString(CultureInfo.InvariantCulture);
      svg.SetAttribute("width", w);
      svg.SetAttribute("height", h);
      svg.SetAttribute("viewBox", "0 0 " + w + " " + h);
      doc.AppendChild(svg);
      return doc;
    }
  }
}
