// Stand-in for the CAD host's lookup of a document object from its native pointer; the stand-in host has no native objects.
using System;
using Rhino.DocObjects;
namespace Rhino.Runtime
{
  public static partial class Interop
  {
    public static RhinoObject RhinoObjectFromPointer(IntPtr pRhinoObject) { return null; }
  }
}
