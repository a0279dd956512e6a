/*
 * Abstract base for object properties pages layered on MRhinoStackedDialogPage. It holds a native
 * page pointer and declares the abstract hooks subclasses must supply: InitControls,
 * AddPageToControlBar and RunScript. It offers empty virtual hooks for document and table events.
 * A static factory wraps a RhinoCommon ObjectPropertiesPage in the adapter, copying its icon, and
 * returns the adapter's native pointer. SetPointers keeps this pointer and the base class pointer
 * aimed at the same native page.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MIROZO.UI
{
	public abstract partial class MRhinoObjectPropertiesDialogPage : MRhinoStackedDialogPage
	{
		/// <summary>
		/// Values count up from 0, so page_count equals the number of entries before it: hatch_page
		/// is 7 and page_count is 8. New kinds belong before page_count, and material_page must
		/// stay 0.
		/// </summary>
		public enum page_type {
			material_page = 0, // ALWAYS first
			light_page,
			custom_page,
			object_prop_page,
			dimension_page,
			leader_page,
			text_page,
			hatch_page,
			page_count
		}

		/// <summary>
		/// Assigned through SetPointers together with the base class pointer.
		/// </summary>
		internal unsafe CRhinoObjectPropertiesDialogPage* m_ptr;

		[DllImport("user32.dll")]
		private static extern unsafe HICON__* CopyIcon(HICON__* hIcon);

		/// <summary>
		/// On explicit disposal the object properties page is destroyed first, and finally still
		/// runs base.Dispose(true) if that throws. On the finalizer path only base.Dispose(false)
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					DestroyObjectPropertiesPage();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Subclasses that do not override this are reported as custom_page.
		/// </summary>
		public virtual page_type PageType()
		{
			return page_type.custom_page;
		}
		public abstract void InitControls(MIROZO.Rhino.IRhinoObject new_obj);
		public abstract bool AddPageToControlBar(MIROZO.Rhino.IRhinoObject obj);
		public abstract MIROZO.Rhino.IRhinoCommand.result RunScript(MIROZO.Rhino.IRhinoObject[] objects);// objects = selected objects

		public virtual void OnCloseDocument( MIROZO.Rhino.MRhinoDoc doc ) {}
		public virtual void OnNewDocument( MIROZO.Rhino.MRhinoDoc doc ) {}
		public virtual void OnBeginOpenDocument( MIROZO.Rhino.MRhinoDoc doc, string filename, bool bMerge, bool bReference ) {}
		public virtual void OnEndOpenDocument( MIROZO.Rhino.MRhinoDoc doc, string filename, bool bMerge, bool bReference ) {}
		public virtual void OnBeginSaveDocument( MIROZO.Rhino.MRhinoDoc doc, string filename, bool bExportSelected ) {}
		public virtual void OnEndSaveDocument( MIROZO.Rhino.MRhinoDoc doc, string filename, bool bExportSelected ) {}
		public virtual void OnDocumentPropertiesChanged( MIROZO.Rhino.MRhinoDoc doc ) {}
		public virtual void OnModifyObjectAttributes( MIROZO.Rhino.MRhinoDoc doc, MIROZO.Rhino.MRhinoObject rhObject, MIROZO.Rhino.IRhinoObjectAttributes old_attributes ) {}

		public virtual void LayerTableEvent( MIROZO.Rhino.IRhinoEventWatcher.layer_event l_event, MIROZO.Rhino.IRhinoLayerTable layer_table, int layer_index, MIROZO.OpenNURBS.IOnLayer old_settings ) {}
		public virtual void LightTableEvent( MIROZO.Rhino.IRhinoEventWatcher.light_event l_event, MIROZO.Rhino.IRhinoLightTable light_table, int light_index, MIROZO.OpenNURBS.IOnLight old_settings ) {}
		public virtual void MaterialTableEvent( MIROZO.Rhino.IRhinoEventWatcher.material_event m_event, MIROZO.Rhino.IRhinoMaterialTable material_table, int material_index, MIROZO.OpenNURBS.IOnMaterial old_settings ) {}
		public virtual void GroupTableEvent( MIROZO.Rhino.IRhinoEventWatcher.group_event g_event, MIROZO.Rhino.IRhinoGroupTable group_table, int group_index, MIROZO.OpenNURBS.IOnGroup old_settings ) {}
		public virtual void DimStyleTableEvent( MIROZO.Rhino.IRhinoEventWatcher.dimstyle_event ds_event, MIROZO.Rhino.IRhinoDimStyleTable dimstyle_table, int dimstyle_index, MIROZO.OpenNURBS.IOnDimStyle old_settings ) {}
		public virtual void HatchPatternTableEvent( MIROZO.Rhino.IRhinoEventWatcher.hatchpattern_event h_event, MIROZO.Rhino.IRhinoHatchPatternTable hatchpattern_table, int hatchpattern_index, MIROZO.OpenNURBS.IOnHatchPattern old_settings ) {}
		public virtual void LinetypeTableEvent( MIROZO.Rhino.IRhinoEventWatcher.linetype_event l_event, MIROZO.Rhino.IRhinoLinetypeTable linetype_table, int linetype_index, MIROZO.OpenNURBS.IOnLinetype old_settings ) {}

		/// <summary>
		/// Looks up the selected object at index through this page's native pointer. A null native
		/// result gives null. Otherwise a new MRhinoObject wrapper is built on each call, so
		/// repeated calls return distinct wrapper instances.
		/// </summary>
		public unsafe MIROZO.Rhino.IRhinoObject GetSelectedObject(int index)
		{
			CRhinoObject* rh_c_object = MIROZO.Rhino.MRhinoApp.GetSelectedObject(m_ptr, index, false);
			MIROZO.Rhino.IRhinoObject rhino_object = (null == rh_c_object) ? null : new MIROZO.Rhino.MRhinoObject(rh_c_object, (object)null);

			return rhino_object;
		}

		/// <summary>
		/// A null page gives IntPtr.Zero. Otherwise hIcon stays null unless the page has an Icon
		/// with a non-null handle, which is duplicated with CopyIcon so the native side gets its
		/// own handle.
		/// </summary>
		public static unsafe IntPtr RhinoCommonCreateObjPropPage(global::Rhino.UI.ObjectPropertiesPage page )
		{
			if( page == null )
				return IntPtr.Zero;
			HICON__* hIcon = null;
			Icon icon = page.Icon;
			if( icon != null ) {
				IntPtr hi = icon.Handle;
				HICON__* hEmbeddedIcon = (HICON__*)hi.ToPointer();
				if (hEmbeddedIcon != null ) {
					hIcon = CopyIcon(hEmbeddedIcon);
				}
			}
			RhinoCommonObjectPropertiesDialogPage rcop = new RhinoCommonObjectPropertiesDialogPage(page, hIcon);
			// Only the adapter's native pointer m_ptr is returned to the caller, not the managed
			// adapter.
			IntPtr rvp = new IntPtr(rcop.m_ptr);
			return rvp;
		}

		/// <summary>
		/// The same native object is stored twice: typed here as the object properties page and,
		/// via the cast, in the base class as a stacked page.
		/// </summary>
		internal unsafe void SetPointers(CRhinoObjectPropertiesDialogPage* pPage) {
			m_ptr = pPage;
			base.m_ptr = (CRhinoStackedDialogPage*)pPage;
		}
	}
}
