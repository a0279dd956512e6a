// Stand-in for the node-editor host's GH_Path: a data-tree branch address such as {0;1}.
using System;
using System.Linq;
namespace Grasshopper.Kernel.Data
{
  [Serializable]
  public class GH_Path : IComparable<GH_Path>, IEquatable<GH_Path>
  {
    int[] m_idx;
    public GH_Path() : this(0) { }
    public GH_Path(params int[] args) { m_idx = args == null || args.Length == 0 ? new[] { 0 } : (int[])args.Clone(); }
    public GH_Path(GH_Path other) : this(other.m_idx) { }
    public int[] Indices { get => (int[])m_idx.Clone(); set => m_idx = (int[])value.Clone(); }
    public int Length => m_idx.Length;
    public bool Valid => m_idx.All(i => i >= 0);
    public int this[int index] => m_idx[index];
    public GH_Path AppendElement(int index) => new GH_Path(m_idx.Concat(new[] { index }).ToArray());
    public GH_Path CullElement() => new GH_Path(m_idx.Take(Math.Max(1, m_idx.Length - 1)).ToArray());
    public GH_Path PrependElement(int index) => new GH_Path(new[] { index }.Concat(m_idx).ToArray());
    public static bool TryParse(string text, out GH_Path path)
    {
      path = null;
      var s = text?.Trim().TrimStart('{').TrimEnd('}');
      if (string.IsNullOrEmpty(s)) return false;
      var parts = s.Split(';');
      var idx = new int[parts.Length];
      for (int i = 0; i < parts.Length; i++) if (!int.TryParse(parts[i].Trim(), out idx[i])) return false;
      path = new GH_Path(idx);
      return true;
    }
    public int CompareTo(GH_Path other)
    {
      for (int i = 0; i < Math.Min(Length, other.Length); i++) if (m_idx[i] != other.m_idx[i]) return m_idx[i].CompareTo(other.m_idx[i]);
      return Length.CompareTo(other.Length);
    }
    public bool Equals(GH_Path other) => other is object && m_idx.SequenceEqual(other.m_idx);
    public override bool Equals(object obj) => Equals(obj as GH_Path);
    public override int GetHashCode() => m_idx.Aggregate(17, (h, i) => h * 31 + i);
    public override string ToString() => "{" + string.Join(";", m_idx) + "}";
  }
}
