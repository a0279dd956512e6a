/*
 * Builds the Eto panel that edits the dot texture's composition type, amplitude, and the
 * amplitude, hue and saturation variances. Values move both ways through the RdkTextureViewModel
 * taken from the base Section. Control change events write into the view model. The view model's
 * PropertyChanged events call the Set methods, which write back into the controls. Control
 * handlers are attached only after LoadComplete and removed on UnLoad. When the view model is
 * activated, the view-model subscription is added and every control is filled from the current
 * values.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;

namespace Commands.RDK.RenderContent.DotTexture
{
    /// <summary>
    /// The Guid attribute gives this section class a fixed identifier, readable through Type.GUID.
    /// </summary>
    [Guid("7E37BBDC-851F-4C0D-88F4-A091EDEF5409")]
    class RdkDotAppearanceSection : Section
    {
        /// <summary>
        /// Each of the amplitude, hue and saturation rows has a name label, a variance label, a
        /// percent-sign label and a variance spinner. Amplitude has an extra spinner for its value.
        /// </summary>
        private Label m_composition_type_text;
        private Label m_amplitude_text;
        private Label m_apmlitude_variance_text;
        private Label m_apmlitude_variance_procentage_text;
        private NumericUpDown m_apmplitude_variance_updown;

        /// <summary>
        /// These only fill the stretching middle cell of the amplitude, hue and saturation rows.
        /// </summary>
        private LineCtrl line1;
        private LineCtrl line2;
        private LineCtrl line3;

        /// <summary>
        /// The selected index in this list is the integer stored as the view model's Composition.
        /// </summary>
        private DropDown m_composition_type_dd;
        private NumericUpDown m_amplitude_updown;

        private Label m_hue_text;
        private Label m_hue_variance_text;
        private Label m_hue_variance_procentage_text;
        private NumericUpDown m_hue_variance_updown;

        private Label m_saturation_text;
        private Label m_saturation_variance_text;
        private Label m_saturation_variance_procentage_text;
        private NumericUpDown m_saturation_variance_updown;

        public override string EnglishCaption
        {
            get { return "Dot Appearance"; }
        }

        public override string LocalCaption
        {
            get { return "Dot Appearance"; }
        }

        /// <summary>
        /// This is the fixed height reported for the collapsible section.
        /// </summary>
        public override int SectionHeight
        {
            get { return 140; }
        }


        /// <summary>
        /// The controls must exist before the layout is built, because the layout places the field
        /// values; in the other order, the tables would hold nulls.
        /// </summary>
        public RdkDotAppearanceSection()
        {
            InitializeComponents();
            InitializeLayout();
            this.LoadComplete += OnLoadComplete;
            this.UnLoad += OnUnLoad;
        }

        private void InitializeComponents()
        {
            m_composition_type_text = new Label{Text = "Compsition type: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100};
            m_amplitude_text = new Label{Text = "Amplitude", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center};
            m_apmlitude_variance_text = new Label {Text = "Variance:", TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Width = 60};
            m_apmlitude_variance_procentage_text = new Label{Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center};

            m_hue_text = new Label {Text = "Hue", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center};
            m_hue_variance_text = new Label{Text = "Variance:", TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Width = 60};
            m_hue_variance_procentage_text = new Label{Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center};
            
            m_saturation_text = new Label {Text = "Saturation", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center};
            m_saturation_variance_text = new Label{Text = "Variance:", TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Width = 60};
            m_saturation_variance_procentage_text = new Label{Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center};

            // The order of the items sets the stored Composition value: Maximum is 0, Addition 1,
            // Subtraction 2, Multiplication 3, Average 4 and Standard 5. Reordering these items
            // changes what existing values mean.
            m_composition_type_dd = new DropDown();
            m_composition_type_dd.Items.Add("Maximum");
            m_composition_type_dd.Items.Add("Addition");
            m_composition_type_dd.Items.Add("Subtraction");
            m_composition_type_dd.Items.Add("Multiplication");
            m_composition_type_dd.Items.Add("Average");
            m_composition_type_dd.Items.Add("Standard");

            // Amplitude is a fraction from 0 to 1 in steps of 0.01. The three variance spinners
            // below are whole percentages from 0 to 100.
            m_amplitude_updown = new NumericUpDown{ MinValue = 0.0, MaxValue = 1.0, DecimalPlaces = 2, Increment = 0.01, Width = 50 };

            m_apmplitude_variance_updown = new NumericUpDown{ MinValue = 0.0, MaxValue = 100.0, DecimalPlaces = 0, Increment = 1, Width = 50 };

            m_hue_variance_updown = new NumericUpDown{ MinValue = 0.0, MaxValue = 100.0, DecimalPlaces = 0, Increment = 1, Width = 50 };

            m_saturation_variance_updown = new NumericUpDown { MinValue = 0.0, MaxValue = 100.0, DecimalPlaces = 0, Increment = 1, Width = 50 };

            line1 = new LineCtrl{Size = new Size(20, 20)};
            line2 = new LineCtrl{Size = new Size(20, 20)};
            line3 = new LineCtrl{Size = new Size(20, 20)};

        }

        /// <summary>
        /// Each setting is a one-row TableLayout whose scaled TableCell stretches across the width.
        /// The trailing null row in each table takes any spare vertical space, so the rows stay
        /// packed at the top.
        /// </summary>
        private void InitializeLayout()
        {
            // ---------------------------
            // Composition
            // ---------------------------
            var comp_type_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    new TableRow(
                        m_composition_type_text,
                        new TableCell(m_composition_type_dd, true)
                        ),
                    null
                }
            };

            // ---------------------------
            // Amplitude
            // ---------------------------
            var amplitude_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    new TableRow(
                        m_amplitude_text,
                        new TableCell(line1, true), 
                        m_amplitude_updown, m_apmlitude_variance_text, m_apmplitude_variance_updown, m_apmlitude_variance_procentage_text 
                    ),
                    null
                }
            };

            // ---------------------------
            // Hue
            // ---------------------------
            var hue_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    new TableRow(
                        m_hue_text,
                        new TableCell(line2, true), 
                        m_hue_variance_text, m_hue_variance_updown, m_hue_variance_procentage_text 
                    ),
                    null
                }
            };

            // ---------------------------
            // Saturation
            // ---------------------------
            var saturation_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    new TableRow(
                        m_saturation_text,
                        new TableCell(line3, true), 
                        m_saturation_variance_text, m_saturation_variance_updown, m_saturation_variance_procentage_text 
                    ),
                    null
                }
            };


            // ----------------------------------
            // Controls table
            // ----------------------------------
            var content_table = new TableLayout()
            {
                Padding = new Padding(m_table_padding),
                Spacing = new Size(5, 10),
                Rows =
                {
                    comp_type_layout,
                    amplitude_layout,
                    hue_layout,
                    saturation_layout,
                    null
                }
            };

            // The outer table stacks the four rows with 10 units between them and uses the
            // m_table_padding inherited from Section.
            this.Content = content_table;
        }

        /// <summary>
        /// Control handlers are attached only once the section has loaded, so changes made to the
        /// controls while they are being built are not sent to the view model.
        /// </summary>
        private void OnLoadComplete(object sender, EventArgs e)
        {
            RegisterControlEvents();
        }

        /// <summary>
        /// This removal must mirror RegisterControlEvents exactly. A handler added there but not
        /// removed here would stay attached after unload, and a later load would attach it a second
        /// time.
        /// </summary>
        private void OnUnLoad(object sender, EventArgs e)
        {
            UnRegisterControlEvents();
        }

        private void RegisterControlEvents()
        {
            m_composition_type_dd.SelectedIndexChanged += OnCompositionSelectedIndexChanged;
            m_amplitude_updown.ValueChanged += OnAmplitudeChanged;
            m_apmplitude_variance_updown.ValueChanged += OnAmplitudeVaryChanged;
            m_hue_variance_updown.ValueChanged += OnHueVaryChanged;
            m_saturation_variance_updown.ValueChanged += OnSaturationVaryChanged;
        }

        private void UnRegisterControlEvents()
        {
            m_composition_type_dd.SelectedIndexChanged -= OnCompositionSelectedIndexChanged;
            m_amplitude_updown.ValueChanged -= OnAmplitudeChanged;
            m_apmplitude_variance_updown.ValueChanged -= OnAmplitudeVaryChanged;
            m_hue_variance_updown.ValueChanged -= OnHueVaryChanged;
            m_saturation_variance_updown.ValueChanged -= OnSaturationVaryChanged;
        }

        /// <summary>
        /// The base call sets DataContext. The section then listens for view model changes, asks
        /// the view model to display its data, and copies each current value into its control
        /// before enabling or disabling the controls.
        /// </summary>
        public override void OnViewModelActivated(object sender, EventArgs e)
        {
            base.OnViewModelActivated(sender, e);

            ViewModel.PropertyChanged += ViewModelChanged;
            ViewModel.DisplayData();

            SetComposition();
            SetAmplitude();
            SetAmplitudeVary();
            SetHueVary();
            SetSaturationVary();

            EnableDisableControls();
        }

        private void OnCompositionSelectedIndexChanged(object sender, EventArgs e)
        {
            // The dropdown index is passed straight through, so the item order in
            // InitializeComponents must match the view model's composition numbering. With no
            // selection, this is -1.
            ViewModel.Composition = m_composition_type_dd.SelectedIndex;
        }

        private void OnAmplitudeChanged(object sender, EventArgs e)
        {
            ViewModel.Amplitude = m_amplitude_updown.Value;
        }

        private void OnAmplitudeVaryChanged(object sender, EventArgs e)
        {
            ViewModel.AmplitudeVary = m_apmplitude_variance_updown.Value;
        }

        private void OnHueVaryChanged(object sender, EventArgs e)
        {
            ViewModel.HueVary = m_hue_variance_updown.Value;
        }

        private void OnSaturationVaryChanged(object sender, EventArgs e)
        {
            ViewModel.SaturationVary = m_saturation_variance_updown.Value;
        }

        /// <summary>
        /// A null amplitude is shown as 0.0, so the spinner does not keep a stale value from
        /// earlier content.
        /// </summary>
        private void SetAmplitude()
        {
            var amp = ViewModel.Amplitude;
            if (amp == null)
            {
                m_amplitude_updown.Value = 0.0;
                return;
            }

            m_amplitude_updown.Value = ViewModel.Amplitude.Value;
        }

        /// <summary>
        /// A null composition sets the index to -1, which clears the dropdown's selection.
        /// </summary>
        private void SetComposition()
        {
            var comp = ViewModel.Composition;
            if (comp == null)
            {
                m_composition_type_dd.SelectedIndex = -1;
                return;
            }

            m_composition_type_dd.SelectedIndex = ViewModel.Composition.Value;
        }

        /// <summary>
        /// A null value shows as 0 in the spinner; hue and saturation below follow the same rule.
        /// </summary>
        private void SetAmplitudeVary()
        {
            var amp_vary = ViewModel.AmplitudeVary;
            if (amp_vary == null)
            {
                m_apmplitude_variance_updown.Value = 0.0;
                return;
            }

            m_apmplitude_variance_updown.Value = ViewModel.AmplitudeVary.Value;
        }

        private void SetHueVary()
        {
            var hue_vary = ViewModel.HueVary;
            if (hue_vary == null)
            {
                m_hue_variance_updown.Value = 0.0;
                return;
            }

            m_hue_variance_updown.Value = ViewModel.HueVary.Value;
        }

        private void SetSaturationVary()
        {
            var sat_vary = ViewModel.SaturationVary;
            if (sat_vary == null)
            {
                m_saturation_variance_updown.Value = 0.0;
                return;
            }

            m_saturation_variance_updown.Value = ViewModel.SaturationVary.Value;
        }

        /// <summary>
        /// The property name strings must match the view model's property names exactly. Any other
        /// name falls through the switch and changes nothing.
        /// </summary>
        private void ViewModelChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Composition":
                    {
                        SetComposition();
                        break;
                    }
                case "Amplitude":
                    {
                        SetAmplitude();
                        break;
                    }
                case "AmplitudeVary":
                    {
                        SetAmplitudeVary();
                        break;
                    }
                case "HueVary":
                    {
                        SetHueVary();
                        break;
                    }
                case "SaturationVary":
                    {
                        SetSaturationVary();
                        break;
                    }

            }
        }
    }
}
