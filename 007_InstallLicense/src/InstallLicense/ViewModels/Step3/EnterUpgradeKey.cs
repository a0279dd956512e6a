/*
 * Asks for a license key from an earlier version to show that the key being validated may be used
 * as an upgrade. OnNextButtonClicked parses Data.CdKey and the typed key, then asks the new key
 * whether it can upgrade from the old one; on any failure it shows an error and clears the box.
 * When the key being validated is a Mac Rhino 5 upgrade, the title, layout and refusal message
 * change, and a link to a key lookup page appears. GetMainContent stores the text box in a field
 * that the failure path clears, so it must run before Next is handled.
 */
using Eto.Forms;
using Rhino.UI;
using TelteRa.License;
using Eto.Drawing;
using System;

namespace InstallLicense.ViewModels.Step3
{
    public class EnterUpgradeKey : BaseValidationStep
    {
        public EnterUpgradeKey(ValidateData data) : base(data)
        {
            if (IsMacRhinoPromoLicense)
            {
                Title = Localization.LocalizeString("Promotion Eligibility", 149);
            }
            else
            {
                Title = Localization.LocalizeString("Enter Previous Version CD-Key", 148);
            }
            NextButtonText = DefaultNextButtonText;
        }

        /// <summary>
        /// True only when all three hold: product RhinoMac, version 5.0, and the upgrade flag set.
        /// </summary>
        bool IsMacRhinoPromoLicense
        {
            get
            {
                // This shouldn't really be hard-coded here. We need either Rhino007 with a
                // specific decoding, or we need to pre-validate the key and have the new
                // key in app info.
                if (Data.License.Key.Product == Product.RhinoMac &&
                    Data.License.Key.Version == 5.0 &&
                    Data.License.Key.Upgrade)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool OnNextButtonClicked()
        {
            // The text the user typed, written here through the text box binding.
            string previous_key = Registration.UpgradeCDKey;
            // NOTE: The UI code should really not know about Key.CanUpgradeFromKey()
            string error = null;
            Key newKey = null;
            // The key being validated is parsed first. If it is bad, the message names it and the
            // typed key is never parsed.
            try
            {
                newKey = new Key(Data.CdKey);
            }
            catch (BadKeyException)
            {
                error = String.Format(Localization.LocalizeString("The license key you are validating ({0}) is not valid.", 430), Data.CdKey);
            }
            Key previousKey = null;
            // Reached only when the key being validated parsed.
            if (error == null)
            {
                try
                {
                    previousKey = new Key(previous_key);
                }
                catch (BadKeyException)
                {
                    error = String.Format(Localization.LocalizeString("The license key you entered ({0}) is not valid.", 431), previous_key);
                }
            }
            if (error == null)
            {
                // This is the only path that returns true; every other path reaches the message
                // box below with error set.
                if (newKey.CanUpgradeFromKey(previousKey))
                {
                    return true;
                }
                // Each key is described as its product, version and edition joined by spaces, for
                // use in the message.
                string previousKernel = string.Format("{0} {1} {2}", previousKey.Product, previousKey.Version, previousKey.EditionString);
                string newKernel = string.Format("{0} {1} {2}", newKey.Product, newKey.Version, newKey.EditionString);
                // Promo licenses get an eligibility message naming only the previous key; others
                // get a message naming both keys.
                if (IsMacRhinoPromoLicense)
                {
                    // For Mac 2.0 Promo
                    error = String.Format(Localization.LocalizeString("{0} licenses are not eligible for this promotion.", 432), previousKernel);
                }
                else 
                {
                    error = String.Format(Localization.LocalizeString("{0} licenses cannot be upgraded to {1}", 99), previousKernel, newKernel);
                }
            }
            MessageBox.Show(Application.Instance.MainForm, error, MessageBoxType.Error);
            // Clearing the box lets the user enter another key without first deleting the rejected
            // one.
            m_upgrade_key_textbox.Text = "";
            return false;
        }

        /// <summary>
        /// Set by GetMainContent and read by the failure path in OnNextButtonClicked.
        /// </summary>
        TextBox m_upgrade_key_textbox;
        public override Control GetMainContent()
        {
            var upgrade_key_textbox = new TextBox { Size = new Size(280, -1)};
            upgrade_key_textbox.TextBinding.BindDataContext((EnterUpgradeKey r) => r.Registration.UpgradeCDKey, (r, val) => r.Registration.UpgradeCDKey = val);
            upgrade_key_textbox.Focus();
            m_upgrade_key_textbox = upgrade_key_textbox;

            // The promo layout has an explanation, a spacer, a bold label, the key box and a link
            // to the lookup page; the plain layout below has no link.
            if (IsMacRhinoPromoLicense)
            {
                var lookup_license_key_button = new LinkButton { Text = Localization.LocalizeString("Find my Rhino 5 for Windows license key", 433) };
                lookup_license_key_button.Click += onLicenseLookupClicked;
                var windows_key_label = Localization.LocalizeString("Rhino 5 for Windows License Key:", 434);
                var window_key_label = new Label
                {
                    Text = windows_key_label,
                    Font = new Eto.Drawing.Font(Eto.Drawing.SystemFont.Bold)
                };
                return new StackLayout
                {
                    Orientation = Orientation.Vertical,
                    Spacing = 6,
                    Items =
                    {
                        Localization.LocalizeString("Your license key was purchased at a promotional price. To be eligible for this promotion, enter your Rhino 5 for Windows license key.", 435),
                        new StackLayoutItem(new Panel { Width=10, Height = 12 }),
                        new StackLayoutItem( window_key_label ),
                        new StackLayoutItem( upgrade_key_textbox ),
                        new StackLayoutItem( lookup_license_key_button )
                    }
                };
            }

            var upgrade_stem = Localization.LocalizeString("Enter a license key from a previous version of Rhino to prove upgrade eligibility:", 421);
            var license_key_string = Localization.LocalizeString("License key:", 422);
            var upgrade_label = new Label
            {
                Text = license_key_string,
                Font = new Eto.Drawing.Font(Eto.Drawing.SystemFont.Bold)
            };
            return new StackLayout
            {
                Orientation = Orientation.Vertical,
                Spacing = 6,
                Items =
                {
                    upgrade_stem,
                    new StackLayoutItem(new Panel { Width=10, Height = 12 }),
                    new StackLayoutItem( upgrade_label ),
                    new StackLayoutItem( upgrade_key_textbox )
                }
            };
        }

        /// <summary>
        /// Opens the lookup page through the operating system's handler for the URL.
        /// </summary>
        private void onLicenseLookupClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.licensing.example/license/find");
        }

        public override BaseValidationStep GetNextStep()
        {
            // After an accepted key, the user goes on to the registration pages.
            return new Registration1(Data);
        }
    }
}
