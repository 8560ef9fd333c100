/*
 * Provides WinForms helpers for the claim-entry forms: checking text controls for EDI delimiter
 * characters, sizing name fields, validating address, contact, modifier and NPI inputs, looking up
 * code descriptions, and owner-drawing coloured tabs. The validators build error text line by line
 * and return an empty string when the input passes. Several rules switch on
 * ClaimEntry.ClaimIs5010, so the same inputs can pass or fail depending on the claim version that
 * is active when the helper is called. The description helpers share one pattern: if the lookup
 * returns the code unchanged, the code counts as unknown and the description box is cleared and
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CodeSets;
using HIPAABase.Messages;
using HIPAAUtilities;
using HIPAAUtilities.CreateFiles;

namespace HIPAAClaimEntry.Classes
{
    internal static class ClaimEntryUtils
    {
        /// <summary>
        /// Returns true on the first offending control and stops searching, so at most one warning
        /// is shown per call. A text or masked box passed in directly is checked by itself; any
        /// other control is searched depth-first through its children.
        /// </summary>
        internal static bool CheckDelimitersInTxt(this Control mainControl, bool showMessageWithWarning)
        {
            string[] delim = new string[4];
            FrmDelimiters.GetDelimiters(out delim[0], out delim[1], out delim[2], out delim[3]);
            // Only the first character of each delimiter string is compared against the text.
            var chDelim = new[] { delim[0][0], delim[1][0], delim[2][0], delim[3][0] };
            if (mainControl is TextBox || mainControl is MaskedTextBox) {
                return DelimiterChecking(mainControl, showMessageWithWarning, delim, chDelim);
            }
            foreach (Control control in mainControl.Controls) {
                // A child that has its own controls is searched recursively before it is tested as
                // a text box.
                if (control.Controls.Count > 0 && CheckDelimitersInTxt(control, showMessageWithWarning)) {
                    return true;
                }
                if ((control is TextBox || control is MaskedTextBox) && DelimiterChecking(control, showMessageWithWarning, delim, chDelim)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Null boxes are skipped, so callers pass only the fields they have. In 5010 mode last and
        /// first names allow 60 and 35 characters, and otherwise 35 and 25. Middle name, suffix and
        /// ID allow 25, 10 and 80 characters in both modes.
        /// </summary>
        internal static void SetLengthNM1(TextBox lastName = null, TextBox firstName = null, TextBox middleName = null, TextBox suffix = null, TextBox idCode = null)
        {
            if (ClaimEntry.ClaimIs5010) {
                if (lastName != null) lastName.MaxLength = 60;
                if (firstName != null) firstName.MaxLength = 35;
            }
            else {
                if (lastName != null) lastName.MaxLength = 35;
                if (firstName != null) firstName.MaxLength = 25;
            }
            if (middleName != null) middleName.MaxLength = 25;
            if (suffix != null) suffix.MaxLength = 10;
            if (idCode != null) idCode.MaxLength = 80;
        }

        /// <summary>
        /// Returns every failed rule, each message ending with a newline, or "" when the address
        /// passes.
        /// </summary>
        internal static string CheckN4(TextBox city, ComboBox state, TextBox zip, TextBox country = null, TextBox subdivision = null, bool checkForFullZip = false)
        {
            string error = "";

            if (city.Text == "") {
                error = error + "The City is required" + System.Environment.NewLine;
            }

            // Outside 5010 mode, city, a selected state and a non-empty ZIP are each required on
            // their own.
            if (ClaimEntry.ClaimIs5010 == false) {
                if (state.SelectedIndex == -1)	{
                    error = error + "The State is required" + System.Environment.NewLine;
                }

                if (zip.Text == "") {
                    error = error + "The ZIP code is required" + System.Environment.NewLine;
                }
            }
            else {
                // In 5010 mode the address passes with state text plus a non-blank ZIP. When both
                // country and subdivision boxes are given, it also passes with country plus ZIP,
                // or with country plus subdivision. For example, an empty state, country "CA",
                // subdivision "ON" and no ZIP pass through the third rule.
                bool countryIsFilled = false;
                int zipLenth = zip.Text.Trim().Length;
                if (state.Text != "" && zipLenth > 0) countryIsFilled = true;
                if (country != null && subdivision != null) {
                    if (country.Text != "" && zipLenth > 0) countryIsFilled = true;
                    if (country.Text != "" && subdivision.Text != "") countryIsFilled = true;
                    if (!countryIsFilled) error = error + "You need to specify  State and ZIP  or  Country and Subdivision" + System.Environment.NewLine;
                }
                else if (!countryIsFilled) error = error + "You need to specify State and ZIP" + System.Environment.NewLine;
                // Applies only in 5010 mode. An empty ZIP is not flagged here, but a trimmed
                // length of 5 such as "12345" is, because anything other than 9 characters fails.
                if (checkForFullZip) {
                    if (zipLenth > 0 && zipLenth != 9) error = error + "When reporting the ZIP code for U.S. addresses, the full nine digit ZIP code must be provided." + System.Environment.NewLine;
                }
            }
            return error;
        }

        /// <summary>
        /// Clears the items first and lets the Codeset refill them. Any exception is shown in the
        /// LogEntry error box instead of being passed to the caller, so the combo may be left empty
        /// or partly filled.
        /// </summary>
        internal static void FillComboBox(this ComboBox combobox, Codeset dictionary)
		{
            try {
				combobox.Items.Clear();
				dictionary.FillComboBox(combobox);
			}
            catch (System.Exception ex) {
                LogEntry.MessageBoxWithError(ex);
			}

		}

		/// <summary>
		/// Returns "" for an empty code, the matching item's text when StringFunc finds an index,
		/// and otherwise the code itself, which is also what any exception produces.
		/// </summary>
		internal static string GetDescription(this ComboBox comboBox, string code)
		{
            try {
				if (String.IsNullOrEmpty(code)) return "";
				int ind = StringFunc.GetComboBoxIndex(code, comboBox);
				if (ind == -1) return code;
				return comboBox.Items[ind].ToString();
			}
            catch {
				return code;
			}

		}

		/// <summary>
		/// A lookup result equal to the ID is treated as not found, and the description box is then
		/// hidden while its old text is kept.
		/// </summary>
		internal static void FillDescription(this TextBox specialtyDesc, string specialtyId, Dictionary<string, string> dict)
        {
            string desc = DictionariesMethods.RefLookUpInDict(dict, specialtyId);
            if (desc != specialtyId) {
                specialtyDesc.Text = desc;
                specialtyDesc.Visible = true;
            }
            else specialtyDesc.Visible = false;
        }

        /// <summary>
        /// Formats the code first, so the lookup uses the dotted form. A diagType longer than two
        /// characters selects "DRG" when it is exactly "DRG" and "ICD10" otherwise, so "ABK" maps
        /// to ICD10, while "BK" maps to ICD9.
        /// </summary>
        internal static bool DiagnosisDescription(TextBox txtDiagCode, string diagType, TextBox txtDiagDesc)
        {
            FormatDiagnosis(txtDiagCode);

            if (txtDiagCode.Text == "") {
                txtDiagDesc.Text = "";
                txtDiagDesc.Visible = false;
                return false;
            }

            string dictionaryName = diagType.Length > 2 ? diagType == "DRG" ? "DRG" : "ICD10" : "ICD9";

            txtDiagDesc.Text = DictionariesWithCodeSets.RefLookUpInDict(txtDiagCode.Text, dictionaryName, DictionariesEntry.Diagnosis, true);
            // The lookup echoing the code back means no description was found, so the box is
            // cleared, hidden and false is returned.
            if (txtDiagDesc.Text == txtDiagCode.Text) {
                txtDiagDesc.Text = "";
                txtDiagDesc.Visible = false;
                return false;
            }
            txtDiagDesc.Visible = true;
            return true;
        }

        /// <summary>
        /// Follows the same pattern as DiagnosisDescription but uses the procedure-code dictionary
        /// through the warning variant of the lookup, and does no formatting first.
        /// </summary>
        internal static bool ProcedureDescription(TextBox txtProcCode, TextBox txtProcDesc)
        {
            if (txtProcCode.Text == "") {
                txtProcDesc.Text = "";
                txtProcDesc.Visible = false;
                return false;
            }

            txtProcDesc.Text = DictionariesWithCodeSets.RefLookUpInDictWithWarning(txtProcCode.Text, DictionariesEntry.ProcedureCodes, true);
            if (txtProcDesc.Text == txtProcCode.Text) {
                txtProcDesc.Text = "";
                txtProcDesc.Visible = false;
                return false;
            }
            txtProcDesc.Visible = true;
            return true;
        }

        /// <summary>
        /// Uses the same echo test as ProcedureDescription, with the revenue-code dictionary.
        /// </summary>
        internal static bool RevenueDescription(TextBox txtRevCode, TextBox txtRevDesc)
        {
            if (txtRevCode.Text == "") {
                txtRevDesc.Text = "";
                txtRevDesc.Visible = false;
                return false;
            }

            txtRevDesc.Text = DictionariesWithCodeSets.RefLookUpInDictWithWarning(txtRevCode.Text, DictionariesEntry.RevenueCodes, true);

            if (txtRevDesc.Text == txtRevCode.Text) {
                txtRevDesc.Text = "";
                txtRevDesc.Visible = false;
                return false;
            }
            txtRevDesc.Visible = true;
            return true;
        }

        /// <summary>
        /// Inserts a dot after three characters, or after four when the code starts with "E", only
        /// if there is no dot yet and the text is longer than that position. For example, "25000"
        /// becomes "250.00", "E8497" becomes "E849.7", and "250" is left unchanged.
        /// </summary>
        internal static void FormatDiagnosis(TextBox txtDiagCode)
        {
            if (!txtDiagCode.Text.Contains(".") && txtDiagCode.Text.Length > 0)
            {
                int delimPosition = txtDiagCode.Text.Substring(0, 1) == "E" ? 4 : 3;
                if (txtDiagCode.Text.Length > delimPosition)
            	txtDiagCode.Text = txtDiagCode.Text.Substring(0, delimPosition) + "." +
               					   txtDiagCode.Text.Substring(delimPosition);
            }
		}

        /// <summary>
        /// Trims the group's boxes first. When none of the group's direct text or masked boxes
        /// holds text, the contact block is optional and "" is returned.
        /// </summary>
        internal static string CheckPERIncorrect(Control grpContact, TextBox txtContact, TextBox txtMail, MaskedTextBox txtPhone, MaskedTextBox txtFax)
        {
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpContact);
            bool isFilledPER = grpContact.Controls.Cast<Control>().Where(control => control is TextBox || control is MaskedTextBox).Any(control => control.Text != "");
            if (!isFilledPER) return "";
            string error = string.Empty;
            // A missing contact name is reported instead of the missing phone, fax or e-mail
            // message, so the two never appear together.
            if (txtContact.Text == "") {
                error = error + "Contact Name is required if any contact information is filled" + System.Environment.NewLine;
            }
            else if (txtPhone.Text == "" && txtFax.Text == "" && txtMail.Text == "") {
                error = error + "E-mail, phone or fax is required" + System.Environment.NewLine;
            }
            // Phone and fax are checked only when filled, and each must then be exactly 10
            // characters of Text.
            if (txtPhone.Text != "" && txtPhone.Text.Length != 10) {
                error = error + "Phone must be in format AAABBBCCCC where AAA is the area code," + System.Environment.NewLine
                + "BBB is the telephone number prefix, and CCCC is the telephone number" + System.Environment.NewLine + System.Environment.NewLine;
            }

            if (txtFax.Text != "" && txtFax.Text.Length != 10) {
                error = error + "Fax must be in format AAABBBCCCC where AAA is the area code," + System.Environment.NewLine
                + "BBB is the telephone number prefix, and CCCC is the telephone number" + System.Environment.NewLine; 
            }
            return error;
        }

        /// <summary>
        /// Appends its message to result without a trailing newline and returns the combined text,
        /// so calls can be chained across modifiers. For example, num 2 with text "A" adds
        /// "Modifier 2: ...", while empty text or two characters leave result unchanged.
        /// </summary>
        internal static string CheckModifier(this TextBox modifier, int num, string result)
        {
            if (modifier.Text != "" && modifier.Text.Length != 2)
            {
                result += string.Format("Modifier {0}: Procedure modifier must be exactly 2 symbols", num);
            }
            return result;
        }

        /// <summary>
        /// Uses a new 9.75-point Microsoft Sans Serif font, which the overload below disposes after
        /// drawing.
        /// </summary>
        internal static void ColorTabs(this TabControl tabControl, DrawItemEventArgs e, Color colorSelected, Color colorDeselected)
        {
            ColorTabs(tabControl, e, colorSelected, colorDeselected, new Font("Microsoft Sans Serif", 9.75F));
        }

        /// <summary>
        /// Fills the tab's rectangle with the selected or deselected colour, then centres the tab
        /// text using ClaimEntrySettings.FontColor, which is read from the registry on every draw.
        /// </summary>
        internal static void ColorTabs(this TabControl tabControl, DrawItemEventArgs e, Color colorSelected, Color colorDeselected, Font tabFont) 
        {
            Graphics g = e.Graphics;
            var rec = tabControl.GetTabRect(e.Index);
            // The Selected flag is tested on its own, so a tab whose state has extra flags
            // alongside Selected still gets the selected colour.
            using (Brush backBrush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? colorSelected : colorDeselected))
            {
                g.FillRectangle(backBrush, rec);
            }
            // tabFont is disposed when this block ends, so the method takes ownership of the font
            // it is given and callers must not reuse it afterwards.
            using (tabFont)
            using (var sf = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center})
            using (var sfCopy = new StringFormat(sf))
            using (var foreBrush = new SolidBrush(ClaimEntrySettings.FontColor))
            {
                var tab = tabControl.TabPages[e.Index];
                g.DrawString(tab.Text, tabFont, foreBrush, rec, sfCopy);
            }

        }

        /// <summary>
        /// Only the "XX" qualifier is checked. The trimmed ID must have exactly 10 characters,
        /// checked before the digits-only rule, and each failure returns a single message ending
        /// with a newline. Every other qualifier returns "".
        /// </summary>
        internal static string CheckIDLenth(ComboBox idQual, TextBox id)
        {
            if (StringFunc.GetCode(idQual) == "XX")
            {
                if (id.Text.Trim().Length != 10) return "NPI must be exactly 10 digits" + System.Environment.NewLine;
                if(!CheckID(id)) return "NPI must contain only digits" + System.Environment.NewLine;
            }
            return "";
        }

        /// <summary>
        /// For non-"XX" qualifiers the digit key filter is detached. For "XX" the ID is cleared
        /// with a warning if it holds a non-digit, and the handler is removed before being added,
        /// so repeated calls leave it attached exactly once.
        /// </summary>
        internal static void CheckNPIValue(this ComboBox idQual, TextBox id)
        {
            if (StringFunc.GetCode(idQual) != "XX") {
                id.KeyPress -= IdOnKeyPress;
            }
            else {
                if (!CheckID(id)) {
                    HIPAAMessageBox.ShowWarning("NPI should contain only digits", "");
                    id.Text = "";
                }
                id.KeyPress -= IdOnKeyPress;
                id.KeyPress += IdOnKeyPress;
            }
        }

        /// <summary>
        /// Suppresses the key when NumberIntValidation returns true, the same result CheckID treats
        /// as a rejected character.
        /// </summary>
        private static void IdOnKeyPress(object sender, KeyPressEventArgs keyPressEventArgs)
        {
            keyPressEventArgs.Handled = StringFunc.NumberIntValidation(keyPressEventArgs.KeyChar);
        }

        /// <summary>
        /// Stops at the first character NumberIntValidation flags and returns false; empty text
        /// returns true.
        /// </summary>
        private static bool CheckID(TextBox id)
        {
            string txt = id.Text;
            for (var i = 0; i < txt.Length; i++)
            {
                char ch = txt[i];
                if (StringFunc.NumberIntValidation(ch))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Masked boxes with the "00:00" mask are exempt from the check. Any other control whose
        /// text contains a delimiter character returns true, after an optional warning that lists
        /// every delimiter string.
        /// </summary>
        private static bool DelimiterChecking(Control control, bool showMessageWithWarning, string[] delim, char[] chDelim)
        {
            bool needCheck;
            if (control is MaskedTextBox && (control as MaskedTextBox).Mask == "00:00") needCheck = true;
            else needCheck = false;
            if (!needCheck && control.Text.IndexOfAny(chDelim) > -1) {
                if (showMessageWithWarning)
                    HIPAAMessageBox.ShowWarning
                        ("Value '" + control.Text + "' contains one or several EDI delimiters (" +
                         string.Join(", ", delim) + ")!", "");
                return true;
            }
            return false;
        }
    }
}
