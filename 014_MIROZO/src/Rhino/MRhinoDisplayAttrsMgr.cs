namespace MIROZO.Rhino
{
	using global::System;
	using global::System.Collections;
	using global::System.ComponentModel;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.Drawing;
	using global::System.IO;
	using global::System.Reflection;
	using global::System.Reflection.Emit;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.ExceptionServices;
	using global::System.Runtime.InteropServices;
	using global::System.Threading;
	//
	// Zusammenfassung:
	//     MRhinoDisplayAttrsMgr is a directly instantiated managed class that provides
	//     methods that manage the standard list of display attributes manager objects.
	//     This is the management system in Rhino4 version 4.0 compatible with OpenGL
	//     version 1.1. After Rhino 4.0, OpenGL version 1.2 is targeted and the system
	//     is  MDisplayAttrsMgrDbList and MRhinoDisplayAttrsMgrDb.
	[Obsolete("See Rhino.Display.DisplayModeDescription for equivalent functionality")]
	public abstract class MRhinoDisplayAttrsMgr
	{
		//
		// Zusammenfassung:
		//     Major version for OpenGL extension support
		public static int m_nMajor => glext.g_nMajor;

		//
		// Zusammenfassung:
		//     Minor version for OpenGL extension support
		public static int m_nMinor => glext.g_nMinor;

		//
		// Zusammenfassung:
		//     Wireframe standard display attributes used by the Rhino 2 raster render engine.
		//     This is a convenient list of display attributes for applications that wish
		//     to only use the very basic set of display attributes.  It contains three
		//     entries all which are IsStandardAttributes.  This list may be the list used
		//     by client applications that do no want to maintain their own display attributes.
		//     In such cases, this list would be passed to the PreDrawObject, PostDrawObject
		//     members of the MRhinoApp member functions (when such are implemented) or
		//     directly to the CDisplayPipeline::DrawObject( MCRhinoObject* prhObj, MDisplayAttributes
		//     ptr) member. For example, if our client application is drawing an object
		//     onto a raster device, pRasterDevice, in the standard wireframe mode we would
		//     call pRasterDevice->DrawObject( pObject, MRhinoDisplayAttrsMgr::StdWireframeAttrs()
		//     );
		public unsafe static IDisplayPipelineAttributes StdWireframeAttrs()
		{
			// The wrapper is built with a null owner, so the native standard attributes must
			// outlive it. A null native result gives null.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_StdWireframeAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Shaded display attributes used by the Rhino 2 raster render engine.  This
		//     is a convenient list of display attributes for applications that wish to
		//     only use the very basic set of display attributes.  It contains three entries
		//     all which are IsStandardAttributes.  This list may be the list used by client
		//     applications that do no want to maintain their own display attributes. In
		//     such cases, this list would be passed to the PreDrawObject, PostDrawObject
		//     members of the MRhinoApp member functions (when such are implemented) or
		//     directly to the CDisplayPipeline::DrawObject( MCRhinoObject* prhObj, MDisplayAttributes
		//     ptr) member. For example, if our client application is drawing an object
		//     onto a raster device, pRasterDevice, in the standard wireframe mode we would
		//     call pRasterDevice->DrawObject( pObject, MRhinoDisplayAttrsMgr::StdWireframeAttrs()
		//     );
		public unsafe static IDisplayPipelineAttributes StdShadedAttrs()
		{
			// Same pattern as StdWireframeAttrs: null passes through, and the wrapper does not
			// keep any owner alive.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_StdShadedAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Rendered display attributes used by the Rhino 2 raster render engine.  This
		//     is a convenient list of display attributes for applications that wish to
		//     only use the very basic set of display attributes.  It contains three entries
		//     all which are IsStandardAttributes.  This list may be the list used by client
		//     applications that do no want to maintain their own display attributes. In
		//     such cases, this list would be passed to the PreDrawObject, PostDrawObject
		//     members of the MRhinoApp member functions (when such are implemented) or
        //     directly to the CDisplayPipeline::DrawObject( MCRhinoObject* prhObj, MDisplayAttributes
		//     ptr) member. For example, if our client application is drawing an object
		//     onto a raster device, pRasterDevice, in the standard wireframe mode we would
		//     call pRasterDevice->DrawObject( pObject, MRhinoDisplayAttrsMgr::StdWireframeAttrs()
		//     );
		public unsafe static IDisplayPipelineAttributes StdRenderedAttrs()
		{
			// Same pattern as StdWireframeAttrs: null passes through, and the wrapper does not
			// keep any owner alive.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_StdRenderedAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Ghosted display attributes used by the Rhino 2 raster render engine.  This
		//     is a convenient list of display attributes for applications that wish to
		//     only use the very basic set of display attributes.  It contains three entries
		//     all which are IsStandardAttributes.  This list may be the list used by client
		//     applications that do no want to maintain their own display attributes. In
		//     such cases, this list would be passed to the PreDrawObject, PostDrawObject
		//     members of the MRhinoApp member functions (when such are implemented) or
        //     directly to the CDisplayPipeline::DrawObject( MCRhinoObject* prhObj, MDisplayAttributes
		//     ptr) member. For example, if our client application is drawing an object
		//     onto a raster device, pRasterDevice, in the standard wireframe mode we would
		//     call pRasterDevice->DrawObject( pObject, MRhinoDisplayAttrsMgr::StdWireframeAttrs()
		//     );
		public unsafe static IDisplayPipelineAttributes StdGhostedAttrs()
		{
			// Same pattern as StdWireframeAttrs: null passes through, and the wrapper does not
			// keep any owner alive.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_StdGhostedAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     X-Ray display attributes used by the Rhino 2 raster render engine.  This
		//     is a convenient list of display attributes for applications that wish to
		//     only use the very basic set of display attributes.  It contains three entries
		//     all which are IsStandardAttributes.  This list may be the list used by client
		//     applications that do no want to maintain their own display attributes. In
		//     such cases, this list would be passed to the PreDrawObject, PostDrawObject
		//     members of the MRhinoApp member functions (when such are implemented) or
        //     directly to the CDisplayPipeline::DrawObject( MCRhinoObject* prhObj, MDisplayAttributes
		//     ptr) member. For example, if our client application is drawing an object
		//     onto a raster device, pRasterDevice, in the standard wireframe mode we would
		//     call pRasterDevice->DrawObject( pObject, MRhinoDisplayAttrsMgr::StdWireframeAttrs()
		//     );
		public unsafe static IDisplayPipelineAttributes StdXrayAttrs()
		{
			// Same pattern as StdWireframeAttrs: null passes through, and the wrapper does not
			// keep any owner alive.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_StdXrayAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Internal OpenGL hardware-driven wireframe display attributes used by the
		//     Rhino 2 OpenGL render engine.  This is a convenient list of display attributes
		//     for applications that wish to only use the very basic set of display attributes.
		//     The use of this list is the same as the use of the MRhinoDisplayAttrsMgr::StdWireframeAttrs
		//     list.
		public unsafe static IDisplayPipelineAttributes IntOGLWireframeAttrs()
		{
			// Same pattern as StdWireframeAttrs, but for the OpenGL wireframe settings.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_IntOGLWireframeAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Internal GDI-driven wireframe display attributes used by the Rhino 2 raster
		//     render engine.  This is a convenient list of display attributes for applications
		//     that wish to only use the very basic set of display attributes.  The use
		//     of this list is the same as the use of the MRhinoDisplayAttrsMgr::StdWireframeAttrs
		//     list.
		public unsafe static IDisplayPipelineAttributes IntGDIWireframeAttrs()
		{
			// Same pattern as StdWireframeAttrs, but for the GDI wireframe settings.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_IntGDIWireframeAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Internal Software-driven shaded display attributes used by the Rhino 2 raster
		//     render engine.  This is a convenient list of display attributes for applications
		//     that wish to only use the very basic set of display attributes.  The use
		//     of this list is the same as the use of the MRhinoDisplayAttrsMgr::StdShadedAttrs
		//     list.
		public unsafe static IDisplayPipelineAttributes IntShadedAttrs()
		{
			// Same pattern as StdShadedAttrs, but for the software shaded settings.
			CDisplayPipelineAttributes* ptr = Module1.DisplayAttrsMgr_IntShadedAttrs();
			if (ptr != null)
			{
				return new MDisplayPipelineAttributes(ptr, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Add a MDisplayAttributes to the list of display attributes.
		//
		// Parameter:
		//   attributes:
		//     Display Attributes to add
		//
		//   bSupportsShadeCmd:
		//     Supports shade command.
		//
		//   bSupportsShading:
		//     Supports shading.
		//
		//   bAddToMenu:
		//     Add to Display menu.
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool AddDisplayAttrs(IDisplayPipelineAttributes attributes, [MarshalAs(UnmanagedType.U1)] bool bSupportsShadeCmd, [MarshalAs(UnmanagedType.U1)] bool bSupportsShading, [MarshalAs(UnmanagedType.U1)] bool bAddToMenu)
		{
			// The cast means any IDisplayPipelineAttributes that is not an
			// MDisplayPipelineAttributes throws InvalidCastException, and a null argument throws
			// NullReferenceException. Only the const pointer is passed on.
			return Module1.DisplayAttrsMgr_AddDisplayAttrs(((MDisplayPipelineAttributes)attributes).m_cptr, bSupportsShadeCmd, bSupportsShading, bAddToMenu);
		}

		//
		// Zusammenfassung:
		//     Appends a new MDisplayAttrsMgrListDesc to the list of MDisplayAttrsMgrListDesc.
		//     The entry created is similar to the one we would have obtained by emreceiving
		//     the user' s decision from the Add Display Mode dialog box. The main difference
		//     is that the entry will not be added to the Parameters/Display/Display Modes
		//     LIST.  So, from the Parameters/Display/Display Modes LIST, the user will
		//     not be able to select the new entry.
		//
		// Returns:
		//     Pointer to the new entry when successful; NULL when not.
		//
		// Parameter:
		//   bSupportsShadeCmd:
		//     Supports shade command.
		//
		//   bSupportsShading:
		//     Supports shading.
		//
		//   bAddToMenu:
		//     Add to Display menu.
		public unsafe static MDisplayAttrsMgrListDesc AppendNewEntry([MarshalAs(UnmanagedType.U1)] bool bSupportsShadeCmd, [MarshalAs(UnmanagedType.U1)] bool bSupportsShading, [MarshalAs(UnmanagedType.U1)] bool bAddToMenu)
		{
			// The wrapper has handleDelete false and no owner, so the new entry stays owned by the
			// native manager and disposing the wrapper leaves it in place.
			DisplayAttrsMgrListDesc* result = Module1.DisplayAttrsMgr_AppendNewEntry(bSupportsShadeCmd, bSupportsShading, bAddToMenu);
			if (result != null)
			{
				// Each call builds a fresh wrapper, so two calls for the same entry give two
				// distinct managed objects.
				return new MDisplayAttrsMgrListDesc(result, false, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     Appends a new MDisplayAttrsMgrListDesc to the list of MDisplayAttrsMgrListDesc.
		//     The entry created is the default.  i.e., by default, the new entry supports
		//     Shade command, it can be shaded, and added to Display menu.
		//
		// Returns:
		//     Pointer to the new entry when successful; NULL when not.
		public unsafe static MDisplayAttrsMgrListDesc AppendNewEntry()
		{
			// Same ownership rules as the overload above; the flag choice is left to the native
			// default.
			DisplayAttrsMgrListDesc* result = Module1.DisplayAttrsMgr_AppendNewEntry();
			if (result != null)
			{
				return new MDisplayAttrsMgrListDesc(result, false, null);
			}
			return null;
		}

		//
		// Zusammenfassung:
		//     This function provides access to the list of MDisplayAttrsMgrList objects
		//     used to define the basic set of display attributes that can be applied to
		//     a render device.
		//
		// Returns:
		//     The total number of MDisplayAttrsMgrList entries in the list.  Returns zero
		//     on an unsuccesful call.
		//
		// Parameter:
		//   list:
		//     Pointer to the list of MDisplayAttrsMgrList entries.
		public unsafe static int GetDisplayAttrsList(ref MDisplayAttrsMgrList list)
		{
			// Passes m_ptr, which is null for a const-wrapped list, so the list must come from a
			// non-const wrapper. A null list throws before the native call.
			return Module1.DisplayAttrsMgr_GetDisplayAttrsList(list.m_ptr);
		}

		//
		// Zusammenfassung:
		//     Gets shaded display attribute list.
		//
		// Returns:
		//     Number added.
		//
		// Parameter:
		//   list:
		//     Pointer to the list of MDisplayAttrsMgrList entries.
		public unsafe static int GetShadedDisplayAttrsList(ref MDisplayAttrsMgrList list)
		{
			// Same precondition as GetDisplayAttrsList: the list needs a non-null mutable pointer.
			return Module1.DisplayAttrsMgr_GetShadedDisplayAttrsList(list.m_ptr);
		}

		//
		// Zusammenfassung:
		//     Call this function after changing and registering a display mode attribute
		//     object by calling MCRhinoDisplayAttrsMgr::UpdateAttributes.  This function
		//     updates all the viewports and render windows that reference this type of
		//     display attribute.  This function also tracks the best view render mode.
		public static void UpdateReferencedPipelines()
		{
			// Call this after UpdateAttributes so that the viewports pick up the changed mode.
			Module1.DisplayAttrsMgr_UpdateReferencedPipelines();
		}

		//
		// Zusammenfassung:
		//     You should call this function after you have edited a display mode.  This
		//     function causes the edited display mode to get information from the edited
		//     display mode dialog in a temp display mode.  If the temp display mode is
		//     different from the edited display mode, this function copies the temp display
		//     mode to the edited one.  For perspective, this function get called when the
		//     user hits the "OK" button on the MDisplayMode Dialog.  The edited display
		//     mode gets its information from the MDisplayMode Dialog through the CallBack
		//     function MDisplayModeDlg::UpdateMgrAppearance.
		//
		// Parameter:
		//   desc:
		//     Edited display attributes manager list description.
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool UpdateAttributes(IDisplayAttrsMgrListDesc desc)
		{
			// The cast throws for any other IDisplayAttrsMgrListDesc implementation; the native
			// side gets the const pointer.
			return Module1.DisplayAttrsMgr_UpdateAttributes(((MDisplayAttrsMgrListDesc)desc).nativeConstPtr);
		}

		/// <summary>
		/// The class is abstract and has only static members, so this constructor runs only for a
		/// subclass.
		/// </summary>
		public MRhinoDisplayAttrsMgr()
		{
		}
	}
}
