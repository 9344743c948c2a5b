/*
 * Text box that parses its text as a whole number and checks it against the inclusive limits
 * MinRange and MaxRange, which default to the full Int32 range. parse first swaps commas for dots
 * and puts the caret back at the end, then parses. A parse error or an out-of-range value shows a
 * localized tool tip and returns false.
 */
using System;
using System.Globalization;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI.CustomForms
{
    internal class DoubleTextBoxRange : ValidatedTextBox
    {

        public DoubleTextBoxRange()
        {
            MinRange = Int32.MinValue;
            MaxRange = Int32.MaxValue;
        }

        public Int32 Value { get; private set; }
        public Int32 MinRange { get; set; }
        public Int32 MaxRange { get; set; }

        public string StrValue()
        {
            return Value.ToString(CultureInfo.InvariantCulture);
        }

        protected override bool parse()
        {
            try
            {
                this.Text = this.Text.Replace(",", ".");
                // Assigning Text can move the caret, so focus and the caret position are set back
                // to the end of the new text.
                this.Focus();
                this.SelectionStart = this.Text.Length;
                Value = Int32.Parse(this.Text, CultureInfo.InvariantCulture);
                // Both bounds are inclusive; with MinRange 0, "-3" parses to -3, the tool tip
                // shows the value and the limit, and false is returned while Value stays -3.
                if (Value < MinRange)
                {
                    showToolTip(FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxEingabe") + " = " + StrValue() +
                                "\n" + FloodAreaExt.ResourceManager.GetString("doubleTextBoxR_minR") + " (" +
                                MinRange.ToString(new CultureInfo("en-US").NumberFormat) + ").");
                    return false;
                }
                if (Value > MaxRange)
                {
                    showToolTip(FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxEingabe") + " = " + StrValue() +
                                "\n" + FloodAreaExt.ResourceManager.GetString("doubleTextBoxR_maxR") + " (" +
                                MaxRange.ToString(new CultureInfo("en-US").NumberFormat) + ").");
                    return false;
                }
                return true;
            }
            catch (ArgumentNullException)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("doubleTextBox_aex"));
            }
            catch (FormatException)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("doubleTextBox_fex"));
            }
            catch (OverflowException)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("doubleTextBox_oex"));
            }
            // Only exceptions reach this reset; a range failure returns earlier and keeps the
            // parsed value.
            Value = 0;
            return false;
        }
    }
}
