/*
 * A panel fills itself with bulleted gray links from a LinkData list, adding only as many as fit
 * its current height. Each link opens its URL through SplashController.Data.OpenLink. Null data
 * shows an empty gray label instead.
 */
namespace RhinoSplash
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  class RssView : Panel
  {
    public void SetRssData(List<LinkData> data)
    {
      Color linkColor = Color.Gray;

      if (data == null)
      {
        Label l = new Label();
        l.Dock = DockStyle.Fill;
        l.Padding = new Padding(10, 0, 0, 0);
        l.ForeColor = linkColor;
        l.Text = "";
        Controls.Add(l);
        return;
      }

      int height = 0;

      int cur = 0;

      List<Control> ctrl = new List<Control>();

      int labelHeight = 15;
      int measuredHeight = 15;

      // Row height is the measured height of "I" in the 8-point font, rounded by adding 0.5 before
      // truncating.
      using (Graphics graphics = this.CreateGraphics())
      using (Font font = new Font("MS Sans Serif", 8, FontStyle.Regular))
        measuredHeight = (int)(graphics.MeasureString("I", font).Height + 0.5f);

      labelHeight = measuredHeight;

      while ((this.Height > 0) && (height < Height && cur < data.Count && cur >= 0))
      {
        LinkData l = data[cur];
        var link = new LinkLabel() { Text = "• " + l.Label, LinkBehavior = LinkBehavior.HoverUnderline, ForeColor = linkColor, LinkColor = linkColor, Dock = DockStyle.Top, Font = new Font("MS Sans Serif", 8, FontStyle.Regular), Width = Width, Height = labelHeight };
        
        link.LinkArea = new LinkArea(2, link.Text.Length - 2);
        link.Links[0].LinkData = new Uri(l.Url);
        link.LinkClicked += delegate(object s, LinkLabelLinkClickedEventArgs e)
        {
          SplashController.Data.OpenLink(e.Link.LinkData.ToString());
        };
        height += link.Height;
        
        // Height is added before this check, so a link that doesn't fit is dropped and the loop
        // ends; with Height 50 and 13-pixel rows, three links are kept.
        if (height < Height)
        {
          ctrl.Add(link);
          cur++;
        }
      }

      // Later-added top-docked controls sit higher, so adding in reverse puts the first item at
      // the top.
      for (int i = ctrl.Count - 1; i > -1; i--)
      {
        Controls.Add(ctrl[i]);
      }
    }
  }
}
