/*
 * Two small WinForms dialogs: one edits a list of named values in text boxes, the other shows
 * read-only text or a data table. Box i pairs with names[i] and values[i], and the registry-backed
 * constructor relies on that index match when it writes keys back.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HIPAAUtilities;

namespace HIPAAClaimMaster
{
    /// <summary>
    /// The plain dialog for the menus whose own dialogs are not in the sources: one text box per named
    /// value. Built over a settings store it loads those keys and saves them on OK.
    /// </summary>
    public class FrmFields : Form
    {
        private readonly TextBox[] _boxes;
        /// <summary>
        /// Each value is trimmed, so leading and trailing spaces never come back, and the order
        /// follows names.
        /// </summary>
        public string[] Values => _boxes.Select(b => b.Text.Trim()).ToArray();

        public FrmFields(string title, string[] names, string[] values = null)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // The height grows 28 pixels per row plus 50 for the buttons, so three names give 134.
            ClientSize = new Size(520, names.Length * 28 + 50);
            _boxes = new TextBox[names.Length];
            for (int i = 0; i < names.Length; i++) {
                Controls.Add(new Label { Text = names[i], Location = new Point(10, 13 + i * 28), Size = new Size(200, 20) });
                // A null values array leaves every box empty.
                _boxes[i] = new TextBox { Name = names[i], Location = new Point(215, 10 + i * 28), Size = new Size(295, 20), Text = values?[i] ?? "" };
                Controls.Add(_boxes[i]);
            }
            // The button rows are placed from ClientSize.Height, so ClientSize has to be set
            // before this point.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(354, ClientSize.Height - 35) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(435, ClientSize.Height - 35) };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public FrmFields(string title, RegistryUtil reg, params string[] keys)
            : this(title, keys, keys.Select(k => reg[k]?.ToString()).ToArray())
        {
            // The values are saved in FormClosing only when DialogResult is OK, so Cancel or
            // closing the window writes nothing.
            FormClosing += (s, e) => {
                if (DialogResult == DialogResult.OK)
                    for (int i = 0; i < keys.Length; i++)
                        reg[keys[i]] = _boxes[i].Text.Trim();
            };
        }
    }

    /// <summary>A read-only text (log, statistics, history, about) or a table (claims in the database) in a window.</summary>
    public class FrmView : Form
    {
        /// <summary>
        /// Grid stays null when the text constructor is used.
        /// </summary>
        public readonly DataGridView Grid;

        public FrmView(string title, string text)
        {
            Text = title;
            Size = new Size(800, 600);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text, Font = new Font(FontFamily.GenericMonospace, 9f) });
        }

        public FrmView(string title, System.Data.DataTable table)
        {
            Text = title;
            Size = new Size(900, 600);
            Grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            Controls.Add(Grid);
        }
    }
}
