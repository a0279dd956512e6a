/*
 * Probes the network when the page appears and picks the next wizard page from whatever answered.
 * HitServers sends HEAD requests all at once to four places: the licensing API over HTTPS (or the
 * address in the ValidationServer setting), its plain HTTP address, and two general sites. It
 * returns the licensing base URL it reached, the marker "online" when only general sites answered,
 * or null. OnShown stores a reached URL in Data.ValidationServer before moving on, so later steps
 * talk to that address.
 */
using System;
using System.Threading.Tasks;
using Eto.Forms;
using InstallLicense.ViewModels.Step3;
using Rhino.UI;
using System.Net.Http;

namespace InstallLicense.ViewModels.Step2
{
    public class ConnectToServer : BaseValidationStep
    {
        public ConnectToServer(ValidateData data)
            : base(data)
        {
            Title = Localization.LocalizeString("Connecting to Validation Server", 27);
            Text = Localization.LocalizeString("Please wait...", 28);
        }

        /// <summary>
        /// Only a 200 reply counts as reachable; any other status, a timeout or any thrown error
        /// gives false.
        /// </summary>
        async Task<bool> IsServerReachable(string url, HttpClient client)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Head, url);
                HttpResponseMessage response = await client.SendAsync(request);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    return true;
            }
            catch {}

            return false;
        }

        private async Task<string> HitServers()
        {
            HttpClient client = new HttpClient();
            client.Timeout = new TimeSpan(0, 0, 10);  // slow connections need more time, since we just want to verify connectivity

            // All four requests start before the first await, so they run side by side and the
            // wait is about as long as the slowest one, capped by the client timeout.
            var googResult = IsServerReachable("http://www.google.com", client);
            var baiduResult = IsServerReachable("http://www.baidu.com", client);
            // The "ValidationServer" setting points the licensing API elsewhere, e.g. at this machine.
            var api = Settings.GetSetting("ValidationServer") ?? "https://api.licensing.example";
            var telteraHttpsResult = IsServerReachable(api + "/ping", client);
            var telteraHttpResult = IsServerReachable("http://api.licensing.example/ping", client);

            bool goog = await googResult;
            bool baidu = await baiduResult;
            bool telteraHttps = await telteraHttpsResult;
            bool telteraHttp = await telteraHttpResult;

            // The first match wins, in this order: configured API, plain HTTP API, general sites.
            // For example, if only the general sites answer, the result is "online".
            if (telteraHttps) return api;
            if (telteraHttp) return "http://api.licensing.example";
            if (goog) return "online";
            if (baidu) return "online";

            return null;
        }

        async public override void OnShown()
        {
            var theServer = await HitServers();
            if (string.IsNullOrEmpty(theServer))
            {
                Controller.Push(new ServerNotFoundStep(Data, Data.ValidationServer));
                return;
            }
            if (theServer == "online")
            {
                Controller.Push(new ValidationServerDown(Data, Data.ValidationServer));
            }
            else
            {
                Data.ValidationServer = theServer;
                if (Data.RequireUpgradeKey)
                    Controller.Push(new EnterUpgradeKey(Data));
                else
                    Controller.Push(new Registration1(Data));
            }
        }

        public override Control GetMainContent()
        {
            return new TableLayout
            {
                Rows =
                {
                    new Label{Text = Text },
                    // empty row for vertical spacing
                    null,
                    new ProgressBar{Indeterminate = true }
                }
            };
        }

        /// <summary>
        /// OnShown pushes its own choice of page; this method returns EnterEmail.
        /// </summary>
        public override BaseValidationStep GetNextStep()
        {
            return new EnterEmail(Data);
        }
    }
}
