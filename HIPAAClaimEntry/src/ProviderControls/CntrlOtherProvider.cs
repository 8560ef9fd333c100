/*
 * Provides the Windows Forms editor for a claim's other-provider name, ID qualifier, ID and REF
 * reference numbers, all held in one shared Provider object. FillControl loads the claim through
 * LoadOtherProvider, which builds _provider for entity codes "73" and "ZZ" and binds it to the REF
 * grid. Under 5010, if no provider with code "72" is on the claim, it instead disables entry and
 * shows a warning. Save validates the fields and writes NM1 and REF back through _provider. The
 * autocomplete helper calls FindProvider, which reloads the form from a stored provider record.
 */
using System;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAABase.Messages;
using HIPAAUtilities.Database;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;

namespace HIPAAClaimEntry.ProviderControls
{
    internal class CntrlOtherProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Stays null until LoadOtherProvider or Save creates it.
        /// </summary>
        private Provider _provider;
        private GroupBox grpName;
        private Button cmdHelp;
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtSuffix;
        private TextBox txtIDCode;
        private ComboBox cmbIDQual;
        private Button cmdClear;
        private Button cmdSave;
        private Label lblLast;
        private Label lblFirst;
        private Label lblMiddle;
        private Label lblSuffix;
        private Label lblID;
        private Label lblIDQual;
        private Label starLast;
        private Label starIDQual;
        private Label starID;
        private Label lblHeader;
        private Label lblWarning;
        private Panel panelWarning;
        private Label label1;
        private CntrlRefGrid _refCntrl;
        private SqlProviderAutocompleteHelper _sqlProviderHelper;
        private System.ComponentModel.IContainer components = null;
        public CntrlOtherProvider()
        {
            InitializeComponent();
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            // The helper watches the ID and last-name boxes and is given FindProvider as its
            // callback.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtIDCode, txtLastName, FindProvider);
            // Must run after InitializeComponent and the REF grid setup, because it configures
            // those controls.
            SetVersionChangesInControls();
        }
        private void SetVersionChangesInControls()
        {
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtIDCode);
            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual, starIDQual);
            // Under 5010 the qualifier and ID are situational, so they get the situational colour
            // and lose their required stars.
            if (ClaimEntry.ClaimIs5010)
            {
                cmbIDQual.BackColor = ClaimEntry.ColorSituational;
                txtIDCode.BackColor = ClaimEntry.ColorSituational;
                starIDQual.Visible = false;
                starID.Visible = false;
            }
            else 
            { 
                cmbIDQual.BackColor = ClaimEntry.ColorRequired;
                txtIDCode.BackColor = ClaimEntry.ColorRequired; 
                starIDQual.Visible = true;
                starID.Visible = true;
            }
            // Space-separated list of REF qualifiers offered in the grid; 5010 narrows it to four
            // codes.
            string validREFCodes = ClaimEntry.ClaimIs5010 ? "0B 1G G2 LU" : "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(validREFCodes);
        }
        private void LoadOtherProvider(DynamicArray itemClaim)
        {
            try
            {
                // Returns early without creating _provider, so entry stays disabled until the
                // other tab adds a code "72" provider and the control is filled again.
                if ((ClaimEntry.ClaimIs5010) && (!Provider.Exists(ClaimEntry.ItemClaim, new string[] { "72" })))
                {
                    grpName.Enabled = false;
                    _refCntrl.Enabled = false;
                    panelWarning.Visible = true;
                    return;
                }
                grpName.Enabled = true;
                _refCntrl.Enabled = true;
                panelWarning.Visible = false;
                // itemClaim is either the claim itself or a stored record found by FindProvider.
                _provider = new Provider(itemClaim, new string[] { "73", "ZZ" });
                _provider.SetREF(_refCntrl);
                _provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle, txtSuffix, cmbIDQual, txtIDCode);
                _refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 4 : 5;
                // Runs a silent validation, so the REF grid is enabled only when the loaded name
                // and ID pass.
                _provider.EnableRef(ValidateOtherProvider(false));
                // Reset last, because filling the boxes raises TextChanged, which sets the flag.
                _provider.IsDirty = false;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }
        private void ClearOtherProvider()
        {
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";
            cmbIDQual.SelectedIndex = -1;
            txtIDCode.Text = "";
            // Only empties the screen and locks the REF grid; the claim data changes on the next
            // Save.
            _provider?.EnableRef(false);
        }
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Save returns false when validation fails, so the REF grid stays as it was.
            if (!Save())
                return;
            _provider?.EnableRef(true);
        }
        private bool Save()
        {
            try
            {
                // Covers a save when nothing has been loaded yet.
                if (_provider == null)
                {
                    _provider = new Provider(new string[] { "73", "ZZ" });
                    _provider.SetREF(_refCntrl);
                }
                // An emptied form removes the provider from the claim and still counts as a
                // successful save.
                if (EntryCtrlUtil.ControlIsCleared(grpName, null))
                {
                    _provider.Clear();
                    return true;
                }
                if (!ValidateOtherProvider(true))
                    return false;
                // The entity code is "ZZ" under 5010 and "73" otherwise. The qualifier is the
                // first space-separated part of the combo text, so "XX - National Provider
                // Identifier" gives "XX".
                _provider.SaveNM1(ClaimEntry.ClaimIs5010 ? "ZZ" : "73", 
                    txtLastName.Text, txtFirstName.Text, txtMiddle.Text, txtSuffix.Text, Unidata.Field(cmbIDQual.Text, " ", 1), txtIDCode.Text, "1");
                _provider.SaveREF();
                return true;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }
        private bool ValidateOtherProvider(bool showMessageWithWarning)
        {
            // Delimiter and combo-value checks run before the required-field messages, and either
            // can end validation at once. Trimming happens in between, so a name of only spaces
            // then counts as empty.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning))
                return false;

            string message = string.Empty;
            // Messages add up: with both names empty the warning has two lines, plus any ID and
            // qualifier text.
            if (txtLastName.Text == "")
                message = "The Last Name is required" + Environment.NewLine;
            if (txtFirstName.Text == "")
                message += "The First Name is required" + Environment.NewLine;
            // Passes whether an autocomplete provider is set, so the ID rules can depend on it.
            message += Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Other Provider", true);

            if (string.IsNullOrEmpty(message))
                return true;
            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(message, "");
            return false;
        }
        private void CmdClear_Click(object sender, EventArgs e)
        {
            ClearOtherProvider();
        }
        #region Implement Interface IClaimControl
        public void ClearControl()
        {
            ClearOtherProvider();
        }
        public bool CanCloseControl()
        {
            // The entity is stored for autocomplete only after a successful save.
            if (!Save())
                return false;
            if (_provider != null)
                _provider.SaveEntity(_sqlProviderHelper.Provider);
            return true;
        }
        public void ActionsBeforeCloseMainForm()
        {
            // Stores the entity without saving or validating first.
            if (_provider != null)
                _provider.SaveEntity(_sqlProviderHelper.Provider);
        }
        public void FillControl()
        {
            LoadOtherProvider(ClaimEntry.ItemClaim);
        }
        public void SetVersionChanges()
        {
            SetVersionChangesInControls();
        }
        #endregion
        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }
        #region Autocomplete Features
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }
        private void FindProvider() 
        {
            // Looks up by the typed ID and last name, limited to the provider's allowed entity
            // codes; null means no match, and the form is left untouched.
            DynamicArray dy = _sqlProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text, _provider.AllowedEntityCodes, _provider.ProvPos);
            if (dy == null)
                return;
            // Clears the form first so fields missing from the found record don't keep old values.
            ClearControl();
            LoadOtherProvider(dy);
        }
        #endregion
        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Also fires on programmatic fills and clears.
            _provider.IsDirty = true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each text box and the qualifier combo raise Control_TextChanged, and the combo also runs
        /// the NPI check when the selection changes.
        /// </summary>
        private void InitializeComponent()
        {
            grpName = new GroupBox();
            cmdHelp = new Button();
            txtLastName = new TextBox();
            txtFirstName = new TextBox();
            txtMiddle = new TextBox();
            txtSuffix = new TextBox();
            txtIDCode = new TextBox();
            cmbIDQual = new ComboBox();
            cmdClear = new Button();
            cmdSave = new Button();
            lblLast = new Label();
            lblFirst = new Label();
            lblMiddle = new Label();
            lblSuffix = new Label();
            lblIDQual = new Label();
            starLast = new Label();
            starIDQual = new Label();
            starID = new Label();
            label1 = new Label();
            lblID = new Label();
            lblWarning = new Label();
            lblHeader = new Label();
            panelWarning = new Panel();
            _refCntrl = new CntrlRefGrid();
            grpName.SuspendLayout();
            panelWarning.SuspendLayout();
            SuspendLayout();
            // 
            // grpName
            // 
            grpName.BackColor = System.Drawing.SystemColors.Control;
            grpName.Controls.Add(cmdHelp);
            grpName.Controls.Add(txtLastName);
            grpName.Controls.Add(txtFirstName);
            grpName.Controls.Add(txtMiddle);
            grpName.Controls.Add(txtSuffix);
            grpName.Controls.Add(txtIDCode);
            grpName.Controls.Add(cmbIDQual);
            grpName.Controls.Add(cmdClear);
            grpName.Controls.Add(cmdSave);
            grpName.Controls.Add(lblLast);
            grpName.Controls.Add(lblFirst);
            grpName.Controls.Add(lblMiddle);
            grpName.Controls.Add(lblSuffix);
            grpName.Controls.Add(lblIDQual);
            grpName.Controls.Add(starLast);
            grpName.Controls.Add(starIDQual);
            grpName.Controls.Add(starID);
            grpName.Controls.Add(label1);
            grpName.Controls.Add(lblID);
            grpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            grpName.ForeColor = System.Drawing.SystemColors.ControlText;
            grpName.Location = new System.Drawing.Point(6, 35);
            grpName.Name = "grpName";
            grpName.RightToLeft = RightToLeft.No;
            grpName.Size = new System.Drawing.Size(769, 229);
            grpName.TabIndex = 1;
            grpName.TabStop = false;
            grpName.Text = "Other Provider's Information";
            // 
            // cmdHelp
            // 
            cmdHelp.BackColor = System.Drawing.SystemColors.Control;
            cmdHelp.Cursor = Cursors.Default;
            cmdHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            cmdHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdHelp.Location = new System.Drawing.Point(8, 181);
            cmdHelp.Name = "cmdHelp";
            cmdHelp.RightToLeft = RightToLeft.No;
            cmdHelp.Size = new System.Drawing.Size(73, 41);
            cmdHelp.TabIndex = 15;
            cmdHelp.Text = "Help";
            cmdHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdHelp.UseVisualStyleBackColor = false;
            // 
            // txtLastName
            // 
            txtLastName.AcceptsReturn = true;
            txtLastName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            txtLastName.CharacterCasing = CharacterCasing.Upper;
            txtLastName.Cursor = Cursors.IBeam;
            txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            txtLastName.Location = new System.Drawing.Point(180, 51);
            txtLastName.MaxLength = 35;
            txtLastName.Name = "txtLastName";
            txtLastName.RightToLeft = RightToLeft.No;
            txtLastName.Size = new System.Drawing.Size(553, 22);
            txtLastName.TabIndex = 1;
            txtLastName.TextChanged += Control_TextChanged;
            // 
            // txtFirstName
            // 
            txtFirstName.AcceptsReturn = true;
            txtFirstName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            txtFirstName.CharacterCasing = CharacterCasing.Upper;
            txtFirstName.Cursor = Cursors.IBeam;
            txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            txtFirstName.Location = new System.Drawing.Point(180, 91);
            txtFirstName.MaxLength = 25;
            txtFirstName.Name = "txtFirstName";
            txtFirstName.RightToLeft = RightToLeft.No;
            txtFirstName.Size = new System.Drawing.Size(237, 22);
            txtFirstName.TabIndex = 4;
            txtFirstName.TextChanged += Control_TextChanged;
            // 
            // txtMiddle
            // 
            txtMiddle.AcceptsReturn = true;
            txtMiddle.BackColor = System.Drawing.SystemColors.Window;
            txtMiddle.CharacterCasing = CharacterCasing.Upper;
            txtMiddle.Cursor = Cursors.IBeam;
            txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMiddle.Location = new System.Drawing.Point(491, 91);
            txtMiddle.MaxLength = 25;
            txtMiddle.Name = "txtMiddle";
            txtMiddle.RightToLeft = RightToLeft.No;
            txtMiddle.Size = new System.Drawing.Size(124, 22);
            txtMiddle.TabIndex = 6;
            txtMiddle.TextChanged += Control_TextChanged;
            // 
            // txtSuffix
            // 
            txtSuffix.AcceptsReturn = true;
            txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            txtSuffix.CharacterCasing = CharacterCasing.Upper;
            txtSuffix.Cursor = Cursors.IBeam;
            txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSuffix.Location = new System.Drawing.Point(664, 92);
            txtSuffix.MaxLength = 10;
            txtSuffix.Name = "txtSuffix";
            txtSuffix.RightToLeft = RightToLeft.No;
            txtSuffix.Size = new System.Drawing.Size(69, 22);
            txtSuffix.TabIndex = 8;
            txtSuffix.TextChanged += Control_TextChanged;
            // 
            // txtIDCode
            // 
            txtIDCode.AcceptsReturn = true;
            txtIDCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            txtIDCode.CharacterCasing = CharacterCasing.Upper;
            txtIDCode.Cursor = Cursors.IBeam;
            txtIDCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            txtIDCode.ForeColor = System.Drawing.SystemColors.WindowText;
            txtIDCode.Location = new System.Drawing.Point(491, 131);
            txtIDCode.MaxLength = 30;
            txtIDCode.Name = "txtIDCode";
            txtIDCode.RightToLeft = RightToLeft.No;
            txtIDCode.Size = new System.Drawing.Size(242, 22);
            txtIDCode.TabIndex = 13;
            txtIDCode.TextChanged += Control_TextChanged;
            // 
            // cmbIDQual
            // 
            cmbIDQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbIDQual.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbIDQual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            cmbIDQual.Cursor = Cursors.Default;
            cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbIDQual.Items.AddRange(new object[] { "24 - Employer's Identification Number", "34 - Social Security Number", "XX - National Provider Identifier" });
            cmbIDQual.Location = new System.Drawing.Point(180, 131);
            cmbIDQual.Name = "cmbIDQual";
            cmbIDQual.RightToLeft = RightToLeft.No;
            cmbIDQual.Size = new System.Drawing.Size(273, 24);
            cmbIDQual.TabIndex = 10;
            cmbIDQual.SelectedIndexChanged += CmbIDQual_SelectedIndexChanged;
            cmbIDQual.TextChanged += Control_TextChanged;
            // 
            // cmdClear
            // 
            cmdClear.BackColor = System.Drawing.SystemColors.Control;
            cmdClear.Cursor = Cursors.Default;
            cmdClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            cmdClear.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdClear.Location = new System.Drawing.Point(702, 181);
            cmdClear.Name = "cmdClear";
            cmdClear.RightToLeft = RightToLeft.No;
            cmdClear.Size = new System.Drawing.Size(57, 41);
            cmdClear.TabIndex = 17;
            cmdClear.Text = "Clear";
            cmdClear.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdClear.UseVisualStyleBackColor = false;
            cmdClear.Click += CmdClear_Click;
            // 
            // cmdSave
            // 
            cmdSave.BackColor = System.Drawing.SystemColors.Control;
            cmdSave.Cursor = Cursors.Default;
            cmdSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            cmdSave.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdSave.Location = new System.Drawing.Point(624, 181);
            cmdSave.Name = "cmdSave";
            cmdSave.RightToLeft = RightToLeft.No;
            cmdSave.Size = new System.Drawing.Size(57, 41);
            cmdSave.TabIndex = 16;
            cmdSave.Text = "Save";
            cmdSave.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdSave.UseVisualStyleBackColor = false;
            cmdSave.Click += CmdSave_Click;
            // 
            // lblLast
            // 
            lblLast.AutoSize = true;
            lblLast.BackColor = System.Drawing.SystemColors.Control;
            lblLast.Cursor = Cursors.Default;
            lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLast.Location = new System.Drawing.Point(103, 54);
            lblLast.Name = "lblLast";
            lblLast.RightToLeft = RightToLeft.No;
            lblLast.Size = new System.Drawing.Size(76, 16);
            lblLast.TabIndex = 0;
            lblLast.Text = "Last Name:";
            lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFirst
            // 
            lblFirst.AutoSize = true;
            lblFirst.BackColor = System.Drawing.SystemColors.Control;
            lblFirst.Cursor = Cursors.Default;
            lblFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFirst.Location = new System.Drawing.Point(103, 94);
            lblFirst.Name = "lblFirst";
            lblFirst.RightToLeft = RightToLeft.No;
            lblFirst.Size = new System.Drawing.Size(76, 16);
            lblFirst.TabIndex = 3;
            lblFirst.Text = "First Name:";
            lblFirst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMiddle
            // 
            lblMiddle.AutoSize = true;
            lblMiddle.BackColor = System.Drawing.SystemColors.Control;
            lblMiddle.Cursor = Cursors.Default;
            lblMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMiddle.Location = new System.Drawing.Point(443, 94);
            lblMiddle.Name = "lblMiddle";
            lblMiddle.RightToLeft = RightToLeft.No;
            lblMiddle.Size = new System.Drawing.Size(52, 16);
            lblMiddle.TabIndex = 5;
            lblMiddle.Text = "Middle:";
            lblMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            lblSuffix.AutoSize = true;
            lblSuffix.BackColor = System.Drawing.SystemColors.Control;
            lblSuffix.Cursor = Cursors.Default;
            lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSuffix.Location = new System.Drawing.Point(621, 95);
            lblSuffix.Name = "lblSuffix";
            lblSuffix.RightToLeft = RightToLeft.No;
            lblSuffix.Size = new System.Drawing.Size(42, 16);
            lblSuffix.TabIndex = 7;
            lblSuffix.Text = "Suffix:";
            lblSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIDQual
            // 
            lblIDQual.AutoSize = true;
            lblIDQual.BackColor = System.Drawing.SystemColors.Control;
            lblIDQual.Cursor = Cursors.Default;
            lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            lblIDQual.Location = new System.Drawing.Point(103, 135);
            lblIDQual.Name = "lblIDQual";
            lblIDQual.RightToLeft = RightToLeft.No;
            lblIDQual.Size = new System.Drawing.Size(76, 16);
            lblIDQual.TabIndex = 9;
            lblIDQual.Text = "ID Qualifier:";
            lblIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // starLast
            // 
            starLast.BackColor = System.Drawing.SystemColors.Control;
            starLast.Cursor = Cursors.Default;
            starLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            starLast.ForeColor = System.Drawing.Color.Red;
            starLast.Location = new System.Drawing.Point(731, 50);
            starLast.Name = "starLast";
            starLast.RightToLeft = RightToLeft.No;
            starLast.Size = new System.Drawing.Size(17, 17);
            starLast.TabIndex = 2;
            starLast.Text = "*";
            starLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starIDQual
            // 
            starIDQual.BackColor = System.Drawing.SystemColors.Control;
            starIDQual.Cursor = Cursors.Default;
            starIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            starIDQual.ForeColor = System.Drawing.Color.Red;
            starIDQual.Location = new System.Drawing.Point(448, 128);
            starIDQual.Name = "starIDQual";
            starIDQual.RightToLeft = RightToLeft.No;
            starIDQual.Size = new System.Drawing.Size(17, 17);
            starIDQual.TabIndex = 11;
            starIDQual.Text = "*";
            starIDQual.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // starID
            // 
            starID.BackColor = System.Drawing.SystemColors.Control;
            starID.Cursor = Cursors.Default;
            starID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            starID.ForeColor = System.Drawing.Color.Red;
            starID.Location = new System.Drawing.Point(731, 131);
            starID.Name = "starID";
            starID.RightToLeft = RightToLeft.No;
            starID.Size = new System.Drawing.Size(17, 17);
            starID.TabIndex = 14;
            starID.Text = "*";
            starID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.SystemColors.Control;
            label1.Cursor = Cursors.Default;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(415, 89);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new System.Drawing.Size(17, 17);
            label1.TabIndex = 18;
            label1.Text = "*";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblID
            // 
            lblID.BackColor = System.Drawing.SystemColors.Control;
            lblID.Cursor = Cursors.Default;
            lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            lblID.Location = new System.Drawing.Point(458, 134);
            lblID.Name = "lblID";
            lblID.RightToLeft = RightToLeft.No;
            lblID.Size = new System.Drawing.Size(32, 17);
            lblID.TabIndex = 12;
            lblID.Text = "ID:";
            lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWarning
            // 
            lblWarning.AutoSize = true;
            lblWarning.BackColor = System.Drawing.Color.Transparent;
            lblWarning.Dock = DockStyle.Fill;
            lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblWarning.ForeColor = System.Drawing.Color.Red;
            lblWarning.Location = new System.Drawing.Point(0, 0);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(353, 48);
            lblWarning.TabIndex = 19;
            lblWarning.Text = "Other Operating Physician can only be used when \r\nOperating Physician information (previous tab) \r\nis also sent on this claim. ";
            lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.BackColor = System.Drawing.SystemColors.Control;
            lblHeader.Cursor = Cursors.Default;
            lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblHeader.ForeColor = System.Drawing.Color.Blue;
            lblHeader.Location = new System.Drawing.Point(120, 4);
            lblHeader.Name = "lblHeader";
            lblHeader.RightToLeft = RightToLeft.No;
            lblHeader.Size = new System.Drawing.Size(552, 20);
            lblHeader.TabIndex = 0;
            lblHeader.Text = "UB92 Field 83, the second 'Other Physician ID'  has this information";
            lblHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelWarning
            // 
            panelWarning.BackColor = System.Drawing.Color.Transparent;
            panelWarning.Controls.Add(lblWarning);
            panelWarning.Location = new System.Drawing.Point(186, 27);
            panelWarning.Name = "panelWarning";
            panelWarning.Size = new System.Drawing.Size(362, 53);
            panelWarning.TabIndex = 18;
            // 
            // _refCntrl
            // 
            _refCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _refCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            _refCntrl.Location = new System.Drawing.Point(6, 270);
            _refCntrl.MaxRefQuantity = 0;
            _refCntrl.Name = "_refCntrl";
            _refCntrl.Size = new System.Drawing.Size(769, 166);
            _refCntrl.TabIndex = 19;
            // 
            // CntrlOtherProvider
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_refCntrl);
            Controls.Add(panelWarning);
            Controls.Add(grpName);
            Controls.Add(lblHeader);
            Name = "CntrlOtherProvider";
            Size = new System.Drawing.Size(824, 491);
            grpName.ResumeLayout(false);
            grpName.PerformLayout();
            panelWarning.ResumeLayout(false);
            panelWarning.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
