/*
 * Calls InstallLicense's Program.Main in-process with verb arguments and checks its return codes
 * and console text. Each test object redirects Console.Out into a buffer and points
 * ZooLicense.LicenseFolder at a new folder; Dispose restores the console, deletes the settings
 * tests may write and removes that folder. Validate writes a licence for the fixed product id,
 * loads the wizard script and then runs /validate.
 */
using System;
using System.IO;
using System.Linq;
using InstallLicense;
using TelteRa.License;
using Xunit;
using ZooCommon;

// Each verb through Program.Main; licence files go to a folder of the test's own, and the wizard's
// clicks and typing come from a script read by the Eto stand-in platform ('|' separates its lines).
public class InstallLicenseTests : IDisposable
{
  /// <summary>
  /// Product id used by every test; the debug test passes it in braces.
  /// </summary>
  const string Id = "60515F84-8F7F-41DA-801D-1C87E32F88F5";
  readonly StringWriter output = new StringWriter();
  /// <summary>
  /// Kept so Dispose can put the real console back.
  /// </summary>
  readonly TextWriter console = Console.Out;

  public InstallLicenseTests()
  {
    // The licence folder is static, so each test object sets its own before any verb runs.
    ZooLicense.LicenseFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    Console.SetOut(output);
    // The host's proxy setting points the server probe's public sites at this machine, where nothing answers.
    Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
    Environment.SetEnvironmentVariable("https_proxy", "http://127.0.0.1:9");
    // Loopback is exempt, so a local ValidationServer is reached directly rather than through the
    // proxy that goes nowhere.
    Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1,localhost");
  }

  public void Dispose()
  {
    Console.SetOut(console);
    // Settings written by tests are removed so they do not carry into the next test.
    Settings.DeleteSetting("ManualValidationInProgress");
    Settings.DeleteSetting("ValidationServer");
    Settings.DeleteSetting("Debug");
    if (Directory.Exists(ZooLicense.LicenseFolder))
      Directory.Delete(ZooLicense.LicenseFolder, true);
  }

  /// <summary>
  /// Main's return value is the verb's exit code.
  /// </summary>
  static int Run(params string[] args) { return Program.Main(args); }

  int Validate(string script, params string[] args)
  {
    new ZooLicense { Header = { ProductId = new Guid(Id) }, Data = { ProductLicense = "RH60-0000-1111-2222" } }.Write();
    // Each '|' becomes a newline, one line per wizard step.
    EtoPlatform.Platform.Input = new StringReader(script.Replace('|', '\n'));
    var rc = Run(new[] { "/validate", Id }.Concat(args).ToArray());
    // Any [not found] in the output fails the test, so every scripted step must match.
    Assert.DoesNotContain("[not found]", output.ToString());
    return rc;
  }

  [Fact]
  public void HelpListsTheVerbsAndATopic()
  {
    // Help returns 1; verbs and topics match regardless of case.
    Assert.Equal(1, Run("/help"));
    Assert.Equal(1, Run("/HELP", "/Install"));
    Assert.Contains("/isinstalled - Check if a license is installed", output.ToString());
    Assert.Contains("Syntax: InstallLicense /Install ID BUILD [ZOO]", output.ToString());
  }

  [Fact]
  public void InstallOfAKeyIsRefused()
  {
    Assert.Equal(1, Run("/install", Id, "RH60-0000-1111-2222", "4-1111-2222", "Rhino", "Release", "Ann", "Org", "1"));
    Assert.Contains("The license key is not valid", output.ToString());
    Assert.Equal(1, Run("/install", Id, "RH60-0000-1111-2222", "4-1111-2222", "Rhino", "Release", "Ann", "Org", "many"));
    Assert.Equal(1, Run("/install", Id, "RH60-0000-1111-2222", "4-1111-2222", "Rhino", "Release", "Ann", "Org", "1", "someday"));
    // Splitting on the usage hint gives one more piece than its occurrences; two are expected
    // across the three calls.
    Assert.Equal(2, output.ToString().Split(new[] { "[COUNT [DATE]]]]; see /help install" }, StringSplitOptions.None).Length - 1);
    // None of the refused installs left a licence behind.
    Assert.Equal(1, Run("/isinstalled", Id, "Release"));
  }

  [Fact]
  public void NetworkLicenseIsInstalledFoundAndUninstalled()
  {
    // Release plus a server name installs a licence that is found again with the build in any
    // case, but not as Beta.
    Assert.Equal(0, Run("/install", Id, "Release", "zoo.example"));
    Assert.Equal(0, Run("/isinstalled", Id, "release"));
    Assert.Equal(1, Run("/isinstalled", Id, "Beta"));
    Assert.Equal(0, Run("/uninstall", Id));
    Assert.Equal(1, Run("/isinstalled", Id, "Release"));
    // A second uninstall finds nothing and returns 1.
    Assert.Equal(1, Run("/uninstall", Id));
  }

  // With debug output on, a product id in braces is printed as given.
  [Fact]
  public void DebugOutputTakesABracedProductId()
  {
    Settings.SaveSetting("Debug", "1");
    EtoPlatform.Platform.Input = new StringReader("");
    Run("/validate", "{" + Id + "}", "transport=RH60-0000-1111-2222");
    Assert.Contains("Setting transport format: {" + Id + "}", output.ToString());
  }

  // /elevated starts on the server connection page (it used to be looked up without its slash).
  [Fact]
  public void NoServerLeadsToManualValidationWhereTheCodeIsRefused()
  {
    // On the server error page choose manual, enter a code and close after the invalid-licence
    // page; Main returns the ValidationStatus as an int.
    var rc = Validate("Unable to connect to the Validation Server|Get Validation Code Manually|Continue|=ABCD-EFGH|Continue|Invalid License|Close", "/elevated");
    Assert.Equal((int)ValidationStatus.InvalidLicense, rc);
  }

  [Fact]
  public void LoopbackServerRefusesTheValidation()
  {
    using (var server = new ValidationServer())
    {
      // The local server's address replaces the validation server setting for this test.
      Settings.SaveSetting("ValidationServer", server.Url);
      var rc = Validate("Welcome to License Validation|Continue|=ann@example.com|=ann@example.com|Continue|Skip Registration|Ready to Validate|Continue|This license cannot be validated.|Close");
      Assert.Equal((int)ValidationStatus.NeedInformation, rc);
    }
  }
}
