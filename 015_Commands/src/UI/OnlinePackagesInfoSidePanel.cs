/*
 * Shows the details of one package and installs a chosen version of it. The package is a
 * PackageInfo set as the panel's DataContext, and child controls inherit it. The labels read from
 * it through one-way bindings. Picking an entry in the version dropdown writes SelectedVersion
 * back to the package through an event handler. The install button passes that version to
 * YakClient, shows progress and errors in Progresslabel, and marks a restart as needed when the
 * install succeeds.
 */
using System;
using Eto;
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using Rhino.UI.Controls;
using Yak;

namespace Commands.UI
{
    internal class OnlinePackagesInfoSidePanel : Panel
    {
        // DataContext = PackageInfo
        public OnlinePackagesInfoSidePanel()
        {
            // Showing a different package clears the progress text, so a message from an earlier
            // install does not stay on screen.
            DataContextChanged += PackagesInfoSidePanel_DataContextChanged;

            var namelabel = new Label();
            namelabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Name, DualBindingMode.OneWay);

            var authorlabel = new Label();
            authorlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Authors, DualBindingMode.OneWay);

            var urllabel = new Label();
            urllabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Url, DualBindingMode.OneWay);

            var versionlabel = new Label();
            versionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Version, DualBindingMode.OneWay);

            var versiondropdown = new DropDown() { };
            versiondropdown.BindDataContext(c => c.DataStore, (PackageInfo m) => m.Versions, DualBindingMode.OneWay);
            // With Eto's overload, the two zeros are the default control and context values for
            // this binding, so the dropdown falls back to index 0 when no value is available.
            versiondropdown.BindDataContext(c => c.SelectedIndex, (PackageInfo m) => m.DropDownIndex, DualBindingMode.OneWay,0,0);

            // The SelectedIndex binding only reads from the model, so a new pick reaches the
            // PackageInfo only through this handler.
            versiondropdown.SelectedIndexChanged += Versiondropdown_SelectedIndexChanged;
           
            var descriptionlabel = new TextArea() { Wrap = true, ReadOnly = true };
            descriptionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Description, DualBindingMode.OneWay);

            var installedversionlabel = new Label();
            installedversionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.InstalledVersion, DualBindingMode.OneWay);
            // Text and colour are both bound, so the installed version is tinted with
            // VersionUpdateColor.
            installedversionlabel.BindDataContext(c => c.TextColor, (PackageInfo m) => m.VersionUpdateColor, DualBindingMode.OneWay);

            Progresslabel = new Label();

            // Progress<T> captures the synchronization context that is current when it is created,
            // here the constructor's, so reports from the async install are posted back to it
            // before the label is updated.
            var progress_handler = new Progress<string>(value => 
            {
                Progresslabel.Text = value;
            });

            var restart_required = new Label
            {
                Text = Localization.LocalizeString("Application Restart Required", 290),
                TextColor = Color.FromArgb(200, 0, 0, 255)
            };

            // This binding sets the label's first visibility; the install handler also shows the
            // label directly when an install succeeds.
            restart_required.BindDataContext(c => c.Visible, (PackageInfo m) => m.RestartRequired, DualBindingMode.OneWay);

            var installbutton = new Button { Text = Localization.LocalizeString("Install", 1496) };                      
            installbutton.Click += async (sender, e) => {

                // The button inherits the panel's DataContext; when no package is set, the click
                // does nothing.
                if (!(((sender as Button)?.DataContext) is PackageInfo pi))
                    return;
                
                var client = new YakClient();
                try
                {
                    // Installs the version picked in the dropdown, not necessarily the one shown
                    // in the Version label.
                    await client.Install(pi.Name, pi.SelectedVersion, progress_handler);
                }
                catch (Exception ex)
                {
                    // On failure the message replaces the progress text, and the early return
                    // leaves the restart flag and label unchanged.
                    Progresslabel.Text = ex.Message;
                    return;
                }

                // The flag is set on the model as well as on the label, so binding this package
                // again later still shows the restart notice.
                pi.RestartRequired = true;
                restart_required.Visible = true;                 
            };

            // From top to bottom: name and author, version picker and installed version, a
            // divider, the description (the only row that grows in height), then progress text,
            // the restart notice and the install button.
            var table = new TableLayout
            {
                Rows = 
                {
                    new TableRow
                    (
                        new TableCell(new TableLayout() {
                                Padding = new Padding(4),
                                Spacing = new Size(6, 6),
                                Rows = { new TableRow(new TableCell(new Label { Text = Localization.LocalizeString("Name:",1493) }), new TableCell(namelabel)),
                                         new TableRow(new TableCell(new Label { Text = Localization.LocalizeString("Author:",1498) }), new TableCell(authorlabel))
                                }
                        })
                    ),
                    new TableRow
                    (
                        new TableCell(new TableLayout() {
                                Padding = new Padding(4),
                                Spacing = new Size(6, 6),
                                Rows = { new TableRow(new TableCell(new Label { Text = Localization.LocalizeString("Version:",1494) }), new TableCell(versiondropdown),new TableCell { ScaleWidth = true }),
                                         new TableRow(new TableCell(new Label { Text = Localization.LocalizeString("Installed: ",1495) }), new TableCell(installedversionlabel))
                                }
                        })
                    ),
                    new TableRow(new TableCell(new Divider(), true)),
                    new TableRow
                    (
                        new TableCell(new TableLayout() {
                            Rows = {
                                     new Panel() { Padding = 5, Content = new TableLayout() { Rows = { new TableRow(new TableCell(descriptionlabel)) { ScaleHeight=true } } } }
                                    }
                        })
                    ) { ScaleHeight = true },
                    new TableRow
                    (
                        new TableCell(new StackLayout {
                                Orientation = Orientation.Vertical, Padding = 5, HorizontalContentAlignment = HorizontalAlignment.Right,
                                Items = { new StackLayoutItem(Progresslabel, HorizontalAlignment.Left),
                                          new StackLayoutItem(restart_required, HorizontalAlignment.Left),
                                          new StackLayoutItem(installbutton, VerticalAlignment.Bottom, true) }
                        })
                    )
                }
            };

            Content = table; 

        }
        
        /// <summary>
        /// Shared by the progress handler, the install error path and the DataContextChanged
        /// handler, so it has to exist before any of them runs.
        /// </summary>
        Label Progresslabel { get; set; }

        private void Versiondropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is DropDown combobox))
                return;
            if (!((combobox.DataContext) is PackageInfo pi))
                return;
            // SelectedIndex is -1 when no entry is selected, and indexing Versions with it would
            // throw.
            if (combobox.SelectedIndex < 0)
                return;

            // The dropdown's DataStore is bound to Versions, so the index maps straight into that
            // list; for example, index 2 selects Versions[2].
            pi.SelectedVersion = pi.Versions[combobox.SelectedIndex];
        }

        private void PackagesInfoSidePanel_DataContextChanged(object sender, EventArgs e)
        {
            Progresslabel.Text = string.Empty;
        }
    }           
}
