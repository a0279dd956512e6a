/*
 * Implements the COM object that C++ clients create out of process to request, check in and check
 * out licenses. Most work is forwarded to the shared ComServer.Instance.LicenseManager, with the
 * calling instance passed as the argument. Each instance keeps a ZennoTec holding the last
 * transport string it was given. Setting Transport parses that string and announces startup, and
 * clearing it announces closing and resets state. IsInitialized depends on SetMainWindow having
 * supplied a live window handle, and RhinoLicenseClassFactory builds a new RhinoLicense for each
 * CreateInstance call.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Zoo5Client
{
  // .NET Win32-style COM server class with GUID assigned
  // C++ clients can create instances of this class by calling
  //   CoCreateInstance(CLSID_RhinoLicense, NULL, CLSCTX_LOCAL_SERVER, IID_RhinoLicense, &rhLicense);

  // COM events must be delivered via connection points, instead of the traditional outgoing dispinterface
  // Events interface declaration
  [ComSourceInterfaces(typeof(_IRhinoLicenseEvents))]

  // COM class declaration
  [ProgId("RhinoLicenseManager.RhinoLicense.1")]
  [Guid(ClassId)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class RhinoLicense : ReferenceCountedObject, IRhinoLicense
  {
    #region UUIDs
    internal const string ClassId = "BA836EE5-B63E-4C2E-A9C6-639DB5C39BDF"; // CoClass CLSID
    internal const string InterfaceId = "4584E8D0-A3E7-41E3-A217-549F0CEA4554"; // Dispinterface IID
    internal const string EventsId = "F7D8F167-DD00-4DA9-B832-49B2F80565EF"; // Events ID
    #endregion

    /// <summary>
    /// Called through ComRegisterFunction during regasm registration; an exception is printed to
    /// the console and rethrown, so registration fails instead of continuing silently.
    /// </summary>
    [ComRegisterFunction]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static void Register(Type t)
    {
      try
      {
        ComServerHelpers.RegasmRegisterLocalServer(t);
      }
      catch (Exception ex)
      {
        System.Console.WriteLine(ex.Message);
        throw ex;
      }
    }

    /// <summary>
    /// Counterpart called during unregistration, with the same print-and-rethrow handling.
    /// </summary>
    [ComUnregisterFunction]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static void Unregister(Type t)
    {
      try
      {
        ComServerHelpers.RegasmUnregisterLocalServer(t);
      }
      catch (Exception ex)
      {
        System.Console.WriteLine(ex.Message);
        throw ex;
      }
    }

    /// <summary>
    /// COM-style integer booleans returned by the int-typed flag properties of IRhinoLicense.
    /// </summary>
    internal const int TRUE = 1;
    internal const int FALSE = 0;

    public bool _initialized = false;
    /// <summary>
    /// LicenseId returns this field and its setter discards values, so the field changes only
    /// through direct field access.
    /// </summary>
    public int _licenseId;

    /// <summary>
    /// Stays zero until SetMainWindow runs, which keeps IsInitialized at FALSE.
    /// </summary>
    public IntPtr _mainWnd = System.IntPtr.Zero;

    /// <summary>
    /// Holds the raw and parsed transport; it is replaced by a fresh ZennoTec when Transport is
    /// cleared and this is the only instance for its CD key.
    /// </summary>
    public ZennoTec _zennoTec;
    public ZooCommon.ZooLicense _zooLicense;

    public Guid _guid;

    /// <summary>
    /// Backing values for the DieMsg properties; their getters turn null into an empty string for
    /// the BSTR return.
    /// </summary>
    public string _dieComputerName;
    public string _dieUserName;
    public string _dieSerialNumber;
    public string _dieMessageId;



    public RhinoLicense()
    {
      // Each instance starts with an empty ZennoTec and its own Guid; no license is parsed until
      // Transport is set.
      _zennoTec = new ZennoTec();
      _guid = Guid.NewGuid();
    }

    ~RhinoLicense()
    {
    }

    // IRhinoLicense implementation

    public void InitializeManager()
    {
      ComServer.Instance.LicenseManager.Initialize(this);
    }

    /// <summary>
    /// Reports the current process user from Environment; assigned values are ignored.
    /// </summary>
    public string UserName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get { return Environment.UserName; }
      set { }
    }

    public int EnableDebugMessages
    {
      get { return FALSE; }
      set { }
    }

    /// <summary>
    /// Returns the raw string last assigned, or empty when no ZennoTec exists.
    /// </summary>
    public string Transport
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get
      {
        string rc = string.Empty;
        if (null != _zennoTec)
          rc = _zennoTec.RawTransportFormat;
        return rc;
      }
      // A null or empty value means release, and anything else is stored and parsed.
      set
      {
        string transport = value;
        if (string.IsNullOrEmpty(transport))
        {
          if (null != _zennoTec && _zennoTec.IsValid())
          {
            string cd = string.Empty;
            // Closing happens only when the license is valid, its CD key can be read and exactly
            // one instance uses that key. For example, with two clients sharing a key the count is
            // 2, so nothing is broadcast and this instance keeps its license.
            if (_zennoTec.GetCDKey(ref cd) && 1 == ComServer.Instance.LicenseManager.LicenseInstanceCount(cd))
            {
              // Broadcast before the reset, while this instance still carries the old license
              // data.
              ComServer.Instance.LicenseManager.BroadcastCloseMessage(this);
              _zennoTec = new ZennoTec();
              _zooLicense = new ZooCommon.ZooLicense();
            }
          }
        }
        else
        {
          if (null != _zennoTec)
          {
            // The raw text is kept even if parsing fails, so the getter echoes whatever was last
            // set.
            _zennoTec.RawTransportFormat = transport;
            if (_zennoTec.ParseTransportFormat(transport) && _zennoTec.IsValid())
            {
              // Startup is announced only when the parse succeeds and yields a valid license.
              ComServer.Instance.LicenseManager.BroadcastStartupMessage(this);
            }
          }
        }
      }
    }

    /// <summary>
    /// Reports the machine name from Environment; assigned values are ignored.
    /// </summary>
    public string ComputerName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get { return Environment.MachineName; }
      set { }
    }

    public void RequestLicenseFromZoo([MarshalAs(UnmanagedType.BStr)] string bstrVal)
    {
      string server = bstrVal;
      // A null or empty server name is ignored without error.
      if (!string.IsNullOrEmpty(server))
      {
        ComServer.Instance.LicenseManager.BroadcastLicenseRequest(this, server);
      }
    }

    public void RequestLicenseCheckIn()
    {
      ComServer.Instance.LicenseManager.BroadcastCheckInRequest(this);
    }

    public void RequestLicenseCheckOut()
    {
      ComServer.Instance.LicenseManager.BroadcastCheckOutRequest(this);
    }

    public void FlushMessageQueue()
    {
      // The manager call receives no instance, so it is not tied to this object.
      ComServer.Instance.LicenseManager.FlushMessages();
    }

    public string SerialNumber
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get
      {
        string rc = string.Empty;
        // A serial number is reported only for a valid license; otherwise the result is empty.
        if (null != _zennoTec && _zennoTec.IsValid())
        {
          rc = _zennoTec.GetSerialNumber();
        }
        return rc;
      }
      set { }
    }

    public int IsInitialized
    {
      get
      {
        // Initialized means a ZennoTec exists, the main window handle is nonzero and it still
        // names a live window. The window is checked again on every read.
        bool rc = null != _zennoTec;
        if (rc) rc = true;
        if (rc) rc = !_mainWnd.Equals(IntPtr.Zero);
        if (rc) rc = NativeMethods.IsWindow(_mainWnd);

        if (!rc) { return FALSE; }
        return TRUE;
      }
      set { }
    }

    public void BroadcastStartupMessage()
    {
    }

    public int EnableErrorMessages
    {
      get { return FALSE; }
      set { }
    }

    public void SendBroadcastMessage(int nMessage, [MarshalAs(UnmanagedType.BStr)] string sMailbox)
    {
    }

    public void SendDirectMessage(int nMessage, [MarshalAs(UnmanagedType.BStr)] string sMailbox, [MarshalAs(UnmanagedType.BStr)] string sComputerName)
    {
    }

    public void EnableTextLog(int bEnable)
    {
    }

    public int IsTextLogEnabled
    {
      get { return FALSE; }
      set { }
    }

    /// <summary>
    /// The handle is stored even when it names no window. The log records the passed value, the
    /// stored handle and the IsWindow result at that moment.
    /// </summary>
    public void SetMainWindow([In] ref long lVal)
    {
      _mainWnd = new System.IntPtr((int)lVal);

      bool isWindow = NativeMethods.IsWindow(_mainWnd);

      DebugLog.LogString(string.Format("SetMainWindow = {0}, {1}, {2}",
        lVal,
        ((IntPtr)_mainWnd).ToInt32(),
        isWindow.ToString()));
    }

    public string DieMsgComputerName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get { return _dieComputerName ?? string.Empty; }
      set { _dieComputerName = value; }
    }

    public string DieMsgUserName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get { return _dieUserName ?? string.Empty; }
      set { _dieUserName = value; }
    }

    public string DieMsgSerialNumber
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get { return _dieSerialNumber ?? string.Empty; }
      set { _dieSerialNumber = value; }
    }

    public string DieMsgUUID
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      get { return string.Empty; }
      set { }
    }

    public int LicenseId
    {
      get { return _licenseId; }
      set { }  // Not Supported
    }
  }

  /// <summary>
  /// Each CreateInstance makes a new RhinoLicense, so every client gets its own Guid and an empty
  /// ZennoTec.
  /// </summary>
  class RhinoLicenseClassFactory : IClassFactory
  {
    public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
    {
      // Cleared first so the out pointer is zero on every failure path.
      ppvObject = IntPtr.Zero;
      // Aggregation is refused: a non-null outer unknown ends in CLASS_E_NOAGGREGATION.
      if (pUnkOuter != IntPtr.Zero)
      {
        Marshal.ThrowExceptionForHR(NativeMethods.CLASS_E_NOAGGREGATION);
      }

      // Besides IID_IRhinoLicense, IID_IDispatch and IID_IUnknown are accepted, and all three hand
      // back the IRhinoLicense pointer. Any other riid throws E_NOINTERFACE.
      if (riid == new Guid(RhinoLicense.InterfaceId) ||
          riid == new Guid("00020400-0000-0000-C000-000000000046") ||
          riid == new Guid("00000000-0000-0000-C000-000000000046"))
      {
        // The returned interface pointer carries a reference that the COM caller owns and must
        // release.
        ppvObject = Marshal.GetComInterfaceForObject(new RhinoLicense(), typeof(IRhinoLicense));
      }
      else
      {
        Marshal.ThrowExceptionForHR(NativeMethods.E_NOINTERFACE);
      }

      return NativeMethods.S_OK;
    }

    public int LockServer(bool fLock)
    {
      return NativeMethods.S_OK;
    }
  } // class RhinoLicenseClassFactory
}
