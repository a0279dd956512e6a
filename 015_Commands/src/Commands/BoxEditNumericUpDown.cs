/*
 * A numeric up-down field that holds either an absolute value or a relative offset, shown with a
 * "Δ" prefix in relative mode, plus a localized "Varies" text for mixed values. Every change,
 * including user edits through the ValueChanged handler, goes through Set. Set stores the value in
 * m_value or, through SetRelativeValue, in m_relative. Callers choose the mode with SetRelative
 * before calling Set.
 */
using Eto.Forms;
using Eto.Drawing;

using Rhino;
using Rhino.Geometry;
using Rhino.UI;
using Rhino.UI.Controls;

namespace Commands.Commands
{
    internal sealed class BoxEditNumericUpDown : NumericUpDownWithUnitParsing
    {
        bool m_b_set_relative;
        double m_value;
        double m_relative;

        public BoxEditNumericUpDown() : base(true)
        {
            this.Size = new Eto.Drawing.Size(80, 20);
            MaximumDecimalPlaces = 3;
            // The range spans the float limits, so Set rejects values outside it except
            // RhinoMath.UnsetValue.
            MinValue = float.MinValue;
            MaxValue = float.MaxValue;

            AlternateText = Rhino.UI.Localization.LocalizeString("Varies", 833);
            m_relative = 0.0;
            m_b_set_relative = false;
            ValueChanged += (sender, args) => { Set(Value); };
            WantReturnInPanel = false;
        }

        public bool SetRelative
        {
            set { m_b_set_relative = value; }
        }

        public bool IsRelativeValue()
        {
            return m_b_set_relative;
        }

        public double GetRelativeValue()
        {
            return m_relative;
        }

        public double GetValue()
        {
            return m_value;
        }
        public bool Set(double value)
        {
            IsAlternateTextVisible = false;
            if (IsRelativeValue())
            {
                // In relative mode the stored offset is compared, so repeating the same offset
                // does nothing and returns true.
                if (m_relative == value)
                    return true;
            }
            else
            {
                if (m_value == value)
                {
                    if (value == RhinoMath.UnsetValue)
                        Value = 0;
                    return true;
                }
            }
            bool rc = false;
            if (MinValue <= value && value <= MaxValue)
            {
 	            Value = value;
                m_value = value;
                m_relative = 0.0;
                Prefix = "";
                IsAlternateTextVisible = false;
                // In relative mode, Set(5) ends with m_relative 5, m_value UnsetValue and prefix
                // "Δ".
                rc = !IsRelativeValue() || SetRelativeValue(value);
            }
            else if (value == RhinoMath.UnsetValue)
            {
                // UnsetValue lies below float.MinValue, so it reaches this branch. The field shows
                // 0 and SetRelativeValue(0.0) runs in either mode.
                Value = 0;
                this.m_value = RhinoMath.UnsetValue;
                this.m_relative = 0.0;
                rc = SetRelativeValue(0.0);
            }
            return rc;
        }

        public void SetVaries(double value)
        {
            Set(value);
            // Set hides the alternate text, so it is shown only after that call.
            AlternateText = Rhino.UI.Localization.LocalizeString("Varies", 834);
            IsAlternateTextVisible = true;
            Prefix = "";
        }

        bool SetRelativeValue(double value)
        {
            bool rc = false;
            this.Prefix = "";
            // Out-of-range input returns false and leaves both fields unchanged, with the prefix
            // already cleared.
            if (this.MinValue <= value && value <= this.MaxValue)
            {
                this.m_relative = value;
                this.m_value = RhinoMath.UnsetValue;
                this.IsAlternateTextVisible = false;
                this.Prefix = "Δ";
                rc = true;
            }
            return rc;
        }
    }
}
