/*
 * Holds a native ON_TensorProduct pointer together with a delete flag and an optional owner
 * reference, and implements the IDisposable pattern around them. m_cptr is the read pointer, while
 * m_ptr stays null for const wrappers. WrapNativePointer chooses the constructor from isConst, and
 * the protected setters let derived types change ownership after construction.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
	[Obsolete]
	public partial class OnTensorProduct : IOnTensorProduct, IDisposable
	{
    internal unsafe ON_TensorProduct* m_ptr;
		internal unsafe ON_TensorProduct* m_cptr;
		/// <summary>
		/// Stored exactly as passed; the constructor taking only a pointer and handleDelete sets it
		/// to null.
		/// </summary>
		internal object m_pOwnerObject;
		internal bool m_bDoDelete;

		/// <summary>
		/// Leaves both pointers null and ignores its argument; m_bDoDelete keeps its default of
		/// false.
		/// </summary>
		protected unsafe OnTensorProduct(ValueType s)
		{
			this.m_ptr = null;
			this.m_cptr = null;
		}

		internal unsafe OnTensorProduct(ON_TensorProduct* ptr, object owner)
		{
			this.m_cptr = ptr;
			this.m_ptr = null;
			this.m_bDoDelete = false;
			this.m_pOwnerObject = owner;
		}

		internal unsafe OnTensorProduct(ON_TensorProduct* ptr, bool handleDelete)
		{
			this.m_bDoDelete = handleDelete;
			this.m_ptr = ptr;
			this.m_cptr = ptr;
			this.m_pOwnerObject = null;
		}

		internal unsafe OnTensorProduct(ON_TensorProduct* ptr, bool handleDelete, object owner)
		{
			this.m_bDoDelete = handleDelete;
			this.m_ptr = ptr;
			this.m_cptr = ptr;
			this.m_pOwnerObject = owner;
		}

		/// <summary>
		/// Clears only the delete flag; pointers and owner are left unchanged.
		/// </summary>
		internal virtual void ReleaseOwnership()
		{
			this.m_bDoDelete = false;
		}

		internal unsafe void SetPointers(ON_TensorProduct* cptr, ON_TensorProduct* ptr)
		{
			this.m_cptr = cptr;
			this.m_ptr = ptr;
		}

		protected void SetDoDeleteFlag(bool on)
		{
			this.m_bDoDelete = on;
		}

		protected void SetOwnerReference(object owner)
		{
			this.m_pOwnerObject = owner;
		}

    /// <summary>
    /// Built from m_cptr rather than m_ptr, so a const wrapper still reports its address; zero
    /// after the ValueType constructor.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr result = new IntPtr(this.m_cptr);
        return result;
      }
    }

		public static unsafe OnTensorProduct WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			// With isConst true, doDelete is ignored and a non-deleting wrapper
			// is returned.
			if (isConst)
			{
				return new OnTensorProduct((ON_TensorProduct*)ptr.ToPointer(), owner);
			}
			return new OnTensorProduct((ON_TensorProduct*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe OnTensorProduct WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}
			if (isConst)
			{
				return new OnTensorProduct((ON_TensorProduct*)ptr.ToPointer(), null);
			}
			return new OnTensorProduct((ON_TensorProduct*)ptr.ToPointer(), doDelete, null);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool A_0)
		{
			// A_0 is true when called from Dispose(), which goes to pkw; any false call goes to
			// pkx instead.
			if (A_0)
			{
				this.pkw();
				return;
			}
			this.pkx();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
