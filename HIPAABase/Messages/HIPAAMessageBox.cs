/*
 * Wraps the WinForms MessageBox so that callers pick an icon from the suite's own enum.
 * ShowWarning, ShowError, ShowInformation and ShowSuccess each pass a fixed icon to Show, which
 * always offers only an OK button and turns the enum into a system icon through ToIcon.
 * ShowConfirmation skips that mapping: it always uses the question icon and lets the caller choose
 * the buttons.
 */
using System.Windows.Forms;

namespace HIPAABase.Messages
{
    /// <summary>The icon of a HIPAAMessageBox.Show message (Error and error are the same).</summary>
    public enum HIPAAMessageIcons
    {
        None,
        Information,
        Exclamation,
        /// <summary>
        /// An alias shares the underlying value of Exclamation, so Warning is handled by the
        /// Exclamation case in ToIcon and needs no case of its own.
        /// </summary>
        Warning = Exclamation,
        Error,
        error = Error,
        Question,
        /// <summary>
        /// There is no matching system icon, so ToIcon shows Success with the Information icon.
        /// </summary>
        Success
    }

    /// <summary>The suite's message boxes, each with its icon.</summary>
    public static partial class HIPAAMessageBox
    {
        public static DialogResult Show(string text, string caption, HIPAAMessageIcons icon)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, ToIcon(icon));
        }

        public static DialogResult ShowWarning(string text, string caption = "Warning")
        {
            return Show(text, caption, HIPAAMessageIcons.Exclamation);
        }

        public static DialogResult ShowError(string text, string caption = "Error")
        {
            return Show(text, caption, HIPAAMessageIcons.Error);
        }

        public static DialogResult ShowInformation(string text, string caption = "Information")
        {
            return Show(text, caption, HIPAAMessageIcons.Information);
        }

        public static DialogResult ShowSuccess(string text, string caption = "Success")
        {
            return Show(text, caption, HIPAAMessageIcons.Success);
        }

        /// <summary>Asks the question; the answer is the button pressed.</summary>
        public static DialogResult ShowConfirmation(string text, string caption = "Confirmation",
            MessageBoxButtons buttons = MessageBoxButtons.YesNo)
        {
            return MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question);
        }

        private static MessageBoxIcon ToIcon(HIPAAMessageIcons icon)
        {
            switch (icon)
            {
                case HIPAAMessageIcons.Information:
                case HIPAAMessageIcons.Success:
                    return MessageBoxIcon.Information;
                case HIPAAMessageIcons.Exclamation:
                    return MessageBoxIcon.Exclamation;
                case HIPAAMessageIcons.Error:
                    return MessageBoxIcon.Error;
                case HIPAAMessageIcons.Question:
                    return MessageBoxIcon.Question;
                // None, and any integer cast to the enum outside the named values, shows no icon.
                default:
                    return MessageBoxIcon.None;
            }
        }
    }
}
