/*
 * Handles usage analytics and crash reporting for the application. Properties read the user id,
 * email and usage-statistics opt-in from the current user's registry on demand and cache them in
 * static fields. RegisterEventListeners logs OS and application details once, and hooks document
 * close to upload the analytics log, but only when statistics are enabled. It hooks exception
 * reports in every case. ExceptionReporter sends each exception to Raygun through a client created
 * on first use, and falls back to the update client's logger if sending throws.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

#region Analytics

namespace Toolbars
{
  static class Analytics
  {
    /// <summary>
    /// Null means not yet read. A missing registry key stores an empty string so the lookup is not
    /// repeated.
    /// </summary>
    static string _user_email = null;


    static Guid _user_id = Guid.Empty;
    public static Guid UserId
    {
      get
      {
        // Guid.Empty marks the id as not loaded. CreateSubKey opens or creates the key, so a
        // missing or unparsable id is replaced by a new one that is written back and stays stable
        // across sessions.
        if (_user_id.Equals(Guid.Empty))
        {
          using (var subkey = Registry.CurrentUser.CreateSubKey("Software\\TelteRa"))
          {
            if (null != subkey)
            {
              var uid_string = subkey.GetValue("uid") as string;
              if (!string.IsNullOrWhiteSpace(uid_string))
                Guid.TryParse(uid_string, out _user_id);
              if (_user_id.Equals(Guid.Empty))
              {
                _user_id = Guid.NewGuid();
                subkey.SetValue("uid", _user_id.ToString());
              }
            }
          }
        }

        return _user_id;
      }
    }

    public static string UserEmail
    {
      get
      {
        if (null == _user_email)
        {
          // Unlike UserId, this does not create the key. A key that exists without an "email"
          // value leaves the field null, so the lookup runs again on the next call.
          using (var subkey = Registry.CurrentUser.OpenSubKey("Software\\TelteRa"))
          {
            if (null != subkey)
            {
              _user_email = subkey.GetValue("email") as string;
            }
            else
            {
              _user_email = "";
            }
          }
        }
        return _user_email;
      }
    }

    static string _build_date;
    static string BuildDate
    {
      get
      {
        if (string.IsNullOrEmpty(_build_date))
          _build_date = Rhino.RhinoApp.BuildDate.ToString("yyyy-MM-dd");
        return _build_date;
      }
    }

    static bool? m_usage_stats_enabled;
    internal static bool UsageStatisticsEnabled
    {
      get
      {
        // Statistics are on by default: a missing key or an empty Enabled value both count as
        // enabled.
        if (!m_usage_stats_enabled.HasValue)
        {
          using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\TelteRa\\TelteRaUpdate", false))
          {
            if (null == key)
            {
              m_usage_stats_enabled = true;
              return true;
            }
            string value = (string)key.GetValue("Enabled");
            if (string.IsNullOrEmpty(value))
            {
              m_usage_stats_enabled = true;
              return true;
            }
            // Only the first letter decides. "Yes", "true" or "1" enable statistics, and anything
            // else, such as "No" or "0", disables them.
            char c = value.ToLowerInvariant()[0];
            if ('y' == c || 't' == c || '1' == c)
              m_usage_stats_enabled = true;
            else
              m_usage_stats_enabled = false;
          }
        }
        return m_usage_stats_enabled.Value;
      }
    }

    internal static void RegisterEventListeners()
    {
      if (UsageStatisticsEnabled)
      {
        Rhino.RhinoDoc.CloseDocument += RhinoDoc_CloseDocument;
        try
        {
          var culture = new System.Globalization.CultureInfo(Rhino.UI.Controls.RuiSettings.LanguageIdentifier);
          string os_info = Environment.OSVersion.VersionString;
          if (Environment.Is64BitOperatingSystem)
            os_info += " (64-bit)";
          else
            os_info += " (32-bit)";
          TelteRaUpdateClient.Analytics.LogEvent("Rhino", "os_info", Rhino.RhinoApp.Version, os_info, Environment.Is64BitOperatingSystem ? "64" : "32", Environment.OSVersion.Version.ToString());
          TelteRaUpdateClient.Analytics.LogEvent("Rhino", "rhino_info", Rhino.RhinoApp.Version, Rhino.RhinoApp.InstallationType.ToString(), Environment.Is64BitProcess ? "64" : "32", culture.Name);
        }
        catch (Exception ex)
        {
          Rhino.Runtime.HostUtils.ExceptionReport(ex);
        }
      }
      // This is subscribed outside the opt-in check, so exceptions are reported even when usage
      // statistics are off.
      Rhino.Runtime.HostUtils.OnExceptionReport += ExceptionReporter;
    }

    /// <summary>
    /// Because the count goes up before the check, the first 100 reports are sent and the 101st and
    /// later are dropped for the rest of the process.
    /// </summary>
    private static int g_exceptions_reported = 0;
    static Mindscape.Raygun4Net.RaygunClient g_raygun_client;
    private static void ExceptionReporter(string source, Exception ex)
    {
      // Exceptions raised while a debugger is attached are not sent and do not count toward the
      // limit.
      if (System.Diagnostics.Debugger.IsAttached)
        return;

      g_exceptions_reported++;
      if (g_exceptions_reported > 100)
        return;

      try
      {
        // The client is built on the first report. It uses the email as the user, or the registry
        // id when the email is blank.
        if (null == g_raygun_client)
        {
          g_raygun_client = new Mindscape.Raygun4Net.RaygunClient("YOUR_RAYGUN_API_KEY");
          g_raygun_client.ApplicationVersion = Rhino.RhinoApp.Version.ToString();
          string user = UserEmail;
          if (string.IsNullOrWhiteSpace(user))
            user = UserId.ToString();
          if (!string.IsNullOrWhiteSpace(user))
            g_raygun_client.User = user;
        }
        g_raygun_client.Send(ex);
      }
      catch (Exception)
      {
        // if raygun fails, log the exception through the update client instead.
        Version version = new Version(1, 0, 0, 0);
        TelteRaUpdateClient.Analytics.LogException(ex, "RhinoCommon.ExceptionReport", version, source);
      }
    }

    private static void RhinoDoc_CloseDocument(object sender, Rhino.DocumentEventArgs e)
    {
      try
      {
        using (var ch = new TelteRaUpdateClient.ClientChannel())
        {
          ch.Create("localhost");
          // Gives "Rhino 6 (32-bit)" in a 32-bit process and plain "Rhino 6" otherwise.
          string track = "Rhino 6";
          if (!Environment.Is64BitProcess)
            track += " (32-bit)";
          ch.UploadAnalyticsLog(track);
        }
      }
      catch (Exception ex)
      {
        // Upload failures are reported instead of escaping the document-close event.
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
      }
    }
  }
}
#endregion
