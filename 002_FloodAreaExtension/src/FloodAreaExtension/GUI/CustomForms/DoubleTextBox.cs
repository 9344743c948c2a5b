/*
 * Text box whose parse step reads its text as a double with the invariant culture, so a dot is the
 * decimal separator. On success Value holds the number; otherwise a localized tool tip names the
 * kind of failure and false is returned.
 */
using System;
using System.Globalization;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI.CustomForms
{
    internal class DoubleTextBox : ValidatedTextBox
    {
        internal Double Value { get; private set; }

        internal string StrValue()
        {
            return Value.ToString(CultureInfo.InvariantCulture);
        }

        protected override bool parse()
        {
            try
            {
                Value = Double.Parse(this.Text, CultureInfo.InvariantCulture);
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
            // Reached only after an exception; the reset keeps a failed parse from leaving the
            // previous number in Value.
            Value = 0.0;
            return false;
        }
    }
}
