/*
 * Opens a modal dialog with an Online tab and an Installed tab. Each tab has a search box, a
 * package grid and a side panel that shows the selected package. The view models, grids and search
 * boxes are static properties. They are assigned when ScrollablePanel is built and read later by
 * its key handlers. Selecting a row sets the side panel's DataContext. A key press replaces the
 * collection's filter and selects the first row.
 */
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using Rhino.UI.Forms;

namespace Commands.UI
{
    internal class PackageManagerUi
    {
        /// <summary>
        /// These are static, so every new dialog overwrites the values left by the one before.
        /// </summary>
        private static SearchBox Searchbox { get; set; } 
        private static SearchBox LocalSearchBox { get; set; } 
        private static OnlinePackagesViewModel Packagesvm { get; set; }
        private static GridView Gridview { get; set; } 
        private static GridView InstalledGridView { get; set; } 
        private static InstalledPackagesViewModel InstalledPackagesvm { get; set; }

        public PackageManagerUi()
        {
            var dialog = new CommandDialog { MinimumSize = new Size(640, 480), Size = new Size(640, 480) };
            dialog.Content = new ScrollablePanel();
            // ShowModal blocks, so this constructor returns only after the dialog is closed.
            dialog.ShowModal();
        }

        private sealed class ScrollablePanel : Scrollable
        {
            public ScrollablePanel()
            {
                Border = BorderType.None;
                Width = 400;

                // The view models must exist before the tables below use them as DataContext,
                // because the grids bind their DataStore through it.
                Packagesvm = new OnlinePackagesViewModel();
                InstalledPackagesvm = new InstalledPackagesViewModel();
                
                var infopanel = new OnlinePackagesInfoSidePanel();
                var localinfopanel = new InstalledPackagesInfoSidePanel();

                Gridview = new PackagesGrid();
                Gridview.SelectionChanged += (sender, args) =>
                {
                    // The cast with 'as' yields null when nothing is selected, which clears the
                    // side panel.
                    infopanel.DataContext = Gridview.SelectedItem as PackageInfo;
                };

                InstalledGridView = new LocalPackagesGrid();
                InstalledGridView.SelectionChanged += (sender, args) =>
                {
                    localinfopanel.DataContext = InstalledGridView.SelectedItem as PackageInfo;
                };

                var serverdropdown = new DropDown();

                Searchbox = new SearchBox();
                Searchbox.KeyDown += Searchbox_KeyDown;

                LocalSearchBox = new SearchBox();
                LocalSearchBox.KeyDown += LocalSearchBox_KeyDown;

                // Loaded from a resource embedded in this assembly by its manifest name; the same
                // icon is placed in both tabs.
                var icon = Eto.Drawing.Icon.FromResource(@"Commands.Resources.filter.png", GetType().Assembly);

                if(Packagesvm.Packages.Any())
                {
                    // Selecting the first row raises SelectionChanged, so the online side panel
                    // shows that package at once.
                    Gridview.SelectRow(0);
                }

                serverdropdown.Items.Add("Rhino Package Server");
                serverdropdown.Items.Add("Local Server");
                serverdropdown.SelectedIndex = 0;

                // PackagesGrid inherits this DataContext and binds its DataStore to the online
                // Packages collection.
                var remoteTable = new TableLayout()
                {
                    DataContext = Packagesvm,
                    Padding = 10,
                    Spacing = new Size(6,6),                                            
                    Rows = {                       
                        new TableLayout(){
                            Padding = Padding.Empty,
                            Spacing = new Size(5, 5),
                            Rows = { 
                                new TableRow(                                    
                                    new TableCell(serverdropdown), 
                                    new TableCell(Searchbox, scaleWidth:true),
                                    new TableCell(icon)
                                  )}},

                        new TableLayout()
                        {
                            Spacing = new Size(6,6),
                            Rows = { new TableRow(Gridview, infopanel){ ScaleHeight = true } }
                        },         
                    }
                };

                // LocalPackagesGrid inherits this DataContext and binds its DataStore to the
                // installed Packages collection.
                var localTable = new TableLayout()
                {
                    DataContext = InstalledPackagesvm,
                    Padding = 10,
                    Spacing = new Size(6, 6),
                    Rows = {                       
                        new TableLayout(){
                            Padding = Padding.Empty,
                            Spacing = new Size(5, 5),
                            Rows = 
                            { 
                                new TableRow(
                                    new TableCell(LocalSearchBox, scaleWidth: true),
                                    new TableCell(icon)
                                )
                            }
                        },

                        new TableLayout()
                        {
                            Spacing = new Size(6,6),
                            Rows = { new TableRow(InstalledGridView, localinfopanel){ ScaleHeight = true } }
                        },         
                    }
                };

                // Each tab page also carries its view model as DataContext, matching the table it
                // holds.
                var table = new TabControl()
                {
                    Pages =
                    {
                        new TabPage(remoteTable){ DataContext = Packagesvm, Text = Localization.LocalizeString("Online", 1491)},
                        new TabPage(localTable){ DataContext = InstalledPackagesvm, Text = Localization.LocalizeString("Installed", 1492)}
                    }
                };

                Content = table;
            }

            private void LocalSearchBox_KeyDown(object sender, KeyEventArgs e)
            {
                // Both the search text and the package name are lowercased, so the match ignores
                // case. The filter is reassigned on every key press, before the new character may be
                // in Text.
                InstalledPackagesvm.Packages.Filter = filter => filter.Name.ToLowerInvariant().Contains(LocalSearchBox.Text.ToLowerInvariant());

                if (InstalledPackagesvm.Packages.Any())
                {
                    // Selecting the first row keeps the installed side panel showing a package
                    // after the filter changes.
                    InstalledGridView.SelectRow(0);
                }
            }

            private void Searchbox_KeyDown(object sender, KeyEventArgs e)
            {
                // Same filtering rule as the installed tab: the lowercased query is matched
                // against the lowercased name.
                Packagesvm.Packages.Filter = filter => filter.Name.ToLowerInvariant().Contains(Searchbox.Text.ToLowerInvariant());

                if (Packagesvm.Packages.Any())
                {
                    // As on the installed tab, the first row is selected so the online side panel
                    // is refilled.
                    Gridview.SelectRow(0);
                }
            }


        }
    }
}
