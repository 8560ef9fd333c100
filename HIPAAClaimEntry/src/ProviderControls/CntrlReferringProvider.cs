/*
 * Shows and edits two providers for the current claim in one tabbed panel: the referring provider
 * and, except on institutional and reporting claims, the primary care provider. Each side runs the
 * same cycle. Load fills the text boxes from the claim array through a Provider object, and
 * validation gathers every missing-field message before warning once. Save either clears the
 * Provider when its group box is empty or writes the name, specialty and reference segments. Claim
 * type and version are read first, in the constructor or in SetVersionChanges, because they set
 * the field lengths, the allowed reference codes, the reference limit and whether specialty is
 * shown. Each lookup helper calls back into FindProvider or FindProviderPC with a provider record,
 * which replaces what is on screen.
 */
namespace HIPAAClaimEntry.ProviderControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using HIPAAUtilities.Database;
    using DynamicArrayNamespace;

    using HIPAAClaimEntry.Classes;
    using HIPAAEntryUtils;
    using HIPAAUtilities;

    using HIPAABase.Messages;

    internal class CntrlReferringProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        #region Private Class Attributes

        /// <summary>
        /// Upper limit on reference rows, copied into each reference grid when a provider loads: 3
        /// for 5010 claims and 5 otherwise.
        /// </summary>
        private int maxREFQuantity;

        /// <summary>
        /// Holds the referring provider's claim data; it is created by a load, or lazily on the
        /// first save, and every text change in the referring group marks it dirty.
        /// </summary>
        private Provider _referringProvider;
        /// <summary>
        /// Holds the primary care provider's claim data; it stays null on institutional and
        /// reporting claims because the load returns early for them.
        /// </summary>
        private Provider _primaryCareProvider;

        /// <summary>
        /// Autocomplete helpers bound to each side's ID and last-name boxes; a non-null Provider on
        /// a helper changes the ID check and is what CanCloseControl passes to SaveEntity.
        /// </summary>
        private SqlProviderAutocompleteHelper _sqlRefProviderHelper;
        private SqlProviderAutocompleteHelper _sqlPcProviderHelper;

        /// <summary>
        /// Feeds the specialty box with the provider taxonomy list; BindDescription validates
        /// entries against its table.
        /// </summary>
        private readonly XMLAutocompleteHelper _xMLAutocompleteHelper;

        /// <summary>
        /// Set before either side is configured or loaded; true for any non-5010 claim and for 5010
        /// dental claims, and it decides whether the specialty row is shown and loaded.
        /// </summary>
        private bool showPRV;

        #endregion

        #region Constructor

        public CntrlReferringProvider()
        {

            // Must run first, since every control touched below is created there.
            InitializeComponent();

            this._refCntrlRP.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            this._refCntrlPCP.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);

            // Each helper gets the ID box, the last-name box and the method to call back when a
            // lookup is made on them.
            this._sqlRefProviderHelper = new SqlProviderAutocompleteHelper(this.txtIDCode, this.txtLastName, this.FindProvider);
            this._sqlPcProviderHelper = new SqlProviderAutocompleteHelper(this.txtPCID, this.txtPCLast, this.FindProviderPC);

            this._xMLAutocompleteHelper = new XMLAutocompleteHelper(this.txtSpecialty, this.BindDescription, "ProviderTaxonomy");

            // Apply configuration depending on the claim type.
            this.SetTypeChangesInControls();
            // Apply changes depending on the version 4010 / 5010.
            this.SetVersionChangesInControls();

        }

        /// <summary>
        /// Runs against the taxonomy table, loading it on first use; an empty box is left alone, a
        /// known code is kept with its description shown, and an unknown code is wiped and the user
        /// is warned.
        /// </summary>
        private void BindDescription(string str)
        {
            DataTable table = null;

            if (this._xMLAutocompleteHelper.sourceTable == null)
                this._xMLAutocompleteHelper.GetData();

            table = this._xMLAutocompleteHelper.sourceTable;

            if (table != null && !string.IsNullOrEmpty(txtSpecialty.Text.Trim()))
            {
                // Single quotes are doubled so the text cannot break the filter expression, e.g.
                // O'B becomes value ='O''B'.
                DataRow[] results = table.Select("value ='" + this.txtSpecialty.Text.Trim().Replace("'", "''") + "'");

                if (results != null && results.Length > 0)
                {
                    this.txtSpecialty.Text = Convert.ToString(results[0]["value"]);
                    this.txtSpecialtyDesc.Visible = true;
                    this.txtSpecialtyDesc.Text = Convert.ToString(results[0]["description"]);
                }
                else
                {
                    this.txtSpecialty.Text = string.Empty;
                    this.txtSpecialtyDesc.Text = string.Empty;
                    this.txtSpecialtyDesc.Visible = false;

                    HIPAAMessageBox.ShowWarning("Please select valid Provider Speciality.", "");
                }
            }

        }

        /// <summary>
        /// Make visible the components desired for certain claim type.
        /// </summary>
        private void SetTypeChangesInControls()
        {
            // The Count check stops a second call, from SetVersionChanges, from removing another
            // page.
            if ((ClaimEntry.ClaimType == ClaimTypes.Institutional || ClaimEntry.ClaimType == ClaimTypes.Reporting) && this.tabControlRefProv.TabPages.Count > 1)
            {
                // Drops the Primary Care Provider page, then blanks the remaining caption and
                // shrinks the tab strip to 1x1 buttons so only the referring page shows, without a
                // tab header.
                this.tabControlRefProv.TabPages.RemoveAt(1);
                this.tabControlRefProv.TabPages[0].Text = "";
                this.tabControlRefProv.Appearance = System.Windows.Forms.TabAppearance.Buttons;
                this.tabControlRefProv.ItemSize = new System.Drawing.Size(1, 1);
            }
        }

        /// <summary>
        /// Adjust the attributes of the components according to the EntityCodes for claim version
        /// </summary>
        private void SetVersionChangesInControls()
        {
            // Default reference codes, used for every 5010 claim and for 4010 claims that are
            // neither professional nor dental.
            string allowedCodes = "0B 1G G2";

            // Entity Codes identifications allowed per Claim type 

            // 4010 --> TABLE 3 - ENTITY IDENTIFICATION CODE IS:
            if (!ClaimEntry.ClaimIs5010)
            {
                if (ClaimEntry.ClaimType == ClaimTypes.Professional)
                {
                    allowedCodes = "0B 1B 1C 1D 1G 1H 1J B3 BQ EI FH G2 G3 N5 LU SY X5";
                }
                else if (ClaimEntry.ClaimType == ClaimTypes.Dental)
                {
                    allowedCodes = "0B 1A 1B 1C 1D 1E 1H EI G2 G5 LU SY TJ";
                }
            }

            // Maximum quantity of REF
            this.maxREFQuantity = ClaimEntry.ClaimIs5010 ? 3 : 5;

            // Information of PRV for source of data specialty of the provider is disabled on 5010, of the other hand in dental claim this field is allowed for RF
            this.showPRV = !ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Dental;

            // Both sides are configured only after maxREFQuantity and showPRV are set, because the
            // steps below read them.
            this.SetVersionForReferringProvider(allowedCodes);

            this.SetVersionForPrimaryCareProvider(allowedCodes);
        }

        #region Version 5010 Functions

        /// <summary>
        /// Change values and sizes accordly to the claim version and claim type.
        /// </summary>
        /// <param name="allowedCodes">Codes allowed for subscriber type.</param>
        private void SetVersionForReferringProvider(string allowedCodes)
        {
            // Change lenght of NM1 field accordy to the claim version and claim type.
            ClaimEntryUtils.SetLengthNM1(this.txtLastName, this.txtFirstName, this.txtMiddle, this.txtSuffix, this.txtIDCode);

            // Change lenght of PRV field accordy to the claim version.
            Provider.SetLengthPRV(this.txtSpecialty);

            //PRV Specialty - Referring Provider specialty code
            lblSpecialty.Visible = showPRV;
            txtSpecialty.Visible = showPRV;
            txtSpecialtyDesc.Visible = showPRV;
            cmdChooser.Visible = showPRV;

            // Configures the ID qualifier label and combo for the referring side.
            Provider.SetIDQual(this.lblIDQual, this.lblID, this.cmbIDQual);

            this._refCntrlRP.SetLengthREF(ClaimEntry.ClaimIs5010);

            this._refCntrlRP.FillREFQual(allowedCodes);
        }

        #endregion Version 5010 Functions

        #region Referring Provider

        /// <summary>
        /// Returns false at the first combo mismatch; otherwise it collects the last-name,
        /// first-name and ID messages so that one warning lists them all. With
        /// showMessageWithWarning false it only reports validity, which is how a load decides
        /// whether the reference grid is enabled.
        /// </summary>
        private bool ValidateReferringProvider(bool showMessageWithWarning)
        {
            // check total control
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbIDQual, showMessageWithWarning))
                return false;

            string strMessage = string.Empty;

            // validate LAST NAME
            if (txtLastName.Text == "")
            {
                strMessage = "The Last Name is required" + Environment.NewLine;
            }

            // validate FIRST NAME
            if (txtFirstName.Text == "")
            {
                strMessage += "The First Name is required" + Environment.NewLine;
            }

            // check ID Qual and value 
            bool lastRecord = _sqlRefProviderHelper.Provider != null;

            // Whether the helper already holds a looked-up provider is passed on as lastRecord;
            // the returned text is appended to any name messages.
            strMessage += Provider.CheckIDandQual(cmbIDQual, txtIDCode, lastRecord, "Reffering Provider");

            if (string.IsNullOrEmpty(strMessage))
            {
                return true;
            }
            else
            {
                if (showMessageWithWarning)
                {
                    HIPAAMessageBox.ShowWarning(strMessage, "");
                }

                return false;
            }
        }

        /// <summary>
        /// The Provider is assigned before any text box is filled, because each fill raises
        /// TextChanged, whose handler writes to this field.
        /// </summary>
        private void LoadReferringProvider(DynamicArray itemClaim)
        {
            string[] positions = new string[] { "DN" };

            try
            {
                this._referringProvider = new Provider(itemClaim, positions);
                // The reference grid is attached to the Provider before the name fields are
                // loaded.
                this._referringProvider.SetREF(this._refCntrlRP);

                this._referringProvider.LoadNM1(null, this.txtLastName, this.txtFirstName, this.txtMiddle, this.txtSuffix, this.cmbIDQual, this.txtIDCode);
                //if specialty is not visible prov. spec should not be checked
                if (showPRV)
                    this._referringProvider.LoadPRV(this.txtSpecialty, this.txtSpecialtyDesc);

                this._refCntrlRP.MaxRefQuantity = this.maxREFQuantity;

                // References are enabled only when the loaded data already passes validation,
                // checked silently.
                this._referringProvider.EnableRef(this.ValidateReferringProvider(false));

                // Ready, loaded values, save
                _referringProvider.IsDirty = false;

            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so FillControl still goes on to load the
                // primary care provider.
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Empties only the on-screen fields; the stored provider data is changed only when a later
        /// save finds the group box empty and calls Clear.
        /// </summary>
        private void ClearReferringProvider()
        {

            // refresh and save values

            this.txtLastName.Text = "";
            this.txtFirstName.Text = "";
            this.txtMiddle.Text = "";
            this.txtSuffix.Text = "";

            this.cmbIDQual.SelectedIndex = -1;
            this.txtIDCode.Text = "";

            this.txtSpecialty.Text = "";
            this.txtSpecialtyDesc.Text = "";
            this.txtSpecialtyDesc.Visible = false;

            // Uses a null check because Clear can run before any provider exists.
            this._referringProvider?.EnableRef(false);
        }

        private void CmdChooser_Click(object sender, EventArgs e)
        {
            Provider.FillSpecialty(this.txtSpecialty, this.txtSpecialtyDesc);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!SaveReferringProvider())
                    return;

                // A successful save, including one that cleared the provider, enables the
                // reference grid.
                this._referringProvider?.EnableRef(true);
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Save the Provider data
        /// </summary>
        private bool SaveReferringProvider()
        {
            // A save with no prior load still needs a Provider at the referring position "DN" with
            // its grid attached.
            if (this._referringProvider == null)
            {
                this._referringProvider = new Provider(new string[] { "DN" });
                this._referringProvider.SetREF(this._refCntrlRP);
            }

            // An empty name group counts as a valid save: the provider's data is cleared and true
            // is returned without validation.
            if (EntryCtrlUtil.ControlIsCleared(grpName))
            {
                this._referringProvider.Clear();

                return true;
            }
            else
            {
                if (!ValidateReferringProvider(true))
                    return false;

                // The qualifier is taken from the combo text split on spaces at position 1; each
                // listed item begins with its code and a space, e.g. "XX - National Provider
                // Identifier".
                this._referringProvider.SaveNM1("DN", this.txtLastName.Text, this.txtFirstName.Text, txtMiddle.Text, txtSuffix.Text, Unidata.Field(cmbIDQual.Text, " ", 1), txtIDCode.Text);

                // specialty but don't save empty taxonomy code
                this._referringProvider.SavePRV("RF", txtSpecialty.Text);

                // save references
                this._referringProvider.SaveREF();

                return true;
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearReferringProvider();
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
        }

        #endregion Referring Provider

        #region Primary Care Provider

        #region Version 5010 Functions

        /// <summary>
        /// Change values and sizes accordly to the claim version and claim type.
        /// </summary>
        /// <param name="allowedCodes">Codes allowed for subscriber type.</param>
        private void SetVersionForPrimaryCareProvider(string allowedCodes)
        {
            // No primary care page exists for these claim types, since SetTypeChangesInControls
            // removes it.
            if (ClaimEntry.ClaimType == ClaimTypes.Institutional || ClaimEntry.ClaimType == ClaimTypes.Reporting)
                return;

            //Seteo los tamaños de los campos según la versión

            // Change lenght of NM1 field accordy to the claim version and claim type.
            ClaimEntryUtils.SetLengthNM1(this.txtPCLast, this.txtPCFirst, this.txtPCMiddle, this.txtPCSuffix, this.txtPCID);

            // Change lenght of PRV field accordy to the claim version.
            Provider.SetLengthPRV(this.txtPCSpecialty);

            //PRV Specialty - Primary Care Provider specialty code
            lblPCSpecialty.Visible = this.showPRV;
            txtPCSpecialty.Visible = this.showPRV;
            txtPCSpecialtyDesc.Visible = this.showPRV;
            cmdPCChooser.Visible = this.showPRV;

            // Configures the primary care ID qualifier label and combo the same way as the
            // referring side.
            Provider.SetIDQual(this.lblPCIDQual, this.lblPCID, this.cmbPCIDQual);

            this._refCntrlPCP.SetLengthREF(ClaimEntry.ClaimIs5010);

            this._refCntrlPCP.FillREFQual(allowedCodes);

        }

        #endregion Version 5010 Functions

        private void LoadPrimaryCareProvider(DynamicArray itemClaim)
        {
            // There is no Primary Care Provider in this type of claims.
            if (ClaimEntry.ClaimType == ClaimTypes.Institutional || ClaimEntry.ClaimType == ClaimTypes.Reporting)
                return;

            string[] positions = new string[] { "P3" };

            try
            {
                // Like the referring load, the Provider is assigned before the fields are filled
                // so the TextChanged handler has an object to mark.
                this._primaryCareProvider = new Provider(itemClaim, positions);
                this._primaryCareProvider.SetREF(this._refCntrlPCP);

                this._primaryCareProvider.LoadNM1(null, this.txtPCLast, this.txtPCFirst, this.txtPCMiddle, this.txtPCSuffix, this.cmbPCIDQual, this.txtPCID);

                if (this.showPRV)
                    this._primaryCareProvider.LoadPRV(this.txtPCSpecialty, this.txtPCSpecialtyDesc);

                // The reference limit chosen by version is applied before references are enabled.
                this._refCntrlPCP.MaxRefQuantity = this.maxREFQuantity;

                // Information of PCP was loaded to enable or disable the REF required
                this._primaryCareProvider.EnableRef(ValidatePrimaryCareProvider(false));
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Empties the primary care fields only; as on the referring side, the stored data is
        /// cleared on the next save of an empty group.
        /// </summary>
        private void ClearPrimaryCareProvider()
        {

            // refresh and save values

            this.txtPCLast.Text = "";
            this.txtPCFirst.Text = "";
            this.txtPCMiddle.Text = "";
            this.txtPCSuffix.Text = "";

            this.cmbPCIDQual.SelectedIndex = -1;

            this.txtPCID.Text = "";
            this.txtPCSpecialty.Text = "";
            this.txtPCSpecialtyDesc.Text = "";
            this.txtPCSpecialtyDesc.Visible = false;

            this._primaryCareProvider?.EnableRef(false);
        }

        /// <summary>
        /// Validate the Primary Care Provider data
        /// </summary>
        private bool ValidatePrimaryCareProvider(bool showMessageWithWarning)
        {
            // check delimiters.
            if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpPCName, showMessageWithWarning))
                return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpPCName);

            // check total control
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(this.grpPCName, showMessageWithWarning))
                return false;

            string strMessage = string.Empty;

            // validate LAST NAME
            if (txtPCLast.Text == "")
            {
                strMessage = "The Last Name is required" + Environment.NewLine;
            }

            // validate FIRST NAME
            if (txtPCFirst.Text == "")
            {
                strMessage += "The First Name is required" + Environment.NewLine;
            }

            // check ID Qual and value 
            bool lastRecord = _sqlPcProviderHelper.Provider != null;

            // Builds the ID message the same way as the referring side, using the primary care
            // helper's lookup state.
            strMessage += Provider.CheckIDandQual(cmbPCIDQual, txtPCID, lastRecord, "Primary Care Provider");

            if (string.IsNullOrEmpty(strMessage))
            {
                return true;
            }
            else
            {

                if (showMessageWithWarning)
                {
                    HIPAAMessageBox.ShowWarning(strMessage, "");
                }

                return false;
            }
        }

        private void CmdPCChooser_Click(object sender, EventArgs e)
        {
            Provider.FillSpecialty(this.txtPCSpecialty, this.txtPCSpecialtyDesc);
        }

        /// <summary>
        /// Unlike BtnSave_Click this has no try block, because SavePrimaryCareProvider catches its
        /// own exceptions.
        /// </summary>
        private void BtnPCSave_Click(object sender, EventArgs e)
        {

            if (!this.SavePrimaryCareProvider())
                return;

            this._primaryCareProvider?.EnableRef(true);
        }

        /// <summary>
        /// Save the Primary Care Provider data
        /// </summary>
        private bool SavePrimaryCareProvider()
        {
            // Exceptions are caught here so that a failure reaches CanCloseControl as false and
            // keeps the user on the panel.
            try
            {
                if (this._primaryCareProvider == null)
                {
                    // Created at position "P3" when nothing was loaded, mirroring the referring
                    // save.
                    this._primaryCareProvider = new Provider(new string[] { "P3" });
                    this._primaryCareProvider.SetREF(this._refCntrlPCP);
                }

                // An empty primary care group clears the stored provider and counts as a
                // successful save.
                if (EntryCtrlUtil.ControlIsCleared(grpPCName))
                {
                    this._primaryCareProvider.Clear();

                    return true;
                }
                else
                {

                    if (!ValidatePrimaryCareProvider(true))
                        return false;

                    this._primaryCareProvider.SaveNM1(this.txtPCLast.Text, this.txtPCFirst.Text, this.txtPCMiddle.Text, this.txtPCSuffix.Text, Unidata.Field(this.cmbPCIDQual.Text, " ", 1), this.txtPCID.Text);

                    // Uses the same "RF" qualifier as the referring specialty.
                    this._primaryCareProvider.SavePRV("RF", this.txtPCSpecialty.Text);

                    // save references
                    this._primaryCareProvider.SaveREF();

                    return true;
                }
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);

                return false;
            }
        }

        private void BtnPCClear_Click(object sender, EventArgs e)
        {
            ClearPrimaryCareProvider();
        }

        private void BtnPCHelp_Click(object sender, EventArgs e)
        {
        }

        #endregion Primary Care Provider


        #endregion Private Class Methods

        #region Public Methods

        /// <summary>
        /// Clear both controls referring and primary care provider.
        /// </summary>
        public void ClearControl()
        {
            // Clears the on-screen fields for both sides.
            ClearReferringProvider();
            ClearPrimaryCareProvider();
        }

        /// <summary>
        /// Check if we can move to another control then call the save routines from each provider 
        /// Referring And Primary Care Provider.
        /// </summary>
        /// <returns>True if we can move to another control.</returns>
        public bool CanCloseControl()
        {
            bool retValue = true;


            if (!SaveReferringProvider())
            {
                return false;
            }

            if (!SavePrimaryCareProvider())
            {
                return false;
            }

            // Passes whichever provider each lookup helper holds, which may be null, to
            // SaveEntity.
            this._referringProvider?.SaveEntity(this._sqlRefProviderHelper.Provider);
            this._primaryCareProvider?.SaveEntity(this._sqlPcProviderHelper.Provider);

            return retValue;

        }

        /// <summary>
        /// Calls SaveEntity for both sides with no validation or save step, unlike CanCloseControl.
        /// </summary>
        public void ActionsBeforeCloseMainForm()
        {
            this._referringProvider?.SaveEntity(this._sqlRefProviderHelper.Provider);
            this._primaryCareProvider?.SaveEntity(this._sqlPcProviderHelper.Provider);
        }

        /// <summary>
        /// Call both fill control routines (Referring and Primary Care Provider).
        /// </summary>
        public void FillControl()
        {
            // Both sides load from the same current claim array; the primary care load returns at
            // once for institutional and reporting claims.
            LoadReferringProvider(ClaimEntry.ItemClaim);
            LoadPrimaryCareProvider(ClaimEntry.ItemClaim);

            // Shows the referring page and puts the cursor in its last-name box after loading.
            this.tabControlRefProv.SelectTab(0);
            this.txtLastName.Focus();
        }

        /// <summary>
        /// Configure elements of the control depending on the claim type and version.
        /// </summary>
        public void SetVersionChanges()
        {
            // Make visible the components desired for certain claim type.
            this.SetTypeChangesInControls();

            // Adjust the attributes of the components according to the EntityCodes for claim versions.
            this.SetVersionChangesInControls();
        }

        #endregion Public Methods

        #region EventHandlers

        /// <summary>
        /// Raised each time the combo selection changes.
        /// </summary>
        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs the NPI check on the ID box each time a different qualifier is chosen.
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }

        /// <summary>
        /// Raised each time the combo selection changes.
        /// </summary>
        private void CmbPCIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbPCIDQual, txtPCID);
        }

        #endregion EventHandlers

        #region IAutocompleteCtrl

        /// <summary>
        /// The database and autocomplete switches are passed to the referring helper.
        /// </summary>
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            this._sqlRefProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        /// <summary>
        /// Called by the referring helper; the search uses the typed ID and last name together with
        /// the current Provider's allowed entity codes and position, so _referringProvider must
        /// already exist. A null result leaves the screen unchanged; otherwise the referring side is
        /// cleared and the found record is loaded into its fields.
        /// </summary>
        private void FindProvider()
        {
            DynamicArray entity = _sqlRefProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text, _referringProvider.AllowedEntityCodes, _referringProvider.ProvPos);
            if (entity == null)
            {
                return;
            }

            ClearReferringProvider();
            LoadReferringProvider(entity);
        }

        /// <summary>
        /// Same as FindProvider for the primary care side; the referring fields are left as they
        /// are.
        /// </summary>
        private void FindProviderPC()
        {
            DynamicArray entity = _sqlPcProviderHelper.Provider.LoadEntity(txtPCID.Text, txtPCLast.Text, _primaryCareProvider.AllowedEntityCodes, _primaryCareProvider.ProvPos);
            if (entity == null)
            {
                return;
            }

            ClearPrimaryCareProvider();
            LoadPrimaryCareProvider(entity);
        }

        #endregion

        /// <summary>
        /// Wired to every referring input box and to the qualifier combo; LoadReferringProvider
        /// resets the flag after filling the fields.
        /// </summary>
        private void ControlReffering_TextChanged(object sender, EventArgs e)
        {
            this._referringProvider.IsDirty = true;
        }

        /// <summary>
        /// Wired to every primary care input box and to its qualifier combo.
        /// </summary>
        private void ControlPC_TextChanged(object sender, EventArgs e)
        {
            this._primaryCareProvider.IsDirty = true;
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds the referring and primary care pages; on institutional and reporting claims only
        /// the first page remains and its tab strip is shrunk out of view.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlRefProv;
        private System.Windows.Forms.TabPage tabReferring;
        private System.Windows.Forms.TabPage tabPrimaryCareProvider;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button cmdChooser;
        private System.Windows.Forms.TextBox txtSpecialtyDesc;
        private System.Windows.Forms.TextBox txtIDCode;
        private System.Windows.Forms.ComboBox cmbIDQual;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.TextBox txtMiddle;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtSpecialty;
        private System.Windows.Forms.Label lblID;
        /// <summary>
        /// Checked by ControlIsCleared when the referring side is saved, to choose between clearing
        /// the provider and validating and saving it.
        /// </summary>
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.Label lblIDQual;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.Label lblMiddle;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.Label lblLast;
        private System.Windows.Forms.Label starLast;
        private System.Windows.Forms.Label lblSpecialty;
        private System.Windows.Forms.ToolTip ToolTipMain;
        /// <summary>
        /// Used as the scope for the primary care delimiter check, trimming, combo check and
        /// cleared test.
        /// </summary>
        private System.Windows.Forms.GroupBox grpPCName;
        private System.Windows.Forms.Button btnPCHelp;
        private System.Windows.Forms.Button cmdPCChooser;
        private System.Windows.Forms.TextBox txtPCSpecialtyDesc;
        private System.Windows.Forms.TextBox txtPCID;
        private System.Windows.Forms.ComboBox cmbPCIDQual;
        private System.Windows.Forms.TextBox txtPCSuffix;
        private System.Windows.Forms.TextBox txtPCMiddle;
        private System.Windows.Forms.TextBox txtPCFirst;
        private System.Windows.Forms.TextBox txtPCLast;
        private System.Windows.Forms.Button btnPCClear;
        private System.Windows.Forms.Button btnPCSave;
        private System.Windows.Forms.TextBox txtPCSpecialty;
        private System.Windows.Forms.Label lblPCID;
        private System.Windows.Forms.Label lblPCIDQual;
        private System.Windows.Forms.Label lblPCSuffix;
        private System.Windows.Forms.Label lblPCMiddle;
        private System.Windows.Forms.Label lblPCFirst;
        private System.Windows.Forms.Label lblPCLast;
        private System.Windows.Forms.Label starPCLast;
        private System.Windows.Forms.Label lblPCSpecialty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Reference grids for each side; each is attached to its Provider through SetREF and
        /// limited by maxREFQuantity on load.
        /// </summary>
        private HIPAAEntryUtils.CntrlRefGrid _refCntrlRP;
        private HIPAAEntryUtils.CntrlRefGrid _refCntrlPCP;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both pages with matching layouts: a name group holding name, qualifier, ID and
        /// specialty inputs and Save, Clear and Help buttons, plus a reference grid below it. Each
        /// qualifier combo gets the same three fixed items, and every input box in a group is wired
        /// to that side's dirty-marking handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmdChooser = new System.Windows.Forms.Button();
            this.txtSpecialtyDesc = new System.Windows.Forms.TextBox();
            this.txtIDCode = new System.Windows.Forms.TextBox();
            this.cmbIDQual = new System.Windows.Forms.ComboBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.txtMiddle = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtSpecialty = new System.Windows.Forms.TextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.lblIDQual = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.starLast = new System.Windows.Forms.Label();
            this.lblSpecialty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlRefProv = new System.Windows.Forms.TabControl();
            this.tabReferring = new System.Windows.Forms.TabPage();
            this._refCntrlRP = new HIPAAEntryUtils.CntrlRefGrid();
            this.tabPrimaryCareProvider = new System.Windows.Forms.TabPage();
            this._refCntrlPCP = new HIPAAEntryUtils.CntrlRefGrid();
            this.grpPCName = new System.Windows.Forms.GroupBox();
            this.btnPCHelp = new System.Windows.Forms.Button();
            this.cmdPCChooser = new System.Windows.Forms.Button();
            this.txtPCSpecialtyDesc = new System.Windows.Forms.TextBox();
            this.txtPCID = new System.Windows.Forms.TextBox();
            this.cmbPCIDQual = new System.Windows.Forms.ComboBox();
            this.txtPCSuffix = new System.Windows.Forms.TextBox();
            this.txtPCMiddle = new System.Windows.Forms.TextBox();
            this.txtPCFirst = new System.Windows.Forms.TextBox();
            this.txtPCLast = new System.Windows.Forms.TextBox();
            this.btnPCClear = new System.Windows.Forms.Button();
            this.btnPCSave = new System.Windows.Forms.Button();
            this.txtPCSpecialty = new System.Windows.Forms.TextBox();
            this.lblPCID = new System.Windows.Forms.Label();
            this.lblPCIDQual = new System.Windows.Forms.Label();
            this.lblPCSuffix = new System.Windows.Forms.Label();
            this.lblPCMiddle = new System.Windows.Forms.Label();
            this.lblPCFirst = new System.Windows.Forms.Label();
            this.lblPCLast = new System.Windows.Forms.Label();
            this.starPCLast = new System.Windows.Forms.Label();
            this.lblPCSpecialty = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpName.SuspendLayout();
            this.tabControlRefProv.SuspendLayout();
            this.tabReferring.SuspendLayout();
            this.tabPrimaryCareProvider.SuspendLayout();
            this.grpPCName.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp.Location = new System.Drawing.Point(11, 167);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp.Size = new System.Drawing.Size(73, 41);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // cmdChooser
            // 
            this.cmdChooser.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChooser.CausesValidation = false;
            this.cmdChooser.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmdChooser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChooser.Location = new System.Drawing.Point(275, 135);
            this.cmdChooser.Name = "cmdChooser";
            this.cmdChooser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChooser.Size = new System.Drawing.Size(33, 25);
            this.cmdChooser.TabIndex = 15;
            this.cmdChooser.Text = "...";
            this.cmdChooser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdChooser.UseVisualStyleBackColor = false;
            this.cmdChooser.Click += new System.EventHandler(this.CmdChooser_Click);
            // 
            // txtSpecialtyDesc
            // 
            this.txtSpecialtyDesc.AcceptsReturn = true;
            this.txtSpecialtyDesc.BackColor = System.Drawing.Color.White;
            this.txtSpecialtyDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSpecialtyDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSpecialtyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialtyDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSpecialtyDesc.Location = new System.Drawing.Point(315, 135);
            this.txtSpecialtyDesc.MaxLength = 30;
            this.txtSpecialtyDesc.Name = "txtSpecialtyDesc";
            this.txtSpecialtyDesc.ReadOnly = true;
            this.txtSpecialtyDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSpecialtyDesc.Size = new System.Drawing.Size(449, 22);
            this.txtSpecialtyDesc.TabIndex = 16;
            // 
            // txtIDCode
            // 
            this.txtIDCode.AcceptsReturn = true;
            this.txtIDCode.BackColor = System.Drawing.Color.White;
            this.txtIDCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIDCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtIDCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtIDCode.Location = new System.Drawing.Point(499, 87);
            this.txtIDCode.MaxLength = 30;
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIDCode.Size = new System.Drawing.Size(169, 22);
            this.txtIDCode.TabIndex = 12;
            this.txtIDCode.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // cmbIDQual
            // 
            this.cmbIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIDQual.BackColor = System.Drawing.Color.White;
            this.cmbIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIDQual.Items.AddRange(new object[] {
            "24 - Employer's Identification Number",
            "34 - Social Security Number",
            "XX - National Provider Identifier"});
            this.cmbIDQual.Location = new System.Drawing.Point(155, 87);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbIDQual.Size = new System.Drawing.Size(294, 24);
            this.cmbIDQual.TabIndex = 10;
            this.cmbIDQual.Tag = "Referrer'sID Qualifier:";
            this.cmbIDQual.SelectedIndexChanged += new System.EventHandler(this.CmbIDQual_SelectedIndexChanged);
            this.cmbIDQual.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuffix.Location = new System.Drawing.Point(587, 55);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuffix.Size = new System.Drawing.Size(81, 22);
            this.txtSuffix.TabIndex = 8;
            this.txtSuffix.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = System.Drawing.SystemColors.Window;
            this.txtMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMiddle.Location = new System.Drawing.Point(391, 55);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMiddle.Size = new System.Drawing.Size(145, 22);
            this.txtMiddle.TabIndex = 6;
            this.txtMiddle.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = System.Drawing.Color.LightCyan;
            this.txtFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFirstName.Location = new System.Drawing.Point(155, 55);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstName.Size = new System.Drawing.Size(178, 22);
            this.txtFirstName.TabIndex = 4;
            this.txtFirstName.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLastName.Location = new System.Drawing.Point(155, 19);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastName.Size = new System.Drawing.Size(513, 22);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(707, 167);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClear.Size = new System.Drawing.Size(65, 41);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(635, 167);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSave.Size = new System.Drawing.Size(65, 41);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // txtSpecialty
            // 
            this.txtSpecialty.AcceptsReturn = true;
            this.txtSpecialty.BackColor = System.Drawing.Color.White;
            this.txtSpecialty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSpecialty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSpecialty.Location = new System.Drawing.Point(155, 135);
            this.txtSpecialty.MaxLength = 30;
            this.txtSpecialty.Name = "txtSpecialty";
            this.txtSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSpecialty.Size = new System.Drawing.Size(113, 22);
            this.txtSpecialty.TabIndex = 14;
            this.txtSpecialty.Tag = "txtSpecialty";
            this.txtSpecialty.TextChanged += new System.EventHandler(this.ControlReffering_TextChanged);
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.SystemColors.Control;
            this.lblID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblID.Location = new System.Drawing.Point(465, 90);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblID.Size = new System.Drawing.Size(35, 20);
            this.lblID.TabIndex = 11;
            this.lblID.Text = "ID:";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpName
            // 
            this.grpName.BackColor = System.Drawing.SystemColors.Control;
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.cmdChooser);
            this.grpName.Controls.Add(this.txtSpecialtyDesc);
            this.grpName.Controls.Add(this.txtIDCode);
            this.grpName.Controls.Add(this.cmbIDQual);
            this.grpName.Controls.Add(this.txtSuffix);
            this.grpName.Controls.Add(this.txtMiddle);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.txtSpecialty);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Controls.Add(this.lblIDQual);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.lblMiddle);
            this.grpName.Controls.Add(this.lblFirst);
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.starLast);
            this.grpName.Controls.Add(this.lblSpecialty);
            this.grpName.Controls.Add(this.label1);
            this.grpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpName.Location = new System.Drawing.Point(15, 6);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpName.Size = new System.Drawing.Size(777, 217);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Referring Provider's Information";
            // 
            // lblIDQual
            // 
            this.lblIDQual.AutoSize = true;
            this.lblIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDQual.Location = new System.Drawing.Point(17, 90);
            this.lblIDQual.Name = "lblIDQual";
            this.lblIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDQual.Size = new System.Drawing.Size(135, 16);
            this.lblIDQual.TabIndex = 9;
            this.lblIDQual.Text = "Referrer'sID Qualifier:";
            this.lblIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = System.Drawing.SystemColors.Control;
            this.lblSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuffix.Location = new System.Drawing.Point(542, 58);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuffix.Size = new System.Drawing.Size(42, 16);
            this.lblSuffix.TabIndex = 7;
            this.lblSuffix.Text = "Suffix:";
            this.lblSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.BackColor = System.Drawing.SystemColors.Control;
            this.lblMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMiddle.Location = new System.Drawing.Point(344, 58);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMiddle.Size = new System.Drawing.Size(49, 16);
            this.lblMiddle.TabIndex = 5;
            this.lblMiddle.Text = "Middle";
            this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = System.Drawing.SystemColors.Control;
            this.lblFirst.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirst.Location = new System.Drawing.Point(76, 58);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFirst.Size = new System.Drawing.Size(76, 16);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = "First Name:";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.SystemColors.Control;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLast.Location = new System.Drawing.Point(76, 22);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLast.Size = new System.Drawing.Size(76, 16);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "Last Name:";
            this.lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starLast
            // 
            this.starLast.AutoSize = true;
            this.starLast.BackColor = System.Drawing.SystemColors.Control;
            this.starLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.starLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starLast.ForeColor = System.Drawing.Color.Red;
            this.starLast.Location = new System.Drawing.Point(667, 19);
            this.starLast.Name = "starLast";
            this.starLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starLast.Size = new System.Drawing.Size(14, 16);
            this.starLast.TabIndex = 2;
            this.starLast.Text = "*";
            this.starLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSpecialty
            // 
            this.lblSpecialty.AutoSize = true;
            this.lblSpecialty.BackColor = System.Drawing.SystemColors.Control;
            this.lblSpecialty.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSpecialty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialty.Location = new System.Drawing.Point(28, 138);
            this.lblSpecialty.Name = "lblSpecialty";
            this.lblSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSpecialty.Size = new System.Drawing.Size(124, 16);
            this.lblSpecialty.TabIndex = 13;
            this.lblSpecialty.Text = " Provider Specialty:";
            this.lblSpecialty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(330, 53);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(14, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "*";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabControlRefProv
            // 
            this.tabControlRefProv.Controls.Add(this.tabReferring);
            this.tabControlRefProv.Controls.Add(this.tabPrimaryCareProvider);
            this.tabControlRefProv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRefProv.ItemSize = new System.Drawing.Size(200, 18);
            this.tabControlRefProv.Location = new System.Drawing.Point(0, 0);
            this.tabControlRefProv.Name = "tabControlRefProv";
            this.tabControlRefProv.SelectedIndex = 0;
            this.tabControlRefProv.Size = new System.Drawing.Size(824, 491);
            this.tabControlRefProv.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlRefProv.TabIndex = 0;
            // 
            // tabReferring
            // 
            this.tabReferring.BackColor = System.Drawing.SystemColors.Control;
            this.tabReferring.Controls.Add(this._refCntrlRP);
            this.tabReferring.Controls.Add(this.grpName);
            this.tabReferring.Location = new System.Drawing.Point(4, 22);
            this.tabReferring.Name = "tabReferring";
            this.tabReferring.Padding = new System.Windows.Forms.Padding(3);
            this.tabReferring.Size = new System.Drawing.Size(816, 465);
            this.tabReferring.TabIndex = 0;
            this.tabReferring.Text = "Referring Provider";
            // 
            // _refCntrlRP
            // 
            this._refCntrlRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._refCntrlRP.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refCntrlRP.Location = new System.Drawing.Point(15, 239);
            this._refCntrlRP.MaxRefQuantity = 0;
            this._refCntrlRP.Name = "_refCntrlRP";
            this._refCntrlRP.Size = new System.Drawing.Size(777, 166);
            this._refCntrlRP.TabIndex = 2;
            // 
            // tabPrimaryCareProvider
            // 
            this.tabPrimaryCareProvider.BackColor = System.Drawing.SystemColors.Control;
            this.tabPrimaryCareProvider.Controls.Add(this._refCntrlPCP);
            this.tabPrimaryCareProvider.Controls.Add(this.grpPCName);
            this.tabPrimaryCareProvider.Location = new System.Drawing.Point(4, 22);
            this.tabPrimaryCareProvider.Name = "tabPrimaryCareProvider";
            this.tabPrimaryCareProvider.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrimaryCareProvider.Size = new System.Drawing.Size(816, 465);
            this.tabPrimaryCareProvider.TabIndex = 1;
            this.tabPrimaryCareProvider.Text = "Primary Care Provider";
            // 
            // _refCntrlPCP
            // 
            this._refCntrlPCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._refCntrlPCP.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refCntrlPCP.Location = new System.Drawing.Point(15, 229);
            this._refCntrlPCP.MaxRefQuantity = 0;
            this._refCntrlPCP.Name = "_refCntrlPCP";
            this._refCntrlPCP.Size = new System.Drawing.Size(776, 166);
            this._refCntrlPCP.TabIndex = 2;
            // 
            // grpPCName
            // 
            this.grpPCName.BackColor = System.Drawing.SystemColors.Control;
            this.grpPCName.Controls.Add(this.btnPCHelp);
            this.grpPCName.Controls.Add(this.cmdPCChooser);
            this.grpPCName.Controls.Add(this.txtPCSpecialtyDesc);
            this.grpPCName.Controls.Add(this.txtPCID);
            this.grpPCName.Controls.Add(this.cmbPCIDQual);
            this.grpPCName.Controls.Add(this.txtPCSuffix);
            this.grpPCName.Controls.Add(this.txtPCMiddle);
            this.grpPCName.Controls.Add(this.txtPCFirst);
            this.grpPCName.Controls.Add(this.txtPCLast);
            this.grpPCName.Controls.Add(this.btnPCClear);
            this.grpPCName.Controls.Add(this.btnPCSave);
            this.grpPCName.Controls.Add(this.txtPCSpecialty);
            this.grpPCName.Controls.Add(this.lblPCID);
            this.grpPCName.Controls.Add(this.lblPCIDQual);
            this.grpPCName.Controls.Add(this.lblPCSuffix);
            this.grpPCName.Controls.Add(this.lblPCMiddle);
            this.grpPCName.Controls.Add(this.lblPCFirst);
            this.grpPCName.Controls.Add(this.lblPCLast);
            this.grpPCName.Controls.Add(this.starPCLast);
            this.grpPCName.Controls.Add(this.lblPCSpecialty);
            this.grpPCName.Controls.Add(this.label2);
            this.grpPCName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpPCName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpPCName.Location = new System.Drawing.Point(15, 6);
            this.grpPCName.Name = "grpPCName";
            this.grpPCName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpPCName.Size = new System.Drawing.Size(777, 217);
            this.grpPCName.TabIndex = 0;
            this.grpPCName.TabStop = false;
            this.grpPCName.Text = "Primary Care Provider's Information";
            // 
            // btnPCHelp
            // 
            this.btnPCHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnPCHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPCHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPCHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPCHelp.Location = new System.Drawing.Point(11, 167);
            this.btnPCHelp.Name = "btnPCHelp";
            this.btnPCHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPCHelp.Size = new System.Drawing.Size(73, 41);
            this.btnPCHelp.TabIndex = 19;
            this.btnPCHelp.Text = "Help";
            this.btnPCHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPCHelp.UseVisualStyleBackColor = false;
            this.btnPCHelp.Click += new System.EventHandler(this.BtnPCHelp_Click);
            // 
            // cmdPCChooser
            // 
            this.cmdPCChooser.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPCChooser.CausesValidation = false;
            this.cmdPCChooser.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPCChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmdPCChooser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPCChooser.Location = new System.Drawing.Point(275, 135);
            this.cmdPCChooser.Name = "cmdPCChooser";
            this.cmdPCChooser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPCChooser.Size = new System.Drawing.Size(33, 25);
            this.cmdPCChooser.TabIndex = 15;
            this.cmdPCChooser.Text = "...";
            this.cmdPCChooser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdPCChooser.UseVisualStyleBackColor = false;
            this.cmdPCChooser.Click += new System.EventHandler(this.CmdPCChooser_Click);
            // 
            // txtPCSpecialtyDesc
            // 
            this.txtPCSpecialtyDesc.AcceptsReturn = true;
            this.txtPCSpecialtyDesc.BackColor = System.Drawing.Color.White;
            this.txtPCSpecialtyDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCSpecialtyDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCSpecialtyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCSpecialtyDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCSpecialtyDesc.Location = new System.Drawing.Point(315, 135);
            this.txtPCSpecialtyDesc.MaxLength = 30;
            this.txtPCSpecialtyDesc.Name = "txtPCSpecialtyDesc";
            this.txtPCSpecialtyDesc.ReadOnly = true;
            this.txtPCSpecialtyDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCSpecialtyDesc.Size = new System.Drawing.Size(449, 22);
            this.txtPCSpecialtyDesc.TabIndex = 16;
            // 
            // txtPCID
            // 
            this.txtPCID.AcceptsReturn = true;
            this.txtPCID.BackColor = System.Drawing.Color.White;
            this.txtPCID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCID.Location = new System.Drawing.Point(499, 87);
            this.txtPCID.MaxLength = 30;
            this.txtPCID.Name = "txtPCID";
            this.txtPCID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCID.Size = new System.Drawing.Size(169, 22);
            this.txtPCID.TabIndex = 12;
            this.txtPCID.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // cmbPCIDQual
            // 
            this.cmbPCIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPCIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPCIDQual.BackColor = System.Drawing.Color.White;
            this.cmbPCIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbPCIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbPCIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPCIDQual.Items.AddRange(new object[] {
            "24 - Employer's Identification Number",
            "34 - Social Security Number",
            "XX - National Provider Identifier"});
            this.cmbPCIDQual.Location = new System.Drawing.Point(155, 87);
            this.cmbPCIDQual.Name = "cmbPCIDQual";
            this.cmbPCIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbPCIDQual.Size = new System.Drawing.Size(294, 24);
            this.cmbPCIDQual.TabIndex = 10;
            this.cmbPCIDQual.SelectedIndexChanged += new System.EventHandler(this.CmbPCIDQual_SelectedIndexChanged);
            this.cmbPCIDQual.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // txtPCSuffix
            // 
            this.txtPCSuffix.AcceptsReturn = true;
            this.txtPCSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtPCSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCSuffix.Location = new System.Drawing.Point(587, 55);
            this.txtPCSuffix.MaxLength = 10;
            this.txtPCSuffix.Name = "txtPCSuffix";
            this.txtPCSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCSuffix.Size = new System.Drawing.Size(81, 22);
            this.txtPCSuffix.TabIndex = 8;
            this.txtPCSuffix.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // txtPCMiddle
            // 
            this.txtPCMiddle.AcceptsReturn = true;
            this.txtPCMiddle.BackColor = System.Drawing.SystemColors.Window;
            this.txtPCMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCMiddle.Location = new System.Drawing.Point(391, 55);
            this.txtPCMiddle.MaxLength = 25;
            this.txtPCMiddle.Name = "txtPCMiddle";
            this.txtPCMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCMiddle.Size = new System.Drawing.Size(145, 22);
            this.txtPCMiddle.TabIndex = 6;
            this.txtPCMiddle.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // txtPCFirst
            // 
            this.txtPCFirst.AcceptsReturn = true;
            this.txtPCFirst.BackColor = System.Drawing.Color.LightCyan;
            this.txtPCFirst.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCFirst.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCFirst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCFirst.Location = new System.Drawing.Point(155, 55);
            this.txtPCFirst.MaxLength = 25;
            this.txtPCFirst.Name = "txtPCFirst";
            this.txtPCFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCFirst.Size = new System.Drawing.Size(178, 22);
            this.txtPCFirst.TabIndex = 4;
            this.txtPCFirst.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // txtPCLast
            // 
            this.txtPCLast.AcceptsReturn = true;
            this.txtPCLast.BackColor = System.Drawing.Color.LightCyan;
            this.txtPCLast.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCLast.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCLast.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCLast.Location = new System.Drawing.Point(155, 19);
            this.txtPCLast.MaxLength = 35;
            this.txtPCLast.Name = "txtPCLast";
            this.txtPCLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCLast.Size = new System.Drawing.Size(513, 22);
            this.txtPCLast.TabIndex = 1;
            this.txtPCLast.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // btnPCClear
            // 
            this.btnPCClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnPCClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPCClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPCClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPCClear.Location = new System.Drawing.Point(707, 167);
            this.btnPCClear.Name = "btnPCClear";
            this.btnPCClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPCClear.Size = new System.Drawing.Size(65, 41);
            this.btnPCClear.TabIndex = 18;
            this.btnPCClear.Text = "Clear";
            this.btnPCClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPCClear.UseVisualStyleBackColor = false;
            this.btnPCClear.Click += new System.EventHandler(this.BtnPCClear_Click);
            // 
            // btnPCSave
            // 
            this.btnPCSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnPCSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPCSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnPCSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPCSave.Location = new System.Drawing.Point(635, 167);
            this.btnPCSave.Name = "btnPCSave";
            this.btnPCSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPCSave.Size = new System.Drawing.Size(65, 41);
            this.btnPCSave.TabIndex = 17;
            this.btnPCSave.Text = "Save";
            this.btnPCSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPCSave.UseVisualStyleBackColor = false;
            this.btnPCSave.Click += new System.EventHandler(this.BtnPCSave_Click);
            // 
            // txtPCSpecialty
            // 
            this.txtPCSpecialty.AcceptsReturn = true;
            this.txtPCSpecialty.BackColor = System.Drawing.Color.White;
            this.txtPCSpecialty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPCSpecialty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPCSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPCSpecialty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtPCSpecialty.Location = new System.Drawing.Point(155, 135);
            this.txtPCSpecialty.MaxLength = 30;
            this.txtPCSpecialty.Name = "txtPCSpecialty";
            this.txtPCSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPCSpecialty.Size = new System.Drawing.Size(113, 22);
            this.txtPCSpecialty.TabIndex = 14;
            this.txtPCSpecialty.TextChanged += new System.EventHandler(this.ControlPC_TextChanged);
            // 
            // lblPCID
            // 
            this.lblPCID.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCID.Location = new System.Drawing.Point(472, 90);
            this.lblPCID.Name = "lblPCID";
            this.lblPCID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCID.Size = new System.Drawing.Size(28, 20);
            this.lblPCID.TabIndex = 11;
            this.lblPCID.Text = "ID:";
            this.lblPCID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPCIDQual
            // 
            this.lblPCIDQual.AutoSize = true;
            this.lblPCIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCIDQual.Location = new System.Drawing.Point(17, 90);
            this.lblPCIDQual.Name = "lblPCIDQual";
            this.lblPCIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCIDQual.Size = new System.Drawing.Size(135, 16);
            this.lblPCIDQual.TabIndex = 9;
            this.lblPCIDQual.Text = "Referrer'sID Qualifier:";
            this.lblPCIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPCSuffix
            // 
            this.lblPCSuffix.AutoSize = true;
            this.lblPCSuffix.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCSuffix.Location = new System.Drawing.Point(542, 58);
            this.lblPCSuffix.Name = "lblPCSuffix";
            this.lblPCSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCSuffix.Size = new System.Drawing.Size(42, 16);
            this.lblPCSuffix.TabIndex = 7;
            this.lblPCSuffix.Text = "Suffix:";
            this.lblPCSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPCMiddle
            // 
            this.lblPCMiddle.AutoSize = true;
            this.lblPCMiddle.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCMiddle.Location = new System.Drawing.Point(345, 58);
            this.lblPCMiddle.Name = "lblPCMiddle";
            this.lblPCMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCMiddle.Size = new System.Drawing.Size(49, 16);
            this.lblPCMiddle.TabIndex = 5;
            this.lblPCMiddle.Text = "Middle";
            this.lblPCMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPCFirst
            // 
            this.lblPCFirst.AutoSize = true;
            this.lblPCFirst.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCFirst.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCFirst.Location = new System.Drawing.Point(76, 58);
            this.lblPCFirst.Name = "lblPCFirst";
            this.lblPCFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCFirst.Size = new System.Drawing.Size(76, 16);
            this.lblPCFirst.TabIndex = 3;
            this.lblPCFirst.Text = "First Name:";
            this.lblPCFirst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPCLast
            // 
            this.lblPCLast.AutoSize = true;
            this.lblPCLast.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCLast.Location = new System.Drawing.Point(76, 22);
            this.lblPCLast.Name = "lblPCLast";
            this.lblPCLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCLast.Size = new System.Drawing.Size(76, 16);
            this.lblPCLast.TabIndex = 0;
            this.lblPCLast.Text = "Last Name:";
            this.lblPCLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starPCLast
            // 
            this.starPCLast.AutoSize = true;
            this.starPCLast.BackColor = System.Drawing.SystemColors.Control;
            this.starPCLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.starPCLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starPCLast.ForeColor = System.Drawing.Color.Red;
            this.starPCLast.Location = new System.Drawing.Point(667, 19);
            this.starPCLast.Name = "starPCLast";
            this.starPCLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starPCLast.Size = new System.Drawing.Size(14, 16);
            this.starPCLast.TabIndex = 2;
            this.starPCLast.Text = "*";
            this.starPCLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPCSpecialty
            // 
            this.lblPCSpecialty.AutoSize = true;
            this.lblPCSpecialty.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCSpecialty.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPCSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPCSpecialty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPCSpecialty.Location = new System.Drawing.Point(28, 138);
            this.lblPCSpecialty.Name = "lblPCSpecialty";
            this.lblPCSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPCSpecialty.Size = new System.Drawing.Size(124, 16);
            this.lblPCSpecialty.TabIndex = 13;
            this.lblPCSpecialty.Text = " Provider Specialty:";
            this.lblPCSpecialty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(331, 53);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(14, 16);
            this.label2.TabIndex = 20;
            this.label2.Text = "*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CntrlReferringProvider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlRefProv);
            this.Name = "CntrlReferringProvider";
            this.Size = new System.Drawing.Size(824, 491);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.tabControlRefProv.ResumeLayout(false);
            this.tabReferring.ResumeLayout(false);
            this.tabPrimaryCareProvider.ResumeLayout(false);
            this.grpPCName.ResumeLayout(false);
            this.grpPCName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
