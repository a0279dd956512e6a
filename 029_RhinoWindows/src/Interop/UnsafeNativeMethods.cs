// Stand-in for the host's native UI library behind the P/Invoke table: plain answers, state kept in memory.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rhino.Geometry;
using Rhino.Runtime.InteropWrappers;
using RhinoWindows.Forms;
using RhinoWindows.Runtime;
using DT = RhinoWindows.Forms.RhinoDropTarget;
using SP = RhinoWindows.Forms.StackedDialogPageService;

namespace RhinoWindows.Interop
{
  /// <summary>
  /// Keeps the UI state that callers set and read back in static in-memory tables, and answers
  /// every other call with a fixed value. Handles come from one shared counter and are used as
  /// keys. Tabbed dock bars are kept by tab id, semi-modal callbacks and sub-node controls by
  /// pointer, dock bar sizes by pointer and mode, and drop target flags by id and flag name. A tab
  /// must be registered before it can be opened. A sub-node control must be created before its
  /// values stick. Nothing here locks, so every table is meant to be used from a single thread.
  /// </summary>
  internal class UnsafeNativeMethods
  {
    internal enum CRhCmnSemiModalMode { OK = 0, Cancel = 1 }
    internal enum DockBarSizeConsts { Floating = 0, DockedHorizontal = 1, DockedVertical = 2 }
    internal enum ObjectPropertiesPageTypeConsts { Custom = 0 }
    internal enum CRhCmnDropTargetOnMode { OnDragEnter, OnDragOver, OnDrop, OnDropEx }
    internal enum CRhCmnDropTargetHwndMode { OnDragLeave, ResetDropFlags }

    /// <summary>
    /// Starts at 0, so the first handle handed out is 1 and no handle is ever IntPtr.Zero.
    /// </summary>
    static int g_next_id;
    /// <summary>
    /// Pre-increments, so successive calls give 1, 2, 3 and so on. Semi-modal dialogs, stacked
    /// pages, sub-node controls and drop targets share this counter, so their handles never
    /// collide.
    /// </summary>
    static IntPtr NewPointer() { return new IntPtr(++g_next_id); }

    // Tabbed dock bars: the panel's host window is put in a floating form while its tab is open.
    class Tab { public Guid PlugIn; public string Caption; public PanelsServices.CreatePanelCallback Create; public PanelsServices.VisiblePanelCallback Visible; public Form Bar; }
    /// <summary>
    /// One entry per tab id. Bar stays null until the tab is first opened.
    /// </summary>
    static readonly Dictionary<Guid, Tab> g_tabs = new Dictionary<Guid, Tab>();
    internal static void RHC_RegisterTabbedDockBar(string caption, Guid tabId, Guid plugInId, IntPtr hIcon, PanelsServices.CreatePanelCallback create, PanelsServices.VisiblePanelCallback visible, PanelsServices.VisiblePanelCallback onShow)
    {
      // Registering the same tab id again replaces the entry, along with any form already made for
      // it.
      g_tabs[tabId] = new Tab { PlugIn = plugInId, Caption = caption, Create = create, Visible = visible };
    }
    /// <summary>
    /// True only when the tab is registered, its form exists and that form is currently shown.
    /// </summary>
    internal static bool RHC_RhinoUiIsTabVisible(Guid tabId) { Tab t; return g_tabs.TryGetValue(tabId, out t) && t.Bar != null && t.Bar.Visible; }
    /// <summary>
    /// Reports whether the open succeeded. It is false when the tab is not registered or when its
    /// create callback gave no WinForms control.
    /// </summary>
    internal static bool RHC_OpenTabOnDockBar(Guid tabId, Guid siblingTabId) { RHC_RhinoUiOpenCloseDockbarTab(tabId, true); return RHC_RhinoUiIsTabVisible(tabId); }
    /// <summary>
    /// Each tab gets its own form, so the tab id itself is reported as the dock bar id. Guid.Empty
    /// means the tab could not be opened.
    /// </summary>
    internal static Guid CRhinoTabbedDockBarDialog_OpenTabOnDockBar(Guid dockBarId, Guid tabId) { RHC_RhinoUiOpenCloseDockbarTab(tabId, true); return RHC_RhinoUiIsTabVisible(tabId) ? tabId : Guid.Empty; }
    /// <summary>
    /// Uses the same mapping as the open call: a visible tab is its own bar, and a hidden tab has
    /// none.
    /// </summary>
    internal static Guid CRhinoTabbedDockBarDialog_DockBarForTab(Guid tabId) { return RHC_RhinoUiIsTabVisible(tabId) ? tabId : Guid.Empty; }
    internal static void RHC_RhinoUiOpenCloseDockbarTab(Guid tabId, bool open)
    {
      Tab t;
      // Unregistered tab ids are ignored without any callback.
      if (!g_tabs.TryGetValue(tabId, out t))
        return;
      // The form is built on the first open only. Later opens and closes just toggle its
      // visibility.
      if (open && t.Bar == null)
      {
        // The create callback gets no parent window. The handle it returns is mapped back to a
        // WinForms control, and a window that is not one gives null, so nothing opens.
        var host = Control.FromHandle(t.Create(tabId, IntPtr.Zero));
        if (host == null)
          return;
        t.Bar = new Form { Text = t.Caption, ShowInTaskbar = false };
        host.Dock = DockStyle.Fill;
        t.Bar.Controls.Add(host);
      }
      // Closing a tab that was never opened does nothing and raises no visibility callback.
      if (t.Bar == null)
        return;
      t.Bar.Visible = open;
      // Passes 1 or 0 on every open or close that reaches here, even when the visibility did not
      // change.
      t.Visible(tabId, open ? 1u : 0u);
    }
    internal static void RHC_GetOpenTabIds(IntPtr pSimpleArrayGuid)
    {
      // A null array leaves the loop appending nothing.
      var array = SimpleArrayGuid.FromPointer(pSimpleArrayGuid);
      foreach (var kv in g_tabs)
        if (array != null && RHC_RhinoUiIsTabVisible(kv.Key))
          array.Append(kv.Key);
    }

    // Pick button and semi-modal dialogs: the window is hidden while picking; nothing calls back.
    internal static IntPtr RHC_PushPickButtonHide(IntPtr hwnd) { var c = Control.FromHandle(hwnd); if (c != null) c.Visible = false; return hwnd; }
    /// <summary>
    /// The helper is the same window handle that the hide call returned, so this shows that window
    /// again.
    /// </summary>
    internal static void RHC_PushPickButtonShow(IntPtr helper) { var c = Control.FromHandle(helper); if (c != null) c.Visible = true; }
    /// <summary>
    /// Maps each semi-modal handle to its callback from begin until end. Nothing here invokes the
    /// callbacks.
    /// </summary>
    internal static readonly Dictionary<IntPtr, SemiModalHelper.SemiModalCallback> SemiModalDialogs = new Dictionary<IntPtr, SemiModalHelper.SemiModalCallback>();
    /// <summary>
    /// The handle comes from the shared counter, not from the window, so each begin call is a
    /// separate entry even for the same window.
    /// </summary>
    internal static IntPtr RHC_SemiModalDialogBegin(IntPtr hwnd, SemiModalHelper.SemiModalCallback callback) { var p = NewPointer(); SemiModalDialogs[p] = callback; return p; }
    internal static void RHC_SemiModalDialogEnd(IntPtr pointer) { SemiModalDialogs.Remove(pointer); }
    internal static void CRhinoGetPoint_SetGetPointCursor(IntPtr pGetPoint, IntPtr hCursor) { }
    /// <summary>
    /// False: no help topic is shown.
    /// </summary>
    internal static bool CRhinoApp_DoHelp(uint topicId) { return false; }

    // Stacked dialog pages: the callbacks are kept as the native options dialog would keep them.
    internal static Delegate[] StackedPageCallbacks;
    internal static void CRhCmnStackedDialogPage_SetCallbacks(SP.IntGuidProc onDelete, SP.PageTitleProc englishTitle, SP.PageTitleProc localTitle, SP.IntGuidProc onApply, SP.IntGuidProc onCancel,
      SP.IntGuidBoolProc onActivate, SP.IntGuidBoolProc showDefaults, SP.IntGuidProc onDefaults, SP.IntGuidUintProc runScript, SP.IntGuidProc onHelp, SP.IntGuidUintGuidProc initControls,
      SP.IntGuidUintGuidProc addControls, SP.HwndUidProc childHwnd, SP.VoidUidHwndProc onCreateParent, SP.VoidUidSizeProc onSizeParent, SP.HiconGuidProc getIcon, SP.PageTypeProc pageType,
      SP.IntGuidBoolProc onShowParent, SP.ObjectPropertiesRunScriptProc objectRunScript)
    {
      // The array keeps the parameter order, and each call replaces the whole set.
      StackedPageCallbacks = new Delegate[] { onDelete, englishTitle, localTitle, onApply, onCancel, onActivate, showDefaults, onDefaults, runScript, onHelp, initControls,
        addControls, childHwnd, onCreateParent, onSizeParent, getIcon, pageType, onShowParent, objectRunScript };
    }
    /// <summary>
    /// Runtime ids of every options or object-properties page created. Ids are only ever added.
    /// </summary>
    internal static readonly List<Guid> StackedPages = new List<Guid>();
    /// <summary>
    /// Overwrites the caller's runtimeId with a fresh Guid and returns a new handle from the shared
    /// counter.
    /// </summary>
    internal static IntPtr CRhCmnOptionsDialogPage_New(ref Guid runtimeId) { runtimeId = Guid.NewGuid(); StackedPages.Add(runtimeId); return NewPointer(); }
    /// <summary>
    /// Same as the options page; the object types are not recorded.
    /// </summary>
    internal static IntPtr CRhCmnObjectPropertiesDialogPage_New(ref Guid runtimeId, uint objectTypes) { runtimeId = Guid.NewGuid(); StackedPages.Add(runtimeId); return NewPointer(); }

    // Dock bars: sizes and bar info kept per pointer.
    static readonly Dictionary<long, Size> g_bar_sizes = new Dictionary<long, Size>();
    /// <summary>
    /// The key packs the pointer and mode as pointer*8+mode; for example, pointer 5 in mode 2 gives
    /// 42. Modes 0 to 2 keep keys of different pointers apart. When no size was stored, w and h are
    /// left as the caller passed them.
    /// </summary>
    internal static void CRhinoUiDockBar_GetSize(IntPtr ptr, int mode, ref int w, ref int h) { Size s; if (g_bar_sizes.TryGetValue(ptr.ToInt64() * 8 + mode, out s)) { w = s.Width; h = s.Height; } }
    /// <summary>
    /// Stores under the same pointer*8+mode key that the getter reads.
    /// </summary>
    internal static void CRhinoUiDockBar_SetSize(IntPtr ptr, int mode, int w, int h) { g_bar_sizes[ptr.ToInt64() * 8 + mode] = new Size(w, h); }
    /// <summary>
    /// Leaves every ref argument as the caller passed it.
    /// </summary>
    internal static void CRhinoUiDockBar_GetBarInfo(IntPtr ptr, ref uint barId, ref int visible, ref int floating, ref int horz, ref int dockBar, ref int posX, ref int posY, ref uint mruWidth, ref int docking,
      ref uint mruDockId, ref int l, ref int t, ref int w, ref int h, ref uint mruFloatStyle, ref int fx, ref int fy) { }
    /// <summary>
    /// False reports that there is no delayed float information.
    /// </summary>
    internal static bool CRhinoUiDockBar_GetDelayFloatInfo(IntPtr ptr, ref uint barId, ref int visible, ref int floating, ref int horz, ref int dockBar, ref int posX, ref int posY, ref uint mruWidth, ref int docking,
      ref uint mruDockId, ref int l, ref int t, ref int w, ref int h, ref uint mruFloatStyle, ref int fx, ref int fy) { return false; }
    /// <summary>
    /// The bar information is discarded, so the getter above never reflects it.
    /// </summary>
    internal static void CRhinoUiDockBar_SetBarInfo(IntPtr ptr, int visible, int floating, int horz, int dockBar, int posX, int posY, uint mruWidth, int docking, uint mruDockId, int l, int t, int w, int h, uint mruFloatStyle, int fx, int fy) { }

    // Viewports draw nothing here.
    internal static bool CRhinoViewport_Draw(IntPtr hwnd, IntPtr hdc, IntPtr pViewport) { return false; }
    internal static void CRhinoViewport_SetScreenSize(IntPtr pViewport, int width, int height) { }

    // RDK collapsible sections and windows.
    internal static void RHC_Rdk_UiHolder_SetPlatformCallbacks(Rhino.UI.Controls.CollapsibleSectionHolderImpl.CREATEFROMCPPPROC proc) { }
    internal static void RHC_Rdk_UiSection_SetPlatformCallbacks(Rhino.UI.Controls.CollapsibleSectionImpl.CREATEHOSTFROMCPPPROC proc) { }
    internal static void IRhinoUiWindow_Caption(IntPtr pWindow, IntPtr pString, bool english) { }
    internal static IntPtr IRhinoUiWindow_GetHwnd(IntPtr pWindow) { return IntPtr.Zero; }
    internal static IntPtr CWnd_FromHandle(IntPtr hwnd) { return hwnd; }
    /// <summary>
    /// The system control colour packed as an ARGB int.
    /// </summary>
    internal static int Rdk_ContentUiBackgroundColor() { return SystemColors.Control.ToArgb(); }

    // RDK sub-node control: the values are kept per control.
    class SubNode { public string Slot = string.Empty; public bool CheckEnabled, ShowCheck, ShowAmount, Varies, AmountEnabled; public int Check; public double Amount; public Guid Parent; public IntPtr Font; public int Back; }
    static readonly Dictionary<IntPtr, SubNode> g_sub_nodes = new Dictionary<IntPtr, SubNode>();
    /// <summary>
    /// An unknown pointer gets a fresh SubNode that is not stored. Values set on it are lost, and
    /// reads give the defaults.
    /// </summary>
    static SubNode Node(IntPtr p) { SubNode n; return g_sub_nodes.TryGetValue(p, out n) ? n : new SubNode(); }
    /// <summary>
    /// Registers a new control, so values set through its handle persist until it is deleted.
    /// </summary>
    internal static IntPtr CRhRdkSubNodeCtrl_Create(IntPtr hwnd) { var p = NewPointer(); g_sub_nodes[p] = new SubNode(); return p; }
    internal static void CRhRdkSubNodeCtrl_Delete(IntPtr p) { g_sub_nodes.Remove(p); }
    internal static void CRhRdkSubNodeCtrl_SetChildSlotName(IntPtr p, string name) { Node(p).Slot = name; }
    /// <summary>
    /// Copies the slot name into the caller's string wrapper.
    /// </summary>
    internal static void CRhRdkSubNodeCtrl_ChildSlotName(IntPtr p, IntPtr pString) { StringWrapper.SetStringOnPointer(pString, Node(p).Slot); }
    internal static void CRhRdkSubNodeCtrl_SetCheckEnabled(IntPtr p, bool b) { Node(p).CheckEnabled = b; }
    internal static bool CRhRdkSubNodeCtrl_CheckEnabled(IntPtr p) { return Node(p).CheckEnabled; }
    internal static void CRhRdkSubNodeCtrl_ShowCheck(IntPtr p, bool b) { Node(p).ShowCheck = b; }
    internal static void CRhRdkSubNodeCtrl_SetCheck(IntPtr p, int state) { Node(p).Check = state; }
    internal static int CRhRdkSubNodeCtrl_GetCheck(IntPtr p) { return Node(p).Check; }
    internal static void CRhRdkSubNodeCtrl_ShowAmount(IntPtr p, bool b) { Node(p).ShowAmount = b; }
    internal static void CRhRdkSubNodeCtrl_SetAmount(IntPtr p, double d) { Node(p).Amount = d; }
    internal static double CRhRdkSubNodeCtrl_GetAmount(IntPtr p) { return Node(p).Amount; }
    /// <summary>
    /// The amount-varies flag and the varies query below share one field.
    /// </summary>
    internal static void CRhRdkSubNodeCtrl_SetAmountVaries(IntPtr p, bool b) { Node(p).Varies = b; }
    internal static bool CRhRdkSubNodeCtrl_AmountVaries(IntPtr p) { return Node(p).Varies; }
    internal static void CRhRdkSubNodeCtrl_SetAmountEnabled(IntPtr p, bool b) { Node(p).AmountEnabled = b; }
    internal static bool CRhRdkSubNodeCtrl_AmountEnabled(IntPtr p) { return Node(p).AmountEnabled; }
    internal static bool CRhRdkSubNodeCtrl_Varies(IntPtr p) { return Node(p).Varies; }
    internal static void CRhRdkSubNodeCtrl_SetControlFont(IntPtr p, IntPtr hFont) { Node(p).Font = hFont; }
    internal static IntPtr CRhRdkSubNodeCtrl_GetControlFont(IntPtr p) { return Node(p).Font; }
    internal static void CRhRdkSubNodeCtrl_SetBackgroundColor(IntPtr p, int argb) { Node(p).Back = argb; }
    /// <summary>
    /// No brush is kept, so IntPtr.Zero is always returned.
    /// </summary>
    internal static IntPtr CRhRdkSubNodeCtrl_GetBackgroundBrush(IntPtr p) { return IntPtr.Zero; }
    internal static void CRhRdkSubNodeCtrl_OnSizeChanged(IntPtr p, int width, int height) { }
    internal static Guid CRhRdkSubNodeCtrl_ParentInstanceId(IntPtr p) { return Node(p).Parent; }
    internal static void CRhRdkSubNodeCtrl_SetParentInstanceId(IntPtr p, Guid id) { Node(p).Parent = id; }
    /// <summary>
    /// Only the first id is kept. A count of 0 clears the parent to Guid.Empty.
    /// </summary>
    internal static void CRhRdkSubNodeCtrl_SetParentInstanceIdList(IntPtr p, int count, Guid[] ids) { Node(p).Parent = count > 0 ? ids[0] : Guid.Empty; }

    // Drop targets: flags kept per target; a drag records the key state it started with.
    static readonly Dictionary<string, int> g_drop_flags = new Dictionary<string, int>();
    /// <summary>
    /// The key is the id's digits followed by the flag name; for example, id 7 and "ctrl" give
    /// "7ctrl". Flags never set read as 0.
    /// </summary>
    static int Get(uint id, string key) { int v; return g_drop_flags.TryGetValue(id + key, out v) ? v : 0; }
    static void Set(uint id, string key, int value) { g_drop_flags[id + key] = value; }
    internal static void CRhCmnDropTarget_SetCallbacks(DT.SupportDataObjecHandler a, DT.OnDropOnObjectHandler b, DT.OnDropOnLayerHandler c, DT.OnDropOnViewHandler d, DT.OnDragModeHandler e, DT.OnDragHwndModeHandler f, DT.CustomGeometryFilterHandler g) { }
    /// <summary>
    /// The drop target id is the next value of the shared counter, cast to uint.
    /// </summary>
    internal static uint CRhCmnDropTarget_New() { return (uint)NewPointer(); }
    internal static void CRhCmnDropTarget_Delete(uint id) { }
    internal static IntPtr COleDataObject_GetDataObject(IntPtr p) { return IntPtr.Zero; }
    /// <summary>
    /// Each drag enter records which keys were down at its start.
    /// </summary>
    internal static int CRhCmnDropTarget_OnDragEnter(uint id, IntPtr pWnd, IntPtr pData, int keyState, int x, int y)
    {
      // Stores the masked bits as they are (right button 0x02, control 0x08, shift 0x04), so set
      // flags read 2, 8 or 4 rather than 1. For example, keyState 0x0A records right as 2, ctrl as
      // 8 and shift as 0.
      Set(id, "right", keyState & 0x02); Set(id, "ctrl", keyState & 0x08); Set(id, "shift", keyState & 0x04);
      // Answers with the code set through SetDefaultOnEventReturnCode, or 0 when none was set.
      return Get(id, "default");
    }
    internal static int CRhCmnDropTarget_OnDragOver(uint id, IntPtr pWnd, IntPtr pData, int keyState, int x, int y) { return Get(id, "default"); }
    /// <summary>
    /// Marks that a drop happened, for OnDropWasCalled to report.
    /// </summary>
    internal static int CRhCmnDropTarget_OnDrop(uint id, IntPtr pWnd, IntPtr pData, int effect, int x, int y) { Set(id, "drop", 1); return 0; }
    /// <summary>
    /// Marks that an extended drop happened, for OnDropExWasCalled to report.
    /// </summary>
    internal static int CRhCmnDropTarget_OnDropEx(uint id, IntPtr pWnd, IntPtr pData, int effect, int list, int x, int y) { Set(id, "dropex", 1); return -1; }
    internal static void CRhCmnDropTarget_OnDropDone(uint id, IntPtr pWnd, IntPtr pData, int effect, int x, int y) { }
    internal static int CRhCmnDropTarget_OnDropOnLayerListCtrl(uint id, IntPtr pCtrl, int layerIndex, IntPtr pData, int effect, int x, int y) { return 0; }
    internal static int CRhCmnDropTarget_OnDropOnObject(uint id, uint docSn, Guid objectId, uint viewSn, IntPtr pData, int effect, int x, int y) { return 0; }
    internal static int CRhCmnDropTarget_OnDropOnRhinoView(uint id, uint viewSn, IntPtr pData, int effect, int x, int y) { return 0; }
    /// <summary>
    /// Clears both drop marks so the next query reports only a later drop.
    /// </summary>
    internal static void CRhCmnDropTarget_ResetDropFlags(uint id) { Set(id, "drop", 0); Set(id, "dropex", 0); }
    internal static void CRhCmnDropTarget_OnDragLeave(uint id, IntPtr pWnd) { }
    /// <summary>
    /// Reads 0 until the target is enabled.
    /// </summary>
    internal static int CRhCmnDropTarget_IsRhinoDropTargetEnabled(uint id) { return Get(id, "enable"); }
    internal static void CRhCmnDropTarget_EnableRhinoDropTarget(uint id, int on) { Set(id, "enable", on); }
    internal static int CRhCmnDropTarget_AllowOnDropEx(uint id) { return Get(id, "allowex"); }
    internal static void CRhCmnDropTarget_EnableAllowOnDropEx(uint id, int on) { Set(id, "allowex", on); }
    internal static int CRhCmnDropTarget_AllowDropWhileInRhinoCommand(uint id) { return Get(id, "incmd"); }
    internal static void CRhCmnDropTarget_EnableAllowDropWhileInRhinoCommand(uint id, int on) { Set(id, "incmd", on); }
    internal static int CRhCmnDropTarget_AllowDropOnObject(uint id) { return Get(id, "obj"); }
    internal static void CRhCmnDropTarget_EnableAllowDropOnObject(uint id, int on) { Set(id, "obj", on); }
    internal static int CRhCmnDropTarget_AllowDropOnSubObject(uint id) { return Get(id, "subobj"); }
    internal static void CRhCmnDropTarget_EnableAllowDropOnSubObject(uint id, int on) { Set(id, "subobj", on); }
    internal static int CRhCmnDropTarget_GroupSelect(uint id) { return Get(id, "group"); }
    internal static void CRhCmnDropTarget_EnableGroupSelect(uint id, int on) { Set(id, "group", on); }
    internal static int CRhCmnDropTarget_ReferenceObjectSelect(uint id) { return Get(id, "ref"); }
    internal static void CRhCmnDropTarget_EnableReferenceObjectSelect(uint id, int on) { Set(id, "ref", on); }
    internal static int CRhCmnDropTarget_AllowDropOnRhinoView(uint id) { return Get(id, "view"); }
    internal static void CRhCmnDropTarget_EnableAllowDropOnRhinoView(uint id, int on) { Set(id, "view", on); }
    internal static int CRhCmnDropTarget_AllowDropOnRhinoLayerListControl(uint id) { return Get(id, "layer"); }
    internal static void CRhCmnDropTarget_EnableAllowDropOnRhinoLayerListControl(uint id, int on) { Set(id, "layer", on); }
    internal static int CRhCmnDropTarget_DeselectAllOnDrag(uint id) { return Get(id, "deselect"); }
    internal static void CRhCmnDropTarget_EnableDeselectAllOnDrag(uint id, int on) { Set(id, "deselect", on); }
    internal static int CRhCmnDropTarget_OnDropWasCalled(uint id) { return Get(id, "drop"); }
    internal static int CRhCmnDropTarget_OnDropExWasCalled(uint id) { return Get(id, "dropex"); }
    internal static int CRhCmnDropTarget_OverObject(uint id) { return 0; }
    /// <summary>
    /// This is the same stored code that drag enter and drag over return.
    /// </summary>
    internal static int CRhCmnDropTarget_DefaultOnEventReturnCode(uint id) { return Get(id, "default"); }
    internal static void CRhCmnDropTarget_SetDefaultOnEventReturnCode(uint id, int value) { Set(id, "default", value); }
    internal static int CRhCmnDropTarget_RightMouseDrag(uint id) { return Get(id, "right"); }
    internal static int CRhCmnDropTarget_CtrlKeyDownWhenDragStarted(uint id) { return Get(id, "ctrl"); }
    internal static int CRhCmnDropTarget_ShiftKeyDownWhenDragStarted(uint id) { return Get(id, "shift"); }
    internal static int CRhCmnDropTarget_DragStartedWhileInCommand(uint id) { return 0; }
    internal static void CRhCmnDropTarget_RhinoObject(uint id, ref uint docSn, ref Guid objectId) { }
    /// <summary>
    /// When set is nonzero, stores the value first. Either way it returns the stored index, 0 when
    /// never set.
    /// </summary>
    internal static int CRhCmnDropTarget_GetSetDragImageIndex(uint id, int value, int set) { if (set != 0) Set(id, "image", value); return Get(id, "image"); }
    internal static void CRhCmnDropTarget_GetSetDragImageHotSpot(uint id, ref int x, ref int y, int set)
    {
      // Stores the hot spot only when set is nonzero.
      if (set != 0) { Set(id, "hx", x); Set(id, "hy", y); }
      // Always overwrites x and y with the stored hot spot, so a get on a target never set returns
      // 0, 0.
      x = Get(id, "hx"); y = Get(id, "hy");
    }
    /// <summary>
    /// The uint round-trips through int without losing bits, so large filter values read back
    /// unchanged.
    /// </summary>
    internal static uint CRhCmnDropTarget_GetSetGeometryFilter(uint id, bool set, uint value) { if (set) Set(id, "filter", (int)value); return (uint)Get(id, "filter"); }
    internal static uint CRhCmnDropTarget_GetSetGeometryAttrFilter(uint id, bool set, uint value) { if (set) Set(id, "attr", (int)value); return (uint)Get(id, "attr"); }
    internal static uint CRhCmnDropTarget_RhinoView(uint id) { return 0; }
    internal static bool CRhCmnDropTarget_RhinoLayer(uint id, ref uint docSn, ref int index) { return false; }
    internal static IntPtr CRhCmnDropTarget_RhinoLayerListCtrl(uint id) { return IntPtr.Zero; }
    internal static void CRhCmnDropTarget_DeselectAllObjects(uint id) { }
    internal static void CRhCmnDropTarget_SetImageList(uint id, IntPtr hImageList) { }
    /// <summary>
    /// Every object passes the filter.
    /// </summary>
    internal static bool CRhCmnDropTarget_PassesGeometryAttributeFilter(uint id, IntPtr pObject, IntPtr pGeometry, ComponentIndex ci) { return true; }
    internal static uint CRhCmnDropTarget_RhinoViewFromDragPoint(uint id, IntPtr hwnd, int x, int y, ref int vx, ref int vy) { return 0; }
    internal static IntPtr CRhCmnDropTarget_RhinoLayerListCtrlFromDragPoint(uint id, IntPtr hwnd, int x, int y, ref int vx, ref int vy) { return IntPtr.Zero; }

    // Windows hooks have no system to hook into here.
    internal static IntPtr SetWindowsHookEx(int hookType, WindowsHook.HookProc proc, IntPtr hModule, uint threadId) { return IntPtr.Zero; }
    /// <summary>
    /// No hook chain exists, so IntPtr.Zero is returned.
    /// </summary>
    internal static IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, IntPtr lParam) { return IntPtr.Zero; }
    /// <summary>
    /// False: there is never a hook to remove.
    /// </summary>
    internal static bool UnhookWindowsHookEx(IntPtr hook) { return false; }
    /// <summary>
    /// The managed thread id cast to uint.
    /// </summary>
    internal static uint GetCurrentThreadId() { return (uint)Environment.CurrentManagedThreadId; }
  }
}

namespace RhinoWindows
{
  /// <summary>The same table reached without the Interop namespace.</summary>
  internal class UnsafeNativeMethods : Interop.UnsafeNativeMethods { }
}
