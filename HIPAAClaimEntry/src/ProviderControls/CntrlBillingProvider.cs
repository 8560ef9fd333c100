/*
 * Lets the user edit the claim's billing provider (loop 2010AA: NM1, N3, N4, REF, PER and the PRV
 * taxonomy). Unlike the other provider controls it does not use the provider list of fields 220 to
 * 229: the billing provider has fixed fields, the same ones SqlProvider.SaveBillingEntity and
 * LoadBillingEntity store: 17 PRV (code, qualifier, taxonomy), 18 to 21 the name, 22 and 23 the ID
 * qualifier and ID, 24 to 27 the address, 28 and 29 the REF qualifiers and values, 30 the contact
 * name and 31 and 32 the contact qualifiers and numbers.
 */
using System;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry.ProviderControls
{
    internal partial class CntrlBillingProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Ties the ID and name boxes to the stored-provider lookup, which calls FindProvider. Its
        /// Provider is checked for null before any stored lookup result is used or written.
        /// </summary>
        private readonly SqlProviderAutocompleteHelper _sqlProviderHelper;
        /// <summary>Set by edits; the stored provider is written only when something changed.</summary>
        private bool _isDirty;

        public CntrlBillingProvider()
        {
            InitializeComponent();
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtID, txtLastName, FindProvider);
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            // Applied once at construction, so the NM1 lengths, the ID qualifier display and the
            // tax ID marker match the claim's version from the start.
            SetVersionChanges();
        }

        public void SetVersionChanges()
        {
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtID);
            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual);
            // 5010 requires the tax ID (EI or SY) of the billing provider.
            starTaxID.Visible = ClaimEntry.ClaimIs5010;
        }

        public void ClearControl()
        {
            foreach (Control group in new Control[] { grpName, grpAddress, grpContact })
            {
                foreach (Control control in group.Controls)
                {
                    // Only inputs inside the three groups are cleared. Each change fires
                    // TextChanged, so clearing also marks the control as edited.
                    if (control is TextBox) control.Text = "";
                    if (control is ComboBox combo) combo.SelectedIndex = -1;
                }
            }
        }

        public void FillControl()
        {
            LoadBilling(ClaimEntry.ItemClaim);
            // Loading sets text and fires TextChanged, so the flag is reset afterwards to count
            // only the user's later edits.
            _isDirty = false;
        }

        /// <summary>
        /// Used both for the claim and for a stored provider found by the lookup, since both use
        /// the same field layout.
        /// </summary>
        private void LoadBilling(DynamicArray item)
        {
            txtLastName.Text = item.Field(18).StringValue;
            txtFirstName.Text = item.Field(19).StringValue;
            txtMiddle.Text = item.Field(20).StringValue;
            txtSuffix.Text = item.Field(21).StringValue;
            // The qualifier is read only when its combo box is shown; when it is hidden,
            // SaveBilling writes XX instead.
            if (cmbIDQual.Visible) StringFunc.FindIndex(cmbIDQual, item.Field(22).StringValue);
            txtID.Text = item.Field(23).StringValue;
            txtAddress1.Text = item.Value(24, 1).StringValue;
            txtAddress2.Text = item.Value(24, 2).StringValue;
            txtCity.Text = item.Field(25).StringValue;
            StringFunc.FindIndex(cmbState, item.Field(26).StringValue);
            txtZip.Text = item.Value(27, 1).StringValue;
            txtTaxonomy.Text = item.Value(17, 3).StringValue;
            // These are reset first, so a claim with no EI or SY reference leaves the tax ID empty
            // and not left over from before.
            cmbTaxIDQual.SelectedIndex = -1;
            txtTaxID.Text = "";
            // Only the first EI or SY pair of fields 28 and 29 is shown, and other reference
            // qualifiers are ignored.
            for (int i = 1; i <= item.Field(28).count; i++)
            {
                string qualifier = item.Value(28, i).StringValue;
                if (qualifier == "EI" || qualifier == "SY")
                {
                    StringFunc.FindIndex(cmbTaxIDQual, qualifier);
                    txtTaxID.Text = item.Value(29, i).StringValue;
                    break;
                }
            }
            txtContact.Text = item.Field(30).StringValue;
            txtPhone.Text = ContactValue(item, "TE");
            txtExt.Text = ContactValue(item, "EX");
            txtFax.Text = ContactValue(item, "FX");
            txtEmail.Text = ContactValue(item, "EM");
        }

        private static string ContactValue(DynamicArray item, string qualifier)
        {
            // Field 32 is read at the position where the qualifier sits in field 31. For example,
            // with 31 holding TE and FX and 32 holding 1111 and 2222, asking for FX finds position
            // 2 and returns 2222. A missing qualifier gives "".
            return item.Field(31).Locate(qualifier, out int position, "AL") ? item.Value(32, position).StringValue : "";
        }

        private bool ValidateBilling(bool showMessageWithWarning)
        {
            // Delimiter and combo checks return early, before the required-field messages.
            // Trimming runs in between and edits the text boxes themselves.
            if (ClaimEntryUtils.CheckDelimitersInTxt(this, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(this);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(this, showMessageWithWarning))
                return false;

            string message = "";
            if (txtLastName.Text == "")
                message += "The Last Name or Organization Name is required" + Environment.NewLine;
            message += Provider.CheckIDandQual(cmbIDQual, txtID, _sqlProviderHelper.Provider != null, "Billing Provider");
            // Under 5010 the ID is required even when the qualifier check passes.
            if (ClaimEntry.ClaimIs5010 && txtID.Text == "")
                message += "The Billing Provider NPI is required" + Environment.NewLine;
            if (txtAddress1.Text == "")
                message += "The Address1 is required" + Environment.NewLine;
            message += ClaimEntryUtils.CheckN4(txtCity, cmbState, txtZip);
            if (ClaimEntry.ClaimIs5010 && (cmbTaxIDQual.SelectedIndex == -1 || txtTaxID.Text == ""))
                message += "The Tax ID (EIN or SSN) is required" + Environment.NewLine;
            if (message == "")
                return true;
            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(message, "Billing Provider");
            return false;
        }

        private bool SaveBilling()
        {
            if (!ValidateBilling(true))
                return false;
            // Each multi-valued field is emptied before it is written, so values from a longer
            // earlier list cannot survive.
            DynamicArray item = ClaimEntry.ItemClaim;
            item.Field(18).StringValue = txtLastName.Text;
            item.Field(19).StringValue = txtFirstName.Text;
            item.Field(20).StringValue = txtMiddle.Text;
            item.Field(21).StringValue = txtSuffix.Text;
            // When the qualifier combo box is hidden, XX is always written.
            item.Field(22).StringValue = cmbIDQual.Visible ? StringFunc.GetCode(cmbIDQual) : "XX";
            item.Field(23).StringValue = txtID.Text;
            item.Field(24).StringValue = "";
            item.Value(24, 1).StringValue = txtAddress1.Text;
            item.Value(24, 2).StringValue = txtAddress2.Text;
            item.Field(25).StringValue = txtCity.Text;
            item.Field(26).StringValue = cmbState.Text;
            item.Value(27, 1).StringValue = txtZip.Text;
            // The PRV field is written only when a taxonomy is given; otherwise field 17 stays
            // empty.
            item.Field(17).StringValue = "";
            if (txtTaxonomy.Text != "")
            {
                item.Value(17, 1).StringValue = "BI";
                item.Value(17, 2).StringValue = ClaimEntry.ClaimIs5010 ? "PXC" : "ZZ";
                item.Value(17, 3).StringValue = txtTaxonomy.Text;
            }
            // Only the tax ID pair is written back, so any other reference pairs that were loaded
            // into fields 28 and 29 are dropped.
            item.Field(28).StringValue = "";
            item.Field(29).StringValue = "";
            if (txtTaxID.Text != "")
            {
                item.Value(28, 1).StringValue = StringFunc.GetCode(cmbTaxIDQual);
                item.Value(29, 1).StringValue = txtTaxID.Text;
            }
            item.Field(30).StringValue = txtContact.Text;
            item.Field(31).StringValue = "";
            item.Field(32).StringValue = "";
            // Contacts are packed without gaps. For example, with no phone or extension and a fax,
            // FX lands at position 1.
            int count = 0;
            foreach (var contact in new[] { Tuple.Create("TE", txtPhone.Text), Tuple.Create("EX", txtExt.Text), Tuple.Create("FX", txtFax.Text), Tuple.Create("EM", txtEmail.Text) })
            {
                if (contact.Item2 == "") continue;
                count++;
                item.Value(31, count).StringValue = contact.Item1;
                item.Value(32, count).StringValue = contact.Item2;
            }
            return true;
        }

        public bool CanCloseControl()
        {
            // A validation failure returns false, which keeps the control open. Otherwise the
            // stored provider may be updated as well.
            if (!SaveBilling())
                return false;
            ActionsBeforeCloseMainForm();
            return true;
        }

        public void ActionsBeforeCloseMainForm()
        {
            // The stored provider is written only after edits, when a store is set, and when the
            // claim has a provider ID.
            if (_isDirty && _sqlProviderHelper.Provider != null && ClaimEntry.ItemClaim.Field(23).StringValue != "")
            {
                _sqlProviderHelper.Provider.SaveBillingEntity(ClaimEntry.ItemClaim);
                _isDirty = false;
            }
        }

        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        private void FindProvider()
        {
            // If nothing is found, the current inputs stay as they are. A match replaces them, and
            // its loaded text marks the control as edited.
            DynamicArray stored = _sqlProviderHelper.Provider.LoadBillingEntity(txtID.Text, txtLastName.Text);
            if (stored == null)
                return;
            ClearControl();
            LoadBilling(stored);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // This writes to the claim only; the stored provider is written through
            // ActionsBeforeCloseMainForm.
            SaveBilling();
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearControl();
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            _isDirty = true;
        }

        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtID);
        }

        private void TxtZip_Validated(object sender, EventArgs e)
        {
            // The city and state are replaced only when the zip dictionary is loaded and knows
            // this zip. Otherwise both stay as typed.
            if (DictionariesEntry.ZipCodes != null && DictionariesEntry.ZipCodes.TryGetValueType(txtZip.Text, out string city, out string state))
            {
                txtCity.Text = city;
                StringFunc.FindIndex(cmbState, state);
            }
        }
    }
}
