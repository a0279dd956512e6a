/*
 * Wraps a native ON_CurveOnSurface pointer as a managed curve on top of OnCurve, so each level
 * keeps its own typed copy of the same address. m_cptr is the read pointer, and m_ptr, the
 * writable one, stays null for const wrappers. WrapNativePointer picks the constructor,
 * SetPointers retargets every level together, and Dispose clears this level before the base
 * disposes.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnCurveOnSurface : OnCurve, IOnCurveOnSurface
	{
		internal unsafe ON_CurveOnSurface* m_ptr;
		internal unsafe ON_CurveOnSurface* m_cptr;

		internal unsafe OnCurveOnSurface(ON_CurveOnSurface* ptr, object owner) : base((ON_Curve*)ptr, owner)
		{
      // If the assignments below throw, flag stays false and the finally block disposes the base
      // that the base constructor already set up.
      bool flag = false;
			try
			{
				this.m_cptr = ptr;
				this.m_ptr = null;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
          base.Dispose(true);
				}
			}
		}

		internal unsafe OnCurveOnSurface(ON_CurveOnSurface* ptr, bool handleDelete, object owner) : base((ON_Curve*)ptr, handleDelete, owner)
		{
      bool flag = false;
			try
			{
				this.m_ptr = ptr;
				this.m_cptr = ptr;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
          base.Dispose(true);
				}
			}
		}

		internal unsafe void SetPointers(ON_CurveOnSurface* cptr, ON_CurveOnSurface* ptr)
		{
			this.m_cptr = cptr;
			this.m_ptr = ptr;
			// The base OnCurve fields get the same addresses cast down; without this the base
			// level would keep pointing at the previous object.
			base.m_cptr = (ON_Curve*)cptr;
			base.m_ptr = (ON_Curve*)ptr;
			((OnGeometry)this).SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
		}

		public static unsafe OnCurveOnSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			// A const request ignores doDelete but keeps owner, so the wrapper never deletes a pointer
			// it only reads.
			if (isConst)
			{
				return new OnCurveOnSurface((ON_CurveOnSurface*)ptr.ToPointer(), owner);
			}
			return new OnCurveOnSurface((ON_CurveOnSurface*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe OnCurveOnSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnCurveOnSurface((ON_CurveOnSurface*)ptr.ToPointer(), null);
			}
			return new OnCurveOnSurface((ON_CurveOnSurface*)ptr.ToPointer(), doDelete, null);
		}

		private unsafe void ClearPointers()
		{
			this.m_ptr = null;
			this.m_cptr = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose(bool A_0)
		{
			if (A_0)
			{
				// The return inside try still runs the finally block, so base.Dispose(true)
				// follows ClearPointers even if clearing throws.
				try
				{
					this.ClearPointers();
					return;
				}
				finally
				{
          base.Dispose(true);
				}
			}
      base.Dispose(false);
		}
	}
}
