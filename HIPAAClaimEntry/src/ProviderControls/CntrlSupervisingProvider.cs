/*
 * Edits the supervising physician's name, ID qualifier, ID and reference rows, stored in the claim
 * under entity code "DQ". The constructor builds the layout, ties the reference grid and
 * autocomplete helper to the fields, and applies the claim-version rules. FillControl loads the
 * claim into the shared _provider, and Save validates the fields before writing NM1 and then REF.
 * CanCloseControl saves before passing the helper's provider to SaveEntity. An autocomplete match
 * clears the fields and reloads them from the stored record, and any text edit marks _provider
 * dirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using static HIPAAClaimEntry.Classes.ClaimEntryUtils;

namespace HIPAAClaimEntry.ProviderControls
{
    internal class CntrlSupervisingProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        #region Member Variables
        /// <summary>
        /// Stays null until the claim is loaded or Save first runs, so most callers reach it
        /// through the ?. operator.
        /// </summary>
        private Provider _provider;
        /// <summary>
        /// Bound to the ID and last-name boxes; its Provider is passed to CheckIDandQual as a null
        /// test and to SaveEntity on close.
        /// </summary>
        private SqlProviderAutocompleteHelper _sqlProviderHelper; 
        #endregion

        #region Designer Variables
        private Button btnHelp;
        private Button btnSave;
        private Button btnClear;
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtSuffix;
        private ComboBox cmbIDQual;
        private GroupBox grpName;
        private TextBox txtIDCode;
        private Label starLast;
        private Label lblLast;
        private Label lblFirst;
        private Label lblMiddle;
        private Label lblSuffix;
        private Label lblIDQual;
        private Label lblID;
        private Label starFirst;
        private Label lblHeader;
        private ToolTip ToolTipMain;
        private CntrlRefGrid _refCntrl;
        private IContainer components = null;
        #endregion

        #region Constructor
        public CntrlSupervisingProvider()
        {
            InitializeComponent();

            // Prepares the grid from the REF code dictionary; SetVersionChangesInControls fills
            // its qualifier list afterwards.
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            // FindProvider is handed to the helper as the callback that loads a matched record.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtIDCode, txtLastName, FindProvider);

            // Runs last because it needs the grid and combo that InitializeComponent builds.
            SetVersionChangesInControls();
        }

        /// <summary>
        /// Method to make changes in designer depending of the version
        /// </summary>
        private void SetVersionChangesInControls()
        {
            SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtIDCode);

            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual);

            // In 5010 the first name is situational, so the box gets the situational color and the
            // red star is hidden; ValidateSupervisingProvider follows the same rule.
            txtFirstName.BackColor = ClaimEntry.ClaimIs5010 ? ClaimEntry.ColorSituational : ClaimEntry.ColorRequired;
            starFirst.Visible = !ClaimEntry.ClaimIs5010;

            // Space-separated REF qualifiers: 4 codes for 5010 and 17 for the older format.
            var refes = ClaimEntry.ClaimIs5010 ? "0B 1G G2 LU" : "0B 1B 1C 1D 1G 1H 1J B3 BQ EI FH G2 G3 N5 LU SY X5";

            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(refes);
        } 
        #endregion

        #region Methods

        /// <summary>
        /// Method to show the Supervising Provider 
        /// </summary>
        /// <param name="itemClaim">DynamicArray with the claim</param>
        private void LoadSupervisingProvider(DynamicArray itemClaim)
        {
            try
            {
                // Reads the "DQ" entity from the given claim record, which is either the open
                // claim or a record found by autocomplete.
                _provider = new Provider(itemClaim, new[] { "DQ" });
                _provider.SetREF(_refCntrl);

                _provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle, txtSuffix, cmbIDQual, txtIDCode);
                // Caps the grid at 4 reference rows in 5010 and 5 otherwise.
                _refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 4 : 5;
                // A silent validation decides whether the REF grid is usable, so an empty or
                // incomplete provider keeps it disabled until a save succeeds.
                _provider.EnableRef(ValidateSupervisingProvider(false));
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Method to clear the information of the supervising provider
        /// </summary>
        private void ClearSupervisingProvider()
        {
            // Only the screen is cleared here; the claim keeps its data until Save sees an empty
            // group and calls _provider.Clear.
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";

            cmbIDQual.SelectedIndex = -1;
            txtIDCode.Text = "";

            _provider?.EnableRef(false);
        }

        /// <summary>
        /// Method to validate the supervising provider
        /// </summary>
        /// <param name="showMessageWithWarning">bool flag to show a message with the error</param>
        /// <returns>Return true if the check is ok</returns>
        private bool ValidateSupervisingProvider(bool showMessageWithWarning)
        {
            // Delimiters are rejected before trimming and before the required-field tests, so
            // those tests see the trimmed text.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning))
                return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);

            if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbIDQual, showMessageWithWarning))
                return false;

            // Messages are collected so a single warning lists every problem; for example, a
            // non-5010 claim with both names empty gets two lines plus any ID message.
            var msg = string.Empty;
            if (txtLastName.Text == "")
                msg = "The Last Name is required" + Environment.NewLine;

            // First Name is not required in 5010
            if (!ClaimEntry.ClaimIs5010 && txtFirstName.Text == "")
                msg += "The First Name is required" + Environment.NewLine;

            // An empty result from CheckIDandQual means the ID and qualifier passed.
            msg += Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Supervising Provider");


            if (string.IsNullOrEmpty(msg))
                return true;

            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(msg);

            return false;
        }

        #endregion

        #region Handlers
        /// <summary>
        /// This is the methods for the event click in the save button, it get the data of the control
        /// and then save the NM1
        /// </summary>
        /// <param name="sender">The object that sends the event</param>
        /// <param name="e">event arguments</param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The REF grid is enabled only after a save succeeds.
            if (!Save())
                return;

            _provider?.EnableRef(true);
        }

        /// <summary>
        /// Method to save the supervising provider information
        /// </summary>
        /// <returns>Return true if the save operation completed successfully</returns>
        private bool Save()
        {
            try
            {
                // Created here when FillControl never ran, so a save still has an entity to write
                // to.
                if (_provider == null)
                {
                    _provider = new Provider(new[] { "DQ" });
                    _provider.SetREF(_refCntrl);
                }

                // A fully cleared group counts as a successful save that removes the supervising
                // provider, and validation is skipped.
                if (EntryCtrlUtil.ControlIsCleared(grpName))
                {
                    _provider.Clear();
                    return true;
                }

                if (!ValidateSupervisingProvider(true))
                    return false;

                _provider.SaveNM1(
                    "DQ",
                    txtLastName.Text,
                    txtFirstName.Text,
                    txtMiddle.Text,
                    txtSuffix.Text,
                    Unidata.Field(cmbIDQual.Text, " ", 1),
                    txtIDCode.Text);

                // REF rows are written after the NM1 segment.
                _provider.SaveREF();

                return true;
            }
            catch (Exception ex)
            {
                // An exception is reported and turned into false, so CanCloseControl keeps the
                // control open.
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        /// <summary>
        /// This is the method to call when the user click in the button clear to clear the information
        /// in the control of the supervising provider.
        /// </summary>
        /// <param name="sender">The object that sends the event</param>
        /// <param name="e">The arguments of the event</param>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearSupervisingProvider();
        }
        #endregion

        #region IClaimControl
        /// <summary>
        /// This is a general method that allow the main form to clear the information in the control
        /// </summary>
        public void ClearControl()
        {
            ClearSupervisingProvider();
        }

        /// <summary>
        /// Method to determine if the control can be closed, in that case the control
        /// will save und update the supervising provider
        /// </summary>
        /// <returns>Return true if the control can be closed</returns>
        public bool CanCloseControl()
        {
            // A failed save blocks closing, and SaveEntity is skipped.
            if (!Save())
                return false;

            _provider?.SaveEntity(_sqlProviderHelper.Provider);
            return true;
        }

        /// <summary>
        /// Method that is called before close the main form
        /// </summary>
        public void ActionsBeforeCloseMainForm()
        {
            // Fields are not saved here; only SaveEntity runs.
            _provider?.SaveEntity(_sqlProviderHelper.Provider);
        }

        /// <summary>
        /// This is a general method to fill in the control the supervising provider information
        /// that is saved in the claim
        /// </summary>
        public void FillControl()
        {
            // Always loads from the claim currently open in ClaimEntry.
            LoadSupervisingProvider(ClaimEntry.ItemClaim);
        }

        /// <summary>
        /// This is a general method to allow the main form set the changes of the version
        /// </summary>
        public void SetVersionChanges()
        {
            // Re-applies field lengths, ID qualifier setup and the REF list after the main form
            // switches version.
            SetVersionChangesInControls();
        }
        #endregion

        /// <summary>
        /// Method to check the id qualifier vs npi
        /// </summary>
        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rechecks the ID text against the newly chosen qualifier.
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }

        #region Autocomplete
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        private void FindProvider()
        {
            // Looks up a stored provider by ID and last name, limited to the current entity's
            // allowed codes and position; null means no match, and the fields stay as typed.
            var dyItem = _sqlProviderHelper.Provider.LoadEntity(
                  txtIDCode.Text,
                  txtLastName.Text,
                  _provider.AllowedEntityCodes, _provider.ProvPos);

            if (dyItem == null)
                return;

            // Clearing first keeps old values out of fields the found record leaves empty; the
            // load then replaces _provider.
            ClearControl();
            LoadSupervisingProvider(dyItem);
        }
        #endregion

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Wired to every text box and to the combo, so any edit flags the entity as changed.
            if (_provider != null)
                _provider.IsDirty = true;
        }

        #region Designer
        /// <summary>
        /// Disposes the designer container, which owns the ToolTip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each text box and the combo route TextChanged to Control_TextChanged, so layout edits
        /// must keep those hookups for dirty tracking to work.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnHelp = new Button();
            this.btnSave = new Button();
            this.btnClear = new Button();
            this.txtLastName = new TextBox();
            this.txtFirstName = new TextBox();
            this.txtMiddle = new TextBox();
            this.txtSuffix = new TextBox();
            this.cmbIDQual = new ComboBox();
            this.grpName = new GroupBox();
            this.txtIDCode = new TextBox();
            this.starLast = new Label();
            this.lblLast = new Label();
            this.lblFirst = new Label();
            this.lblMiddle = new Label();
            this.lblSuffix = new Label();
            this.lblIDQual = new Label();
            this.lblID = new Label();
            this.starFirst = new Label();
            this.lblHeader = new Label();
            this.ToolTipMain = new ToolTip(this.components);
            this._refCntrl = new CntrlRefGrid();
            this.grpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = SystemColors.Control;
            this.btnHelp.Cursor = Cursors.Default;
            this.btnHelp.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnHelp.ForeColor = SystemColors.ControlText;
            this.btnHelp.Location = new Point(8, 208);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = RightToLeft.No;
            this.btnHelp.Size = new Size(73, 33);
            this.btnHelp.TabIndex = 15;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.Cursor = Cursors.Default;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = SystemColors.ControlText;
            this.btnSave.Location = new Point(648, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = RightToLeft.No;
            this.btnSave.Size = new Size(57, 41);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = SystemColors.Control;
            this.btnClear.CausesValidation = false;
            this.btnClear.Cursor = Cursors.Default;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = SystemColors.ControlText;
            this.btnClear.Location = new Point(712, 200);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = RightToLeft.No;
            this.btnClear.Size = new Size(57, 41);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "Clear";
            this.btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.BtnClear_Click);
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = Color.LightCyan;
            this.txtLastName.CharacterCasing = CharacterCasing.Upper;
            this.txtLastName.Cursor = Cursors.IBeam;
            this.txtLastName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = SystemColors.WindowText;
            this.txtLastName.Location = new Point(200, 67);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = RightToLeft.No;
            this.txtLastName.Size = new Size(552, 22);
            this.txtLastName.TabIndex = 2;
            this.txtLastName.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = Color.LightCyan;
            this.txtFirstName.CharacterCasing = CharacterCasing.Upper;
            this.txtFirstName.Cursor = Cursors.IBeam;
            this.txtFirstName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = SystemColors.WindowText;
            this.txtFirstName.Location = new Point(200, 99);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = RightToLeft.No;
            this.txtFirstName.Size = new Size(391, 22);
            this.txtFirstName.TabIndex = 5;
            this.txtFirstName.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = SystemColors.Window;
            this.txtMiddle.CharacterCasing = CharacterCasing.Upper;
            this.txtMiddle.Cursor = Cursors.IBeam;
            this.txtMiddle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = SystemColors.WindowText;
            this.txtMiddle.Location = new Point(200, 131);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = RightToLeft.No;
            this.txtMiddle.Size = new Size(217, 22);
            this.txtMiddle.TabIndex = 8;
            this.txtMiddle.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = SystemColors.Window;
            this.txtSuffix.CharacterCasing = CharacterCasing.Upper;
            this.txtSuffix.Cursor = Cursors.IBeam;
            this.txtSuffix.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = SystemColors.WindowText;
            this.txtSuffix.Location = new Point(465, 131);
            this.txtSuffix.MaxLength = 15;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = RightToLeft.No;
            this.txtSuffix.Size = new Size(127, 22);
            this.txtSuffix.TabIndex = 10;
            this.txtSuffix.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // cmbIDQual
            // 
            this.cmbIDQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbIDQual.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbIDQual.BackColor = Color.White;
            this.cmbIDQual.Cursor = Cursors.Default;
            this.cmbIDQual.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQual.ForeColor = SystemColors.WindowText;
            this.cmbIDQual.Items.AddRange(new object[] {
            "24 - Employer's Identification Number",
            "34 - Social Security Number",
            "XX - National Provider Identifier"});
            this.cmbIDQual.Location = new Point(200, 163);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = RightToLeft.No;
            this.cmbIDQual.Size = new Size(273, 24);
            this.cmbIDQual.TabIndex = 12;
            this.cmbIDQual.Tag = "Supervisor's ID Qualifier";
            this.cmbIDQual.SelectedIndexChanged += new EventHandler(this.CmbIDQual_SelectedIndexChanged);
            this.cmbIDQual.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // grpName
            // 
            this.grpName.BackColor = SystemColors.Control;
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtMiddle);
            this.grpName.Controls.Add(this.txtSuffix);
            this.grpName.Controls.Add(this.cmbIDQual);
            this.grpName.Controls.Add(this.txtIDCode);
            this.grpName.Controls.Add(this.starLast);
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.lblFirst);
            this.grpName.Controls.Add(this.lblMiddle);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.lblIDQual);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Controls.Add(this.starFirst);
            this.grpName.Controls.Add(this.lblHeader);
            this.grpName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = SystemColors.ControlText;
            this.grpName.Location = new Point(8, 6);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = RightToLeft.No;
            this.grpName.Size = new Size(777, 250);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Supervising Provider's Information";
            // 
            // txtIDCode
            // 
            this.txtIDCode.AcceptsReturn = true;
            this.txtIDCode.BackColor = Color.White;
            this.txtIDCode.CharacterCasing = CharacterCasing.Upper;
            this.txtIDCode.Cursor = Cursors.IBeam;
            this.txtIDCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtIDCode.ForeColor = SystemColors.WindowText;
            this.txtIDCode.Location = new Point(509, 163);
            this.txtIDCode.MaxLength = 30;
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.RightToLeft = RightToLeft.No;
            this.txtIDCode.Size = new Size(243, 22);
            this.txtIDCode.TabIndex = 14;
            this.txtIDCode.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // starLast
            // 
            this.starLast.BackColor = SystemColors.Control;
            this.starLast.Cursor = Cursors.Default;
            this.starLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starLast.ForeColor = Color.Red;
            this.starLast.Location = new Point(752, 67);
            this.starLast.Name = "starLast";
            this.starLast.RightToLeft = RightToLeft.No;
            this.starLast.Size = new Size(17, 17);
            this.starLast.TabIndex = 3;
            this.starLast.Text = "*";
            this.starLast.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = SystemColors.Control;
            this.lblLast.Cursor = Cursors.Default;
            this.lblLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = SystemColors.ControlText;
            this.lblLast.Location = new Point(42, 70);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = RightToLeft.No;
            this.lblLast.Size = new Size(155, 16);
            this.lblLast.TabIndex = 1;
            this.lblLast.Text = "Last/Organization Name:";
            this.lblLast.TextAlign = ContentAlignment.TopRight;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = SystemColors.Control;
            this.lblFirst.Cursor = Cursors.Default;
            this.lblFirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblFirst.ForeColor = SystemColors.ControlText;
            this.lblFirst.Location = new Point(121, 102);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.RightToLeft = RightToLeft.No;
            this.lblFirst.Size = new Size(76, 16);
            this.lblFirst.TabIndex = 4;
            this.lblFirst.Text = "First Name:";
            this.lblFirst.TextAlign = ContentAlignment.TopRight;
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.BackColor = SystemColors.Control;
            this.lblMiddle.Cursor = Cursors.Default;
            this.lblMiddle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMiddle.ForeColor = SystemColors.ControlText;
            this.lblMiddle.Location = new Point(145, 134);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = RightToLeft.No;
            this.lblMiddle.Size = new Size(52, 16);
            this.lblMiddle.TabIndex = 7;
            this.lblMiddle.Text = "Middle:";
            this.lblMiddle.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = SystemColors.Control;
            this.lblSuffix.Cursor = Cursors.Default;
            this.lblSuffix.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = SystemColors.ControlText;
            this.lblSuffix.Location = new Point(420, 134);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = RightToLeft.No;
            this.lblSuffix.Size = new Size(42, 16);
            this.lblSuffix.TabIndex = 9;
            this.lblSuffix.Text = "Suffix:";
            this.lblSuffix.TextAlign = ContentAlignment.TopRight;
            // 
            // lblIDQual
            // 
            this.lblIDQual.AutoSize = true;
            this.lblIDQual.BackColor = SystemColors.Control;
            this.lblIDQual.Cursor = Cursors.Default;
            this.lblIDQual.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblIDQual.ForeColor = SystemColors.ControlText;
            this.lblIDQual.Location = new Point(43, 166);
            this.lblIDQual.Name = "lblIDQual";
            this.lblIDQual.RightToLeft = RightToLeft.No;
            this.lblIDQual.Size = new Size(154, 16);
            this.lblIDQual.TabIndex = 11;
            this.lblIDQual.Text = "Supervisor's ID Qualifier:";
            this.lblIDQual.TextAlign = ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.BackColor = SystemColors.Control;
            this.lblID.Cursor = Cursors.Default;
            this.lblID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = SystemColors.ControlText;
            this.lblID.Location = new Point(479, 166);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = RightToLeft.No;
            this.lblID.Size = new Size(31, 20);
            this.lblID.TabIndex = 13;
            this.lblID.Text = "ID:";
            this.lblID.TextAlign = ContentAlignment.TopRight;
            // 
            // starFirst
            // 
            this.starFirst.BackColor = SystemColors.Control;
            this.starFirst.Cursor = Cursors.Default;
            this.starFirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starFirst.ForeColor = Color.Red;
            this.starFirst.Location = new Point(591, 97);
            this.starFirst.Name = "starFirst";
            this.starFirst.RightToLeft = RightToLeft.No;
            this.starFirst.Size = new Size(17, 17);
            this.starFirst.TabIndex = 6;
            this.starFirst.Text = "*";
            this.starFirst.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = SystemColors.Control;
            this.lblHeader.Cursor = Cursors.Default;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.ForeColor = Color.Blue;
            this.lblHeader.Location = new Point(113, 32);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RightToLeft = RightToLeft.No;
            this.lblHeader.Size = new Size(550, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Required when the Rendering Provider is supervised by a Physician.";
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = SystemColors.ControlText;
            this._refCntrl.Location = new Point(8, 262);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new Size(777, 150);
            this._refCntrl.TabIndex = 2;
            // 
            // CntrlSupervisingProvider
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._refCntrl);
            this.Controls.Add(this.grpName);
            this.Name = "CntrlSupervisingProvider";
            this.Size = new Size(792, 415);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
