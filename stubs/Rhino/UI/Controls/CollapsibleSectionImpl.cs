// Stand-in for the CAD host's registry of collapsible sections by native pointer.
using System;
using System.Collections.Generic;
namespace Rhino.UI.Controls
{
  public static partial class CollapsibleSectionImpl
  {
    public delegate IntPtr CREATEHOSTFROMCPPPROC(IntPtr section);
    internal static readonly Dictionary<IntPtr, ICollapsibleSection> Sections = new Dictionary<IntPtr, ICollapsibleSection>();
    public static ICollapsibleSection Find(IntPtr cppPointer) { ICollapsibleSection s; return Sections.TryGetValue(cppPointer, out s) ? s : null; }
    /// <summary>A wrapper of a native section; the host stand-in has no native sections.</summary>
    public static ICollapsibleSection NewNativeWrapper(IntPtr cppPointer) { return Find(cppPointer); }
  }
}
