// Stand-in for the CAD host's IndexPair (two indices, e.g. the topology vertices of an edge); kept in Rhino.Geometry, the namespace every file naming it imports.
using System.Collections;
using System.Collections.Generic;

namespace Rhino.Geometry
{
  public struct IndexPair : IEnumerable<int>
  {
    public IndexPair(int i, int j) { I = i; J = j; }
    public int I { get; set; }
    public int J { get; set; }
    public int Count => 2;
    public int this[int index]
    {
      get => index == 0 ? I : index == 1 ? J : throw new System.IndexOutOfRangeException();
      set { if (index == 0) I = value; else if (index == 1) J = value; else throw new System.IndexOutOfRangeException(); }
    }
    public IEnumerator<int> GetEnumerator() { yield return I; yield return J; }
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    public override string ToString() => $"{I},{J}";
  }
}
