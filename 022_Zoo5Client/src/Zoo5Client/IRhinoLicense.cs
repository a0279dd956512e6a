/*
 * Declares the dispatch interface that COM clients call on the license object. Each member has a
 * fixed DispId from 1 to 23, and a property's getter and setter share one id. Strings cross as
 * BSTR and flags as int rather than bool. The interface id comes from RhinoLicense.InterfaceId,
 * the same value the class factory checks riid against.
 */
using System;
using System.Runtime.InteropServices;

namespace Zoo5Client
{
  [ComVisible(true)]
  [Guid(RhinoLicense.InterfaceId)]
  public interface IRhinoLicense
  {
    /// <summary>
    /// DispIds are the numbers late-bound clients call by, so changing or reusing one breaks
    /// existing callers.
    /// </summary>
    [DispId(1)]
    void InitializeManager();

    string UserName
    {
      [DispId(2)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(2)]
      set;
    }

    int EnableDebugMessages
    {
      [DispId(3)]
      get;
      [DispId(3)]
      set;
    }

    string Transport
    {
      [DispId(4)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(4)]
      set;
    }

    string ComputerName
    {
      [DispId(5)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(5)]
      set;
    }

    /// <summary>
    /// The implementation treats this string as a server name and ignores null or empty values.
    /// </summary>
    [DispId(6)]
    void RequestLicenseFromZoo([MarshalAs(UnmanagedType.BStr)] string bstrVal);

    [DispId(7)]
    void RequestLicenseCheckIn();

    [DispId(8)]
    void RequestLicenseCheckOut();

    [DispId(9)]
    void FlushMessageQueue();

    string SerialNumber
    {
      [DispId(10)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(10)]
      set;
    }

    /// <summary>
    /// The implementation returns 1 or 0, matching the TRUE and FALSE constants in RhinoLicense.
    /// </summary>
    int IsInitialized
    {
      [DispId(11)]
      get;
      [DispId(11)]
      set;
    }

    [DispId(12)]
    void BroadcastStartupMessage();

    int EnableErrorMessages
    {
      [DispId(13)]
      get;
      [DispId(13)]
      set;
    }

    [DispId(14)]
    void SendBroadcastMessage(int nMessage, [MarshalAs(UnmanagedType.BStr)] string sMailbox);

    [DispId(15)]
    void SendDirectMessage(int nMessage, [MarshalAs(UnmanagedType.BStr)] string sMailbox, [MarshalAs(UnmanagedType.BStr)] string sComputerName);

    [DispId(16)]
    void EnableTextLog(int bEnable);

    int IsTextLogEnabled
    {
      [DispId(17)]
      get;
      [DispId(17)]
      set;
    }

    /// <summary>
    /// Takes a 64-bit value by reference, which the implementation turns into a window handle.
    /// </summary>
    [DispId(18)]
    void SetMainWindow([In] ref long pVal);

    string DieMsgComputerName
    {
      [DispId(19)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(19)]
      set;
    }

    string DieMsgUserName
    {
      [DispId(20)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(20)]
      set;
    }

    string DieMsgSerialNumber
    {
      [DispId(21)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(21)]
      set;
    }

    string DieMsgUUID
    {
      [DispId(22)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(22)]
      set;
    }

    int LicenseId
    {
      [DispId(23)]
      get;
      [DispId(23)]
      set;
    }
  }
}
