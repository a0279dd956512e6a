// Stand-in for the CAD host's panels: panel classes registered by plug-ins (and the host's own), one panel object per
// document made with its (documentSerialNumber) or parameterless constructor, shown in a floating window; the host tells
// listeners and the panel (IPanel) when it is shown, hidden or closed.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.UI
{
  public static partial class Panels
  {
    public static event EventHandler<ShowPanelEventArgs> Show;
    public static void OnShowPanel(Guid panelId, bool show) { Show?.Invoke(null, new ShowPanelEventArgs(panelId, show)); }

    static readonly Dictionary<Guid, Tuple<Type, string>> g_registered = new Dictionary<Guid, Tuple<Type, string>>
    {
      { DialogPanels.TutorialsPanel.Id, Tuple.Create(typeof(DialogPanels.TutorialsPanel), "Tutorials") },
      { Render.UI.SunPanel.Id, Tuple.Create(typeof(Render.UI.SunPanel), "Sun") },
      { Render.UI.RenderingPanel.Id, Tuple.Create(typeof(Render.UI.RenderingPanel), "Rendering") },
      { Render.UI.TexturePanel.Id, Tuple.Create(typeof(Render.UI.TexturePanel), "Texture") }
    };
    static readonly Dictionary<Tuple<Guid, uint>, Eto.Forms.Form> g_windows = new Dictionary<Tuple<Guid, uint>, Eto.Forms.Form>();

    public static void RegisterPanel(PlugIns.PlugIn plugIn, Type panelType, string caption, System.Drawing.Icon icon) { g_registered[panelType.GUID] = Tuple.Create(panelType, caption); }

    static uint ActiveDocument => RhinoDoc.ActiveDoc?.RuntimeSerialNumber ?? 0;

    static Eto.Forms.Form Window(Guid panelId, bool create)
    {
      var key = Tuple.Create(panelId, ActiveDocument);
      if (g_windows.TryGetValue(key, out var window) || !create || !g_registered.TryGetValue(panelId, out var panel)) return window;
      var ctor = panel.Item1.GetConstructor(new[] { typeof(uint) });
      var content = (Eto.Forms.Control)(ctor != null ? ctor.Invoke(new object[] { key.Item2 }) : Activator.CreateInstance(panel.Item1));
      return g_windows[key] = new Eto.Forms.Form { Title = panel.Item2, Content = content };
    }

    public static void OpenPanel(Guid panelId)
    {
      var window = Window(panelId, true);
      if (window == null || window.Visible && window.Loaded) return;
      window.Show();
      RhinoApp.WriteLine("[panel] " + window.Title + " shown");
      OnShowPanel(panelId, true);
      (window.Content as IPanel)?.PanelShown(ActiveDocument, ShowPanelReason.Show);
    }

    public static void ClosePanel(Guid panelId)
    {
      var window = Window(panelId, false);
      if (window == null || !window.Visible) return;
      (window.Content as IPanel)?.PanelClosing(ActiveDocument, false);
      window.Visible = false;
      RhinoApp.WriteLine("[panel] " + window.Title + " hidden");
      OnShowPanel(panelId, false);
      (window.Content as IPanel)?.PanelHidden(ActiveDocument, ShowPanelReason.Hide);
    }

    /// <summary>The panel of this class made for a document; null until it was opened.</summary>
    public static T GetPanel<T>(uint documentSerialNumber) where T : class { return g_windows.TryGetValue(Tuple.Create(typeof(T).GUID, documentSerialNumber), out var w) ? w.Content as T : null; }

    public static bool IsPanelVisible(Guid panelId) { var w = Window(panelId, false); return w != null && w.Visible && w.Loaded; }
    public static bool IsPanelVisible(Guid panelId, bool isSelectedTab) { return IsPanelVisible(panelId); }

    /// <summary>The panels shown for the active document, for the host start to hand the user's clicks and typing to.</summary>
    internal static IEnumerable<Eto.Forms.Control> OpenPanels => g_windows.Where(w => w.Key.Item2 == ActiveDocument && w.Value.Visible).Select(w => w.Value.Content);
  }
}
