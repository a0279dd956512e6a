/*
 * Registers plug-in panel types with Rhino's native tabbed dock bars and creates each panel lazily
 * when the native side calls back for it. RegisterPanel checks the type, stores a PanelData entry
 * in a static list and passes three static delegates to the native registration. Those delegates
 * look up the entry by GUID to create the panel, set its visibility or report show state. WPF and
 * Eto panels are wrapped in host controls; panels that observe documents are hooked to Rhino's
 * new, open and close events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms;
using Eto.Forms;
using Rhino.UI;
using RhinoWindows.Controls;
using RhinoWindows.Interop;
using Rhino;
using SW = System.Windows;

namespace RhinoWindows.Forms
{
  class PanelsServices : Rhino.UI.IPanelsService
  {
    /// <summary>
    /// Created on the first RegisterPanel call; holds one entry per registered panel type GUID.
    /// </summary>
    static List<PanelData> g_existing_panels;

    /// <summary>
    /// Linear search by the panel type's GUID; returns null before any registration or for an
    /// unknown GUID.
    /// </summary>
    static PanelData FindExistingPanelData(Guid panelTypeGuid)
    {
      if( null==g_existing_panels )
        return null;
      for( int i=0; i<g_existing_panels.Count; i++ )
      {
        PanelData data = g_existing_panels[i];
        if( null!=data && data.PanelType.GUID==panelTypeGuid )
          return data;
      }
      return null;
    }

    /// <summary>
    /// Guards the event subscriptions so each handler is attached once for the life of the process.
    /// </summary>
    static bool g_doc_observer_event_watchers_initialized = false;
    static readonly List<Rhino.IRhinoDocObserver> g_rhino_doc_observers = new List<Rhino.IRhinoDocObserver>();

    static void InitializeDocObserverEventWatchers()
    {
      if (g_doc_observer_event_watchers_initialized)
        return;

      Rhino.RhinoDoc.CloseDocument += OnCloseDocument;
      Rhino.RhinoDoc.EndOpenDocument += OnEndOpenDocument;
      Rhino.RhinoDoc.NewDocument += OnNewDocument;
      g_doc_observer_event_watchers_initialized = true;
    }

    /// <summary>
    /// Silently ignores objects that are not IRhinoDocObserver and observers already added. A new
    /// observer is told about the current active document right away, so it starts in sync before
    /// any later events.
    /// </summary>
    internal static void AddRhinoDocObserver(object panel)
    {
      var rhino_doc_observer = panel as IRhinoDocObserver;

      if (null == rhino_doc_observer)
        return;

      if (g_rhino_doc_observers.Contains(rhino_doc_observer))
        return;

      InitializeDocObserverEventWatchers();

      var doc = RhinoDoc.ActiveDoc;
      if (null != doc)
        rhino_doc_observer.ActiveRhinoDocChanged(new RhinoDocObserverArgs(doc));

      g_rhino_doc_observers.Add(rhino_doc_observer);
    }

    static void OnNewDocument(object sender, DocumentEventArgs e)
    {
      OnChanged(e.Document);
    }

    static void OnEndOpenDocument(object sender, DocumentOpenEventArgs e)
    {
      // Reference and merge opens are not reported as a change of active document.
      if (e.Reference || e.Merge)
        return;

      OnChanged(e.Document);
    }

    static void OnChanged(RhinoDoc doc)
    {
      var args = new Rhino.RhinoDocObserverArgs(doc);
      foreach (var obs in g_rhino_doc_observers)
        obs.ActiveRhinoDocChanged(args);
    }

    static void OnCloseDocument(object sender, Rhino.DocumentEventArgs e)
    {
      var args = new Rhino.RhinoDocObserverArgs(e.Document);
      foreach (var obs in g_rhino_doc_observers)
        obs.RhinoDocClosed(args);
    }

    /// <summary>
    /// Returns null for unregistered GUIDs and reuses an already created panel object. Otherwise it
    /// creates one through the parameterless constructor and checks kinds in order: WinForms
    /// windows are used directly, WPF elements and Eto controls are wrapped in a host. Any other
    /// object is disposed if possible and an exception is thrown.
    /// </summary>
    static PanelData FindOrCreatePanel(Guid panelTypeGuid)
    {
      PanelData data = FindExistingPanelData(panelTypeGuid);
      if (null == data)
        return null;
      if (null != data.PanelObject)
        return data;

      data.PanelObject = System.Activator.CreateInstance(data.PanelType);
      data.Window = data.PanelObject as System.Windows.Forms.IWin32Window;
      if (null != data.Window)
      {
        AddRhinoDocObserver(data.PanelObject);
        return data;
      }

      var fw = data.PanelObject as FrameworkElement;
      if (null != fw)
      {
        data.WpfHost = new WpfElementHost(fw, null);
        // Keeps the WPF element's visibility matching its host; a hidden host makes it Hidden
        // rather than Collapsed.
        data.WpfHost.VisibleChanged += (sender, args) => fw.Visibility = data.WpfHost.Visible ? Visibility.Visible : Visibility.Hidden;
        AddRhinoDocObserver(data.PanelObject);
        return data;
      }

      var ctrl = data.PanelObject as Eto.Forms.Control;
      if (null != ctrl)
      {
        data.EtoHost = new EtoElementHost(ctrl, null);
        data.EtoHost.VisibleChanged += (sender, args) => ctrl.Visible = data.EtoHost.Visible;
        AddRhinoDocObserver(data.PanelObject);
        return data;
      }

      if (data.PanelObject is System.IDisposable)
        (data.PanelObject as System.IDisposable).Dispose();
      data.PanelObject = null;

      throw new Exception("Unsupported data type");
    }

    internal delegate IntPtr CreatePanelCallback(Guid panelTypeGuid, IntPtr hParent);

    /// <summary>
    /// These delegates are kept in static fields so they stay reachable while native code holds
    /// them; otherwise the garbage collector could collect them.
    /// </summary>
    static CreatePanelCallback g_create_panel_callback;
    static IntPtr OnCreatePanelCallback( Guid panelTypeGuid, IntPtr hParent )
    {
      // Gives native code the host window handle to dock, or IntPtr.Zero when no panel or host is
      // available.
      PanelData data = FindOrCreatePanel(panelTypeGuid);
      System.Windows.Forms.IWin32Window host = (null != data) ? data.Host : null;
      return (null != host) ? host.Handle : IntPtr.Zero;
    }

    internal delegate int VisiblePanelCallback(Guid panelTypeGuid, uint state);

    static VisiblePanelCallback g_on_show_panel_callback;
    static int OnShowPanelCallback(Guid panelTypeGuid, uint state)
    {
      switch (state)
      {
        // States 0 and 1 are forwarded as hidden or shown, and 1 is returned. State 10 only
        // reports whether an existing panel already has a host (1) or not (0). Any other state
        // returns 0.
        case 0:
        case 1:
          Rhino.UI.Panels.OnShowPanel(panelTypeGuid, state==1);
          return 1;
        case 10:
          {
            PanelData data = FindExistingPanelData(panelTypeGuid);
            System.Windows.Forms.IWin32Window host = (null != data) ? data.Host : null;
            return (null == host) ? 0 : 1;
          }
      }
      return 0;
    }

    static VisiblePanelCallback g_visible_panel_callback;
    /// <summary>
    /// Sets Visible on the host's runtime type by reflection. It returns 1 only when a public
    /// setter was found and invoked, and 0 otherwise.
    /// </summary>
    static int OnVisiblePanelCallback( Guid panelTypeGuid, uint state )
    {
      PanelData data = FindExistingPanelData(panelTypeGuid);
      System.Windows.Forms.IWin32Window host = (null != data) ? data.Host : null;
      if (null == host)
        return 0;

      System.Reflection.PropertyInfo pinfo = host.GetType().GetProperty("Visible");
      if (pinfo == null)
        return 0;

      System.Reflection.MethodInfo set_method = pinfo.GetSetMethod();
      if (set_method == null)
        return 0;

      set_method.Invoke(host, new object[] { (state != 0) });
      return 1;
    }

    public void RegisterPanel(Rhino.PlugIns.PlugIn plugIn, Type panelType, string caption, System.Drawing.Icon icon)
    {
      if (null == plugIn)
        throw new ArgumentNullException("plugIn");
      if (null == panelType)
        throw new ArgumentNullException("panelType");

      // The WinForms check looks the interface up by name. The WPF and Eto checks need a real
      // subclass, so FrameworkElement or Eto.Forms.Control themselves are rejected.
      if (panelType.GetInterface("IWin32Window") == null && !panelType.IsSubclassOf(typeof(System.Windows.FrameworkElement)) && !panelType.IsSubclassOf(typeof(Eto.Forms.Control)))
        throw new ArgumentException("panelType must implement IWin32Window or be derived from System.Windows.FrameworkElement or Eto.Forms.Controls");

      System.Reflection.ConstructorInfo constructor = panelType.GetConstructor(Type.EmptyTypes);
      if (constructor == null)
        throw new ArgumentException("panelType must have a constructor with no parameters", "panelType");

      var guid_attributes = panelType.GetCustomAttributes(typeof(GuidAttribute), false);
      // Exactly one GuidAttribute is required, since panelType.GUID is the key for every lookup
      // and native call.
      if( guid_attributes.Length!=1 )
        throw new ArgumentException("panelType must have a GuidAttribute", "panelType");

      if (null == g_existing_panels)
        g_existing_panels = new List<PanelData>();

      PanelData existing_panel = FindExistingPanelData(panelType.GUID);
      // A type registered again returns here, before any native registration, so its first plug-in
      // and entry are kept.
      if (null != existing_panel)
        return;

      PanelData data = new PanelData();
      data.PlugInId = plugIn.Id;
      data.PanelType = panelType;
      g_existing_panels.Add(data);

      // first step - setup the delegates that will trigger
      // the creation of panel dialogs on demand...
      if (null == g_create_panel_callback)
      {
        g_create_panel_callback = OnCreatePanelCallback;
        g_visible_panel_callback = OnVisiblePanelCallback;
        g_on_show_panel_callback = OnShowPanelCallback;
      }

      // A null icon is passed as IntPtr.Zero.
      IntPtr hIcon = null==icon ? IntPtr.Zero : icon.Handle;

      // Second step - Tell Rhino to register the existance of this
      // panel.
      RhinoWindows.Interop.UnsafeNativeMethods.RHC_RegisterTabbedDockBar(caption, panelType.GUID, plugIn.Id, hIcon, g_create_panel_callback, g_visible_panel_callback, g_on_show_panel_callback);
    }

    /// <summary>
    /// May create the panel on the first call and throws for unsupported object kinds; an
    /// unregistered id gives null.
    /// </summary>
    public object GetPanel( Guid panelId )
    {
      PanelData data = FindOrCreatePanel(panelId);
      return (null != data) ? data.PanelObject : null;
    }


    public bool IsPanelVisible( Guid panelId )
    {
      return UnsafeNativeMethods.RHC_RhinoUiIsTabVisible(panelId);
    }

    public bool OpenPanelAsSibling( Guid panelId, Guid siblingPanelId)
    {
      return UnsafeNativeMethods.RHC_OpenTabOnDockBar(panelId, siblingPanelId);
    }

    public void OpenPanel( Guid panelId )
    {
      UnsafeNativeMethods.RHC_RhinoUiOpenCloseDockbarTab(panelId, true);
    }

    public Guid OpenPanel(Guid dockBarId, Guid panelId)
    {
      Guid rc = UnsafeNativeMethods.CRhinoTabbedDockBarDialog_OpenTabOnDockBar(dockBarId, panelId);
      return rc;
    }


    public Guid PanelDockBar(Guid panelId)
    {
      Guid rc = UnsafeNativeMethods.CRhinoTabbedDockBarDialog_DockBarForTab(panelId);
      return rc;
    }


    public void ClosePanel( Guid panelId )
    {
      UnsafeNativeMethods.RHC_RhinoUiOpenCloseDockbarTab(panelId, false);
    }

    public Guid[] GetOpenPanelIds()
    {
      // The native call fills the wrapper's array; the using block frees the native memory after
      // the ids are copied out.
      using (var a = new Rhino.Runtime.InteropWrappers.SimpleArrayGuid())
      {
        var ptr = a.NonConstPointer();
        UnsafeNativeMethods.RHC_GetOpenTabIds(ptr);
        return a.ToArray();
      }
    }
  }
}
