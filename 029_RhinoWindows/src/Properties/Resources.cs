using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace RhinoWindows.Properties
{
  internal static class Resources
  {
    /// <summary>
    /// The eyedropper cursor: a blank 32 x 32 placeholder in .cur form, hot spot at the bottom left.
    /// </summary>
    internal static byte[] dropper
    {
      get
      {
        var png = new MemoryStream();
        using (var bitmap = new Bitmap(32, 32))
          bitmap.Save(png, ImageFormat.Png);
        var cur = new MemoryStream();
        var w = new BinaryWriter(cur);
        w.Write((short)0); w.Write((short)2); w.Write((short)1);
        w.Write((byte)32); w.Write((byte)32); w.Write((byte)0); w.Write((byte)0);
        w.Write((short)0); w.Write((short)31); w.Write((int)png.Length); w.Write(22);
        w.Write(png.ToArray());
        return cur.ToArray();
      }
    }
  }
}
