/*
 * Builds a rendering settings panel for resolution, size, DPI and quality, and keeps its Eto
 * controls in step with an RdkRenderingViewModel. It also provides two factories that native code
 * calls with a GUID to get the C++ pointer of a new section or view model. The constructor creates
 * the controls and layout, and it arranges for the dropdown handlers to be attached on
 * LoadComplete and detached on UnLoad. OnViewModelActivated binds the controls and subscribes to
 * PropertyChanged. From then on, ViewModelChanged refills the resolution list and mirrors the
 * image unit system back into the unit dropdown. Both directions share one index-to-UnitSystem
 * mapping that must stay consistent.
 */
using System.Linq.Expressions;
using Eto.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Render;
using Rhino.UI;
using Rhino.UI.Controls;
using System;
using System.Runtime.InteropServices;
using Eto.Drawing;
using System.Runtime.CompilerServices;

namespace Commands.RDK.Rendering
{
    /// <summary>
    /// RenderingSectionFactory.Get compares the requested id with this GUID, read through
    /// typeof(...).GUID, to decide whether to create this section.
    /// </summary>
    [Guid("C3CF2B4A-5F0F-499E-8E95-364F8767B8DA")]
    internal class RdkRenderingResolutionSection : Section
    {
        #region Variables

        /// <summary>
        /// Its items are rebuilt from ViewModel.ResolutionList in ViewModelChanged, and its
        /// selected index is bound to SelectedResolution.
        /// </summary>
        DropDown m_resolution;
        /// <summary>
        /// The "4:3" text is only initial; once bound in OnViewModelActivated, it shows the view
        /// model's AspectText.
        /// </summary>
        Label m_display_size;
        Label m_display_text;
        Label m_lock_aspect_ratio_text;
        CheckBox m_aspect_ratio_check;
        Label m_size_text;
        Label m_x_text;
        /// <summary>
        /// Width and height start with 5 decimal places; ViewModelChanged drops them to 0 when the
        /// unit system is pixels.
        /// </summary>
        NumericUpDown m_width;
        NumericUpDown m_heigth;
        /// <summary>
        /// The item index encodes the unit: 0 None (pixels), 1 Inches, 2 Centimeters, 3
        /// Millimeters. PopulateResolutiontype, OnResolutionTypeChanged and ViewModelChanged all
        /// rely on this order.
        /// </summary>
        DropDown m_resolution_type;
        Label m_size_dpi_text;
        NumericUpDown m_dpi;
        Label m_quality_text;
        /// <summary>
        /// The selected index is bound to AntialiasLevel, so the order of the quality items is the
        /// level value.
        /// </summary>
        DropDown m_quality;

        #endregion

        public override string EnglishCaption { get { return "Resolution and Quality"; } }
        public override string LocalCaption { get { return "Resolution and Quality"; } }
        /// <summary>
        /// Content height plus padding above and below; with m_table_padding at 5 and content 200
        /// high, the section reports 210.
        /// </summary>
        public override int SectionHeight { get { return this.Content.Height + 2 * m_table_padding; } }

        /// <summary>
        /// Controls must exist before InitializeLayout places them. Handlers are not attached here
        /// but only when loading completes.
        /// </summary>
        public RdkRenderingResolutionSection() : base()
        {
            InitializeComponents();
            InitializeLayout();

            LoadComplete += OnLoadComplete;
            UnLoad += OnUnLoad;
        }

        private void InitializeComponents()
        {
            m_resolution = new DropDown();
            m_display_size = new Label { Text = "4:3", Width = 50, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_display_text = new Label { Text = "Resolution: ", Width = 60, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_lock_aspect_ratio_text = new Label { Text = "Lock to viewport aspect ratio", TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_aspect_ratio_check = new CheckBox();
            m_size_text = new Label { Text = "Size:", Width =  40, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_x_text = new Label { Text = "x", TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_width = new NumericUpDown { MinValue = 0, MaxValue = 1000000, Increment = 1, DecimalPlaces= 5, Width = 40 };
            m_heigth = new NumericUpDown { MinValue = 0, MaxValue = 1000000, Increment = 1, DecimalPlaces = 5, Width = 40 };
            m_resolution_type = new DropDown();
            m_size_dpi_text = new Label { Text = "DPI:", Width = 40, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_dpi = new NumericUpDown { MinValue = 0, MaxValue = 1000000, Increment = 1, DecimalPlaces = 0, Width = 40 };
            m_quality_text = new Label { Text = "Quality:", Width = 50,  TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            m_quality = new DropDown();
            

            // Custom initialization
            PopulateResolutiontype();
            // Items are added while no SelectedIndexChanged handler is attached yet, so filling
            // the lists sets nothing on the view model.
            PopulateQuality();
        }

        private void InitializeLayout()
        {
            // Each row is its own TableLayout, so column widths are not shared between rows; the
            // trailing null row takes the leftover height.
            var m_first_row_layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows = { new TableRow(m_display_text, new TableCell(m_resolution, true), m_display_size), null }
            };

            var m_second_row_layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(null, m_aspect_ratio_check, m_lock_aspect_ratio_text, null, null),
                    null
                }
            };

            var m_third_row_layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(m_size_text , new TableCell(m_width, true), m_x_text , new TableCell(m_heigth, true),  m_resolution_type),
                    null
                }
            };

            var m_fourth_row_layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(m_size_dpi_text, new TableCell(m_dpi, true), null, null),
                    null
                }
            };

            var m_fiveth_row_layout = new TableLayout
            {
                Spacing = new Size(5, 5),
                Rows =
                {
                    new TableRow(m_quality_text, m_quality, null, null, null),
                    null
                }
            };
            
           
            // Set before the master layout reads it for Padding, and SectionHeight reads the same
            // value.
            m_table_padding = 5;
            var masterLayout = new TableLayout
            {
                Padding = new Padding(m_table_padding),
                Spacing = new Size(5, 5),
                Rows =
                {
                    m_first_row_layout,
                    m_second_row_layout,
                    m_third_row_layout,
                    m_fourth_row_layout,
                    m_fiveth_row_layout,
                    null
                }
            };

            this.Content = masterLayout;
        }

        /// <summary>
        /// Attaching on load and detaching on unload pairs every += with a -=, so repeated
        /// load/unload cycles do not stack duplicate handlers.
        /// </summary>
        private void OnLoadComplete(object sender, EventArgs e)
        {
            RegisterControlEvents();
        }

        private void OnUnLoad(object sender, EventArgs e)
        {
            UnRegisterControlEvents();
        }

        private void RegisterControlEvents()
        {
            m_resolution.SelectedIndexChanged += OnResolutionChanged;
            m_resolution_type.SelectedIndexChanged += OnResolutionTypeChanged;
        }

        private void UnRegisterControlEvents()
        {
            m_resolution.SelectedIndexChanged -= OnResolutionChanged;
            m_resolution_type.SelectedIndexChanged -= OnResolutionTypeChanged;
        }

        /// <summary>
        /// The second argument of each Add is the UnitSystem name used as the item key; the
        /// dropdown index is what the handlers use.
        /// </summary>
        private void PopulateResolutiontype()
        {
            m_resolution_type.Items.Add("pixels", UnitSystem.None.ToString());
            m_resolution_type.Items.Add("inches", UnitSystem.Inches.ToString());
            m_resolution_type.Items.Add("centimeters", UnitSystem.Centimeters.ToString());
            m_resolution_type.Items.Add("millimeters", UnitSystem.Millimeters.ToString());
        }

        private void PopulateQuality()
        {
            m_quality.Items.Add("Low quality");
            m_quality.Items.Add("Draft quality");
            m_quality.Items.Add("Good quality");
            m_quality.Items.Add("Final quality");
        }

        /// <summary>
        /// Writes the unit matching the selected index into the view model. Any index outside 0 to
        /// 3, including -1 for no selection, leaves ImageUnitSystem unchanged.
        /// </summary>
        private void OnResolutionTypeChanged(object sender, EventArgs e)
        {
            if (m_resolution_type.SelectedIndex == 0)
            {
                ViewModel.ImageUnitSystem = UnitSystem.None;
            }
            if (m_resolution_type.SelectedIndex == 1)
            {
                ViewModel.ImageUnitSystem = UnitSystem.Inches;
            }

            if (m_resolution_type.SelectedIndex == 2)
            {
                ViewModel.ImageUnitSystem = UnitSystem.Centimeters;
            }

            if (m_resolution_type.SelectedIndex == 3)
            {
                ViewModel.ImageUnitSystem = UnitSystem.Millimeters;
            }
        }

        /// <summary>
        /// Only the enabled state is updated here; the new index itself reaches the view model
        /// through the SelectedResolution binding.
        /// </summary>
        private void OnResolutionChanged(object sender, EventArgs e)
        {
            EnableDisableControls();
        }

        /// <summary>
        /// Width, height and the aspect lock can be edited only when the resolution index is 1; for
        /// example, choosing index 2 disables all four. With no selection (-1), the current enabled
        /// states stay as they are.
        /// </summary>
        public override void EnableDisableControls()
        {
            // If nothing is selected exit this method
            int index = m_resolution.SelectedIndex;
            if (index < 0) return;

            // Enable/Disable aspect ratio controls
            if (index == 1)
            {
                m_width.Enabled = true;
                m_heigth.Enabled = true;
                m_lock_aspect_ratio_text.Enabled = true;
                m_aspect_ratio_check.Enabled = true;
            }
            else
            {
                m_width.Enabled = false;
                m_heigth.Enabled = false;
                m_lock_aspect_ratio_text.Enabled = false;
                m_aspect_ratio_check.Enabled = false;
            }
        }

        // Handling ViewModelChanged event here, becouse binding can't handle specific stuff
        public override void OnViewModelActivated(object sender, EventArgs e)
        {
            // Order matters: the bindings and the PropertyChanged subscription come before
            // DataContext and DisplayData. This lets any notifications DisplayData raises reach
            // both the bound controls and ViewModelChanged.
            base.OnViewModelActivated(sender, e);

            // BindDataContext bindings resolve against DataContext, which is only set further
            // down; the Bind calls below attach straight to the ViewModel object.
            m_heigth.ValueBinding.BindDataContext<RdkRenderingViewModel>(m => m.Heigth);
            m_width.ValueBinding.BindDataContext<RdkRenderingViewModel>(m => m.Width);
            m_display_size.TextBinding.BindDataContext<RdkRenderingViewModel>(m => m.AspectText);
            m_resolution.Bind(m => m.SelectedIndex, ViewModel, m => m.SelectedResolution);
            m_quality.Bind(m_qualitySelected => m_qualitySelected.SelectedIndex, ViewModel, m => m.AntialiasLevel);
            m_dpi.ValueBinding.BindDataContext<RdkRenderingViewModel>(m => m.DPI);
            m_aspect_ratio_check.Bind(m_aspect_ratio_checkOn => m_aspect_ratio_checkOn.Checked, ViewModel, m => m.AspectLock);
            ViewModel.PropertyChanged += ViewModelChanged;

            DataContext = ViewModel;
            ViewModel.DisplayData();
            // Runs after DisplayData so the enabled state reflects the resolution index the view
            // model has just supplied.
            EnableDisableControls();
        }

        /// <summary>
        /// Handles the two view model properties that plain bindings do not cover here: the
        /// resolution item list and the unit system. Other property names are ignored.
        /// </summary>
        private void ViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.CompareTo("ResolutionList") == 0)
            {
                // The index is saved first because clearing the items can drop the selection. It
                // is then restored once the list is refilled in the view model's order.
                int selected = ViewModel.SelectedResolution;
                m_resolution.Items.Clear();
                foreach (string item in ViewModel.ResolutionList)
                {
                    m_resolution.Items.Add(item);
                }
                m_resolution.SelectedIndex = selected;
            }

            if (e.PropertyName.CompareTo("ImageUnitSystem") == 0)
            {
                // Decimal places are reset to 5 first, and only pixels lowers them to 0. For
                // example, switching from pixels to inches brings back 5 decimals.
                m_width.DecimalPlaces = 5;
                m_heigth.DecimalPlaces = 5;
                switch (ViewModel.ImageUnitSystem)
                {
                    case UnitSystem.None:
                        // The handler is detached while the index is set, so this programmatic
                        // change does not call OnResolutionTypeChanged and write the same unit
                        // back into the view model. A unit system not listed in the switch leaves
                        // the dropdown as it is.
                        m_resolution_type.SelectedIndexChanged -= OnResolutionTypeChanged;
                        m_resolution_type.SelectedIndex = 0;
                        m_resolution_type.SelectedIndexChanged += OnResolutionTypeChanged;
                        m_width.DecimalPlaces = 0;
                        m_heigth.DecimalPlaces = 0;
                        break;
                    case UnitSystem.Inches:
                        m_resolution_type.SelectedIndexChanged -= OnResolutionTypeChanged;
                        m_resolution_type.SelectedIndex = 1;
                        m_resolution_type.SelectedIndexChanged += OnResolutionTypeChanged;
                        break;
                    case UnitSystem.Centimeters:
                        m_resolution_type.SelectedIndexChanged -= OnResolutionTypeChanged;
                        m_resolution_type.SelectedIndex = 2;
                        m_resolution_type.SelectedIndexChanged += OnResolutionTypeChanged;
                        break;
                    case UnitSystem.Millimeters:
                        m_resolution_type.SelectedIndexChanged -= OnResolutionTypeChanged;
                        m_resolution_type.SelectedIndex = 3;
                        m_resolution_type.SelectedIndexChanged += OnResolutionTypeChanged;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Native code asks this factory for sections by GUID; each match creates a new instance, and
    /// the factory hands back that instance's native pointer.
    /// </summary>
    public class RenderingSectionFactory : CollapsibleSectionImpl.Factory
    {
        /// <summary>
        /// The id is compared with each section type's GuidAttribute in turn; an id matching none
        /// of the five returns IntPtr.Zero.
        /// </summary>
        public override IntPtr Get(Guid id)
        {
            if (typeof(RdkRenderingResolutionSection).GUID == id)
            {
                ICollapsibleSection section = new RdkRenderingResolutionSection();
                return ((IHasCppImplementation)section).CppPointer;
            }

            if (typeof(RdkRenderingBackgroundnSection).GUID == id)
            {
                ICollapsibleSection section = new RdkRenderingBackgroundnSection();
                return ((IHasCppImplementation)section).CppPointer;
            }
           
            if (typeof(RdkRenderingLightingSection).GUID == id)
            {
                ICollapsibleSection section = new RdkRenderingLightingSection();
                return ((IHasCppImplementation)section).CppPointer;
            }

            if (typeof(RdkRenderingWireFrameSection).GUID == id)
            {
                ICollapsibleSection section = new RdkRenderingWireFrameSection();
                return ((IHasCppImplementation)section).CppPointer;
            }

            if (typeof(RdkRenderingDitheringColorAdjustmentSection).GUID == id)
            {
                ICollapsibleSection section = new RdkRenderingDitheringColorAdjustmentSection();
                return ((IHasCppImplementation)section).CppPointer;
            }

            return IntPtr.Zero;
        }
    }

    /// <summary>
    /// Works like RenderingSectionFactory but for the view model: only the RdkRenderingViewModel
    /// GUID yields a new instance's native pointer, and anything else yields IntPtr.Zero.
    /// </summary>
    public class RenderingViewModelFactory : RdkViewModel.Factory
    {
        public override IntPtr Get(Guid id)
        {
            if (typeof(RdkRenderingViewModel).GUID == id)
            {
                IRdkViewModel viewModel = new RdkRenderingViewModel();
                return ((IHasCppImplementation)viewModel).CppPointer;
            }

            return IntPtr.Zero;
        }
    }
}
