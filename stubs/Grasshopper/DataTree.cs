// Stand-in for the node-editor host's DataTree<T>: branches of plain values keyed by path.
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
namespace Grasshopper
{
  public class DataTree<T>
  {
    readonly SortedDictionary<GH_Path, List<T>> m_data = new SortedDictionary<GH_Path, List<T>>();
    public DataTree() { }
    public DataTree(IEnumerable<T> data, GH_Path path) { AddRange(data, path); }
    public int BranchCount => m_data.Count;
    public int DataCount => m_data.Values.Sum(b => b.Count);
    public IList<GH_Path> Paths => m_data.Keys.ToList();
    public IList<List<T>> Branches => m_data.Values.ToList();
    public List<T> Branch(GH_Path path) => m_data.TryGetValue(path, out var b) ? b : null;
    public List<T> Branch(params int[] path) => Branch(new GH_Path(path));
    public List<T> Branch(int index) => m_data.Values.ElementAt(index);
    public GH_Path Path(int index) => m_data.Keys.ElementAt(index);
    public bool PathExists(GH_Path path) => m_data.ContainsKey(path);
    public List<T> EnsurePath(GH_Path path) { if (!m_data.TryGetValue(path, out var b)) m_data[path] = b = new List<T>(); return b; }
    public void Add(T data) => Add(data, new GH_Path(0));
    public void Add(T data, GH_Path path) => EnsurePath(path).Add(data);
    public void AddRange(IEnumerable<T> data) => AddRange(data, new GH_Path(0));
    public void AddRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
    public List<T> AllData() => m_data.Values.SelectMany(b => b).ToList();
    public void Clear() => m_data.Clear();
  }
}
