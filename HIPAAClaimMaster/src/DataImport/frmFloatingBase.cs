using System;
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimMaster.DataImport
{
    /// <summary>A small borderless window at a screen point that shows a text; a click or leaving it closes it.</summary>
    public class frmFloatingBase : Form
    {
        public frmFloatingBase(int x, int y, string text)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            BackColor = SystemColors.Info;
            var label = new Label { Text = text, AutoSize = true, Padding = new Padding(6) };
            label.Click += (s, e) => Close();
            Controls.Add(label);
            Click += (s, e) => Close();
            Deactivate += (s, e) => Close();
            Location = new Point(x, y);
            Size = new Size(label.PreferredWidth + 4, label.PreferredHeight + 4);
        }
    }
}
