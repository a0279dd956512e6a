// Stand-in for the CAD host's section factories: plug-ins register them; the host asks each for a section by id.
using System;
using System.Collections.Generic;
namespace Rhino.UI.Controls
{
  public static partial class CollapsibleSectionImpl
  {
    public abstract class Factory
    {
      /// <summary>The native pointer of a new section with this id, or IntPtr.Zero when the factory makes none.</summary>
      public abstract IntPtr Get(Guid id);
    }

    static readonly List<Factory> g_factories = new List<Factory>();
    public static void RegisterFactory(Factory factory) { g_factories.Add(factory); }

    /// <summary>A new section with this id from the first factory that makes one; null when none does.</summary>
    internal static ICollapsibleSection Create(Guid id)
    {
      foreach (var factory in g_factories)
      {
        var pointer = factory.Get(id);
        if (pointer != IntPtr.Zero) return Find(pointer);
      }
      return null;
    }
  }
}
