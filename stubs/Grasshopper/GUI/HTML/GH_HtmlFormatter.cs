// Stand-in for the node-editor host's GH_HtmlFormatter: component help as a plain HTML page.
using System.Collections.Generic;
using System.Net;
using System.Text;
namespace Grasshopper.GUI.HTML
{
  public class GH_HtmlFormatter
  {
    readonly List<string> m_remarks = new List<string>();
    public string Title { get; set; }
    public string Description { get; set; }
    public string ContactURI { get; set; }
    public void AddRemark(string remark) => m_remarks.Add(remark);
    /// <summary>
    /// The colours are ignored in this stub, whereas the host's formatter shades the remark with
    /// them.
    /// </summary>
    public void AddRemark(string remark, GH_HtmlFormatterPalette back, GH_HtmlFormatterPalette fore) => m_remarks.Add(remark);
    public string HtmlFormat()
    {
      var html = new StringBuilder("<html><head><title>" + WebUtility.HtmlEncode(Title) + "</title></head><body>");
      html.Append("<h1>" + WebUtility.HtmlEncode(Title) + "</h1><p>" + Description + "</p>");
      foreach (var r in m_remarks) html.Append("<p>" + r + "</p>");
      if (!string.IsNullOrEmpty(ContactURI)) html.Append("<p><a href=\"" + ContactURI + "\">" + WebUtility.HtmlEncode(ContactURI) + "</a></p>");
      return html.Append("</body></html>").ToString();
    }
  }
}
