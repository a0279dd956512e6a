/*
 * Connects a native drop target to overridable managed methods. The constructor hands static hook
 * delegates to native code, creates a native target and records its runtime id in a static map.
 * When native code raises a drag or drop event, it calls a hook with that id. The hook finds the
 * instance, wraps the OLE data object as a Windows Forms DataObject, converts flag values, stores
 * the raw pointers in static fields for the length of the call, and calls the virtual method. The
 * default virtual methods pass the event back to native code using those stored pointers. The
 * properties read and write native settings by id, and Dispose deletes the native target and
 * removes it from the map.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.Runtime;
using RhinoWindows.Interop;
using Layer = Rhino.DocObjects.Layer;
using ObjectType = Rhino.DocObjects.ObjectType;
using Point = System.Drawing.Point;
using DataObject = System.Windows.Forms.DataObject;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// Subclasses must implement SupportDataObject and may override the event methods. An override
  /// that calls the base version must do so inside the hook call, because the base version depends
  /// on the static pointers that only the hook sets.
  /// </summary>
  public abstract class RhinoDropTarget : IDisposable
  {
    /// <summary>
    /// These are bit values of the native mouse and key state that comes with drag enter and drag
    /// over. ToKeys and KeysToInt convert between these bits and Keys.
    /// </summary>
    private const int MK_SHIFT = 0x04;
    private const int MK_CONTROL = 0x08;
    private const int MK_ALT = 0x20;
    private const int MK_LBUTTON = 0x0001;
    private const int MK_RBUTTON = 0x0002;
    private const int MK_MBUTTON = 0x10;

    /// <summary>
    /// Maps a native runtime id to its managed instance. Every hook looks up its target here. The
    /// map is static and shared by all instances, and it only holds ids that are not zero.
    /// </summary>
    private static Dictionary<uint, RhinoDropTarget> g_drop_targets = new Dictionary<uint, RhinoDropTarget>();

    /// <summary>
    /// These are the signatures of the native callbacks. An int result is either 1 or 0 for
    /// handled, or a DragDropEffects value for drag enter, drag over and OnDropEx.
    /// </summary>
    internal delegate int SupportDataObjecHandler(uint id, IntPtr oleDataObjectPointer);
    internal delegate int OnDropOnObjectHandler(uint id, uint documentSerialNumber, Guid objectId, uint rhinoViewSerialNumber, IntPtr oleDataObjectPointer, int dropEffect, int x, int y);
    internal delegate int OnDropOnLayerHandler(uint id, IntPtr layerListControlPointer, uint docSerialNumber, int nLayerIndex, IntPtr oleDataObjectPointer, int dropEffect, int x, int y);
    internal delegate int OnDropOnViewHandler(uint id, uint rhinoViewSerialNumber, IntPtr oleDataObjectPointer, int dropEffect, int x, int y);
    internal delegate int OnDragModeHandler(uint id, UnsafeNativeMethods.CRhCmnDropTargetOnMode mode, IntPtr cwndPointer, IntPtr windowHandle, IntPtr oleDataObjectPointer, int intValue1, int intValue2, int x, int y);
    internal delegate void OnDragHwndModeHandler(uint id, UnsafeNativeMethods.CRhCmnDropTargetHwndMode mode, IntPtr cwndPointer, IntPtr windowHandle);
    internal delegate bool CustomGeometryFilterHandler(uint id, IntPtr rhObject, IntPtr geometry, ComponentIndex componentIndex);

    /// <summary>
    /// The delegates handed to native code are kept in static fields so they stay reachable, and
    /// are not collected, while native code can still call them.
    /// </summary>
    private static readonly SupportDataObjecHandler g_support_data = SupportDataHook;
    private static CustomGeometryFilterHandler g_custom_geometry_filter = CustomGeometryFilterHook;
    private static readonly OnDropOnObjectHandler g_on_drop_on_object = OnDropOnObjectHook;
    private static readonly OnDropOnLayerHandler g_on_drop_on_layer = OnDropOnLayerHook;
    private static readonly OnDropOnViewHandler g_on_drop_on_view = OnDropOnViewHook;
    /// <summary>
    /// Holds the OLE data object pointer of the event in progress, and g_on_data_pointer holds the
    /// window or layer list control pointer. Hooks set both just before calling a virtual method
    /// and reset them to zero afterwards. Outside a hook call, both are zero.
    /// </summary>
    private static IntPtr g_ole_data_object_pointer = IntPtr.Zero;
    private static IntPtr g_on_data_pointer = IntPtr.Zero;
    private static readonly OnDragModeHandler g_on_drag_mode_handler = OnDragModeHook;
    private static readonly OnDragHwndModeHandler g_on_drag_hwnd_mode_handler = OnDragHwndModeHook;

    /// <summary>
    /// This is zero when native creation failed or after Dispose. In that case the instance is not
    /// in g_drop_targets, and property calls pass 0 to native code.
    /// </summary>
    private uint m_runtime_id;
    /// <summary>
    /// A null filter lets every object through in CustomGeometryFilter.
    /// </summary>
    private GetObjectGeometryFilter m_filter;

    protected abstract bool SupportDataObject(DataObject data);

    protected RhinoDropTarget()
    {
      // Registers the same static delegates each time an instance is built, so native code always
      // calls the same static hooks and tells targets apart by id.
      UnsafeNativeMethods.CRhCmnDropTarget_SetCallbacks(g_support_data, g_on_drop_on_object, g_on_drop_on_layer, g_on_drop_on_view,
        g_on_drag_mode_handler, g_on_drag_hwnd_mode_handler, g_custom_geometry_filter);

      m_runtime_id = UnsafeNativeMethods.CRhCmnDropTarget_New();
      // An id of zero is never registered, so hooks never reach an instance whose native creation
      // failed.
      if (m_runtime_id != 0)
        g_drop_targets.Add(m_runtime_id, this);
    }

    /// <summary>
    /// The native runtime id, passed as the first argument to every native call this class makes.
    /// </summary>
    uint Id { get { return m_runtime_id; } }

    ~RhinoDropTarget()
    {
      Dispose(true);
    }

    public void Dispose()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool finalizing)
    {
      // Deletes the native target and then removes the map entry, so later hook calls with this id
      // find no instance and return their default values.
      UnsafeNativeMethods.CRhCmnDropTarget_Delete(m_runtime_id);
      if (g_drop_targets.ContainsKey(m_runtime_id))
        g_drop_targets.Remove(m_runtime_id);
      m_runtime_id = 0;
    }
    /// <summary>
    /// Returns null for an id that is not in the map. Every hook then returns 0, false or nothing
    /// without calling any instance method.
    /// </summary>
    static RhinoDropTarget FromId(uint id)
    {
      RhinoDropTarget rc;
      g_drop_targets.TryGetValue(id, out rc);
      return rc;
    }

    /// <summary>
    /// Returns null when either pointer is zero. Otherwise it returns the managed DataObject itself
    /// if the COM object wraps one, or a new DataObject around the COM IDataObject. Any other
    /// object gives null.
    /// </summary>
    static DataObject WrapDataObject(IntPtr oleDataObjectPointer)
    {
      if (oleDataObjectPointer == IntPtr.Zero)
        return null;
      var pDataObject = UnsafeNativeMethods.COleDataObject_GetDataObject(oleDataObjectPointer);
      if (pDataObject == IntPtr.Zero)
        return null;
      var iunk = Marshal.GetObjectForIUnknown(pDataObject);
      var mfcDataObject = iunk as DataObject;
      if (mfcDataObject != null)
        return mfcDataObject;
      var iComDataObject = iunk as IDataObject;
      // Casting to object selects the DataObject(object) constructor, which wraps the COM
      // interface.
      return iComDataObject == null ? null : new DataObject((object)iComDataObject);
    }

    /// <summary>
    /// Values equal to a single named member are kept. For example, 1 gives Copy. A combination of
    /// named flags such as 3 (Copy | Move) is kept too; a value with other bits maps to None.
    /// DragDropEffects.All is itself named, so its value is kept.
    /// </summary>
    static DragDropEffects ToDragDropEffects(int value)
    {
      if (Enum.IsDefined(typeof(DragDropEffects), value))
        return (DragDropEffects)value;
      // All | Link covers Copy, Move, Link and Scroll. So 5 (Copy | Link) passes this test, while
      // 8 has an extra bit and falls through to None.
      if (((DragDropEffects)value & ~(DragDropEffects.All | DragDropEffects.Link)) == 0)
        return (DragDropEffects)value;
      return DragDropEffects.None;
    }

    /// <summary>
    /// Converts the native mouse and key bits to Keys. For example, 0x0D (MK_CONTROL | MK_SHIFT |
    /// MK_LBUTTON) gives Control | Shift | LButton.
    /// </summary>
    static Keys ToKeys(int key)
    {
      var rc = Keys.None;
      if ((MK_CONTROL & key) != 0) rc |= Keys.Control;
      if ((MK_SHIFT & key) != 0) rc |= Keys.Shift;
      if ((MK_ALT & key) != 0) rc |= Keys.Alt;
      if ((MK_LBUTTON & key) != 0) rc |= Keys.LButton;
      if ((MK_MBUTTON & key) != 0) rc |= Keys.MButton;
      if ((MK_RBUTTON & key) != 0) rc |= Keys.RButton;
      return rc;
    }

    /// <summary>
    /// Does the opposite of ToKeys. For example, Control | LButton has key code 1, so the button is
    /// kept and the result is 0x09. Control | B has key code 0x42, so only Control survives and the
    /// result is 0x08.
    /// </summary>
    static int KeysToInt(Keys key)
    {
      int rc = 0;
      // Button bits come as key codes 1 to 7; a real key code (Keys.B is 0x42) holds no buttons.
      if ((int)(key & Keys.KeyCode) >= 8) key &= Keys.Modifiers;
      if ((((int)key) & (int)Keys.Control) != 0) rc |= MK_CONTROL;
      if ((((int)key) & (int)Keys.Shift) != 0) rc |= MK_SHIFT;
      if ((((int)key) & (int)Keys.Alt) != 0) rc |= MK_ALT;
      if ((((int)key) & (int)Keys.LButton) != 0) rc |= MK_LBUTTON;
      if ((((int)key) & (int)Keys.MButton) != 0) rc |= MK_MBUTTON;
      if ((((int)key) & (int)Keys.RButton) != 0) rc |= MK_RBUTTON;
      return rc;
    }

    /// <summary>
    /// Returns 1 if the instance accepts the data and 0 otherwise, including for an unknown id.
    /// SupportDataObject can receive null when the pointer could not be wrapped.
    /// </summary>
    static int SupportDataHook(uint id, IntPtr oleDataObjectPointer)
    {
      var dt = FromId(id);
      if (dt == null)
        return 0;
      var data = WrapDataObject(oleDataObjectPointer);
      return dt.SupportDataObject(data) ? 1 : 0;
    }

    /// <summary>
    /// rc starts as true, so if the conversion or the override throws, the exception is reported
    /// and the object still passes the filter. An unknown id makes the object fail.
    /// </summary>
    static bool CustomGeometryFilterHook(uint id, IntPtr rhinoObjectPointer, IntPtr ptrGeometry, ComponentIndex componentIndex)
    {
      var dt = FromId(id);
      if (dt == null)
        return false;
      var rc = true;
      try
      {
        var obj = CreateRhinoObjectHelper(rhinoObjectPointer);
        var geom = CreateGeometryHelper(ptrGeometry, obj);
        rc = dt.CustomGeometryFilter(obj, geom, componentIndex);
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
      return rc;
    }

    /// <summary>
    /// Finds the RhinoObject static factory by reflection each time it is called, because it is not
    /// public. Returns null if no method with an IntPtr parameter is found.
    /// </summary>
    static RhinoObject CreateRhinoObjectHelper(IntPtr rhinoObjectPointer)
    {
      var type = typeof(RhinoObject);
      var method = type.GetMethod("CreateRhinoObjectHelper", BindingFlags.Static | BindingFlags.Instance
        | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr) }, null);
      if (method == null)
        return null;
      var result = method.Invoke(null, new object[] { rhinoObjectPointer }) as RhinoObject;
      return result;
    }

    /// <summary>
    /// Works the same way as CreateRhinoObjectHelper. It looks for the (IntPtr, object) overload on
    /// GeometryBase and passes the Rhino object as the parent.
    /// </summary>
    static GeometryBase CreateGeometryHelper(IntPtr onGeometryPointer, object parent)
    {
      var type = typeof(GeometryBase);
      var method = type.GetMethod("CreateGeometryHelper", BindingFlags.Static | BindingFlags.Instance
        | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), typeof(object) }, null);
      if (method == null)
        return null;
      var result = method.Invoke(null, new object[] { onGeometryPointer , parent}) as GeometryBase;
      return result;
    }

    static int OnDropOnObjectHook(uint id, uint documentSerialNumber, Guid objectId, uint rhinoViewSerialNumber, IntPtr oleDataObjectPointer, int dropEffect, int x, int y)
    {
      var dt = FromId(id);
      if (dt == null)
        return 0;
      var data = WrapDataObject(oleDataObjectPointer);
      // The object reference is built only from the object id.
      var objRef = new ObjRef(objectId);
      // The OLE pointer is stored so that the base OnDropOnObject can send it back to native code.
      // There is no window for a drop on an object, so the window pointer is zero.
      g_ole_data_object_pointer = oleDataObjectPointer;
      g_on_data_pointer = IntPtr.Zero;
      var rhView = RhinoView.FromRuntimeSerialNumber(rhinoViewSerialNumber);
      int rc = dt.OnDropOnObject(objRef, rhView, data, ToDragDropEffects(dropEffect), new Point(x, y)) ? 1 : 0;
      g_ole_data_object_pointer = IntPtr.Zero;
      g_on_data_pointer = IntPtr.Zero;
      return rc;
    }

    static int OnDropOnLayerHook(uint id, IntPtr layerListControlPointer, uint docSerialNumber, int nLayerIndex, IntPtr oleDataObjectPointer, int dropEffect, int x, int y)
    {
      // The document and layer index are checked before the instance is looked up. A missing
      // document, or an index below 0 or at or past Layers.Count, returns 0 without calling
      // OnDropOnLayer.
      var doc = RhinoDoc.FromRuntimeSerialNumber(docSerialNumber);
      if (doc == null)
        return 0;
      if (nLayerIndex < 0 || nLayerIndex >= doc.Layers.Count)
        return 0;
      var layer = doc.Layers[nLayerIndex];
      var dt = FromId(id);
      if (dt == null)
        return 0;
      var data = WrapDataObject(oleDataObjectPointer);
      g_ole_data_object_pointer = oleDataObjectPointer;
      // The layer list control pointer goes into g_on_data_pointer, and the base OnDropOnLayer
      // sends it back to native code.
      g_on_data_pointer = layerListControlPointer;
      int rc = dt.OnDropOnLayer(doc, layer, data, ToDragDropEffects(dropEffect), new Point(x, y)) ? 1 : 0;
      g_ole_data_object_pointer = IntPtr.Zero;
      g_on_data_pointer = IntPtr.Zero;
      return rc;
    }

    static int OnDropOnViewHook(uint id, uint rhinoViewSerialNumber, IntPtr oleDataObjectPointer, int dropEffect, int x, int y)
    {
      var dt = FromId(id);
      if (dt == null)
        return 0;
      var data = WrapDataObject(oleDataObjectPointer);
      g_ole_data_object_pointer = oleDataObjectPointer;
      g_on_data_pointer = IntPtr.Zero;
      // The view is looked up by runtime serial number and may be null. The base OnDropOnRhinoView
      // then passes serial number 0.
      var rhView = RhinoView.FromRuntimeSerialNumber(rhinoViewSerialNumber);
      int rc = dt.OnDropOnRhinoView(rhView, data, ToDragDropEffects(dropEffect), new Point(x, y)) ? 1 : 0;
      g_ole_data_object_pointer = IntPtr.Zero;
      g_on_data_pointer = IntPtr.Zero;
      return rc;
    }

    static int OnDragModeHook(uint id, UnsafeNativeMethods.CRhCmnDropTargetOnMode mode, IntPtr cwndPointer, IntPtr windowHandle, IntPtr oleDataObjectPointer, int intValue1, int intValue2, int x, int y)
    {
      var dt = FromId(id);
      if (dt == null)
        return 0;
      // Both pointers are set before the switch, so whichever virtual method runs can reach the
      // native data object and the window.
      g_ole_data_object_pointer = oleDataObjectPointer;
      g_on_data_pointer = cwndPointer;

      var rc = 0;
      // Wraps the raw window handle for the managed methods without taking ownership of the
      // window.
      var win = new ProxyWindow(windowHandle);
      var data = WrapDataObject(oleDataObjectPointer);
      var point = new Point(x, y);

      // intValue1 is the key state for drag enter and drag over, and the drop effect for OnDrop
      // and OnDropEx. intValue2 is used only as the allowed effect list for OnDropEx. Any other
      // mode returns 0.
      switch (mode)
      {
        case UnsafeNativeMethods.CRhCmnDropTargetOnMode.OnDragEnter:
          rc = (int)dt.OnDragEnter(win, data, ToKeys(intValue1), point);
          break;
        case UnsafeNativeMethods.CRhCmnDropTargetOnMode.OnDragOver:
          rc = (int)dt.OnDragOver(win, data, ToKeys(intValue1), point);
          break;
        case UnsafeNativeMethods.CRhCmnDropTargetOnMode.OnDrop:
          rc = dt.OnDrop(win, data, ToDragDropEffects(intValue1), point) ? 1 : 0;
          break;
        case UnsafeNativeMethods.CRhCmnDropTargetOnMode.OnDropEx:
          rc = (int)dt.OnDropEx(win, data, ToDragDropEffects(intValue1), ToDragDropEffects(intValue2), point);
          break;
      }

      g_ole_data_object_pointer = IntPtr.Zero;
      g_on_data_pointer = IntPtr.Zero;
      return rc;
    }

    static void OnDragHwndModeHook(uint id, UnsafeNativeMethods.CRhCmnDropTargetHwndMode mode, IntPtr cwndPointer, IntPtr windowHandle)
    {
      var dt = FromId(id);
      if (dt == null)
        return;
      // These modes carry no data object, so only the window pointer is set.
      g_ole_data_object_pointer = IntPtr.Zero;
      g_on_data_pointer = cwndPointer;

      switch (mode)
      {
        case UnsafeNativeMethods.CRhCmnDropTargetHwndMode.OnDragLeave:
          dt.OnDragLeave(new ProxyWindow(windowHandle));
          break;
        case UnsafeNativeMethods.CRhCmnDropTargetHwndMode.ResetDropFlags:
          dt.ResetDropFlags();
          break;
      }
      g_on_data_pointer = IntPtr.Zero;
    }

    /// <summary>
    /// Gets an object's native pointer by calling its non-public parameterless ConstPointer method
    /// through reflection. Returns zero for a null object or when no such method exists.
    /// </summary>
    static IntPtr GetConstPointer(object obj)
    {
      if (obj == null)
        return IntPtr.Zero;
      var method = obj.GetType().GetMethod("ConstPointer", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] {}, null);
      if (method == null)
        return IntPtr.Zero;
      var result = (IntPtr)method.Invoke(obj, null);
      return result;
    }

    protected virtual bool OnDropOnLayer(RhinoDoc doc, Layer layer, DataObject dataObject, DragDropEffects dropEffect, Point point)
    {
      // A null layer is sent to native code as index -1.
      int layer_index = (null == layer) ? -1 : layer.LayerIndex;
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDropOnLayerListCtrl(Id, g_on_data_pointer, layer_index, g_ole_data_object_pointer, (int)dropEffect, point.X, point.Y);
      return rc > 0;
    }

    protected virtual bool OnDropOnObject(ObjRef objRef, RhinoView rhinoView, DataObject dataObject, DragDropEffects dropEffect, Point point)
    {
      var rhobj = objRef.Object();
      // The document serial number is 0 when the object cannot be resolved or has no document.
      uint doc_sn = (null != rhobj && null != rhobj.Document) ? rhobj.Document.RuntimeSerialNumber : 0;
      var id = objRef.ObjectId;
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDropOnObject(Id, doc_sn, id, (null != rhinoView) ? rhinoView.RuntimeSerialNumber : 0, g_ole_data_object_pointer,
        (int)dropEffect, point.X, point.Y);
      return rc > 0;
    }

    protected virtual bool OnDropOnRhinoView(RhinoView rhinoView, DataObject dataObject, DragDropEffects dropEffect, Point point)
    {
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDropOnRhinoView(Id, (null != rhinoView) ? rhinoView.RuntimeSerialNumber : 0, g_ole_data_object_pointer, (int)dropEffect, point.X, point.Y);
      return rc > 0;
    }

    /// <summary>
    /// The default versions of these event methods ignore the managed window and data object. They
    /// forward the stored native pointers, the id and the converted values to native code, then
    /// convert the native result back.
    /// </summary>
    protected virtual DragDropEffects OnDragOver(IWin32Window window, DataObject dataObject, Keys keyState, Point point)
    {
      // KeysToInt turns the key state back into MK_ bits, because native code expects the same
      // encoding it originally sent.
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDragOver(Id, g_on_data_pointer, g_ole_data_object_pointer, KeysToInt(keyState), point.X, point.Y);
      return ToDragDropEffects(rc);
    }

    protected virtual DragDropEffects OnDragEnter(IWin32Window window, DataObject dataObject, Keys keyState, Point point)
    {
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDragEnter(Id, g_on_data_pointer, g_ole_data_object_pointer, KeysToInt(keyState), point.X, point.Y);
      return ToDragDropEffects(rc);
    }

    protected virtual bool OnDrop(IWin32Window window, DataObject dataObject, DragDropEffects dropEffect, Point point)
    {
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDrop(Id, g_on_data_pointer, g_ole_data_object_pointer, (int)dropEffect, point.X, point.Y);
      return rc > 0;
    }

    protected virtual DragDropEffects OnDropEx(IWin32Window window, DataObject dataObject, DragDropEffects dropDefalt, DragDropEffects dropList, Point point)
    {
      var rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDropEx(Id, g_on_data_pointer, g_ole_data_object_pointer, (int)dropDefalt, (int)dropList, point.X, point.Y);
      return ToDragDropEffects(rc);
    }

    /// <summary>
    /// Forwards the drop-done event to native code with the same stored pointers as the other event
    /// methods.
    /// </summary>
    protected virtual void OnDropDone(IWin32Window window, DataObject dataObject, DragDropEffects dropEffect, Point point)
    {
      UnsafeNativeMethods.CRhCmnDropTarget_OnDropDone(Id, g_on_data_pointer, g_ole_data_object_pointer, (int)dropEffect, point.X, point.Y);
    }

    protected virtual void ResetDropFlags()
    {
      UnsafeNativeMethods.CRhCmnDropTarget_ResetDropFlags(Id);
    }

    protected virtual void OnDragLeave(IWin32Window pWnd)
    {
      UnsafeNativeMethods.CRhCmnDropTarget_OnDragLeave(Id, g_on_data_pointer);
    }

    /// <summary>
    /// A native value above 0 reads as true, and setting the property passes 1 or 0. The flag
    /// properties down to DeselectAllOnDrag work the same way.
    /// </summary>
    public bool Enable
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_IsRhinoDropTargetEnabled(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableRhinoDropTarget(Id, value ? 1 : 0);
      }
    }

    public bool AllowOnDropEx
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_AllowOnDropEx(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableAllowOnDropEx(Id, value ? 1 : 0);
      }
    }

    public bool AllowDropWhileInRhinoCommand
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_AllowDropWhileInRhinoCommand(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableAllowDropWhileInRhinoCommand(Id, value ? 1 : 0);
      }
    }


    public bool AllowDropOnObject
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_AllowDropOnObject(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableAllowDropOnObject(Id, value ? 1 : 0);
      }
    }

    public bool AllowDropOnSubObject
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_AllowDropOnSubObject(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableAllowDropOnSubObject(Id, value ? 1 : 0);
      }
    }

    public bool AllowGroupSelect
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_GroupSelect(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableGroupSelect(Id, value ? 1 : 0);
      }
    }

    public bool AllowReferenceObjectSelect
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_ReferenceObjectSelect(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableReferenceObjectSelect(Id, value ? 1 : 0);
      }
    }

    public bool AllowDropOnRhinoView
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_AllowDropOnRhinoView(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableAllowDropOnRhinoView(Id, value ? 1 : 0);
      }
    }

    public bool AllowDropOnLayer
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_AllowDropOnRhinoLayerListControl(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableAllowDropOnRhinoLayerListControl(Id, value ? 1 : 0);
      }
    }

    public bool DeselectAllOnDrag
    {
      get
      {
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_DeselectAllOnDrag(Id);
        return rc > 0;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_EnableDeselectAllOnDrag(Id, value ? 1 : 0);
      }
    }

    /// <summary>
    /// These read-only flags use the same rule, where any native value above 0 means true.
    /// </summary>
    public bool OnDropWasCalled
    {
      get
      {
        int rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDropWasCalled(Id);
        return rc > 0;
      }
    }

    public bool OnDropExWasCalled
    {
      get
      {
        int rc = UnsafeNativeMethods.CRhCmnDropTarget_OnDropExWasCalled(Id);
        return rc > 0;
      }
    }

    public bool IsOverObject
    {
      get
      {
        int rc = UnsafeNativeMethods.CRhCmnDropTarget_OverObject(Id);
        return rc > 0;
      }
    }

    /// <summary>
    /// The native return code used when an event is not handled otherwise. Reading it back goes
    /// through ToDragDropEffects, so a value with bits outside the named flags reads back as None.
    /// </summary>
    public DragDropEffects DefaultEffectsValue
    {
      get
      {
        // The native code is an int, and the setter casts the effects value straight to it.
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_DefaultOnEventReturnCode(Id);
        return ToDragDropEffects(rc);
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_SetDefaultOnEventReturnCode(Id, (int)value);
      }
    }

    public bool RightMouseDrag
    {
      get { return UnsafeNativeMethods.CRhCmnDropTarget_RightMouseDrag(Id) > 0; }
    }

    public bool CtrlKeyDownWhenDragStarted
    {
      get { return UnsafeNativeMethods.CRhCmnDropTarget_CtrlKeyDownWhenDragStarted(Id) > 0;  }
    }

    public bool ShiftKeyDownWhenDragStarted
    {
      get { return UnsafeNativeMethods.CRhCmnDropTarget_ShiftKeyDownWhenDragStarted(Id) > 0;  }
    }

    public bool DragStartedWhileInCommand
    {
      get  { return UnsafeNativeMethods.CRhCmnDropTarget_DragStartedWhileInCommand(Id) > 0;   }
    }

    public RhinoObject MouseIsOverThisObject
    {
      get
      {
        uint docId = 0;
        var id = Guid.Empty;
        // Native code fills in the document serial number and object id. If no document matches,
        // the result is null. Otherwise the result of Find is returned as it is.
        UnsafeNativeMethods.CRhCmnDropTarget_RhinoObject(Id, ref docId, ref id);
        var doc = RhinoDoc.FromRuntimeSerialNumber(docId);
        if (doc == null)
          return null;
        var rc = doc.Objects.Find(id);
        return rc;
      }
    }

    public int DragImageIndex
    {
      get
      {
        // The third argument picks the direction: 0 reads the value and ignores the second
        // argument, and 1 writes the second argument.
        var rc = UnsafeNativeMethods.CRhCmnDropTarget_GetSetDragImageIndex(Id, 0, 0);
        return rc;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_GetSetDragImageIndex(Id, value, 1);
      }
    }

    public Point DragImageHotSpot
    {
      get 
      {
        // Both coordinates start at Point.Empty and are filled in by native code when the last
        // argument is 0, meaning read. When it is 1, the setter's coordinates are written.
        int x, y;
        x = Point.Empty.X;
        y = Point.Empty.Y;
        UnsafeNativeMethods.CRhCmnDropTarget_GetSetDragImageHotSpot(Id, ref x, ref y, 0);
        return new Point(x,y);
      }
      set
      {
        int x = value.X;
        int y = value.Y;
        UnsafeNativeMethods.CRhCmnDropTarget_GetSetDragImageHotSpot(Id, ref x, ref y, 1);
      }
    }

    public ObjectType GeometryFilter
    {
      get
      {
        // false reads the filter and true writes it. The native uint is cast straight to
        // ObjectType in both directions.
        uint rc = UnsafeNativeMethods.CRhCmnDropTarget_GetSetGeometryFilter(Id, false, 0);
        return (ObjectType)rc;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_GetSetGeometryFilter(Id, true, (uint)value);
      }
    }

    public GeometryAttributeFilter GeometryAttributeFilter
    {
      get
      {
        // Works like GeometryFilter, with the attribute filter bits cast to and from uint.
        uint rc = UnsafeNativeMethods.CRhCmnDropTarget_GetSetGeometryAttrFilter(Id, false, 0);
        return (GeometryAttributeFilter)rc;
      }
      set
      {
        UnsafeNativeMethods.CRhCmnDropTarget_GetSetGeometryAttrFilter(Id, true, (uint)value);
      }
    }
    
    protected RhinoView TrackingInView
    {
      get
      {
        // The view is resolved from a native serial number and may be null.
        var serialNumber = UnsafeNativeMethods.CRhCmnDropTarget_RhinoView(Id);
        var rc = RhinoView.FromRuntimeSerialNumber(serialNumber);
        return rc;
      }
    }

    protected Layer TrackingLayer
    {
      get
      {
        uint docSerial = 0;
        int index = 0;
        // Returns null when native code reports no layer or when the document cannot be found.
        if (!UnsafeNativeMethods.CRhCmnDropTarget_RhinoLayer(Id, ref docSerial, ref index))
          return null;
        var doc = RhinoDoc.FromRuntimeSerialNumber(docSerial);
        if (doc == null)
          return null;
        var rc = doc.Layers[index];
        return rc;
      }
    }

    protected IWin32Window TrackingLayerControl
    {
      get
      {
        // A zero pointer means no layer list control is being tracked, and null is returned.
        var pointer = UnsafeNativeMethods.CRhCmnDropTarget_RhinoLayerListCtrl(Id);
        if (pointer != IntPtr.Zero)
          return new ProxyWindow(pointer);
        return null;
      }
    }

    public void DeselectAllObjects()
    {
      UnsafeNativeMethods.CRhCmnDropTarget_DeselectAllObjects(Id);
    }

    public void SetDargImageList(ImageList imageList)
    {
      // A null image list clears the native list by passing a zero handle.
      if (null == imageList)
      {
        UnsafeNativeMethods.CRhCmnDropTarget_SetImageList(Id, IntPtr.Zero);
        return;
      }
      var imagelist_ptr = imageList.Handle;
      UnsafeNativeMethods.CRhCmnDropTarget_SetImageList(Id, imagelist_ptr);
    }

    public bool PassesGeometryAttributeFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      // Converts both objects to native pointers through reflection. A null object, or one without
      // ConstPointer, is passed as zero.
      var obj = GetConstPointer(rhObject);
      var geom = GetConstPointer(geometry);
      return UnsafeNativeMethods.CRhCmnDropTarget_PassesGeometryAttributeFilter(Id, obj, geom, componentIndex);
    }

    /// <summary>
    /// Called from CustomGeometryFilterHook for each candidate during native object selection.
    /// Returns true when no filter is set, and otherwise returns the filter's answer.
    /// </summary>
    public virtual bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      return m_filter == null || m_filter((RhinoObject)rhObject, (GeometryBase)geometry, (ComponentIndex)componentIndex);
    }

    public void SetCustomGeometryFilter(GetObjectGeometryFilter filter)
    {
      m_filter = filter;
    }

    public RhinoView RhinoViewFromDragPoint(IWin32Window window, Point point, out Point viewPoint)
    {
      // A null window is sent as a zero handle. x and y receive the point from native code, and
      // viewPoint is Point.Empty when no view is found.
      var hWnd = window == null ? IntPtr.Zero : window.Handle;
      int x = 0;
      int y = 0;
      uint sn = UnsafeNativeMethods.CRhCmnDropTarget_RhinoViewFromDragPoint(Id, hWnd, point.X, point.Y, ref x, ref y);
      var view = RhinoView.FromRuntimeSerialNumber(sn);
      viewPoint = (view == null) ? Point.Empty : new Point(x, y);
      return view;
    }

    public IWin32Window RhinoLayerListCtrlFromDragPoint(IWin32Window window, Point point, out Point viewPoint)
    {
      // Works like RhinoViewFromDragPoint, but returns a window wrapper for the layer list control
      // under the point, or null with viewPoint set to Point.Empty.
      var hWnd = window == null ? IntPtr.Zero : window.Handle;
      int x = 0;
      int y = 0;
      IntPtr layer_list_ctrl_pointer = UnsafeNativeMethods.CRhCmnDropTarget_RhinoLayerListCtrlFromDragPoint(Id, hWnd, point.X, point.Y, ref x, ref y);
      viewPoint = (layer_list_ctrl_pointer == IntPtr.Zero) ? Point.Empty : new Point(x, y);
      if (layer_list_ctrl_pointer != IntPtr.Zero)
        return new ProxyWindow(layer_list_ctrl_pointer);
      return null;
    }

    /// <summary>
    /// Presents a raw window handle as an IWin32Window, so native windows can be passed to the
    /// managed event methods.
    /// </summary>
    private class ProxyWindow : System.Windows.Forms.IWin32Window
    {
      #region IWin32Window Members
      public ProxyWindow(IntPtr handle)
      {
        Handle = handle;
      }
      public IntPtr Handle { get; private set; }
      #endregion IWin32Window Members
    }

  }
}
