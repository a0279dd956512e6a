/*
 * Declares a read-only interface over application-wide settings. It has single getters for
 * snapping, grid, icon, color, display and history values, and accessors that return grouped
 * settings objects for appearance, files, views, analyses and more. Every bool result and bool
 * parameter is marshaled as one byte. Only SaveProfile and RemapMouse take ref arguments and so
 * can write back to the caller. Five queries take an IRhinoDoc, so their answers can differ per
 * document. The whole interface is marked obsolete, so each use draws a compiler warning.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
 	[Obsolete("See Rhino.ApplicationSettings namespace for equivalent functionality")]
	public interface IRhinoAppSettings
	{
        /// <summary>
        /// Passed by ref, so the implementation may replace the context variable the caller holds.
        /// </summary>
        void SaveProfile(ref MRhinoProfileContext arg1);
        /// <summary>
        /// This return attribute belongs to the OsnapMode overload below despite the blank line,
        /// because attributes bind to the next declaration whatever whitespace lies between.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]

		bool OsnapMode(IRhinoAppSettings.osnap_mode arg1);
		
		/// <summary>
		/// The overloads differ by arity: this form takes no argument and returns a raw uint, while
		/// the one above takes a single osnap_mode and returns a bool.
		/// </summary>
		uint OsnapMode();
		
		[return: MarshalAs(UnmanagedType.U1)]

		bool EnableOsnaps();
		
		[return: MarshalAs(UnmanagedType.U1)]

		bool ProjectOsnaps();
		
		[return: MarshalAs(UnmanagedType.U1)]

		bool GridSnap();
		
		[return: MarshalAs(UnmanagedType.U1)]

		bool Ortho();
		
		[return: MarshalAs(UnmanagedType.U1)]

		bool Planar();
		
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool OsnapEnabled();
		
		/// <summary>
		/// arg2 and arg3 are ref, so callers must pass assignable variables that the implementation
		/// may overwrite, while arg1 is input only.
		/// </summary>
		void RemapMouse(int arg1, ref int arg2, ref uint arg3);

		[return: MarshalAs(UnmanagedType.U1)]

		bool DisplayViewportTitles();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool SaveViewChanges();
		
		MIROZO.OpenNURBS.OnColor GridThinLineColor();
		
		MIROZO.OpenNURBS.OnColor GridThickLineColor();
		
		MIROZO.OpenNURBS.OnColor GridXAxisColor();
		
		MIROZO.OpenNURBS.OnColor GridYAxisColor();
		
		MIROZO.OpenNURBS.OnColor GridZAxisColor();
		
		int GridThickLineWidth();
		
		int GridAxisLineWidth();
		
		uint GridLineStipplePattern();
		
		[return: MarshalAs(UnmanagedType.U1)]

		bool ShowZAxis();
		
		MIROZO.OpenNURBS.OnColor WorldCoordIconXAxisColor();
		
		MIROZO.OpenNURBS.OnColor WorldCoordIconYAxisColor();
		
		MIROZO.OpenNURBS.OnColor WorldCoordIconZAxisColor();
		
		int WorldCoordIconAxisSize();
		
		int WorldCoordIconLabelSize();

		[return: MarshalAs(UnmanagedType.U1)]
		bool WorldCoordIconMoveLabels();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool DefaultWorldCoordIconMoveLabels();
		
		int DirectionArrowIconShaftSize();
		
		int DirectionArrowIconHeadSize();
		
		MIROZO.OpenNURBS.OnColor ViewportBackgroundColor();
		
		MIROZO.OpenNURBS.OnColor FrameBackgroundColor();
		
		MIROZO.OpenNURBS.OnColor SelectedObjectColor();
		
        /// <summary>
        /// SelectedObjectColor and LockedObjectColor each have a second overload that adds only the
        /// bIsReferenceObject flag.
        /// </summary>
        MIROZO.OpenNURBS.OnColor SelectedObjectColor([MarshalAs(UnmanagedType.U1)] bool bIsReferenceObject);
        
        MIROZO.OpenNURBS.OnColor SelectedGripColor();
        
        MIROZO.OpenNURBS.OnColor LockedObjectColor();
        
		MIROZO.OpenNURBS.OnColor LockedObjectColor([MarshalAs(UnmanagedType.U1)] bool bIsReferenceObject);
        
		MIROZO.OpenNURBS.OnColor ActiveLayerColor();
		
		MIROZO.OpenNURBS.OnColor FeedbackColor();
		
		MIROZO.OpenNURBS.OnColor TrackingColor();

		MIROZO.OpenNURBS.OnColor ShowEdgeColor();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool CommandPromptIsVisible();
		
		IRhinoAppAppearanceSettings.command_prompt_position CommandPromptPosition();
				
		[return: MarshalAs(UnmanagedType.U1)]
		bool StatusBarIsVisisble();
		
		int MousePickboxRadius();
		
		int OsnapPickboxRadius();
		
		IRhinoAppModelAidSettings.point_display_mode PointDisplayMode();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetRenderedViewSettingsFromDoc();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool DisplayCurvesAndIsocurvesInRenderedViews(IRhinoDoc arg1);
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool DisplayTextAndDimensionsInRenderedViews(IRhinoDoc arg1);
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool UseHiddenLightsInRenderedViews(IRhinoDoc arg1);
		
		MIROZO.OpenNURBS.OnColor AmbientLightColor(IRhinoDoc arg1);
		
		MIROZO.OpenNURBS.OnColor BackgroundColor(IRhinoDoc arg1);
		
		MIROZO.OpenNURBS.OnColor DefaultObjectColor();
		
		IRhinoMaterial DefaultMaterial();
		
		IRhinoMaterial LockedObjectMaterial();
		
		MIROZO.OpenNURBS.IOnLight DefaultLight();

		[return: MarshalAs(UnmanagedType.U1)]
		bool UseDontRepeatList();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool EchoPromptsToHistory();
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool EchoCommandsToHistory();
		
		IRhinoAppAppearanceSettings AppearanceSettings();
		
		IRhinoAppAppearanceSettings AppearanceSettings([MarshalAs(UnmanagedType.U1)] bool synch_with_ui);
		
		IRhinoAppFileSettings FileSettings();
		
		IRhinoAppDontRepeatCommandSettings DontRepeatCommands();
		
		IRhinoAppGeneralSettings GeneralSettings();
		
		IRhinoAppGridSettings GridSettings();
		
		IRhinoAppModelAidSettings ModelAidSettings();
		
		IRhinoAppViewSettings ViewSettings();
		
		IRhinoAppSpaceBallSettings SpaceBallSettings();
		
		IRhinoAppShortcutKeys ShortCutKeys();
		
		IRhinoAppAliasList Aliases();
		
		IRhinoAppMouseSettings MouseSettings();

		/// <summary>
		/// Obsolete with error set to true makes any call to this member fail to compile, though
		/// implementers still declare it to satisfy the interface.
		/// </summary>
		[Obsolete("Not in Rhino 6. Use RhinoCommon", true)]
		IRhinoAppRenderMeshSettings RenderMeshSettings();

		IRhinoEdgeAnalysisSettings EdgeAnalysisSettings();
		
		IRhinoZebraAnalysisSettings ZebraAnalysisSettings();
		
		IRhinoCurvatureGraphSettings CurvatureGraphSettings();
		
		IRhinoAppChooseOneObjectSettings ChooseOneObjectSettings();
		
		IRhinoAppSmartTrackSettings SmartTrackSettings();
		
		IRhinoAppCursorToolTipSettings CursorToolTipSettings();
		
		IRhinoOpenGLSettings OpenGLSettings();
		
		IRhinoDisplaySettings DisplaySettings();

		/// <summary>
		/// Calling this member is also a compile-time error, as with RenderMeshSettings.
		/// </summary>
		[Obsolete("Not in Rhino 6. Use RhinoCommon", true)]
		IRhinoAdvDisplaySettings AdvDisplaySettings();

		IRhinoEmapAnalysisSettings EmapAnalysisSettings();
		
		IRhinoDraftAngleAnalysisSettings DraftAngleAnalysisSettings();
		
		IRhinoCurvatureAnalysisSettings CurvatureAnalysisSettings();
		
		/// <summary>
		/// Backed by int, each nonzero member is a distinct power of two, from os_near = 2 to
		/// os_point = 134217728, so members combine with bitwise OR: os_near | os_center = 34. No
		/// [Flags] attribute is applied, so such a combination's ToString yields "34" rather than
		/// member names.
		/// </summary>
		enum osnap_mode : int
		{
			/// <summary>
			/// Zero has no bits set, so it is what an empty combination produces.
			/// </summary>
			os_none         = 0,
			os_near         = 2,
			os_focus        = 8,
			os_center       = 32,
			os_knot         = 128,
			os_quadrant     = 512,
			os_midpoint     = 2048,
			os_intersection = 8192,
			os_end          = 131072,
			os_perpendicular = 524288,
			os_tangent      = 2097152,
			os_point        = 134217728
		}
	};
}
