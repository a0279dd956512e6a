// Stand-in for the CAD host's native string holder: the pointer names a managed string slot.
using System;
using System.Collections.Generic;
namespace Rhino.Runtime.InteropWrappers
{
  public partial class StringHolder : IDisposable
  {
    internal static readonly Dictionary<IntPtr, StringHolder> Live = new Dictionary<IntPtr, StringHolder>();
    static int g_next;
    /// <summary>
    /// A counter key into Live here; RhinoCommon's pointer addresses a native string.
    /// </summary>
    readonly IntPtr _ptr = new IntPtr(++g_next);
    internal string Value;
    public StringHolder() { Live[_ptr] = this; }
    public IntPtr NonConstPointer() { return _ptr; }
    public IntPtr ConstPointer() { return _ptr; }
    public override string ToString() { return Value ?? string.Empty; }
    public static string GetString(IntPtr pStringHolder) { StringHolder h; return Live.TryGetValue(pStringHolder, out h) ? h.Value : null; }
    public void Dispose() { Live.Remove(_ptr); }
  }
}
