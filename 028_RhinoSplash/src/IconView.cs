/*
 * A flow panel of file links. Each LinkLabel carries its URL as the data of its single link, and
 * the panel turns clicks, hovers, enters and leaves on those labels into its own events carrying
 * the label text and URL. SetFileList adds one link per path through the short AddLink overloads,
 * which route clicks to the LinkClicked event. When nobody listens for enter or leave, the panel
 * shades the label itself instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RhinoSplash
{
  using LinkLabelEventHandler = EventHandler<LinkClickedEventArgs>;

  internal class IconView : FlowLayoutPanel
  {
    /// <summary>
    /// Offset for the next label's Location; each AddLink advances it by the label's height, and
    /// Clear resets it to 0.
    /// </summary>
    int m_next_y = 0;
    const int m_spacing = 0;

    public IconView()
    {
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
      this.WrapContents = true;
    }

    public void Clear()
    {
      Controls.Clear();
      m_next_y = 0;
    }

    public void SetFileList(List<string> files)
    {
      if (files == null)
        return;

      foreach (var f in files)
      {
        // For "models/part.3dm" the title is "part", while the full path becomes the URL.
        var label = System.IO.Path.GetFileNameWithoutExtension(f);
        this.AddLink(label, f);
      }
    }

    public LinkLabel AddLink(string title, string url, LinkLabelLinkClickedEventHandler handler, bool Bold)
    {
      LinkLabel l = new LinkLabel();
      l.Image = SplashController.Data.GetFileIcon(url);
      l.ImageAlign = ContentAlignment.MiddleLeft;
      l.TextAlign = ContentAlignment.MiddleLeft;
      if (Bold)
        l.Font = new Font(l.Font, FontStyle.Bold);
      l.Padding = new Padding(20,4,4,2);
      l.Text = title;
      // The whole text is one link whose LinkData is the URL, and the mouse and click handlers
      // read it back as a string.
      l.Links.Add(0, l.Text.Length, url);
      l.LinkBehavior = LinkBehavior.HoverUnderline;
      l.LinkColor = Color.FromArgb(0, 0, 0);
      // Auto-size first measures the natural width. A label narrower than the panel width minus 40
      // is then fixed at that width, so a 300-wide panel and 120-wide text give 260, while wider
      // labels keep their measured width.
      l.AutoSize = true;
      l.AutoEllipsis = true;
      l.Height = 22;
      if (l.Width < Width-40)
      {
        l.AutoSize = false;
        l.Width = Width-40;
      }

      l.LinkClicked += handler;
      l.MouseHover += l_LinkHover;
      l.MouseEnter += l_MouseEnter;
      l.MouseLeave += l_MouseLeave;
      l.Cursor = Cursors.Hand;

      l.Location = new Point(0, m_next_y);
      m_next_y += l.Height;

      Controls.Add(l);

      return l;
    }

    /// <summary>
    /// Converts Controls collection to a big rectangle
    /// </summary>
    /// <returns></returns>
    public Rectangle GetIconBounds()
    {
      if (this.Controls.Count == 0)
        return new Rectangle(0, 0, 0, 0);

      // The bounds run from the first control's left and top to the last control's right and
      // bottom; the controls between them are not examined.
      var ctrl1 = this.Controls[0];
      var ctrl2 = this.Controls[this.Controls.Count - 1];
      var rt = Rectangle.FromLTRB(ctrl1.Left, ctrl1.Top, ctrl2.Right, ctrl2.Bottom);

      return rt;
    }

    #region events

    public event LinkLabelEventHandler LinkClicked;
    public event LinkLabelEventHandler LinkHovered;
    public event LinkLabelEventHandler LinkMouseLeave;
    public event LinkLabelEventHandler LinkMouseEnter;

    void l_MouseLeave(object sender, EventArgs e)
    {
      // Without a LinkMouseLeave subscriber, the label's shading is cleared here. With one, the
      // subscriber gets the title and URL, and no color is changed.
      if (this.LinkMouseLeave == null)
      {
        var l = sender as LinkLabel;
        if (l == null)
          return;

        l.BackColor = Color.Transparent;
      }
      else
      {
        var l = sender as LinkLabel;
        if (l == null)
          return;

        LinkClickedEventArgs args = new LinkClickedEventArgs();
        args.title = l.Text;
        args.url = (string)l.Links[0].LinkData;

        LinkMouseLeave(sender, args);
      }
    }

    void l_MouseEnter(object sender, EventArgs e)
    {
      // Mirrors l_MouseLeave: a light gray shade when there is no subscriber, otherwise only the
      // LinkMouseEnter event.
      if (this.LinkMouseEnter == null)
      {
        var l = sender as LinkLabel;
        if (l == null)
          return;

        l.BackColor = Color.FromArgb(245, 245, 245);
      }
      else
      {
        var l = sender as LinkLabel;
        if (l == null)
          return;

        LinkClickedEventArgs args = new LinkClickedEventArgs();
        args.title = l.Text;
        args.url = (string)l.Links[0].LinkData;
        LinkMouseEnter(sender, args);
      }
    }

    void l_LinkHover(object sender, EventArgs e)
    {
      // Hover only raises LinkHovered; with no subscriber nothing happens.
      if (LinkHovered != null)
      {
        var l = sender as LinkLabel;
        if (l == null)
          return;

        LinkClickedEventArgs args = new LinkClickedEventArgs();
        args.title = l.Text;
        args.url = (string)l.Links[0].LinkData;
        LinkHovered(sender, args);
      }
    }

    public LinkLabel AddLink(string title, string url, bool Bold)
    {
      // The short overloads route clicks through LinkLabel_LinkClicked, so clicks surface only
      // through the LinkClicked event.
      LinkLabelLinkClickedEventHandler handler = LinkLabel_LinkClicked;
      return AddLink(title, url, handler, Bold);
    }

    public LinkLabel AddLink(string title, string url)
    {
      return AddLink(title, url, false);
    }

    // Needed to overload event handling of link clicking in SplashDialog - only generates an event back to SplashDialog to do it...
    void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (LinkClicked != null)
      {
        if (!(sender is LinkLabel)) return;

        LinkClickedEventArgs args = new LinkClickedEventArgs();
        args.title = ((LinkLabel)sender).Text;
        args.url = (string)e.Link.LinkData;
        LinkClicked(sender, args);
      }
    }

    #endregion
  }

  internal class LinkClickedEventArgs : EventArgs
  {
    public string url { get; set; }
    public string title { get; set; }
  }

}
