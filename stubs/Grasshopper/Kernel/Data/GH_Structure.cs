// Stand-in for the node-editor host's GH_Structure<T>: a data tree of goo, branches kept sorted by path.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Data
{
  public partial class GH_Structure<T> : IGH_Structure, IEnumerable where T : IGH_Goo
  {
    readonly SortedDictionary<GH_Path, List<T>> m_data = new SortedDictionary<GH_Path, List<T>>();
    public GH_Structure() { }
    /// <summary>
    /// In this stub, shallowCopy is ignored: each branch gets a new list, but the items themselves
    /// are shared. The host's class instead duplicates every item when shallowCopy is false, so
    /// here Duplicate() also shares items with the source tree.
    /// </summary>
    public GH_Structure(GH_Structure<T> other, bool shallowCopy) { foreach (var kv in other.m_data) m_data[kv.Key] = new List<T>(kv.Value); }
    public int PathCount => m_data.Count;
    public int DataCount => m_data.Values.Sum(b => b.Count);
    public bool IsEmpty => DataCount == 0;
    public IList<GH_Path> Paths => m_data.Keys.ToList();
    public IList<List<T>> Branches => m_data.Values.ToList();
    public GH_Path get_Path(int index) => m_data.Keys.ElementAt(index);
    public List<T> get_Branch(int index) => m_data.Values.ElementAt(index);
    public List<T> get_Branch(GH_Path path) => m_data.TryGetValue(path, out var b) ? b : null;
    IList IGH_Structure.get_Branch(int index) => get_Branch(index);
    IList IGH_Structure.get_Branch(GH_Path path) => get_Branch(path);
    public T get_DataItem(GH_Path path, int index) { var b = get_Branch(path); return b != null && index >= 0 && index < b.Count ? b[index] : default(T); }
    public T get_FirstItem(bool skipNulls) => AllData(skipNulls).Cast<T>().FirstOrDefault();
    public bool PathExists(GH_Path path) => m_data.ContainsKey(path);
    public List<T> EnsurePath(GH_Path path)
    {
      if (!m_data.TryGetValue(path, out var b)) m_data[path] = b = new List<T>();
      return b;
    }
    public List<T> EnsurePath(params int[] path) => EnsurePath(new GH_Path(path));
    public void Append(T data) => Append(data, new GH_Path(0));
    public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
    public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
    public void Insert(T data, GH_Path path, int index)
    {
      var b = EnsurePath(path);
      while (b.Count < index) b.Add(default(T));
      if (index < b.Count) b[index] = data; else b.Add(data);
    }
    public void MergeStructure(GH_Structure<T> other) { foreach (var kv in other.m_data) AppendRange(kv.Value, kv.Key); }
    public IEnumerable<IGH_Goo> AllData(bool skipNulls) => m_data.Values.SelectMany(b => b).Where(x => !skipNulls || x != null).Cast<IGH_Goo>();
    public List<T> FlattenData() => m_data.Values.SelectMany(b => b).ToList();
    public void Flatten() { var all = FlattenData(); m_data.Clear(); if (all.Count > 0) AppendRange(all, new GH_Path(0)); }
    public void TrimExcess() { foreach (var b in m_data.Values) b.TrimExcess(); }
    public void Clear() => m_data.Clear();
    public GH_Structure<T> Duplicate() => new GH_Structure<T>(this, false);
    public IEnumerator GetEnumerator() => AllData(false).GetEnumerator();
    public override string ToString() => $"Tree ({PathCount} branches, {DataCount} items)";
  }
}
