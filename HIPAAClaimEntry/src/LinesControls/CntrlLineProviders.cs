/*
 * Edits the line-level providers of one service line on the claim held in ClaimEntry.ItemClaim.
 * FillProviderArr copies a provider's six claim fields (346 to 351) at position (line, provider)
 * into the working array _providerArr. LoadName, LoadContact and LoadLstSECView show that array in
 * the form, and SaveName, BtnRefSave_Click and CmdSaveTab3_Click write edits back into it.
 * BtnProviderAdd_Click validates the form and writes the array to the claim. _selectIndexLine,
 * _selectindexProv, _selectIndexRef, _maxREFCount and _isDirty tie these steps together, and
 * choosing a provider type runs ExposeFields, which decides which fields are shown and which are
 * required.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAABase.Messages;
using HIPAAUtilities.Database;
using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry.LinesControls
{
    public class CntrlLineProviders : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// 1-based position of the provider being edited inside the current line. 0 means a new
        /// provider will be appended, and BtnProviderAdd_Click treats -1 the same way. On the 4010
        /// path CheckProviders4010 overwrites it with the computed insertion position.
        /// </summary>
        private int _selectindexProv = 0;
        /// <summary>
        /// 1-based index of the service line whose providers are shown. Every claim read and write
        /// in this control is keyed by it.
        /// </summary>
        private int _selectIndexLine = 0;
        /// <summary>
        /// 1-based position, inside field 4 of _providerArr, of the secondary ID being edited. 0
        /// means the next save appends a new entry.
        /// </summary>
        private int _selectIndexRef = 0;
        /// <summary>
        /// Limit on secondary IDs for the chosen provider type, set by FillRefQual.
        /// BtnRefSave_Click refuses a new entry when the list already holds this many rows or
        /// more.
        /// </summary>
        private int _maxREFCount = 1;
        /// <summary>
        /// Autocomplete bound to the ID and last-name boxes; it calls FindProvider when a match is
        /// picked. ValidateProvider checks whether its Provider object exists to decide if an ID is
        /// mandatory, and BtnProviderAdd_Click uses that object to store the provider in the
        /// database.
        /// </summary>
        private readonly SqlProviderAutocompleteHelper _sqlProviderHelper;
        /// <summary>
        /// Autocomplete for the specialty box, fed from the "ProviderTaxonomy" source. It calls
        /// BindDescription to check the typed value.
        /// </summary>
        private readonly XMLAutocompleteHelper _xMLAutocompleteHelper;
        /// <summary>
        /// Set by text edits and by secondary-ID saves, cleared after a provider is loaded.
        /// BtnProviderAdd_Click only writes the provider to the database while it is true.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Changing the line reloads the provider list, or clears the whole entry area when the
        /// value is 0 or less. A positive value refreshes only the list and leaves the entry fields
        /// as they are.
        /// </summary>
        public int SelectIndexLine
        {
            get { return _selectIndexLine; }
            set
            {
                _selectIndexLine = value;
                if (_selectIndexLine > 0)
                {
                    LoadlstViewProv();
                }
                else
                {
                    ClearControl();
                }
            }
        }

        /// <summary>
        /// Working copy of one provider. Field 1 holds type, entity flag, names, ID qualifier and
        /// ID; field 2 holds the address lines; field 3 holds city, state, zip, country (4) and
        /// subdivision (7). Field 4 holds secondary-ID pairs as sub-values, field 5 the specialty
        /// and field 6 the contact. These map to claim fields 346, 347, 348, 351, 349 and 350 in
        /// that order.
        /// </summary>
        private DynamicArray _providerArr = new DynamicArray();

        /// <summary>
        /// The designer controls must exist before the helpers bind to them, so InitializeComponent
        /// runs first. SetVersionChanges then applies the field lengths and ID qualifiers of the
        /// active format version.
        /// </summary>
        public CntrlLineProviders()
        {
            InitializeComponent();
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtID, txtLastName, FindProvider);
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
            SetVersionChanges();
            _xMLAutocompleteHelper = new XMLAutocompleteHelper(txtSpecialty, BindDescription, "ProviderTaxonomy");
        }

        /// <summary>
        /// Called by the specialty autocomplete. It loads the taxonomy table on first use, then
        /// looks for a row whose value equals the trimmed text exactly. A single quote is doubled
        /// so it cannot end the filter string early. A match replaces the text with the stored
        /// value and shows its description. No match clears both boxes and warns. An empty box does
        /// nothing.
        /// </summary>
        private void BindDescription(string str)
        {
            DataTable sourceTable = null;
            if (_xMLAutocompleteHelper.sourceTable == null)
            {
                _xMLAutocompleteHelper.GetData();
            }

            sourceTable = _xMLAutocompleteHelper.sourceTable;
            if (sourceTable != null && !string.IsNullOrEmpty(txtSpecialty.Text.Trim()))
            {
                DataRow[] rows = sourceTable.Select("value ='" + txtSpecialty.Text.Trim().Replace("'", "''") + "'");
                if (rows != null && rows.Length > 0)
                {
                    txtSpecialty.Text = Convert.ToString(rows[0]["value"]);
                    txtSpecialtyDesc.Visible = true;
                    txtSpecialtyDesc.Text = Convert.ToString(rows[0]["description"]);
                }
                else
                {
                    txtSpecialty.Text = string.Empty;
                    txtSpecialtyDesc.Text = string.Empty;
                    txtSpecialtyDesc.Visible = false;
                    HIPAAMessageBox.ShowWarning("Please select valid Provider Speciality.");
                }
            }
        }

        /// <summary>
        /// Delegates version-specific setup. This sets the maximum lengths of the name and ID
        /// boxes, the ID qualifier label and items, and the specialty length.
        /// </summary>
        private void SetVersionChangesInControls()
        {
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtID);
            Provider.SetIDQual(lblIDQualifier, lblID, cmbIDQualifier);
            Provider.SetLengthPRV(txtSpecialty);
        }

        /// <summary>
        /// Returns true only when the name tab passes every check. Delimiter characters stop it
        /// before anything is trimmed. Whether a field is required is read from its BackColor,
        /// which ExposeFields sets, so the colour is the single source of that rule. All other
        /// messages are collected and shown together in one warning.
        /// </summary>
        private bool ValidateProvider()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpLineLevelProviders, true))
            {
                return false;
            }
            else
            {
                EntryCtrlUtil.TrimSpacesInTextBoxes(grpLineLevelProviders);
                if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpLineLevelProviders, true))
                {
                    return false;
                }

                string ErrorsFound = string.Empty;
                if (txtLastName.BackColor == ClaimEntry.ColorRequired && txtLastName.Text.Trim() == "") ErrorsFound += "Last Name is required" + Environment.NewLine;
                if (txtFirstName.BackColor == ClaimEntry.ColorRequired && txtFirstName.Text.Trim() == "") ErrorsFound += "First Name is required" + Environment.NewLine;
                // The types PW and 45 skip the ID checks. String.Contains also returns true for an
                // empty code, so with no type chosen the ID is not checked either. For example,
                // code "82" is not found in "PW 45", so the block runs.
                if (!"PW 45".Contains(StringFunc.GetCode(cmbProvType)))
                {
                    // An ID is demanded when the field is marked required or when a database
                    // provider helper is present. Under 4010 a qualifier is also mandatory. Under
                    // 5010 a missing qualifier is silently set to the first item once an ID
                    // exists.
                    if (txtID.BackColor == ClaimEntry.ColorRequired || _sqlProviderHelper.Provider != null)
                    {
                        if (!ClaimEntry.ClaimIs5010)
                        {
                            if (cmbIDQualifier.SelectedIndex == -1) ErrorsFound += "ID Qualifier is required" + Environment.NewLine;
                        }

                        if (txtID.Text.Trim() == "")
                            ErrorsFound += "ID is required" + Environment.NewLine;
                        else if (ClaimEntry.ClaimIs5010 && cmbIDQualifier.SelectedIndex == -1)
                            cmbIDQualifier.SelectedIndex = 0;
                    }
                }

                // The ID length is checked against the chosen qualifier whenever one is selected,
                // even when the ID itself is optional.
                if (cmbIDQualifier.SelectedIndex > -1)
                {
                    ErrorsFound += ClaimEntryUtils.CheckIDLenth(cmbIDQualifier, txtID);
                }

                if (txtAdd1.BackColor == ClaimEntry.ColorRequired && txtAdd1.Text.Trim() == "") ErrorsFound += "Address is required" + Environment.NewLine;
                // City, state, zip, country and subdivision are checked together, but only when
                // the city was marked required by SetN4Required.
                if (txtCity.BackColor == ClaimEntry.ColorRequired)
                {
                    ErrorsFound += ClaimEntryUtils.CheckN4(txtCity, cmbState, txtZip, txtCountry, txtSubdivision, false);
                }

                if (string.IsNullOrEmpty(ErrorsFound))
                {
                    return true;
                }
                else
                {
                    HIPAAMessageBox.ShowWarning(ErrorsFound);
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds a new provider or saves the one being edited. The form is validated, copied into the
        /// working array by SaveName and written to the claim. In 4010 a new provider is first passed
        /// through the one-per-type check. The form is then cleared and the list reloaded. Any
        /// exception is reported and the save is abandoned.
        /// </summary>
        private void BtnProviderAdd_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // When the ID is not an NPI and only one qualifier exists, that qualifier is
                // selected here. This happens because EnableID hides the combo in that case, and
                // ValidateProvider needs a selection.
                if (!lblID.Text.Contains("NPI") && txtID.Text != "")
                {
                    if (cmbIDQualifier.Items.Count == 1)
                    {
                        cmbIDQualifier.SelectedIndex = 0;
                    }
                }

                if (!ValidateProvider())
                    return;

                _providerArr.Field(1).StringValue = "";
                _providerArr.Field(3).StringValue = "";

                SaveName();

                // A position of 0 or -1 means a new entry. In 5010 the same type may appear again
                // on a line. In 4010 CheckProviders4010 can refuse the add, and otherwise replaces
                // _selectindexProv with the position that keeps the line's providers in type
                // order.
                if (_selectindexProv == 0 || _selectindexProv == -1)
                {
                    if (ClaimEntry.ClaimIs5010)
                    {
                        // keep going for allow same name in different lines
                    }
                    else
                    {
                        if (!CheckProviders4010()) return;
                    }
                }


                // A positive position writes every field at that provider's slot, either the
                // edited one or the one computed by CheckProviders4010. Values go one delimiter
                // level down, VM to TM, because each provider lives inside a sub-value of the
                // claim field. Field 4 also turns its SVM separators into STM.
                if (_selectindexProv > 0)
                {
                    ClaimEntry.ItemClaim.SubValue(346, _selectIndexLine, _selectindexProv).StringValue = _providerArr.Field(1).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(347, _selectIndexLine, _selectindexProv).StringValue = _providerArr.Field(2).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(348, _selectIndexLine, _selectindexProv).StringValue = _providerArr.Field(3).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(351, _selectIndexLine, _selectindexProv).StringValue = _providerArr.Field(4).StringValue.Replace(Unidata.SVM, Unidata.STM).Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(349, _selectIndexLine, _selectindexProv).StringValue = _providerArr.Field(5).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(350, _selectIndexLine, _selectindexProv).StringValue = _providerArr.Field(6).StringValue.Replace(Unidata.VM, Unidata.TM);
                }
                else
                {
                    // This branch appends a new provider after the last one on the line. For
                    // example, with two providers present the new one goes to position 3 in all
                    // six fields.
                    int ProviderIndex = ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count + 1;
                    ClaimEntry.ItemClaim.SubValue(346, _selectIndexLine, ProviderIndex).StringValue = _providerArr.Field(1).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(347, _selectIndexLine, ProviderIndex).StringValue = _providerArr.Field(2).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(348, _selectIndexLine, ProviderIndex).StringValue = _providerArr.Field(3).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(351, _selectIndexLine, ProviderIndex).StringValue = _providerArr.Field(4).StringValue.Replace(Unidata.SVM, Unidata.STM).Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(349, _selectIndexLine, ProviderIndex).StringValue = _providerArr.Field(5).StringValue.Replace(Unidata.VM, Unidata.TM);
                    ClaimEntry.ItemClaim.SubValue(350, _selectIndexLine, ProviderIndex).StringValue = _providerArr.Field(6).StringValue.Replace(Unidata.VM, Unidata.TM);
                }

                // The provider is stored in the database only when something was edited, the type
                // is neither PW nor 45, and a database helper exists. The null-conditional skips
                // the call when there is none.
                if (_isDirty && !"PW 45".Contains(_providerArr.Value(1, 1).StringValue))
                    _sqlProviderHelper.Provider?.SaveEntitySL(_providerArr);

                ClearProvider();
                LoadlstViewProv();
                btnProviderAdd.Text = "Add";
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
                return;
            }
        }

        /// <summary>
        /// Removes the selected provider. List row i was built from claim position i+1, so the row
        /// index maps straight back to a claim position. All six parallel fields are deleted at
        /// that position so they stay aligned, and the form is then reset to add mode.
        /// </summary>
        private void BtnProviderDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (lstProv.SelectedItems.Count == 0) return;
            _selectindexProv = lstProv.SelectedItems[0].Index + 1;

            ClaimEntry.ItemClaim.SubValue(346, _selectIndexLine, _selectindexProv).Del();
            ClaimEntry.ItemClaim.SubValue(347, _selectIndexLine, _selectindexProv).Del();
            ClaimEntry.ItemClaim.SubValue(348, _selectIndexLine, _selectindexProv).Del();
            ClaimEntry.ItemClaim.SubValue(351, _selectIndexLine, _selectindexProv).Del();
            ClaimEntry.ItemClaim.SubValue(349, _selectIndexLine, _selectindexProv).Del();
            ClaimEntry.ItemClaim.SubValue(350, _selectIndexLine, _selectindexProv).Del();

            ClearProvider();
            LoadlstViewProv();
        }

        /// <summary>
        /// Opens the selected provider for editing and switches the button to Save. Controls are
        /// cleared first because LoadName and LoadContact only set fields that the stored record
        /// contains.
        /// </summary>
        private void LstProv_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (lstProv.SelectedItems.Count == 0) return;
            _selectindexProv = lstProv.SelectedItems[0].Index + 1;
            btnProviderAdd.Text = "Save";
            ClearProviderControls();
            LoadProvider(_selectindexProv);
        }

        /// <summary>
        /// Rebuilds the list from field 346 of the current line, one row per provider. The columns
        /// show the type description and text values 3, 4 and 9 of the name, which are the last
        /// name, first name and ID.
        /// </summary>
        private void LoadlstViewProv()
        {
            lstProv.Items.Clear();

            if (_selectIndexLine > 0)
            {
                for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                {
                    ListViewItem item = lstProv.Items.Add(ClaimEntryUtils.GetDescription(cmbProvType, ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue));
                    item.SubItems.Add(ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 3).StringValue);
                    item.SubItems.Add(ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 4).StringValue);
                    item.SubItems.Add(ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 9).StringValue);
                }
            }
        }

        /// <summary>
        /// Copies the provider at Position out of the claim, then shows it.
        /// </summary>
        private void LoadProvider(int Position)
        {
            FillProviderArr(Position);
            LoadProviderFromTempArr();
        }

        /// <summary>
        /// Shows _providerArr in all three tabs and rebuilds the secondary-ID list. _isDirty is
        /// cleared last because setting the boxes' Text fires Control_TextChanged, which would
        /// otherwise leave a freshly loaded provider marked as edited.
        /// </summary>
        private void LoadProviderFromTempArr()
        {
            LoadName();
            EnableREF(true);
            LoadContact();
            _isDirty = false;
            tabCntrlProv.SelectTab(0);
        }

        /// <summary>
        /// Copies one provider from the claim into a new working array. Each value is lifted one
        /// delimiter level (TM to VM) so it can be addressed as Field and Value. Field 4 also lifts
        /// STM to SVM, so its secondary-ID pairs become SubValue entries.
        /// </summary>
        private void FillProviderArr(int Position)
        {
            _providerArr = new DynamicArray();
            _providerArr.Field(1).StringValue = ClaimEntry.ItemClaim.SubValue(346, _selectIndexLine, Position).StringValue.Replace(Unidata.TM, Unidata.VM);
            _providerArr.Field(2).StringValue = ClaimEntry.ItemClaim.SubValue(347, _selectIndexLine, Position).StringValue.Replace(Unidata.TM, Unidata.VM);
            _providerArr.Field(3).StringValue = ClaimEntry.ItemClaim.SubValue(348, _selectIndexLine, Position).StringValue.Replace(Unidata.TM, Unidata.VM);
            _providerArr.Field(4).StringValue = ClaimEntry.ItemClaim.SubValue(351, _selectIndexLine, Position).StringValue.Replace(Unidata.TM, Unidata.VM).Replace(Unidata.STM, Unidata.SVM);
            _providerArr.Field(5).StringValue = ClaimEntry.ItemClaim.SubValue(349, _selectIndexLine, Position).StringValue.Replace(Unidata.TM, Unidata.VM);
            _providerArr.Field(6).StringValue = ClaimEntry.ItemClaim.SubValue(350, _selectIndexLine, Position).StringValue.Replace(Unidata.TM, Unidata.VM);
        }

        /// <summary>
        /// Resets the form to add mode. Position 0 and an empty array make the next Add append a
        /// new provider.
        /// </summary>
        private void ClearProvider()
        {
            ClearProviderControls();
            _selectindexProv = 0;
            _providerArr = new DynamicArray();
            btnProviderAdd.Text = "Add";
        }

        /// <summary>
        /// Setting the type to -1 fires ExposeFields when the selection changes, which runs
        /// ResetFields and re-enables the contact tab. For that reason TabPages[2], the contact
        /// tab, is disabled only at the end. EnableREF(false) clears the secondary-ID list and its
        /// inputs.
        /// </summary>
        public void ClearProviderControls()
        {
            cmbProvType.SelectedIndex = -1;
            txtLastName.Text = ""; txtFirstName.Text = ""; txtMiddle.Text = ""; txtSuffix.Text = "";
            cmbIDQualifier.SelectedIndex = -1; txtID.Text = "";
            txtAdd1.Text = ""; txtAdd2.Text = ""; txtCity.Text = ""; cmbState.SelectedIndex = -1;
            txtZip.Text = ""; txtCountry.Text = ""; txtSubdivision.Text = "";
            EnableREF(false);
            ClearTab3();
            tabCntrlProv.TabPages[2].Enabled = false;
        }

        /// <summary>
        /// Enforces one provider per type on a 4010 line and turns the type's rank into an
        /// insertion position. It ranks the new type, marks which ranks already exist on the line,
        /// refuses a duplicate, and counts only the occupied ranks below it. Any exception is
        /// reported and returns false, which cancels the add.
        /// </summary>
        private bool CheckProviders4010()
        {
            // Slot n holds the code of rank n when that type is already on the line. Slot 0 is
            // unused, and absent types stay null.
            var arrProviders = new string[10];
            try
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        // Ranks the type being added. TL, LI, FA and 77 share rank 3, so only one
                        // of them can appear on a line.
                        switch (_providerArr.Value(1, 1).StringValue)
                        {
                            case "82":
                                _selectindexProv = 1;
                                break;
                            case "QB":
                                _selectindexProv = 2;
                                break;
                            case "TL":
                            case "LI":
                            case "FA":
                            case "77":
                                _selectindexProv = 3;
                                break;
                            case "DQ":
                                _selectindexProv = 4;
                                break;
                            case "DK":
                                _selectindexProv = 5;
                                break;
                        }

                        // Marks every rank already used by providers on the current line.
                        for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                        {
                            switch (ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue)
                            {
                                case "82":
                                    arrProviders[1] = "82";
                                    break;
                                case "QB":
                                    arrProviders[2] = "QB";
                                    break;
                                case "77":
                                case "FA":
                                case "LI":
                                case "TL":
                                    arrProviders[3] = "77";
                                    break;
                                case "DQ":
                                    arrProviders[4] = "DQ";
                                    break;
                                case "DK":
                                    arrProviders[5] = "DK";
                                    break;
                            }
                        }

                        if (!string.IsNullOrEmpty(arrProviders[_selectindexProv]))
                        {
                            HIPAAMessageBox.ShowWarning("You already have a provider of type " + cmbProvType.Text + ". Only one instance is allowed", System.Windows.Forms.Application.ProductName);
                            return false;
                        }

                        for (int i = 1, loopTo = _selectindexProv - 1; i <= loopTo; i++)
                        {
                            if (arrProviders[i] == "")
                            {
                                _selectindexProv -= 1;
                            }
                        }

                        break;
                    // Institutional 4010 ranks the physicians 71, 72 and 73 in that order.
                    case ClaimTypes.Institutional:
                        switch (_providerArr.Value(1, 1).StringValue)
                        {
                            case "71":
                                _selectindexProv = 1;
                                break;
                            case "72":
                                _selectindexProv = 2;
                                break;
                            case "73":
                                _selectindexProv = 3;
                                break;
                        }

                        // Records which institutional ranks are already filled on this line.
                        for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                        {
                            switch (ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue)
                            {
                                case "71":
                                    arrProviders[1] = "71";
                                    break;
                                case "72":
                                    arrProviders[2] = "72";
                                    break;
                                case "73":
                                    arrProviders[3] = "73";
                                    break;
                            }
                        }

                        break;
                    // Dental 4010 ranks 82 before DD.
                    case ClaimTypes.Dental:
                        switch (_providerArr.Value(1, 1).StringValue)
                        {
                            case "82":
                                _selectindexProv = 1;
                                break;
                            case "DD":
                                _selectindexProv = 2;
                                break;
                        }

                        for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                        {
                            switch (ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue)
                            {
                                case "82":
                                    arrProviders[1] = "82";
                                    break;
                                case "DD":
                                    arrProviders[2] = "DD";
                                    break;
                            }
                        }

                        break;
                }

                // A filled slot at the new type's rank means that type is already present, so the
                // add is refused.
                if (!string.IsNullOrEmpty(arrProviders[_selectindexProv]))
                {
                    HIPAAMessageBox.ShowWarning("You already have a provider of type " + cmbProvType.Text + ". Only one instance is allowed", Application.ProductName);
                    return false;
                }

                // Lowers the rank by one for each empty lower slot, leaving the count of filled
                // lower slots plus one. For example, institutional 71 and 73 present and 72 added
                // gives rank 2; slot 1 is filled, so position 2 places it between them.
                for (int i = 1, loopTo1 = _selectindexProv - 1; i <= loopTo1; i++)
                {
                    if (string.IsNullOrEmpty(arrProviders[i]))
                    {
                        _selectindexProv -= 1;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        /// <summary>
        /// Same one-per-type ranking as CheckProviders4010, using the 5010 type sets. Professional
        /// has nine ranks that include DN, P3, PW and 45. Institutional ranks 72, ZZ, 82 and DN;
        /// dental ranks 82, DD, DQ and 77. The result is an insertion position, or false after a
        /// warning or an exception.
        /// </summary>
        private bool CheckProviders5010()
        {
            var arrProviders = new string[10];
            try
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        switch (_providerArr.Value(1, 1).StringValue)
                        {
                            case "82":
                                _selectindexProv = 1;
                                break;
                            case "QB":
                                _selectindexProv = 2;
                                break;
                            case "77":
                                _selectindexProv = 3;
                                break;
                            case "DQ":
                                _selectindexProv = 4;
                                break;
                            case "DK":
                                _selectindexProv = 5;
                                break;
                            case "DN":
                                _selectindexProv = 6;
                                break;
                            case "P3":
                                _selectindexProv = 7;
                                break;
                            case "PW":
                                _selectindexProv = 8;
                                break;
                            case "45":
                                _selectindexProv = 9;
                                break;
                        }

                        // FA, LI and TL are folded into rank 3 with 77 when scanning stored
                        // providers. FillControl does not offer them for 5010, so they can only
                        // come from existing data.
                        for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                        {
                            switch (ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue)
                            {
                                case "82":
                                    arrProviders[1] = "82";
                                    break;
                                case "QB":
                                    arrProviders[2] = "QB";
                                    break;
                                case "77":
                                case "FA":
                                case "LI":
                                case "TL":
                                    arrProviders[3] = "77";
                                    break;
                                case "DQ":
                                    arrProviders[4] = "DQ";
                                    break;
                                case "DK":
                                    arrProviders[5] = "DK";
                                    break;
                                case "DN":
                                    arrProviders[6] = "DN";
                                    break;
                                case "P3":
                                    arrProviders[7] = "P3";
                                    break;
                                case "PW":
                                    arrProviders[8] = "PW";
                                    break;
                                case "45":
                                    arrProviders[9] = "45";
                                    break;
                            }
                        }

                        break;
                    case ClaimTypes.Institutional:
                        // Institutional ranks come from an if-chain instead of a switch. A code
                        // outside the four leaves _selectindexProv unchanged.
                        if (_providerArr.Value(1, 1).StringValue == "72")
                        {
                            _selectindexProv = 1;
                        }
                        else if (_providerArr.Value(1, 1).StringValue == "ZZ")
                        {
                            _selectindexProv = 2;
                        }
                        else if (_providerArr.Value(1, 1).StringValue == "82")
                        {
                            _selectindexProv = 3;
                        }
                        else if (_providerArr.Value(1, 1).StringValue == "DN")
                        {
                            _selectindexProv = 4;
                        }

                        // Replaced with five empty strings so that slots 0 to 4, the institutional
                        // ranks, compare as empty rather than null.
                        arrProviders = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }; // For temp store the Provider Type
                        for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                        {
                            switch (ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue)
                            {
                                case "72":
                                    arrProviders[1] = "72";
                                    break;
                                case "ZZ":
                                    arrProviders[2] = "ZZ";
                                    break;
                                case "82":
                                    arrProviders[3] = "82";
                                    break;
                                case "DN":
                                    arrProviders[4] = "DN";
                                    break;
                            }
                        }

                        break;
                    case ClaimTypes.Dental:
                        switch (_providerArr.Value(1, 1).StringValue)
                        {
                            case "82":
                                _selectindexProv = 1;
                                break;
                            case "DD":
                                _selectindexProv = 2;
                                break;
                            case "DQ":
                                _selectindexProv = 3;
                                break;
                            case "77":
                                _selectindexProv = 4;
                                break;
                        }

                        for (int i = 1; i <= ClaimEntry.ItemClaim.Value(346, _selectIndexLine).count; i++)
                        {
                            switch (ClaimEntry.ItemClaim.TextValue(346, _selectIndexLine, i, 1).StringValue)
                            {
                                case "82":
                                    arrProviders[1] = "82";
                                    break;
                                case "DD":
                                    arrProviders[2] = "DD";
                                    break;
                                case "DQ":
                                    arrProviders[3] = "DQ";
                                    break;
                                case "77":
                                    arrProviders[4] = "77";
                                    break;
                            }
                        }

                        break;
                }

                // A type already on the line is refused with a warning.
                if (!string.IsNullOrEmpty(arrProviders[_selectindexProv]))
                {
                    HIPAAMessageBox.ShowWarning("You already have a provider of type " + cmbProvType.Text + ". Only one instance is allowed", Application.ProductName);
                    return false;
                }

                // Walks the lower ranks downward. The result is the same as counting upward,
                // because i does not depend on the value being decremented. For example,
                // professional with 82 (rank 1) and DQ (rank 4) present and DK (rank 5) added:
                // ranks 2 and 3 are empty, so 5 - 2 = 3, and DK follows 82 and DQ.
                for (int i = _selectindexProv - 1; i >= 1; i -= 1)
                {
                    if (string.IsNullOrEmpty(arrProviders[i]))
                    {
                        _selectindexProv -= 1;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        private void SaveName()
        {
            _providerArr.Value(1, 1).StringValue = StringFunc.GetCode(cmbProvType);
            _providerArr.Value(1, 2).StringValue = (!string.IsNullOrEmpty(txtFirstName.Text)) ? "1" : "2";
            _providerArr.Value(1, 3).StringValue = txtLastName.Text.Trim();
            _providerArr.Value(1, 4).StringValue = txtFirstName.Text.Trim();
            _providerArr.Value(1, 5).StringValue = txtMiddle.Text.Trim();
            _providerArr.Value(1, 7).StringValue = txtSuffix.Text.Trim();
            _providerArr.Value(1, 8).StringValue = StringFunc.GetCode(cmbIDQualifier);
            _providerArr.Value(1, 9).StringValue = txtID.Text.Trim();
            _providerArr.Field(2).StringValue = txtAdd1.Text.Trim();
            _providerArr.Value(2, 2).StringValue = txtAdd2.Text.Trim();
            _providerArr.Value(3, 1).StringValue = txtCity.Text.Trim();
            _providerArr.Value(3, 2).StringValue = cmbState.Text;
            _providerArr.Value(3, 3).StringValue = txtZip.Text;
            if (ClaimEntry.ClaimIs5010)
            {
                _providerArr.Value(3, 4).StringValue = txtCountry.Text;
                _providerArr.Value(3, 7).StringValue = txtSubdivision.Text;
            }
        }

        /// <summary>
        /// Inverse of SaveName. First, middle and suffix are filled only when the entity flag is
        /// "1", so for a "2" record those boxes keep whatever the previous clear left. Country and
        /// subdivision are read only for 5010 claims.
        /// </summary>
        private void LoadName()
        {
            int index;
            index = StringFunc.FindIndex(cmbProvType, _providerArr.Value(1, 1).StringValue);
            txtLastName.Text = _providerArr.Value(1, 3).StringValue;
            if (_providerArr.Value(1, 2).StringValue == "1")
            {
                txtFirstName.Text = _providerArr.Value(1, 4).StringValue;
                txtMiddle.Text = _providerArr.Value(1, 5).StringValue;
                txtSuffix.Text = _providerArr.Value(1, 7).StringValue;
            }
            txtID.Text = _providerArr.Value(1, 9).StringValue;
            index = StringFunc.FindIndex(cmbIDQualifier, _providerArr.Value(1, 8).StringValue);
            txtAdd1.Text = _providerArr.Value(2, 1).StringValue;
            txtAdd2.Text = _providerArr.Value(2, 2).StringValue;
            txtCity.Text = _providerArr.Value(3, 1).StringValue;
            index = StringFunc.FindIndex(cmbState, _providerArr.Value(3, 2).StringValue);
            txtZip.Text = _providerArr.Value(3, 3).StringValue;
            if (ClaimEntry.ClaimIs5010)
            {
                txtCountry.Text = _providerArr.Value(3, 4).StringValue;
                txtSubdivision.Text = _providerArr.Value(3, 7).StringValue;
            }
        }

        /// <summary>
        /// Every type change re-runs the field layout and the secondary-ID qualifier list.
        /// </summary>
        private void CmbProvType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            ExposeFields();
        }

        /// <summary>
        /// Lays out the name tab for the chosen type. ResetFields restores one baseline, and then
        /// each case hides fields, disables tabs and marks required fields with ColorRequired,
        /// which ValidateProvider reads. Cases match the full display text added in FillControl, so
        /// both must change together. FillRefQual runs last so the secondary-ID choices match the
        /// type.
        /// </summary>
        private void ExposeFields()
        {
            ResetFields();
            switch (cmbProvType.Text)
            {
                // Rendering provider: only the last name is required, plus ID and qualifier in
                // 4010. The address is hidden. Institutional claims disable the contact tab; other
                // claims only hide the contact group and keep the specialty.
                case "82 - Rendering Provider":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        if (!ClaimEntry.ClaimIs5010)
                        {
                            txtID.BackColor = ClaimEntry.ColorRequired;
                            cmbIDQualifier.BackColor = ClaimEntry.ColorRequired;
                        }

                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        if (ClaimEntry.ClaimType == ClaimTypes.Institutional)
                        {
                            tabCntrlProv_Contact.Enabled = false;
                        }
                        else
                        {
                            grpContact.Visible = false;
                        }

                        break;
                    }
                // Purchased service provider: no name fields are shown, so nothing on the name
                // line is required. The address and contact tab are off and only the ID remains.
                case "QB - Purchase Service Provider":
                    {
                        lblLastName.Visible = false;
                        txtLastName.Visible = false;
                        EnableFirstName(false);
                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                // Location-type providers carry an organisation name and a required street address
                // and city. No first name is shown and there is no contact tab.
                case "77 - Service Location":
                case "FA - Facility":
                case "LI - Independent Lab":
                case "TL - Testing Laboratory":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        EnableFirstName(false);
                        txtAdd1.BackColor = ClaimEntry.ColorRequired;
                        SetN4Required();
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                case "DQ - Supervising Physician":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        if (!ClaimEntry.ClaimIs5010) txtFirstName.BackColor = ClaimEntry.ColorRequired;
                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                // Ordering physician: 4010 requires the first name, while 5010 instead keeps the
                // address and requires the city through SetN4Required. The specialty group is
                // hidden in both versions.
                case "DK - Ordering Physician":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        if (!ClaimEntry.ClaimIs5010)
                            txtFirstName.BackColor = ClaimEntry.ColorRequired;
                        else
                            SetN4Required();
                        grpSpecialty.Visible = false;
                        break;
                    }

                // Referring and primary care: last name required, address hidden. In 5010 the
                // whole contact tab is disabled; in 4010 only the contact group is hidden.
                case "DN - Referring Provider":
                case "P3 - Primary Care Provider":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        if (ClaimEntry.ClaimIs5010)
                        {
                            tabCntrlProv_Contact.Enabled = false;
                        }
                        else
                        {
                            grpContact.Visible = false;
                        }

                        break;
                    }

                case "ZZ - Mutually Defined":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                case "PW - Pickup Address":
                    {
                        lblLastName.Visible = false;
                        txtLastName.Visible = false;
                        EnableFirstName(false);
                        EnableID(false);
                        txtAdd1.BackColor = ClaimEntry.ColorRequired;
                        SetN4Required();
                        tabCntrlProv_REF.Enabled = false;
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                // Drop-off location: the last name stays visible but optional. The ID is hidden
                // and the address is required, as for pickup.
                case "45 - Drop-off Location":
                    {
                        EnableFirstName(false);
                        EnableID(false);
                        txtAdd1.BackColor = ClaimEntry.ColorRequired;
                        SetN4Required();
                        tabCntrlProv_REF.Enabled = false;
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                // Attending and other physician (offered only in 4010): last name, ID and
                // qualifier are all required, and the address and contact tab are off.
                case "71 - Attending Physician":
                case "73 - Other Physician":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        txtID.BackColor = ClaimEntry.ColorRequired;
                        cmbIDQualifier.BackColor = ClaimEntry.ColorRequired;
                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                case "72 - Operating Physician":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        if (!ClaimEntry.ClaimIs5010)
                        {
                            txtFirstName.BackColor = ClaimEntry.ColorRequired;
                            txtID.BackColor = ClaimEntry.ColorRequired;
                            cmbIDQualifier.BackColor = ClaimEntry.ColorRequired;
                        }

                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        tabCntrlProv_Contact.Enabled = false;
                        break;
                    }

                // Assistant surgeon: ID and qualifier are required only in 4010. The contact group
                // is hidden but the specialty stays available.
                case "DD - Assistant Surgeon":
                    {
                        txtLastName.BackColor = ClaimEntry.ColorRequired;
                        if (!ClaimEntry.ClaimIs5010)
                        {
                            txtID.BackColor = ClaimEntry.ColorRequired;
                            cmbIDQualifier.BackColor = ClaimEntry.ColorRequired;
                        }

                        EnableN3Controls(false);
                        EnableN4Controls(false);
                        grpContact.Visible = false;
                        break;
                    }
            }

            FillRefQual();
        }

        /// <summary>
        /// Marks the city as required in both versions, plus zip and state in 4010.
        /// ValidateProvider checks the city's colour to decide whether to run the address check.
        /// </summary>
        private void SetN4Required()
        {
            txtCity.BackColor = ClaimEntry.ColorRequired;
            if (!ClaimEntry.ClaimIs5010)
            {
                txtZip.BackColor = ClaimEntry.ColorRequired;
                cmbState.BackColor = ClaimEntry.ColorRequired;
            }
        }

        /// <summary>
        /// Shows or hides the ID. The qualifier combo appears only when it offers more than one
        /// choice. For example, enable = true with a single item leaves it hidden, and
        /// BtnProviderAdd_Click selects that item automatically.
        /// </summary>
        private void EnableID(bool enable)
        {
            lblID.Visible = (enable);
            txtID.Visible = (enable);
            txtID.Enabled = (enable);
            bool IDQ = (enable && cmbIDQualifier.Items.Count > 1);
            lblIDQualifier.Visible = (IDQ);
            cmbIDQualifier.Visible = (IDQ);
        }

        private void EnableFirstName(bool enable)
        {
            txtFirstName.Visible = (enable);
            lblFirst.Visible = (enable);
            txtMiddle.Visible = (enable);
            lblMiddle.Visible = (enable);
            txtSuffix.Visible = (enable);
            lblSuffix.Visible = (enable);
        }

        /// <summary>
        /// Country and subdivision become visible only when the address is enabled and the claim is
        /// 5010, because 4010 records never store them.
        /// </summary>
        private void EnableN4Controls(bool enable)
        {
            txtCity.Visible = (enable);
            txtCity.Enabled = (enable);
            lblCity.Visible = (enable);
            txtZip.Visible = (enable);
            lblZip.Visible = (enable);
            cmbState.Visible = (enable);
            lblState.Visible = (enable);
            bool Is5010 = (enable && ClaimEntry.ClaimIs5010);
            txtCountry.Visible = (Is5010);
            lblCountry.Visible = (Is5010);
            txtSubdivision.Visible = (Is5010);
            lblSubdivision.Visible = (Is5010);
        }

        private void EnableN3Controls(bool enable)
        {
            txtAdd1.Visible = (enable);
            lblAdd1.Visible = (enable);
            lblAdd2.Visible = (enable);
            txtAdd2.Visible = (enable);
        }

        /// <summary>
        /// Baseline before each type's layout: all name, ID and address fields visible, every
        /// checked field optional, both groups visible and the contact tab enabled. The
        /// secondary-ID tab is not touched here; EnableREF controls it.
        /// </summary>
        private void ResetFields()
        {
            lblLastName.Visible = true;
            txtLastName.Visible = true;
            EnableFirstName(true);
            EnableID(true);
            EnableN3Controls(true);
            EnableN4Controls(true);
            txtLastName.BackColor = ClaimEntry.ColorSituational;
            txtFirstName.BackColor = ClaimEntry.ColorSituational;
            cmbIDQualifier.BackColor = ClaimEntry.ColorSituational;
            txtID.BackColor = ClaimEntry.ColorSituational;
            txtAdd1.BackColor = ClaimEntry.ColorSituational;
            txtCity.BackColor = ClaimEntry.ColorSituational;
            txtZip.BackColor = ClaimEntry.ColorSituational;
            cmbState.BackColor = ClaimEntry.ColorSituational;
            grpSpecialty.Visible = true;
            grpContact.Visible = true;
            tabCntrlProv_Contact.Enabled = true;
        }

        /// <summary>
        /// Lets through only digits and Backspace as keys typed into the zip box.
        /// </summary>
        private void TxtZip_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !(e.KeyChar == (char)Keys.Back);
        }

        /// <summary>
        /// In 5010 a missing qualifier is set by looking up "XX", even while the ID is empty.
        /// Otherwise, clearing the ID also clears the qualifier, but only when the qualifier is
        /// optional.
        /// </summary>
        private void TxtID_Validated(System.Object sender, EventArgs e)
        {
            if (ClaimEntry.ClaimIs5010 && cmbIDQualifier.SelectedIndex == -1)
            {
                StringFunc.FindIndex(cmbIDQualifier, "XX");
            }
            else if (txtID.Text.Trim() == "")
            {
                if (cmbIDQualifier.BackColor == ClaimEntry.ColorSituational)
                {
                    cmbIDQualifier.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Chooses the allowed secondary-ID qualifiers and their count for the current type and
        /// version. The codes are a space-separated list passed to FillComboBox with the REF code
        /// dictionary. Types without a case, such as PW and 45, get an empty list and keep the
        /// previous _maxREFCount.
        /// </summary>
        private void FillRefQual()
        {
            if (cmbProvType.SelectedIndex == -1)
                return;

            string provType = StringFunc.GetCode(cmbProvType);
            string strRef = "";
            switch (provType)
            {
                case "82":
                    _maxREFCount = ClaimEntry.ClaimIs5010 ? 20 : 5;
                    strRef = (ClaimEntry.ClaimIs5010) ? "0B 1G G2 LU" : (ClaimEntry.ClaimType == ClaimTypes.Professional) ? "0B 1B 1C 1D 1G 1H EI G2 LU N5 SY X5" : "0B 1A 1B 1C 1D 1E 1H EI G2 G5 LU SY TJ";
                    break;
                case "QB":
                    _maxREFCount = ClaimEntry.ClaimIs5010 ? 20 : 5;
                    strRef = (ClaimEntry.ClaimIs5010) ? "0B 1G G2" : "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY U3 X5";
                    break;
                case "77":
                case "FA":
                case "LI":
                case "TL":
                    // Location types allow 3 IDs in 5010 professional, 20 in other 5010 claims and
                    // 5 in 4010. For example, a 77 on a 5010 professional claim offers only G2 and
                    // LU.
                    _maxREFCount = ClaimEntry.ClaimIs5010 ? (ClaimEntry.ClaimType == ClaimTypes.Professional) ? 3 : 20 : 5;
                    strRef = (ClaimEntry.ClaimIs5010) ? (ClaimEntry.ClaimType == ClaimTypes.Professional) ? "G2 LU" : "1G G2 LU" : "0B 1A 1B 1C 1D 1G 1H G2 LU N5 TJ X4 X5";
                    break;
                case "DQ":
                    _maxREFCount = ClaimEntry.ClaimIs5010 ? 20 : 5;
                    strRef = (ClaimEntry.ClaimIs5010) ? "0B 1G G2 LU" : "0B 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
                    break;
                case "DK":
                case "DN":
                case "P3":
                    _maxREFCount = ClaimEntry.ClaimIs5010 ? 20 : 5;
                    strRef = (ClaimEntry.ClaimIs5010) ? "0B 1G G2" : "0B 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
                    break;
                case "ZZ":
                case "DD":
                    _maxREFCount = 20;
                    strRef = "0B 1G G2 LU";
                    break;
                case "71":
                    _maxREFCount = 1;
                    strRef = "0B 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
                    break;
                case "73":
                    _maxREFCount = 1;
                    strRef = "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
                    break;
                case "72":
                    _maxREFCount = ClaimEntry.ClaimIs5010 ? 20 : 1;
                    strRef = (ClaimEntry.ClaimIs5010) ? "0B 1G G2 LU" : "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
                    break;
            }

            // The combo is emptied first so qualifiers of the previous type do not remain.
            cmbRefIDType.Items.Clear();
            DictionariesMethods.FillComboBox(cmbRefIDType, DictionariesEntry.REFCode, strRef);
        }

        /// <summary>
        /// Adds or updates one secondary ID in field 4 of _providerArr. The qualifier and ID are
        /// required, and the count limit applies only to new entries. The change reaches the claim
        /// only when the provider itself is saved. LoadLstSECView then clears the inputs and resets
        /// _selectIndexRef to 0, returning to add mode.
        /// </summary>
        private void BtnRefSave_Click(System.Object sender, System.EventArgs e)
        {
            if (cmbRefIDType.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("The ID Qualifier is required");
                cmbRefIDType.Focus();
            }
            else if (txtRefID.Text == "")
            {
                HIPAAMessageBox.ShowWarning("The ID  is required");
                txtRefID.Focus();
            }
            else if (lstREF.Items.Count >= _maxREFCount && _selectIndexRef == 0)
            {
                HIPAAMessageBox.ShowWarning("You have exceeded the numbers of Secondary Identifications");
            }
            else
            {
                // A new entry is placed after the existing ones. For example, with 2 pairs stored
                // it becomes sub-value 3.
                if (_selectIndexRef == 0)
                {
                    _selectIndexRef = _providerArr.Field(4).count + 1;
                }

                _providerArr.SubValue(4, _selectIndexRef, 1).StringValue = StringFunc.GetCode(cmbRefIDType);
                _providerArr.SubValue(4, _selectIndexRef, 2).StringValue = txtRefID.Text.ToUpper();
                _isDirty = true;
                LoadLstSECView();
            }
        }

        /// <summary>
        /// Rebuilds the secondary-ID list from field 4, one row per sub-value: position 1 is the
        /// qualifier, shown with its description, and position 2 is the ID. ClearREF also resets
        /// the inputs and the edit position.
        /// </summary>
        private void LoadLstSECView()
        {
            ClearREF();
            for (int i = 1; i <= _providerArr.Field(4).count; i++)
            {
                ListViewItem item = lstREF.Items.Add(ClaimEntryUtils.GetDescription(cmbRefIDType, _providerArr.SubValue(4, i, 1).StringValue));
                item.SubItems.Add(_providerArr.SubValue(4, i, 2).StringValue);
            }
        }

        /// <summary>
        /// Enabling also repopulates the list from the working array; disabling empties the list
        /// and its inputs.
        /// </summary>
        private void EnableREF(bool enable)
        {
            tabCntrlProv_REF.Enabled = (enable);
            if ((enable))
            {
                LoadLstSECView();
            }
            else
            {
                ClearREF();
            }
        }

        private void ClearRefControls()
        {
            txtRefID.Text = "";
            cmbRefIDType.SelectedIndex = -1;
            btnRefSave.Text = "Add";
            _selectIndexRef = 0;
        }

        private void ClearREF()
        {
            lstREF.Items.Clear();
            ClearRefControls();
        }

        /// <summary>
        /// List row i maps to sub-value i+1 of field 4. The pair is loaded into the inputs and the
        /// button becomes Save, so the next save overwrites that entry without the count check.
        /// </summary>
        private void LstREF_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (lstREF.SelectedItems.Count == 0) return;
            _selectIndexRef = lstREF.SelectedItems[0].Index + 1;
            StringFunc.FindIndex(cmbRefIDType, _providerArr.SubValue(4, _selectIndexRef, 1).StringValue);
            txtRefID.Text = _providerArr.SubValue(4, _selectIndexRef, 2).StringValue;
            btnRefSave.Text = "Save";
        }

        /// <summary>
        /// Deletes the selected pair from the working array and removes the same row from the list,
        /// without rebuilding it, and then returns the inputs to add mode.
        /// </summary>
        private void BtnRefDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (lstREF.SelectedItems.Count == 0)
            {
                HIPAAMessageBox.ShowWarning("Please select the item to delete");
                return;
            }

            _selectIndexRef = lstREF.SelectedItems[0].Index + 1;
            _providerArr.Value(4, _selectIndexRef).Del();
            lstREF.SelectedItems[0].Remove();
            ClearRefControls();
        }

        /// <summary>
        /// The specialty code is at (5,3), and its description is shown only when the dictionary
        /// finds one. The contact name is at (6,2), followed by qualifier and number pairs from
        /// value 3. For example, IC, name, TE, number, EX, ext fills phone at i = 3 and the
        /// extension at i = 5. Boxes without a pair keep their earlier contents.
        /// </summary>
        private void LoadContact()
        {
            txtSpecialty.Text = _providerArr.Value(5, 3).StringValue;
            txtSpecialtyDesc.Text = DictionariesMethods.RefLookUpInDict(DictionariesEntry.ProviderTaxonomy, _providerArr.Value(5, 3).StringValue);
            txtSpecialtyDesc.Visible = txtSpecialtyDesc.Text != "";
            txtContact.Text = _providerArr.Value(6, 2).StringValue;
            for (int i = 3; i <= _providerArr.Field(6).count; i += 2)
            {
                switch (_providerArr.Value(6, i).StringValue)
                {
                    case "EM":
                        {
                            txtEmail.Text = _providerArr.Value(6, i + 1).StringValue;
                            break;
                        }

                    case "EX":
                        {
                            txtExt.Text = _providerArr.Value(6, i + 1).StringValue;
                            break;
                        }

                    case "TE":
                        {
                            txtPhone.Text = _providerArr.Value(6, i + 1).StringValue;
                            break;
                        }

                    case "FX":
                        {
                            txtFax.Text = _providerArr.Value(6, i + 1).StringValue;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Empties the specialty and contact boxes for the Clear button, leaving the working array
        /// unchanged.
        /// </summary>
        private void ClearProviderTab3()
        {
            txtSpecialty.Text = "";
            txtSpecialtyDesc.Text = "";
            txtSpecialtyDesc.Visible = false;
            txtContact.Text = "";
            txtEmail.Text = "";
            txtExt.Text = "";
            txtPhone.Text = "";
            txtFax.Text = "";
        }

        /// <summary>
        /// Used by ClearProviderControls to empty the specialty and contact boxes.
        /// </summary>
        private void ClearTab3()
        {
            txtSpecialty.Text = "";
            txtSpecialtyDesc.Text = "";
            txtSpecialtyDesc.Visible = false;
            txtContact.Text = "";
            txtEmail.Text = "";
            txtExt.Text = "";
            txtPhone.Text = "";
            txtFax.Text = "";
        }

        /// <summary>
        /// Writes the specialty and contact boxes into fields 5 and 6 of _providerArr. The claim
        /// changes only when the provider is saved. The specialty qualifier is "AS" for type DD and
        /// "PE" otherwise, with code list "PXC" in 5010 or "ZZ" in 4010. An empty specialty clears
        /// field 5.
        /// </summary>
        private void CmdSaveTab3_Click(System.Object sender, System.EventArgs e)
        {
            if (!ValidatePER()) return;
            if (txtSpecialty.Text != "")
            {
                _providerArr.Value(5, 1).StringValue = (_providerArr.Value(1, 1).StringValue == "DD") ? "AS" : "PE";
                _providerArr.Value(5, 2).StringValue = ClaimEntry.ClaimIs5010 ? "PXC" : "ZZ";
                _providerArr.Value(5, 3).StringValue = txtSpecialty.Text;
            }
            else
            {
                _providerArr.Field(5).StringValue = "";
            }

            // Field 6 is rebuilt from scratch. A contact is written only when a name, email or
            // phone exists; an extension or fax alone leaves the field empty.
            _providerArr.Field(6).StringValue = "";
            if (txtContact.Text == "" && txtEmail.Text == "" && txtPhone.Text == "")
                return;
            // A missing contact name defaults to OFFICE, and that value is also shown in the box.
            if (txtContact.Text == "") txtContact.Text = "OFFICE";
            _providerArr.Value(6, 1).StringValue = "IC";
            _providerArr.Value(6, 2).StringValue = txtContact.Text;
            // Each Value(6, -1) assignment adds a value at the end, so qualifier and number land
            // next to each other as the pairs LoadContact reads. The order is phone, extension,
            // email, fax; for example, phone and extension give IC, OFFICE, TE, number, EX, ext.
            if (txtPhone.Text != "")
            {
                _providerArr.Value(6, -1).StringValue = "TE";
                _providerArr.Value(6, -1).StringValue = txtPhone.Text;
            }

            if (txtExt.Text != "")
            {
                _providerArr.Value(6, -1).StringValue = "EX";
                _providerArr.Value(6, -1).StringValue = txtExt.Text;
            }

            if (txtEmail.Text != "")
            {
                _providerArr.Value(6, -1).StringValue = "EM";
                _providerArr.Value(6, -1).StringValue = txtEmail.Text;
            }

            if (txtFax.Text != "")
            {
                _providerArr.Value(6, -1).StringValue = "FX";
                _providerArr.Value(6, -1).StringValue = txtFax.Text;
            }
        }

        /// <summary>
        /// Validates the contact tab the same way ValidateProvider handles the name tab: delimiters
        /// first, then trimming and combo checks. Phone and fax use ExcludePromptAndLiterals, so
        /// Text holds only the typed digits, and a partly filled number has fewer than 10 and is
        /// rejected.
        /// </summary>
        private bool ValidatePER()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(tabCntrlProv_Contact, true))
            {
                return false;
            }
            else
            {
                EntryCtrlUtil.TrimSpacesInTextBoxes(tabCntrlProv_Contact);
                if (EntryCtrlUtil.CheckWrongTextInCmbValues(tabCntrlProv_Contact, true))
                {
                    return false;
                }

                string ErrorsFound = string.Empty;
                if (txtPhone.Text != "" && !(txtPhone.Text.Length == 10)) ErrorsFound += ("Phone must be in format AAABBBCCCC where AAA is the area code," + Environment.NewLine) + ("BBB is the telephone number prefix, and CCCC is the telephone number" + Environment.NewLine + Environment.NewLine);
                if (txtFax.Text != "" && !(txtFax.Text.Length == 10)) ErrorsFound += ("Fax must be in format AAABBBCCCC where AAA is the area code," + Environment.NewLine) + ("BBB is the telephone number prefix, and CCCC is the telephone number" + Environment.NewLine);

                if (string.IsNullOrEmpty(ErrorsFound))
                {
                    return true;
                }
                else
                {
                    HIPAAMessageBox.ShowWarning(ErrorsFound);
                    return false;
                }
            }
        }

        private void CmdClearTab3_Click(System.Object sender, System.EventArgs e)
        {
            ClearProviderTab3();
        }

        /// <summary>
        /// Opens the specialty lookup, which fills both the code and description boxes.
        /// </summary>
        private void CmdSpecialtyLookup_Click(System.Object sender, System.EventArgs e)
        {
            Provider.FillSpecialty(txtSpecialty, txtSpecialtyDesc);
        }

        /// <summary>
        /// Refreshes the description from the taxonomy dictionary after the code is edited.
        /// </summary>
        private void TxtSpecialty_Validated(System.Object sender, System.EventArgs e)
        {
            ClaimEntryUtils.FillDescription(txtSpecialtyDesc, txtSpecialty.Text, DictionariesEntry.ProviderTaxonomy);
        }

        /// <summary>
        /// Clears the entry area and returns it to add mode; called from SelectIndexLine when no
        /// line is selected.
        /// </summary>
        public void ClearControl()
        {
            ClearProvider();
        }

        /// <summary>
        /// Always allows closing, with no check for unsaved edits.
        /// </summary>
        public bool CanCloseControl()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds the type list for the claim's version and type, then reloads the provider list.
        /// The display strings here must match the cases in ExposeFields exactly, and the code part
        /// is what is stored in value (1,1).
        /// </summary>
        public void FillControl()
        {
            cmbProvType.Items.Clear();
            if (ClaimEntry.ClaimIs5010)
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        cmbProvType.Items.Add("82 - Rendering Provider");
                        cmbProvType.Items.Add("QB - Purchase Service Provider");
                        cmbProvType.Items.Add("77 - Service Location");
                        cmbProvType.Items.Add("DQ - Supervising Physician");
                        cmbProvType.Items.Add("DK - Ordering Physician");
                        cmbProvType.Items.Add("DN - Referring Provider");
                        cmbProvType.Items.Add("P3 - Primary Care Provider");
                        cmbProvType.Items.Add("PW - Pickup Address");
                        cmbProvType.Items.Add("45 - Drop-off Location");
                        break;
                    case ClaimTypes.Institutional:
                        cmbProvType.Items.Add("72 - Operating Physician");
                        cmbProvType.Items.Add("ZZ - Mutually Defined");
                        cmbProvType.Items.Add("82 - Rendering Provider");
                        cmbProvType.Items.Add("DN - Referring Provider");
                        break;
                    case ClaimTypes.Dental:
                        cmbProvType.Items.Add("82 - Rendering Provider");
                        cmbProvType.Items.Add("DD - Assistant Surgeon");
                        cmbProvType.Items.Add("DQ - Supervising Physician");
                        cmbProvType.Items.Add("77 - Service Location");
                        break;
                }
            }
            else
            {
                switch (ClaimEntry.ClaimType)
                {
                    case ClaimTypes.Professional:
                        cmbProvType.Items.Add("82 - Rendering Provider");
                        cmbProvType.Items.Add("QB - Purchase Service Provider");
                        cmbProvType.Items.Add("77 - Service Location");
                        cmbProvType.Items.Add("FA - Facility");
                        cmbProvType.Items.Add("LI - Independent Lab");
                        cmbProvType.Items.Add("TL - Testing Laboratory");
                        cmbProvType.Items.Add("DQ - Supervising Physician");
                        cmbProvType.Items.Add("DK - Ordering Physician");
                        cmbProvType.Items.Add("DN - Referring Provider");
                        break;
                    case ClaimTypes.Institutional:
                        cmbProvType.Items.Add("71 - Attending Physician");
                        cmbProvType.Items.Add("72 - Operating Physician");
                        cmbProvType.Items.Add("73 - Other Physician");
                        break;
                    case ClaimTypes.Dental:
                        cmbProvType.Items.Add("82 - Rendering Provider");
                        cmbProvType.Items.Add("DD - Assistant Surgeon");
                        break;
                }
            }

            LoadlstViewProv();
        }

        public void SetVersionChanges()
        {
            SetVersionChangesInControls();
        }

        /// <summary>
        /// Delegates the NPI check each time the qualifier changes.
        /// </summary>
        private void CmbIDQualifier_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbIDQualifier, txtID);
        }

        /// <summary>
        /// Passes the database and its auto-ID and auto-name settings to the provider autocomplete.
        /// </summary>
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        public void ActionsBeforeCloseMainForm()
        {
        }

        /// <summary>
        /// Called by the autocomplete when a provider is picked, loading it by ID and last name. No
        /// match leaves the form unchanged. The current type is stamped into the loaded record
        /// before ClearProviderControls resets the type combo, so LoadName can select the type
        /// again. _selectindexProv is kept, so an edit in progress saves over the same position.
        /// </summary>
        private void FindProvider()
        {
            _providerArr = _sqlProviderHelper.Provider.LoadEntitySL(txtID.Text, txtLastName.Text);
            if (_providerArr is null)
                return;
            _providerArr.Value(1, 1).StringValue = StringFunc.GetCode(cmbProvType);
            ClearProviderControls();
            LoadProviderFromTempArr();
        }

        /// <summary>
        /// Shared TextChanged handler for the name, address, ID, specialty and contact inputs. The
        /// secondary-ID inputs and the type combo are not wired to it.
        /// </summary>
        private void Control_TextChanged(System.Object sender, System.EventArgs e)
        {
            _isDirty = true;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private TabControl tabCntrlProv;
        private TabPage tabCntrlProv_Name;
        private GroupBox grpLineLevelProviders;
        private TextBox txtSuffix;
        private TextBox txtMiddle;
        private TextBox txtCity;
        private TextBox txtZip;
        private TextBox txtAdd2;
        private TextBox txtAdd1;
        private TextBox txtID;
        private ComboBox cmbIDQualifier;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private ComboBox cmbState;
        private ComboBox cmbProvType;
        private Label lblSuffix;
        private Label lblMiddle;
        private Label lblState;
        private Label lblZip;
        private Label lblCity;
        private Label lblAdd2;
        private Label lblAdd1;
        private Label lblID;
        private Label lblIDQualifier;
        private Label lblFirst;
        private Label lblLastName;
        private Label lblProvType;
        private TabPage tabCntrlProv_REF;
        private GroupBox grpBillingProvidersAdditionalIdentifiers;
        private TextBox txtRefID;
        private ComboBox cmbRefIDType;
        private Button btnRefSave;
        private Button btnRefDelete;
        private ListView lstREF;
        private ColumnHeader lstREF_IdQual;
        private ColumnHeader lstREF_ID;
        private Label lblSecID;
        private Label lblRefIDType;
        private TabPage tabCntrlProv_Contact;
        private GroupBox grpContact;
        private TextBox txtEmail;
        private TextBox txtContact;
        private TextBox txtExt;
        private Label lblMakFax;
        private Label lblEmail;
        private Label lblContact;
        private Label lblMakPhone;
        private Label lblExt;
        private Button cmdSaveTab3;
        private Button cmdClearTab3;
        private GroupBox grpSpecialty;
        private TextBox txtSpecialtyDesc;
        private Button cmdSpecialtyLookup;
        private TextBox txtSpecialty;
        private Label lblSpecialty;
        private Button btnProviderDelete;
        private Button btnProviderAdd;
        private Button _cmdHelp_4;
        private ListView lstProv;
        private ColumnHeader _lstProv_ColumnHeader_1;
        private ColumnHeader _lstProv_ColumnHeader_2;
        private ColumnHeader _lstProv_ColumnHeader_3;
        private ColumnHeader _lstProv_ColumnHeader_4;
        private TextBox txtSubdivision;
        private Label lblSubdivision;
        private TextBox txtCountry;
        private Label lblCountry;
        private MaskedTextBox txtFax;
        private MaskedTextBox txtPhone;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs (name and address, other IDs, specialty and contact), the provider
        /// list and its buttons, and wires their events. Tab index 2, the contact tab, is the one
        /// ClearProviderControls disables. The phone and fax masks exclude literals, which is what
        /// makes the 10-digit check in ValidatePER work.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCntrlProv = new TabControl();
            this.tabCntrlProv_Name = new TabPage();
            this.grpLineLevelProviders = new GroupBox();
            this.txtSubdivision = new TextBox();
            this.lblSubdivision = new Label();
            this.txtCountry = new TextBox();
            this.lblCountry = new Label();
            this.txtSuffix = new TextBox();
            this.txtMiddle = new TextBox();
            this.txtCity = new TextBox();
            this.txtZip = new TextBox();
            this.txtAdd2 = new TextBox();
            this.txtAdd1 = new TextBox();
            this.txtID = new TextBox();
            this.cmbIDQualifier = new ComboBox();
            this.txtFirstName = new TextBox();
            this.txtLastName = new TextBox();
            this.cmbState = new ComboBox();
            this.cmbProvType = new ComboBox();
            this.lblSuffix = new Label();
            this.lblMiddle = new Label();
            this.lblState = new Label();
            this.lblZip = new Label();
            this.lblCity = new Label();
            this.lblAdd2 = new Label();
            this.lblAdd1 = new Label();
            this.lblID = new Label();
            this.lblIDQualifier = new Label();
            this.lblFirst = new Label();
            this.lblLastName = new Label();
            this.lblProvType = new Label();
            this.tabCntrlProv_REF = new TabPage();
            this.grpBillingProvidersAdditionalIdentifiers = new GroupBox();
            this.txtRefID = new TextBox();
            this.cmbRefIDType = new ComboBox();
            this.btnRefSave = new Button();
            this.btnRefDelete = new Button();
            this.lstREF = new ListView();
            this.lstREF_IdQual = new ColumnHeader();
            this.lstREF_ID = new ColumnHeader();
            this.lblSecID = new Label();
            this.lblRefIDType = new Label();
            this.tabCntrlProv_Contact = new TabPage();
            this.grpContact = new GroupBox();
            this.txtFax = new MaskedTextBox();
            this.txtPhone = new MaskedTextBox();
            this.txtEmail = new TextBox();
            this.txtContact = new TextBox();
            this.txtExt = new TextBox();
            this.lblMakFax = new Label();
            this.lblEmail = new Label();
            this.lblContact = new Label();
            this.lblMakPhone = new Label();
            this.lblExt = new Label();
            this.cmdSaveTab3 = new Button();
            this.cmdClearTab3 = new Button();
            this.grpSpecialty = new GroupBox();
            this.txtSpecialtyDesc = new TextBox();
            this.cmdSpecialtyLookup = new Button();
            this.txtSpecialty = new TextBox();
            this.lblSpecialty = new Label();
            this.btnProviderDelete = new Button();
            this.btnProviderAdd = new Button();
            this._cmdHelp_4 = new Button();
            this.lstProv = new ListView();
            this._lstProv_ColumnHeader_1 = new ColumnHeader();
            this._lstProv_ColumnHeader_2 = new ColumnHeader();
            this._lstProv_ColumnHeader_3 = new ColumnHeader();
            this._lstProv_ColumnHeader_4 = new ColumnHeader();
            this.tabCntrlProv.SuspendLayout();
            this.tabCntrlProv_Name.SuspendLayout();
            this.grpLineLevelProviders.SuspendLayout();
            this.tabCntrlProv_REF.SuspendLayout();
            this.grpBillingProvidersAdditionalIdentifiers.SuspendLayout();
            this.tabCntrlProv_Contact.SuspendLayout();
            this.grpContact.SuspendLayout();
            this.grpSpecialty.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCntrlProv
            // 
            this.tabCntrlProv.Controls.Add(this.tabCntrlProv_Name);
            this.tabCntrlProv.Controls.Add(this.tabCntrlProv_REF);
            this.tabCntrlProv.Controls.Add(this.tabCntrlProv_Contact);
            this.tabCntrlProv.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabCntrlProv.ForeColor = Color.Green;
            this.tabCntrlProv.ItemSize = new Size(258, 18);
            this.tabCntrlProv.Location = new Point(0, 0);
            this.tabCntrlProv.Multiline = true;
            this.tabCntrlProv.Name = "tabCntrlProv";
            this.tabCntrlProv.SelectedIndex = 0;
            this.tabCntrlProv.Size = new Size(821, 213);
            this.tabCntrlProv.SizeMode = TabSizeMode.Fixed;
            this.tabCntrlProv.TabIndex = 0;
            // 
            // tabCntrlProv_Name
            // 
            this.tabCntrlProv_Name.Controls.Add(this.grpLineLevelProviders);
            this.tabCntrlProv_Name.Location = new Point(4, 22);
            this.tabCntrlProv_Name.Name = "tabCntrlProv_Name";
            this.tabCntrlProv_Name.Size = new Size(813, 187);
            this.tabCntrlProv_Name.TabIndex = 0;
            this.tabCntrlProv_Name.Text = "Name and Address";
            // 
            // grpLineLevelProviders
            // 
            this.grpLineLevelProviders.BackColor = SystemColors.Control;
            this.grpLineLevelProviders.Controls.Add(this.txtSubdivision);
            this.grpLineLevelProviders.Controls.Add(this.lblSubdivision);
            this.grpLineLevelProviders.Controls.Add(this.txtCountry);
            this.grpLineLevelProviders.Controls.Add(this.lblCountry);
            this.grpLineLevelProviders.Controls.Add(this.txtSuffix);
            this.grpLineLevelProviders.Controls.Add(this.txtMiddle);
            this.grpLineLevelProviders.Controls.Add(this.txtCity);
            this.grpLineLevelProviders.Controls.Add(this.txtZip);
            this.grpLineLevelProviders.Controls.Add(this.txtAdd2);
            this.grpLineLevelProviders.Controls.Add(this.txtAdd1);
            this.grpLineLevelProviders.Controls.Add(this.txtID);
            this.grpLineLevelProviders.Controls.Add(this.cmbIDQualifier);
            this.grpLineLevelProviders.Controls.Add(this.txtFirstName);
            this.grpLineLevelProviders.Controls.Add(this.txtLastName);
            this.grpLineLevelProviders.Controls.Add(this.cmbState);
            this.grpLineLevelProviders.Controls.Add(this.cmbProvType);
            this.grpLineLevelProviders.Controls.Add(this.lblSuffix);
            this.grpLineLevelProviders.Controls.Add(this.lblMiddle);
            this.grpLineLevelProviders.Controls.Add(this.lblState);
            this.grpLineLevelProviders.Controls.Add(this.lblZip);
            this.grpLineLevelProviders.Controls.Add(this.lblCity);
            this.grpLineLevelProviders.Controls.Add(this.lblAdd2);
            this.grpLineLevelProviders.Controls.Add(this.lblAdd1);
            this.grpLineLevelProviders.Controls.Add(this.lblID);
            this.grpLineLevelProviders.Controls.Add(this.lblIDQualifier);
            this.grpLineLevelProviders.Controls.Add(this.lblFirst);
            this.grpLineLevelProviders.Controls.Add(this.lblLastName);
            this.grpLineLevelProviders.Controls.Add(this.lblProvType);
            this.grpLineLevelProviders.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpLineLevelProviders.ForeColor = SystemColors.ControlText;
            this.grpLineLevelProviders.Location = new Point(5, 4);
            this.grpLineLevelProviders.Name = "grpLineLevelProviders";
            this.grpLineLevelProviders.RightToLeft = RightToLeft.No;
            this.grpLineLevelProviders.Size = new Size(802, 176);
            this.grpLineLevelProviders.TabIndex = 0;
            this.grpLineLevelProviders.TabStop = false;
            this.grpLineLevelProviders.Text = "Line Level Providers";
            // 
            // txtSubdivision
            // 
            this.txtSubdivision.AcceptsReturn = true;
            this.txtSubdivision.BackColor = SystemColors.Window;
            this.txtSubdivision.CharacterCasing = CharacterCasing.Upper;
            this.txtSubdivision.Cursor = Cursors.IBeam;
            this.txtSubdivision.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSubdivision.ForeColor = SystemColors.WindowText;
            this.txtSubdivision.Location = new Point(694, 144);
            this.txtSubdivision.MaxLength = 3;
            this.txtSubdivision.Name = "txtSubdivision";
            this.txtSubdivision.RightToLeft = RightToLeft.No;
            this.txtSubdivision.Size = new Size(78, 22);
            this.txtSubdivision.TabIndex = 31;
            this.txtSubdivision.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // lblSubdivision
            // 
            this.lblSubdivision.AutoSize = true;
            this.lblSubdivision.BackColor = SystemColors.Control;
            this.lblSubdivision.Cursor = Cursors.Default;
            this.lblSubdivision.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSubdivision.ForeColor = SystemColors.ControlText;
            this.lblSubdivision.Location = new Point(691, 129);
            this.lblSubdivision.Name = "lblSubdivision";
            this.lblSubdivision.RightToLeft = RightToLeft.No;
            this.lblSubdivision.Size = new Size(81, 16);
            this.lblSubdivision.TabIndex = 30;
            this.lblSubdivision.Text = "Subdivision:";
            this.lblSubdivision.TextAlign = ContentAlignment.TopRight;
            // 
            // txtCountry
            // 
            this.txtCountry.AcceptsReturn = true;
            this.txtCountry.BackColor = SystemColors.Window;
            this.txtCountry.CharacterCasing = CharacterCasing.Upper;
            this.txtCountry.Cursor = Cursors.IBeam;
            this.txtCountry.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtCountry.ForeColor = SystemColors.WindowText;
            this.txtCountry.Location = new Point(616, 144);
            this.txtCountry.MaxLength = 3;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.RightToLeft = RightToLeft.No;
            this.txtCountry.Size = new Size(64, 22);
            this.txtCountry.TabIndex = 29;
            this.txtCountry.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.BackColor = SystemColors.Control;
            this.lblCountry.Cursor = Cursors.Default;
            this.lblCountry.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCountry.ForeColor = SystemColors.ControlText;
            this.lblCountry.Location = new Point(613, 129);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.RightToLeft = RightToLeft.No;
            this.lblCountry.Size = new Size(56, 16);
            this.lblCountry.TabIndex = 28;
            this.lblCountry.Text = "Country:";
            this.lblCountry.TextAlign = ContentAlignment.TopRight;
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = SystemColors.Window;
            this.txtSuffix.CharacterCasing = CharacterCasing.Upper;
            this.txtSuffix.Cursor = Cursors.IBeam;
            this.txtSuffix.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = SystemColors.WindowText;
            this.txtSuffix.Location = new Point(693, 48);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = RightToLeft.No;
            this.txtSuffix.Size = new Size(81, 22);
            this.txtSuffix.TabIndex = 9;
            this.txtSuffix.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = SystemColors.Window;
            this.txtMiddle.CharacterCasing = CharacterCasing.Upper;
            this.txtMiddle.Cursor = Cursors.IBeam;
            this.txtMiddle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = SystemColors.WindowText;
            this.txtMiddle.Location = new Point(567, 48);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = RightToLeft.No;
            this.txtMiddle.Size = new Size(113, 22);
            this.txtMiddle.TabIndex = 7;
            this.txtMiddle.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtCity
            // 
            this.txtCity.AcceptsReturn = true;
            this.txtCity.BackColor = Color.White;
            this.txtCity.CharacterCasing = CharacterCasing.Upper;
            this.txtCity.Cursor = Cursors.IBeam;
            this.txtCity.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtCity.ForeColor = SystemColors.WindowText;
            this.txtCity.Location = new Point(109, 144);
            this.txtCity.MaxLength = 35;
            this.txtCity.Name = "txtCity";
            this.txtCity.RightToLeft = RightToLeft.No;
            this.txtCity.Size = new Size(280, 22);
            this.txtCity.TabIndex = 19;
            this.txtCity.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtZip
            // 
            this.txtZip.AcceptsReturn = true;
            this.txtZip.BackColor = Color.White;
            this.txtZip.CharacterCasing = CharacterCasing.Upper;
            this.txtZip.Cursor = Cursors.IBeam;
            this.txtZip.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtZip.ForeColor = SystemColors.WindowText;
            this.txtZip.Location = new Point(485, 144);
            this.txtZip.MaxLength = 13;
            this.txtZip.Name = "txtZip";
            this.txtZip.RightToLeft = RightToLeft.No;
            this.txtZip.Size = new Size(119, 22);
            this.txtZip.TabIndex = 23;
            this.txtZip.TextChanged += new EventHandler(this.Control_TextChanged);
            this.txtZip.KeyPress += new KeyPressEventHandler(this.TxtZip_KeyPress);
            // 
            // txtAdd2
            // 
            this.txtAdd2.AcceptsReturn = true;
            this.txtAdd2.BackColor = SystemColors.Window;
            this.txtAdd2.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd2.Cursor = Cursors.IBeam;
            this.txtAdd2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd2.ForeColor = SystemColors.WindowText;
            this.txtAdd2.Location = new Point(485, 102);
            this.txtAdd2.MaxLength = 55;
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.RightToLeft = RightToLeft.No;
            this.txtAdd2.Size = new Size(289, 22);
            this.txtAdd2.TabIndex = 17;
            this.txtAdd2.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtAdd1
            // 
            this.txtAdd1.AcceptsReturn = true;
            this.txtAdd1.BackColor = Color.White;
            this.txtAdd1.CharacterCasing = CharacterCasing.Upper;
            this.txtAdd1.Cursor = Cursors.IBeam;
            this.txtAdd1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd1.ForeColor = SystemColors.WindowText;
            this.txtAdd1.Location = new Point(109, 102);
            this.txtAdd1.MaxLength = 55;
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.RightToLeft = RightToLeft.No;
            this.txtAdd1.Size = new Size(289, 22);
            this.txtAdd1.TabIndex = 15;
            this.txtAdd1.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtID
            // 
            this.txtID.AcceptsReturn = true;
            this.txtID.BackColor = Color.White;
            this.txtID.CharacterCasing = CharacterCasing.Upper;
            this.txtID.Cursor = Cursors.IBeam;
            this.txtID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtID.ForeColor = SystemColors.WindowText;
            this.txtID.Location = new Point(109, 75);
            this.txtID.MaxLength = 0;
            this.txtID.Name = "txtID";
            this.txtID.RightToLeft = RightToLeft.No;
            this.txtID.Size = new Size(225, 22);
            this.txtID.TabIndex = 11;
            this.txtID.TextChanged += new EventHandler(this.Control_TextChanged);
            this.txtID.Validated += new EventHandler(this.TxtID_Validated);
            // 
            // cmbIDQualifier
            // 
            this.cmbIDQualifier.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbIDQualifier.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbIDQualifier.BackColor = Color.White;
            this.cmbIDQualifier.Cursor = Cursors.Default;
            this.cmbIDQualifier.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQualifier.ForeColor = SystemColors.WindowText;
            this.cmbIDQualifier.Location = new Point(437, 73);
            this.cmbIDQualifier.Name = "cmbIDQualifier";
            this.cmbIDQualifier.RightToLeft = RightToLeft.No;
            this.cmbIDQualifier.Size = new Size(337, 24);
            this.cmbIDQualifier.TabIndex = 13;
            this.cmbIDQualifier.Tag = "ID Qualifier";
            this.cmbIDQualifier.SelectedIndexChanged += new EventHandler(this.CmbIDQualifier_SelectedIndexChanged);
            this.cmbIDQualifier.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = SystemColors.Window;
            this.txtFirstName.CharacterCasing = CharacterCasing.Upper;
            this.txtFirstName.Cursor = Cursors.IBeam;
            this.txtFirstName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = SystemColors.WindowText;
            this.txtFirstName.Location = new Point(357, 48);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = RightToLeft.No;
            this.txtFirstName.Size = new Size(193, 22);
            this.txtFirstName.TabIndex = 5;
            this.txtFirstName.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = Color.White;
            this.txtLastName.CharacterCasing = CharacterCasing.Upper;
            this.txtLastName.Cursor = Cursors.IBeam;
            this.txtLastName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = SystemColors.WindowText;
            this.txtLastName.Location = new Point(109, 48);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = RightToLeft.No;
            this.txtLastName.Size = new Size(225, 22);
            this.txtLastName.TabIndex = 3;
            this.txtLastName.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbState.BackColor = Color.White;
            this.cmbState.Cursor = Cursors.Default;
            this.cmbState.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbState.ForeColor = SystemColors.WindowText;
            this.cmbState.Location = new Point(395, 144);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = RightToLeft.No;
            this.cmbState.Size = new Size(81, 24);
            this.cmbState.TabIndex = 21;
            this.cmbState.Tag = "State";
            this.cmbState.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // cmbProvType
            // 
            this.cmbProvType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbProvType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbProvType.BackColor = Color.LightCyan;
            this.cmbProvType.Cursor = Cursors.Default;
            this.cmbProvType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbProvType.ForeColor = SystemColors.WindowText;
            this.cmbProvType.Location = new Point(109, 16);
            this.cmbProvType.Name = "cmbProvType";
            this.cmbProvType.RightToLeft = RightToLeft.No;
            this.cmbProvType.Size = new Size(225, 24);
            this.cmbProvType.TabIndex = 1;
            this.cmbProvType.SelectedIndexChanged += new EventHandler(this.CmbProvType_SelectedIndexChanged);
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = SystemColors.Control;
            this.lblSuffix.Cursor = Cursors.Default;
            this.lblSuffix.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = SystemColors.ControlText;
            this.lblSuffix.Location = new Point(691, 32);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = RightToLeft.No;
            this.lblSuffix.Size = new Size(42, 16);
            this.lblSuffix.TabIndex = 8;
            this.lblSuffix.Text = "Suffix:";
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.BackColor = SystemColors.Control;
            this.lblMiddle.Cursor = Cursors.Default;
            this.lblMiddle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMiddle.ForeColor = SystemColors.ControlText;
            this.lblMiddle.Location = new Point(564, 31);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = RightToLeft.No;
            this.lblMiddle.Size = new Size(52, 16);
            this.lblMiddle.TabIndex = 6;
            this.lblMiddle.Text = "Middle:";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = SystemColors.Control;
            this.lblState.Cursor = Cursors.Default;
            this.lblState.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblState.ForeColor = SystemColors.ControlText;
            this.lblState.Location = new Point(392, 129);
            this.lblState.Name = "lblState";
            this.lblState.RightToLeft = RightToLeft.No;
            this.lblState.Size = new Size(42, 16);
            this.lblState.TabIndex = 20;
            this.lblState.Text = "State:";
            this.lblState.TextAlign = ContentAlignment.TopRight;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.BackColor = SystemColors.Control;
            this.lblZip.Cursor = Cursors.Default;
            this.lblZip.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblZip.ForeColor = SystemColors.ControlText;
            this.lblZip.Location = new Point(483, 129);
            this.lblZip.Name = "lblZip";
            this.lblZip.RightToLeft = RightToLeft.No;
            this.lblZip.Size = new Size(30, 16);
            this.lblZip.TabIndex = 22;
            this.lblZip.Text = "Zip:";
            this.lblZip.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.BackColor = SystemColors.Control;
            this.lblCity.Cursor = Cursors.Default;
            this.lblCity.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblCity.ForeColor = SystemColors.ControlText;
            this.lblCity.Location = new Point(76, 147);
            this.lblCity.Name = "lblCity";
            this.lblCity.RightToLeft = RightToLeft.No;
            this.lblCity.Size = new Size(33, 16);
            this.lblCity.TabIndex = 18;
            this.lblCity.Text = "City:";
            this.lblCity.TextAlign = ContentAlignment.TopRight;
            // 
            // lblAdd2
            // 
            this.lblAdd2.AutoSize = true;
            this.lblAdd2.BackColor = SystemColors.Control;
            this.lblAdd2.Cursor = Cursors.Default;
            this.lblAdd2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblAdd2.ForeColor = SystemColors.ControlText;
            this.lblAdd2.Location = new Point(418, 105);
            this.lblAdd2.Name = "lblAdd2";
            this.lblAdd2.RightToLeft = RightToLeft.No;
            this.lblAdd2.Size = new Size(69, 16);
            this.lblAdd2.TabIndex = 16;
            this.lblAdd2.Text = "Address2:";
            // 
            // lblAdd1
            // 
            this.lblAdd1.AutoSize = true;
            this.lblAdd1.BackColor = SystemColors.Control;
            this.lblAdd1.Cursor = Cursors.Default;
            this.lblAdd1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblAdd1.ForeColor = SystemColors.ControlText;
            this.lblAdd1.Location = new Point(37, 105);
            this.lblAdd1.Name = "lblAdd1";
            this.lblAdd1.RightToLeft = RightToLeft.No;
            this.lblAdd1.Size = new Size(72, 16);
            this.lblAdd1.TabIndex = 14;
            this.lblAdd1.Text = "Address 1:";
            this.lblAdd1.TextAlign = ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.BackColor = SystemColors.Control;
            this.lblID.Cursor = Cursors.Default;
            this.lblID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = SystemColors.ControlText;
            this.lblID.Location = new Point(69, 77);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = RightToLeft.No;
            this.lblID.Size = new Size(39, 20);
            this.lblID.TabIndex = 10;
            this.lblID.Text = "ID:";
            this.lblID.TextAlign = ContentAlignment.TopRight;
            // 
            // lblIDQualifier
            // 
            this.lblIDQualifier.AutoSize = true;
            this.lblIDQualifier.BackColor = SystemColors.Control;
            this.lblIDQualifier.Cursor = Cursors.Default;
            this.lblIDQualifier.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQualifier.ForeColor = SystemColors.ControlText;
            this.lblIDQualifier.Location = new Point(355, 76);
            this.lblIDQualifier.Name = "lblIDQualifier";
            this.lblIDQualifier.RightToLeft = RightToLeft.No;
            this.lblIDQualifier.Size = new Size(76, 16);
            this.lblIDQualifier.TabIndex = 12;
            this.lblIDQualifier.Text = "ID Qualifier:";
            this.lblIDQualifier.TextAlign = ContentAlignment.TopRight;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = SystemColors.Control;
            this.lblFirst.Cursor = Cursors.Default;
            this.lblFirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblFirst.ForeColor = SystemColors.ControlText;
            this.lblFirst.Location = new Point(355, 31);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.RightToLeft = RightToLeft.No;
            this.lblFirst.Size = new Size(76, 16);
            this.lblFirst.TabIndex = 4;
            this.lblFirst.Text = "First Name:";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.BackColor = SystemColors.Control;
            this.lblLastName.Cursor = Cursors.Default;
            this.lblLastName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblLastName.ForeColor = SystemColors.ControlText;
            this.lblLastName.Location = new Point(33, 51);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.RightToLeft = RightToLeft.No;
            this.lblLastName.Size = new Size(76, 16);
            this.lblLastName.TabIndex = 2;
            this.lblLastName.Text = "Last Name:";
            this.lblLastName.TextAlign = ContentAlignment.TopRight;
            // 
            // lblProvType
            // 
            this.lblProvType.AutoSize = true;
            this.lblProvType.BackColor = SystemColors.Control;
            this.lblProvType.Cursor = Cursors.Default;
            this.lblProvType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblProvType.ForeColor = SystemColors.ControlText;
            this.lblProvType.Location = new Point(66, 19);
            this.lblProvType.Name = "lblProvType";
            this.lblProvType.RightToLeft = RightToLeft.No;
            this.lblProvType.Size = new Size(43, 16);
            this.lblProvType.TabIndex = 0;
            this.lblProvType.Text = "Type:";
            this.lblProvType.TextAlign = ContentAlignment.TopCenter;
            // 
            // tabCntrlProv_REF
            // 
            this.tabCntrlProv_REF.Controls.Add(this.grpBillingProvidersAdditionalIdentifiers);
            this.tabCntrlProv_REF.Location = new Point(4, 22);
            this.tabCntrlProv_REF.Name = "tabCntrlProv_REF";
            this.tabCntrlProv_REF.Size = new Size(813, 187);
            this.tabCntrlProv_REF.TabIndex = 1;
            this.tabCntrlProv_REF.Text = "Other ID's";
            // 
            // grpBillingProvidersAdditionalIdentifiers
            // 
            this.grpBillingProvidersAdditionalIdentifiers.BackColor = SystemColors.Control;
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.txtRefID);
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.cmbRefIDType);
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.btnRefSave);
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.btnRefDelete);
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.lstREF);
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.lblSecID);
            this.grpBillingProvidersAdditionalIdentifiers.Controls.Add(this.lblRefIDType);
            this.grpBillingProvidersAdditionalIdentifiers.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpBillingProvidersAdditionalIdentifiers.ForeColor = SystemColors.ControlText;
            this.grpBillingProvidersAdditionalIdentifiers.Location = new Point(8, 4);
            this.grpBillingProvidersAdditionalIdentifiers.Name = "grpBillingProvidersAdditionalIdentifiers";
            this.grpBillingProvidersAdditionalIdentifiers.RightToLeft = RightToLeft.No;
            this.grpBillingProvidersAdditionalIdentifiers.Size = new Size(796, 177);
            this.grpBillingProvidersAdditionalIdentifiers.TabIndex = 0;
            this.grpBillingProvidersAdditionalIdentifiers.TabStop = false;
            this.grpBillingProvidersAdditionalIdentifiers.Text = "Billing Provider's Additional Identifiers";
            // 
            // txtRefID
            // 
            this.txtRefID.AcceptsReturn = true;
            this.txtRefID.BackColor = SystemColors.Window;
            this.txtRefID.CharacterCasing = CharacterCasing.Upper;
            this.txtRefID.Cursor = Cursors.IBeam;
            this.txtRefID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtRefID.ForeColor = SystemColors.WindowText;
            this.txtRefID.Location = new Point(422, 86);
            this.txtRefID.MaxLength = 0;
            this.txtRefID.Name = "txtRefID";
            this.txtRefID.RightToLeft = RightToLeft.No;
            this.txtRefID.Size = new Size(297, 22);
            this.txtRefID.TabIndex = 4;
            // 
            // cmbRefIDType
            // 
            this.cmbRefIDType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbRefIDType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbRefIDType.BackColor = SystemColors.Window;
            this.cmbRefIDType.Cursor = Cursors.Default;
            this.cmbRefIDType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbRefIDType.ForeColor = SystemColors.WindowText;
            this.cmbRefIDType.Location = new Point(423, 40);
            this.cmbRefIDType.Name = "cmbRefIDType";
            this.cmbRefIDType.RightToLeft = RightToLeft.No;
            this.cmbRefIDType.Size = new Size(297, 24);
            this.cmbRefIDType.TabIndex = 2;
            // 
            // btnRefSave
            // 
            this.btnRefSave.BackColor = SystemColors.Control;
            this.btnRefSave.Cursor = Cursors.Default;
            this.btnRefSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnRefSave.ForeColor = SystemColors.ControlText;
            this.btnRefSave.Location = new Point(725, 29);
            this.btnRefSave.Name = "btnRefSave";
            this.btnRefSave.RightToLeft = RightToLeft.No;
            this.btnRefSave.Size = new Size(65, 41);
            this.btnRefSave.TabIndex = 5;
            this.btnRefSave.Text = "Add";
            this.btnRefSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefSave.UseVisualStyleBackColor = false;
            this.btnRefSave.Click += new EventHandler(this.BtnRefSave_Click);
            // 
            // btnRefDelete
            // 
            this.btnRefDelete.BackColor = SystemColors.Control;
            this.btnRefDelete.Cursor = Cursors.Default;
            this.btnRefDelete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnRefDelete.ForeColor = SystemColors.ControlText;
            this.btnRefDelete.Location = new Point(725, 77);
            this.btnRefDelete.Name = "btnRefDelete";
            this.btnRefDelete.RightToLeft = RightToLeft.No;
            this.btnRefDelete.Size = new Size(65, 41);
            this.btnRefDelete.TabIndex = 6;
            this.btnRefDelete.Text = "Delete";
            this.btnRefDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnRefDelete.UseVisualStyleBackColor = false;
            this.btnRefDelete.Click += new EventHandler(this.BtnRefDelete_Click);
            // 
            // lstREF
            // 
            this.lstREF.BackColor = SystemColors.Window;
            this.lstREF.Columns.AddRange(new ColumnHeader[] {
            this.lstREF_IdQual,
            this.lstREF_ID});
            this.lstREF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lstREF.ForeColor = SystemColors.WindowText;
            this.lstREF.FullRowSelect = true;
            this.lstREF.GridLines = true;
            this.lstREF.HideSelection = false;
            this.lstREF.Location = new Point(8, 16);
            this.lstREF.Name = "lstREF";
            this.lstREF.Size = new Size(408, 145);
            this.lstREF.TabIndex = 0;
            this.lstREF.UseCompatibleStateImageBehavior = false;
            this.lstREF.View = View.Details;
            this.lstREF.DoubleClick += new EventHandler(this.LstREF_DoubleClick);
            // 
            // lstREF_IdQual
            // 
            this.lstREF_IdQual.Text = "Secondary ID Qualifier";
            this.lstREF_IdQual.Width = 239;
            // 
            // lstREF_ID
            // 
            this.lstREF_ID.Text = "ID Code";
            this.lstREF_ID.Width = 158;
            // 
            // lblSecID
            // 
            this.lblSecID.AutoSize = true;
            this.lblSecID.BackColor = SystemColors.Control;
            this.lblSecID.Cursor = Cursors.Default;
            this.lblSecID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSecID.ForeColor = SystemColors.ControlText;
            this.lblSecID.Location = new Point(422, 67);
            this.lblSecID.Name = "lblSecID";
            this.lblSecID.RightToLeft = RightToLeft.No;
            this.lblSecID.Size = new Size(60, 16);
            this.lblSecID.TabIndex = 3;
            this.lblSecID.Text = "ID Code:";
            this.lblSecID.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRefIDType
            // 
            this.lblRefIDType.AutoSize = true;
            this.lblRefIDType.BackColor = SystemColors.Control;
            this.lblRefIDType.Cursor = Cursors.Default;
            this.lblRefIDType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblRefIDType.ForeColor = SystemColors.ControlText;
            this.lblRefIDType.Location = new Point(423, 23);
            this.lblRefIDType.Name = "lblRefIDType";
            this.lblRefIDType.RightToLeft = RightToLeft.No;
            this.lblRefIDType.Size = new Size(59, 16);
            this.lblRefIDType.TabIndex = 1;
            this.lblRefIDType.Text = "ID Type:";
            this.lblRefIDType.TextAlign = ContentAlignment.TopRight;
            // 
            // tabCntrlProv_Contact
            // 
            this.tabCntrlProv_Contact.Controls.Add(this.grpContact);
            this.tabCntrlProv_Contact.Controls.Add(this.cmdSaveTab3);
            this.tabCntrlProv_Contact.Controls.Add(this.cmdClearTab3);
            this.tabCntrlProv_Contact.Controls.Add(this.grpSpecialty);
            this.tabCntrlProv_Contact.Location = new Point(4, 22);
            this.tabCntrlProv_Contact.Name = "tabCntrlProv_Contact";
            this.tabCntrlProv_Contact.Size = new Size(813, 187);
            this.tabCntrlProv_Contact.TabIndex = 2;
            this.tabCntrlProv_Contact.Text = "Specialty and Contact";
            // 
            // grpContact
            // 
            this.grpContact.BackColor = SystemColors.Control;
            this.grpContact.Controls.Add(this.txtFax);
            this.grpContact.Controls.Add(this.txtPhone);
            this.grpContact.Controls.Add(this.txtEmail);
            this.grpContact.Controls.Add(this.txtContact);
            this.grpContact.Controls.Add(this.txtExt);
            this.grpContact.Controls.Add(this.lblMakFax);
            this.grpContact.Controls.Add(this.lblEmail);
            this.grpContact.Controls.Add(this.lblContact);
            this.grpContact.Controls.Add(this.lblMakPhone);
            this.grpContact.Controls.Add(this.lblExt);
            this.grpContact.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpContact.ForeColor = SystemColors.ControlText;
            this.grpContact.Location = new Point(8, 87);
            this.grpContact.Name = "grpContact";
            this.grpContact.RightToLeft = RightToLeft.No;
            this.grpContact.Size = new Size(651, 89);
            this.grpContact.TabIndex = 1;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact Information";
            // 
            // txtFax
            // 
            this.txtFax.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.txtFax.Location = new Point(62, 53);
            this.txtFax.Mask = "(999) 000-0000";
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(141, 22);
            this.txtFax.TabIndex = 11;
            this.txtFax.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtFax.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.txtPhone.Location = new Point(419, 21);
            this.txtPhone.Mask = "(999) 000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(141, 22);
            this.txtPhone.TabIndex = 10;
            this.txtPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtPhone.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.AcceptsReturn = true;
            this.txtEmail.BackColor = SystemColors.Window;
            this.txtEmail.CharacterCasing = CharacterCasing.Upper;
            this.txtEmail.Cursor = Cursors.IBeam;
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtEmail.ForeColor = SystemColors.WindowText;
            this.txtEmail.Location = new Point(261, 53);
            this.txtEmail.MaxLength = 0;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.RightToLeft = RightToLeft.No;
            this.txtEmail.Size = new Size(384, 22);
            this.txtEmail.TabIndex = 9;
            this.txtEmail.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtContact
            // 
            this.txtContact.AcceptsReturn = true;
            this.txtContact.BackColor = Color.White;
            this.txtContact.CharacterCasing = CharacterCasing.Upper;
            this.txtContact.Cursor = Cursors.IBeam;
            this.txtContact.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtContact.ForeColor = SystemColors.WindowText;
            this.txtContact.Location = new Point(62, 21);
            this.txtContact.MaxLength = 0;
            this.txtContact.Name = "txtContact";
            this.txtContact.RightToLeft = RightToLeft.No;
            this.txtContact.Size = new Size(297, 22);
            this.txtContact.TabIndex = 1;
            this.txtContact.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtExt
            // 
            this.txtExt.AcceptsReturn = true;
            this.txtExt.BackColor = SystemColors.Window;
            this.txtExt.CharacterCasing = CharacterCasing.Upper;
            this.txtExt.Cursor = Cursors.IBeam;
            this.txtExt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtExt.ForeColor = SystemColors.WindowText;
            this.txtExt.Location = new Point(603, 21);
            this.txtExt.MaxLength = 0;
            this.txtExt.Name = "txtExt";
            this.txtExt.RightToLeft = RightToLeft.No;
            this.txtExt.Size = new Size(41, 22);
            this.txtExt.TabIndex = 5;
            this.txtExt.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // lblMakFax
            // 
            this.lblMakFax.AutoSize = true;
            this.lblMakFax.BackColor = SystemColors.Control;
            this.lblMakFax.Cursor = Cursors.Default;
            this.lblMakFax.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMakFax.ForeColor = SystemColors.ControlText;
            this.lblMakFax.Location = new Point(24, 56);
            this.lblMakFax.Name = "lblMakFax";
            this.lblMakFax.RightToLeft = RightToLeft.No;
            this.lblMakFax.Size = new Size(33, 16);
            this.lblMakFax.TabIndex = 6;
            this.lblMakFax.Text = "Fax:";
            this.lblMakFax.TextAlign = ContentAlignment.TopRight;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = SystemColors.Control;
            this.lblEmail.Cursor = Cursors.Default;
            this.lblEmail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblEmail.ForeColor = SystemColors.ControlText;
            this.lblEmail.Location = new Point(210, 56);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.RightToLeft = RightToLeft.No;
            this.lblEmail.Size = new Size(45, 16);
            this.lblEmail.TabIndex = 8;
            this.lblEmail.Text = "Email:";
            this.lblEmail.TextAlign = ContentAlignment.TopRight;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.BackColor = SystemColors.Control;
            this.lblContact.Cursor = Cursors.Default;
            this.lblContact.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblContact.ForeColor = SystemColors.ControlText;
            this.lblContact.Location = new Point(8, 24);
            this.lblContact.Name = "lblContact";
            this.lblContact.RightToLeft = RightToLeft.No;
            this.lblContact.Size = new Size(48, 16);
            this.lblContact.TabIndex = 0;
            this.lblContact.Text = "Name:";
            this.lblContact.TextAlign = ContentAlignment.TopRight;
            // 
            // lblMakPhone
            // 
            this.lblMakPhone.AutoSize = true;
            this.lblMakPhone.BackColor = SystemColors.Control;
            this.lblMakPhone.Cursor = Cursors.Default;
            this.lblMakPhone.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMakPhone.ForeColor = SystemColors.ControlText;
            this.lblMakPhone.Location = new Point(365, 24);
            this.lblMakPhone.Name = "lblMakPhone";
            this.lblMakPhone.RightToLeft = RightToLeft.No;
            this.lblMakPhone.Size = new Size(50, 16);
            this.lblMakPhone.TabIndex = 2;
            this.lblMakPhone.Text = "Phone:";
            this.lblMakPhone.TextAlign = ContentAlignment.TopRight;
            // 
            // lblExt
            // 
            this.lblExt.AutoSize = true;
            this.lblExt.BackColor = SystemColors.Control;
            this.lblExt.Cursor = Cursors.Default;
            this.lblExt.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblExt.ForeColor = SystemColors.ControlText;
            this.lblExt.Location = new Point(568, 24);
            this.lblExt.Name = "lblExt";
            this.lblExt.RightToLeft = RightToLeft.No;
            this.lblExt.Size = new Size(32, 16);
            this.lblExt.TabIndex = 4;
            this.lblExt.Text = "Ext.:";
            this.lblExt.TextAlign = ContentAlignment.TopRight;
            // 
            // cmdSaveTab3
            // 
            this.cmdSaveTab3.BackColor = SystemColors.Control;
            this.cmdSaveTab3.Cursor = Cursors.Default;
            this.cmdSaveTab3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmdSaveTab3.ForeColor = SystemColors.ControlText;
            this.cmdSaveTab3.Location = new Point(668, 135);
            this.cmdSaveTab3.Name = "cmdSaveTab3";
            this.cmdSaveTab3.RightToLeft = RightToLeft.No;
            this.cmdSaveTab3.Size = new Size(65, 41);
            this.cmdSaveTab3.TabIndex = 2;
            this.cmdSaveTab3.Text = "Save";
            this.cmdSaveTab3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cmdSaveTab3.UseVisualStyleBackColor = false;
            this.cmdSaveTab3.Click += new EventHandler(this.CmdSaveTab3_Click);
            // 
            // cmdClearTab3
            // 
            this.cmdClearTab3.BackColor = SystemColors.Control;
            this.cmdClearTab3.Cursor = Cursors.Default;
            this.cmdClearTab3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmdClearTab3.ForeColor = SystemColors.ControlText;
            this.cmdClearTab3.Location = new Point(739, 134);
            this.cmdClearTab3.Name = "cmdClearTab3";
            this.cmdClearTab3.RightToLeft = RightToLeft.No;
            this.cmdClearTab3.Size = new Size(65, 41);
            this.cmdClearTab3.TabIndex = 3;
            this.cmdClearTab3.Text = "Clear";
            this.cmdClearTab3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cmdClearTab3.UseVisualStyleBackColor = false;
            this.cmdClearTab3.Click += new EventHandler(this.CmdClearTab3_Click);
            // 
            // grpSpecialty
            // 
            this.grpSpecialty.BackColor = SystemColors.Control;
            this.grpSpecialty.Controls.Add(this.txtSpecialtyDesc);
            this.grpSpecialty.Controls.Add(this.cmdSpecialtyLookup);
            this.grpSpecialty.Controls.Add(this.txtSpecialty);
            this.grpSpecialty.Controls.Add(this.lblSpecialty);
            this.grpSpecialty.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpSpecialty.ForeColor = SystemColors.ControlText;
            this.grpSpecialty.Location = new Point(8, 4);
            this.grpSpecialty.Name = "grpSpecialty";
            this.grpSpecialty.RightToLeft = RightToLeft.No;
            this.grpSpecialty.Size = new Size(796, 81);
            this.grpSpecialty.TabIndex = 0;
            this.grpSpecialty.TabStop = false;
            this.grpSpecialty.Text = "Specialty";
            // 
            // txtSpecialtyDesc
            // 
            this.txtSpecialtyDesc.AcceptsReturn = true;
            this.txtSpecialtyDesc.BackColor = SystemColors.Window;
            this.txtSpecialtyDesc.CharacterCasing = CharacterCasing.Upper;
            this.txtSpecialtyDesc.Cursor = Cursors.IBeam;
            this.txtSpecialtyDesc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialtyDesc.ForeColor = SystemColors.WindowText;
            this.txtSpecialtyDesc.Location = new Point(283, 32);
            this.txtSpecialtyDesc.MaxLength = 0;
            this.txtSpecialtyDesc.Name = "txtSpecialtyDesc";
            this.txtSpecialtyDesc.ReadOnly = true;
            this.txtSpecialtyDesc.RightToLeft = RightToLeft.No;
            this.txtSpecialtyDesc.Size = new Size(507, 22);
            this.txtSpecialtyDesc.TabIndex = 3;
            this.txtSpecialtyDesc.Visible = false;
            // 
            // cmdSpecialtyLookup
            // 
            this.cmdSpecialtyLookup.BackColor = SystemColors.Control;
            this.cmdSpecialtyLookup.CausesValidation = false;
            this.cmdSpecialtyLookup.Cursor = Cursors.Default;
            this.cmdSpecialtyLookup.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmdSpecialtyLookup.ForeColor = SystemColors.ControlText;
            this.cmdSpecialtyLookup.Location = new Point(249, 30);
            this.cmdSpecialtyLookup.Name = "cmdSpecialtyLookup";
            this.cmdSpecialtyLookup.RightToLeft = RightToLeft.No;
            this.cmdSpecialtyLookup.Size = new Size(33, 25);
            this.cmdSpecialtyLookup.TabIndex = 2;
            this.cmdSpecialtyLookup.Text = "...";
            this.cmdSpecialtyLookup.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cmdSpecialtyLookup.UseVisualStyleBackColor = false;
            this.cmdSpecialtyLookup.Click += new EventHandler(this.CmdSpecialtyLookup_Click);
            // 
            // txtSpecialty
            // 
            this.txtSpecialty.AcceptsReturn = true;
            this.txtSpecialty.BackColor = SystemColors.Window;
            this.txtSpecialty.CharacterCasing = CharacterCasing.Upper;
            this.txtSpecialty.Cursor = Cursors.IBeam;
            this.txtSpecialty.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialty.ForeColor = SystemColors.WindowText;
            this.txtSpecialty.Location = new Point(136, 32);
            this.txtSpecialty.MaxLength = 0;
            this.txtSpecialty.Name = "txtSpecialty";
            this.txtSpecialty.RightToLeft = RightToLeft.No;
            this.txtSpecialty.Size = new Size(113, 22);
            this.txtSpecialty.TabIndex = 1;
            this.txtSpecialty.Tag = "txtSpecialty";
            this.txtSpecialty.TextChanged += new EventHandler(this.Control_TextChanged);
            this.txtSpecialty.Validated += new EventHandler(this.TxtSpecialty_Validated);
            // 
            // lblSpecialty
            // 
            this.lblSpecialty.AutoSize = true;
            this.lblSpecialty.BackColor = SystemColors.Control;
            this.lblSpecialty.Cursor = Cursors.Default;
            this.lblSpecialty.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSpecialty.ForeColor = SystemColors.ControlText;
            this.lblSpecialty.Location = new Point(9, 35);
            this.lblSpecialty.Name = "lblSpecialty";
            this.lblSpecialty.RightToLeft = RightToLeft.No;
            this.lblSpecialty.Size = new Size(121, 16);
            this.lblSpecialty.TabIndex = 0;
            this.lblSpecialty.Text = "Provider Specialty:";
            this.lblSpecialty.TextAlign = ContentAlignment.TopRight;
            // 
            // btnProviderDelete
            // 
            this.btnProviderDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnProviderDelete.BackColor = SystemColors.Control;
            this.btnProviderDelete.Cursor = Cursors.Default;
            this.btnProviderDelete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnProviderDelete.ForeColor = SystemColors.ControlText;
            this.btnProviderDelete.Location = new Point(753, 219);
            this.btnProviderDelete.Name = "btnProviderDelete";
            this.btnProviderDelete.RightToLeft = RightToLeft.No;
            this.btnProviderDelete.Size = new Size(65, 41);
            this.btnProviderDelete.TabIndex = 3;
            this.btnProviderDelete.Text = "Delete";
            this.btnProviderDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnProviderDelete.UseVisualStyleBackColor = false;
            this.btnProviderDelete.Click += new EventHandler(this.BtnProviderDelete_Click);
            // 
            // btnProviderAdd
            // 
            this.btnProviderAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnProviderAdd.BackColor = SystemColors.Control;
            this.btnProviderAdd.Cursor = Cursors.Default;
            this.btnProviderAdd.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnProviderAdd.ForeColor = SystemColors.ControlText;
            this.btnProviderAdd.Location = new Point(682, 219);
            this.btnProviderAdd.Name = "btnProviderAdd";
            this.btnProviderAdd.RightToLeft = RightToLeft.No;
            this.btnProviderAdd.Size = new Size(65, 41);
            this.btnProviderAdd.TabIndex = 2;
            this.btnProviderAdd.Text = "Add";
            this.btnProviderAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnProviderAdd.UseVisualStyleBackColor = false;
            this.btnProviderAdd.Click += new EventHandler(this.BtnProviderAdd_Click);
            // 
            // _cmdHelp_4
            // 
            this._cmdHelp_4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._cmdHelp_4.BackColor = SystemColors.Control;
            this._cmdHelp_4.Cursor = Cursors.Default;
            this._cmdHelp_4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this._cmdHelp_4.ForeColor = SystemColors.ControlText;
            this._cmdHelp_4.Location = new Point(752, 278);
            this._cmdHelp_4.Name = "_cmdHelp_4";
            this._cmdHelp_4.RightToLeft = RightToLeft.No;
            this._cmdHelp_4.Size = new Size(65, 41);
            this._cmdHelp_4.TabIndex = 4;
            this._cmdHelp_4.Text = "Help";
            this._cmdHelp_4.TextImageRelation = TextImageRelation.ImageAboveText;
            this._cmdHelp_4.UseVisualStyleBackColor = false;
            // 
            // lstProv
            // 
            this.lstProv.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lstProv.BackColor = SystemColors.Window;
            this.lstProv.Columns.AddRange(new ColumnHeader[] {
            this._lstProv_ColumnHeader_1,
            this._lstProv_ColumnHeader_2,
            this._lstProv_ColumnHeader_3,
            this._lstProv_ColumnHeader_4});
            this.lstProv.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lstProv.ForeColor = SystemColors.WindowText;
            this.lstProv.FullRowSelect = true;
            this.lstProv.GridLines = true;
            this.lstProv.Location = new Point(0, 215);
            this.lstProv.MultiSelect = false;
            this.lstProv.Name = "lstProv";
            this.lstProv.Size = new Size(663, 104);
            this.lstProv.TabIndex = 1;
            this.lstProv.UseCompatibleStateImageBehavior = false;
            this.lstProv.View = View.Details;
            this.lstProv.DoubleClick += new EventHandler(this.LstProv_DoubleClick);
            // 
            // _lstProv_ColumnHeader_1
            // 
            this._lstProv_ColumnHeader_1.Text = "Type";
            this._lstProv_ColumnHeader_1.Width = 190;
            // 
            // _lstProv_ColumnHeader_2
            // 
            this._lstProv_ColumnHeader_2.Text = "Name";
            this._lstProv_ColumnHeader_2.Width = 217;
            // 
            // _lstProv_ColumnHeader_3
            // 
            this._lstProv_ColumnHeader_3.Text = "First Name";
            this._lstProv_ColumnHeader_3.Width = 101;
            // 
            // _lstProv_ColumnHeader_4
            // 
            this._lstProv_ColumnHeader_4.Text = "ID";
            this._lstProv_ColumnHeader_4.Width = 132;
            // 
            // CntrlLineProviders
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnProviderDelete);
            this.Controls.Add(this.btnProviderAdd);
            this.Controls.Add(this._cmdHelp_4);
            this.Controls.Add(this.lstProv);
            this.Controls.Add(this.tabCntrlProv);
            this.Name = "CntrlLineProviders";
            this.Size = new Size(821, 322);
            this.tabCntrlProv.ResumeLayout(false);
            this.tabCntrlProv_Name.ResumeLayout(false);
            this.grpLineLevelProviders.ResumeLayout(false);
            this.grpLineLevelProviders.PerformLayout();
            this.tabCntrlProv_REF.ResumeLayout(false);
            this.grpBillingProvidersAdditionalIdentifiers.ResumeLayout(false);
            this.grpBillingProvidersAdditionalIdentifiers.PerformLayout();
            this.tabCntrlProv_Contact.ResumeLayout(false);
            this.grpContact.ResumeLayout(false);
            this.grpContact.PerformLayout();
            this.grpSpecialty.ResumeLayout(false);
            this.grpSpecialty.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
