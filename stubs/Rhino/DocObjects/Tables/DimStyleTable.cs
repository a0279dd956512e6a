// Stand-in for the CAD host's dimension style table: styles kept in a list with a current index; styles handed out are
// working copies tied to their index.
using System.Collections;
using System.Collections.Generic;
namespace Rhino.DocObjects.Tables
{
  public class DimStyleTable : IEnumerable<DimensionStyle>
  {
    readonly RhinoDoc m_doc;
    readonly List<DimensionStyle> m_styles = new List<DimensionStyle>();
    internal DimStyleTable(RhinoDoc doc) { m_doc = doc; Add("Default"); }
    public int Count => m_styles.Count;
    public DimensionStyle this[int index] => Copy(index);
    public int CurrentDimensionStyleIndex { get; private set; }
    public DimensionStyle CurrentDimensionStyle => Copy(CurrentDimensionStyleIndex);
    public bool SetCurrentDimensionStyleIndex(int index, bool quiet)
    {
      if (index < 0 || index >= m_styles.Count) return false;
      CurrentDimensionStyleIndex = index;
      return true;
    }
    DimensionStyle Copy(int index)
    {
      var s = m_styles[index].Duplicate();
      s.m_doc = m_doc;
      s.m_index = index;
      return s;
    }
    /// <summary>Adds a style with default settings; -1 when the name is empty or taken.</summary>
    public int Add(string name)
    {
      if (string.IsNullOrEmpty(name) || m_styles.Exists(s => string.Equals(s.Name, name, System.StringComparison.OrdinalIgnoreCase))) return -1;
      m_styles.Add(new DimensionStyle { Name = name, m_index = m_styles.Count });
      return m_styles.Count - 1;
    }
    /// <summary>Gives the style at the index the settings of another (its name too).</summary>
    public bool Modify(DimensionStyle newSettings, int index, bool quiet)
    {
      if (newSettings == null || index < 0 || index >= m_styles.Count) return false;
      var s = newSettings.Duplicate();
      s.m_doc = null;
      s.m_index = index;
      s.Id = m_styles[index].Id;
      m_styles[index] = s;
      return true;
    }
    public bool ModifyDimstyle(int index, DimensionStyle newSettings) { return Modify(newSettings, index, false); }
    public IEnumerator<DimensionStyle> GetEnumerator() { for (int i = 0; i < m_styles.Count; i++) yield return Copy(i); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}
