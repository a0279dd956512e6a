/*
 * Builds the Dot Style panel of a texture's settings: a fall-off drop-down, radius and hole
 * numeric fields with their variances, and a three-state rings check box. Data moves both ways
 * through ViewModel. Control change handlers write each edit into it, and its PropertyChanged
 * events call the matching Set methods, which copy values back into the controls. Control handlers
 * are attached only between LoadComplete and UnLoad, while the ViewModel listener and the check
 * box binding are set up in OnViewModelActivated. The hole controls are enabled only while the
 * rings box is definitely checked.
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
    [System.Runtime.InteropServices.Guid("918478f2-e959-406a-b301-ce9832cbfe58")]
    internal class RdkDotStyleSection : Section
    {
        #region members

        /// <summary>
        /// Caption labels for each row; EnableDisableControls enables and disables the hole and
        /// hole-variance labels together with their inputs.
        /// </summary>
        private Label m_fall_of_type_text;
        private Label m_radius_text;
        private Label m_radius_variance_text;
        private Label m_rings_text;
        private Label m_hole_text;
        private Label m_hole_variance_text;

        /// <summary>
        /// Input controls read by the change handlers and written by the Set methods; m_rings_check
        /// is three-state, so its Checked is true, false or null.
        /// </summary>
        private DropDown m_fall_of_type_dd;
        private NumericUpDown m_radius_ud;
        private NumericUpDown m_radius_variance_ud;
        private NumericUpDown m_hole_ud;
        private NumericUpDown m_hole_variance_ud;
        private CheckBox m_rings_check;

        /// <summary>
        /// Unit labels placed after the numeric inputs; the radius one holds a blank, so the radius
        /// row keeps the same six cells as the hole row.
        /// </summary>
        private Label m_radius_variance_percentage_text;
        private Label m_hole_percentage_text;
        private Label m_hole_varaince_percentage_text;
        private Label m_radius_percentage_text;

        #endregion

        #region properties

        // The english caption used for script access
        public override string EnglishCaption
        {
            get { return "Dot Style"; }
        }

        // The localized caption displayed in the UI
        public override string LocalCaption
        {
            get { return "Dot Style"; }
        }

        // The preferred height (in pixels) to use when showing this section.        
        public override int SectionHeight
        {
            // A fixed height, unlike the sampler section, which derives its height from its
            // content.
            get { return 125; }
        }
        #endregion

        #region constructor

        /// <summary>
        /// The controls must exist before InitializeLayout places them into tables, so these two
        /// calls keep this order.
        /// </summary>
        public RdkDotStyleSection()
        {
            InitializeComponents();
            InitializeLayout();

            // listen for show events and take appropriate action
            LoadComplete += OnLoadComplete;
            // Control events are hooked on load and unhooked on unload, so edits reach ViewModel
            // only while the section is loaded.
            UnLoad += OnUnLoad;
        }

        #endregion

        #region initialization

        private void InitializeComponents()
        {
            // Labels
            m_radius_variance_percentage_text = new Label() { Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 10 };
            m_hole_percentage_text = new Label() { Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 10 };

            m_hole_varaince_percentage_text = new Label() { Text = "%", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 10 };
            m_radius_percentage_text = new Label() { Text = " ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 10 };

            m_fall_of_type_text = new Label() { Text = "Fall of type: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 70 };
            m_radius_text = new Label() { Text = "Radius: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 40 };
            m_radius_variance_text = new Label() { Text = "Variance: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
            m_rings_text = new Label() { Text = "Rings ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
            m_hole_text = new Label() { Text = "Hole: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Width = 40 };
            m_hole_variance_text = new Label() { Text = "Varinace: ", TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
            
            // Controls
            m_fall_of_type_dd = new DropDown();
            // The item order defines the stored FallOfType value: Flat is 0, Linear 1, Cubic 2 and
            // Elliptic 3, since the handler saves SelectedIndex and SetFallOfType restores it.
            m_fall_of_type_dd.Items.Add("Flat");
            m_fall_of_type_dd.Items.Add("Linear");
            m_fall_of_type_dd.Items.Add("Cubic");
            m_fall_of_type_dd.Items.Add("Elliptic");

            // Radius is limited to 0 through 1 in steps of 0.01, while the variance and hole
            // fields allow 0 through 10000 in whole steps with one decimal shown.
            m_radius_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 1.0, DecimalPlaces = 2, Increment = 0.01 };
            m_radius_variance_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 10000.0, DecimalPlaces = 1, Increment = 1, Width = 60 };

            m_hole_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 10000.0, DecimalPlaces = 1, Increment = 1 };
            m_hole_variance_ud = new NumericUpDown() { MinValue = 0.0, MaxValue = 10000.0, DecimalPlaces = 1, Increment = 1, Width = 60 };

            m_rings_check = new CheckBox();
            // Three-state lets the box show null, the indeterminate state, which
            // EnableDisableControls treats the same as unchecked.
            m_rings_check.ThreeState = true;
        }

        /// <summary>
        /// Each row sits in its own table, so its columns size independently of the other rows; the
        /// trailing null row in each table takes up spare space.
        /// </summary>
        private void InitializeLayout()
        {
            #region Drawing

            var first_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
            {
               { new TableRow (m_fall_of_type_text, m_fall_of_type_dd) },
               null
            }
            };

            // The TableCell with true makes the radius field stretch horizontally, while the
            // labels and the variance field keep their set widths.
            var second_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    {
                        new TableRow (m_radius_text, new TableCell (m_radius_ud, true), m_radius_percentage_text, m_radius_variance_text, m_radius_variance_ud, m_radius_variance_percentage_text)
                    },
                    null
                }
            };
            var third_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    {
                        new TableRow (m_rings_check, m_rings_text)                        
                    },
                    null
                }
            };

            var fourth_layout = new TableLayout()
            {
                Spacing = new Size(5, 0),
                Rows =
                {
                    {
                        new TableRow (m_hole_text, new TableCell (m_hole_ud, true), m_hole_percentage_text, m_hole_variance_text, m_hole_variance_ud, m_hole_varaince_percentage_text)
                    },
                    null
                }
            };
            // The outer table stacks the four row tables with 10 pixels between them and pads
            // every side by m_table_padding.
            var layout = new TableLayout()
            {
                Padding = new Padding(m_table_padding),
                Spacing = new Size(5, 10),
                Rows =
            {
                first_layout,
                second_layout,
                third_layout,
                fourth_layout,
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
        /// Each handler copies one control value into the matching ViewModel property;
        /// UnRegisterControlEvents must remove exactly this set so that no handler stays attached
        /// after unload.
        /// </summary>
        private void RegisterControlEvents()
        {
            m_rings_check.CheckedChanged += OnRingsValueChanged;
            m_fall_of_type_dd.SelectedIndexChanged += OnSamplerTypeSelectedIndexChanged;

            m_radius_ud.ValueChanged += OnRadiusChanged;
            m_radius_variance_ud.ValueChanged += OnRadiusVaryChanged;

            m_hole_ud.ValueChanged += OnRingRadiusChanged;
            m_hole_variance_ud.ValueChanged += OnRingRadiusVaryChanged;
        }

        private void UnRegisterControlEvents()
        {
            m_rings_check.CheckedChanged -= OnRingsValueChanged;
            m_fall_of_type_dd.SelectedIndexChanged -= OnSamplerTypeSelectedIndexChanged;

            m_radius_ud.ValueChanged -= OnRadiusChanged;
            m_radius_variance_ud.ValueChanged -= OnRadiusVaryChanged;

            m_hole_ud.ValueChanged -= OnRingRadiusChanged;
            m_hole_variance_ud.ValueChanged -= OnRingRadiusVaryChanged;
        }

        public override void OnViewModelActivated(object sender, EventArgs e)
        {
            base.OnViewModelActivated(sender, e);
            // A two-way binding keeps the check box and ViewModel.Rings in step; ViewModelChanged
            // has no Rings branch, so this binding is what carries Rings changes to the box.
            m_rings_check.Bind(m_rings_checkOn => m_rings_checkOn.Checked, ViewModel, m => m.Rings, DualBindingMode.TwoWay);

            /// add listener for model changes.
            ViewModel.PropertyChanged += ViewModelChanged;
            ViewModel.DisplayData();

            // Copy the current model values into the controls once, since PropertyChanged only
            // reports later changes.
            SetFallOfType();
            SetRadius();
            SetRadiusVary();
            SetRingRadiusVary();
            SetRingRadius();

            // Runs after the binding has set the check box, so the hole controls match the loaded
            // Rings state.
            EnableDisableControls();
        }

        private void OnSamplerTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw index, so -1 is stored when nothing is selected.
            ViewModel.FallOfType = m_fall_of_type_dd.SelectedIndex;
        }

        private void OnRadiusChanged(object sender, EventArgs e)
        {
            ViewModel.Radius = m_radius_ud.Value;
        }

        private void OnRadiusVaryChanged(object sender, EventArgs e)
        {
            ViewModel.RadiusVary = m_radius_variance_ud.Value;
        }

        private void OnRingRadiusChanged(object sender, EventArgs e)
        {
            ViewModel.RingRadius = m_hole_ud.Value;
        }

        private void OnRingRadiusVaryChanged(object sender, EventArgs e)
        {
            ViewModel.RingRadiusVary = m_hole_variance_ud.Value;
        }

        public override void EnableDisableControls()
        {
            // Only a definite true enables the hole controls; false and the indeterminate null
            // both disable them.
            if (m_rings_check.Checked == true && m_rings_check.Checked.HasValue)
            {

                m_hole_text.Enabled = true;
                m_hole_ud.Enabled = true;
                m_hole_percentage_text.Enabled = true;

                m_hole_varaince_percentage_text.Enabled = true;
                m_hole_variance_text.Enabled = true;
                m_hole_variance_ud.Enabled = true;
            }
            else
            {

                m_hole_text.Enabled = false;
                m_hole_ud.Enabled = false;
                m_hole_percentage_text.Enabled = false;

                m_hole_varaince_percentage_text.Enabled = false;
                m_hole_variance_text.Enabled = false;
                m_hole_variance_ud.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the enabled state first, then writes Rings, which is null when the box is
        /// indeterminate.
        /// </summary>
        private void OnRingsValueChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
            ViewModel.Rings = m_rings_check.Checked;
        }
        private void SetFallOfType()
        {
            // A null FallOfType clears the selection with index -1; otherwise the stored index
            // selects the item, so 2 selects Cubic.
            if (ViewModel.FallOfType == null)
            {
                m_fall_of_type_dd.SelectedIndex = -1;
            }
            else
            {
                m_fall_of_type_dd.SelectedIndex = (ViewModel.FallOfType.Value);
            }
        }

        private void SetRadius()
        {

            if (ViewModel.Radius == null)
            {
                // A null Radius shows as 0 rather than leaving the previous value in the field;
                // the other Set methods follow the same pattern.
                m_radius_ud.Value = 0;
            }
            else
            {
                m_radius_ud.Value = (ViewModel.Radius.Value);
            }
        }

        private void SetRadiusVary()
        {

            if (ViewModel.RadiusVary == null)
            {
                m_radius_variance_ud.Value = 0;
            }
            else
            {
                m_radius_variance_ud.Value = (ViewModel.RadiusVary.Value);
            }
        }

        private void SetRingRadiusVary()
        {

            if (ViewModel.RingRadiusVary == null)
            {
                m_hole_variance_ud.Value = 0;
            }
            else
            {
                m_hole_variance_ud.Value = (ViewModel.RingRadiusVary.Value);
            }
        }

        private void SetRingRadius()
        {

            if (ViewModel.RingRadius == null)
            {
                m_hole_ud.Value = 0;
            }
            else
            {
                m_hole_ud.Value = (ViewModel.RingRadius.Value);
            }
        }

        private void ViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Each branch matches one property name exactly and refreshes only that control; names
            // not listed, including Rings, are ignored here.
            if (e.PropertyName.CompareTo("FallOfType") == 0) { SetFallOfType(); }
            if (e.PropertyName.CompareTo("Radius") == 0) { SetRadius(); }
            if (e.PropertyName.CompareTo("RadiusVary") == 0) { SetRadiusVary(); }
            if (e.PropertyName.CompareTo("RingRadiusVary") == 0) { SetRingRadiusVary(); }
            if (e.PropertyName.CompareTo("RingRadius") == 0) { SetRingRadius(); }
        }

        #endregion event handling
    }
}
