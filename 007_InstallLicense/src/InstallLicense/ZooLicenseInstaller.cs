/*
 * Console verbs over installed license files. Each verb parses its string arguments, builds a
 * ZooLicense keyed by product id, and then reads, deletes or writes that license's file. A bad
 * argument returns failure before any file is touched, and InstallLicense also prints the reason
 * through Fail.
 */
using System;
using System.Globalization;
using System.Reflection;
using TelteRa.License;
using ZooCommon;

namespace InstallLicense
{
  /// <summary>
  /// The console verbs' work on the installed licence files. Each returns the process exit code: 0 for
  /// success, 1 for failure.
  /// </summary>
  public static class ZooLicenseInstaller
  {
    public static string AssemblyName()
    {
      return Assembly.GetExecutingAssembly().GetName().Name;
    }

    public static string AssemblyCopyright()
    {
      var attribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
      return attribute == null ? "" : attribute.Copyright;
    }

    public static int IsInstalled(string id, string build)
    {
      Guid productId;
      LicenseBuildType buildType;
      // Build type parsing ignores case.
      if (!Guid.TryParse(id, out productId) || !Enum.TryParse(build, true, out buildType))
        return (int)ExitCode.Failure;
      var license = new ZooLicense { Header = { ProductId = productId } };
      // Installed means a readable file for this product whose build type equals the requested
      // one. A license of another build counts as not installed.
      return license.Read() && license.Header.BuildType == buildType ? (int)ExitCode.Success : (int)ExitCode.Failure;
    }

    public static int UninstallLicense(string id)
    {
      Guid productId;
      if (!Guid.TryParse(id, out productId))
        return (int)ExitCode.Failure;
      var license = new ZooLicense { Header = { ProductId = productId } };
      return license.Delete() ? (int)ExitCode.Success : (int)ExitCode.Failure;
    }

    /// <summary>
    /// ID LICENSE SN TITLE BUILD [OWNER [ORG [COUNT [DATE]]]] installs a standalone licence once its key
    /// is valid; ID BUILD [ZOO] installs a network licence served by a Zoo server.
    /// </summary>
    public static int InstallLicense(string[] args)
    {
      Guid productId;
      LicenseBuildType buildType;
      if (args.Length < 2 || !Guid.TryParse(args[0], out productId))
        return Fail("Expected a product id GUID; see /help install");
      var license = new ZooLicense { Header = { ProductId = productId } };
      // Two or three arguments mean a network license. Four arguments fall into the standalone
      // branch and fail there because BUILD is missing.
      if (args.Length <= 3)
      {
        if (!Enum.TryParse(args[1], true, out buildType))
          return Fail("Invalid build type: " + args[1]);
        license.NodeType = LicenseNodeType.Network;
        // Without a ZOO argument, the server is stored as null.
        license.Data.ZooServer = args.Length == 3 ? args[2] : null;
      }
      else
      {
        if (args.Length < 5 || !Enum.TryParse(args[4], true, out buildType))
          return Fail("Expected ID LICENSE SN TITLE BUILD; see /help install");
        license.Header.ProductTitle = args[3];
        license.Data.ProductLicense = args[1];
        license.Data.SerialNumber = args[2];
        license.Data.RegisteredOwner = args.Length > 5 ? args[5] : null;
        license.Data.RegisteredOrganization = args.Length > 6 ? args[6] : null;
        // COUNT defaults to 1 and the expiry to none. With seven arguments, for example, the count
        // is 1 and DateToExpire stays null.
        int count = 1;
        DateTime date = default(DateTime);
        // && binds tighter than ||, so each value is parsed only when its argument is present. A
        // failed parse stops the install.
        if (args.Length > 7 && !int.TryParse(args[7], NumberStyles.Integer, CultureInfo.InvariantCulture, out count)
          || args.Length > 8 && !DateTime.TryParse(args[8], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out date))
          return Fail("Expected ID LICENSE SN TITLE BUILD [OWNER [ORG [COUNT [DATE]]]]; see /help install");
        license.Data.LicenseCount = count;
        // Date is used only when DATE was given; otherwise DateToExpire keeps its null default.
        if (args.Length > 8)
          license.Data.DateToExpire = date;
        try
        {
          // The key is checked after the fields are filled but before the write, so an invalid key
          // or a BadLicenseException leaves no file behind.
          if (!new TelteRa.License.License { LicenseString = args[1] }.Key.IsValid())
            return Fail("The license key is not valid: " + args[1]);
        }
        catch (BadLicenseException e)
        {
          return Fail(e.Message);
        }
      }
      // Both branches have set buildType by this point.
      license.Header.BuildType = buildType;
      // On a write failure the message names the path that FilePath chose from the license's
      // state.
      return license.Write() ? (int)ExitCode.Success : Fail("Unable to write " + license.FilePath);
    }

    static int Fail(string message)
    {
      // Messages go to standard output, not standard error.
      Console.WriteLine(message);
      return (int)ExitCode.Failure;
    }
  }
}
