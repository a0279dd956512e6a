/*
 * Managed base for a page in a stacked dialog, pairing a native page pointer with a managed list
 * of child pages. Subclasses supply titles and a control, and may override the protected virtual
 * callbacks; the internal underscore methods forward to those overrides. Adding, removing and
 * clearing pages update m_child_pages alongside the native calls, so GetPage, IndexFromPage and
 * GetPageCount read only the managed list. m_ptr starts null and is assigned by SetPointers, and
 * every native call passes it as it stands.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MIROZO.UI
{
	public abstract partial class MRhinoStackedDialogPage : IDisposable
	{
		internal unsafe CRhinoStackedDialogPage* m_ptr;

		internal List<MRhinoStackedDialogPage> m_child_pages;

		public abstract string EnglishPageTitle();

		public abstract string LocalPageTitle();

		public abstract Control GetPageControl();

		/// <summary>
		/// The argument is not used; the page starts with a null native pointer and an empty child
		/// list.
		/// </summary>
		internal unsafe MRhinoStackedDialogPage(ValueType s)
		{
			m_ptr = null;
			m_child_pages = new List<MRhinoStackedDialogPage>();
		}

		/// <summary>
		/// Returns -1 for null or when a page is added to itself. The page goes to the native
		/// side and, when that succeeds, is also put into m_child_pages.
		/// </summary>
		public unsafe int AddPage(MRhinoStackedDialogPage page)
		{
			if (page != null && page != this)
			{
				int result = Module1.vzx(m_ptr, page.m_ptr);
				// A negative native result leaves the list unchanged. For example, a result of 2
				// appends the page, while -1 does not.
				if (result >= 0)
				{
					m_child_pages.Add(page);
				}
				return result;
			}
			return -1;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ShowFirstSubPage()
		{
			return Module1.vzw(m_ptr);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetShowFirstSubPage([MarshalAs(UnmanagedType.U1)] bool b)
		{
			return Module1.vzv(m_ptr, b);
		}

		protected virtual int OnApply()
		{
			// By default Apply returns 1; the other defaults activate successfully and hide the
			// defaults button.
			return 1;
		}

		protected virtual void OnCancel()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool OnActivate([MarshalAs(UnmanagedType.U1)] bool bActive)
		{
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool ShowDefaultsButton()
		{
			return false;
		}

		protected virtual void OnDefaults()
		{
		}

		protected virtual void OnHelp()
		{
		}

		internal int _OnApply()
		{
			return OnApply();
		}

		internal void _OnCancel()
		{
			OnCancel();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool _OnActivate([MarshalAs(UnmanagedType.U1)] bool bActive)
		{
			return OnActivate(bActive);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool _ShowDefaultsButton()
		{
			return ShowDefaultsButton();
		}

		internal void _OnDefaults()
		{
			OnDefaults();
		}

		internal void _OnHelp()
		{
			OnHelp();
		}

		public static unsafe IntPtr RhinoCommonCreate(global::Rhino.UI.StackedDialogPage page)
		{
			if (page == null)
			{
				return IntPtr.Zero;
			}
			// Any StackedDialogPage that is not an OptionsDialogPage gives IntPtr.Zero.
			global::Rhino.UI.OptionsDialogPage optionsDialogPage = page as global::Rhino.UI.OptionsDialogPage;
			if (optionsDialogPage != null)
			{
				CRhinoOptionsDialogPage* pCRhinoOptionsDialogPage = new RhinoCommonOptionsDialogPage(optionsDialogPage).m_ptr;
				// Child pages are attached to the new native page before its pointer is returned.
				AddChildPages((CRhinoStackedDialogPage*)pCRhinoOptionsDialogPage, optionsDialogPage);
				return new IntPtr((void*)pCRhinoOptionsDialogPage);
			}
			return IntPtr.Zero;
		}

		public MRhinoStackedDialogPage GetPage(int nPage)
		{
			// The index refers to the managed list, so an out-of-range value throws
			// ArgumentOutOfRangeException.
			return m_child_pages[nPage];
		}

		public unsafe int IndexFromPage(MRhinoStackedDialogPage pPage)
		{
			for (int i = 0; i < m_child_pages.Count; i++)
			{
				// Pages are matched by native pointer, not by reference, so two wrappers of one
				// native page match.
				if (m_child_pages[i].m_ptr == pPage.m_ptr)
				{
					return i;
				}
			}
			return -1;
		}

		public int GetPageCount()
		{
			return m_child_pages.Count;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemovePage(int page_index, [MarshalAs(UnmanagedType.U1)] bool destroy_window)
		{
			// The managed entry is removed before the native call, whatever that call returns. An
			// out-of-range index throws here before the native side is reached.
			m_child_pages.RemoveAt(page_index);
			return (Module1.vzu(m_ptr, page_index, (destroy_window ? 1 : 0)) != 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemovePage(MRhinoStackedDialogPage page, [MarshalAs(UnmanagedType.U1)] bool destroy_window)
		{
			// If no entry matches, the list stays as it is, but the native removal is still
			// attempted.
			for (int i = 0; i < m_child_pages.Count; i++)
			{
				if (m_child_pages[i].m_ptr == page.m_ptr)
				{
					m_child_pages.RemoveAt(i);
					break;
				}
			}
			return (Module1.vzu(m_ptr, page.m_ptr, (destroy_window ? 1 : 0)) != 0);
		}

		public unsafe int RemoveAllPages([MarshalAs(UnmanagedType.U1)] bool destroy_window)
		{
			m_child_pages.Clear();
			return Module1.vzt(m_ptr, (destroy_window ? 1 : 0));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsPageModified()
		{
			return Module1.vzs(m_ptr);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetIsPageModified([MarshalAs(UnmanagedType.U1)] bool b)
		{
			return Module1.vzr(m_ptr, b);
		}

		internal unsafe void SetPointers(CRhinoStackedDialogPage* pPage)
		{
			m_ptr = pPage;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Finalization, which passes false, does nothing here.
				zxb();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// The explicit disposal has already run, so the finalizer is skipped.
			GC.SuppressFinalize(this);
		}
	}
}
