/*
 * Turns the installer's command-line arguments into license state for a validation wizard. A cdkey
 * option gives the license text directly, and the result is not written to disk. Otherwise the
 * first argument must be a product GUID, and the license text comes from a transport option or
 * from that product's license file. The constructor can set ExitCode and return early for a key
 * with no transport format, a network license, or a reminder deferred to today. GetInitialStep
 * chooses the first wizard page from this state, and SaveValidationCode installs a code and writes
 * it back to the license file if needed.
 */
using InstallLicense.Model;
using InstallLicense.View;
using InstallLicense.ViewModels;
using InstallLicense.ViewModels.ManualValidation;
using InstallLicense.ViewModels.Step1;
using InstallLicense.ViewModels.Step2;
using TelteRa.License;
using Rhino.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using ZooCommon;
using Product = InstallLicense.Model.Product;

namespace InstallLicense
{
  public class ValidateData
  {
    Registration registration;
    DbContext context;

    public string TransportFormat { get; private set; }
    /// <summary>
    /// Recomputed from CdKey on every access, so it follows the key parsed in the constructor.
    /// </summary>
    public bool RequireUpgradeKey { get { return LicenseUtil.GetKeyUpgrade(CdKey); } }
    public bool StartOnSecondPage { get; private set; }
    public String CdKey { get; private set; }
    public TelteRa.License.License License { get; private set; }
    public Product Product { get; private set; }

    public String ValidatedTransportFormat { get; set; }
    public int GracePeriodDaysLeft { get; private set; }
    public bool SaveLicenseToFile { get; set; }
    public string InitialErrorMessage { get; set; }
    public bool SkipRegistration { get; set; }
    public bool CalledFromZoo { get; set; }
    public Registration Registration
    {
      get
      {
        // Created on first access and reused afterwards, so every caller sees the same
        // Registration.
        return registration ?? (registration = new Registration());
      }
    }

    public ValidationStatus? ExitCode { get; set; }
    public uint Locale { get; set; }
    public IValidationWizardController Controller { get; set; }
    public IWebProxy Proxy { get; set; }
    public DbContext DbContext
    {
      get { return context ?? (context = new DbContext()); }
    }

    public string ValidationServer { get; set; }

    public string PingUrl
    {
      // Plain concatenation: a ValidationServer value of "S" gives "S/ping", and a null server
      // gives just "/ping".
      get { return ValidationServer + "/ping"; }
    }

    public string ValidationUrl
    {
      get { return ValidationServer + "/license/validate"; }
    }

    public string ValidationCode { get; set; }

    public ValidateData(List<string> args)
    {
      foreach (var s in args)
        Util.DebugLine("Argument: {0}", s);
      // Default locale id, kept when no locale option is supplied.
      int dwLocaleId = 1033;
      var options = Util.GetOptions(args);
      Util.DebugLine("InstallLicense");
      String errorMessage = null;
      var productId = Guid.Empty;

      if (options.ContainsKey("cdkey"))
      {
        Util.DebugLine("options contains 'cdkey'");
        SaveLicenseToFile = false;
        var cdkey = options["cdkey"];
        Util.DebugLine("Calling LicenseUtil.GetKeyTransportFormat(cdkey)\r\n");
        TransportFormat = LicenseUtil.GetKeyTransportFormat(cdkey);
        var product_name = LicenseUtil.GetKeyProductName(cdkey);
        // The product is matched on its Command name, ignoring case. With no match, productId
        // stays Guid.Empty, so Product later falls back to the unknown-product placeholder.
        var produt = DbContext.Products.FirstOrDefault(r => String.Equals(product_name, r.Command, StringComparison.OrdinalIgnoreCase));
        if (produt != null)
          productId = produt.Id;
        Util.DebugLine("sTransportFormat: {0}", TransportFormat);
        // Without a transport format there is nothing to validate. The constructor sets an exit
        // code and returns, leaving License, CdKey and Product unset.
        if (string.IsNullOrEmpty(TransportFormat))
        {
          ExitCode = ValidationStatus.InvalidLicense;
          return;
        }
      }
      else
      {
        Util.DebugLine("options NOT contains 'cdkey'\r\n");
        SaveLicenseToFile = true;
        // Requires at least one argument; an empty list throws here.
        var s = args[0];
        if (!Guid.TryParse(s, out productId))
        {
          Util.DebugLine("Invalid Produt ID: " + s);
          // The bad id is not fatal here; it is passed on through InitialErrorMessage so the
          // wizard opens on an error page.
          errorMessage = "Invalid product ID: " + s;
        }
        else
        {
          if (options.ContainsKey("transport"))
          {
            Util.DebugLine("Setting transport format: {0}", s);
            TransportFormat = options["transport"];
          }
          else
          {
            Util.DebugLine("Constructing license object");
            var zooLicense = new ZooLicense { Header = { ProductId = productId } };
            // A failed read records an error but still falls through to the network check and
            // reads ProductLicense.
            if (!zooLicense.Read())
            {
              Util.DebugLine("Unable to read license file for product.");
              errorMessage = "Unable to read license file for product " + s;
            }
            // Network licenses need no per-machine validation, so the wizard is skipped with
            // Success.
            if (zooLicense.IsNetwork())
            {
              Util.DebugLine("License IsNetwork()==True; returning Success.");
              ExitCode = ValidationStatus.Success;
              return;
            }
            TransportFormat = zooLicense.Data.ProductLicense;
          }
          Util.DebugLine("sTransportFormat: {0}", TransportFormat);
        }
      }

      StartOnSecondPage = options.ContainsKey("/elevated");

      if (options.ContainsKey("locale"))
      {
        try
        {
          // A numeric value is used as a locale id directly; anything else is treated as a culture
          // name, and an unknown name throws into the catch below.
          if (Int32.TryParse(options["locale"], out dwLocaleId))
          {
            Util.DebugLine("locale: {0}", dwLocaleId);
            Localization.SetLanguageId(dwLocaleId);
          }
          else
          {
            Util.DebugLine("locale: {0}", options["locale"]);
            var ci = new CultureInfo(options["locale"]);
            Localization.SetLanguageId(ci.LCID);
          }
        }
        catch
        {
          Util.DebugLine("Exception: running in English\r\n");
        }
      }

      var dbgString = new StringBuilder();
      dbgString.Append("sTransportFormat: ").Append(TransportFormat).Append("\r\n");
      dbgString.Append("Time Zone: ").Append(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now)).Append("\r\n");
      dbgString.Append("Now: ").Append(DateTime.Now).Append("\r\n");
      Util.DebugLine(dbgString.ToString());

      string remindAfter = Settings.GetSetting("RemindAfter");
      string today = DateTime.Now.ToString("yyyy-MM-dd");
      // Only an exact match with today's yyyy-MM-dd string defers; a RemindAfter in the past or
      // future lets validation go ahead.
      if (today == remindAfter)
      {
        Util.DebugLine("Deferring for another day");
        ExitCode = ValidationStatus.Success;
        return;
      }

      if (options.ContainsKey("/zoo"))
      {
        CalledFromZoo = true;
      }

      if (!String.IsNullOrWhiteSpace(errorMessage))
        InitialErrorMessage = errorMessage;

      Locale = (uint)dwLocaleId;
      License = new TelteRa.License.License();
      try
      {
        License.LicenseString = TransportFormat;
        // A negative result, such as -3 for an already expired activation, is clamped to 0.
        GracePeriodDaysLeft = Math.Max(LicenseUtil.GetDaysUntilActivationExpiration(TransportFormat), 0);
        Product = DbContext.Products.FirstOrDefault(r => r.Id == productId) ?? new Product { Name = "<UNKNOWN PRODUCT>" };
        CdKey = LicenseUtil.GetKeyFromTransportFormat(TransportFormat);
        // An already validated license needs no new code, so its text counts as the validated
        // form.
        if (License.HasBeenValidated)
        {
          ValidatedTransportFormat = TransportFormat;
        }
      }
      catch (BadLicenseException)
      {
      }
    }

    /// <summary>
    /// Passes the current validated text by reference, so LicenseUtil can replace it, then stores
    /// whatever comes back.
    /// </summary>
    public ValidationStatus SaveValidationCode(string validationCode)
    {
      var validatedTransportFormat = ValidatedTransportFormat;
      var status = LicenseUtil.InstallValidationCode(TransportFormat, validationCode, ref validatedTransportFormat);
      ValidatedTransportFormat = validatedTransportFormat;
      if (!SaveLicenseToFile)
        return status;
      var z = new ZooLicense { Header = { ProductId = Product.Id } };
      // The file is read before the status is checked, so an unreadable file reports
      // InvalidHashfile even when the code itself was rejected.
      if (!z.Read())
        return ValidationStatus.InvalidHashfile;
      // The file is rewritten only after a successful install; a failed status is returned and the
      // file is left untouched.
      if (ValidationStatus.Success == status)
      {
        z.Data.ProductLicense = ValidatedTransportFormat;
        if (!z.Write())
          return ValidationStatus.RegisterFailed;
      }
      return status;
    }

    /// <summary>
    /// Checks run in priority order: startup error, already validated, missing key, manual
    /// validation in progress, elevated restart, and otherwise the welcome page.
    /// </summary>
    public BaseValidationStep GetInitialStep()
    {
      if (!String.IsNullOrWhiteSpace(InitialErrorMessage))
        return new ErrorStep(this, InitialErrorMessage, null, 0, ErrorStep.DefaultSupportContact);
      if (License.HasBeenValidated)
        return new CompleteStep(this);
      if (string.IsNullOrEmpty(CdKey))
        return new ErrorStep(this, "License validation initiated with empty CD-Key", null, 0, ErrorStep.DefaultSupportContact);
      if (!String.IsNullOrWhiteSpace(Settings.GetSetting("ManualValidationInProgress")))
      {
        // Controller must already be set. ValidateManually is pushed so that going back from the
        // code entry page returns to the manual instructions.
        Controller.Push(new ValidateManually(this));
        return new EnterValidationCode(this);
      }
      if (StartOnSecondPage)
        return new ConnectToServer(this);
      return new Welcome(this);
    }
  }
}
