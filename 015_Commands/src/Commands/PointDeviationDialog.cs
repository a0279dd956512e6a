/*
 * Builds a scrollable Eto panel, hosted in Rhino, that edits and shows the settings and results
 * held in a PelbevioData object obtained from PointDeviationCommand for a document. Nearly every
 * control is bound two-way to that object through DataContext, so the panel keeps no copy of the
 * values, while colour swatches read and write theirs by reflection in CallColorPicker. One button
 * switches between a start mode, where the settings are disabled and the data reset, and an end
 * mode, where the _PointDeviation script has been run and the settings are editable. Hiding the
 * panel goes through SetMode, while closing or switching documents rebinds DataContext to that
 * document's data.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using Rhino.UI;
using System;
using System.Reflection;
using Rhino.Commands;

namespace Commands.Commands
{
    /// <summary>
    /// This is the user interface for the plugin
    /// </summary>
    [System.Runtime.InteropServices.Guid("717D8D14-8A49-4720-A71C-986BA8224671")]
    public class PointDeviationDialog : Scrollable, IRhinoDocObserver
    {
        /// <summary>
        /// Only OnPushButton touches this flag, and it sets it to true before reading it, so the
        /// Finish call there always receives false.
        /// </summary>
        private bool m_button_pushed;
        /// <summary>
        /// Height in pixels of every swatch and line bar; DrawBottomLine uses it to draw on the
        /// last pixel row, for example y = 29 when the height is 30.
        /// </summary>
        private readonly int m_colorbarheight;
        /// <summary>
        /// Width in pixels of each swatch and each line bar beside it; the two sit side by side in
        /// one small inner table per row.
        /// </summary>
        private readonly int m_colorbarwidth;

        /// <summary>
        /// Shared width for the numeric boxes, the up-down controls and the blank label in
        /// OnSurfaceRow, so the value column lines up across all rows.
        /// </summary>
        private readonly int m_editwidth;
        private readonly int m_editheight;

        /// <summary>
        /// The caption doubles as the mode flag: OnPushButton compares its Text with m_end_text to
        /// decide whether to finish or start.
        /// </summary>
        private readonly Button m_button;
        /// <summary>
        /// Localized once here and reused both when setting the caption and when comparing it, so
        /// the comparison in OnPushButton matches whatever the localized text is.
        /// </summary>
        private readonly string m_end_text;
        private readonly string m_start_text;

        /// <summary>
        /// Holds the unit note, colour bar, options and statistics; SetMode toggles its Enabled so
        /// this whole block greys out in start mode, while the button, which lives outside it,
        /// stays clickable.
        /// </summary>
        private readonly TableLayout m_contents;

        /// <summary>
        /// This Id must match the Id value in the PanelId attribute of the 
        /// class that implements IPanel.
        /// </summary>
        public static Guid PanelId
        {
            // Reads the Guid attribute on this class, so editing that attribute changes the id
            // that Panels_Show filters on.
            get { return typeof(PointDeviationDialog).GUID; }
        }

        public PointDeviationDialog()
        {
            // Data comes from whichever document is active at construction; a later document
            // change replaces it in RhinoDocClosed.
            var data = PointDeviationCommand.Instance.PelbevioData(RhinoDoc.ActiveDoc);
            DataContext = data;

            // Registers this instance on the command singleton; constructing another panel
            // replaces the reference held there.
            PointDeviationCommand.Instance.Panel = this;

            m_end_text = Localization.LocalizeString("End", 269);
            m_start_text = Localization.LocalizeString("Start", 254);

            m_button_pushed = false;
            m_colorbarheight = 30;
            m_colorbarwidth = 10;

            m_editwidth = 40;
            m_editheight = 20;

            // Options sit above Statistics in one column.
            var buttongroup = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(Options()),
                    new TableRow(Statistics())
                }
            };
            // Rows run Ignore, Bad, Middle, Good, OnSurface from top to bottom, so the swatches
            // stack into one colour bar with the threshold lines and distance boxes between bands.
            var colorbargroup = new TableLayout
            {
                Padding = new Padding(7),
                Rows =
                {
                    IgnoreRow(),
                    BadRow(),
                    MiddleRow(),
                    GoodRow(),
                    OnSurfaceRow()
                }
            };

            m_contents = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    // line 1: Distances
                    new TableRow(new TableCell(new Label{Text=Localization.LocalizeString("All measurements are in millimeters", 270)})),

                    // line 2: Colors
                    new TableRow(new TableCell(colorbargroup)),

                    // line 3: Buttons
                    new TableRow(buttongroup)
                }
            };

            // Chooses the opening mode: with at least one point the panel opens in end mode with
            // settings enabled; with null data or zero points it opens in start mode with settings
            // disabled, without calling Reset as SetMode would.
            if (data != null && 0 < data.PointCount)
            {
                m_button = new Button { Text = m_end_text };
            }
            else
            {
                m_contents.Enabled = false;
                m_button = new Button { Text = m_start_text };
            }
            m_button.Click += (sender, e) => { OnPushButton(); };
            // In Eto a size of -1 means automatic, so the button sizes itself to its caption.
            m_button.Size = new Size(-1, -1);

            // The empty cells on either side take the spare width, centring the button.
            var buttonrow = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(null, m_button, null)
                }
            };

            // Fixed at 230 by 440; the trailing null row absorbs spare height so the content stays
            // at the top.
            var layout = new TableLayout
            {
                Padding = new Padding(10),
                Spacing = new Size(5, 5),
                Size = new Size(230, 440),
                Rows = 
                {
                    m_contents,

                    // line 3: Buttons
                    buttonrow,
                    null
                }
            };
            Content = layout;

            // Panels.Show is raised for every panel, not just this one, so Panels_Show filters by
            // PanelId.
            Rhino.UI.Panels.Show += Panels_Show;
        }

        void Panels_Show(object sender, ShowPanelEventArgs e)
        {
            if (PanelId == e.PanelId)
            {
                // Only hiding acts; showing the panel again changes nothing.
                if (!e.Show)
                    OnHostHidden();
            }
        }

        public void OnHostHidden()
        {
            var data = DataContext as PelbevioData;
            if (data == null) { return; }

            // Finishes with false, then SetMode resets the data, disables the settings and puts
            // Start back on the button.
            data.Finish(false);
            SetMode(true, true);
        }


        private TableLayout OnSurfaceRow()
        {
            // The swatch colour is bound two-way to OnSurfaceColor, and a click opens the picker
            // for the property with the same name, so the two names must stay in step.
            var nowcolor = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            nowcolor.BindDataContext(c => c.BackgroundColor, (PelbevioData m) => m.OnSurfaceColor, DualBindingMode.TwoWay);
            nowcolor.MouseUp += (sender, e) => { CallColorPicker("OnSurfaceColor"); };

            var bar = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            // The bottom line marks the lower edge of this band; the null row above the label
            // pushes the text down level with it.
            bar.Paint += (sender, pe) => { DrawBottomLine(pe.Graphics); };

            // The null middle cell takes the spare width, pushing the label and value column to
            // the right edge.
            var layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(
                        new TableCell(new TableLayout { Rows = { new TableRow(nowcolor, bar) } }),
                        null,
                        new TableCell(
                            new TableLayout
                            {
                                Rows = 
                                {
                                    null,
                                    new TableRow(
                                        new TableCell(new Label{Text=Localization.LocalizeString("On Surface  ", 268), TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center}),
                                        new TableCell(new Label{Width = m_editwidth, TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center})
                                    )
                                }
                            }
                        )
                    )
                }
            };
            return layout;
        }

        private TableLayout GoodRow()
        {
            var goodcolor = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            goodcolor.BindDataContext(c => c.BackgroundColor, (PelbevioData m) => m.GoodColor, DualBindingMode.TwoWay);
            goodcolor.MouseUp += (sender, e) => { CallColorPicker("GoodColor"); };

            var bar = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            bar.Paint += (sender, pe) => { DrawBottomLine(pe.Graphics); };

            // The value typed here is written into GoodDistance.
            var maxtxt = new NumericMaskedTextBox<double> { Width = m_editwidth, Height = m_editheight };
            maxtxt.ValueBinding.BindDataContext((PelbevioData m) => m.GoodDistance, DualBindingMode.TwoWay);

            var layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(
                        new TableCell(new TableLayout { Rows = { new TableRow(goodcolor, bar) } }),
                        null,
                        new TableCell(
                            new TableLayout
                            {
                                Rows = 
                                {
                                    null,
                                    new TableRow(
                                        new TableCell(new Label{Text=Localization.LocalizeString("Good point: ", 267), TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center}),
                                        new TableCell(maxtxt)
                                    )
                                }
                            }
                        )
                    )
                }
            };
            return layout;
        }

        private TableLayout MiddleRow()
        {
            var middlecolor = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            middlecolor.BindDataContext(c => c.BackgroundColor, (PelbevioData m) => m.MiddleColor, DualBindingMode.TwoWay);
            middlecolor.MouseUp += (sender, e) => { CallColorPicker("MiddleColor"); };

            // This band has no threshold box or line; it is only the colour between the Bad and
            // Good lines.
            var layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(middlecolor, null, null)
                }
            };
            
            return layout;
        }

        private TableLayout BadRow()
        {
            var badcolor = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            badcolor.BindDataContext(c => c.BackgroundColor, (PelbevioData m) => m.BadColor, DualBindingMode.TwoWay);
            badcolor.MouseUp += (sender, e) => { CallColorPicker("BadColor"); };

            var bar = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            // A top line marks this band's upper edge, and the null row below the label keeps the
            // text at the top next to it.
            bar.Paint += (sender, pe) => { DrawTopLine(pe.Graphics); };

            var maxtxt = new NumericMaskedTextBox<double> { Width = m_editwidth, Height = m_editheight };
            maxtxt.ValueBinding.BindDataContext((PelbevioData m) => m.BadDistance, DualBindingMode.TwoWay);

            var layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(
                        new TableCell(new TableLayout { Rows = { new TableRow(badcolor, bar) } }),
                        null,
                        new TableCell(
                            new TableLayout
                            {
                                Rows = 
                                {
                                    new TableRow(
                                        new TableCell(new Label{Text=Localization.LocalizeString("Bad point: ", 266), TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center}),
                                        new TableCell(maxtxt)
                                    ),
                                    null
                                }
                            }
                        )
                    )
                }
            };

            return layout;
        }

        private TableLayout IgnoreRow()
        {
            var ignorecolor = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            ignorecolor.BindDataContext(c => c.BackgroundColor, (PelbevioData m) => m.IgnoreColor, DualBindingMode.TwoWay);
            ignorecolor.MouseUp += (sender, e) => { CallColorPicker("IgnoreColor"); };

            var bar = new Drawable { Size = new Size(m_colorbarwidth, m_colorbarheight) };
            bar.Paint += (sender, pe) => { DrawTopLine(pe.Graphics); };

            var maxtxt = new NumericMaskedTextBox<double> { Width = m_editwidth, Height = m_editheight };
            // The value typed here is written into IgnoreDistance.
            maxtxt.ValueBinding.BindDataContext((PelbevioData m) => m.IgnoreDistance, DualBindingMode.TwoWay);

            var layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(
                        new TableCell(new TableLayout { Rows = { new TableRow(ignorecolor, bar) } }),
                        null,
                        new TableCell(
                            new TableLayout
                            {
                                Rows = 
                                {
                                    new TableRow(
                                        new TableCell(new Label{Text=Localization.LocalizeString("Ignore: ", 265), TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center}),
                                        new TableCell(maxtxt)
                                    ),
                                    null
                                }
                            }
                        )
                    )
                }
            };

            return layout;
        }


        private GroupBox Statistics()
        {
            var pointcount = new Label();
            // These labels show strings already formatted by PelbevioData; the panel does no
            // number formatting itself.
            pointcount.TextBinding.BindDataContext((PelbevioData m) => m.PointCountString, DualBindingMode.TwoWay);

            var meandistance = new Label();
            meandistance.TextBinding.BindDataContext((PelbevioData m) => m.MeanDistanceString, DualBindingMode.TwoWay);

            var medianuparrow = new Label();
            medianuparrow.TextBinding.BindDataContext((PelbevioData m) => m.MedianDistanceString, DualBindingMode.TwoWay);

            var standarddev = new Label();
            standarddev.TextBinding.BindDataContext((PelbevioData m) => m.StandardDeviationString, DualBindingMode.TwoWay);

            var groupbox1 = new GroupBox
            {
                Padding = new Padding(3),
                Text = Localization.LocalizeString("Statistics", 260),
                Content = new TableLayout
                {
                    Rows =
                    {
                        new TableRow(new Label{Text=Localization.LocalizeString("Point count:", 261)}, null, pointcount),
                        new TableRow(new Label{Text=Localization.LocalizeString("Mean distance:", 262)}, null, meandistance),
                        new TableRow(new Label{Text=Localization.LocalizeString("Median distance:", 263)}, null, medianuparrow),
                        new TableRow(new Label{Text=Localization.LocalizeString("Standard deviation:", 264)}, null, standarddev)
                    }
                }
            };
            return groupbox1;
        }


        private GroupBox Options()
        {
            var proximityangledigit = new NumericUpDown();
            proximityangledigit.ValueBinding.BindDataContext((PelbevioData m) => m.ProximityAngle, DualBindingMode.TwoWay);
            // Arrows step by whole units while typed values keep up to 10 decimals, so 2.5 steps
            // to 3.5.
            proximityangledigit.Increment = 1.0;
            proximityangledigit.Width = m_editwidth;
            proximityangledigit.Height = m_editheight;
            proximityangledigit.MaximumDecimalPlaces = 10;

            var hairscaledigit = new NumericUpDown();
            hairscaledigit.ValueBinding.BindDataContext((PelbevioData m) => m.HairScale, DualBindingMode.TwoWay);
            hairscaledigit.Increment = 1.0;
            hairscaledigit.Width = m_editwidth;
            hairscaledigit.Height = m_editheight;
            hairscaledigit.MaximumDecimalPlaces = 10;

            var hair = new CheckBox { Text = Localization.LocalizeString("Display hair", 255) };
            hair.CheckedBinding.BindDataContext((PelbevioData m) => m.ShowHair, DualBindingMode.TwoWay);

            var pointcloud = new CheckBox { Text = Localization.LocalizeString("Make hair permanent", 256) };
            // Bound to CreateLines, though the caption reads "Make hair permanent".
            pointcloud.CheckedBinding.BindDataContext((PelbevioData m) => m.CreateLines, DualBindingMode.TwoWay);

            var groupbox2 = new GroupBox
            {
                Padding = new Padding(3),
                Text = Localization.LocalizeString("Options", 257),
                Content = new TableLayout
                {
                    Rows =
                    {
                        new TableRow(
                            new Label{Text=Localization.LocalizeString("Proximity angle:", 258)},
                            proximityangledigit),
                        new TableRow(
                            new Label{Text=Localization.LocalizeString("Hair scale:", 259)},
                            hairscaledigit),
                        new TableRow(hair, null),
                        new TableRow(pointcloud, null)
                    }
                }
            };

            return groupbox2;
        }

        /// <summary>
        /// Moves the panel between modes: true shows Start, disables the settings and resets the
        /// data when DataContext is a PelbevioData; false shows End and enables the settings.
        /// Invalidate runs only when asked.
        /// </summary>
        public void SetMode(bool bStart, bool shouldInvalidate)
        {
            if (bStart)
            {
                m_button.Text = m_start_text;
                m_contents.Enabled = false;
                var data = DataContext as PelbevioData;
                if (data != null)
                    data.Reset();
            }
            else
            {
                m_button.Text = m_end_text;
                m_contents.Enabled = true;
            }
            if (shouldInvalidate)
                Invalidate();
        }

        public void OnPushButton()
        {
            m_button_pushed = true;
            var data = DataContext as PelbevioData;
            if (data != null)
            {
                // The caption, not a separate flag, tells which mode the panel is in.
                if (m_button.Text == m_end_text)
                {
                    data.Finish(!m_button_pushed);
                    // In Rhino the "!" macro cancels the running command; it runs after Finish and
                    // before the panel resets.
                    RhinoApp.RunScript("!", false);
                    SetMode(true, true);
                }
                else
                {
                    // Settings are enabled before the script runs, and the script is run with echo
                    // on.
                    SetMode(false, true);
                    RhinoApp.RunScript("_PointDeviation", true);
                }
            }
        }


        /// <summary>
        /// Opens a colour dialog for one colour property of the bound data, by name; an empty name
        /// returns at once.
        /// </summary>
        private void CallColorPicker(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                return;

            // Colours are read and written by property name through reflection. The names passed
            // in must match public PelbevioData properties exactly. If a property is renamed, this
            // quietly returns and no picker opens.
            var property = typeof(PelbevioData).GetProperty(propertyName);
            if (property == null)
                return;

            var getMethod = property.GetGetMethod();
            var setMethod = property.GetSetMethod();

            // The property must be of type Color, or this cast throws; the dialog starts at the
            // current value.
            var dialog = new ColorDialog
            {
                Color = (Color)getMethod.Invoke(DataContext, new object[] { })
            };
            // Each change is written into the property while the dialog is open, not just when it
            // closes, so there is no undo on cancel.
            dialog.ColorChanged += (sender, args) => { setMethod.Invoke(DataContext, new object[] { dialog.Color }); };
            // Shown modally with this panel as owner.
            dialog.ShowDialog(this);
        }

        private void DrawTopLine(Graphics g)
        {
            // Draws at y = 1 across 200 pixels; on a 10-pixel bar everything past the bar's width
            // is clipped.
            g.DrawLine(Colors.Black, 0, 1, 200, 1);
        }

        private void DrawBottomLine(Graphics g)
        {
            g.DrawLine(Colors.Black, 0, m_colorbarheight - 1, 200, m_colorbarheight - 1);
        }

        public void RhinoDocClosed(RhinoDocObserverArgs e)
        {
            // The document is looked up by its runtime serial number, and the panel is rebound to
            // that document's data.
            var doc = RhinoDoc.FromRuntimeSerialNumber(e.RuntimeSerialNumber);
            var data = PointDeviationCommand.Instance.PelbevioData(doc);
            DataContext = data;
            // Needs both points and objects to redraw: old hairs are cleared before Apply;
            // otherwise the panel drops to start mode, which also resets the data.
            if (0 < data.PointCount && 0 < data.Objects.Count)
            {
                data.Display.ClearHairs();
                data.Apply();
            }
            else
            {
                SetMode(true, true);
            }
        }

        public void ActiveRhinoDocChanged(RhinoDocObserverArgs e)
        {
            // Switching the active document is handled exactly like a close, rebinding to the
            // document named in the arguments.
            RhinoDocClosed(e);
        }
    }
}
