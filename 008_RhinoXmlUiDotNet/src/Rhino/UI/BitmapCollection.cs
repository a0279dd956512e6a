using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using Rhino.UI.XML;

namespace Rhino.UI
{
  /// <summary>
  /// The bitmaps of one size of a workspace file, kept as one strip: cell i holds the bitmap whose item has index i.
  /// Bitmaps are resized to the cell size when stored. In the file the strip is a PNG in base 64 next to the list of
  /// ids and cell indexes.
  /// </summary>
  internal sealed class BitmapCollection : IDisposable
  {
    public static readonly Size SmallBitmapSize = new Size(16, 16);
    public static readonly Size NormalBitmapSize = new Size(24, 24);
    public static readonly Size LargeBitmapSize = new Size(32, 32);

    internal Dictionary<Guid, BitmapItem> m_IDList = new Dictionary<Guid, BitmapItem>();
    readonly Dictionary<Guid, Bitmap> m_Cache = new Dictionary<Guid, Bitmap>();
    readonly RuiFile m_File;
    readonly Size m_ItemSize;
    Bitmap m_Strip;

    /// <summary>Raised after a bitmap was stored for an id.</summary>
    public event Action<BitmapCollection, Guid> OnSetItemBitmap;

    public BitmapCollection(RuiFile file, Size itemSize)
    {
      m_File = file;
      m_ItemSize = itemSize;
      m_Strip = NewStrip(0);
    }

    public Size ItemSize { get { return m_ItemSize; } }

    /// <summary>Number of cells the strip has room for.</summary>
    int Capacity { get { return m_Strip.Width / m_ItemSize.Width; } }

    Bitmap NewStrip(int cells)
    {
      return new Bitmap(Math.Max(1, cells) * m_ItemSize.Width, m_ItemSize.Height, PixelFormat.Format32bppArgb);
    }

    /// <summary>Makes room for count more bitmaps after those stored; the new cells are transparent.</summary>
    internal bool InternalAppendBlankItems(int count)
    {
      return count >= 0 && EnsureCells(m_IDList.Count + count);
    }

    bool EnsureCells(int needed)
    {
      if (needed <= Capacity)
        return true;
      Bitmap strip = NewStrip(needed);
      CopyPixels(m_Strip, new Rectangle(Point.Empty, m_Strip.Size), strip, 0);
      m_Strip.Dispose();
      m_Strip = strip;
      return true;
    }

    /// <summary>Stores the bitmap in the next cell under a new id; returns the id.</summary>
    public Guid AddItem(Bitmap bitmap)
    {
      Guid id = Guid.NewGuid();
      return InternalAddItem(id, bitmap) ? id : Guid.Empty;
    }

    /// <summary>Stores the bitmap in the next cell under the given id; an id already stored gets its cell replaced.</summary>
    internal bool InternalAddItem(Guid id, Bitmap bitmap)
    {
      if (Guid.Empty == id || null == bitmap)
        return false;
      if (!m_IDList.ContainsKey(id))
      {
        if (!InternalAppendBlankItems(1))
          return false;
        m_IDList.Add(id, new BitmapItem(m_IDList.Count));
      }
      return SetItemBitmap(id, bitmap);
    }

    public bool Exists(Guid id)
    {
      return m_IDList.ContainsKey(id);
    }

    Rectangle Cell(BitmapItem item)
    {
      return new Rectangle(item.Index * m_ItemSize.Width, 0, m_ItemSize.Width, m_ItemSize.Height);
    }

    /// <summary>Draws the bitmap, resized to the cell, into the id's cell.</summary>
    public bool SetItemBitmap(Guid id, Bitmap bitmap)
    {
      BitmapItem item;
      if (null == bitmap || !m_IDList.TryGetValue(id, out item))
        return false;
      if (!EnsureCells(item.Index + 1))
        return false;
      Rectangle cell = Cell(item);
      using (Graphics g = Graphics.FromImage(m_Strip))
      {
        g.CompositingMode = CompositingMode.SourceCopy;
        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
        g.DrawImage(bitmap, cell, new Rectangle(Point.Empty, bitmap.Size), GraphicsUnit.Pixel);
      }
      DropCached(id);
      if (null != OnSetItemBitmap)
        OnSetItemBitmap(this, id);
      return true;
    }

    /// <summary>A new bitmap copied from the id's cell, which the caller disposes; null for an unknown id.</summary>
    public Bitmap ExtractBitmap(Guid id, bool bCopy)
    {
      BitmapItem item;
      if (!m_IDList.TryGetValue(id, out item))
        return null;
      return m_Strip.Clone(Cell(item), PixelFormat.Format32bppArgb);
    }

    /// <summary>The id's bitmap kept by the collection (not to be disposed); null for an unknown id.</summary>
    public Bitmap CachedExtractedBitmap(Guid id)
    {
      Bitmap bitmap;
      if (!m_Cache.TryGetValue(id, out bitmap))
      {
        bitmap = ExtractBitmap(id, true);
        if (null != bitmap)
          m_Cache[id] = bitmap;
      }
      return bitmap;
    }

    void DropCached(Guid id)
    {
      Bitmap bitmap;
      if (m_Cache.TryGetValue(id, out bitmap))
      {
        m_Cache.Remove(id);
        bitmap.Dispose();
      }
    }

    public bool DrawItem(Graphics g, Point ptDestination, Guid id)
    {
      return DrawItem(g, new Rectangle(ptDestination, m_ItemSize), id);
    }

    public bool DrawItem(Graphics g, Rectangle rDestination, Guid id)
    {
      BitmapItem item;
      if (null == g || !m_IDList.TryGetValue(id, out item))
        return false;
      g.DrawImage(m_Strip, rDestination, Cell(item), GraphicsUnit.Pixel);
      return true;
    }

    /// <summary>Removes the id's cell from the strip; the bitmaps after it move one cell to the left.</summary>
    internal bool DeleteItem(Guid id)
    {
      BitmapItem item;
      if (!m_IDList.TryGetValue(id, out item))
        return false;
      DropCached(id);
      m_IDList.Remove(id);
      int index = item.Index;
      int count = m_IDList.Count;
      Bitmap strip = NewStrip(count);
      int w = m_ItemSize.Width, h = m_ItemSize.Height;
      if (index > 0)
        CopyPixels(m_Strip, new Rectangle(0, 0, index * w, h), strip, 0);
      if (index < count)
        CopyPixels(m_Strip, new Rectangle((index + 1) * w, 0, (count - index) * w, h), strip, index * w);
      m_Strip.Dispose();
      m_Strip = strip;
      foreach (BitmapItem other in m_IDList.Values)
        if (other.Index > index)
          other.Index--;
      return true;
    }

    /// <summary>Saves the strip of all cells as a PNG file.</summary>
    internal bool ExportToPNGFile(string fileName)
    {
      using (Bitmap strip = m_Strip.Clone(new Rectangle(0, 0, Math.Max(1, m_IDList.Count) * m_ItemSize.Width, m_ItemSize.Height), PixelFormat.Format32bppArgb))
        strip.Save(fileName, ImageFormat.Png);
      return File.Exists(fileName);
    }

    public BitmapCollection Clone()
    {
      var copy = new BitmapCollection(m_File, m_ItemSize);
      copy.m_Strip.Dispose();
      copy.m_Strip = m_Strip.Clone(new Rectangle(Point.Empty, m_Strip.Size), PixelFormat.Format32bppArgb);
      foreach (var pair in m_IDList)
        copy.m_IDList.Add(pair.Key, new BitmapItem(pair.Value.Index));
      return copy;
    }

    /// <summary>
    /// Reads the ids with their cells and the strip; a strip of another cell size is scaled to this collection's.
    /// </summary>
    internal bool Parse(XmlNode node)
    {
      Size fileItemSize = m_ItemSize;
      StringParse.GetNodeAttributeSize(node, "item_size", ref fileItemSize);
      var items = new Dictionary<Guid, BitmapItem>();
      Bitmap strip = null;
      for (XmlNode child = node.FirstChild; null != child; child = child.NextSibling)
      {
        if (string.Compare(child.Name, "bitmap_item", StringComparison.OrdinalIgnoreCase) == 0)
        {
          Guid id = Guid.Empty;
          int index = -1;
          if (StringParse.GetNodeAttributeGuid(child, "guid", ref id) && StringParse.GetNodeAttributeInt(child, "index", ref index) && index >= 0)
            items[id] = new BitmapItem(index);
        }
        else if (string.Compare(child.Name, "bitmap", StringComparison.OrdinalIgnoreCase) == 0 && !string.IsNullOrEmpty(child.InnerText))
        {
          using (var stream = new MemoryStream(Convert.FromBase64String(child.InnerText.Trim())))
          using (var image = new Bitmap(stream))
            strip = image.Clone(new Rectangle(Point.Empty, image.Size), PixelFormat.Format32bppArgb);
        }
      }
      if (items.Count > 0 && (null == strip || fileItemSize.Width < 1 || fileItemSize.Height < 1))
        return false;
      int cells = items.Count == 0 ? 0 : items.Values.Max(item => item.Index) + 1;
      Bitmap scaled = NewStrip(cells);
      if (null != strip && fileItemSize == m_ItemSize)
        CopyPixels(strip, new Rectangle(0, 0, Math.Min(strip.Width, scaled.Width), Math.Min(strip.Height, scaled.Height)), scaled, 0);
      else if (null != strip)
      {
        using (Graphics g = Graphics.FromImage(scaled))
        {
          g.CompositingMode = CompositingMode.SourceCopy;
          g.InterpolationMode = InterpolationMode.HighQualityBicubic;
          for (int i = 0; i < cells && (i + 1) * fileItemSize.Width <= strip.Width; i++)
            g.DrawImage(strip, new Rectangle(i * m_ItemSize.Width, 0, m_ItemSize.Width, m_ItemSize.Height), new Rectangle(i * fileItemSize.Width, 0, fileItemSize.Width, fileItemSize.Height), GraphicsUnit.Pixel);
        }
      }
      if (null != strip)
        strip.Dispose();
      ClearCache();
      m_Strip.Dispose();
      m_Strip = scaled;
      m_IDList = items;
      return true;
    }

    /// <summary>
    /// Copies pixels unchanged to a column of the target; drawing would round the colors of partly transparent pixels.
    /// </summary>
    static void CopyPixels(Bitmap source, Rectangle area, Bitmap target, int targetX)
    {
      if (area.Width < 1 || area.Height < 1)
        return;
      BitmapData from = source.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
      BitmapData to = target.LockBits(new Rectangle(targetX, 0, area.Width, area.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
      try
      {
        var row = new byte[area.Width * 4];
        for (int y = 0; y < area.Height; y++)
        {
          System.Runtime.InteropServices.Marshal.Copy(from.Scan0 + y * from.Stride, row, 0, row.Length);
          System.Runtime.InteropServices.Marshal.Copy(row, 0, to.Scan0 + y * to.Stride, row.Length);
        }
      }
      finally
      {
        source.UnlockBits(from);
        target.UnlockBits(to);
      }
    }

    internal void Write(XmlWriter writer, string sElement)
    {
      writer.WriteStartElement(sElement);
      writer.WriteAttributeString("item_size", XML.StringFormat.SizeToString(m_ItemSize));
      foreach (var pair in m_IDList.OrderBy(p => p.Value.Index))
      {
        writer.WriteStartElement("bitmap_item");
        writer.WriteAttributeString("guid", pair.Key.ToString());
        writer.WriteAttributeString("index", pair.Value.Index.ToString());
        writer.WriteEndElement();
      }
      if (m_IDList.Count > 0)
      {
        using (var stream = new MemoryStream())
        {
          int cells = m_IDList.Values.Max(item => item.Index) + 1;
          using (Bitmap strip = m_Strip.Clone(new Rectangle(0, 0, cells * m_ItemSize.Width, m_ItemSize.Height), PixelFormat.Format32bppArgb))
            strip.Save(stream, ImageFormat.Png);
          writer.WriteElementString("bitmap", Convert.ToBase64String(stream.ToArray()));
        }
      }
      writer.WriteEndElement();
    }

    void ClearCache()
    {
      foreach (Bitmap bitmap in m_Cache.Values)
        bitmap.Dispose();
      m_Cache.Clear();
    }

    public void Dispose()
    {
      ClearCache();
      if (null != m_Strip)
        m_Strip.Dispose();
      m_Strip = null;
      m_IDList.Clear();
    }
  }
}
