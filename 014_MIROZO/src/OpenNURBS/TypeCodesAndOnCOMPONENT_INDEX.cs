/*
 * Two obsolete types sit together here. TypeCodes exposes fixed numeric codes as static read-only
 * properties. OnCOMPONENT_INDEX wraps a native ON_COMPONENT_INDEX struct held through two raw
 * pointers, and hands construction, comparison and type queries to Module1 native functions.
 * Instances built by the public constructors own their struct. Wrappers made from an existing
 * pointer may or may not own it, and m_ptr together with m_bDoDelete decides whether Dispose frees
 * memory. Every read goes through m_cptr, so a const wrapper can still answer queries. After
 * Dispose both pointers are null, and any later query hands null to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using Rhino;
using Rhino.DocObjects;
using Rhino.DocObjects.Custom;
using Rhino.Geometry;
using Rhino.DocObjects.Tables;
using Rhino.Collections;
using Rhino.Render;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.PlugIns;
using Rhino.FileIO;
using Rhino.Display;

namespace MIROZO.OpenNURBS
{
	/// <summary>
	/// With no message, the Obsolete attribute only raises a compiler warning at each use. The
	/// class is abstract and every property is a static getter that returns a literal, so codes are
	/// read as TypeCodes.TC_X without an instance and never change at run time.
	/// </summary>
	[Obsolete()]
	public abstract class TypeCodes
	{
		public static UInt32 TC_COMMENTBLOCK { get { return 1U; } }

		public static UInt32 TC_ENDOFFILE { get { return 32767U; } }

		public static UInt32 TC_ENDOFFILE_GOO { get { return 32766U; } }

		public static UInt32 TC_LEGACY_GEOMETRY { get { return 65536U; } }

		public static UInt32 TC_OPENNURBS_OBJECT { get { return 131072U; } }

		public static UInt32 TC_GEOMETRY { get { return 1048576U; } }

		public static UInt32 TC_ANNOTATION { get { return 2097152U; } }

		public static UInt32 TC_DISPLAY { get { return 4194304U; } }

		public static UInt32 TC_RENDER { get { return 8388608U; } }

		public static UInt32 TC_INTERFACE { get { return 33554432U; } }

		public static UInt32 TC_TOLERANCE { get { return 134217728U; } }

		public static UInt32 TC_TABLE { get { return 268435456U; } }

		public static UInt32 TC_TABLEREC { get { return 536870912U; } }

		public static UInt32 TC_USER { get { return 1073741824U; } }

		public static UInt32 TC_SHORT { get { return 2147483648U; } }

		/// <summary>
		/// TC_ANONYMOUS_CHUNK is the sum of two codes here: TC_USER 1073741824 plus TC_CRC 32768
		/// gives 1073774592.
		/// </summary>
		public static UInt32 TC_CRC { get { return 32768U; } }

		public static UInt32 TC_ANONYMOUS_CHUNK { get { return 1073774592U; } }

		/// <summary>
		/// The table codes are TC_TABLE plus a small offset. TC_MATERIAL_TABLE is 268435456 + 16 =
		/// 268435472, and the offsets run up to 38 for TC_HISTORYRECORD_TABLE. The offsets jump
		/// from 25 at TC_FONT_TABLE to 32 at TC_DIMSTYLE_TABLE.
		/// </summary>
		public static UInt32 TC_MATERIAL_TABLE { get { return 268435472U; } }

		public static UInt32 TC_LAYER_TABLE { get { return 268435473U; } }

		public static UInt32 TC_LIGHT_TABLE { get { return 268435474U; } }

		public static UInt32 TC_OBJECT_TABLE { get { return 268435475U; } }

		public static UInt32 TC_PROPERTIES_TABLE { get { return 268435476U; } }

		public static UInt32 TC_SETTINGS_TABLE { get { return 268435477U; } }

		public static UInt32 TC_BITMAP_TABLE { get { return 268435478U; } }

		public static UInt32 TC_USER_TABLE { get { return 268435479U; } }

		public static UInt32 TC_GROUP_TABLE { get { return 268435480U; } }

		public static UInt32 TC_FONT_TABLE { get { return 268435481U; } }

		public static UInt32 TC_DIMSTYLE_TABLE { get { return 268435488U; } }

		public static UInt32 TC_INSTANCE_DEFINITION_TABLE { get { return 268435489U; } }

		public static UInt32 TC_HATCHPATTERN_TABLE { get { return 268435490U; } }

		public static UInt32 TC_LINETYPE_TABLE { get { return 268435491U; } }

		public static UInt32 TC_OBSOLETE_LAYERSET_TABLE { get { return 268435492U; } }

		public static UInt32 TC_TEXTURE_MAPPING_TABLE { get { return 268435493U; } }

		public static UInt32 TC_HISTORYRECORD_TABLE { get { return 268435494U; } }

		/// <summary>
		/// 4294967295 is UInt32.MaxValue, the largest value the property type can hold, with every
		/// bit set.
		/// </summary>
		public static UInt32 TC_ENDOFTABLE { get { return 4294967295U; } }

		/// <summary>
		/// These record codes add TC_TABLEREC, TC_CRC and an offset. For
		/// TC_PROPERTIES_REVISIONHISTORY that is 536870912 + 32768 + 33 = 536903713.
		/// </summary>
		public static UInt32 TC_PROPERTIES_REVISIONHISTORY { get { return 536903713U; } }

		public static UInt32 TC_PROPERTIES_NOTES { get { return 536903714U; } }

		public static UInt32 TC_PROPERTIES_PREVIEWIMAGE { get { return 536903715U; } }

		public static UInt32 TC_PROPERTIES_APPLICATION { get { return 536903716U; } }

		public static UInt32 TC_PROPERTIES_COMPRESSED_PREVIEWIMAGE { get { return 536903717U; } }

		/// <summary>
		/// Codes of 2147483648 and above include TC_SHORT, the top bit. For this property that is
		/// 2147483648 + 536870912 (TC_TABLEREC) + 38 = 2684354598, with no TC_CRC part.
		/// </summary>
		public static UInt32 TC_PROPERTIES_OPENNURBS_VERSION { get { return 2684354598U; } }

		public static UInt32 TC_SETTINGS_PLUGINLIST { get { return 536903989U; } }

		public static UInt32 TC_SETTINGS_UNITSANDTOLS { get { return 536903729U; } }

		public static UInt32 TC_SETTINGS_RENDERMESH { get { return 536903730U; } }

		public static UInt32 TC_SETTINGS_ANALYSISMESH { get { return 536903731U; } }

		public static UInt32 TC_SETTINGS_ANNOTATION { get { return 536903732U; } }

		public static UInt32 TC_SETTINGS_NAMED_CPLANE_LIST { get { return 536903733U; } }

		public static UInt32 TC_SETTINGS_NAMED_VIEW_LIST { get { return 536903734U; } }

		public static UInt32 TC_SETTINGS_VIEW_LIST { get { return 536903735U; } }

		public static UInt32 TC_SETTINGS_CURRENT_LAYER_INDEX { get { return 2684354616U; } }

		public static UInt32 TC_SETTINGS_CURRENT_MATERIAL_INDEX { get { return 536903737U; } }

		public static UInt32 TC_SETTINGS_CURRENT_COLOR { get { return 536903738U; } }

		public static UInt32 TC_SETTINGS__NEVER__USE__THIS { get { return 536903742U; } }

		public static UInt32 TC_SETTINGS_CURRENT_WIRE_DENSITY { get { return 2684354620U; } }

		public static UInt32 TC_SETTINGS_RENDER { get { return 536903741U; } }

		public static UInt32 TC_SETTINGS_GRID_DEFAULTS { get { return 536903743U; } }

		public static UInt32 TC_SETTINGS_MODEL_URL { get { return 536903985U; } }

		public static UInt32 TC_SETTINGS_CURRENT_FONT_INDEX { get { return 2684354866U; } }

		public static UInt32 TC_SETTINGS_CURRENT_DIMSTYLE_INDEX { get { return 2684354867U; } }

		public static UInt32 TC_SETTINGS_ATTRIBUTES { get { return 536903988U; } }

		public static UInt32 TC_VIEW_RECORD { get { return 536903739U; } }

		public static UInt32 TC_VIEW_CPLANE { get { return 536903995U; } }

		public static UInt32 TC_VIEW_VIEWPORT { get { return 536904251U; } }

		public static UInt32 TC_VIEW_SHOWCONGRID { get { return 2684355387U; } }

		public static UInt32 TC_VIEW_SHOWCONAXES { get { return 2684355643U; } }

		public static UInt32 TC_VIEW_SHOWWORLDAXES { get { return 2684355899U; } }

		public static UInt32 TC_VIEW_TRACEIMAGE { get { return 536905275U; } }

		public static UInt32 TC_VIEW_WALLPAPER { get { return 536905531U; } }

		public static UInt32 TC_VIEW_WALLPAPER_V3 { get { return 536905547U; } }

		public static UInt32 TC_VIEW_TARGET { get { return 536905787U; } }

		public static UInt32 TC_VIEW_NAME { get { return 536906299U; } }

		public static UInt32 TC_VIEW_POSITION { get { return 536906555U; } }

		public static UInt32 TC_VIEW_ATTRIBUTES { get { return 536906811U; } }

		public static UInt32 TC_VIEW_VIEWPORT_USERDATA { get { return 536907067U; } }

		public static UInt32 TC_BITMAP_RECORD { get { return 536903824U; } }

		public static UInt32 TC_MATERIAL_RECORD { get { return 536903744U; } }

		public static UInt32 TC_LAYER_RECORD { get { return 536903760U; } }

		public static UInt32 TC_LIGHT_RECORD { get { return 536903776U; } }

		/// <summary>
		/// TC_LIGHT_RECORD_ATTRIBUTES is built on TC_INTERFACE rather than TC_TABLEREC: 33554432 +
		/// 32768 + 97 = 33587297.
		/// </summary>
		public static UInt32 TC_LIGHT_RECORD_ATTRIBUTES { get { return 33587297U; } }

		public static UInt32 TC_LIGHT_RECORD_ATTRIBUTES_USERDATA { get { return 33554530U; } }

		/// <summary>
		/// The end marker adds TC_SHORT to TC_INTERFACE: 2147483648 + 33554432 + 111 = 2181038191.
		/// </summary>
		public static UInt32 TC_LIGHT_RECORD_END { get { return 2181038191U; } }

		public static UInt32 TC_USER_TABLE_UUID { get { return 536903808U; } }

		public static UInt32 TC_USER_TABLE_RECORD_HEADER { get { return 536903810U; } }

		public static UInt32 TC_USER_RECORD { get { return 536871041U; } }

		public static UInt32 TC_GROUP_RECORD { get { return 536903795U; } }

		public static UInt32 TC_FONT_RECORD { get { return 536903796U; } }

		public static UInt32 TC_DIMSTYLE_RECORD { get { return 536903797U; } }

		public static UInt32 TC_INSTANCE_DEFINITION_RECORD { get { return 536903798U; } }

		public static UInt32 TC_HATCHPATTERN_RECORD { get { return 536903799U; } }

		public static UInt32 TC_LINETYPE_RECORD { get { return 536903800U; } }

		public static UInt32 TC_OBSOLETE_LAYERSET_RECORD { get { return 536903801U; } }

		public static UInt32 TC_TEXTURE_MAPPING_RECORD { get { return 536903802U; } }

		public static UInt32 TC_HISTORYRECORD_RECORD { get { return 536903803U; } }

		public static UInt32 TC_OBJECT_RECORD { get { return 536903792U; } }

		public static UInt32 TC_OBJECT_RECORD_TYPE { get { return 2181038193U; } }

		public static UInt32 TC_OBJECT_RECORD_ATTRIBUTES { get { return 33587314U; } }

		public static UInt32 TC_OBJECT_RECORD_ATTRIBUTES_USERDATA { get { return 33554547U; } }

		public static UInt32 TC_OBJECT_RECORD_HISTORY { get { return 33587316U; } }

		public static UInt32 TC_OBJECT_RECORD_HISTORY_HEADER { get { return 33587317U; } }

		public static UInt32 TC_OBJECT_RECORD_HISTORY_DATA { get { return 33587318U; } }

		public static UInt32 TC_OBJECT_RECORD_END { get { return 2181038207U; } }

		public static UInt32 TC_OPENNURBS_CLASS { get { return 163834U; } }

		public static UInt32 TC_OPENNURBS_CLASS_UUID { get { return 196603U; } }

		public static UInt32 TC_OPENNURBS_CLASS_DATA { get { return 196604U; } }

		public static UInt32 TC_OPENNURBS_CLASS_USERDATA { get { return 163837U; } }

		public static UInt32 TC_OPENNURBS_CLASS_USERDATA_HEADER { get { return 196601U; } }

		/// <summary>
		/// The class end code is TC_SHORT + TC_OPENNURBS_OBJECT + TC_ENDOFFILE: 2147483648 + 131072
		/// + 32767 = 2147647487.
		/// </summary>
		public static UInt32 TC_OPENNURBS_CLASS_END { get { return 2147647487U; } }

		public static UInt32 TC_ANNOTATION_SETTINGS { get { return 2097153U; } }

		public static UInt32 TC_TEXT_BLOCK { get { return 2097156U; } }

		public static UInt32 TC_ANNOTATION_LEADER { get { return 2097157U; } }

		public static UInt32 TC_LINEAR_DIMENSION { get { return 2097158U; } }

		public static UInt32 TC_ANGULAR_DIMENSION { get { return 2097159U; } }

		public static UInt32 TC_RADIAL_DIMENSION { get { return 2097160U; } }

		public static UInt32 TC_RHINOIO_OBJECT_NURBS_CURVE { get { return 131080U; } }

		public static UInt32 TC_RHINOIO_OBJECT_NURBS_SURFACE { get { return 131081U; } }

		public static UInt32 TC_RHINOIO_OBJECT_BREP { get { return 131083U; } }

		public static UInt32 TC_RHINOIO_OBJECT_DATA { get { return 196606U; } }

		public static UInt32 TC_RHINOIO_OBJECT_END { get { return 196607U; } }

		public static UInt32 TC_LEGACY_ASM { get { return 65537U; } }

		public static UInt32 TC_LEGACY_PRT { get { return 65538U; } }

		public static UInt32 TC_LEGACY_SHL { get { return 65539U; } }

		public static UInt32 TC_LEGACY_FAC { get { return 65540U; } }

		public static UInt32 TC_LEGACY_BND { get { return 65541U; } }

		public static UInt32 TC_LEGACY_TRM { get { return 65542U; } }

		public static UInt32 TC_LEGACY_SRF { get { return 65543U; } }

		public static UInt32 TC_LEGACY_CRV { get { return 65544U; } }

		public static UInt32 TC_LEGACY_SPL { get { return 65545U; } }

		public static UInt32 TC_LEGACY_PNT { get { return 65546U; } }

		/// <summary>
		/// Each TC_LEGACY_*STUFF code below is the matching TC_LEGACY_* code plus TC_STUFF. For
		/// TC_LEGACY_ASMSTUFF that is 65537 + 256 = 65793, and for TC_LEGACY_PNTSTUFF it is 65546 +
		/// 256 = 65802.
		/// </summary>
		public static UInt32 TC_STUFF { get { return 256U; } }

		public static UInt32 TC_LEGACY_ASMSTUFF { get { return 65793U; } }

		public static UInt32 TC_LEGACY_PRTSTUFF { get { return 65794U; } }

		public static UInt32 TC_LEGACY_SHLSTUFF { get { return 65795U; } }

		public static UInt32 TC_LEGACY_FACSTUFF { get { return 65796U; } }

		public static UInt32 TC_LEGACY_BNDSTUFF { get { return 65797U; } }

		public static UInt32 TC_LEGACY_TRMSTUFF { get { return 65798U; } }

		public static UInt32 TC_LEGACY_SRFSTUFF { get { return 65799U; } }

		public static UInt32 TC_LEGACY_CRVSTUFF { get { return 65800U; } }

		public static UInt32 TC_LEGACY_SPLSTUFF { get { return 65801U; } }

		public static UInt32 TC_LEGACY_PNTSTUFF { get { return 65802U; } }

		public static UInt32 TC_RH_POINT { get { return 1048577U; } }

		public static UInt32 TC_RH_SPOTLIGHT { get { return 8388609U; } }

		public static UInt32 TC_OLD_RH_TRIMESH { get { return 1048593U; } }

		public static UInt32 TC_OLD_MESH_VERTEX_NORMALS { get { return 1048594U; } }

		public static UInt32 TC_OLD_MESH_UV { get { return 1048595U; } }

		public static UInt32 TC_OLD_FULLMESH { get { return 1048596U; } }

		public static UInt32 TC_MESH_OBJECT { get { return 1048597U; } }

		public static UInt32 TC_COMPRESSED_MESH_GEOMETRY { get { return 1048599U; } }

		public static UInt32 TC_ANALYSIS_MESH { get { return 1048600U; } }

		public static UInt32 TC_NAME { get { return 33554433U; } }

		public static UInt32 TC_VIEW { get { return 33554434U; } }

		public static UInt32 TC_CPLANE { get { return 33554435U; } }

		public static UInt32 TC_NAMED_CPLANE { get { return 33554436U; } }

		public static UInt32 TC_NAMED_VIEW { get { return 33554437U; } }

		public static UInt32 TC_VIEWPORT { get { return 33554438U; } }

		public static UInt32 TC_SHOWGRID { get { return 2181038087U; } }

		public static UInt32 TC_SHOWGRIDAXES { get { return 2181038088U; } }

		public static UInt32 TC_SHOWWORLDAXES { get { return 2181038089U; } }

		public static UInt32 TC_VIEWPORT_POSITION { get { return 33554442U; } }

		public static UInt32 TC_VIEWPORT_TRACEINFO { get { return 33554443U; } }

		public static UInt32 TC_SNAPSIZE { get { return 33554444U; } }

		public static UInt32 TC_NEAR_CLIP_PLANE { get { return 33554445U; } }

		public static UInt32 TC_HIDE_TRACE { get { return 33554446U; } }

		public static UInt32 TC_NOTES { get { return 33554447U; } }

		public static UInt32 TC_UNIT_AND_TOLERANCES { get { return 33554448U; } }

		public static UInt32 TC_MAXIMIZED_VIEWPORT { get { return 2181038097U; } }

		public static UInt32 TC_VIEWPORT_WALLPAPER { get { return 33554450U; } }

		public static UInt32 TC_SUMMARY { get { return 33554451U; } }

		public static UInt32 TC_BITMAPPREVIEW { get { return 33554452U; } }

		public static UInt32 TC_LAYERTABLE { get { return 2415919105U; } }

		public static UInt32 TC_LAYERREF { get { return 2684354561U; } }

		public static UInt32 TC_XDATA { get { return 1073741825U; } }

		/// <summary>
		/// TC_RGB combines TC_SHORT and TC_DISPLAY with an offset: 2147483648 + 4194304 + 1 =
		/// 2151677953. TC_TEXTUREMAP lacks TC_SHORT and is 4194304 + 2.
		/// </summary>
		public static UInt32 TC_RGB { get { return 2151677953U; } }

		public static UInt32 TC_TEXTUREMAP { get { return 4194306U; } }

		public static UInt32 TC_BUMPMAP { get { return 4194307U; } }

		public static UInt32 TC_TRANSPARENCY { get { return 2151677956U; } }

		public static UInt32 TC_DISP_AM_RESOLUTION { get { return 2151677957U; } }

		public static UInt32 TC_RGBDISPLAY { get { return 2151677958U; } }

		public static UInt32 TC_RENDER_MATERIAL_ID { get { return 4194311U; } }

		public static UInt32 TC_LAYER { get { return 4194320U; } }

		public static UInt32 TC_LAYER_OBSELETE_1 { get { return 2151677971U; } }

		public static UInt32 TC_LAYER_OBSELETE_2 { get { return 2151677972U; } }

		public static UInt32 TC_LAYER_OBSELETE_3 { get { return 2151677973U; } }

		public static UInt32 TC_LAYERON { get { return 2151677974U; } }

		public static UInt32 TC_LAYERTHAWED { get { return 2151677975U; } }

		public static UInt32 TC_LAYERLOCKED { get { return 2151677976U; } }

		public static UInt32 TC_LAYERVISIBLE { get { return 2151677970U; } }

		public static UInt32 TC_LAYERPICKABLE { get { return 2151678000U; } }

		public static UInt32 TC_LAYERSNAPABLE { get { return 2151678001U; } }

		public static UInt32 TC_LAYERRENDERABLE { get { return 2151678002U; } }

		public static UInt32 TC_LAYERSTATE { get { return 2151678003U; } }

		public static UInt32 TC_LAYERINDEX { get { return 2151678004U; } }

		public static UInt32 TC_LAYERMATERIALINDEX { get { return 2151678005U; } }

		public static UInt32 TC_RENDERMESHPARAMS { get { return 4194336U; } }

		public static UInt32 TC_DISP_CPLINES { get { return 2151677986U; } }

		public static UInt32 TC_DISP_MAXLENGTH { get { return 4194339U; } }

		public static UInt32 TC_CURRENTLAYER { get { return 2151677989U; } }

		public static UInt32 TC_LAYERNAME { get { return 4194321U; } }

		public static UInt32 TC_LEGACY_TOL_FIT { get { return 134217729U; } }

		public static UInt32 TC_LEGACY_TOL_ANGLE { get { return 134217730U; } }

		/// <summary>
		/// TC_DICTIONARY is TC_USER + TC_CRC + 16 = 1073774608. TC_DICTIONARY_END drops TC_CRC and
		/// adds TC_SHORT: 2147483648 + 1073741824 + 19 = 3221225491.
		/// </summary>
		public static UInt32 TC_DICTIONARY { get { return 1073774608U; } }

		public static UInt32 TC_DICTIONARY_ID { get { return 1073774609U; } }

		public static UInt32 TC_DICTIONARY_ENTRY { get { return 1073774610U; } }

		public static UInt32 TC_DICTIONARY_END { get { return 3221225491U; } }

		/// <summary>
		/// Because the class is abstract, this empty constructor is reachable only through a
		/// derived class. None of the codes depend on an instance.
		/// </summary>
		public TypeCodes()
		{
		}
	}


	[System.Obsolete("See Rhino.Geometry.ComponentIndex for equivalent functionality")]
	public partial class OnCOMPONENT_INDEX : IDisposable, IOnCOMPONENT_INDEX
	{
		/// <summary>
		/// m_ptr is the only pointer the dispose paths ever free. The const/owner constructor
		/// leaves it null so that wrapper never frees anything.
		/// </summary>
		internal unsafe ON_COMPONENT_INDEX* m_ptr; // ptr used for new objects
		/// <summary>
		/// m_cptr is the pointer every query, comparison and InternalPointer use, so it must be
		/// non-null for those calls to work.
		/// </summary>
		internal unsafe ON_COMPONENT_INDEX* m_cptr; // const pointer

		/// <summary>
		/// Holding the owner here keeps it reachable for as long as this wrapper is, while m_cptr
		/// may point into memory the owner manages.
		/// </summary>
		internal object m_pOwnerObject = null;
		/// <summary>
		/// Dispose frees m_ptr only while this is true. The constructors, ReleaseOwnership and
		/// SetDoDeleteFlag set it.
		/// </summary>
		internal bool m_bDoDelete;

		//Convenience constructor that can be used to fully initialize the ComponentIndex
		public unsafe OnCOMPONENT_INDEX(IOnCOMPONENT_INDEX.TYPE type, int index)
		{
			// The wrapper owns the struct it is about to create, so disposing it frees the block.
			m_bDoDelete = true;
			ON_COMPONENT_INDEX* ptr = null;
			// The block is allocated first and then built in place by the native New call. The
			// same 8-byte size is passed to Module1.delete whenever the block is freed.
			var tempPtr0 = (ON_COMPONENT_INDEX*)Module1.Allocate(8UL);
			bool constructed = false;
			try
			{
				// If Allocate returns null, New is skipped, constructed still becomes true, and
				// both pointers end up null.
				if (tempPtr0 != null)
				{
					ptr = Module1.ONC_ON_COMPONENT_INDEX_New(tempPtr0, (ON_COMPONENT_INDEX.TYPE)type, (int)index);
				}
				constructed = true;
			}
			finally
			{
				// constructed stays false only when New throws. The raw block is then freed before
				// the exception leaves the constructor, so nothing leaks.
				if (!constructed)
				{
					Module1.delete((void*)tempPtr0, 8UL);
				}
			}
			m_ptr = ptr;
			m_cptr = ptr;
			// Keeps this wrapper reachable until both pointers are stored, so it cannot be
			// finalized part-way through construction.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This follows the same allocate, build in place, free-on-throw sequence as the
		/// two-argument constructor, but calls the default native New.
		/// </summary>
		public unsafe OnCOMPONENT_INDEX()
		{
			m_bDoDelete = true;
			ON_COMPONENT_INDEX* ptr = null;
			var tempPtr0 = (ON_COMPONENT_INDEX*)Module1.Allocate(8UL);
			bool constructed = false;
			try
			{
				if (tempPtr0 != null)
				{
					ptr = Module1.ONC_ON_COMPONENT_INDEX_New(tempPtr0);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)tempPtr0, 8UL);
				}
			}
			m_ptr = ptr;
			m_cptr = ptr;
			GC.KeepAlive(this);
		}

		//Construct an unmanaged instance with NULL pointers
		protected unsafe OnCOMPONENT_INDEX(System.ValueType s)
		{
			// The argument is ignored. m_bDoDelete keeps its default of false, so a wrapper built
			// this way frees nothing unless a derived class later calls SetPointers and
			// SetDoDeleteFlag.
			m_ptr = null;
			m_cptr = null;
		}

		internal unsafe OnCOMPONENT_INDEX(ON_COMPONENT_INDEX* ptr, object owner)
		{
			// This is the const/owner form: reads go through m_cptr, m_ptr stays null, and
			// DisposeNative therefore never frees the struct, whatever the flag says.
			m_cptr = ptr;
			m_ptr = null;
			m_bDoDelete = false;
			m_pOwnerObject = owner;
		}

		internal unsafe OnCOMPONENT_INDEX(ON_COMPONENT_INDEX* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
		{
			// With handleDelete true, the wrapper frees the struct on dispose. With false, whoever
			// supplied the pointer stays responsible for it.
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = null;
		}

		internal unsafe OnCOMPONENT_INDEX(ON_COMPONENT_INDEX* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
		{
			// This is the same as the two-argument form, but it also keeps the owner reachable for
			// the wrapper's lifetime.
			m_bDoDelete = handleDelete;
			m_ptr = ptr;
			m_cptr = ptr;
			m_pOwnerObject = owner;
		}

		internal virtual void ReleaseOwnership()
		{
			// After this call, disposing only clears the pointers, and another holder must free
			// the struct. The pointers themselves are not changed.
			m_bDoDelete = false;
		}

		internal unsafe void SetPointers(ON_COMPONENT_INDEX* cptr, ON_COMPONENT_INDEX* ptr)
		{
			// m_bDoDelete is left as it was. If it is true and ptr is non-null, a later Dispose
			// frees the new ptr, so the caller must set the flag to match who owns it.
			m_cptr = cptr;
			m_ptr = ptr;
		}

		protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
		{
			m_bDoDelete = on;
		}

		protected void SetOwnerReference(object owner)
		{
			m_pOwnerObject = owner;
		}

		public unsafe IntPtr InternalPointer
		{
			get
			{
				// This returns m_cptr, not m_ptr, so const wrappers expose their valid pointer.
				// After Dispose it returns IntPtr.Zero.
				IntPtr rc = new IntPtr((void*)m_cptr);
				return rc;
			}
		}

		/// <summary>
		/// It frees only when m_ptr is non-null, the wrapper owns it, and Module1.g_InShutDown is
		/// false. The pointers and the flag are cleared either way, so a second Dispose frees
		/// nothing.
		/// </summary>
		private unsafe void DisposeNative()
		{
			var thisptr = m_ptr;
			if ((thisptr != null) && m_bDoDelete && !Module1.g_InShutDown)
			{
				Module1.delete((void*)thisptr, 8UL);
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This does the same cleanup as DisposeNative, but it does not suppress finalization,
		/// because it is the path taken by Dispose(false).
		/// </summary>
		private unsafe void FinalizeNative()
		{
			var thisptr = m_ptr;
			if ((thisptr != null) && m_bDoDelete && !Module1.g_InShutDown)
			{
				Module1.delete((void*)thisptr, 8UL);
			}
			m_bDoDelete = false;
			m_ptr = null;
			m_cptr = null;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// A zero pointer gives null, not a wrapper. With isConst set, doDelete is
		/// ignored: the wrapper never frees the struct.
		/// </summary>
		public static unsafe OnCOMPONENT_INDEX WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
		{
			if (IntPtr.Zero == ptr) return null;
			if (isConst)
				return new OnCOMPONENT_INDEX((ON_COMPONENT_INDEX*)ptr.ToPointer(), owner);
			return new OnCOMPONENT_INDEX((ON_COMPONENT_INDEX*)ptr.ToPointer(), doDelete, owner);
		}

		/// <summary>
		/// This is the same as the overload above with a null owner, so nothing extra is kept
		/// reachable.
		/// </summary>
		public static unsafe OnCOMPONENT_INDEX WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (IntPtr.Zero == ptr) return null;
			if (isConst)
				return new OnCOMPONENT_INDEX((ON_COMPONENT_INDEX*)ptr.ToPointer(), null);
			return new OnCOMPONENT_INDEX((ON_COMPONENT_INDEX*)ptr.ToPointer(), doDelete, null);
		}

		/// <summary>
		/// It reads the first four bytes of the struct at m_cptr as a UInt32 and casts them to the
		/// enum, without calling native code. m_cptr must be non-null.
		/// </summary>
		public unsafe IOnCOMPONENT_INDEX.TYPE m_type
		{
			get { return (IOnCOMPONENT_INDEX.TYPE)(*(UInt32*)(m_cptr)); }
		}

		/// <summary>
		/// This is a static helper that needs no instance; native code maps the int i to a TYPE
		/// value.
		/// </summary>
		public static IOnCOMPONENT_INDEX.TYPE Type(int i)
		{
			return (IOnCOMPONENT_INDEX.TYPE)Module1.ONC_ON_COMPONENT_INDEX_TypeFromIndex((int)i);
		}

		/// <summary>
		/// Equality hands the m_cptr of both operands to native code. A wrapper made by the
		/// const/owner constructor has m_ptr null, so it compares through its valid m_cptr on
		/// either side. Two null operands compare equal, and only one null compares
		/// unequal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool operator ==(OnCOMPONENT_INDEX arg1, IOnCOMPONENT_INDEX arg2)
		{
			if (arg1 is null)
			{
				return arg2 is null;
			}
			if (!(arg2 is null))
			{
				ON_COMPONENT_INDEX* pArg0 = ((OnCOMPONENT_INDEX)arg2).m_cptr;
				return Module1.ONC_ON_COMPONENT_INDEX__operator_eq_eq((ON_COMPONENT_INDEX*)arg1.m_cptr, (ON_COMPONENT_INDEX*)pArg0);
			}
			return false;
		}

		/// <summary>
		/// Because this negates ==, two null operands give false and a single null gives true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(OnCOMPONENT_INDEX arg1, IOnCOMPONENT_INDEX arg2) { return !(arg1 == arg2); }

		/// <summary>
		/// The ordering operators check neither side for null and cast arg2 to the concrete class,
		/// so a null or foreign operand throws. Like ==, they read m_cptr on both sides.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool operator <(OnCOMPONENT_INDEX arg1, IOnCOMPONENT_INDEX arg2)
		{
			ON_COMPONENT_INDEX* pArg0 = ((OnCOMPONENT_INDEX)arg2).m_cptr;
			return Module1.ONC_ON_COMPONENT_INDEX__operator_lt((ON_COMPONENT_INDEX*)arg1.m_cptr, (ON_COMPONENT_INDEX*)pArg0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool operator <=(OnCOMPONENT_INDEX arg1, IOnCOMPONENT_INDEX arg2)
		{
			// It follows the same rules as < above: no null checks, and arg2 must be an
			// OnCOMPONENT_INDEX or the cast throws.
			ON_COMPONENT_INDEX* pArg0 = ((OnCOMPONENT_INDEX)arg2).m_cptr;
			return Module1.ONC_ON_COMPONENT_INDEX__operator_lt_eq((ON_COMPONENT_INDEX*)arg1.m_cptr, (ON_COMPONENT_INDEX*)pArg0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool operator >(OnCOMPONENT_INDEX arg1, IOnCOMPONENT_INDEX arg2)
		{
			ON_COMPONENT_INDEX* pArg0 = ((OnCOMPONENT_INDEX)arg2).m_cptr;
			return Module1.ONC_ON_COMPONENT_INDEX__operator_gt((ON_COMPONENT_INDEX*)arg1.m_cptr, (ON_COMPONENT_INDEX*)pArg0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool operator >=(OnCOMPONENT_INDEX arg1, IOnCOMPONENT_INDEX arg2)
		{
			ON_COMPONENT_INDEX* pArg0 = ((OnCOMPONENT_INDEX)arg2).m_cptr;
			return Module1.ONC_ON_COMPONENT_INDEX__operator_gt_eq((ON_COMPONENT_INDEX*)arg1.m_cptr, (ON_COMPONENT_INDEX*)pArg0);
		}

		/// <summary>
		/// Each Is* query passes m_cptr to a native function and then calls GC.KeepAlive, so the
		/// wrapper cannot be finalized while native code still reads its struct.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSet()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsSet((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		/// <summary>
		/// This and the Is* queries below all follow the IsSet pattern; only the native function
		/// that classifies the index changes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsMeshComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsMeshComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsBrepComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsBrepComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsIDefComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsIDefComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsPolyCurveComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsPolyCurveComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsGroupMemberComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsGroupMemberComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsPointCloudComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsPointCloudComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsAnnotationComponentIndex()
		{
			bool rc = Module1.ONC_ON_COMPONENT_INDEX_IsAnnotationComponentIndex((ON_COMPONENT_INDEX*)(m_cptr));
			GC.KeepAlive(this);
			return rc;
		}

		#region IDisposable Members
		/// <summary>
		/// When disposing is true, it takes the DisposeNative path, which also suppresses
		/// finalization. When false, it takes FinalizeNative. Overrides should call this base
		/// method so the native struct is released.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) { DisposeNative(); return; }
			FinalizeNative();
		}

		/// <summary>
		/// This can be called more than once: the first call clears m_ptr, so later calls free
		/// nothing. SuppressFinalize is called again here after DisposeNative has already called
		/// it.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}

}
