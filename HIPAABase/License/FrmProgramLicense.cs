/*
 * Shows a product licence's validation message and granted features, and lets the user enter a new
 * key. Activate hands the trimmed key to the licence's Validate and then reloads both labels from
 * that licence object, which keeps the outcome after the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HIPAABase.License
{
    /// <summary>The licence dialog: the product, its key and status, and a key entry that asks the licence server.</summary>
    public partial class FrmProgramLicense : Form
    {
        public FrmProgramLicense(ProgramLicense license)
        {
            Text = license.ProductName + " - Features and Licenses";
            ClientSize = new Size(460, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var lblStatus = new Label { Location = new Point(12, 12), Size = new Size(436, 60), Text = license.ValidationMessage };
            var lblFeatures = new Label { Location = new Point(12, 76), Size = new Size(436, 20), Text = "Licensed features: " + license.Granted };
            var txtKey = new TextBox { Location = new Point(12, 104), Size = new Size(436, 20), Text = license.Key, Name = "txtKey" };
            var btnActivate = new Button { Location = new Point(292, 160), Size = new Size(75, 25), Text = "Activate" };
            // Close returns Cancel even after a key was activated; the new key and its result stay
            // in the licence object.
            var btnClose = new Button { Location = new Point(373, 160), Size = new Size(75, 25), Text = "Close", DialogResult = DialogResult.Cancel };
            btnActivate.Click += (s, e) => {
                // Validate sets Granted to None on each call, so the features label shows that
                // value after every activation.
                license.Validate(txtKey.Text.Trim());
                lblStatus.Text = license.ValidationMessage;
                lblFeatures.Text = "Licensed features: " + license.Granted;
            };
            Controls.AddRange(new Control[] { lblStatus, lblFeatures, txtKey, btnActivate, btnClose });
            CancelButton = btnClose;
        }
    }
}
