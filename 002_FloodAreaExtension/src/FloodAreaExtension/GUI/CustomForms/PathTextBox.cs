/*
 * Text box that accepts a path only if Utils.PathWithSpecChars returns false for it and it does
 * not start with two backslashes.
 */
using System;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI.CustomForms
{
    class PathTextBox : ValidatedTextBox
    {
        protected override bool parse()
        {
            bool r = !Utils.PathWithSpecChars(this.Text);
            if (!r)
            {
                showToolTip(FloodAreaExt.ResourceManager.GetString("textBox_ex"));
            }

            // This check runs only after the first test passes, so at most one tool tip is shown.
            if (r && this.Text.StartsWith(@"\\"))
            {
                r = false;
                showToolTip("FloodArea does not support UNC paths");
            }
            return r;
        }
    }
}
