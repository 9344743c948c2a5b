/*
 * Text box whose parse step reads its text as an Int32 using US number formatting. On success
 * Value holds the number; otherwise a localized tool tip for null, bad format or overflow is
 * shown, Value is reset to zero and false is returned.
 */
using System;
using System.Globalization;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI.CustomForms
{
    internal class IntegerTextBox : ValidatedTextBox
    {
        internal Int32 Value { get; private set; }

        protected override bool parse()
        {
            try
            {
                Value = Int32.Parse(this.Text, new CultureInfo("en-US").NumberFormat);
                return true;
            }
            catch (ArgumentNullException)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("doubleTextBox_aex"));
            }
            catch (FormatException)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("integerTextBox_fex"));
            }
            catch (OverflowException)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("doubleTextBox_oex"));
            }
            Value = 0;
            return false;
        }
    }
}
