/*
 * Builds the Sampler panel of a texture's settings: a sampler-type drop-down plus numeric fields
 * for dot probability, jitter, number of dots and pattern size. Data moves both ways. Handlers
 * attached between LoadComplete and UnLoad write control values into ViewModel, and ViewModel's
 * PropertyChanged events call Set methods that copy values back into the controls. Choosing the
 * first sampler type hides the probability and jitter rows; any other choice shows them.
 */
using System;
using System.Runtime.InteropServices;


using Rhino;
using Rhino.DocObjects;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;


using Rhino.Render;


using Rhino.UI.Controls;
using Rhino.UI;

using Eto.Drawing;
using Eto.Forms;



namespace Commands.RDK.RenderContent.DotTexture
{
    /// <summary>
    /// Developer Note:
    /// Sections should use the ViewModel property to set and display data.
    /// The property is set as soon as the section is installed,
    /// so do not set or instantiate it in the section constructor.
    /// </summary>
    [System.Runtime.InteropServices.Guid("f11fb93f-c1b6-4f9e-96ca-b4619dd28193")]
    internal class RdkSamplerSection : Section
    {
        #region members

        /// <summary>
        /// Caption and unit labels; the sampler-type handler shows or hides the probability and
        /// jitter labels together with their inputs.
        /// </summary>
        private Label m_sampler_type_text;
        private Label m_pattern_size_text;
        private Label m_dot_probability_text;
        private Label m_jitter_text;

        private Label m_dot_probablity_percentage_text;
        private Label m_jitter_percentage_text;

        /// <summary>
        /// Input controls read by the change handlers and filled by the Set methods.
        /// </summary>
        private DropDown m_sampler_type_dd;
        private NumericUpDown m_pattern_size_ud;
        private Label m_number_of_dots_text;

        private NumericUpDown m_number_of_dots_ud;
        private NumericUpDown m_dot_probability_ud;
        private NumericUpDown m_jitter_ud;

        #endregion

        #region properties

        // The english caption used for script access
        public override string EnglishCaption
        {
            get { return "Sampler"; }
        }

        // The localized caption displayed in the UI
        public override string LocalCaption
        {
            get { return "Sampler"; }
        }

        // The preferred height (in pixels) to use when showing this section.        
        public override int SectionHeight
        {
            // The height follows the laid-out content plus the table padding on top and bottom, so
            // it grows when rows are added.
            get { return Content.Height + 2 * m_table_padding; }
        }
        #endregion

        #region constructor

        /// <summary>
        /// The controls are created before the layout places them; control events are hooked on
        /// load and unhooked on unload.
        /// </summary>
        public RdkSamplerSection()
        {
            InitializeComponents();
            InitializeLayout();

            // listen for show events and take appropriate action
            LoadComplete += OnLoadComplete;
            UnLoad += OnUnLoad;
        }

        #endregion

        #region initialization

        private void InitializeComponents()
        {
            // Labels
           m_sampler_type_text = new Label() { Text = "Sampler type: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };
           m_pattern_size_text = new Label() { Text = "Patterin size:", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };
           m_number_of_dots_text = new Label() { Text = "# of dots: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };
           m_dot_probability_text = new Label() { Text = "Dot probability: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };
           m_jitter_text = new Label() { Text = "Jitter: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 100 };

           m_jitter_percentage_text = new Label() { Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
           m_dot_probablity_percentage_text = new Label() { Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };

            // Controls
            m_sampler_type_dd = new DropDown();
            // The item order defines SamplerType: Best candidate is 0 and Stratified is 1,
            // matching the index test in OnSamplerTypeSelectedIndexChanged.
            m_sampler_type_dd.Items.Add("Best candidate");
            m_sampler_type_dd.Items.Add("Stratified");

            // Pattern size and dot count take whole numbers from 0 to 10000, which suits the int
            // casts in their handlers.
            m_pattern_size_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 10000, DecimalPlaces = 0, Increment = 1 };
            m_number_of_dots_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 10000, DecimalPlaces = 0, Increment = 1 };

            // Probability and jitter range from 0 to 100 with one decimal, shown next to a percent
            // label.
            m_dot_probability_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 100, DecimalPlaces = 1, Increment = 1 };
            m_jitter_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 100, DecimalPlaces = 1, Increment = 1 };
        }

        private void InitializeLayout()
        {
            #region Drawing

            // One table holds all five rows; the TableCell with true stretches each input across
            // the spare width, and the final null row absorbs extra height.
            var layout = new TableLayout()
            {
                Padding = new Padding(m_table_padding),
                Spacing = new Size(5, 5),
                Rows =
            {
                {
                    new TableRow (m_sampler_type_text, new TableCell (m_sampler_type_dd, true))
                },
                {
                    new TableRow (m_dot_probability_text, new TableCell (m_dot_probability_ud, true), new TableCell (m_dot_probablity_percentage_text, false))                    
                },
                {
                    new TableRow (m_jitter_text, new TableCell (m_jitter_ud, true), new TableCell (m_jitter_percentage_text, false))
                },
                {
                    new TableRow (m_number_of_dots_text, new TableCell (m_number_of_dots_ud, true))
                },
                {
                    new TableRow (m_pattern_size_text, new TableCell (m_pattern_size_ud, true) )
                },
                null
            }
            };
            Content = layout;
            #endregion
        }

        #endregion

        #region event handling

        private void OnLoadComplete(object sender, EventArgs e)
        {
            RegisterControlEvents();
        }

        private void OnUnLoad(object sender, EventArgs e)
        {
            UnRegisterControlEvents();
        }

        /// <summary>
        /// Each handler copies one control value into ViewModel; the unregister method removes the
        /// same five handlers so that none stays attached after unload.
        /// </summary>
        private void RegisterControlEvents()
        {
            m_number_of_dots_ud.ValueChanged += OnNumberOfDotsChanged;
            m_pattern_size_ud.ValueChanged += OnPatternSizeChanged;
            m_sampler_type_dd.SelectedIndexChanged += OnSamplerTypeSelectedIndexChanged;
            m_jitter_ud.ValueChanged += OnJitterChanged;
            m_dot_probability_ud.ValueChanged += OnDotProbabilityChanged;
        }

        private void UnRegisterControlEvents()
        {
            m_number_of_dots_ud.ValueChanged -= OnNumberOfDotsChanged;
            m_pattern_size_ud.ValueChanged -= OnPatternSizeChanged;
            m_sampler_type_dd.SelectedIndexChanged -= OnSamplerTypeSelectedIndexChanged;
            m_jitter_ud.ValueChanged -= OnJitterChanged;
            m_dot_probability_ud.ValueChanged -= OnDotProbabilityChanged;
        }

        private void OnJitterChanged(object sender, EventArgs e)
        {
            // Jitter and DotProbability take the double value unchanged, unlike the int casts for
            // dot count and pattern size.
            ViewModel.Jitter = m_jitter_ud.Value;
        }

        private void OnDotProbabilityChanged(object sender, EventArgs e)
        {
            ViewModel.DotProbability = m_dot_probability_ud.Value;
        }

        private void OnSamplerTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored first, then the rows are shown or hidden; index 0 hides them,
            // and any other index, including -1 for no selection, shows them.
            ViewModel.SamplerType = (m_sampler_type_dd.SelectedIndex);
            if (m_sampler_type_dd.SelectedIndex == 0)
            {
                //Best candidate
                m_jitter_ud.Visible = false;
                m_jitter_percentage_text.Visible = false;
                m_jitter_text.Visible = false;
                m_dot_probability_text.Visible = false;
                m_dot_probability_ud.Visible = false;
                m_dot_probablity_percentage_text.Visible = false;

            }
            else
            {
                //Stratified
                m_jitter_ud.Visible = true;
                m_jitter_percentage_text.Visible = true;
                m_jitter_text.Visible = true;

                m_dot_probability_text.Visible = true;
                m_dot_probability_ud.Visible = true;
                m_dot_probablity_percentage_text.Visible = true;

            }
        }

        private void OnNumberOfDotsChanged(object sender, EventArgs e)
        {
            // The cast truncates toward zero, so 12.7 would become 12; the field allows no
            // decimals, so its value is already whole.
            ViewModel.NumberOfDots = (int)m_number_of_dots_ud.Value;
        }

        private void OnPatternSizeChanged(object sender, EventArgs e)
        {
            ViewModel.PatternSize = (int)m_pattern_size_ud.Value;
        }

        public override void OnViewModelActivated(object sender, EventArgs e)
        {
            // After the listener is added, the Set calls copy the current values into the
            // controls, since PropertyChanged only reports later changes.
            base.OnViewModelActivated(sender, e);
            /// add listener for model changes.
            ViewModel.PropertyChanged += ViewModelChanged;
            ViewModel.DisplayData();

            SetNumberOfDots();
            // Setting SelectedIndex here changes row visibility only if the drop-down raises its
            // change event while the handler is attached, because the rows are toggled only in
            // that handler.
            SetSamplerType();
            SetPatternSize();
            SetJitter();
            SetDotProbability();
            EnableDisableControls();
        }

        private void SetNumberOfDots()
        {
            // Null model values show as 0 in the numeric fields and as no selection in the
            // drop-down, so no stale value remains.
            if (ViewModel.NumberOfDots == null)
            {
                m_number_of_dots_ud.Value = 0;
            }
            else
            {
                m_number_of_dots_ud.Value = (ViewModel.NumberOfDots.Value);
            }
        }

        private void SetSamplerType()
        {
            if (ViewModel.SamplerType == null)
            {
                // -1 clears the drop-down; a stored 1 would select Stratified.
                m_sampler_type_dd.SelectedIndex = -1;
            }
            else
            {
                m_sampler_type_dd.SelectedIndex = (ViewModel.SamplerType.Value);
            }
        }

        private void SetPatternSize()
        {

            if (ViewModel.PatternSize == null)
            {
                m_pattern_size_ud.Value = 0;
            }
            else
            {
                m_pattern_size_ud.Value = (ViewModel.PatternSize.Value);
            }
        }

        private void SetJitter()
        {
            if (ViewModel.Jitter == null)
            {
                m_jitter_ud.Value = 0;
            }
            else
            {
                m_jitter_ud.Value = (ViewModel.Jitter.Value);
            }
        }

        private void SetDotProbability()
        {
            if (ViewModel.DotProbability == null)
            {
                m_dot_probability_ud.Value = 0;
            }
            else
            {
                m_dot_probability_ud.Value = (ViewModel.DotProbability.Value);
            }
        }

        /// <summary>
        /// Each branch matches one property name and refreshes only its control; other names pass
        /// every test without effect.
        /// </summary>
        private void ViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.CompareTo("NumberOfDots") == 0) { SetNumberOfDots(); }
            if (e.PropertyName.CompareTo("SamplerType") == 0) { SetSamplerType(); }
            if (e.PropertyName.CompareTo("PatternSize") == 0) { SetPatternSize(); }
            if (e.PropertyName.CompareTo("Jitter") == 0) { SetJitter(); }
            if (e.PropertyName.CompareTo("DotProbability") == 0) { SetDotProbability(); }
        }

        #endregion event handling
    }

}
