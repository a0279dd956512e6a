// Stand-in for the CAD host's native Guid array: the pointer names a managed list.
using System;
using System.Collections.Generic;
namespace Rhino.Runtime.InteropWrappers
{
  public partial class SimpleArrayGuid : IDisposable
  {
    static readonly Dictionary<IntPtr, SimpleArrayGuid> Live = new Dictionary<IntPtr, SimpleArrayGuid>();
    static int g_next;
    readonly IntPtr _ptr = new IntPtr(++g_next);
    readonly List<Guid> _items = new List<Guid>();
    public SimpleArrayGuid() { Live[_ptr] = this; }
    public int Count => _items.Count;
    public IntPtr NonConstPointer() { return _ptr; }
    public IntPtr ConstPointer() { return _ptr; }
    public Guid[] ToArray() { return _items.ToArray(); }
    /// <summary>The array behind a pointer, as the host's native side reaches it; null for unknown pointers.</summary>
    public static SimpleArrayGuid FromPointer(IntPtr pointer) { SimpleArrayGuid a; return Live.TryGetValue(pointer, out a) ? a : null; }
    public void Append(Guid id) { _items.Add(id); }
    public void Dispose() { Live.Remove(_ptr); }
  }
}
