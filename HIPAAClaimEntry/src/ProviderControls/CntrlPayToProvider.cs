/*
 * Edits the pay-to provider section of the shared claim record ClaimEntry.ItemClaim, which
 * occupies value positions 34 through 46. Loading fills the boxes from that record only when the
 * stored ID is present and differs from field 23. Saving does one of two things: if the group is
 * empty it blanks those positions, otherwise it validates, writes the boxes and the reference grid
 * rows back, and passes the record to the autocomplete provider. The reference grid is enabled
 * only after a successful save or a valid load, and it is emptied and disabled whenever the form
 * is cleared. CanCloseControl runs the same save, so failed validation makes it return false.
 */
using System;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAEntryUtils;
using HIPAABase.Messages;
using DynamicArrayNamespace;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry.ProviderControls
{
    /// <summary>Pay to provider control</summary>
	internal class CntrlPayToProvider : UserControl, IClaimControl, IAutocompleteCtrl
	{
		/// <summary>
		/// Provider may be null, so every use below goes through the null-conditional operator and
		/// does nothing when no provider is set.
		/// </summary>
		private SqlProviderAutocompleteHelper _sqlProviderHelper = null;
        #region Components
        /// <summary>
        /// The labels prefixed lbl are captions only; no method below reads or changes them after
        /// InitializeComponent.
        /// </summary>
        private Label lblFirst;
		private Label lblMiddle;
		private Label lblSuffix;
		private Label lblIDQual;
		private Label lblID;
		private Label lblAddress1;
		private Label lblAddress2;
		private Label lblCity;
		private Label lblZip;
		private Label lblState;
		private Label lblLast;
		private Button btnHelp;
		private ComboBox cmbState;
		private Button btnSave;
		private TextBox txtLastName;
		private TextBox txtFirstName;
		private TextBox txtMiddle;
		private TextBox txtSuffix;
		private ComboBox cmbIDQualifier;
		private TextBox txtID;
		private TextBox txtAdd1;
		private TextBox txtAdd2;
		private TextBox txtCity;
		private TextBox txtZip;
		/// <summary>
		/// The seven star labels are red asterisks beside the seven boxes ValidatePayToProvider
		/// requires: last name, ID qualifier, ID, address 1, city, state and ZIP.
		/// </summary>
		private Label starID;
		/// <summary>
		/// Every input box and the Save, Clear and Help buttons sit inside this group. The
		/// delimiter, trim, combo-text and cleared checks are all given the group rather than
		/// single boxes.
		/// </summary>
		private GroupBox grpName;
		private Button btnClear;
		private Label starZip;
		private Label starAddress;
		private Label starIDQual;
		private Label starLast;
		private Label starCity;
		private Label starState;
		private ToolTip ToolTipMain;
		/// <summary>
		/// The grid is added to the control itself, not to grpName, so the group checks do not
		/// cover it. SavePayToProvider writes its rows on their own into values 45 and 46.
		/// </summary>
		private CntrlRefGrid _refCntrl;
		/// <summary>
		/// The container holds only ToolTipMain, which is created with it in InitializeComponent;
		/// Dispose releases it through this field.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>Create pay to provider control</summary>
		public CntrlPayToProvider()
		{
			// The lines after this use _refCntrl, txtID, txtLastName and cmbState, which exist
			// only once InitializeComponent has created them.
			InitializeComponent();

            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 5);
            // The ID and last-name boxes given here are the same two boxes whose text FindProvider
            // uses as lookup keys.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtID, txtLastName, FindProvider);
            // The state list is filled at runtime. LoadPayToProvider and TxtZip_Validated then
            // select a state from it by code.
            cmbState.Items.AddRange(DictionariesUtil.GetStatesCodesList());
        }
        /// <summary>Validate controls</summary>
        private bool ValidatePayToProvider(bool showMessageWithWarning)
        {
            // A delimiter failure returns at once, before trimming and before the required-field
            // messages are gathered.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning))
                return false;
            // Trimming runs before the empty-string checks below, so those checks see the trimmed
            // text.
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);

            // Both combo boxes keep the default drop-down style with list autocomplete, so free
            // text can be typed into them. This check runs before the required-field list is
            // built.
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning))
                return false;

            // Messages accumulate so one warning lists every missing field. For example, an empty
            // last name and an empty ZIP give a two-line warning.
            string errorMessage = String.Empty;
            // The first check assigns with = and the rest append, so the message starts empty on
            // each call.
            if (txtLastName.Text == "")
                errorMessage = "The Last Name is required" + Environment.NewLine;
            // The two combo boxes are checked by selection index, not by text, so text that leaves
            // no item selected counts as missing.
            if (cmbIDQualifier.SelectedIndex == -1)
                errorMessage += "The ID Qualifier is required" + Environment.NewLine;
            if (txtID.Text == "")
                errorMessage += "The ID is required" + Environment.NewLine;
            if (txtAdd1.Text == "")
                errorMessage += "The Address1 is required" + Environment.NewLine;
            if (txtCity.Text == "")
                errorMessage += "The City is required" + Environment.NewLine;
            if (cmbState.SelectedIndex == -1)
                errorMessage += "The State is required" + Environment.NewLine;
            if (txtZip.Text == "")
                errorMessage += "The zip code is required" + Environment.NewLine;

            // An empty message means every required box passed.
            if (String.IsNullOrEmpty(errorMessage))
                return true;
            
            // With the flag false, as when loading, failure is silent and only the return value
            // matters.
            if (showMessageWithWarning)
            {
                HIPAAMessageBox.ShowWarning(errorMessage, "");
            }
            return false;
		}
        /// <summary>Clear providerr</summary>
		public void ClearPaytoProvider()
        {
            // Only the boxes are reset. The claim record keeps its values 34 through 46 until a
            // save with the group empty blanks them.
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";
            cmbIDQualifier.SelectedIndex = -1;
            txtID.Text = "";
            txtAdd1.Text = "";
            txtAdd2.Text = "";
            txtCity.Text = "";
            cmbState.SelectedIndex = -1;
            txtZip.Text = "";
            // Clearing the boxes also empties and disables the grid, though values 45 and 46 in
            // the claim stay as they were.
            EnableRef(false);
        }
		/// <summary>Save provider</summary>
		private void BtnSave_Click(object sender, EventArgs e)
		{
            // On a failed save the grid keeps its state and its current rows.
            if (!SavePayToProvider())
                return;
            // Enabling reloads the grid from values 45 and 46 just written. After a save of an
            // empty group, value 45 has no rows, so LoadREF returns and the grid is only enabled.
            EnableRef(true);
        }
		/// <summary>Save pay to provider</summary>
		private bool SavePayToProvider()
        {
            // An entirely empty group counts as a successful save: validation is skipped and the
            // loop blanks values 34 through 46.
            if (EntryCtrlUtil.ControlIsCleared(grpName))
            {
                // Thirteen positions, 34 to 46 inclusive, are blanked, including the reference
                // values.
                for (int i = 34; i <= 46; i++)
                {
                    ClaimEntry.ItemClaim.Value(i).StringValue = "";
                }
                return true;
            }
           
            // Validation trims the boxes, so the texts written below are the trimmed ones.
            if (!ValidatePayToProvider(true))
                return false;

            // Position 34 is always written as the constant "87" whenever a filled-in pay-to
            // provider is saved.
            ClaimEntry.ItemClaim.Value(34).StringValue = "87";
            // The name, ID, address and city boxes are set to upper case in the designer, so these
            // values are stored in capitals.
            ClaimEntry.ItemClaim.Value(35).StringValue = txtLastName.Text;
            ClaimEntry.ItemClaim.Value(36).StringValue = txtFirstName.Text;
            ClaimEntry.ItemClaim.Value(37).StringValue = txtMiddle.Text;
            ClaimEntry.ItemClaim.Value(38).StringValue = txtSuffix.Text;
            // Only the qualifier code of the selected item is stored, taken with a space
            // delimiter, e.g. "XX" from "XX - Health Care Provider ID".
            ClaimEntry.ItemClaim.Value(39).StringValue = Unidata.Field(cmbIDQualifier.Text, " ");
            // The ID box allows up to 30 characters; a value loaded from the record is not cut to
            // that length.
            ClaimEntry.ItemClaim.Value(40).StringValue = txtID.Text;
            // Both address lines share value 41, as subvalues 1 and 2.
            ClaimEntry.ItemClaim.SubValue(41, 1, 1).StringValue = txtAdd1.Text;
            // Address 2 has MaxLength 0 in the designer, so unlike address 1 it has no
            // 60-character cap, and it is not required.
            ClaimEntry.ItemClaim.SubValue(41, 1, 2).StringValue = txtAdd2.Text;
            ClaimEntry.ItemClaim.Value(42).StringValue = txtCity.Text;
            // The state is stored as the combo text as it stands, without the split applied to the
            // qualifier.
            ClaimEntry.ItemClaim.Value(43).StringValue = cmbState.Text;
            ClaimEntry.ItemClaim.Value(44).StringValue = txtZip.Text;
            // Values 45 and 46 are reset here before the loop below refills them from the grid.
            ClaimEntry.ItemClaim.Value(45).StringValue = "";
            ClaimEntry.ItemClaim.Value(46).StringValue = "";

            // Each grid row becomes one subvalue index: two rows fill subvalues 1 and 2 of both
            // value 45 and value 46.
            var refs = _refCntrl.GetREF();
            // The grid list is zero-based but subvalues are one-based, hence refs[i-1]. REF01 and
            // REF02 of the same row go to the same subvalue index in 45 and 46.
            for (int i = 1; i <= refs.Count; i++)
            {
                // For i = 1 this reads refs[0], the first grid row.
                var reference = refs[i-1];
                ClaimEntry.ItemClaim.SubValue(45, 1, i).StringValue = reference.REF01;
                ClaimEntry.ItemClaim.SubValue(46, 1, i).StringValue = reference.REF02;
            }
            // The same index 1 is passed to LoadPayToEntity in FindProvider.
            _sqlProviderHelper.Provider?.SavePayToEntity(ClaimEntry.ItemClaim, 1);

            // Reaching here means the boxes passed validation and the claim now matches the form.
            return true;
        }
		/// <summary>Clear providers controls</summary>
		private void BtnClear_Click(object sender, EventArgs e) => ClearPaytoProvider();
        /// <summary>Load data from dynamic array to control</summary>
		public void LoadPayToProvider(DynamicArray ItemClaim)
        {
            // An empty ID, or one equal to field 23, means no separate pay-to provider is on
            // record. The boxes are left as they are and the reference grid is cleared and
            // disabled.
            if (ItemClaim.Value(40).StringValue == ItemClaim.Field(23).StringValue ||
                ItemClaim.Value(40).StringValue == "")
            {
                // The boxes keep any text already typed; only FindProvider clears them before
                // calling this method.
                EnableRef(false);
                return;
            }
            // The name parts load from the same positions SavePayToProvider writes, 35 to 38.
            txtLastName.Text = ItemClaim.Value(35).StringValue;
            txtFirstName.Text = ItemClaim.Value(36).StringValue;
            txtMiddle.Text = ItemClaim.Value(37).StringValue;
            txtSuffix.Text = ItemClaim.Value(38).StringValue;
            // Selects the combo item matching the stored qualifier code; the same lookup is used
            // for the state below.
            cmbIDQualifier.FindIndex(ItemClaim.Value(39).StringValue);
            // Here value 40 is known to be non-empty and different from field 23.
            txtID.Text = ItemClaim.Value(40).StringValue;
            // The two address lines come back from subvalues 1 and 2 of value 41, as saved.
            txtAdd1.Text = ItemClaim.SubValue(41, 1, 1).StringValue;
            txtAdd2.Text = ItemClaim.SubValue(41, 1, 2).StringValue;
            txtCity.Text = ItemClaim.Value(42).StringValue;
            cmbState.FindIndex(ItemClaim.Value(43).StringValue);
            // Setting Text in code does not raise the ZIP box's Validated event, so the ZIP lookup
            // does not overwrite the city just loaded.
            txtZip.Text = ItemClaim.Value(44).StringValue;

            // A silent validation decides the grid state, so an incomplete stored provider shows
            // its fields but leaves the grid empty and disabled.
            EnableRef(ValidatePayToProvider(false));
		}
        /// <summary>
        /// Enabling reloads the grid rows from values 45 and 46 of the claim. Disabling also clears
        /// the grid, so rows typed but not saved are lost.
        /// </summary>
        private void EnableRef(bool enable)
        {
            if (enable)
            {
                _refCntrl.Enabled = true;
                LoadREF();
            }
            else
            {
                _refCntrl.Clear();
                _refCntrl.Enabled = false;
            }
        }
        /// <summary>
        /// The rows are read from the shared claim ClaimEntry.ItemClaim, not from the array given
        /// to LoadPayToProvider, so a provider found by FindProvider does not bring its own rows.
        /// </summary>
        private void LoadREF()
        {
            // The row count comes from value 45 alone, and value 46 is read at the same indexes.
            // With zero rows the grid is left untouched.
            int counter = ClaimEntry.ItemClaim.Value(45).count;
            // When value 45 is empty, any rows already in the grid stay.
            if (counter == 0)
                return;

            var refSegments = new System.Collections.Generic.List<CntrlRefGrid.RefSegment>();
            // Subvalue indexes run from 1 to counter; value 46 at an index with no value 45 entry
            // is never read.
            for (int i = 1; i <= counter; i++)
                refSegments.Add(new CntrlRefGrid.RefSegment(ClaimEntry.ItemClaim.SubValue(45, 1, i).StringValue, 
                    ClaimEntry.ItemClaim.SubValue(46, 1, i).StringValue, ""));
            
            // The grid receives the whole list at once.
            _refCntrl.LoadREF(refSegments);
        }
		/// <summary>
		/// Only digits and backspace (character 8) are accepted from typing, so the ZIP box holds
		/// digits up to its length limit of 9.
		/// </summary>
		private void TxtZip_KeyPress(object sender, KeyPressEventArgs e)
            => e.Handled = !Char.IsDigit(e.KeyChar) && e.KeyChar != 8;
        /// <summary>Clear theform</summary>
		public void ClearControl() => ClearPaytoProvider();
        /// <summary>Save controls</summary>
		public bool CanCloseControl()
		{
			// Closing uses the full save, so a partly filled form returns false here and a warning
			// is shown.
			return SavePayToProvider();
        }
        /// <summary>No actions</summary>
		public void ActionsBeforeCloseMainForm(){ }
        /// <summary>Load providers information</summary>
		public void FillControl()
		{
			// Focus moves to the last name box after the load, whether or not any data was loaded.
			LoadPayToProvider(ClaimEntry.ItemClaim);
			// The focus call follows the load, so the last name box is active even when the load
			// returned early.
			txtLastName.Focus();
        }
		/// <summary>No action</summary>
		public void SetVersionChanges() { }
        /// <summary>Set database entities for autocomplete</summary>
        public void SetEntities(HIPAAUtilities.Database.DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            // The flags are passed straight to the helper, which was built in the constructor with
            // the ID and last-name boxes.
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }
		/// <summary>Load provider by sql query</summary>
        private void FindProvider()
        {
            // The current ID and last name texts are the lookup keys. A null result, or no
            // provider, leaves the form unchanged.
            var provider = _sqlProviderHelper.Provider?.LoadPayToEntity(txtID.Text, txtLastName.Text, 1);
            // No match, or no provider set, leaves the typed ID and last name in place.
            if (provider == null)
                return;            
            
            // Clearing first removes any values left from earlier entry and disables the grid
            // before the reload.
            ClearPaytoProvider();
            // The found array goes through the same field-23 test, so a result whose value 40 is
            // empty or equals its field 23 leaves the form cleared with the grid disabled.
            LoadPayToProvider(provider);
        }
        /// <summary>
        /// The ZIP box raises this after it loses focus and validates. The Clear button has
        /// CausesValidation false, so clicking it straight from the ZIP box skips this lookup.
        /// </summary>
        private void TxtZip_Validated(object sender, EventArgs e)
        {
            string city, state;
            // For an unknown ZIP the city and state stay as typed. On a hit the city is
            // overwritten and the matching state is selected.
            if (!DictionariesEntry.ZipCodes.TryGetValueType(txtZip.Text, out city, out state))
                return;

            // A found city replaces any city already typed.
            txtCity.Text = city;
            // The state is selected by the code the lookup returns, through the same search
            // LoadPayToProvider uses.
            cmbState.FindIndex(state);
        }
        #region Components
        /// <summary>Dispose</summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; child controls are released by the
			// base class.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			// The base call runs whether or not the container was disposed.
			base.Dispose(disposing);
		}
		/// <summary>Component designer</summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtMiddle = new System.Windows.Forms.TextBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.cmbIDQualifier = new System.Windows.Forms.ComboBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtAdd1 = new System.Windows.Forms.TextBox();
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtZip = new System.Windows.Forms.TextBox();
            this.starID = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.lblLast = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.starZip = new System.Windows.Forms.Label();
            this.starAddress = new System.Windows.Forms.Label();
            this.starIDQual = new System.Windows.Forms.Label();
            this.starLast = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblIDQual = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.starCity = new System.Windows.Forms.Label();
            this.starState = new System.Windows.Forms.Label();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this._refCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.grpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp.Location = new System.Drawing.Point(8, 224);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp.Size = new System.Drawing.Size(73, 41);
            this.btnHelp.TabIndex = 31;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            // 
            // cmbState
            // 
            this.cmbState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbState.BackColor = System.Drawing.Color.LightCyan;
            this.cmbState.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbState.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbState.Location = new System.Drawing.Point(666, 181);
            this.cmbState.Name = "cmbState";
            this.cmbState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbState.Size = new System.Drawing.Size(73, 24);
            this.cmbState.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(624, 224);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSave.Size = new System.Drawing.Size(65, 41);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLastName.Location = new System.Drawing.Point(168, 24);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastName.Size = new System.Drawing.Size(571, 22);
            this.txtLastName.TabIndex = 0;
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = System.Drawing.SystemColors.Window;
            this.txtFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFirstName.Location = new System.Drawing.Point(168, 56);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstName.Size = new System.Drawing.Size(244, 22);
            this.txtFirstName.TabIndex = 1;
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = System.Drawing.SystemColors.Window;
            this.txtMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMiddle.Location = new System.Drawing.Point(471, 56);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMiddle.Size = new System.Drawing.Size(127, 22);
            this.txtMiddle.TabIndex = 2;
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuffix.Location = new System.Drawing.Point(650, 56);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuffix.Size = new System.Drawing.Size(89, 22);
            this.txtSuffix.TabIndex = 3;
            // 
            // cmbIDQualifier
            // 
            this.cmbIDQualifier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIDQualifier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIDQualifier.BackColor = System.Drawing.Color.LightCyan;
            this.cmbIDQualifier.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbIDQualifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQualifier.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIDQualifier.Items.AddRange(new object[] {
            "34 - SSN",
            "XX - Health Care Provider ID",
            "24 - Employer\'s Indentification Number"});
            this.cmbIDQualifier.Location = new System.Drawing.Point(440, 88);
            this.cmbIDQualifier.Name = "cmbIDQualifier";
            this.cmbIDQualifier.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbIDQualifier.Size = new System.Drawing.Size(299, 24);
            this.cmbIDQualifier.TabIndex = 5;
            // 
            // txtID
            // 
            this.txtID.AcceptsReturn = true;
            this.txtID.BackColor = System.Drawing.Color.LightCyan;
            this.txtID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtID.Location = new System.Drawing.Point(168, 88);
            this.txtID.MaxLength = 30;
            this.txtID.Name = "txtID";
            this.txtID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtID.Size = new System.Drawing.Size(185, 22);
            this.txtID.TabIndex = 4;
            // 
            // txtAdd1
            // 
            this.txtAdd1.AcceptsReturn = true;
            this.txtAdd1.BackColor = System.Drawing.Color.LightCyan;
            this.txtAdd1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd1.Location = new System.Drawing.Point(168, 120);
            this.txtAdd1.MaxLength = 60;
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd1.Size = new System.Drawing.Size(571, 22);
            this.txtAdd1.TabIndex = 6;
            // 
            // txtAdd2
            // 
            this.txtAdd2.AcceptsReturn = true;
            this.txtAdd2.BackColor = System.Drawing.SystemColors.Window;
            this.txtAdd2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAdd2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAdd2.Location = new System.Drawing.Point(168, 152);
            this.txtAdd2.MaxLength = 0;
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAdd2.Size = new System.Drawing.Size(571, 22);
            this.txtAdd2.TabIndex = 7;
            // 
            // txtCity
            // 
            this.txtCity.AcceptsReturn = true;
            this.txtCity.BackColor = System.Drawing.Color.LightCyan;
            this.txtCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtCity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCity.Location = new System.Drawing.Point(317, 184);
            this.txtCity.MaxLength = 35;
            this.txtCity.Name = "txtCity";
            this.txtCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCity.Size = new System.Drawing.Size(269, 22);
            this.txtCity.TabIndex = 9;
            // 
            // txtZip
            // 
            this.txtZip.AcceptsReturn = true;
            this.txtZip.BackColor = System.Drawing.Color.LightCyan;
            this.txtZip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtZip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtZip.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtZip.Location = new System.Drawing.Point(168, 184);
            this.txtZip.MaxLength = 9;
            this.txtZip.Name = "txtZip";
            this.txtZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtZip.Size = new System.Drawing.Size(91, 22);
            this.txtZip.TabIndex = 8;
            this.txtZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtZip_KeyPress);
            this.txtZip.Validated += new System.EventHandler(this.TxtZip_Validated);
            // 
            // starID
            // 
            this.starID.AutoSize = true;
            this.starID.BackColor = System.Drawing.SystemColors.Control;
            this.starID.Cursor = System.Windows.Forms.Cursors.Default;
            this.starID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starID.ForeColor = System.Drawing.Color.Red;
            this.starID.Location = new System.Drawing.Point(352, 88);
            this.starID.Name = "starID";
            this.starID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starID.Size = new System.Drawing.Size(14, 16);
            this.starID.TabIndex = 11;
            this.starID.Text = "*";
            this.starID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grpName
            // 
            this.grpName.BackColor = System.Drawing.SystemColors.Control;
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.cmbState);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtMiddle);
            this.grpName.Controls.Add(this.txtSuffix);
            this.grpName.Controls.Add(this.cmbIDQualifier);
            this.grpName.Controls.Add(this.txtID);
            this.grpName.Controls.Add(this.txtAdd1);
            this.grpName.Controls.Add(this.txtAdd2);
            this.grpName.Controls.Add(this.txtCity);
            this.grpName.Controls.Add(this.txtZip);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.starZip);
            this.grpName.Controls.Add(this.starID);
            this.grpName.Controls.Add(this.starAddress);
            this.grpName.Controls.Add(this.starIDQual);
            this.grpName.Controls.Add(this.starLast);
            this.grpName.Controls.Add(this.lblFirst);
            this.grpName.Controls.Add(this.lblMiddle);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.lblIDQual);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Controls.Add(this.lblAddress1);
            this.grpName.Controls.Add(this.lblAddress2);
            this.grpName.Controls.Add(this.lblCity);
            this.grpName.Controls.Add(this.lblZip);
            this.grpName.Controls.Add(this.lblState);
            this.grpName.Controls.Add(this.starCity);
            this.grpName.Controls.Add(this.starState);
            this.grpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpName.Location = new System.Drawing.Point(12, 5);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpName.Size = new System.Drawing.Size(777, 276);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Pay-To Provider\'s Information (only if different from Billing Provider)";
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.SystemColors.Control;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLast.Location = new System.Drawing.Point(10, 26);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLast.Size = new System.Drawing.Size(155, 16);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "Last/Organization Name:";
            this.lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.CausesValidation = false;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(704, 224);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClear.Size = new System.Drawing.Size(65, 41);
            this.btnClear.TabIndex = 30;
            this.btnClear.Text = "Clear";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // starZip
            // 
            this.starZip.AutoSize = true;
            this.starZip.BackColor = System.Drawing.SystemColors.Control;
            this.starZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.starZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starZip.ForeColor = System.Drawing.Color.Red;
            this.starZip.Location = new System.Drawing.Point(259, 180);
            this.starZip.Name = "starZip";
            this.starZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starZip.Size = new System.Drawing.Size(14, 16);
            this.starZip.TabIndex = 28;
            this.starZip.Text = "*";
            this.starZip.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starAddress
            // 
            this.starAddress.AutoSize = true;
            this.starAddress.BackColor = System.Drawing.SystemColors.Control;
            this.starAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.starAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starAddress.ForeColor = System.Drawing.Color.Red;
            this.starAddress.Location = new System.Drawing.Point(739, 120);
            this.starAddress.Name = "starAddress";
            this.starAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starAddress.Size = new System.Drawing.Size(14, 16);
            this.starAddress.TabIndex = 17;
            this.starAddress.Text = "*";
            this.starAddress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starIDQual
            // 
            this.starIDQual.AutoSize = true;
            this.starIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.starIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.starIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starIDQual.ForeColor = System.Drawing.Color.Red;
            this.starIDQual.Location = new System.Drawing.Point(739, 86);
            this.starIDQual.Name = "starIDQual";
            this.starIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starIDQual.Size = new System.Drawing.Size(14, 16);
            this.starIDQual.TabIndex = 14;
            this.starIDQual.Text = "*";
            this.starIDQual.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starLast
            // 
            this.starLast.AutoSize = true;
            this.starLast.BackColor = System.Drawing.SystemColors.Control;
            this.starLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.starLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starLast.ForeColor = System.Drawing.Color.Red;
            this.starLast.Location = new System.Drawing.Point(739, 21);
            this.starLast.Name = "starLast";
            this.starLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starLast.Size = new System.Drawing.Size(14, 16);
            this.starLast.TabIndex = 2;
            this.starLast.Text = "*";
            this.starLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = System.Drawing.SystemColors.Control;
            this.lblFirst.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirst.Location = new System.Drawing.Point(89, 59);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFirst.Size = new System.Drawing.Size(76, 16);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = "First Name:";
            this.lblFirst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.BackColor = System.Drawing.SystemColors.Control;
            this.lblMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMiddle.Location = new System.Drawing.Point(417, 59);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMiddle.Size = new System.Drawing.Size(52, 16);
            this.lblMiddle.TabIndex = 5;
            this.lblMiddle.Text = "Middle:";
            this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = System.Drawing.SystemColors.Control;
            this.lblSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuffix.Location = new System.Drawing.Point(605, 59);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuffix.Size = new System.Drawing.Size(42, 16);
            this.lblSuffix.TabIndex = 7;
            this.lblSuffix.Text = "Suffix:";
            this.lblSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDQual
            // 
            this.lblIDQual.AutoSize = true;
            this.lblIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDQual.Location = new System.Drawing.Point(365, 91);
            this.lblIDQual.Name = "lblIDQual";
            this.lblIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDQual.Size = new System.Drawing.Size(76, 16);
            this.lblIDQual.TabIndex = 12;
            this.lblIDQual.Text = "ID Qualifier:";
            this.lblIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.BackColor = System.Drawing.SystemColors.Control;
            this.lblID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblID.Location = new System.Drawing.Point(87, 91);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblID.Size = new System.Drawing.Size(78, 16);
            this.lblID.TabIndex = 9;
            this.lblID.Text = "Provider ID:";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress1.Location = new System.Drawing.Point(93, 123);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress1.Size = new System.Drawing.Size(72, 16);
            this.lblAddress1.TabIndex = 15;
            this.lblAddress1.Text = "Address 1:";
            this.lblAddress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddress2.Location = new System.Drawing.Point(93, 155);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAddress2.Size = new System.Drawing.Size(69, 16);
            this.lblAddress2.TabIndex = 18;
            this.lblAddress2.Text = "Address2:";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.BackColor = System.Drawing.SystemColors.Control;
            this.lblCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCity.Location = new System.Drawing.Point(278, 187);
            this.lblCity.Name = "lblCity";
            this.lblCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCity.Size = new System.Drawing.Size(33, 16);
            this.lblCity.TabIndex = 20;
            this.lblCity.Text = "City:";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblZip
            // 
            this.lblZip.AutoSize = true;
            this.lblZip.BackColor = System.Drawing.SystemColors.Control;
            this.lblZip.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZip.Location = new System.Drawing.Point(132, 187);
            this.lblZip.Name = "lblZip";
            this.lblZip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblZip.Size = new System.Drawing.Size(30, 16);
            this.lblZip.TabIndex = 26;
            this.lblZip.Text = "Zip:";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.SystemColors.Control;
            this.lblState.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblState.Location = new System.Drawing.Point(618, 185);
            this.lblState.Name = "lblState";
            this.lblState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblState.Size = new System.Drawing.Size(42, 16);
            this.lblState.TabIndex = 23;
            this.lblState.Text = "State:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starCity
            // 
            this.starCity.AutoSize = true;
            this.starCity.BackColor = System.Drawing.SystemColors.Control;
            this.starCity.Cursor = System.Windows.Forms.Cursors.Default;
            this.starCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starCity.ForeColor = System.Drawing.Color.Red;
            this.starCity.Location = new System.Drawing.Point(586, 181);
            this.starCity.Name = "starCity";
            this.starCity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starCity.Size = new System.Drawing.Size(14, 16);
            this.starCity.TabIndex = 22;
            this.starCity.Text = "*";
            this.starCity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starState
            // 
            this.starState.AutoSize = true;
            this.starState.BackColor = System.Drawing.SystemColors.Control;
            this.starState.Cursor = System.Windows.Forms.Cursors.Default;
            this.starState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.starState.ForeColor = System.Drawing.Color.Red;
            this.starState.Location = new System.Drawing.Point(738, 180);
            this.starState.Name = "starState";
            this.starState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starState.Size = new System.Drawing.Size(14, 16);
            this.starState.TabIndex = 25;
            this.starState.Text = "*";
            this.starState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refCntrl.Location = new System.Drawing.Point(13, 287);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new System.Drawing.Size(776, 166);
            this._refCntrl.TabIndex = 2;
            // 
            // CntrlPayToProvider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._refCntrl);
            this.Controls.Add(this.grpName);
            this.Name = "CntrlPayToProvider";
            this.Size = new System.Drawing.Size(824, 491);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
