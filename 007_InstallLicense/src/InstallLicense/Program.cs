/*
 * Command-line entry point that picks an action from the first argument and returns an exit code.
 * The /install, /uninstall and /isinstalled verbs hand the remaining arguments to
 * ZooLicenseInstaller. Missing, unknown or wrongly counted arguments go to PrintHelp. The
 * /validate verb builds ValidateData from the arguments and returns early when construction sets
 * an exit code or the license counts as validated. Otherwise it shows the modal
 * ValidationWizardForm, whose steps record their result in that same ValidateData object, and then
 * writes the license transport text to standard output unless the data says to save it to a file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eto;
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.View;
using TelteRa.License;
using Rhino.UI;
using ZooCommon;

namespace InstallLicense
{
  public class Program
  {
    [STAThread]
    public static int Main(string[] args)
    {
      // With no arguments a console is opened so the general usage text can be seen.
      if (args.Length == 0)
      {
        UnsafeNativeMethods.AllocConsole();
        return PrintHelp(null);
      }
      // Verbs are matched case-insensitively, so /Install and /INSTALL both select the install
      // branch.
      switch (args[0].ToLowerInvariant())
      {
        case "/isinstalled":
          UnsafeNativeMethods.AllocConsole();
          // Any other argument count breaks out of the switch and ends in the general help text.
          if (args.Length == 3)
          {
            return ZooLicenseInstaller.IsInstalled(args[1], args[2]);
          }
          break;
        case "/uninstall":
          UnsafeNativeMethods.AllocConsole();
          if (args.Length != 2)
          {
            return PrintHelp(null);
          }
          return ZooLicenseInstaller.UninstallLicense(args[1]);
        case "/install":
          {
            UnsafeNativeMethods.AllocConsole();
            // The verb is dropped and the rest is passed on in order, e.g. /install ID BUILD ZOO
            // becomes [ID, BUILD, ZOO].
            var l = new List<string>(args);
            l.RemoveAt(0);
            return ZooLicenseInstaller.InstallLicense(l.ToArray());
          }
        case "/validate":
          {
            // Run on its own (not from a host), the program makes the Eto application the wizard needs.
            if (Application.Instance == null)
              new Application(new EtoPlatform.Platform());
            // No console is allocated for this verb, which shows a wizard window; the verb is
            // dropped before the remaining arguments reach ValidateLicense.
            var l = new List<string>(args);
            l.RemoveAt(0);
            var dialogResult = ValidateLicense(l);
            // ValidLicense is mapped to exit code 0; every other status is returned as its numeric
            // value.
            if (dialogResult == ValidationStatus.ValidLicense)
            {
              return 0;
            }
            return (int)dialogResult;
          }
        case "/help":
          UnsafeNativeMethods.AllocConsole();
          return PrintHelp(args);
        default:
          UnsafeNativeMethods.AllocConsole();
          return PrintHelp(null);
      }

      return PrintHelp(null);
    }

    /// <summary>
    /// Prints the general verb list, or the syntax of one verb when args has a second element, then
    /// waits for a key press and returns 1 in every case.
    /// </summary>
    private static int PrintHelp(string[] args)
    {
      var name = ZooLicenseInstaller.AssemblyName();
      string subject = "";
      if (args != null && args.Length >= 2)
        subject = args[1].ToLowerInvariant().Replace("/", "");
      switch (subject)
      {
        case "install":
          Console.WriteLine(string.Format("Syntax: {0} /Install ID LICENSE SN TITLE BUILD [OWNER [ORG [COUNT [DATE]]]]", name));
          Console.WriteLine("  or");
          Console.WriteLine(string.Format("Syntax: {0} /Install ID BUILD [ZOO]", name));
          Console.WriteLine("");
          Console.WriteLine("Parameters:");
          Console.WriteLine("  ID        Product id GUID");
          Console.WriteLine("  LICENSE   Product license string");
          Console.WriteLine("  SN        Product serial number");
          Console.WriteLine("  TITLE     Product title");
          Console.WriteLine("  BUILD     Build type");
          Console.WriteLine("  OWNER     Registered owner");
          Console.WriteLine("  ORG       Registered organization");
          Console.WriteLine("  COUNT     Number of supported instances");
          Console.WriteLine("  DATE      Expiration date in Coordinated Universal Time (UTC)");
          Console.WriteLine("  ZOO       Name of the Zoo server");
          break;
        case "isinstalled":
          Console.WriteLine(string.Format("Syntax: {0} /IsInstalled ID BUILD", name));
          Console.WriteLine("  returns 0 if ID/BUILD combination is installed");
          Console.WriteLine("  returns returns 1 otherwise");
          Console.WriteLine("");
          Console.WriteLine("Parameters:");
          Console.WriteLine("  ID        Product id GUID");
          Console.WriteLine("  BUILD     Build type");
          break;
        case "uninstall":
          Console.WriteLine(string.Format("Syntax: {0} /Uninstall ID", name));
          Console.WriteLine("returns 0 if uninstall succeeded");
          Console.WriteLine("returns 1 if uninstall failed");
          Console.WriteLine("");
          Console.WriteLine("Parameters:");
          Console.WriteLine("  ID        Product id GUID");
          break;
        case "validate":
          Console.WriteLine(string.Format("Syntax: {0} /Validate ID", name));
          Console.WriteLine("returns 0 if validation succeeded");
          Console.WriteLine("returns 1 if validation failed");
          Console.WriteLine("");
          Console.WriteLine("Parameters:");
          Console.WriteLine("  ID        Product id GUID");
          break;
        default:
          Console.WriteLine(ZooLicenseInstaller.AssemblyCopyright());
          Console.WriteLine("");
          Console.WriteLine("{0} requires an action as the first command line argument. Possible verbs are:", name);
          Console.WriteLine("  /install     - Install a new license");
          Console.WriteLine("  /uninstall   - Uninstall an existing license");
          Console.WriteLine("  /isinstalled - Check if a license is installed");
          Console.WriteLine("  /validate    - Validate an installed license");
          Console.WriteLine("  /help        - show help");
          Console.WriteLine("");
          Console.WriteLine("For details on each action, run '/help [action]'");
          break;
      }
      Console.ReadKey();
      return 1;
    }

    public static ValidationStatus ValidateLicense(List<string> args)
    {
      return ValidateLicense(args, null);
    }

    /// <summary>
    /// Uses the given object when it is an Eto Window, and otherwise falls back to
    /// RhinoEtoApp.MainWindow as owner of the modal wizard.
    /// </summary>
    static Window GetParent(object parent)
    {
      var w = parent as Window;
      if (w != null)
        return w;
      return RhinoEtoApp.MainWindow;
    }

    public static ValidationStatus ValidateLicense(List<string> args, object parent)
    {
      Util.DebugLine("ValidateLicense starting");
      // With no product arguments nothing can be looked up, so the caller is told more information
      // is needed.
      if (args.Count == 0)
        return ValidationStatus.NeedInformation;

      // Registers label styles named heading and justified with Eto's global style registry before
      // any wizard control is created.
      Style.Add<Label>("heading", label => { label.VerticalAlignment = VerticalAlignment.Top; });
      Style.Add<Label>("justified", label => { label.TextAlignment = TextAlignment.Center; });

      Util.DebugLine("Constructing ValidateData");
      ValidateData data;
      try
      {
        data = new ValidateData(args);
        // A non-null ExitCode after construction means ValidateData already settled the outcome,
        // so the wizard is skipped.
        if (data.ExitCode != null)
        {
          return data.ExitCode.Value;
        }
      }
      catch (Exception e)
      {
        Util.DebugLine("Constructing ValidateData object failed");
        Util.DebugLine("Exception {0}", e.Message);
        Util.DebugLine(e.StackTrace);
        // The failure is logged only when debug output is enabled, then rethrown unchanged.
        throw;
      }

      Util.DebugLine("Now");
      var now = DateTime.Now;
      Util.DebugLine("Expire Date");
      var licenseExpDate = data.License.Key.ExpirationDate;
      Util.DebugLine("Construct license");
      var license = data.License;
      var isLicenseValidated = license.HasBeenValidated;

      if (license.Key.ExpirationMethod != ExpirationMethod.NeverExpires && licenseExpDate < now)
        isLicenseValidated = true;

      if (isLicenseValidated)
      {
        Util.DebugLine("License is validated.");
        // Unless the license is being saved to a file, its transport text goes to standard output.
        if (!data.SaveLicenseToFile)
          Console.Out.WriteLine(data.TransportFormat);
        return ValidationStatus.ValidLicense;
      }
      Util.DebugLine("License is NOT validated.");
      Util.DebugLine("Starting validation wizard.");
      var validationForm = new ValidationWizardForm(data);

      var pWindow = GetParent(parent);
      // Blocks until the wizard closes; its steps write the outcome into data.ExitCode.
      validationForm.ShowModal(pWindow);

      if (!data.SaveLicenseToFile)
        Console.Out.WriteLine(data.ValidatedTransportFormat);

      // Closing the wizard without any step setting an exit code is reported as NeedInformation.
      var exitCode = data.ExitCode ?? ValidationStatus.NeedInformation;
      Util.DebugLine("Program Exiting with Exit Code {0}.\r\n", exitCode);
      return exitCode;
    }
  }

  static class UnsafeNativeMethods
  {
    [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
    static extern bool AllocConsoleInternal();
    /// <summary>
    /// Opens a console through kernel32 only on Windows; elsewhere nothing happens and false is
    /// returned.
    /// </summary>
    public static bool AllocConsole()
    {
      if (Eto.EtoEnvironment.Platform.IsWindows)
        return AllocConsoleInternal();
      return false;
    }
  }
}
