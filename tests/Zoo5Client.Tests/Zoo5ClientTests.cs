using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Zoo;
using Zoo5Client;
using ZooCommon;

// A licensed client as COM joins it: a RhinoLicense from the class factory, its window and transport
// set, its requests answered through the mailslots by the Zoo4 stand-in and the loopback Zoo5
// stand-in, which refuse. Settings point both servers at this machine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Zoo5ClientTests : IDisposable
{
  const string Flamingo = "20164CFD-558E-49FA-86FB-671443DE7BB2";
  static readonly uint LicenseMessage = ClientWindow.RegisterWindowMessage("TELTERA_LM_MSG_B64C3D4B-4D2C-4669-99DD-28E04C420F71");
  // The mailslot the licence manager reads.
  static readonly string ManagerSlot = ((ServerMailslot)typeof(LicenseManager).GetField("_serverMailslot", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ComServer.Instance.LicenseManager)).Name;
  static readonly Zoo4Server Zoo4 = new Zoo4Server(ManagerSlot);

  public Zoo5ClientTests()
  {
    ZooLicense.LicenseFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    using (var key = Registry.LocalMachine.CreateSubKey(@"Software\TelteRa\RhinoLM"))
      key.SetValue("zoo4", Environment.MachineName);
  }

  public void Dispose()
  {
    using (var key = Registry.LocalMachine.CreateSubKey(@"Software\TelteRa\Zoo"))
      key.DeleteValue("ZooServer", false);
    using (var key = Registry.LocalMachine.CreateSubKey(@"Software\TelteRa\RhinoLM"))
      key.DeleteValue("zoo4", false);
    if (Directory.Exists(ZooLicense.LicenseFolder))
      Directory.Delete(ZooLicense.LicenseFolder, true);
  }

  static string Licence(string cdkey, int nodeType) { return "CD=" + cdkey + "&SN=4-1401-0101-100-0000001-00001&PN=Flamingo&PV=3.0&LT=Network&NT=" + nodeType + "&IN=0"; }

  static IRhinoLicense Client(ClientWindow window, string transport = null)
  {
    var iid = typeof(IRhinoLicense).GUID;
    IntPtr unknown;
    Assert.Equal(0, new RhinoLicenseClassFactory().CreateInstance(IntPtr.Zero, ref iid, out unknown));
    var license = (IRhinoLicense)Marshal.GetObjectForIUnknown(unknown);
    Marshal.Release(unknown);
    long handle = window.Handle.ToInt64();
    license.SetMainWindow(ref handle);
    license.InitializeManager();
    if (transport != null)
      license.Transport = transport;
    return license;
  }

  // The low word of the next licence message the client window gets, as the client reads its queue.
  static ZennoTec.MessageType Next(IRhinoLicense license, ClientWindow window)
  {
    for (int i = 0; i < 200; i++)
    {
      license.FlushMessageQueue();
      long wParam, lParam;
      if (window.Receive(LicenseMessage, out wParam, out lParam))
      {
        Assert.Equal(license.LicenseId, lParam);
        return (ZennoTec.MessageType)(wParam & 0xFFFF);
      }
      Thread.Sleep(25);
    }
    return ZennoTec.MessageType.message_none;
  }

  [Fact]
  public void MainSaysCOMIsNotAvailableHere()
  {
    var console = Console.Out;
    var output = new StringWriter();
    Console.SetOut(output);
    try { Assert.Equal(1, typeof(ComServer).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })); }
    finally { Console.SetOut(console); }
    Assert.Contains("COM class registration is not available", output.ToString());
  }

  [Fact]
  public void RequestIsDeniedOnceBothZooServersRefuse()
  {
    using (var zoo5 = new ZooClientService())
    using (var window = new ClientWindow())
    {
      using (var key = Registry.LocalMachine.CreateSubKey(@"Software\TelteRa\Zoo"))
        key.SetValue("ZooServer", zoo5.HostName);
      var license = Client(window);
      Assert.Equal(1, license.IsInitialized);
      license.RequestLicenseFromZoo("PN=Flamingo&PV=3.0&LT=Network");
      Assert.Equal(ZennoTec.MessageType.message_get_deny, Next(license, window));
      Assert.Equal(new[] { "LoanOutLicense" }, zoo5.Refused);
      Assert.Contains(ZennoTec.MessageType.message_get_request, Zoo4.Refused);
      Assert.Equal("", license.SerialNumber);
      window.Dispose();
      Assert.Equal(0, license.IsInitialized);
    }
  }

  [Fact]
  public void CheckOutIsRefused()
  {
    using (var window = new ClientWindow())
    {
      var license = Client(window, Licence("RH40-0000-0000-0001", 1));
      Assert.Equal("4-1401-0101-100-0000001-00001", license.SerialNumber);
      license.RequestLicenseCheckOut();
      Assert.Equal(ZennoTec.MessageType.message_checkout_deny, Next(license, window));
      Assert.Contains(ZennoTec.MessageType.message_checkout_request, Zoo4.Refused);
    }
  }

  [Fact]
  public void DieMessageFromAnotherComputerReachesTheClient()
  {
    using (var window = new ClientWindow())
    {
      var license = Client(window, Licence("RH40-0000-0000-0002", 1));
      var die = new ZennoTec();
      Assert.True(die.ParseTransportFormat(Licence("RH40-0000-0000-0002", 1) + "&MT=2&SC=OTHER-PC&SU=bob"));
      using (var mailslot = new ClientMailslot())
      {
        Assert.True(mailslot.Open(".", ManagerSlot));
        Assert.True(mailslot.Write(die.GetTransportFormat()));
      }
      Assert.Equal(ZennoTec.MessageType.message_client_die, Next(license, window));
      Assert.Equal("OTHER-PC", license.DieMsgComputerName);
      Assert.Equal("bob", license.DieMsgUserName);
    }
  }

  [Fact]
  public void ExpiredCheckOutIsCheckedInAndTheLicenceEmptied()
  {
    var checkedOut = new ZooLicense
    {
      Header = { ProductId = new Guid(Flamingo) },
      Data = { ProductLicense = Licence("RH40-0000-0000-0003", 2), LicenseTitle = "Flamingo 3.0" },
      Status = { StateType = LicenseStateType.CheckedOut, DateToExpireCheckOut = DateTime.UtcNow.AddDays(-1) }
    };
    Assert.True(checkedOut.Write());
    // The client starts on a thread of its own, whose message box the timer answers.
    string shown = null;
    var client = new Thread(() =>
    {
      var timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
        if (box == null) return;
        timer.Stop();
        shown = box.Text;
        box.Close();
      };
      timer.Start();
      using (var window = new ClientWindow())
        Client(window, Licence("RH40-0000-0000-0003", 2));
    });
    client.Start();
    client.Join();
    Assert.Equal("Flamingo 3.0", shown);
    Assert.False(File.Exists(checkedOut.FilePath));
    var installed = new ZooLicense { Header = { ProductId = new Guid(Flamingo) } };
    Assert.True(installed.Read());
    Assert.Null(installed.Data.ProductLicense);
  }

  [Fact]
  public void ProductTitlesAndIdsMap()
  {
    Assert.Equal(new Guid(Flamingo), ZennoTecHelpers.GetProductId("flamingo 3.0"));
    Assert.Equal(new Guid(Flamingo), ZennoTecHelpers.GetProductId("Flamingo", "3.0"));
    Assert.Equal(Guid.Empty, ZennoTecHelpers.GetProductId("Flamingo", "3"));
    Assert.Equal(Guid.Empty, ZennoTecHelpers.GetProductId("Bongo", "2.0"));
    Assert.Equal(Guid.Empty, ZennoTecHelpers.GetProductId("None"));
    Assert.Equal(ZennoTecHelpers.Product.Penguin20, ZennoTecHelpers.GetProduct(new Guid("39C4EC9E-5404-41C0-95B7-34AE583513CC")));
    Assert.Equal(ZennoTecHelpers.Product.None, ZennoTecHelpers.GetProduct(Guid.Empty));
    Assert.Equal("Rhino 4.0", ZennoTecHelpers.GetProductTitle(ZennoTecHelpers.Product.Rhino40));
  }
}
