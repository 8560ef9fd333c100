/*
 * A dialog that lists the fields a test found missing in a read-only text box. The Uncheck button
 * sets UncheckFields and closes without setting a DialogResult, so the caller reads UncheckFields
 * after the dialog closes to learn which way the user chose.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAUtilities.Database
{
    /// <summary>The fields a test found missing in the tables; the user may have them unticked.</summary>
    public partial class FrmSQLErrors : Form
    {
        private readonly TextBox _text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Location = new Point(8, 8), Size = new Size(464, 300) };

        public string TextError { get => _text.Text; set => _text.Text = value; }
        /// <summary>True when the user chose to untick the missing fields.</summary>
        public bool UncheckFields { get; private set; }

        public FrmSQLErrors(string helpPath, string topic)
        {
            Text = "Field Errors";
            ClientSize = new Size(480, 350);
            StartPosition = FormStartPosition.CenterParent;
            var uncheck = new Button { Text = "Uncheck these fields", Location = new Point(236, 316), Size = new Size(150, 25) };
            // UncheckFields is the only signal for this choice; the form closes without a
            // DialogResult of its own.
            uncheck.Click += (s, e) => { UncheckFields = true; Close(); };
            var close = new Button { Text = "Close", Location = new Point(392, 316), DialogResult = DialogResult.Cancel };
            var help = new Button { Text = "Help", Location = new Point(8, 316) };
            // Shows the caller's help topic from the help file passed to the constructor.
            help.Click += (s, e) => Help.ShowHelp(this, helpPath, HelpNavigator.Topic, topic);
            Controls.AddRange(new Control[] { _text, uncheck, close, help });
            // Esc works like the Close button.
            CancelButton = close;
        }
    }
}
