/*
 * Shows an EDI file for editing with a line break after each '~' and writes it back through a Save
 * As dialog with every line break removed, which restores the one-line segment layout.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EDI_Exchange.Classes
{
    /// <summary>The EDI editor: the file's text, one segment a line, saved back with "Save As".</summary>
    public class FrmEdiEditor : Form
    {
        private readonly TextBox _text = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false };

        public string FileName { get; private set; }

        public FrmEdiEditor(string fileName)
        {
            FileName = fileName;
            Text = "EDI Editor - " + fileName;
            Width = 900;
            Height = 600;
            var save = new Button { Text = "Save As...", Dock = DockStyle.Bottom };
            save.Click += Save_Click;
            Controls.Add(_text);
            Controls.Add(save);
            // A missing file leaves the box empty. For example, "ISA*...~GS*...~" is shown as two
            // lines, each ending in '~'.
            if (File.Exists(fileName))
                _text.Text = File.ReadAllText(fileName).Replace("~", "~" + Environment.NewLine);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { FileName = FileName })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // Removing every Environment.NewLine also drops line breaks that the file had
                // before loading or that the user typed, not only the ones added on load.
                File.WriteAllText(dialog.FileName, _text.Text.Replace(Environment.NewLine, ""));
                // A later save proposes the last chosen name; the window title keeps the first
                // one.
                FileName = dialog.FileName;
            }
        }
    }
}
