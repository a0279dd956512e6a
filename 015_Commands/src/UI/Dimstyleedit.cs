/*
 * Builds a resizable Rhino command dialog for editing dimension styles. Every control binds to a
 * DimstyleEditViewModel that is set as the dialog's DataContext, so edits flow into the model and
 * model changes flow back to the controls. The top area picks a style by index, renames it, sets
 * its scale and shows a bound preview image. Below it, collapsible panels each take the same model
 * in their constructors: text, lines, arrows, primary units, angular units, alternate units and
 * tolerance. Each resolution dropdown gets its starting item list from the model's current format.
 * It then swaps that list whenever the model raises PropertyChanged for a format property. When
 * the dialog closes with Success, the model writes its style table.
 */
namespace Commands.UI
{
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Eto.Drawing;
  using Eto.Forms;
  using Rhino;
  using Rhino.Commands;
  using Rhino.Geometry;
  using Rhino.DocObjects;
  using Rhino.Input;
  using Rhino.Display;
  using Rhino.FileIO;
  using Rhino.UI;
  using Rhino.UI.Controls;
  using Rhino.Render;
  using Rhino.Collections;
  using Rhino.UI.ViewModels;

  /// <summary>
  /// Outer class with no members of its own; it only encloses the dialog type below.
  /// </summary>
  class DimstyleEdit
  {
    /// <summary>
    /// The whole UI is built in the constructor. Panels and lambdas capture the model and controls
    /// directly, and the dialog keeps no fields for them.
    /// </summary>
    public class DimstyleDialog : Rhino.UI.Forms.CommandDialog
    {
      public DimstyleDialog(DimstyleEditViewModel model)
      {
        Resizable = true;
        Title = Localization.LocalizeString("Dimension style", 736);
        // Child controls inherit this DataContext, so every BindDataContext call below, including
        // those inside the panels, resolves its lambda against this model.
        DataContext = model;

        // A new CurrentStyleIndex means a different style is shown. Destination mode re-reads
        // every binding from model to controls, so all panels refresh at once even when the model
        // raises no change event for the individual properties.
        model.PropertyChanged += (sender, args) =>
        {
          if (args.PropertyName.Equals("CurrentStyleIndex"))
          {
            UpdateBindings(BindingUpdateMode.Destination);
          }
        };
        // The model's style table is written only when the dialog's Result is Success. Any other
        // result closes the dialog without this handler calling UpdateStyleTable.
        this.Closing += (sender, args) =>
        {
          if (this.Result == Rhino.Commands.Result.Success)
            model.UpdateStyleTable();
        };

        var ygenerallabel = new Label() { Text = Localization.LocalizeString("All dimstyles:", 96), Width = label_width };
        var ygenerallist = new DropDown();
        // The list shows model.NameList, and its selected index is two-way bound to
        // CurrentStyleIndex. Choosing an entry therefore changes the model's index, which triggers
        // the full rebinding above.
        ygenerallist.DataStore = model.NameList;
        ygenerallist.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.CurrentStyleIndex);
        // The button's DataContext is set explicitly. The click handler, however, takes the model
        // from the dialog's own DataContext.
        var ygenerallistnewbutton = new Button() { Text = Localization.LocalizeString("New style", 113), DataContext = model };
        ygenerallistnewbutton.Click += NewbuttonOnClick;

        var ycurrentlabel = new Label() { Text = Localization.LocalizeString("Current dimstyle", 97), Width = label_width };
        var ycurrentchangenamelabel = new Label() { Text = Localization.LocalizeString("Name: ", 737), Width = label_width };
        var ycurrentchangenametextbox = new TextBox();
        // Text edits go straight to CurrentStyleName on the model through the binding.
        ycurrentchangenametextbox.TextBinding.BindDataContext((DimstyleEditViewModel m) => m.CurrentStyleName);

        var ycurrentstylescalelabel = new Label() { Text = Localization.LocalizeString("Dimscale: ", 98), Width = label_width };
        var ycurrentstylescalefield = new NumericMaskedTextBox<double>();
        // Free numeric entry for DimensionScale. The preset dropdown below binds to the same
        // property, so picking a preset also updates this field.
        ycurrentstylescalefield.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.DimensionScale);
        var ycurrentstylescalelist = new DropDown();
        // Scales is cast to objects for the DataStore. Each item is a string pair whose Key is the
        // numeric text and whose Value is the text shown to the user.
        ycurrentstylescalelist.DataStore = model.Scales.Cast<object>();
        ycurrentstylescalelist.ItemKeyBinding = Binding.Property((KeyValuePair<string, string> r) => r.Key);
        ycurrentstylescalelist.ItemTextBinding = Binding.Property((KeyValuePair<string, string> r) => r.Value);
        // Model to control: the scale is turned into a string and selected only if some Scales key
        // equals that exact text; otherwise the key "0" is selected. For example, 2 selects key
        // "2" if present, and 2.5 with no "2.5" key falls back to "0". Control to model: the
        // chosen key is parsed with double.Parse. Both directions go through the current culture's
        // number formatting.
        ycurrentstylescalelist.SelectedKeyBinding.Convert(double.Parse, (double d) => model.Scales.Any(s => s.Key == Convert.ToString(d)) ? Convert.ToString(d) : "0").BindDataContext((DimstyleEditViewModel m) => m.DimensionScale);


        // The controls are organized as a stack of Expanded panels, each corresponding
        // to an aspect of the dimension style.
        var text_panel = new TextPanel(model);
        // Each panel is handed the model itself, not only the DataContext. Their constructors read
        // its current formats and subscribe to its PropertyChanged.
        var line_panel = new LinePanel(model);
        var arrow_panel = new ArrowPanel(model);
        var plin_panel = new PrimaryUnitsPanel(model);
        var pang_panel = new AngularUnitsPanel(model);
        var alt_panel = new AlternateUnitsPanel(model);
        var tol_panel = new TolerancePanel(model);

        // All sections start expanded; the header strings come from the localization table.
        var text_exp = new Expander() { Header = Localization.LocalizeString("Text", 169), Content = text_panel, Expanded = true };
        var line_exp = new Expander() { Header = Localization.LocalizeString("Lines", 170), Content = line_panel, Expanded = true };
        var arrow_exp = new Expander() { Header = Localization.LocalizeString("Arrows", 171), Content = arrow_panel, Expanded = true };
        var plin_exp = new Expander() { Header = Localization.LocalizeString("Primary units", 172), Content = plin_panel, Expanded = true };
        var pang_exp = new Expander() { Header = Localization.LocalizeString("Angular units", 173), Content = pang_panel, Expanded = true };
        var alt_exp = new Expander() { Header = Localization.LocalizeString("Alternate units", 174), Content = alt_panel, Expanded = true };
        var tol_exp = new Expander() { Header = Localization.LocalizeString("Tolerance", 175), Content = tol_panel, Expanded = true };

        // The top group holds the style list row, then a divider, then the New style button in the
        // second column. The closing null row takes up any spare height.
        var tableLayout_top = new TableLayout()
        {
          Spacing = new Size(5, 5),
          Rows =
          {
            new TableRow
            {
              Cells = {ygenerallabel, ygenerallist},
              ScaleHeight = false,
            },

            new Rhino.UI.Controls.Divider() {Height = 20},

            new TableRow
            {
              Cells = { null, ygenerallistnewbutton},
              ScaleHeight = false,
            },
            null
          }
        };

        // The bottom group holds the current style heading, the name row, and the scale field with
        // the preset dropdown placed under it in the same column.
        var tableLayout_bottom = new TableLayout()
        {
          Spacing = new Size(5, 5),
          Rows =
          {
            new TableRow
            {
              Cells = {ycurrentlabel, null},
              ScaleHeight = false,
            },

            new Rhino.UI.Controls.Divider(),

            new TableRow
            {
              Cells = {ycurrentchangenamelabel, ycurrentchangenametextbox},
              ScaleHeight = false,
            },

            new Rhino.UI.Controls.Divider(),

            new TableRow
            {
              Cells = {ycurrentstylescalelabel, ycurrentstylescalefield},
              ScaleHeight = false,
            },
            new TableRow
            {
              Cells = {null, ycurrentstylescalelist},
              ScaleHeight = false,
            },

            null
          }
        };

        var preview = new ImageView();
        // The preview image is read from the model's Preview property, so the view model decides
        // when it changes.
        preview.BindDataContext(c => c.Image, (DimstyleEditViewModel m) => m.Preview);

        var preview2 = new ImageView();

        var tableLayout_preview = new TableLayout()
        {
          Spacing = new Size(5, 5),
          Rows =
          {
            new TableRow
            {
              Cells = {preview},
            },
          }
        };

        // t3 stacks the two group boxes. t5 places that stack to the left of the preview group
        // box.
        var t3 = new TableLayout() { Spacing = new Size(5, 5), Rows = { new TableRow { Cells = { new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = tableLayout_top } } }, new TableRow { Cells = { new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = tableLayout_bottom } } } } };
        var t5 = new TableLayout() { Spacing = new Size(5, 5), Rows = { new TableRow { Cells = { t3, new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = tableLayout_preview } } } } };



        // The style chooser and preview area scroll on their own, independently of the settings
        // panels.
        var scrollable = new Scrollable
        {
          Padding = new Padding(8, 8),
          Content = t5,
          Border = BorderType.None
        };

        // The seven expanders are stacked in group boxes separated by dividers. The 100-high
        // divider and the null row leave blank space under the last section.
        var g1 = new TableLayout()
        {
          Spacing = new Size(5, 5),
          Rows =
          {
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = text_exp},
            new Rhino.UI.Controls.Divider(),
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = line_exp},
            new Rhino.UI.Controls.Divider(),
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = arrow_exp},
            new Rhino.UI.Controls.Divider(),
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = plin_exp},
            new Rhino.UI.Controls.Divider(),
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = pang_exp},
            new Rhino.UI.Controls.Divider(),
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = alt_exp},
            new Rhino.UI.Controls.Divider(),
            new GroupBox { Padding = new Padding(2, 6, 2, 2), Content = tol_exp},
            new Rhino.UI.Controls.Divider() {Height = 100},
            null
          }
        };

        // The settings stack scrolls inside a 400 by 800 area and stretches to fill it in both
        // directions.
        var scrollable2 = new Scrollable
        {
          Padding = new Padding(8, 8),
          Width = 400,
          Height = 800,
          Content = g1,
          ExpandContentHeight = true,
          ExpandContentWidth = true,
          Border = BorderType.None
        };

        // The final layout has two rows: the style chooser area on top and the scrolling settings
        // panels below.
        var myTableView = new MyTableLayout()
        {
          Padding = new Padding(8, 8),
          Rows =
          {
            new TableRow {Cells = { scrollable } },
            new TableRow {Cells = { scrollable2 } }

          }
        };

        // The above sections are wrapped in a scrollable layout.
        Content = myTableView;
      }

      /// <summary>
      /// Opens the new-style dialog modally over this dialog's window. It passes the same view
      /// model, so a style created there is visible here after ShowModal returns.
      /// </summary>
      private void NewbuttonOnClick(object sender, EventArgs eventArgs)
      {
        var button = sender as Button;
        // ParentWindow of the clicked button serves as the owner, which keeps the new dialog above
        // this one.
        var parentWindow = button.ParentWindow;

        // Run the dialog for a new dimstyle, sharing the view model.
        var aboutDialog = new NewDimstyleDialog(this.DataContext as DimstyleEditViewModel);
        aboutDialog.ShowModal(parentWindow);
      }

      /// <summary>
      /// Resolution choices for decimal display. The list position is the number of decimal places,
      /// from index 0 ("1") to index 8 ("0.00000001"), nine entries in all. The resolution
      /// dropdowns store that position, not the text.
      /// </summary>
      public static IEnumerable<string> DecimalPrecision()
      {
        List<String> ykeys = new List<String>
        {
          "1",
          "0.1",
          "0.01",
          "0.001",
          "0.0001",
          "0.00001",
          "0.000001",
          "0.0000001",
          "0.00000001"
        };

        return ykeys;
      }

      /// <summary>
      /// Fractional choices: index k shows 1/2^k, so index 0 is "1" and index 4 is "1/16". There
      /// are nine entries, matching the decimal list's length.
      /// </summary>
      public static IEnumerable<string> FractionalPrecision()
      {
        List<String> ykeys = new List<String>
        {
          "1", "1/2", "1/4", "1/8", "1/16", "1/32", "1/64", "1/128", "1/256"
        };

        return ykeys;
      }

      /// <summary>
      /// Feet-and-inches choices, ten entries. Index 0 is whole feet, index 1 whole inches, and
      /// index k from 1 on is 1/2^(k-1) inch, so index 4 is "0'-1/8\"". This list is one entry
      /// longer than the decimal and fractional lists.
      /// </summary>
      public static IEnumerable<string> ArchitecturalPrecision()
      {
        List<String> ykeys = new List<String>
        {
          "1'", "0'-1\"", "0'-1/2\"", "0'-1/4\"", "0'-1/8\"", "0'-1/16\"", "0'-1/32\"", "0'-1/64\"", "0'-1/128\"", "0'-1/256\""
        };

        return ykeys;
      }

      /// <summary>
      /// Degrees-minutes-seconds choices, seven entries. Index 0 is whole degrees, 1 adds minutes,
      /// 2 adds seconds, and 3 to 6 add one to four decimal places of seconds.
      /// </summary>
      public static IEnumerable<string> DMSPrecision()
      {
        List<String> ykeys = new List<String>
        {
          "0d", "0d00'", "0d00'00\"",
          "0d00'00.0\"", "0d00'00.00\"", "0d00'00.000\"", "0d00'00.0000\""
        };
        return ykeys;
      }

      #region Private layout helpers
      /// <summary>
      /// Shared widths read by every panel as its controls are created. Changing them affects only
      /// controls built afterwards.
      /// </summary>
      public static int label_width = 140;
      public static int edit_width = 140;

      private class MyTableLayout : TableLayout
      {
      }

      /// <summary>
      /// Dropdown over LengthDisplayFormat with localized names, kept in enum order instead of
      /// sorted. GetText indexes the dictionary directly, so any value shown must have an entry
      /// there, or the lookup throws KeyNotFoundException.
      /// </summary>
      private class LengthFormatControl : EnumDropDown<DimensionStyle.LengthDisplayFormat>
      {
        public LengthFormatControl()
        {
          Dictionary<DimensionStyle.LengthDisplayFormat, string> length_format_labels = new Dictionary<DimensionStyle.LengthDisplayFormat, string>()
          {
            {DimensionStyle.LengthDisplayFormat.Decimal, Localization.LocalizeString("Decimal", 112) },
            {DimensionStyle.LengthDisplayFormat.Fractional, Localization.LocalizeString("Fractional", 168) },
            {DimensionStyle.LengthDisplayFormat.Feet_Inches, Localization.LocalizeString("Feet and inches", 447) },
            {DimensionStyle.LengthDisplayFormat.Feet_DecimalInches, Localization.LocalizeString("Feet and decimal inches", 448) },
          };

          GetText = v => length_format_labels[v];
          SortAlphabetically = false;
        }
      }

      /// <summary>
      /// Dropdown over ZeroSuppression with one localized label per value. Enum order is kept
      /// because some callers bind it by list position.
      /// </summary>
      private class ZeroSuppressControl : EnumDropDown<DimensionStyle.ZeroSuppression>
      {
        public ZeroSuppressControl()
        {
          Dictionary<DimensionStyle.ZeroSuppression, string> zero_suppress_labels = new Dictionary<DimensionStyle.ZeroSuppression, string>()
          {
            {DimensionStyle.ZeroSuppression.None, Localization.LocalizeString("No zero suppression", 449) },
            {DimensionStyle.ZeroSuppression.Leading, Localization.LocalizeString("Suppress leading zeros", 450) },
            {DimensionStyle.ZeroSuppression.Trailing, Localization.LocalizeString("Suppress trailing zeros", 584) },
            {DimensionStyle.ZeroSuppression.LeadingAndTrailing, Localization.LocalizeString("Suppress leading and trailing zeros", 585) },
            {DimensionStyle.ZeroSuppression.Feet, Localization.LocalizeString("Suppress zero feet", 586) },
            {DimensionStyle.ZeroSuppression.Inches, Localization.LocalizeString("Suppress zero inches", 587) },
            {DimensionStyle.ZeroSuppression.FeetAndInches, Localization.LocalizeString("Suppress zero feet and zero inches", 588) }
          };

          GetText = v => zero_suppress_labels[v];
          SortAlphabetically = false;
        }
      }

      /// <summary>
      /// Font, text height and alignment settings for the style's text.
      /// </summary>
      private class TextPanel : Panel
      {
        public TextPanel(DimstyleEditViewModel model)
        {

          // Text style list
          var publisherList = new DropDown();

          // Populate the list with fonts.
          publisherList.DataStore = Eto.Drawing.Fonts.AvailableFontFamilies.OrderBy(r => r.Name);
          publisherList.ItemKeyBinding = Binding.Delegate<FontFamily, string>(m => m.Name);
          publisherList.SelectedKeyBinding.BindDataContext((DimstyleEditViewModel m) => m.FontName);

          var textheightedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.5, Width = edit_width };
          // The height editor steps by 0.5 and shows three decimals.
          textheightedit.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.TextHeight);

          var textunit_label = new Label() { Text = Localization.LocalizeString("Units", 176) };
          // The label starts as "Units", then shows the model's TextHeightUnitSystem text once the
          // binding applies.
          textunit_label.BindDataContext(c => c.Text, (DimstyleEditViewModel m) => m.TextHeightUnitSystem);

          var textheightbox = new TableLayout() { Spacing = new Size(2, 2),
                                                  Rows = {
                                                            new TableRow() { Cells = {textheightedit, textunit_label, null}
                                                         }
                                                       }
                                                 };


          // Text alignment list
          var text_align_labels_vert = new EnumDropDown<TextDisplayAlignment>();
          // The enum's default (zero) value is filtered out of the alignment choices. Only the
          // remaining values can be picked and written to TextAlignment.
          text_align_labels_vert.AddValue += (sender, e) => e.ShouldAdd = (e.Value != default(TextDisplayAlignment));


          text_align_labels_vert.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.TextAlignment);

          // Text gap
          var textgapedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.1f };
          textgapedit.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.TextGap);

          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              // Text style
              new TableRow
              {
                // Each row ends in a null cell that takes the spare width, so the controls keep
                // their natural size.
                Cells = {new Label {Text = Localization.LocalizeString("Font", 540)}, publisherList, null},
              },

              // Text size
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Height", 541)}, textheightbox, null},
              },

              // Text alignment
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Alignment", 94)},  text_align_labels_vert, null},
              },

              null
            }
          };

          Content = tableLayout;
        }
      }

      /// <summary>
      /// Extension line, dimension line and suppression settings. Each numeric editor steps by 0.1
      /// with three decimals.
      /// </summary>
      private class LinePanel : Panel
      {
        public LinePanel(DimstyleEditViewModel model)
        {
          // Extension line extension.  
          var extextedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.1f };
          extextedit.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.ExtensionLineExtension);

          // Extension line offset.
          var exoffedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.1f };
          exoffedit.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.ExtensionLineOffset);

          // Dimension line extension.

          var dimextedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.1f };
          dimextedit.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.DimensionLineExtension);

          // ThreeState is off, so Checked is only ever true or false when written to
          // SuppressExtension1.
          var suppress1checkbox = new CheckBox
          {
            Text = "Suppress extension 1",
            ThreeState = false,
          };
          suppress1checkbox.BindDataContext(c => c.Checked, (DimstyleEditViewModel m) => m.SuppressExtension1);

          var suppress2checkbox = new CheckBox
          {
            Text = "Suppress extension 2",
            ThreeState = false,
          };
          suppress2checkbox.BindDataContext(c => c.Checked, (DimstyleEditViewModel m) => m.SuppressExtension2);

          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              // Extension lines 
              new TableRow
              {
                // Labels in this panel get the shared label_width so the editors line up in one
                // column.
                Cells = {new Label {Text = Localization.LocalizeString("Extend extension lines", 104), Width = label_width}, extextedit},
              },

              // Offset extension lines from measured points.
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Offset extension lines", 105), Width = label_width}, exoffedit},
              },

              // Extent of dimension (beyond extension) line
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Extend dimension lines", 106), Width = label_width}, dimextedit},
              },

              // Boolean checks
              new TableRow
              {
                Cells = {suppress1checkbox, suppress2checkbox, null},
              },
              null,
            }
          };

          Content = tableLayout;
        }
      }

      /// <summary>
      /// Three identical groups, for arrowhead 1, arrowhead 2 and the leader arrowhead. Each pairs
      /// an arrowhead type list with a block dropdown that lists the model's ArrowBlockList and
      /// binds its own selected-index property.
      /// </summary>
      private class ArrowPanel : Panel
      {
        public ArrowPanel(DimstyleEditViewModel model)
        {
          // Arrowhead size 
          var arrowedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.5 };
          arrowedit.BindDataContext(c => c.Value, (DimstyleEditViewModel m) => m.ArrowSize);

          DropDown arrow_block_dropdown1 = new DropDown();
          arrow_block_dropdown1.BindDataContext(c => c.DataStore, (DimstyleEditViewModel m) => m.ArrowBlockList);
          arrow_block_dropdown1.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.ArrowBlockListSelectedIndex1);
          var arrow1list = new AnnotationArrowheadControl();
          arrow1list.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.ArrowheadType1);
          // Keeps the block dropdown in step with the type. It is enabled only for
          // ArrowType.Block. Any other type clears its selection to -1, and the index binding
          // carries that back to the model. When Block is chosen with nothing selected and at
          // least one block available, the first block (index 0) is selected. With an empty list
          // the dropdown is enabled but stays at -1.
          arrow1list.SelectedIndexChanged += (sender, args) =>
          {
            var e = sender as AnnotationArrowheadControl;
            arrow_block_dropdown1.Enabled = (DimensionStyle.ArrowType.Block == e.SelectedValue);
            if (DimensionStyle.ArrowType.Block != e.SelectedValue)
              arrow_block_dropdown1.SelectedIndex = -1;
            else if ((arrow_block_dropdown1.SelectedIndex == -1) && (arrow_block_dropdown1.DataStore != null) && arrow_block_dropdown1.DataStore.Any())
              arrow_block_dropdown1.SelectedIndex = 0;
          };

          DropDown arrow_block_dropdown2 = new DropDown();
          arrow_block_dropdown2.BindDataContext(c => c.DataStore, (DimstyleEditViewModel m) => m.ArrowBlockList);
          arrow_block_dropdown2.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.ArrowBlockListSelectedIndex2);
          var arrow2list = new AnnotationArrowheadControl();
          arrow2list.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.ArrowheadType2);
          // Same enable-and-select rule as arrowhead 1, applied to the second arrowhead's block
          // dropdown.
          arrow2list.SelectedIndexChanged += (sender, args) =>
          {
            var e = sender as AnnotationArrowheadControl;
            arrow_block_dropdown2.Enabled = (DimensionStyle.ArrowType.Block == e.SelectedValue);
            if (DimensionStyle.ArrowType.Block != e.SelectedValue)
              arrow_block_dropdown2.SelectedIndex = -1;
            else if ((arrow_block_dropdown2.SelectedIndex == -1) && (arrow_block_dropdown2.DataStore != null) && arrow_block_dropdown2.DataStore.Any())
              arrow_block_dropdown2.SelectedIndex = 0;
          };

          DropDown leader_arrow_block_dropdown = new DropDown();
          leader_arrow_block_dropdown.BindDataContext(c => c.DataStore, (DimstyleEditViewModel m) => m.ArrowBlockList);
          leader_arrow_block_dropdown.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.LeaderArrowBlockListSelectedIndex);
          var leader_arrowlist = new AnnotationArrowheadControl();
          leader_arrowlist.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.LeaderArrowheadType);
          // Same enable-and-select rule again, for the leader arrowhead's block dropdown.
          leader_arrowlist.SelectedIndexChanged += (sender, args) =>
          {
            var e = sender as AnnotationArrowheadControl;
            leader_arrow_block_dropdown.Enabled = (DimensionStyle.ArrowType.Block == e.SelectedValue);
            if (DimensionStyle.ArrowType.Block != e.SelectedValue)
              leader_arrow_block_dropdown.SelectedIndex = -1;
            else if ((leader_arrow_block_dropdown.SelectedIndex == -1) && (leader_arrow_block_dropdown.DataStore != null) && leader_arrow_block_dropdown.DataStore.Any())
              leader_arrow_block_dropdown.SelectedIndex = 0;
          };

          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              // Arrowhead types
              new TableRow
              {
                // Each row shows the label, the type list and then the block dropdown, with a null
                // cell taking the spare width.
                Cells = {new Label {Text = Localization.LocalizeString("Arrowhead 1", 90)}, arrow1list, arrow_block_dropdown1, null},
              },

              // Arrowhead types
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Arrowhead 2", 91)}, arrow2list, arrow_block_dropdown2, null},
              },

              // Arrowhead types
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Leader arrowhead", 92)}, leader_arrowlist, leader_arrow_block_dropdown, null},
              },

              // Arrowhead size 
              new TableRow
              {
                Cells = {new Label {Text = Localization.LocalizeString("Arrow size", 93), Width = label_width}, arrowedit, null},
              },
              null,
            }
          };

          Content = tableLayout;
        }
      }

      /// <summary>
      /// Linear unit format, resolution, round-off, prefix, suffix, length factor and zero
      /// suppression for the primary units.
      /// </summary>
      private class PrimaryUnitsPanel : Panel
      {
        public PrimaryUnitsPanel(DimstyleEditViewModel model)
        {
          // Units type
          var linedit = new LengthFormatControl();
          // Feet and decimal inches is kept out of the format list, so LengthFormat can only be
          // set from here to Decimal, Fractional or Feet_Inches.
          linedit.AddValue += (sender, e) => e.ShouldAdd = (e.Value != DimensionStyle.LengthDisplayFormat.Feet_DecimalInches); // Don't show the feet and decimal inches option

          var linunits_label = new Label() { Text = Localization.LocalizeString("Linear units", 740), Width = label_width };
          var linunits_row = new TableRow { Cells = { linunits_label, linedit, null } };

          // Choosing a format writes LengthFormat. When the model then raises PropertyChanged for
          // it, the handler below swaps the resolution list.
          linedit.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.LengthFormat);

          // Resolution type
          var resolution_label = new Label() { Text = Localization.LocalizeString("Linear resolution", 744), Width = label_width };
          var lin_resolution_list = new DropDown();

          // Populate the list with different precisions
          model.PropertyChanged += (sender, e) =>
          {
            // Only LengthFormat changes from a DimstyleEditViewModel sender are handled. The
            // selected index is read before the DataStore is replaced and written back afterwards,
            // so the same position stays chosen. For example, index 3 ("0.001") becomes "1/8"
            // after switching to Fractional. Invalidate then redraws the dropdown.
            if (e?.PropertyName == "LengthFormat" && sender is DimstyleEditViewModel vm)
            {
              int index = lin_resolution_list.SelectedIndex;
              switch (vm.LengthFormat)
              {
                // default covers Decimal and any other format, including Feet_DecimalInches, so
                // those all get the decimal list.
                default:
                  lin_resolution_list.DataStore = DecimalPrecision();
                  break;
                case DimensionStyle.LengthDisplayFormat.Fractional:
                  lin_resolution_list.DataStore = FractionalPrecision();
                  break;
                case DimensionStyle.LengthDisplayFormat.Feet_Inches:
                  lin_resolution_list.DataStore = ArchitecturalPrecision();
                  break;
              }
              lin_resolution_list.SelectedIndex = index;
              lin_resolution_list.Invalidate();
            }
          };
          // The initial list is chosen from the model's current format, because the bindings have
          // not yet been applied to the dropdown at this point.
          switch (model.LengthFormat)
          {
            default:
              lin_resolution_list.DataStore = DecimalPrecision();
              break;
            case DimensionStyle.LengthDisplayFormat.Fractional:
              lin_resolution_list.DataStore = FractionalPrecision();
              break;
            case DimensionStyle.LengthDisplayFormat.Feet_Inches:
              lin_resolution_list.DataStore = ArchitecturalPrecision();
              break;
          }

          // The bound value is the list position. LengthResolution 2 therefore shows "0.01" under
          // Decimal, "1/4" under Fractional and "0'-1/4\"" under Feet_Inches.
          lin_resolution_list.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.LengthResolution);
          var row1 = new TableRow { Cells = { resolution_label, lin_resolution_list, null } };


          // Precision of rounding
          var roundoffedit = new NumericUpDown() { DecimalPlaces = 5, Increment = .0005, MinValue = 0d };
          // Round-off is held at zero or above and steps by 0.0005 with five decimals.
          roundoffedit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.LengthRoundOff);

          var roundoff_label = new Label() { Text = Localization.LocalizeString("Round off", 745), Width = label_width };
          var roundoff_text = new TableRow { Cells = { roundoff_label, roundoffedit, null } };

          // Prefix
          var prefixedit = new TextBox();
          // Prefix and suffix text boxes write their text straight to the model's Prefix and
          // Suffix.
          prefixedit.BindDataContext(c => c.Text, (DimstyleEditViewModel m) => m.Prefix);

          var prefix_label = new Label() { Text = Localization.LocalizeString("Prefix", 746), Width = label_width };
          var row3 = new TableRow { Cells = { prefix_label, prefixedit, null } };

          // Suffix
          var suffixedit = new TextBox();
          suffixedit.BindDataContext(c => c.Text, (DimstyleEditViewModel m) => m.Suffix);

          var suffix_label = new Label() { Text = Localization.LocalizeString("Suffix", 747), Width = label_width };
          var row4 = new TableRow { Cells = { suffix_label, suffixedit, null } };

          // Factor 
          var factoredit = new NumericUpDown() { DecimalPlaces = 5, Increment = .1, MinValue = 0.001 };
          // The length factor cannot go below 0.001 and steps by 0.1.
          factoredit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.LengthFactor);

          var factor_label = new Label() { Text = Localization.LocalizeString("Length factor", 748), Width = label_width };
          var row5 = new TableRow { Cells = { factor_label, factoredit, null } };

          var suppress_label = new Label() { Text = Localization.LocalizeString("Zero suppression", 749), Width = label_width };
          var suppress_list = new ZeroSuppressControl();
          // Bound by list position through an int cast of ZeroSuppress. The position shown matches
          // the model only while the dropdown lists every ZeroSuppression value in enum order,
          // with each value's number equal to its position. No AddValue filter is attached here,
          // so all seven values stay listed.
          suppress_list.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => (int)m.ZeroSuppress);
          var row6 = new TableRow { Cells = { suppress_label, suppress_list, null } };

          // Substitution layout
          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              linunits_row,
              row1,
              roundoff_text,
              row3,
              row4,
              row5,
              row6,
              null
            }
          };
          Content = tableLayout;
        }


      }

      /// <summary>
      /// Angle display format, angular resolution, round-off and zero suppression.
      /// </summary>
      private class AngularUnitsPanel : Panel
      {
        public AngularUnitsPanel(DimstyleEditViewModel model)
        {
          // Units type
          var angle_units_label = new Label() { Text = Localization.LocalizeString("Angular units", 95), Width = label_width };

          // Dictionary that the selection controller uses to populate itself and to print out descriptions for itself.
          Dictionary<DimensionStyle.AngleDisplayFormat, string> angle_units_labels = new Dictionary<DimensionStyle.AngleDisplayFormat, string>()
          {
            {DimensionStyle.AngleDisplayFormat.Decimal_Degrees, Localization.LocalizeString("Decimal degrees", 589) }, // DecimalDegrees
            {DimensionStyle.AngleDisplayFormat.Degrees_Minutes_Seconds, Localization.LocalizeString("Degrees minutes seconds", 590) }, // DegreeMinuteSecond
            {DimensionStyle.AngleDisplayFormat.Radians, Localization.LocalizeString("Radians", 591) }, // Radians
            {DimensionStyle.AngleDisplayFormat.Gradians, Localization.LocalizeString("Grads", 592) }, // Gradians
          };

          // Items come from the enum in declaration order with localized names. The AddValue
          // handler below removes Gradians before the items are shown.
          var angle_units_combo = new EnumDropDown<DimensionStyle.AngleDisplayFormat>() { GetText = v => angle_units_labels[v], SortAlphabetically = false };

          angle_units_combo.AddValue += OnAngleDisplayFormatAddValue;
          angle_units_combo.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.AngleFormat);

          var row1 = new TableRow { Cells = { angle_units_label, angle_units_combo, null } };

          // Resolution type
          var resolution_label = new Label() { Text = Localization.LocalizeString("Angular resolution", 100), Width = label_width };
          var ang_resolution_list = new DropDown();

          // Populate the list with different precisions
          model.PropertyChanged += (sender, e) =>
          {
            // On an AngleFormat change, Degrees_Minutes_Seconds gets the seven-entry DMS list and
            // every other format gets the nine-entry decimal list.
            if (e?.PropertyName == "AngleFormat" && sender is DimstyleEditViewModel vm)
            {
              DimensionStyle.AngleDisplayFormat format = vm.AngleFormat;
              if (format != DimensionStyle.AngleDisplayFormat.Degrees_Minutes_Seconds) ang_resolution_list.DataStore = DecimalPrecision();
              else { ang_resolution_list.DataStore = DMSPrecision(); }
              ang_resolution_list.Invalidate();
            }
          };

          // The initial list is picked from the model's current angle format, because the bindings
          // have not yet been applied to the dropdown at this point.
          if (model.AngleFormat != DimensionStyle.AngleDisplayFormat.Degrees_Minutes_Seconds) ang_resolution_list.DataStore = DecimalPrecision();
          else { ang_resolution_list.DataStore = DMSPrecision(); }

          // AngleResolution is the list position. Under DMS, 2 shows whole seconds ("0d00'00\"");
          // under decimal it shows "0.01".
          ang_resolution_list.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.AngleResolution);
          var row2 = new TableRow { Cells = { resolution_label, ang_resolution_list, null } };

          var roundoff_label1 = new Label() { Text = Localization.LocalizeString("Round off", 755), Width = label_width };
          // The angular round-off editor is held at zero or above and uses three decimals with a
          // 0.001 step.
          var roundoffedit = new NumericUpDown() { DecimalPlaces = 3, Increment = 0.001, MinValue = 0d };
          roundoffedit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.AngleRoundOff);
          var row5a = new TableRow { Cells = { roundoff_label1, roundoffedit, null } };

          // Zero suppress list
          var suppress_label1 = new Label() { Text = Localization.LocalizeString("Zero suppression", 759), Width = label_width };
          var suppress_list1 = new ZeroSuppressControl();
          suppress_list1.AddValue += OnZeroSuppressAddValue;
          // Bound by value rather than by index, so filtering out the feet and inch entries does
          // not shift which value is selected.
          suppress_list1.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.AngleZeroSuppress);
          var row6a = new TableRow { Cells = { suppress_label1, suppress_list1, null } };

          // Substitution layout
          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              new Divider { Height = 20 },
              row1,
              row2,
              row5a,
              row6a,
              null
            }
          };

          Content = tableLayout;
        }


        /// <summary>
        /// Keeps Gradians out of the angle format list, so AngleFormat can only be set from here to
        /// decimal degrees, DMS or radians.
        /// </summary>
        private static void OnAngleDisplayFormatAddValue(object sender, AddValueEventArgs<DimensionStyle.AngleDisplayFormat> e)
        {
          e.ShouldAdd = (e.Value != DimensionStyle.AngleDisplayFormat.Gradians);
        }

        /// <summary>
        /// Keeps only suppression kinds that make sense for angles. The feet, inches and
        /// feet-and-inches options are dropped, leaving None, Leading, Trailing and
        /// LeadingAndTrailing.
        /// </summary>
        private static void OnZeroSuppressAddValue(object sender, AddValueEventArgs<DimensionStyle.ZeroSuppression> e)
        {
          e.ShouldAdd = (e.Value != DimensionStyle.ZeroSuppression.Feet)
                        && (e.Value != DimensionStyle.ZeroSuppression.FeetAndInches)
                        && (e.Value != DimensionStyle.ZeroSuppression.Inches);
        }
      }

      /// <summary>
      /// Alternate linear units. These mirror the primary units controls, but most of them are
      /// enabled only while AltUnitsDisplay is true.
      /// </summary>
      private class AlternateUnitsPanel : Panel
      {
        public AlternateUnitsPanel(DimstyleEditViewModel model)
        {
          var alt_linunits_label = new Label() { Text = Localization.LocalizeString("Alternate Linear units", 750), Width = label_width };
          var alt_usealtunits_checkbox = new CheckBox { Text = Localization.LocalizeString("Use alternate units", 107), ThreeState = false };
          // This checkbox drives AltUnitsDisplay, which the Enabled bindings below follow.
          alt_usealtunits_checkbox.CheckedBinding.BindDataContext((DimstyleEditViewModel m) => m.AltUnitsDisplay);

          // Units type
          var linedit = new LengthFormatControl();
          // As in the primary panel, feet and decimal inches is left out of the alternate format
          // choices. This format dropdown is not tied to AltUnitsDisplay and stays enabled.
          linedit.AddValue += (sender, e) => e.ShouldAdd = (e.Value != DimensionStyle.LengthDisplayFormat.Feet_DecimalInches);
          linedit.SelectedValueBinding.BindDataContext((DimstyleEditViewModel m) => m.AltLengthFormat);

          var row1 = new TableRow { Cells = { alt_linunits_label, linedit, null } };
          var resolution_label = new Label() { Text = Localization.LocalizeString("Linear resolution", 754), Width = label_width };
          var lin_resolution_list = new DropDown();
          // Enabled follows AltUnitsDisplay. The two false arguments are the default values used
          // for the control and for the model when no value can be read.
          lin_resolution_list.BindDataContext(c => c.Enabled, (DimstyleEditViewModel m) => m.AltUnitsDisplay, DualBindingMode.TwoWay, false, false);

          model.PropertyChanged += (sender, args) =>
          {
            // Matches AltLengthFormat exactly with an ordinal comparison, and skips null
            // arguments. The list swap keeps the selected position, the same way the primary panel
            // does.
            if ((args != null) && args.PropertyName.Equals("AltLengthFormat", System.StringComparison.Ordinal))
            {
              if (sender is DimstyleEditViewModel vm)
              {
                int index = lin_resolution_list.SelectedIndex;

                switch (vm.AltLengthFormat)
                {
                  default:
                    lin_resolution_list.DataStore = DecimalPrecision();
                    break;
                  case DimensionStyle.LengthDisplayFormat.Fractional:
                    lin_resolution_list.DataStore = FractionalPrecision();
                    break;
                  case DimensionStyle.LengthDisplayFormat.Feet_Inches:
                    lin_resolution_list.DataStore = ArchitecturalPrecision();
                    break;
                }

                lin_resolution_list.SelectedIndex = index;
                lin_resolution_list.Invalidate();
              }
            }
          };

          // The initial list is chosen from the model's current alternate format, as in the
          // primary units panel.
          switch (model.AltLengthFormat)
          {
            default:
              lin_resolution_list.DataStore = DecimalPrecision();
              break;
            case DimensionStyle.LengthDisplayFormat.Fractional:
              lin_resolution_list.DataStore = FractionalPrecision();
              break;
            case DimensionStyle.LengthDisplayFormat.Feet_Inches:
              lin_resolution_list.DataStore = ArchitecturalPrecision();
              break;
          }

          // AltLengthResolution is the position in whichever precision list matches
          // AltLengthFormat.
          lin_resolution_list.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.AltLengthResolution);
          var row2 = new TableRow { Cells = { resolution_label, lin_resolution_list, null } };

          var roundoff_label1 = new Label() { Text = Localization.LocalizeString("Round off", 755), Width = label_width };
          var roundoffedit = new NumericUpDown() { DecimalPlaces = 4, Increment = .0005, MinValue = 0d };
          // The alternate round-off uses four decimals instead of five, and steps by 0.0005 from
          // zero.
          roundoffedit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.AltLengthRoundOff);
          roundoffedit.BindDataContext(c => c.Enabled, (DimstyleEditViewModel m) => m.AltUnitsDisplay, DualBindingMode.TwoWay, false, false);

          var row3 = new TableRow { Cells = { roundoff_label1, roundoffedit, null } };

          // Prefix
          var prefix_label = new Label() { Text = Localization.LocalizeString("Prefix", 756), Width = label_width };
          var prefixedit = new TextBox();
          prefixedit.BindDataContext(c => c.Text, (DimstyleEditViewModel m) => m.AltPrefix);
          // Prefix, suffix, factor and suppression controls are all greyed out while alternate
          // units are off, through the same Enabled binding.
          prefixedit.BindDataContext(c => c.Enabled, (DimstyleEditViewModel m) => m.AltUnitsDisplay, DualBindingMode.TwoWay, false, false);

          var row4 = new TableRow { Cells = { prefix_label, prefixedit, null } };

          // Suffix
          var suffix_label = new Label() { Text = Localization.LocalizeString("Suffix", 757), Width = label_width };
          var suffixedit = new TextBox();
          suffixedit.BindDataContext(c => c.Text, (DimstyleEditViewModel m) => m.AltSuffix);
          suffixedit.BindDataContext(c => c.Enabled, (DimstyleEditViewModel m) => m.AltUnitsDisplay, DualBindingMode.TwoWay, false, false);

          var row5 = new TableRow { Cells = { suffix_label, suffixedit, null } };

          // Length Factor 
          var factor_label = new Label() { Text = Localization.LocalizeString("Length factor", 758), Width = label_width };
          var factoredit = new NumericUpDown() { DecimalPlaces = 4, Increment = .1, MinValue = 0.0001 };
          // The alternate factor's lower bound is 0.0001, a tenth of the primary factor's bound.
          factoredit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.AltLengthFactor);
          factoredit.BindDataContext(c => c.Enabled, (DimstyleEditViewModel m) => m.AltUnitsDisplay, DualBindingMode.TwoWay, false, false);

          var row6 = new TableRow { Cells = { factor_label, factoredit, null } };

          var suppress_label = new Label() { Text = Localization.LocalizeString("Zero suppression", 759), Width = label_width };
          var suppress_list = new ZeroSuppressControl();
          // Same position-as-enum-value binding as the primary suppression list, here against
          // AltZeroSuppress.
          suppress_list.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => (int)m.AltZeroSuppress);
          suppress_list.BindDataContext(c => c.Enabled, (DimstyleEditViewModel m) => m.AltUnitsDisplay, DualBindingMode.TwoWay, false, false);

          var row7 = new TableRow { Cells = { suppress_label, suppress_list, null } };

          // Substitution layout
          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              new Divider {Height = 20}, new TableRow { Cells = { alt_usealtunits_checkbox, null } },
              // Linear units
              row1,
              // Alternate linear resolution
              row2,
              // Round off
              row3,
              // Prefix
              row4,
              // Suffix
              row5,
              // Linear Factor 
              row6,
              row7,
              null
            }
          };

          Content = tableLayout;
        }
      }

      /// <summary>
      /// Tolerance style, resolution, upper and lower values and text height scale. Which controls
      /// are enabled depends on the tolerance style.
      /// </summary>
      private class TolerancePanel : Panel
      {
        public TolerancePanel(DimstyleEditViewModel model)
        {
          var labelResViewingStyle = new Label
          {
            Text = Localization.LocalizeString("Resolution", 81),
            Width = label_width,
          };
          var tol_resolution_list = new DropDown();

          // Populate the list with different precisions
          model.PropertyChanged += (sender, e) =>
          {
            // Follows the primary LengthFormat, not the alternate one, when choosing the tolerance
            // resolution list. It keeps the selected position across the swap.
            if (e?.PropertyName == "LengthFormat" && sender is DimstyleEditViewModel vm)
            {
              int index = tol_resolution_list.SelectedIndex;
              switch (vm.LengthFormat)
              {
                default:
                  tol_resolution_list.DataStore = DecimalPrecision();
                  break;
                case DimensionStyle.LengthDisplayFormat.Fractional:
                  tol_resolution_list.DataStore = FractionalPrecision();
                  break;
                case DimensionStyle.LengthDisplayFormat.Feet_Inches:
                  tol_resolution_list.DataStore = ArchitecturalPrecision();
                  break;
              }
              tol_resolution_list.SelectedIndex = index;
              tol_resolution_list.Invalidate();
            }
          };

          switch (model.LengthFormat)
          {
            default:
              tol_resolution_list.DataStore = DecimalPrecision();
              break;
            case DimensionStyle.LengthDisplayFormat.Fractional:
              tol_resolution_list.DataStore = FractionalPrecision();
              break;
            case DimensionStyle.LengthDisplayFormat.Feet_Inches:
              tol_resolution_list.DataStore = ArchitecturalPrecision();
              break;
          }

          // Bound to LengthResolution, the same property as the primary units resolution list, so
          // a choice in either list shows in both.
          tol_resolution_list.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.LengthResolution);
          var row1 = new TableRow
          {
            Cells = { labelResViewingStyle, tol_resolution_list, null },
          };


          var labelResEditingStyle = new Label
          {
            Text = Localization.LocalizeString("Upper value", 82),
            Width = label_width,
          };
          var tol_upper_edit = new NumericUpDown() { DecimalPlaces = 5, Increment = .0005, MinValue = 0d };
          // The upper tolerance value is held at zero or above, with five decimals and a 0.0005
          // step.
          tol_upper_edit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.ToleranceUpperValue);
          var row2 = new TableRow
          {
            Cells = { labelResEditingStyle, tol_upper_edit, null },
          };

          var yLabelLowerResolution = new Label
          {
            Text = Localization.LocalizeString("Lower value", 87),
            Width = label_width,
          };
          var tol_lower_edit = new NumericUpDown() { DecimalPlaces = 5, Increment = .0005, MinValue = 0 };
          // The lower value uses the same range and step as the upper value.
          tol_lower_edit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.ToleranceLowerValue);
          var row3 = new TableRow
          {
            Cells = { yLabelLowerResolution, tol_lower_edit, null },
          };

          var textheightscale_label = new Label
          {
            Text = Localization.LocalizeString("Text height scale", 88),
            Width = label_width,
          };
          var tol_heightscale_edit = new NumericUpDown() { DecimalPlaces = 5, Increment = .0005, MinValue = 0 };
          // The tolerance text height scale is also held at zero or above, with a step of 0.0005.
          tol_heightscale_edit.ValueBinding.BindDataContext((DimstyleEditViewModel m) => m.ToleranceHeightScale);
          var row4 = new TableRow
          {
            Cells = { textheightscale_label, tol_heightscale_edit, null },
          };

          var toldrop_label = new Label
          {
            Text = Localization.LocalizeString("Tolerance style", 103),
            Width = label_width,
          };
          Dictionary<DimensionStyle.ToleranceDisplayFormat, string> tolerance_labels = new Dictionary<DimensionStyle.ToleranceDisplayFormat, string>()
          {

            { DimensionStyle.ToleranceDisplayFormat.None, Localization.LocalizeString("No tolerance", 89) },
            { DimensionStyle.ToleranceDisplayFormat.Symmetrical, Localization.LocalizeString("Symmetrical", 99) },
            { DimensionStyle.ToleranceDisplayFormat.Deviation, Localization.LocalizeString("Deviation", 101) },
            { DimensionStyle.ToleranceDisplayFormat.Limits, Localization.LocalizeString("Limits", 102) },
          };

          // The tolerance styles are listed in enum order with localized names. GetText needs
          // every listed value to have an entry in tolerance_labels.
          var toldrop = new EnumDropDown<DimensionStyle.ToleranceDisplayFormat>() { GetText = v => tolerance_labels[v], SortAlphabetically = false };
          // ToleranceFormat is bound by list position, so the dropdown's order must match the
          // numbers the model uses for the formats.
          toldrop.SelectedIndexBinding.BindDataContext((DimstyleEditViewModel m) => m.ToleranceFormat);
          var row5 = new TableRow
          {
            Cells = { toldrop_label, toldrop, null },
          };
          // Sets which tolerance controls are enabled. None disables all four. Symmetrical enables
          // resolution, upper value and height scale but not the lower value, since one value
          // serves both sides. Deviation and Limits enable all four. The rule runs only when the
          // selection changes.
          toldrop.SelectedIndexChanged += (sender, args) =>
          {
            var dialog = sender as EnumDropDown<DimensionStyle.ToleranceDisplayFormat>;
            if (dialog.SelectedValue == DimensionStyle.ToleranceDisplayFormat.None)
            {
              tol_resolution_list.Enabled = false;
              tol_upper_edit.Enabled = false;
              tol_lower_edit.Enabled = false;
              tol_heightscale_edit.Enabled = false;
            }
            else if (DimensionStyle.ToleranceDisplayFormat.Symmetrical == dialog.SelectedValue)
            {
              tol_resolution_list.Enabled = true;
              tol_upper_edit.Enabled = true;
              tol_lower_edit.Enabled = false;
              tol_heightscale_edit.Enabled = true;
            }
            else if (dialog.SelectedValue != DimensionStyle.ToleranceDisplayFormat.None)
            {
              tol_resolution_list.Enabled = true;
              tol_upper_edit.Enabled = true;
              tol_lower_edit.Enabled = true;
              tol_heightscale_edit.Enabled = true;
            }
          };


          // Substitution layout
          var tableLayout = new TableLayout()
          {
            Spacing = new Size(5, 5),
            Rows =
            {
              new Divider {Height = 20}, row5, row1, row2, row3, row4, null
            }
          };

          Content = tableLayout;
        }
      }

      /// <summary>
      /// Performs the same refresh as the PropertyChanged lambda in the constructor: on a
      /// CurrentStyleIndex change it reloads every binding from the model. Its signature matches
      /// PropertyChangedEventHandler.
      /// </summary>
      private void ha(object sender, PropertyChangedEventArgs args)
      {
        if (args.PropertyName.Equals("CurrentStyleIndex"))
        {
          UpdateBindings(BindingUpdateMode.Destination);
        }
      }
      #endregion
    }
  }
}
