using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Runs the example (the host's part) under mono as the README line does, one screen a run, with the user's
// clicks and typing as its standard input ('|' separates lines). Each run gets a home and registry of its
// own, so no saved registration or unfinished manual validation carries over.
public class ValidationClientTests
{
  static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

  // With server, the example runs under the validation-server stand-in's start (stubs/ValidationServer), which
  // serves on a free loopback port and points the licence validation setting at it.
  static string Run(string args, string script, bool server = false)
  {
    var home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    Directory.CreateDirectory(home);
    var example = "\"" + Path.Combine(Bin, "ValidationClientExample.exe") + "\" " + args;
    var psi = new ProcessStartInfo("mono", (server ? "\"" + Path.Combine(Bin, "ValidationServer.exe") + "\" mono " : "") + example)
    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, WorkingDirectory = Bin };
    psi.EnvironmentVariables["HOME"] = home;
    psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
    try
    {
      using (var p = Process.Start(psi))
      {
        p.StandardInput.Write(script.Replace('|', '\n') + "\n");
        p.StandardInput.Close();
        var output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        Assert.DoesNotContain("[not found]", output);
        return output;
      }
    }
    finally
    {
      Directory.Delete(home, true);
    }
  }

  [Fact]
  public void NoServerLeadsToManualValidationWhereTheCodeIsRefused()
  {
    var output = Run("wizard", "Welcome to License Validation|Continue|Unable to connect to the Validation Server|Get Validation Code Manually|Get Validation Code Manually|Continue|=ABCD-EFGH|Continue|The license key is not valid.|Close");
    Assert.Contains("Result: Closed", output);
  }

  // A first-time user is asked for the e-mail address once the server answers; the post carries it and the
  // registration pages' fields, and the server's refusal ends the route.
  [Fact]
  public void OnlineValidationPostsTheTypedEmailAndRegistrationAndIsRefused()
  {
    var output = Run("wizard", "Welcome to License Validation|Continue|Enter your email Address|=ann@example.com|=ann@example.com|Continue|" +
      "Validate Your Rhino License|0:=Ann Example|1:=Example Ltd|2:=1 Main Street|4:=Springfield|6:=12345|Albania|7:=555 0100|Continue|" +
      "About You|Educator|Art/Sculpture|Continue|Other programs you use:|Alibre|Continue|This license cannot be validated.|Close", true);
    Assert.Contains("POST /license/validate cdkey=RH70-0000-1111-2222&email=ann%40example.com&locale=1033&name=Ann%20Example&organization=Example%20Ltd&" +
      "address1=1%20Main%20Street&city=Springfield&zip=12345&country=2&phone=555%200100&p=22&profession=2&s=30&", output);
    Assert.Contains("Result: Closed", output);
  }

  [Fact]
  public void NeedsALicenseRefusesTheKeyAndTakesTheZooServerName()
  {
    var output = Run("license", "Rhino Needs a License|Enter your license key|=Ann|=ann@example.com|=ann@example.com|=RH70-AAAA-BBBB-CCCC-DDDD-EEEE|Continue|OK|Back|Use the Zoo|=zoo.example|Continue");
    Assert.Contains("[verify license key] RH70-AAAA-BBBB-CCCC-DDDD-EEEE" + Environment.NewLine + "[message] License is not valid.", output);
    Assert.Contains("Result: ZooAutoDetect" + Environment.NewLine + "Zoo server: Manual zoo.example", output);
  }

  [Fact]
  public void NeedsALicenseOnlyLogsTheBuyPageRefusesTheEvaluationAndHandsLoginToTheCaller()
  {
    var output = Run("license", "Buy a license key|Evaluate|OK|Login");
    Assert.Contains("[open] http://www.vendor.example/go/licenses/buy/55500d41-3a41-4474-99b3-684032a4f4df", output);
    Assert.Contains("[message] The license key is not valid.", output);
    Assert.Contains("Result: CloudZoo", output);
    Assert.Contains("Result: StandaloneRemoveValidation", Run("license", "Remove License"));
  }

  [Fact]
  public void LicenseElsewhereScreens()
  {
    Assert.Contains("Result: ZooAutoDetect", Run("classiczoo", "The license key you entered has been added to a Zoo server: zoo.example.|Use The Zoo"));
    var cloud = Run("cloudzoo", "Logout|Manage your Rhino account licenses|Login");
    Assert.Contains("[logout]", cloud);
    Assert.Contains("[open] https://accounts.example/licenses", cloud);
    Assert.Contains("Result: CloudZoo", cloud);
    var other = Run("otherdevice", "Use your license on multiple computers...|Close");
    Assert.Contains("[open] https://www.licensing.example/licenses/from-standalone?host=ann-laptop", other);
    Assert.Contains("Result: Undefined", other);
  }

  [Fact]
  public void ExpiringLicenseCountsTheDaysToItsOwnDate()
  {
    Assert.Contains("Result: Closed", Run("expiring 10", "License Expires in 10 Days|Change your license key|Rhino Needs a License"));
    Assert.Contains("[seen] License Expired", Run("expiring -1", "License Expired|Continue"));
  }

  [Fact]
  public void ExpiredMessageInBothModes()
  {
    var classic = Run("expired-classic", "Change your license key");
    Assert.Contains("The license dialog is not available.", classic);
    Assert.Contains("Result: Yes", classic);
    Assert.Contains("Result: No", Run("expired-wip", "Close Rhino"));
    Assert.Contains("[open] http://www.vendor.example/download/rhino/wip", Run("expired-wip", "Download"));
  }

  // "Validate Now" keeps the wizard open (it closed it when the answer was compared with Ok); "Ask me later" lets it close.
  [Fact]
  public void ClosingBeforeValidationWarnsAndValidateNowKeepsTheWizard()
  {
    var output = Run("wizard", "Welcome to License Validation|Continue|Unable to connect to the Validation Server|[close]|You must validate your Rhino license now.|Validate Now|Unable to connect to the Validation Server|[close]|Ask me later");
    Assert.Contains("Result: Closed", output);
  }

  [Fact]
  public void ProgressAndTextDialogs()
  {
    Assert.Contains("Result: closed", Run("progress", "Validating your license...|Cancel"));
    Assert.Contains("Result: confirmed", Run("text", "Remove the license from this computer?|OK"));
    Assert.Contains("Result: cancelled", Run("text", "Cancel"));
  }
}
