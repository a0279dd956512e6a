/*
 * Wraps native Rhino objects in managed classes that each hold a raw pointer and pass calls
 * through to functions in the Native1 function tables. The two visual-analysis-mode classes expose
 * the same four mode queries over a stored pointer. The abstract one also adds virtual hooks whose
 * base bodies do nothing or return false, so a subclass overrides only what it needs. The
 * mouse-callback class allocates and constructs its native object in its constructor, then
 * forwards enable and query calls to it. DirectoryManager reads search-path data from the
 * application's directory manager through static members, and MDisplayAttrsMgrListDesc keeps a
 * const pointer, a mutable pointer, a delete flag and an owner reference, and branches on the
 * dispose path.
 */
#region Usings
using System;
using System.Drawing;

using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

using MIROZO.OpenNURBS;
#endregion

namespace MIROZO.Rhino
{
    #region HideModel

    internal partial class MConstRhinoVisualAnalysisMode : IRhinoVisualAnalysisMode
    {
        /// <summary>
        /// Set only by the constructor and passed as is to each of the four native queries; nothing
        /// here checks it for null.
        /// </summary>
        internal unsafe CRhinoVisualAnalysisMode* nativePtr;

        /// <summary>
        /// U1 marshals the bool as a single byte across the native boundary, matching the one-byte
        /// bool the native side uses; every bool in or out of these classes carries the same
        /// attribute.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsWireframe()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsWireframe_1(this.nativePtr);
            // Keeps this wrapper reachable until the native call has returned, so the garbage
            // collector cannot reclaim it, and no cleanup tied to it can run, while its pointer is
            // still in use.
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsTexture()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsTexture_1(this.nativePtr);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsFalseColor()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsFalseColor_1(this.nativePtr);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsShaded()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsShaded_1(this.nativePtr);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Stores the given pointer without allocating or freeing anything.
        /// </summary>
        internal unsafe MConstRhinoVisualAnalysisMode(CRhinoVisualAnalysisMode* ptr)
          : base()
        {
            this.nativePtr = ptr;
        }
    }

    [Obsolete("See Rhino.Display.VisualAnalysisMode for equivalent functionality")]
    public abstract partial class MRhinoVisualAnalysisMode : IRhinoVisualAnalysisMode, IDisposable
    {
        /// <summary>
        /// Read by the four mode queries below; no code here assigns it, so it must be set before
        /// those queries run.
        /// </summary>
        internal unsafe CRhinoVisualAnalysisMode* m_ptr;
        public abstract string GetAnalysisModeName();

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsWireframe()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsWireframe_1(this.m_ptr);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsTexture()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsTexture_1(this.m_ptr);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsFalseColor()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsFalseColor_1(this.m_ptr);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsShaded()
        {
            bool result = Native1.NativeFunctions_3.nativeCRhinoVisualAnalysisMode_IsShaded_1(this.m_ptr);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The base ignores bEnable and reports false; overrides decide what enabling means.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool EnableUserInterface([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ShowIsoCurves()
        {
            return false;
        }

        /// <summary>
        /// display_attrs is passed by ref, so an override can change the caller's attributes in
        /// place; the base leaves them untouched, as the other empty hooks below do.
        /// </summary>
        public virtual void SetAnalysisModeDisplayAttributes(IRhinoObject rh_object, ref MDisplayPipelineAttributes display_attrs)
        {
        }

        public virtual void UpdateVertexColors(IRhinoObject rh_object, OnMesh[] meshes)
        {
        }

        public virtual void DrawMeshObject(IRhinoMeshObject mesh_object, MRhinoDisplayPipeline dp)
        {
        }

        public virtual void DrawBrepObject(IRhinoBrepObject brep_object, MRhinoDisplayPipeline dp)
        {
        }

        public virtual void DrawPointObject(IRhinoPointObject point_object, MRhinoDisplayPipeline dp)
        {
        }

        public virtual void DrawPointCloudObject(IRhinoPointCloudObject point_object, MRhinoDisplayPipeline dp)
        {
        }

        public virtual void DrawNurbsCurve(IRhinoObject rhino_object, IOnNurbsCurve nurbs_curve, MRhinoDisplayPipeline dp)
        {
        }

        public virtual void DrawNurbsSurface(IRhinoObject rhino_object, IOnNurbsSurface nurbs_surface, MRhinoDisplayPipeline dp)
        {
        }

        public virtual void DrawMesh(IRhinoObject rhino_object, IOnMesh mesh, MRhinoDisplayPipeline dp)
        {
        }

        /// <summary>
        /// With disposing false this does nothing, so only an explicit Dispose reaches
        /// DisposeNative.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.DisposeNative();
        }

        public void Dispose()
        {
            // Cleanup runs first, then finalization is suppressed, so a finalizer cannot repeat
            // work that Dispose has already done.
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
        }
    }

    [Obsolete("See Rhino.UI.MouseCallback for equivalent functionality")]
    public abstract partial class MRhinoMouseCallback : IDisposable
    {
        /// <summary>
        /// Holds the constructed native callback, stored through its base pointer type; Enable
        /// casts it back to the derived type.
        /// </summary>
        internal unsafe CRhinoMouseCallback* m_ptr;

        public unsafe MRhinoMouseCallback()
          : base()
        {
            // Allocates raw native memory of a fixed byte count; the same count is passed to
            // OperatorDelete if construction fails.
            CNativeMouseCallback* allocated = (CNativeMouseCallback*)Native1.NativeFunctions_14.OperatorNew(24UL);
            // Both branches set this to true once the native constructor returns or is skipped. It
            // stays false only if the constructor call throws, and then the finally block frees
            // the raw memory so it is not leaked.
            bool constructed = false;
            CNativeMouseCallback* callback;
            try
            {
                if (allocated != null)
                {
                    callback = Native1.NativeFunctions_14.CNativeMouseCallback_CNativeMouseCallback_1(allocated);
                    constructed = true;
                }
                else
                {
                    // If allocation returned null, no constructor runs and m_ptr ends up null.
                    callback = (CNativeMouseCallback*)null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                    Native1.NativeFunctions_14.OperatorDelete((void*)allocated, 24UL);
            }
            this.m_ptr = (CRhinoMouseCallback*)callback;
            GC.KeepAlive((object)this);
        }

        public unsafe void Enable([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            // Passes the managed object along with the native pointer, so the native side receives
            // this instance.
            Native1.NativeFunctions_14.CNativeMouseCallback_Enable_1((CNativeMouseCallback*)this.m_ptr, enable, this);
            GC.KeepAlive((object)this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsEnabled()
        {
            bool enabled = Native1.NativeFunctions_14.CRhinoMouseCallback_IsEnabled_1(this.m_ptr);
            GC.KeepAlive((object)this);
            return enabled;
        }

        /// <summary>
        /// Each mouse hook returns false in the base class; a subclass overrides the ones it
        /// handles.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnMouseDown(MRhinoView view, MRhinoMouseCallback.mouse_button button, uint flags, Point point)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnMouseMove(MRhinoView view, uint flags, Point point)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnMouseUp(MRhinoView view, MRhinoMouseCallback.mouse_button button, uint flags, Point point)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnMouseDblClk(MRhinoView view, MRhinoMouseCallback.mouse_button button, uint flags, Point point)
        {
            return false;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.DisposeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
        }

        /// <summary>
        /// no_mouse_button is 0 and is therefore the value of an unset mouse_button.
        /// </summary>
        public enum mouse_button
        {
            no_mouse_button,
            left_mouse_button,
            right_mouse_button,
            middle_mouse_button,
            x_mouse_button,
        }
    }

    [Obsolete]
    public sealed class DirectoryManager
    {
        /// <summary>
        /// Private, so the class cannot be created; every member is static and queries the
        /// application's directory manager anew on each call.
        /// </summary>
        private DirectoryManager()
          : base()
        {
        }

        public static unsafe int SearchPathCount
        {
            get
            {
                return Native1.NativeFunctions_17.CRhinoDirectoryManager_SearchPathCount_1(RhinoApp.GetDirectoryManager());
            }
        }

        /// <summary>
        /// A null native pointer yields null. Otherwise new string(char*) copies characters up to
        /// the terminating zero into a managed string.
        /// </summary>
        public static unsafe string SearchPathW(int index)
        {
            char* path = Native1.NativeFunctions_17.CRhinoDirectoryManager_GetSearchPath_1(RhinoApp.GetDirectoryManager(), index);
            if (path != null)
                return new string(path);
            return null;
        }

        public static unsafe void DeleteSearchPath(int index)
        {
            Native1.NativeFunctions_17.CRhinoDirectoryManager_DeleteSearchPath_1(RhinoApp.GetDirectoryManager(), index);
        }

        public static unsafe string SearchPathKey()
        {
            char* key = Native1.NativeFunctions_17.CRhinoDirectoryManager_SearchPathKey_1(RhinoApp.GetDirectoryManager());
            if (key != null)
                return new string(key);
            return null;
        }

        public static unsafe string SearchPathCountEntry()
        {
            char* entry = Native1.NativeFunctions_17.CRhinoDirectoryManager_SearchPathCountEntry_1(RhinoApp.GetDirectoryManager());
            if (entry != null)
                return new string(entry);
            return null;
        }

        public static unsafe string SearchPathEntryPrefix()
        {
            char* prefix = Native1.NativeFunctions_17.CRhinoDirectoryManager_SearchPathEntryPrefix_1(RhinoApp.GetDirectoryManager());
            if (prefix != null)
                return new string(prefix);
            return null;
        }

        /// <summary>
        /// Returns null, not an empty array, when the count is below 1, so callers must check for
        /// null.
        /// </summary>
        public static unsafe string[] SearchPaths()
        {
            // The manager pointer is fetched once and reused for the count and for every path
            // read.
            CRhinoDirectoryManager* directoryManager = RhinoApp.GetDirectoryManager();
            int count = Native1.NativeFunctions_17.CRhinoDirectoryManager_SearchPathCount_1(directoryManager);
            if (count < 1)
                return (string[])null;
            string[] strArray = new string[count];
            int index = 0;
            // This guarded do-while runs like a for loop. For example, a count of 3 fills indices
            // 0, 1 and 2, copying each native string.
            if (index < count)
            {
                do
                {
                    strArray[index] = new string(Native1.NativeFunctions_17.CRhinoDirectoryManager_GetSearchPath_1(directoryManager, index));
                    ++index;
                }
                while (index < count);
            }
            return strArray;
        }

        /// <summary>
        /// Several names share a value: ftOpen and ftSave are both 0, ftScreenCapture and
        /// ftSaveDisplay equal ftRender (5), and ftToolbarBitmapImport equals ftToolbarBitmapExport
        /// (9). A switch cannot tell these apart, and ToString returns only one name for each
        /// value.
        /// </summary>
        public enum FileTypes : uint
        {
            ftOpen = 0,
            ftSave = 0,
            ftImport = 1,
            ftExport = 2,
            ftTemplate = 3,
            ftBitmap = 4,
            ftRender = 5,
            ftScreenCapture = ftRender, // 0x00000005
            ftSaveDisplay = ftRender, // 0x00000005
            ftTextures = 6,
            ftBump = 7,
            ftToolbarCollection = 8,
            ftToolbarBitmapExport = 9,
            ftToolbarBitmapImport = ftToolbarBitmapExport, // 0x00000009
            ftCommandFile = 10, // 0x0000000A
            ftRun = 11, // 0x0000000B
            ftReadFile = 12, // 0x0000000C
            ftCommandAlias = 13, // 0x0000000D
            ftPlugIn = 14, // 0x0000000E
            ftSymbol = 15, // 0x0000000F
            ftWorksession = 16, // 0x00000010
            ftAttachReferenceFile = 17, // 0x00000011
        }
    }
    #endregion

    #region MDisplayAttrsMgrListDesc

    [Obsolete("See Rhino.Display.DisplayModeDescription for equivalent functionality")]
    public partial class MDisplayAttrsMgrListDesc : IDisplayAttrsMgrListDesc, IDisposable
    {
        /// <summary>
        /// Mutable pointer; the const constructor leaves it null, so a const wrapper has only
        /// nativeConstPtr.
        /// </summary>
        internal unsafe DisplayAttrsMgrListDesc* m_ptr;
        internal unsafe DisplayAttrsMgrListDesc* nativeConstPtr;
        /// <summary>
        /// Holds a reference to the owner so the owner stays reachable as long as this wrapper
        /// does.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// Starts false unless a constructor or SetDoDeleteFlag sets it; the const constructor
        /// always clears it.
        /// </summary>
        internal bool m_bDoDelete;

        /// <summary>
        /// Leaves both pointers null, the delete flag false and the owner null; derived classes
        /// fill them in through SetPointers, SetDoDeleteFlag and SetOwnerReference.
        /// </summary>
        protected unsafe MDisplayAttrsMgrListDesc(ValueType s)
          : base()
        {
            this.m_ptr = (DisplayAttrsMgrListDesc*)null;
            this.nativeConstPtr = (DisplayAttrsMgrListDesc*)null;
        }

        internal unsafe MDisplayAttrsMgrListDesc(DisplayAttrsMgrListDesc* ptr, object owner)
          : base()
        {
            this.nativeConstPtr = ptr;
            this.m_ptr = (DisplayAttrsMgrListDesc*)null;
            this.m_bDoDelete = false;
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// Both pointers get the same address, so the const and mutable views agree.
        /// </summary>
        internal unsafe MDisplayAttrsMgrListDesc(DisplayAttrsMgrListDesc* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
          : base()
        {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.nativeConstPtr = ptr;
            this.m_pOwnerObject = (object)null;
        }

        internal unsafe MDisplayAttrsMgrListDesc(DisplayAttrsMgrListDesc* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
          : base()
        {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.nativeConstPtr = ptr;
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// Clears the delete flag only; neither pointer is changed.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            this.m_bDoDelete = false;
        }

        /// <summary>
        /// Sets the two pointers independently, so they may differ after this call, unlike after
        /// the non-const constructors.
        /// </summary>
        internal unsafe void SetPointers(DisplayAttrsMgrListDesc* cptr, DisplayAttrsMgrListDesc* ptr)
        {
            this.nativeConstPtr = cptr;
            this.m_ptr = ptr;
        }

        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            this.m_bDoDelete = on;
        }

        protected void SetOwnerReference(object owner)
        {
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// Returns the const pointer, which equals m_ptr for non-const wrappers. It is zero after
        /// the protected constructor until SetPointers runs.
        /// </summary>
        public unsafe IntPtr InternalPointer
        {
            get
            {
                IntPtr pointer = new IntPtr((void*)this.nativeConstPtr);
                return pointer;
            }
        }

        /// <summary>
        /// Returns null for a zero pointer. When isConst is true, doDelete is ignored,
        /// and the const constructor stores owner so it stays alive.
        /// </summary>
        public static unsafe MDisplayAttrsMgrListDesc WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            // For example, WrapNativePointer(p, true, true, o) takes the const path, giving m_ptr
            // null, nativeConstPtr p, m_bDoDelete false and the owner o.
            if (ptr == IntPtr.Zero)
                return (MDisplayAttrsMgrListDesc)null;
            if (isConst)
                return new MDisplayAttrsMgrListDesc((DisplayAttrsMgrListDesc*)ptr.ToPointer(), owner);
            return new MDisplayAttrsMgrListDesc((DisplayAttrsMgrListDesc*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Same branching as the overload above, with a null owner on both paths.
        /// </summary>
        public static unsafe MDisplayAttrsMgrListDesc WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return (MDisplayAttrsMgrListDesc)null;
            if (isConst)
                return new MDisplayAttrsMgrListDesc((DisplayAttrsMgrListDesc*)ptr.ToPointer(), (object)null);
            return new MDisplayAttrsMgrListDesc((DisplayAttrsMgrListDesc*)ptr.ToPointer(), doDelete, (object)null);
        }

        /// <summary>
        /// Unlike the other two classes, the non-disposing path also does work here: Dispose(true)
        /// calls DisposeNative, and Dispose(false) calls FinalizeNative.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.DisposeNative();
            else
                this.FinalizeNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
        }
    }
    #endregion
}
