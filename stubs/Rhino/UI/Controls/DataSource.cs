// Stand-in for the CAD host's RDK data source: what a panel's view model reads and writes, by provider id (the
// document's sun, render settings, active view, the render sizes the user added, the contents selected in an editor).
// Readers and writers get the document's own objects; the host raises DataChanged after a commit.
using System;
using System.Collections.Generic;
using Rhino.Render;
namespace Rhino.UI.Controls
{
  public class DataSource
  {
    public static class ProviderIds
    {
      public static readonly Guid RenderContents = new Guid("8b2f1d07-51d8-4bd4-8a12-6a8b1a1e0001");
      public static readonly Guid Sun = new Guid("8b2f1d07-51d8-4bd4-8a12-6a8b1a1e0002");
      public static readonly Guid Settings = new Guid("8b2f1d07-51d8-4bd4-8a12-6a8b1a1e0003");
      public static readonly Guid CustomRenderSizes = new Guid("8b2f1d07-51d8-4bd4-8a12-6a8b1a1e0004");
      public static readonly Guid RhinoView = new Guid("8b2f1d07-51d8-4bd4-8a12-6a8b1a1e0005");
      public static readonly Guid Skylight = new Guid("8b2f1d07-51d8-4bd4-8a12-6a8b1a1e0006");
    }

    public class EventArgs : System.EventArgs
    {
      internal EventArgs(DataSource source) { Source = source; }
      internal DataSource Source { get; }
    }

    internal DataSource(RhinoDoc doc) { Document = doc; }
    internal RhinoDoc Document { get; }

    internal object GetData(Guid providerId)
    {
      if (providerId == ProviderIds.RenderContents) return new RenderContentCollection(Document.SelectedRenderContents);
      if (providerId == ProviderIds.Sun) return Document.Lights.Sun;
      if (providerId == ProviderIds.Settings) return Document.RenderSettings;
      if (providerId == ProviderIds.CustomRenderSizes) return new List<System.Drawing.Size>(Document.CustomRenderSizes);
      if (providerId == ProviderIds.RhinoView) return Document.Views.ActiveView;
      return null;
    }
  }
}
