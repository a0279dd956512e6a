/*
 * Declares the standard COM class factory interface so managed code can implement it; PreserveSig
 * makes each method return its HRESULT directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Zoo5Client
{
  // Standard COM class factory interface
  [ComImport]
  [Guid("00000001-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComVisible(false)]
  interface IClassFactory
  {
    [PreserveSig]
    int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);

    [PreserveSig]
    int LockServer(bool fLock);
  }
}
