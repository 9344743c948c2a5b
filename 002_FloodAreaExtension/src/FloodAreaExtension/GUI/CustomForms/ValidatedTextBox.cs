using FloodAreaExtension.Core;
using System;
using System.Windows.Forms;

namespace FloodAreaExtension.GUI.CustomForms
{
    /// <summary>
    /// This is the base for text boxes that revalidate on every change. A subclass overrides parse
    /// to return validity or throw. Pink marks invalid text, and yellow marks valid text that
    /// UTF2ASCII would alter.
    /// </summary>
    class ValidatedTextBox : TextBox
    {
        protected internal bool Valid
        {
            get;
            protected set;
        }

        protected ToolTip tooltip;

        /// <summary>
        /// constructor of VTextBox
        /// </summary>
        public ValidatedTextBox()
        {
            tooltip = new ToolTip
            {
                IsBalloon = true
            };

            this.KeyDown += new KeyEventHandler(ValidatedTextBox_KeyDown);
            this.TextChanged += new EventHandler(ValidatedTextBox_TextChanged);
        }

        /// <summary>
        /// event to allow parsing by given textformat
        /// </summary>
        /// <returns></returns>
        protected virtual bool parse()
        {
            return true;
        }

        /// <summary>
        /// event to validate the text of the TextBox element whenever it changes
        /// </summary>
        /// <param name="sender">TextBox sender</param>
        /// <param name="e">e event</param>
 
        private void ValidatedTextBox_TextChanged(object sender, EventArgs e)
        {
            // Valid is cleared first so a throwing parse leaves it false.
            Valid = false;
            try
            {
                Valid = parse();
            }
            catch (Exception)
            {
                // Only a throw shows the tooltip. A parse that returns false just turns the box
                // pink.
                showToolTip(Core.FloodAreaExt.ResourceManager.GetString("validatedTextBox_tooltip"));
            }

            BackColor = Valid ? System.Drawing.Color.White : System.Drawing.Color.LightPink;

            // The character check runs only on text that already parsed.
            if (Valid && !Text.Equals(Core.Utils.UTF2ASCII(Text)))
            {
                BackColor = System.Drawing.Color.Yellow;
                showToolTip(Core.FloodAreaExt.ResourceManager.GetString("validatedTextBox_chars"));
            }
        }

        /// <summary>
        /// Tooltip handling for TextBox 
        /// </summary>
        /// <param name="msg">string to show</param>
        protected void showToolTip(String msg)
        {
            tooltip.ToolTipTitle = Core.FloodAreaExt.ResourceManager.GetString("validatedTextBox_tooltipTitle");
            // The tooltip stays 6 s unless the next key press hides it.
            tooltip.Show(msg, this, 20, -105, 6000);
        }

        /// <summary>
        /// hides tooltip when keyevent is triggerend by user
        /// </summary>
        /// <param name="sender">textbox</param>
        /// <param name="e">environmental event values</param>
        private void ValidatedTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            tooltip.Hide(this);
        }
    }
}
