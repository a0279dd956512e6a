/*
 * Wraps a native CDisplayAttributeMaterial pointer as a managed OnMaterial. WrapNativePointer
 * turns an IntPtr into a wrapper, or null for a zero pointer. SetPointers stores the const and
 * mutable pointers and passes them to the OnMaterial base. Dispose clears them before the base
 * disposes. Equality compares through the native const pointers, while the vertex-color members
 * return fixed values and store nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [Obsolete]
    public partial class MDisplayAttributeMaterial : OnMaterial, IDisplayAttributeMaterial
    {
        /// <summary>
        /// Mutable native pointer; SetPointers, ClearPointers, the constructor and Dispose always
        /// set it together with nativeConstPointer.
        /// </summary>
        internal unsafe CDisplayAttributeMaterial* m_ptr;
        /// <summary>
        /// Read-only native pointer; the == operator compares wrappers through this field, not
        /// through m_ptr.
        /// </summary>
        internal unsafe CDisplayAttributeMaterial* nativeConstPointer;

        #region methods

        protected unsafe MDisplayAttributeMaterial(System.ValueType s) : base(s)
        {
            // If the field setup throws, the finally block disposes the base, so a half-built
            // object does not keep base state alive.
            bool initialized = false;
            try
            {
                m_ptr = null; nativeConstPointer = null;
                initialized = true;
            }
            finally
            {
                if (!initialized) base.Dispose(true);
            }
        }

        internal unsafe void SetPointers(CDisplayAttributeMaterial* cptr, CDisplayAttributeMaterial* ptr)
        {
            // Both pointers are also handed to the base as ON_Material*, so the derived and base
            // views refer to the same native object.
            nativeConstPointer = cptr; m_ptr = ptr; base.SetPointers((ON_Material*)cptr, (ON_Material*)ptr);
        }

        public static unsafe MDisplayAttributeMaterial WrapNativePointer(
          System.IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete, object owner)
        {
            // A zero pointer yields null instead of a wrapper around nothing.
            if (ptr == System.IntPtr.Zero) return null;

            if (isConst)
            {
                // Const pointers go to the constructor with owner as the second argument, so
                // doDelete is not used for them.
                return new MDisplayAttributeMaterial((CDisplayAttributeMaterial*)(ptr.ToPointer()), owner);
            }
            else
            {
                // Only non-const wrappers carry doDelete.
                return new MDisplayAttributeMaterial((CDisplayAttributeMaterial*)(ptr.ToPointer()), doDelete, owner);
            }
        }

        public static unsafe MDisplayAttributeMaterial WrapNativePointer(
          System.IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete)
        {
            // Same as the overload above, but the wrapper gets a null owner in both branches.
            if (ptr == System.IntPtr.Zero) return null;

            if (isConst)
            {
                return new MDisplayAttributeMaterial((CDisplayAttributeMaterial*)(ptr.ToPointer()), null);
            }
            else
            {
                return new MDisplayAttributeMaterial((CDisplayAttributeMaterial*)(ptr.ToPointer()), doDelete, null);
            }
        }

        private unsafe void ClearPointers()
        {
            m_ptr = nativeConstPointer = null;
        }

        #endregion
        /// <summary>
        /// The getter always returns true and the setter ignores its value, so nothing is stored
        /// per instance.
        /// </summary>
        public bool m_bUseVertexColors
        { [return: MarshalAs(UnmanagedType.I1)] get
            { return true; }

            [param: MarshalAs(UnmanagedType.I1)]
            set
            { 
            }
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public static unsafe bool operator ==(MDisplayAttributeMaterial arg1, IDisplayAttributeMaterial arg2)
        {
            // Casting to Object avoids recursing into this operator; two nulls are equal, and
            // exactly one null is unequal.
            if ((Object)arg1 == null) return (arg2 == null);
            if (arg2 == null) return false;
            // arg2 must be an MDisplayAttributeMaterial at runtime for this cast to succeed.
            CDisplayAttributeMaterial* p = ((MDisplayAttributeMaterial)arg2).nativeConstPointer;
            return NativeMethods.MaterialEquals(arg1.nativeConstPointer, p);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        public static bool operator !=(MDisplayAttributeMaterial arg1, IDisplayAttributeMaterial arg2)
        {
            return !(arg1 == arg2);
        }

        /// <summary>
        /// Returns null; VertexColorCount returns 0 and SetVertexColors ignores its argument,
        /// matching the fixed vertex-color flag.
        /// </summary>
        public OpenNURBS.ArrayOnColor VertexColors()
        {
            return null;
        }

        public int VertexColorCount()
        {
            return 0;
        }

        public void SetVertexColors(OpenNURBS.IArrayOnColor colors)
        { }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool A_0)
        {
            // When A_0 is true the pointers are cleared first and the base is disposed in finally;
            // when false only base.Dispose(false) runs.
            if (A_0) try
                {
                    m_ptr = null; nativeConstPointer = null;
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                base.Dispose(false);
        }

    }
}
