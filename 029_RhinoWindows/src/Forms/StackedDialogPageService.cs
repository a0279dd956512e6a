/*
 * Connects native stacked dialog pages (options pages and object-properties pages) to managed page
 * objects. Creating a page first registers the static callback delegates with native code. It then
 * asks native code for a page pointer and a runtime Guid, and stores the managed page in a static
 * dictionary under that Guid. Native code later calls back with the Guid, and each callback looks
 * the page up and forwards the request, returning 1/0, a handle or an enum. Most callbacks try
 * StackedDialogPage first and ObjectPropertiesPage second; the delete callback drops the
 * dictionary entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using Eto.Forms;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Runtime.InteropWrappers;
using Rhino.UI;
using RhinoWindows.Controls;
using RhinoWindows.Interop;
using IWin32Window = System.Windows.Forms.IWin32Window;

namespace RhinoWindows.Forms
{
  class StackedDialogPageService : IStackedDialogPageService
  {
    /// <summary>
    /// SetHooks runs before the native call, so native code already has the callbacks when it
    /// creates the page. Native code writes the page's Guid into runtimeId. The page is recorded
    /// only when both the Guid and the pointer are non-empty; otherwise the pointer is returned and
    /// nothing is registered. Dictionary.Add throws if the same Guid is already present.
    /// </summary>
    public IntPtr NewOptionsDialogPagePointer(StackedDialogPage page)
    {
      SetHooks();
      Guid runtimeId = Guid.Empty;
      IntPtr rc = UnsafeNativeMethods.CRhCmnOptionsDialogPage_New(ref runtimeId);
      if (runtimeId != Guid.Empty && rc != IntPtr.Zero)
      {
        g_stacked_page_dictionary.Add(runtimeId, page);
      }
      return rc;
    }

    public IntPtr NewObjectPropertiesDialogPagePointer(ObjectPropertiesPage page)
    {
      // The SupportedTypes flags are passed to native code as their raw bits.
      uint objectTypes = (uint)page.SupportedTypes;
      SetHooks();
      Guid runtimeId = Guid.Empty;
      IntPtr rc = UnsafeNativeMethods.CRhCmnObjectPropertiesDialogPage_New(ref runtimeId, objectTypes);
      if (runtimeId != Guid.Empty && rc != IntPtr.Zero)
      {
        g_stacked_page_dictionary.Add(runtimeId, page);
      }
      return rc;
    }

    /// <summary>
    /// Both page kinds are stored as object, and lookups cast with 'as'. A Guid mapped to a page of
    /// the other kind therefore looks the same as an unknown Guid (null).
    /// </summary>
    static readonly Dictionary<Guid, object> g_stacked_page_dictionary = new Dictionary<Guid, object>();

    public delegate int IntGuidProc(Guid runtimeId);
    /// <summary>
    /// The delegates live in static fields because native code keeps only function pointers to
    /// them. Holding them here keeps them reachable, so the garbage collector does not collect them
    /// while native code can still call them.
    /// </summary>
    public static IntGuidProc OnDeleteManagedPointerHook = OnDeleteManagedPointerFunc;

    public delegate void PageTitleProc(Guid runtimeId, IntPtr stringHolder);

    public static PageTitleProc EnglishPageTitleHook = OnEnglishPageTitle;
    public static PageTitleProc LocalPageTitleHook = OnLocalPageTitle;
    public static IntGuidProc OnHelpHook = OnHelpFunc;

    public delegate IntPtr HwndUidProc(Guid runtimeId);
    public static HwndUidProc GetChildControlHwndHook = GetChildControlHwndFunc;

    public delegate void VoidUidHwndProc(Guid runtimeId, IntPtr hWnd);
    public static VoidUidHwndProc OnCreateParentHook = OnCreateParentFunc;

    public delegate int IntGuidBoolProc(Guid runtimeId, bool b);
    public static IntGuidBoolProc OnActivateHook = OnActivateFunc;

    public delegate void VoidUidSizeProc(Guid runtimeId, int width, int height);
    public static VoidUidSizeProc OnSizeParentHook = OnSizeParentFunc;
    public static IntGuidBoolProc OnShowParentHook = OnShowParentFunc;

    public static IntGuidProc OnApplyHook = OnApplyFunc;
    public static IntGuidProc OnCancelHook = OnCancelFunc;

    public static IntGuidBoolProc ShowDefaultButtonsHook = ShowDefaultButtonsFunc;
    public static IntGuidProc OnDefaultsHook = OnDefaultsFunc;

    public delegate int IntGuidUintProc(Guid runtimeId, uint unsignedInt);
    public static IntGuidUintProc OptionsRunScriptHook = OptionsRunScriptFunc;

    public delegate int IntGuidUintGuidProc(Guid runtimeId, uint uintDocId, Guid objectId);
    internal static IntGuidUintGuidProc InitControlsHook = InitControlsFunc;
    internal static IntGuidUintGuidProc AddControlsHook = AddControlsFunc;

    public delegate IntPtr HiconGuidProc(Guid runtimeId);
    internal static HiconGuidProc GetIconHook = GetIconFunc;

    public delegate UnsafeNativeMethods.ObjectPropertiesPageTypeConsts PageTypeProc(Guid runtimeId, UnsafeNativeMethods.ObjectPropertiesPageTypeConsts defaultType);
    internal static PageTypeProc PageTypeHook = PageTypeFunc;

    public delegate int ObjectPropertiesRunScriptProc(Guid runtimeId, uint uintDocId, Guid[] objectList);
    internal static ObjectPropertiesRunScriptProc ObjectPropertiesRunScriptHook = ObjectPropertiesRunScriptFunc;

    /// <summary>
    /// All nineteen delegates are passed by position. This argument order, not the order of the
    /// field declarations, has to match the native signature.
    /// </summary>
    public static void SetHooks()
    {
      RhinoWindows.Interop.UnsafeNativeMethods.CRhCmnStackedDialogPage_SetCallbacks(
        OnDeleteManagedPointerHook,
        EnglishPageTitleHook,
        LocalPageTitleHook,
        OnApplyHook,
        OnCancelHook,
        OnActivateHook,
        ShowDefaultButtonsHook,
        OnDefaultsHook,
        OptionsRunScriptHook,
        OnHelpHook,
        InitControlsHook,
        AddControlsHook,
        GetChildControlHwndHook,
        OnCreateParentHook,
        OnSizeParentHook,
        GetIconHook,
        PageTypeHook,
        OnShowParentHook,
        ObjectPropertiesRunScriptHook
        );
    }

    /// <summary>
    /// Returns null when the Guid is not registered or when it maps to an ObjectPropertiesPage. The
    /// ObjectPropertiesPage lookup below works the same way in reverse.
    /// </summary>
    public static StackedDialogPage CallbackStackedDialogPageFromId(Guid runtimeId)
    {
      object obj;
      g_stacked_page_dictionary.TryGetValue(runtimeId, out obj);
      return obj as StackedDialogPage;
    }
    public static ObjectPropertiesPage CallbackObjectPropertiesPageFromId(Guid runtimeId)
    {
      object obj;
      g_stacked_page_dictionary.TryGetValue(runtimeId, out obj);
      return obj as ObjectPropertiesPage;
    }

    /// <summary>
    /// Reports success in every case, whether or not the Guid was registered.
    /// </summary>
    static int OnDeleteManagedPointerFunc(Guid runtimeId)
    {
      if (g_stacked_page_dictionary.ContainsKey(runtimeId))
      {
        g_stacked_page_dictionary.Remove(runtimeId);
      }
      return 1;
    }
    /// <summary>
    /// Writes the title into the native string holder. If the Guid matches neither page kind, the
    /// holder is left untouched.
    /// </summary>
    static void OnEnglishPageTitle(Guid runtimeId, IntPtr stringHolder)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if(null != objProp)
          StringWrapper.SetStringOnPointer(stringHolder, objProp.EnglishPageTitle);
      }
      else
        StringWrapper.SetStringOnPointer(stringHolder, page.EnglishPageTitle);
    }
    static void OnLocalPageTitle(Guid runtimeId, IntPtr stringHolder)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          StringWrapper.SetStringOnPointer(stringHolder, objProp.LocalPageTitle);
      }
      else
        StringWrapper.SetStringOnPointer(stringHolder, page.LocalPageTitle);
    }

    /// <summary>
    /// Returns 1 whether or not a page handled the request.
    /// </summary>
    static int OnHelpFunc(Guid runtimeId)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          objProp.OnHelp();
      }
      else
        page.OnHelp();
      return 1;
    }

    /// <summary>
    /// Resolves the page's PageControl to an HWND, trying three cases in order. A control that is
    /// already an IWin32Window gives its own Handle. A WPF FrameworkElement or an Eto Control is
    /// wrapped in a new host, whose Handle is returned, so each call creates a fresh host. A
    /// missing page or a null control gives IntPtr.Zero, and any other control type throws.
    /// </summary>
    static IntPtr GetChildControlHwndFunc(Guid runtimeId)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      System.Windows.Forms.IWin32Window w32win = null;
      object controlObj = null;
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          controlObj = objProp.PageControl;
      }
      else
        controlObj = page.PageControl;
      if (null == controlObj)
        return IntPtr.Zero;
      
      w32win = (controlObj as System.Windows.Forms.IWin32Window);
      if (null != w32win)
        return w32win.Handle;
      
      var frameworkElement = (controlObj as System.Windows.FrameworkElement);
      if (null != frameworkElement)
      {
        var etoHost = new WpfElementHost(frameworkElement, null);
        return etoHost.Handle;
      }

      var control = controlObj as Eto.Forms.Control;
      if (null != control)
      {
        var etoHost = new EtoElementHost(control, null);
        return etoHost.Handle;
      }

      throw new Exception("Page control must either implement IWin32Window or be derived from either System.Windows.FrameworkElement or Eto.Forms.Control");
    }
    static void OnCreateParentFunc(Guid runtimeId, IntPtr hWndParent)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          objProp.OnCreateParent(hWndParent);
      }
      else
        page.OnCreateParent(hWndParent);
    }
    /// <summary>
    /// rc starts as true, so an unknown Guid reports 1. Only a page whose OnActivate returns false
    /// yields 0.
    /// </summary>
    static int OnActivateFunc(Guid runtimeId, bool b)
    {
      bool rc = true;
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          rc = objProp.OnActivate(b);
      }
      else
        rc = page.OnActivate(b);
      if (!rc)
        return 0;
      return 1;
    }
    static void OnSizeParentFunc(Guid runtimeId, int width, int height)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          objProp.OnSizeParent(width, height);
      }
      else
        page.OnSizeParent(width, height);
    }
    /// <summary>
    /// Sets a property named "Visible" through reflection, so any control type exposing one is
    /// shown or hidden. A WPF element has no "Visible" property, so GetProperty returns null and
    /// nothing changes for it. The return value is always 1.
    /// </summary>
    static int OnShowParentFunc(Guid runtimeId, bool show)
    {
      object controlObj = null;
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null == page)
      {
        var objProp = CallbackObjectPropertiesPageFromId(runtimeId);
        if (null != objProp)
          controlObj = objProp.PageControl;
      }
      else
        controlObj = page.PageControl;
      if (null != controlObj)
      {
        var type = controlObj.GetType();
        var prop = type.GetProperty("Visible");
        if (prop != null)
          prop.SetValue(controlObj, show);
      }
      return 1;
    }

    /// <summary>
    /// Only a StackedDialogPage can veto Apply, returning 0 when its OnApply is false. An
    /// object-properties page or an unknown Guid reports 1.
    /// </summary>
    static int OnApplyFunc(Guid runtimeId)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null != page)
      {
        if (!page.OnApply())
          return 0;
        return 1;
      }
      return 1;
    }
    static int OnCancelFunc(Guid runtimeId)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null != page)
        page.OnCancel();
      return 1;
    }

    /// <summary>
    /// The bool argument is ignored. The result comes only from the page's ShowDefaultsButton, and
    /// an unknown Guid reports 1.
    /// </summary>
    static int ShowDefaultButtonsFunc(Guid runtimeId, bool b)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null != page)
      {
        if (!page.ShowDefaultsButton)
          return 0;
        return 1;
      }
      return 1;
    }
    static int OnDefaultsFunc(Guid runtimeId)
    {
      var page = CallbackStackedDialogPageFromId(runtimeId);
      if (null != page)
        page.OnDefaults();
      return 1;
    }


    /// <summary>
    /// Only pages deriving from OptionsDialogPage can run a script. If the page is of another kind
    /// or the document serial number is not found, the method returns Result.Failure cast to int.
    /// Otherwise it returns RunScript's result in Scripted mode.
    /// </summary>
    static int OptionsRunScriptFunc(Guid runtimeId, uint docSerialNumber)
    {
      int rc = (int)Rhino.Commands.Result.Failure;
      var optionsPage = CallbackStackedDialogPageFromId(runtimeId) as OptionsDialogPage;
      if(null != optionsPage)
      {
        var doc = Rhino.RhinoDoc.FromRuntimeSerialNumber(docSerialNumber);
        if (null != doc)
        {
          rc = (int)optionsPage.RunScript(doc, RunMode.Scripted);
        }
      }
      return rc;
    }

    /// <summary>
    /// Always reports 1. rhObject is null when the document or the object is not found, and it is
    /// passed to InitializeControls as is.
    /// </summary>
    static int InitControlsFunc(Guid runtimeId, uint docId, Guid objectId)
    {
      var objectProperties = CallbackObjectPropertiesPageFromId(runtimeId);
      if (null == objectProperties)
        return 1;
      var rhObject = RhinoObjectFromCallback(docId, objectId);
      objectProperties.InitializeControls(rhObject);
      return 1;
    }

    /// <summary>
    /// Unlike InitControlsFunc, an unknown Guid here reports 0. Otherwise 1 or 0 follows
    /// ShouldDisplay, which may receive a null object.
    /// </summary>
    static int AddControlsFunc(Guid runtimeId, uint docId, Guid objectId)
    {
      var objectProperties = CallbackObjectPropertiesPageFromId(runtimeId);
      if (null == objectProperties)
        return 0;
      var rhObject = RhinoObjectFromCallback(docId, objectId);
      int rc = objectProperties.ShouldDisplay(rhObject) ? 1 : 0;
      return rc;
    }

    /// <summary>
    /// Returns null when no document has this runtime serial number or when the document has no
    /// object with this id.
    /// </summary>
    static RhinoObject RhinoObjectFromCallback(uint docSerialNumber, Guid objectId)
    {
      var doc = Rhino.RhinoDoc.FromRuntimeSerialNumber(docSerialNumber);
      var rc = doc == null ? null : doc.Objects.Find(objectId);
      return rc;
    }

    /// <summary>
    /// Returns the icon's Handle, or IntPtr.Zero when there is no such page or the page has no
    /// icon.
    /// </summary>
    static IntPtr GetIconFunc(Guid runtimeId)
    {
      var page = CallbackObjectPropertiesPageFromId(runtimeId);
      if (null == page)
        return IntPtr.Zero;
      var il = page.Icon;
      var rc = il == null ? IntPtr.Zero : il.Handle;
      return rc;
    }

    /// <summary>
    /// The page's PageType is converted to the native enum by numeric value. For an unknown Guid,
    /// the default chosen by native code is returned unchanged.
    /// </summary>
    static UnsafeNativeMethods.ObjectPropertiesPageTypeConsts PageTypeFunc(Guid runtimeId, UnsafeNativeMethods.ObjectPropertiesPageTypeConsts defaultType)
    {
      var page = CallbackObjectPropertiesPageFromId(runtimeId);
      if (page != null)
        return (UnsafeNativeMethods.ObjectPropertiesPageTypeConsts)page.PageType;
      return defaultType;
    }

    /// <summary>
    /// A null list returns Failure without any page lookup. Ids not found in the document are
    /// skipped: three ids with one deleted object give RunScript an array of two.
    /// </summary>
    static int ObjectPropertiesRunScriptFunc(Guid runtimeId, uint uintDocId, Guid[] objectList)
    {
      int rc = (int)Rhino.Commands.Result.Failure;
      var page = objectList == null ? null : CallbackObjectPropertiesPageFromId(runtimeId);
      if(null != page)
      {
        var doc = Rhino.RhinoDoc.FromRuntimeSerialNumber(uintDocId);
        if (null != doc)
        {
          var rhobjects = new List<RhinoObject>();
          foreach (var id in objectList)
          {
            RhinoObject rhObject = doc.Objects.Find(id);
            if (rhObject != null)
              rhobjects.Add(rhObject);
          }
          rc = (int)page.RunScript(doc, rhobjects.ToArray());
        }
      }
      return rc;
    }
  }
}
