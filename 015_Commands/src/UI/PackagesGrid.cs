/*
 * Two grids list packages and differ only in the view model type their DataStore binds to. Each
 * grid shows one column without a header, and CustomCell draws its rows with PackageStack. Each
 * row's DataContext is one PackageInfo, which the icon, name, short description and version are
 * bound to.
 */
using System;
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;

namespace Commands.UI
{
    internal sealed class PackagesGrid : GridView
    {
        // DataContext = Packagesvm
        public PackagesGrid()
        {
            Width = 400;
            ShowHeader = false;
            AllowMultipleSelection = false;
            // The column is 395 wide inside a 400-wide grid, so the single cell almost fills the
            // grid.
            Columns.Add(new GridColumn
            {
                DataCell = CustomCell.Create<PackageStack>(),
                Width = 395
            });
            
            // The binding takes effect only once an OnlinePackagesViewModel reaches this grid as
            // its DataContext, usually from a parent layout.
            this.BindDataContext(c => c.DataStore, (OnlinePackagesViewModel m) => m.Packages, DualBindingMode.OneWay);    
        }
    }

    internal sealed class LocalPackagesGrid : GridView
    {
        // DataContext = InstalledPackagesvm
        public LocalPackagesGrid()
        {
            Width = 400;
            ShowHeader = false;
            AllowMultipleSelection = false;
            Columns.Add(new GridColumn
            {
                DataCell = CustomCell.Create<PackageStack>(),
                Width = 395
            });
            // Same layout as PackagesGrid, but the binding expects an InstalledPackagesViewModel.
            this.BindDataContext(c => c.DataStore, (InstalledPackagesViewModel m) => m.Packages, DualBindingMode.OneWay);    
        }
    }

    internal class PackageStack : StackLayout
    {
        //DataContext = PackageInfo
        public PackageStack()
        {
            // Rhino's bold heading font is converted to an Eto font so the package name stands
            // out.
            var namelabel = new Label {Font = Rhino.UI.EtoExtensions.ToEto(Rhino.UI.Fonts.BoldHeadingFont)};
            namelabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Name, DualBindingMode.OneWay);

            // The fixed 75 by 35 size with word wrap keeps each row the same height; the shorter
            // TruncatedDescription is bound instead of the full text.
            var descriptionlabel = new Label { Width = 75, Height = 35, Wrap = WrapMode.Word };
            descriptionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.TruncatedDescription, DualBindingMode.OneWay);

            var imgview = new ImageView();
            imgview.BindDataContext(c => c.Image, (PackageInfo m) => m.Icon, DualBindingMode.OneWay);

            var versionlabel = new Label();
            versionlabel.BindDataContext(c => c.Text, (PackageInfo m) => m.Version, DualBindingMode.OneWay);

            var nameanddescriptionstack = new StackLayout
            {
                 Padding = 4,
                 Width = 300,                 
                 Items = { namelabel, descriptionlabel }
            };
         
            var panelstack = new StackLayout
            {
                Items = 
                {
                    new TableLayout()
                    {
                        // 398 is slightly wider than the 395 column; the stack's 4-pixel padding
                        // sits around this table.
                        Width = 398,
                        Spacing = new Size(4,4),
                        Rows =
                        {
                            new TableRow
                            (
                                new TableCell(imgview), 
                                new TableCell(nameanddescriptionstack),
                                new TableCell(versionlabel) 
                            )
                        },
                    }
                }
            };

            // Stretch lets the row table take the full width of the cell.
            this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            this.Padding = 4;
            this.Orientation = Orientation.Vertical;
            this.Spacing = 4;
            this.Items.Add(panelstack);            
        }
    }
}
