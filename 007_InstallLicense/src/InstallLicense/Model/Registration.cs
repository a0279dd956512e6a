/*
 * Holds a user's registration details, loads and stores them as registry strings through Util, and
 * turns them into a URL-encoded form body for key validation. The constructor calls Load, so a new
 * instance starts from whatever was stored. Product and discipline ids are kept as integer lists
 * and stored as comma-joined text. Save writes current values back. GetPostData reads them without
 * changing anything.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using Rhino;
using TelteRa.License;

namespace InstallLicense.Model
{
    public class Registration
    {
        /// <summary>
        /// Only getters expose these lists. SetProduct and SetDiscipline add an id only when it is
        /// absent, so ids added through them never repeat.
        /// </summary>
        List<int> disciplineIds = new List<int> ();
        List<int> productIds = new List<int> ();
        public Registration() {
            Load();
        }
        public string Name { get; set; }
        public string PhoneticName { get; set; }
        public string Organization { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip2 { get; set; }
        public string Zip { get; set; }
        public int CountryId { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public List<int> DisciplineIds {
            get {
                return this.disciplineIds;
            }
        }
        public int ProfessionId { get; set; }
        public List<int> ProductIds {
            get {
                return this.productIds;
            }
        }
        public string EmailAddress { get; set; }
        public string ConfirmEmailAddress { get; set; }

        public string UpgradeCDKey { get; set; }

        /// <summary>
        /// Lists are added to, not cleared, so a second Load keeps ids already present. Text fields
        /// take whatever the registry helper returns.
        /// </summary>
        public void Load() {

            Name = Util.GetRegistryString ("name");
            EmailAddress = Util.GetRegistryString ("email");
            Organization = Util.GetRegistryString ("company");
            Address1 = Util.GetRegistryString ("address1");
            Address2 = Util.GetRegistryString ("address2");
            City = Util.GetRegistryString ("city");
            Zip = Util.GetRegistryString ("zip");
            Zip2 = Util.GetRegistryString ("zip2");
            State = Util.GetRegistryString ("state");
            Phone = Util.GetRegistryString ("phone");
            Fax = Util.GetRegistryString ("fax");

            var cts = Util.GetRegistryString ("country");
            var idval = 0;
            // A missing or non-numeric value leaves CountryId unchanged, which is 0 on a fresh
            // instance.
            if (int.TryParse (cts, out idval))
                CountryId = idval;

            // Going through SetProduct collapses stored repeats: "3,3,5" gives [3, 5].
            foreach (var pid in GetRegistryIntArray ("products"))
                SetProduct (pid, true);

            foreach (var did in GetRegistryIntArray ("disciplines"))
                SetDiscipline (did, true);

            var pcts = Util.GetRegistryString ("profession");
            idval = 0;
            if (int.TryParse (pcts, out idval))
                ProfessionId = idval;
        }

        /// <summary>
        /// Splits on commas and skips parts that are not integers. "1,x,3" gives [1, 3], and blank
        /// or whitespace text gives an empty list.
        /// </summary>
        IEnumerable<int> GetRegistryIntArray(string name) {
            var res = new List<int> ();
            var s = Util.GetRegistryString (name);
            if (string.IsNullOrWhiteSpace(s))
                return res;
            try {
                foreach (var idstr in s.Split (',')) {
                    var idval = 0;
                    if (int.TryParse (idstr, out idval))
                        res.Add (idval);
                }
            } catch (Exception) {

            }
            return res;
        }


        /// <summary>
        /// Every field except email is written even when null or empty, overwriting the stored
        /// value.
        /// </summary>
        public void Save() {
            Util.SetRegistryString ("name", Name);
            // A blank address is not saved, so a previously stored email survives.
            if (!string.IsNullOrWhiteSpace(EmailAddress))
                Util.SetRegistryString ("email", EmailAddress);
            Util.SetRegistryString ("company", Organization);
            Util.SetRegistryString ("address1", Address1);
            Util.SetRegistryString ("address2", Address2);
            Util.SetRegistryString ("city", City);
            Util.SetRegistryString ("zip", Zip);
            Util.SetRegistryString ("zip2", Zip2);
            Util.SetRegistryString ("state", State);
            Util.SetRegistryString ("phone", Phone);
            Util.SetRegistryString ("fax", Fax);
            Util.SetRegistryString ("country", string.Format("{0}", CountryId));
            // Written in the same comma-joined form that GetRegistryIntArray reads back, such as
            // "2,7".
            Util.SetRegistryString ("products", string.Join (",", ProductIds));
            Util.SetRegistryString ("disciplines", string.Join (",", DisciplineIds));
            Util.SetRegistryString ("profession", ProfessionId.ToString());
        }

        /// <summary>
        /// Passing true adds the id if missing and passing false removes it if present. Repeated
        /// calls with the same value change nothing.
        /// </summary>
        public void SetDiscipline(int id, bool val) {
            var has = DisciplineIds.Contains (id);
            if (val && !has) {
                DisciplineIds.Add (id);
            } else if (!val) {
                if (has)
                    DisciplineIds.Remove (id);
            }
        }

        public void SetProduct(int id, bool val) {
            var has = ProductIds.Contains (id);
            if (val && !has) {
                ProductIds.Add (id);
            } else if (!val) {
                if (has)
                    ProductIds.Remove (id);
            }
        }

        /// <summary>
        /// Takes the key and the called-from-zoo flag from validateData and builds the body the
        /// same way as the string overload.
        /// </summary>
        public string GetPostData(ValidateData validateData) {
            return GetPostData (validateData.CdKey, validateData.CalledFromZoo);
        }

        /// <summary>The same form body for a caller without ValidateData (016's wizard).</summary>
        public string GetPostData(string cdKey, bool calledFromZoo) {
            // Fields are collected first and filtered when the string is built, so null or empty
            // values are simply left out.
            var dict = new Dictionary<string, string> ();
            var sb = new StringBuilder ();
            dict.Add ("cdkey", cdKey);
            dict.Add ("email", EmailAddress);
            // If UpgradeCDKey fails to parse as a Key, BadKeyException is caught and
            // upgrade_from_sn is omitted.
            try {
                var upgradeKey = new Key (UpgradeCDKey);
                dict.Add ("upgrade_from_sn", upgradeKey.SerialNumber);
            } catch (BadKeyException) {

            }
            // The flag is sent only when true. There is no field at all for false.
            if (calledFromZoo) {
                dict.Add ("called_from_zoo", "1");
            }
            dict.Add ("locale", Rhino.ApplicationSettings.AppearanceSettings.LanguageIdentifier.ToString ());
            dict.Add ("name", Name);
            dict.Add ("name_pronounce", PhoneticName);
            dict.Add ("organization", Organization);
            dict.Add ("address1", Address1);
            dict.Add ("address2", Address2);
            dict.Add ("city", City);
            dict.Add ("state", State);
            // Zip "12345" with Zip2 "6789" sends "12345-6789". A blank Zip2 sends Zip alone.
            if (!string.IsNullOrWhiteSpace (Zip2)) {
                dict.Add ("zip", Zip + "-" + Zip2);
            } else {
                dict.Add ("zip", Zip);
            }
            // Invariant culture keeps digits plain whatever the user's locale is.
            dict.Add ("country", CountryId.ToString(CultureInfo.InvariantCulture));
            dict.Add ("phone", Phone);
            dict.Add ("fax", Fax);
            // "p" carries discipline ids and "s" carries product ids, each comma-joined, such as
            // "4,9".
            dict.Add ("p", string.Join (",", DisciplineIds));
            dict.Add ("profession", ProfessionId.ToString(CultureInfo.InvariantCulture));
            dict.Add ("s", string.Join (",", ProductIds));
            dict.Add ("client_version", Assembly.GetExecutingAssembly ().GetName ().Version.ToString ());
            // Pairs are joined with "&" and only values are escaped. Name "Ann Lee" becomes
            // name=Ann%20Lee, and an empty city leaves no city pair.
            foreach (var key in dict.Keys) {
                var val = dict [key];
                if (!string.IsNullOrEmpty (val)) {
                    if(sb.Length>0)
                        sb.Append("&");
                    sb.Append (key).Append ("=").Append (Uri.EscapeDataString (val));
                }
            }
            return sb.ToString ();
        }

    }
}
