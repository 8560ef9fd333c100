/*
 * A Windows Forms control that edits the claim's attending provider, held in a Provider object
 * built for entity code "71". FillControl builds that object from the claim data and pushes its
 * name, ID, specialty and reference values into the fields. Save and close validate the fields and
 * then write them back. Two autocomplete helpers react to typing. One matches the ID or last name
 * against stored providers and reloads the form through FindProvider; the other checks the
 * specialty code against the "ProviderTaxonomy" list. _provider is the state that load, save,
 * clear and dirty tracking all share, and it is replaced on every load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry.ProviderControls
{
    /// <summary>
    /// The public methods are the hooks the hosting claim form calls. FillControl loads from
    /// ClaimEntry.ItemClaim, CanCloseControl saves before leaving, and ActionsBeforeCloseMainForm
    /// stores the provider. The private handlers are wired to the designer controls below.
    /// </summary>
    internal class CntrlAttendingProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Stays null until the first load or save. Clear and Save only change its reference-grid
        /// state when it already exists.
        /// </summary>
        private Provider _provider = null;
        /// <summary>
        /// Created once in the constructor. SetEntities passes it the database and the auto-ID and
        /// auto-name flags. Its Provider object is searched by FindProvider, tested for existence
        /// during validation, and passed to SaveEntity on close.
        /// </summary>
        private SqlProviderAutocompleteHelper _sqlProviderHelper;
        /// <summary>
        /// Holds the cached taxonomy table in sourceTable. BindDescription fills it on first use,
        /// so it stays null until the specialty box is first checked.
        /// </summary>
        private readonly XMLAutocompleteHelper _xMLAutocompleteHelper;
        public CntrlAttendingProvider()
        {
            InitializeComponent();         
            // Prepares the reference grid before SetVersionChangesInControls sets its field
            // lengths and qualifier list.
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            // Watches the ID and last-name boxes and calls FindProvider when a stored provider
            // matches.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(this.txtIDCode, this.txtLastName, FindProvider);
            // Must follow InitializeComponent because it restyles controls that are created there.
            SetVersionChangesInControls();
             // Created last so that BindDescription, its callback, can rely on the other fields
             // already existing. BindDescription reads txtSpecialty.Text directly rather than its
             // string argument.
             _xMLAutocompleteHelper = new XMLAutocompleteHelper(this.txtSpecialty,
                  BindDescription        , "ProviderTaxonomy");
        }
      
        /// <summary>
        /// Reads the taxonomy table on first use only and then reuses it. An empty specialty box
        /// does nothing. On an exact match the box is set to the stored value and the description
        /// is shown. With no match, both boxes are cleared and the user is warned.
        /// </summary>
        private void BindDescription(string str)
        {
            DataTable data = null;
            if (_xMLAutocompleteHelper.sourceTable == null)
            {
                _xMLAutocompleteHelper.GetData();
            }
            data = _xMLAutocompleteHelper.sourceTable;
            // If GetData leaves sourceTable null, nothing happens: no description is shown and no
            // warning is given.
            if (data != null && (!string.IsNullOrEmpty(txtSpecialty.Text.Trim())))
            {
                // Single quotes are doubled so the Select filter stays valid: typing O'X builds
                // the filter value ='O''X'.
                DataRow[] filteredCustomers = data.Select("value ='" + txtSpecialty.Text.Trim().Replace("'", "''") + "'"); 
                // DataTable.Select returns an empty array when nothing matches. Only the first
                // matching row is used if several share the value.
                if (filteredCustomers!=null &&filteredCustomers.Length>0)
                {
                    txtSpecialty.Text = Convert.ToString(filteredCustomers[0]["value"]);
                    txtSpecialtyDesc.Visible = true;
                    txtSpecialtyDesc.Text = Convert.ToString(filteredCustomers[0]["description"]);
                }
                else
                {
                    // The unmatched code is removed rather than kept, so it is not left in the box
                    // for a later save to write into PRV.
                    txtSpecialty.Text = string.Empty;
                    txtSpecialtyDesc.Text = string.Empty;
                    txtSpecialtyDesc.Visible = false;
                    HIPAABase.Messages.HIPAAMessageBox.ShowWarning("Please select valid Provider Speciality.", "");
                }
            }

        }

        /// <summary>
        /// Runs at construction and again from SetVersionChanges. For 5010 the ID type and ID get
        /// the situational colour and their stars are hidden. Otherwise they get the required colour
        /// and the stars are shown.
        /// </summary>
        private void SetVersionChangesInControls()
        {
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtIDCode);
            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual, starIDQual);
            if (ClaimEntry.ClaimIs5010)
            {
                cmbIDQual.BackColor = ClaimEntry.ColorSituational;
                txtIDCode.BackColor = ClaimEntry.ColorSituational;
            }
            else
            {
                cmbIDQual.BackColor = ClaimEntry.ColorRequired;
                txtIDCode.BackColor = ClaimEntry.ColorRequired;
            }
            // The stars follow the same 5010 test as the colours above: in 5010 the ID type and ID
            // are shown as optional, otherwise as required.
            starIDQual.Visible = !ClaimEntry.ClaimIs5010;
            starID.Visible = !ClaimEntry.ClaimIs5010;
            Provider.SetLengthPRV(txtSpecialty);
            // Space-separated qualifier codes for the reference grid: four for 5010, thirteen for
            // other versions.
            string refQuals = "0B 1G G2 LU";
            // The four-code 5010 list is the default. For any other version the whole string is
            // replaced, not extended.
            if (!ClaimEntry.ClaimIs5010)
            {
                refQuals = "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
            }
            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(refQuals);
        }

        private void cmdChooser_Click(System.Object sender, System.EventArgs e)
        {
            Provider.FillSpecialty(txtSpecialty, txtSpecialtyDesc);
        }

        /// <summary>
        /// Resets only the on-screen fields and disables the reference grid. The Provider's stored
        /// segments are left as they are until a later save.
        /// </summary>
        private void ClearAttendingProvider()
        {
            txtFirstName.Text = "";
            txtLastName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";
            // SelectedIndex -1 leaves the combo with no choice. Validation reads -1 as a missing
            // provider code once a specialty is entered.
            cmbIDQual.SelectedIndex = -1;
            txtIDCode.Text = "";
            cmbProviderCode.SelectedIndex = -1;
            txtSpecialty.Text = "";
            txtSpecialtyDesc.Text = "";
            txtSpecialtyDesc.Visible = false;
            // ClearControl can be called by the host before any load or save, while _provider is
            // still null.
            if (_provider != null)
            {
                _provider.EnableRef(false);
            }
        }

        /// <summary>
        /// The reference grid is enabled only after a successful save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!SaveAttendingProvider())
            {
                return;
            }
            // An all-empty group also makes SaveAttendingProvider return true after clearing the
            // provider data, so the grid is enabled in that case too.
            if (_provider != null)
            {
                _provider.EnableRef(true);
            }
        }
        /// <summary>
        /// Creates the Provider on first use and binds it to the reference grid. If every control
        /// in the group is empty, the provider data is cleared and true is returned without
        /// validating. Otherwise the fields are validated with messages, then NM1, PRV and REF are
        /// written in that order. Any exception is shown to the user and reported as a failed save.
        /// </summary>
        private bool SaveAttendingProvider()
        {
            try
            {
                if (_provider == null)
                {
                    // Entity code "71" is used here, in SaveNM1 and on load, so the saved NM1 and
                    // the loaded data agree.
                    _provider = new Provider(new string[] { "71" });
                    _provider.SetREF(_refCntrl);
                }
                // Only controls inside grpName are checked. The reference grid sits directly on
                // the user control, outside the group, so grid entries don't prevent this clear.
                if (EntryCtrlUtil.ControlIsCleared(grpName))
                {
                    // Returning here skips SaveNM1, SavePRV and SaveREF entirely.
                    _provider.Clear();
                    return true;
                }
                if (!ValidateAttendingProvider(true))
                {
                    return false;
                }
                _provider.SaveNM1("71", txtLastName.Text, txtFirstName.Text, txtMiddle.Text, txtSuffix.Text, StringFunc.GetCode(cmbIDQual), (txtIDCode.Text), null);
                // The role code is the text before the dash, trimmed, so "AT - Attending" is saved
                // as "AT".
                _provider.SavePRV((Unidata.Field(cmbProviderCode.Text, "-", 1)).Trim(), txtSpecialty.Text);
                _provider.SaveREF();
                return true;
            }
            catch (Exception ex)
            {
                // Returning false means btnSave_Click leaves the grid state alone and
                // CanCloseControl reports that the control cannot close.
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
            
        }

        /// <summary>
        /// Order matters. Delimiters are checked before TrimSpacesInTextBoxes, so a field holding
        /// only spaces then counts as empty for the required checks below. All problems are
        /// gathered into one message. With showMessageWithWarning false the check runs silently;
        /// load uses that mode to decide whether to enable the reference grid.
        /// </summary>
        private bool ValidateAttendingProvider(bool showMessageWithWarning)
        {
            // A true result means delimiters were found, so the data is invalid. With
            // showMessageWithWarning false, nothing is shown.
            if (ClaimEntryUtils.CheckDelimitersInTxt(this, showMessageWithWarning))
            {
                return false;
            }
            // Trimming rewrites the boxes, which can fire Control_TextChanged. That is why
            // LoadAttendingProvider resets IsDirty only after this silent check has run.
            EntryCtrlUtil.TrimSpacesInTextBoxes(this);
            // Catches combo text that was typed rather than picked from the list. Such text could
            // otherwise pass the SelectedIndex test below.
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning))
            {
                return false;
            }
            string msg = string.Empty;
            // Messages accumulate rather than stopping at the first problem. With both names
            // empty, msg holds two lines, each ending in a newline.
            if (txtLastName.Text == "")
            {
                msg = "The Last Name is required" + Environment.NewLine;
            }
            if (txtFirstName.Text == "")
            {
                msg = msg + "The First Name is required" + Environment.NewLine;
            }
            // The ID check receives whether a stored-provider lookup object exists.
            msg = msg + Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Attending Provider", true);            
            // Provider code rules apply only when a specialty is entered. In 5010, "AT -
            // Attending" passes because its text contains "AT".
            if (txtSpecialty.Text != "")
            {
                if (cmbProviderCode.SelectedIndex == -1)
                {
                    msg = msg + "The Provider Code is required" + Environment.NewLine;
                }
                // "SU - Supervising" fails this test, so in 5010 a supervising code with a
                // specialty is rejected.
                if (ClaimEntry.ClaimIs5010 && !cmbProviderCode.Text.Contains("AT"))
                {
                    msg = msg + "The Provider Code must be AT in 5010" + Environment.NewLine;
                }                
            }            

            if (string.IsNullOrEmpty(msg))
            {
                return true;
            }
            // In silent mode the collected text is discarded and only the false result is used.
            if (showMessageWithWarning)
            {
                HIPAABase.Messages.HIPAAMessageBox.ShowWarning(msg, "");
            }
            return false;
        }

        private void btnClear_Click(System.Object sender, System.EventArgs e)
        {
            ClearAttendingProvider();
        }

        /// <summary>
        /// Replaces _provider with one built from the given data, which is either the claim or a
        /// looked-up stored provider. The reference grid allows 4 entries for 5010 and 5 otherwise.
        /// IsDirty is reset last because filling the fields fires TextChanged, which sets it.
        /// </summary>
        private void LoadAttendingProvider(DynamicArray itemClaim)
        {
            try
            {
                // A new Provider is built on every load. The previous object, with its dirty flag
                // and reference bindings, is dropped.
                _provider = new Provider(itemClaim, new string[] { "71" });
                _provider.SetREF(_refCntrl);
                _provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle, txtSuffix, cmbIDQual, txtIDCode);
                _provider.LoadPRV(txtSpecialty, txtSpecialtyDesc, cmbProviderCode);
                // Set after SetREF has bound the grid to the new Provider, and again on each load,
                // because the version can change between loads.
                _refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 4 : 5;
                // For example, claim data with no last name loads with the grid disabled. Nothing
                // is shown, because validation runs silently.
                _provider.EnableRef(ValidateAttendingProvider(false));
                _provider.IsDirty = false;
            }
            catch (Exception ex)
            {
                // If the failure happens partway through, some fields may already be filled and
                // _provider already replaced.
                LogEntry.MessageBoxWithError(ex);
            }
        }

        public void ClearControl()
        {
            ClearAttendingProvider();
        }

        /// <summary>
        /// Saves only when a last name is entered; otherwise closing is allowed without saving. A
        /// successful save also stores the provider through the lookup helper.
        /// </summary>
        public bool CanCloseControl()
        {
            // The raw text is checked before any trimming. A last name of only spaces still
            // triggers a save, and validation then trims it and rejects it as missing, so close is
            // refused.
            if (txtLastName.Text != "")
            {
                bool ret = SaveAttendingProvider();
                if (ret)
                {
                    // After a true result _provider has been created by the save, so the stored
                    // record reflects the values just validated.
                    _provider?.SaveEntity(_sqlProviderHelper.Provider);
                }
                return ret;
            }
            return true;
        }

        public void ActionsBeforeCloseMainForm()
        {
            // Stores the provider whenever one exists, without validating.
            _provider?.SaveEntity(_sqlProviderHelper.Provider);
        }

        public void FillControl()
        {
            // Replaces whatever is on screen with the claim's data; edits that were not saved are
            // overwritten.
            LoadAttendingProvider(ClaimEntry.ItemClaim);
            txtLastName.Focus();
        }

        public void SetVersionChanges()
        {
            SetVersionChangesInControls();
        }

        /// <summary>
        /// Rechecks the ID value each time the ID type changes.
        /// </summary>
        private void cmbIDQual_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }

        public void SetEntities(DatabaseUtil db, bool useAutoIDs , bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        /// <summary>
        /// Searches by the current ID and last name, limited to the Provider's allowed entity codes
        /// and position. If nothing is found, the fields stay as they are. Otherwise the form is
        /// cleared and reloaded, which replaces _provider.
        /// </summary>
        private void FindProvider()
        {
            // Reads _provider.AllowedEntityCodes and ProvPos. A load or save must therefore have
            // set _provider before the helper can call this.
            DynamicArray entityProvider = _sqlProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text, _provider.AllowedEntityCodes, _provider.ProvPos);
            if (entityProvider == null)
            {
                return;
            }
            // Clearing first empties the previous provider's values before the stored provider is
            // filled in, including the specialty description.
            ClearControl();
            LoadAttendingProvider(entityProvider);
        }

        /// <summary>
        /// Shared by the editable fields and combos; any edit marks the provider as changed.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            _provider.IsDirty = true;
        }

        /// <summary>
        /// Designer-created controls. The Tag strings on the combos carry the labels used elsewhere
        /// for messages.
        /// </summary>
        private System.Windows.Forms.Button cmdChooser;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtMiddle;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.TextBox txtIDCode;
        private System.Windows.Forms.ComboBox cmbIDQual;
        private System.Windows.Forms.ComboBox cmbProviderCode;
        private System.Windows.Forms.TextBox txtSpecialty;
        private System.Windows.Forms.TextBox txtSpecialtyDesc;
        private System.Windows.Forms.Label lblLast;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.Label lblMiddle;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.Label lblIDQual;
        private System.Windows.Forms.Label lblID;
        /// <summary>
        /// starLast is always visible. starIDQual and starID are toggled by version in
        /// SetVersionChangesInControls.
        /// </summary>
        private System.Windows.Forms.Label starLast;
        private System.Windows.Forms.Label starIDQual;
        private System.Windows.Forms.Label starID;
        private System.Windows.Forms.Label lblProvCode;
        private System.Windows.Forms.Label lblSpecialty;
        /// <summary>
        /// label1 is the red required star beside the first-name box, matching the first-name check
        /// in validation.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Added to the user control rather than to grpName, so it lies outside the group that
        /// ControlIsCleared inspects.
        /// </summary>
        private HIPAAEntryUtils.CntrlRefGrid _refCntrl;
        /// <summary>
        /// Holds designer components that need disposal; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls, including the
            // reference grid, are released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Combo items use the "code - description" form that the save path splits
        /// on the dash. The specialty description box starts hidden and read-only until a taxonomy
        /// match shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdChooser = new System.Windows.Forms.Button();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtMiddle = new System.Windows.Forms.TextBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.txtIDCode = new System.Windows.Forms.TextBox();
            this.cmbIDQual = new System.Windows.Forms.ComboBox();
            this.cmbProviderCode = new System.Windows.Forms.ComboBox();
            this.txtSpecialty = new System.Windows.Forms.TextBox();
            this.txtSpecialtyDesc = new System.Windows.Forms.TextBox();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblMiddle = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.lblIDQual = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.starLast = new System.Windows.Forms.Label();
            this.starIDQual = new System.Windows.Forms.Label();
            this.starID = new System.Windows.Forms.Label();
            this.lblProvCode = new System.Windows.Forms.Label();
            this.lblSpecialty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._refCntrl = new HIPAAEntryUtils.CntrlRefGrid();
            this.grpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdChooser
            // 
            this.cmdChooser.BackColor = System.Drawing.SystemColors.Control;
            this.cmdChooser.CausesValidation = false;
            this.cmdChooser.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmdChooser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdChooser.Location = new System.Drawing.Point(384, 169);
            this.cmdChooser.Name = "cmdChooser";
            this.cmdChooser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdChooser.Size = new System.Drawing.Size(33, 25);
            this.cmdChooser.TabIndex = 19;
            this.cmdChooser.Text = "...";
            this.cmdChooser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdChooser.UseVisualStyleBackColor = false;
            this.cmdChooser.Click += new System.EventHandler(this.cmdChooser_Click);
            // 
            // grpName
            // 
            this.grpName.BackColor = System.Drawing.SystemColors.Control;
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtMiddle);
            this.grpName.Controls.Add(this.txtSuffix);
            this.grpName.Controls.Add(this.txtIDCode);
            this.grpName.Controls.Add(this.cmbIDQual);
            this.grpName.Controls.Add(this.cmbProviderCode);
            this.grpName.Controls.Add(this.txtSpecialty);
            this.grpName.Controls.Add(this.cmdChooser);
            this.grpName.Controls.Add(this.txtSpecialtyDesc);
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.lblFirst);
            this.grpName.Controls.Add(this.lblMiddle);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.lblIDQual);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Controls.Add(this.starLast);
            this.grpName.Controls.Add(this.starIDQual);
            this.grpName.Controls.Add(this.starID);
            this.grpName.Controls.Add(this.lblProvCode);
            this.grpName.Controls.Add(this.lblSpecialty);
            this.grpName.Controls.Add(this.label1);
            this.grpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpName.Location = new System.Drawing.Point(8, 7);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpName.Size = new System.Drawing.Size(777, 244);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Attending Provider's Information";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHelp.Location = new System.Drawing.Point(19, 197);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHelp.Size = new System.Drawing.Size(73, 41);
            this.btnHelp.TabIndex = 21;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(707, 197);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnClear.Size = new System.Drawing.Size(57, 41);
            this.btnClear.TabIndex = 23;
            this.btnClear.Text = "&Clear";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(643, 197);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSave.Size = new System.Drawing.Size(57, 41);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "&Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = System.Drawing.Color.LightCyan;
            this.txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLastName.Location = new System.Drawing.Point(232, 24);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastName.Size = new System.Drawing.Size(473, 22);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = System.Drawing.Color.LightCyan;
            this.txtFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFirstName.Location = new System.Drawing.Point(232, 56);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFirstName.Size = new System.Drawing.Size(162, 22);
            this.txtFirstName.TabIndex = 4;
            this.txtFirstName.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = System.Drawing.SystemColors.Window;
            this.txtMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMiddle.Location = new System.Drawing.Point(451, 56);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMiddle.Size = new System.Drawing.Size(121, 22);
            this.txtMiddle.TabIndex = 6;
            this.txtMiddle.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            this.txtSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuffix.Location = new System.Drawing.Point(619, 56);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSuffix.Size = new System.Drawing.Size(86, 22);
            this.txtSuffix.TabIndex = 8;
            this.txtSuffix.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtIDCode
            // 
            this.txtIDCode.AcceptsReturn = true;
            this.txtIDCode.BackColor = System.Drawing.Color.LightCyan;
            this.txtIDCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIDCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIDCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtIDCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtIDCode.Location = new System.Drawing.Point(552, 93);
            this.txtIDCode.MaxLength = 30;
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIDCode.Size = new System.Drawing.Size(153, 22);
            this.txtIDCode.TabIndex = 13;
            this.txtIDCode.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // cmbIDQual
            // 
            this.cmbIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIDQual.BackColor = System.Drawing.Color.LightCyan;
            this.cmbIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbIDQual.Items.AddRange(new object[] {
            "24 - Employer's Identification Number",
            "34 - Social Security Number",
            "XX - National Provider Identifier"});
            this.cmbIDQual.Location = new System.Drawing.Point(232, 93);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbIDQual.Size = new System.Drawing.Size(273, 24);
            this.cmbIDQual.TabIndex = 10;
            this.cmbIDQual.Tag = "Attending Provider's ID Type";
            this.cmbIDQual.SelectedIndexChanged += new System.EventHandler(this.cmbIDQual_SelectedIndexChanged);
            this.cmbIDQual.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // cmbProviderCode
            // 
            this.cmbProviderCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProviderCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProviderCode.BackColor = System.Drawing.Color.White;
            this.cmbProviderCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbProviderCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbProviderCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbProviderCode.Items.AddRange(new object[] {
            "AT - Attending",
            "SU - Supervising"});
            this.cmbProviderCode.Location = new System.Drawing.Point(232, 134);
            this.cmbProviderCode.Name = "cmbProviderCode";
            this.cmbProviderCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbProviderCode.Size = new System.Drawing.Size(273, 24);
            this.cmbProviderCode.TabIndex = 16;
            this.cmbProviderCode.Tag = "Provider Code";
            this.cmbProviderCode.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtSpecialty
            // 
            this.txtSpecialty.AcceptsReturn = true;
            this.txtSpecialty.BackColor = System.Drawing.Color.White;
            this.txtSpecialty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSpecialty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSpecialty.Location = new System.Drawing.Point(232, 169);
            this.txtSpecialty.MaxLength = 30;
            this.txtSpecialty.Name = "txtSpecialty";
            this.txtSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSpecialty.Size = new System.Drawing.Size(145, 22);
            this.txtSpecialty.TabIndex = 18;
            this.txtSpecialty.Tag = "txtSpecialty";
            this.txtSpecialty.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // txtSpecialtyDesc
            // 
            this.txtSpecialtyDesc.AcceptsReturn = true;
            this.txtSpecialtyDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtSpecialtyDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSpecialtyDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSpecialtyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialtyDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSpecialtyDesc.Location = new System.Drawing.Point(424, 169);
            this.txtSpecialtyDesc.MaxLength = 0;
            this.txtSpecialtyDesc.Name = "txtSpecialtyDesc";
            this.txtSpecialtyDesc.ReadOnly = true;
            this.txtSpecialtyDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSpecialtyDesc.Size = new System.Drawing.Size(340, 22);
            this.txtSpecialtyDesc.TabIndex = 20;
            this.txtSpecialtyDesc.Visible = false;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.SystemColors.Control;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLast.Location = new System.Drawing.Point(27, 27);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLast.Size = new System.Drawing.Size(199, 16);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "Attending Provider's Last Name:";
            this.lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = System.Drawing.SystemColors.Control;
            this.lblFirst.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFirst.Location = new System.Drawing.Point(150, 59);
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
            this.lblMiddle.Location = new System.Drawing.Point(405, 59);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMiddle.Size = new System.Drawing.Size(49, 16);
            this.lblMiddle.TabIndex = 5;
            this.lblMiddle.Text = "Middle";
            this.lblMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = System.Drawing.SystemColors.Control;
            this.lblSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSuffix.Location = new System.Drawing.Point(578, 59);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSuffix.Size = new System.Drawing.Size(39, 16);
            this.lblSuffix.TabIndex = 7;
            this.lblSuffix.Text = "Suffix";
            this.lblSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDQual
            // 
            this.lblIDQual.AutoSize = true;
            this.lblIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.lblIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIDQual.Location = new System.Drawing.Point(44, 96);
            this.lblIDQual.Name = "lblIDQual";
            this.lblIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIDQual.Size = new System.Drawing.Size(182, 16);
            this.lblIDQual.TabIndex = 9;
            this.lblIDQual.Text = "Attending Provider's ID Type:";
            this.lblIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.SystemColors.Control;
            this.lblID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblID.Location = new System.Drawing.Point(520, 95);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblID.Size = new System.Drawing.Size(31, 20);
            this.lblID.TabIndex = 12;
            this.lblID.Text = "ID:";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starLast
            // 
            this.starLast.AutoSize = true;
            this.starLast.BackColor = System.Drawing.SystemColors.Control;
            this.starLast.Cursor = System.Windows.Forms.Cursors.Default;
            this.starLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.starLast.ForeColor = System.Drawing.Color.Red;
            this.starLast.Location = new System.Drawing.Point(705, 24);
            this.starLast.Name = "starLast";
            this.starLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starLast.Size = new System.Drawing.Size(14, 16);
            this.starLast.TabIndex = 2;
            this.starLast.Text = "*";
            this.starLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starIDQual
            // 
            this.starIDQual.AutoSize = true;
            this.starIDQual.BackColor = System.Drawing.SystemColors.Control;
            this.starIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            this.starIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.starIDQual.ForeColor = System.Drawing.Color.Red;
            this.starIDQual.Location = new System.Drawing.Point(504, 91);
            this.starIDQual.Name = "starIDQual";
            this.starIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starIDQual.Size = new System.Drawing.Size(14, 16);
            this.starIDQual.TabIndex = 11;
            this.starIDQual.Text = "*";
            this.starIDQual.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starID
            // 
            this.starID.AutoSize = true;
            this.starID.BackColor = System.Drawing.SystemColors.Control;
            this.starID.Cursor = System.Windows.Forms.Cursors.Default;
            this.starID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.starID.ForeColor = System.Drawing.Color.Red;
            this.starID.Location = new System.Drawing.Point(704, 88);
            this.starID.Name = "starID";
            this.starID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.starID.Size = new System.Drawing.Size(14, 16);
            this.starID.TabIndex = 14;
            this.starID.Text = "*";
            this.starID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblProvCode
            // 
            this.lblProvCode.AutoSize = true;
            this.lblProvCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblProvCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProvCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProvCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProvCode.Location = new System.Drawing.Point(128, 137);
            this.lblProvCode.Name = "lblProvCode";
            this.lblProvCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProvCode.Size = new System.Drawing.Size(98, 16);
            this.lblProvCode.TabIndex = 15;
            this.lblProvCode.Text = "Provider Code:";
            this.lblProvCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSpecialty
            // 
            this.lblSpecialty.AutoSize = true;
            this.lblSpecialty.BackColor = System.Drawing.SystemColors.Control;
            this.lblSpecialty.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSpecialty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialty.Location = new System.Drawing.Point(39, 172);
            this.lblSpecialty.Name = "lblSpecialty";
            this.lblSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSpecialty.Size = new System.Drawing.Size(190, 16);
            this.lblSpecialty.TabIndex = 17;
            this.lblSpecialty.Text = "Attending Provider's Specialty:";
            this.lblSpecialty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(392, 54);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(14, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "*";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this._refCntrl.Location = new System.Drawing.Point(9, 257);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new System.Drawing.Size(776, 166);
            this._refCntrl.TabIndex = 0;
            // 
            // CntrlAttendingProvider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._refCntrl);
            this.Controls.Add(this.grpName);
            this.ForeColor = System.Drawing.SystemColors.MenuText;
            this.Name = "CntrlAttendingProvider";
            this.Size = new System.Drawing.Size(792, 459);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
