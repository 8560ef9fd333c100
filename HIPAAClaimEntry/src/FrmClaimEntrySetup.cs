/*
 * The claim entry settings dialog: the options and tab colours that ClaimEntrySettings keeps in the
 * "HIPAAClaimEntry" registry key. Values are written only when the user presses OK; "Default
 * Colors" puts the DefaultTabColors values back into the colour buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry
{
    internal partial class FrmClaimEntrySetup : Form
    {
        /// <summary>
        /// Each entry pairs a check box with the setter that writes its state to
        /// ClaimEntrySettings. The order in which entries are added sets the row order in the group
        /// box, and it is also the order in which BtnOK_Click writes the values.
        /// </summary>
        private readonly List<Tuple<CheckBox, Action<bool>>> _options = new List<Tuple<CheckBox, Action<bool>>>();
        /// <summary>
        /// Each entry holds a colour button, the setter for its setting and its default colour. The
        /// button's BackColor holds the pending choice until OK is pressed.
        /// </summary>
        private readonly List<Tuple<Button, Action<Color>, Color>> _colors = new List<Tuple<Button, Action<Color>, Color>>();

        /// <summary>
        /// The current settings are read into the controls now, and the stored setters are not
        /// called until BtnOK_Click. InitializeComponent must run first, because AddOption and
        /// AddColor add their controls to grpOptions and grpColors, which it creates.
        /// </summary>
        public FrmClaimEntrySetup()
        {
            InitializeComponent();
            // The second argument is read once here to set the initial state, while the lambda is
            // kept and runs only on OK.
            AddOption("Use 5010 version for new claims", ClaimEntrySettings.Use5010VersionForNewClaims, v => ClaimEntrySettings.Use5010VersionForNewClaims = v);
            AddOption("Use the production database", ClaimEntrySettings.UseProductionDatabase, v => ClaimEntrySettings.UseProductionDatabase = v);
            AddOption("Calculate the claim total from the lines", ClaimEntrySettings.CalculateTotal, v => ClaimEntrySettings.CalculateTotal = v);
            AddOption("Check claims on compliance", ClaimEntrySettings.CheckClaimsOnCompliance, v => ClaimEntrySettings.CheckClaimsOnCompliance = v);
            AddOption("Save claims with warnings", ClaimEntrySettings.SaveClaimsIfWarnings, v => ClaimEntrySettings.SaveClaimsIfWarnings = v);
            AddOption("Turn off autocomplete of IDs", ClaimEntrySettings.TurnOffAutocompleteIDs, v => ClaimEntrySettings.TurnOffAutocompleteIDs = v);
            AddOption("Turn off autocomplete of names", ClaimEntrySettings.TurnOffAutocompleteNames, v => ClaimEntrySettings.TurnOffAutocompleteNames = v);
            AddOption("Store providers", ClaimEntrySettings.SaveProviders, v => ClaimEntrySettings.SaveProviders = v);
            AddOption("Store payers", ClaimEntrySettings.SavePayers, v => ClaimEntrySettings.SavePayers = v);
            AddOption("Store patients", ClaimEntrySettings.SavePatients, v => ClaimEntrySettings.SavePatients = v);
            AddOption("Use tab colors", ClaimEntrySettings.UseTabColors, v => ClaimEntrySettings.UseTabColors = v);

            // Twelve colour rows are added; the last one (row 11) puts its button at y = 20 + 11 *
            // 26 = 306, which still fits inside the 350-pixel-high grpColors.
            AddColor("Providers", ClaimEntrySettings.ProvidersMainColor, c => ClaimEntrySettings.ProvidersMainColor = c, DefaultTabColors.ProvidersDefaultMainColor);
            AddColor("Providers (selected)", ClaimEntrySettings.ProvidersSelectedColor, c => ClaimEntrySettings.ProvidersSelectedColor = c, DefaultTabColors.ProvidersDefaultSelectedColor);
            AddColor("Patient", ClaimEntrySettings.PatientMainColor, c => ClaimEntrySettings.PatientMainColor = c, DefaultTabColors.PatientDefaultMainColor);
            AddColor("Patient (selected)", ClaimEntrySettings.PatientSelectedColor, c => ClaimEntrySettings.PatientSelectedColor = c, DefaultTabColors.PatientDefaultSelectedColor);
            AddColor("Claim Information", ClaimEntrySettings.ClaimMainColor, c => ClaimEntrySettings.ClaimMainColor = c, DefaultTabColors.ClaimInformationDefaultMainColor);
            AddColor("Claim Information (selected)", ClaimEntrySettings.ClaimSelectedColor, c => ClaimEntrySettings.ClaimSelectedColor = c, DefaultTabColors.ClaimInformationDefaultSelectedColor);
            AddColor("COB", ClaimEntrySettings.COBMainColor, c => ClaimEntrySettings.COBMainColor = c, DefaultTabColors.COBDefaultMainColor);
            AddColor("COB (selected)", ClaimEntrySettings.COBSelectedColor, c => ClaimEntrySettings.COBSelectedColor = c, DefaultTabColors.COBDefaultSelectedColor);
            AddColor("Service Lines", ClaimEntrySettings.LinesMainColor, c => ClaimEntrySettings.LinesMainColor = c, DefaultTabColors.ServiceLinesDefaultMainColor);
            AddColor("Service Lines (selected)", ClaimEntrySettings.LinesSelectedColor, c => ClaimEntrySettings.LinesSelectedColor = c, DefaultTabColors.ServiceLinesDefaultSelectedColor);
            AddColor("Font", ClaimEntrySettings.FontColor, c => ClaimEntrySettings.FontColor = c, DefaultTabColors.FontDefaultColor);
            AddColor("Home", ClaimEntrySettings.HomeColor, c => ClaimEntrySettings.HomeColor = c, DefaultTabColors.HomeDefaultColor);
        }

        private void AddOption(string caption, bool value, Action<bool> save)
        {
            // The row index is the number of options already added, so the rows stack 26 pixels
            // apart. For example, the eleventh option (Count 10) lands at y = 22 + 260 = 282,
            // inside the 320-pixel-high group.
            var check = new CheckBox { Text = caption, Checked = value, AutoSize = true, Location = new Point(10, 22 + _options.Count * 26) };
            grpOptions.Controls.Add(check);
            _options.Add(Tuple.Create(check, save));
        }

        private void AddColor(string caption, Color value, Action<Color> save, Color defaultColor)
        {
            // The row is taken before this entry is appended, so the first colour gets row 0.
            int row = _colors.Count;
            // The label sits 5 pixels below its button's top (25 against 20), which lines its text
            // up with the button.
            grpColors.Controls.Add(new Label { Text = caption + ":", AutoSize = true, Location = new Point(10, 25 + row * 26) });
            var button = new Button { BackColor = value, Location = new Point(200, 20 + row * 26), Size = new Size(60, 22), FlatStyle = FlatStyle.Flat };
            // The handler captures this row's button. The dialog opens on the button's current
            // colour, and on Cancel the BackColor stays as it was.
            button.Click += (sender, args) =>
            {
                colorDialog.Color = button.BackColor;
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                    button.BackColor = colorDialog.Color;
            };
            grpColors.Controls.Add(button);
            // The default colour is stored with the row so BtnDefaultColors_Click can restore it
            // without looking it up again.
            _colors.Add(Tuple.Create(button, save, defaultColor));
        }

        /// <summary>
        /// Only the buttons change here; the settings stay untouched until OK, so pressing Cancel
        /// afterwards keeps the stored colours.
        /// </summary>
        private void BtnDefaultColors_Click(object sender, EventArgs e)
        {
            foreach (var color in _colors)
                color.Item1.BackColor = color.Item3;
        }

        /// <summary>
        /// Every setter is called with the current control state, including values the user did not
        /// change.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            foreach (var option in _options)
                option.Item2(option.Item1.Checked);
            foreach (var color in _colors)
                color.Item2(color.Item1.BackColor);
            // The caller can test for DialogResult.OK to learn that the settings were written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
