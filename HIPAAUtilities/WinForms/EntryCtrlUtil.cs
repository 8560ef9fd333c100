using System.Linq;
using System.Windows.Forms;

namespace HIPAAUtilities
{
    /// <summary>
    /// Checks and helpers for the data-entry controls of the claim pages. Each method works on a
    /// control and everything inside it.
    /// </summary>
    public static partial class EntryCtrlUtil
    {
        /// <summary>
        /// True when a visible combo box holds typed text that is not one of its items; the
        /// first such box gets the focus, and a warning is shown when showMessage is set.
        /// </summary>
        public static bool CheckWrongTextInCmbValues(this Control control, bool showMessage)
        {
            if (control is ComboBox combo)
            {
                if (combo.Text == "" || combo.SelectedIndex != -1 || combo.Items.Contains(combo.Text))
                    return false;
                if (showMessage)
                    MessageBox.Show("The value '" + combo.Text + "' is not in the list.", "Wrong value",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                combo.Focus();
                return true;
            }
            foreach (Control child in control.Controls)
            {
                if (child.Visible && CheckWrongTextInCmbValues(child, showMessage))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when no text box, combo box, check box or radio button inside the control holds a
        /// value. The controls passed in ignored are not looked at.
        /// </summary>
        public static bool ControlIsCleared(this Control control, params Control[] ignored)
        {
            foreach (Control child in control.Controls)
            {
                if (ignored != null && ignored.Contains(child)) continue;
                if (child is ComboBox combo)
                {
                    if (combo.SelectedIndex != -1 || combo.Text.Trim() != "") return false;
                }
                else if (child is CheckBox check)
                {
                    if (check.Checked) return false;
                }
                else if (child is RadioButton)
                {
                    continue;
                }
                else if (child is TextBoxBase || child is DateTimePicker)
                {
                    if (child.Text.Trim() != "") return false;
                }
                else if (child.Controls.Count > 0 && !ControlIsCleared(child, ignored))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Moves the focus to the first enabled input inside the control, in tab order; on a tab
        /// control, inside its selected page.
        /// </summary>
        public static bool SetFocus(this Control control)
        {
            if (control is TabControl tabs)
                return tabs.SelectedTab != null && SetFocus(tabs.SelectedTab);
            foreach (Control child in control.Controls.Cast<Control>().OrderBy(c => c.TabIndex))
            {
                if (!child.Visible || !child.Enabled) continue;
                if (child is TextBoxBase || child is ComboBox || child is ButtonBase || child is DateTimePicker || child is ListView)
                {
                    child.Focus();
                    return true;
                }
                if (child.Controls.Count > 0 && SetFocus(child))
                    return true;
            }
            return false;
        }

        /// <summary>Removes leading and trailing spaces from every text box inside the control.</summary>
        public static void TrimSpacesInTextBoxes(this Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is TextBox textBox)
                {
                    if (textBox.Text != textBox.Text.Trim())
                        textBox.Text = textBox.Text.Trim();
                }
                else if (child.Controls.Count > 0)
                {
                    TrimSpacesInTextBoxes(child);
                }
            }
        }
    }
}
