// Stand-in for the CAD host's font table: fonts kept in a list, found or added by face name and style.
using System.Collections.Generic;
namespace Rhino.DocObjects.Tables
{
  public class FontTable
  {
    readonly List<Font> m_fonts = new List<Font>();
    public int Count => m_fonts.Count;
    public Font this[int index] => m_fonts[index];
    public int FindOrCreate(string face, bool bold, bool italic)
    {
      int i = m_fonts.FindIndex(f => f.FaceName == face && f.Bold == bold && f.Italic == italic);
      if (i >= 0) return i;
      m_fonts.Add(new Font(face, bold, italic));
      return m_fonts.Count - 1;
    }
  }
}
