// Stand-in for the CAD host's native pointers of managed objects; the host stand-in has no native objects.
using System;
namespace Rhino.Runtime
{
  public static partial class Interop
  {
    public static IntPtr NativeNonConstPointer(object rhinoObject) { return IntPtr.Zero; }
  }
}
