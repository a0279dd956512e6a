using System;
using System.Threading;

namespace Zoo5Client
{
  /// <summary>
  /// The exe's out-of-process COM server: it registers the RhinoLicense class object, runs the
  /// message loop until no object or licence keeps it alive, and holds the one LicenseManager.
  /// </summary>
  sealed class ComServer
  {
    public static readonly ComServer Instance = new ComServer();

    readonly object _syncRoot = new object();
    LicenseManager _licenseManager;
    int _lockCount;
    uint _mainThreadId;

    /// <summary>
    /// The licence manager of every RhinoLicense in this server, created on first use.
    /// </summary>
    public LicenseManager LicenseManager
    {
      get
      {
        lock (_syncRoot)
        {
          if (null == _licenseManager)
            _licenseManager = new LicenseManager();
          return _licenseManager;
        }
      }
    }

    public int Lock()
    {
      return Interlocked.Increment(ref _lockCount);
    }

    /// <summary>
    /// When nothing holds the server any more, its message loop ends.
    /// </summary>
    public int Unlock()
    {
      int count = Interlocked.Decrement(ref _lockCount);
      if (count <= 0 && 0 != _mainThreadId)
        NativeMethods.PostThreadMessage(_mainThreadId, NativeMethods.WM_QUIT, IntPtr.Zero, IntPtr.Zero);
      return count;
    }

    [STAThread]
    static int Main(string[] args)
    {
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
      {
        Console.WriteLine("Zoo5Client is a COM local server: COM class registration is not available on this machine.");
        return 1;
      }
      return Instance.Run();
    }

    int Run()
    {
      _mainThreadId = NativeMethods.GetCurrentThreadId();

      var classId = new Guid(RhinoLicense.ClassId);
      uint cookie;
      int hr = NativeMethods.CoRegisterClassObject(ref classId, new RhinoLicenseClassFactory(), NativeMethods.CLSCTX_LOCAL_SERVER,
        NativeMethods.REGCLS_MULTIPLEUSE | NativeMethods.REGCLS_SUSPENDED, out cookie);
      if (NativeMethods.S_OK != hr)
        return hr;
      NativeMethods.CoResumeClassObjects();

      NativeMethods.MSG msg;
      while (NativeMethods.GetMessage(out msg, IntPtr.Zero, 0, 0) > 0)
      {
        NativeMethods.TranslateMessage(ref msg);
        NativeMethods.DispatchMessage(ref msg);
      }

      NativeMethods.CoRevokeClassObject(cookie);
      return 0;
    }
  }
}
