using System.Windows.Forms;

namespace HIPAAUtilities
{
    /// <summary>
    /// The message shown when a page holds missing or wrong fields: OK goes back to fix them,
    /// Cancel leaves the page as it is.
    /// </summary>
    public static partial class FieldsMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text + "\nPress OK to fix the fields or Cancel to leave them as they are.",
                caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowDialog(string text, string caption) => Show(text, caption);
    }
}
