/*
 * Runs one licence screen against a licence model for a made-up product. First it points network
 * time, and the web proxy unless one is set, at this machine, and creates the Eto application if
 * none exists. It then builds the client parameters and a licence that must be validated online
 * within 14 days. Most screen cases adjust the licence or the model and fall through to the
 * validation wizard, whose result is printed along with any auto-detected server. The expired,
 * progress and text cases show their own dialog and return 0 at once, and an unknown name lists
 * the screens and returns 1.
 */
using System;
using System.Net;
using Eto.Forms;
using Rhino.PlugIns;
using ValidationClient.UI;
using ValidationClient.UI.Models;
using ValidationClient.UI.ViewModels;
using ValidationClient.UI.Views;
using ZooCommon;
using LicenseCapabilities = Rhino.PlugIns.LicenseCapabilities;

namespace ValidationClientExample
{
  /// <summary>
  /// Plays the host's part for the licence screens: builds a licence model for a made-up product on the
  /// host's refusing licence callbacks and opens the screen named by the first argument. The user's clicks
  /// and typing come from standard input (see the Eto stand-in platform).
  /// </summary>
  public static class Program
  {
    [STAThread]
    public static int Main(string[] args)
    {
      // With no arguments the wizard opens, and only args[0] is read here. args[1] is read only by
      // the expiring case.
      var screen = args.Length > 0 ? args[0] : "wizard";
      // The host's settings: network time and, unless the user sets one (http_proxy), the web proxy point at this
      // machine, where nothing answers.
      if (Environment.GetEnvironmentVariable("TELTERA_NTP_SERVER") == null)
        Environment.SetEnvironmentVariable("TELTERA_NTP_SERVER", "127.0.0.1");
      // HTTP_PROXY is consulted only when http_proxy is unset. An http_proxy that is set but empty
      // still counts as no proxy, so the local one is installed; its true argument bypasses the
      // proxy for local addresses.
      if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY")))
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9", true);
      // The Application constructor registers itself as Application.Instance, so the check keeps a
      // second application from being created when one already exists.
      if (Application.Instance == null)
        new Application(new EtoPlatform.Platform());

      var parameters = new ZooClientParameters(new Guid("B45A29B1-4343-4035-989E-044E8580D9CF"), new Guid("55500D41-3A41-4474-99B3-684032A4F4DF"),
        "Rhino", "AAAA-AAAA-AAAA-AAAA-AAAA-AAAA", LicenseCapabilities.SupportsRhinoAccounts | LicenseCapabilities.CanBeSpecified | LicenseCapabilities.CanBePurchased | LicenseCapabilities.CanBeEvaluated);
      var license = new ZooLicense();
      license.Header.ProductId = parameters.LicenseGuid;
      license.Header.ProductTitle = parameters.ProductTitle;
      license.Data.RequiresOnlineValidation = true;
      // The deadline is taken in UTC and fixed when the program starts, 14 days from that moment.
      license.Data.OnlineValidationRequiredBefore = DateTime.UtcNow.AddDays(14);
      var model = new LicenseUiModel(parameters, license);

      switch (screen)
      {
        case "wizard":
          // The wizard case changes only the licence's product key and leaves the model's initial
          // step as the model sets it.
          license.Data.ProductLicense = "RH70-0000-1111-2222";
          break;
        case "license":
          // Only the license screen offers the remove button; the other cases leave
          // ShowRemoveLicenseButton as the model sets it.
          model.ShowRemoveLicenseButton = true;
          model.InitialStep = new SelectLicense(model);
          break;
        case "classiczoo":
          model.InitialStep = new LicenseInClassicZoo(model) { ExistingServerName = "zoo.example" };
          break;
        case "cloudzoo":
          model.CloudZooUserIsLoggedIn = true;
          model.CloudZooLoggedInUserName = "Ann";
          // The logout action prints a marker and returns true.
          model.CloudZooLogoutAction = () => { Console.WriteLine("[logout]"); return true; };
          model.InitialStep = new LicenseInCloudZoo(model);
          break;
        case "otherdevice":
          model.InitialStep = new LicenseInOtherStandaloneDevice(model) { ExistingDeviceName = "ann-laptop" };
          break;
        case "expiring":
          // The days come from args[1], with 10 as the default, so "expiring 3" expires three days
          // from now. A negative number gives a date already past, and text that is not a number
          // makes double.Parse throw.
          license.Data.DateToExpire = DateTime.UtcNow.AddDays(args.Length > 1 ? double.Parse(args[1]) : 10);
          model.InitialStep = new LicenseExpiring(model);
          break;
        case "expired-classic":
        case "expired-wip":
          // Both names go to ShowExpiredMessage; only "expired-wip" picks the WIP mode, and the
          // model is never shown.
          Console.WriteLine("Result: " + ValidationWizard.ShowExpiredMessage(screen == "expired-wip" ? Mode.WipExpired : Mode.ClassicProduction));
          return 0;
        case "progress":
          new ProgressModal("Validating your license...").ShowModal();
          Console.WriteLine("Result: closed");
          return 0;
        case "text":
          var text = new TextModal();
          text.Title = "Remove License";
          text.Message.Text = "Remove the license from this computer?";
          var confirmed = false;
          // Only the confirm button sets confirmed. Cancel, or closing the window any other way,
          // leaves it false, so "cancelled" is printed.
          text.ConfirmButton.Click += (sender, e) => { confirmed = true; text.Close(); };
          text.CancelButton.Click += (sender, e) => text.Close();
          text.ShowModal();
          Console.WriteLine("Result: " + (confirmed ? "confirmed" : "cancelled"));
          return 0;
        default:
          Console.WriteLine("Screens: wizard license classiczoo cloudzoo otherdevice expiring [days] expired-classic expired-wip progress text");
          return 1;
      }

      Console.WriteLine("Result: " + new ValidationWizard(model).ShowModal());
      // The server line appears only when the wizard ended with auto-detection; any other result
      // prints the wizard result alone.
      if (model.Result == LicenseUiModelResult.ZooAutoDetect)
        Console.WriteLine("Zoo server: " + model.ZooDetectionMethod + " " + model.ZooServerName);
      return 0;
    }
  }
}
