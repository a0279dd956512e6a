/*
 * Base for options pages over MRhinoStackedDialogPage. It keeps its native pointer and the base
 * pointer on the same native page, requires a RunScript override, and destroys the options page
 * before base disposal.
 */
namespace MIROZO.UI
{
	public abstract partial class MRhinoOptionsDialogPage : MRhinoStackedDialogPage
	{
		internal unsafe CRhinoOptionsDialogPage* m_ptr;

		public abstract MIROZO.Rhino.IRhinoCommand.result RunScript(MIROZO.Rhino.MRhinoDoc rhino_doc);

		internal unsafe void SetPointers(CRhinoOptionsDialogPage* pPage) {
			m_ptr = pPage;
			base.m_ptr = (CRhinoStackedDialogPage*)pPage;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					DestroyOptionsPage();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
	}
}
