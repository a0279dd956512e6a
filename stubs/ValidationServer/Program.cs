// Start of the validation-server stand-in (stubs/TelteRa/License/ValidationServer.cs, which refuses every validation)
// for runs from the shell: it serves on a free loopback port, points this user's licence validation setting at it
// (HKCU Software\TelteRa\Rhinoceros\5.0\LicenseValidation, value ValidationServer, read by 007's and 016's server
// checks), runs the command it is given on the same standard input and output, then removes the setting.
using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;

public static class Program
{
  const string Key = @"Software\TelteRa\Rhinoceros\5.0\LicenseValidation";

  public static int Main(string[] args)
  {
    if (args.Length == 0)
    {
      Console.WriteLine("ValidationServer.exe <command> [arguments]");
      return 1;
    }
    using (var server = new TelteRa.License.ValidationServer())
    {
      using (var key = Registry.CurrentUser.CreateSubKey(Key))
        key.SetValue("ValidationServer", server.Url);
      Console.WriteLine("[validation server] " + server.Url);
      try
      {
        using (var command = Process.Start(new ProcessStartInfo(args[0], string.Join(" ", args.Skip(1).Select(a => "\"" + a + "\""))) { UseShellExecute = false }))
        {
          command.WaitForExit();
          return command.ExitCode;
        }
      }
      finally
      {
        using (var key = Registry.CurrentUser.CreateSubKey(Key))
          key.DeleteValue("ValidationServer", false);
      }
    }
  }
}
