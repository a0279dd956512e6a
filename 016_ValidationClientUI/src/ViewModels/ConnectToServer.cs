/*
 * Probes the network when shown and moves the wizard to a page chosen by what answered. HitServers
 * sends HEAD requests at once through one client to the licensing API over HTTPS and HTTP and to
 * two public sites. It reduces the results to a server base URL, the marker "online", or null.
 * OnShown maps these to registration, ValidationServerDown or ServerNotFoundStep.
 */
using Eto.Forms;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ValidationClient.UI.Models;

namespace ValidationClient.UI.ViewModels
{
  class ConnectToServer : BaseValidationStep
  {
    public ConnectToServer(LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = Rhino.UI.Localization.LocalizeString("Connecting to Validation Server", 27);
      Text = Rhino.UI.Localization.LocalizeString("Please wait...", 28);
      // Clears the marker that LicenseUiModel.GetInitialStep checks to reopen an unfinished manual
      // validation at EnterValidationCode.
      Settings.DeleteSetting("ManualValidationInProgress");
    }

    /// <summary>
    /// Helper function to see if the url supplied can be validated with a HEAD request
    /// </summary>
    async Task<bool> IsServerReachable(string url, HttpClient client)
    {
      // Any exception, including a client timeout, counts as unreachable; only a 200 response
      // counts as reachable.
      try
      {
        var request = new HttpRequestMessage(HttpMethod.Head, url);
        var response = await client.SendAsync(request);
        if (response.StatusCode == HttpStatusCode.OK)
        {
          return true;
        }
        return false;
      }
      catch
      {
        return false;
      }
    }

    async Task<string> HitServers()
    {
      using (var client = TelteRa.Network.Proxy.CreateHttpClient())
      {
        // Ten seconds applies to each request, and because all four are started before any is
        // awaited, the whole probe takes at most about that long.
        client.Timeout = new System.TimeSpan(0, 0, 10);
        var google_task = IsServerReachable("http://www.google.com", client);
        var baidu_ping = IsServerReachable("http://www.baidu.com", client);
        // The "ValidationServer" setting points the licensing API elsewhere, e.g. at this machine.
        var api = Settings.GetSetting("ValidationServer") ?? "https://api.licensing.example";
        var api_https_ping = IsServerReachable(api + "/ping", client);
        var api_http_ping = IsServerReachable("http://api.licensing.example/ping", client);
        bool google_available = await google_task, baidu_available = await baidu_ping;
        bool api_https_available = await api_https_ping, api_http_available = await api_http_ping;

        // The order sets priority: the configured API wins over the fixed HTTP address. A public
        // site answering while both API checks fail yields "online", which OnShown treats as the
        // validation server being down.
        if (api_https_available)
          return api;
        if (api_http_available)
          return "http://api.licensing.example";
        if (google_available)
          return "online";
        if (baidu_available)
          return "online";
        return null;
      }
    }

    public override async void OnShown()
    {
      string server = await HitServers();
      if (string.IsNullOrEmpty(server))
      {
        Controller.Push(new ServerNotFoundStep(UiModel));
        return;
      }

      if (server == "online")
      {
        Controller.Push(new ValidationServerDown(UiModel));
        return;
      }

      UiModel.ValidationServer = server;
      // Without a saved e-mail address it is asked for before the registration pages.
      if (string.IsNullOrWhiteSpace(UiModel.Registration.EmailAddress))
        Controller.Push(new EnterEmail(UiModel) { NextStep = new Registration1(UiModel) });
      else
        Controller.Push(new Registration1(UiModel));
    }

    public override Control GetMainContent()
    {
      return new TableLayout(
        new TableRow(
          new Label
          {
            Text = Text
          })
        , null
        , new TableRow(
          new ProgressBar { Indeterminate = true })
      );
    }

    public override BaseValidationStep GetNextStep()
    {
      return new Registration1(UiModel);
    }
  }
}
