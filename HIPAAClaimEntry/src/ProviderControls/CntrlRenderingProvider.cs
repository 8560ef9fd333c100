/*
 * Provides a Windows Forms panel for entering a claim's rendering provider: name, ID qualifier and
 * number, specialty code and extra reference IDs. Layout, colours and qualifier lists follow the
 * claim type and whether the claim is 5010, and these are reapplied through SetVersionChanges.
 * FillControl loads a Provider built for entity code 82 from the current claim. Save validates the
 * fields and writes the NM1, PRV and REF data into that Provider. Closing the control also
 * persists the entity through the SQL autocomplete helper, and an ID or last-name lookup can
 * replace the entries with a stored provider record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAABase.Messages;
using HIPAAUtilities.Database;
using DynamicArrayNamespace;

namespace HIPAAClaimEntry.ProviderControls
{
    internal class CntrlRenderingProvider : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Holds the claim's entity-82 data. It is created by LoadRenderingProvider, or lazily by
        /// SaveRenderingProvider, and replaced whenever a stored provider record is loaded.
        /// </summary>
        private Provider _provider;
        /// <summary>
        /// Set only by SetTypeChangesInControls. LoadRenderingProvider reads it to decide whether
        /// the specialty (PRV) data is loaded.
        /// </summary>
        private bool _showPRV;
        private SqlProviderAutocompleteHelper _sqlProviderHelper;
        private readonly XMLAutocompleteHelper _xMLAutocompleteHelper;
        private Panel panelSpecialty;
        private Button btnHelp;
        private Button cmdChooser;
        private TextBox txtSpecialtyDesc;
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtIDCode;
        private ComboBox cmbIDQual;
        private TextBox txtSuffix;
        private TextBox txtSpecialty;
        private Button btnSave;
        private Label starLast;
        private GroupBox grpName;
        private Button btnClear;
        private Label lblLast;
        private Label lblFirst;
        private Label lblMiddle;
        private Label lblSuffix;
        private Label lblID;
        private Label lblIDType;
        private Label lblSpecialty;
        private Label starIDType;
        private Label starID;
        private Label lblHeader;
        private ToolTip ToolTipMain;
        private CntrlRefGrid _refCntrl;
        private System.ComponentModel.IContainer components = null;

        public CntrlRenderingProvider()
        {
            InitializeComponent();

            // Wires the ID and last-name boxes to the stored-provider lookup, so FindProvider runs
            // with whatever those boxes hold.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtIDCode, txtLastName,
                FindProvider);
            _xMLAutocompleteHelper = new XMLAutocompleteHelper(txtSpecialty, FindProviderSpeciality, "ProviderTaxonomy");
            // Starts the reference grid at 3 rows. LoadRenderingProvider later sets the real limit
            // from the claim version.
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            SetTypeChangesInControls();
            SetVersionChangesInControls();

        }
        /// <summary>
        /// Resolves the typed specialty against the ProviderTaxonomy table, loading the table on
        /// first use. An exact match fills the description box; no match clears both boxes and
        /// warns. Blank text leaves everything untouched.
        /// </summary>
        private void FindProviderSpeciality(string str)
        {
            DataTable taxonommyCodeTable = null;

            if (_xMLAutocompleteHelper.sourceTable == null)
            {
                _xMLAutocompleteHelper.GetData();
            }

            taxonommyCodeTable = _xMLAutocompleteHelper.sourceTable;

            if (taxonommyCodeTable != null && !string.IsNullOrEmpty(txtSpecialty.Text.Trim()))
            {
                // Doubling quotes keeps the DataTable filter expression well formed. For example,
                // A'B is matched as value ='A''B'.
                var dbRow = taxonommyCodeTable.Select("value ='" + txtSpecialty.Text.Trim().Replace("'", "''") + "'");
                if ((dbRow != null) && (dbRow.Length > 0))
                {
                    txtSpecialty.Text = Convert.ToString(dbRow[0]["value"]);
                    txtSpecialtyDesc.Visible = true;
                    txtSpecialtyDesc.Text = Convert.ToString(dbRow[0]["description"]);
                }
                else
                {
                    txtSpecialty.Text = string.Empty;
                    txtSpecialtyDesc.Text = string.Empty;
                    txtSpecialtyDesc.Visible = false;
                    HIPAAMessageBox.ShowWarning("Please select valid Provider Speciality.", "");
                }
            }
        }
        /// <summary>
        /// Claim types not named in the switch leave _showPRV and the specialty colour as they
        /// were.
        /// </summary>
        private void SetTypeChangesInControls()
        {
            // show/hide provider type section
            switch (ClaimEntry.ClaimType)
            {
                case ClaimTypes.Professional:
                    _showPRV = true;
                    txtSpecialty.BackColor = ClaimEntry.ColorSituational;
                    break;
                case ClaimTypes.Institutional:
                case ClaimTypes.Reporting:
                    _showPRV = false;
                    break;
                case ClaimTypes.Dental:
                    _showPRV = true;
                    txtSpecialty.BackColor = ClaimEntry.ColorRequired;
                    break;
            }

            panelSpecialty.Visible = _showPRV;
        }

        private void SetVersionChangesInControls()
        {
            // set Length of controls
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtIDCode);

            // On 5010 claims the ID type and ID are situational, so their colour changes and the
            // required stars are hidden.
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

            starIDType.Visible = !ClaimEntry.ClaimIs5010;
            starID.Visible = !ClaimEntry.ClaimIs5010;
            Provider.SetIDQual(lblIDType, lblID, cmbIDQual, starIDType);
            Provider.SetLengthPRV(txtSpecialty);

            // 5010 claims always use this short list. Older Professional and Dental claims get
            // their own longer lists, and any other older claim type keeps this one.
            var refQualifiers = "0B 1G G2 LU";
            if (!ClaimEntry.ClaimIs5010)
            {
                if (ClaimEntry.ClaimType == ClaimTypes.Professional)
                {
                    refQualifiers = "0B 1B 1C 1D 1G 1H 1J B3 BQ EI FH G2 G3 N5 LU SY X5";
                }
                else if (ClaimEntry.ClaimType == ClaimTypes.Dental)
                {
                    refQualifiers = "0B 1A 1B 1C 1D 1E 1H EI G2 G5 LU SY TJ";
                }
            }
            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(refQualifiers);
        }

        /// <summary>
        /// Fills the boxes from an item whose entity code is 82. The reference grid is enabled only
        /// when the loaded data passes a silent validation.
        /// </summary>
        private void LoadRenderingProvider(DynamicArray itemClaim)
        {
            try
            {
                _provider = new Provider(itemClaim, new[] { "82" });
                _provider.SetREF(_refCntrl);
                _provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle, txtSuffix, cmbIDQual, txtIDCode);
                if (_showPRV)
                {
                    _provider.LoadPRV(txtSpecialty, txtSpecialtyDesc, null);
                }

                // Set before the validation below, because that validation compares the reference
                // row count against this limit. For example, 4 rows fail on a 5010 claim but pass
                // on an older one.
                _refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 3 : 5;

                _provider.EnableRef(ValidateRenderingProvider(false));
            }
            catch (Exception e)
            {
                LogEntry.MessageBoxWithError(e);
                
            }
        }

        /// <summary>
        /// Returns true when the entries are acceptable. It also trims spaces in the name group as
        /// a side effect. With the flag false, the checks run without any message boxes.
        /// </summary>
        private bool ValidateRenderingProvider(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning)) return false;

            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning)) return false;

            var errMessage = string.Empty;

            if (txtLastName.Text == @"")
                errMessage = "The Last Name is required" + Environment.NewLine;

            // The third argument reports whether a SQL provider source is set. The messages from
            // this call are appended to any last-name error so that every problem is shown at
            // once.
            errMessage += Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Rendering Provider", true);
            if (_refCntrl.GetREF().Count > _refCntrl.MaxRefQuantity)
                errMessage += "Allow only " + _refCntrl.MaxRefQuantity + " Additional Identiier" + Environment.NewLine;

            if (string.IsNullOrEmpty(errMessage))
                return true;

            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(errMessage, "");
            return false;
        }

        #region Control Events
        private void CmdChooser_Click(object sender, EventArgs e)
        {
            Provider.FillSpecialty(txtSpecialty, txtSpecialtyDesc);
        }

        /// <summary>
        /// Resets the name, ID and specialty boxes and disables the reference grid; it does not
        /// remove the grid's rows.
        /// </summary>
        private void ClearRenderingProvider()
        {
            txtLastName.Text = @"";
            txtFirstName.Text = @"";
            txtMiddle.Text = @"";
            txtSuffix.Text = @"";
            cmbIDQual.SelectedIndex = -1;
            txtIDCode.Text = @"";
            txtSpecialty.Text = @"";
            txtSpecialtyDesc.Text = @"";
            txtSpecialtyDesc.Visible = false;
            if (_provider != null)
                _provider.EnableRef(false);
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearRenderingProvider();
        }

        /// <summary>
        /// References are enabled only after a successful save, and only when a Provider exists.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!SaveRenderingProvider()) return;
            if (_provider == null) return;

            _provider.EnableRef(true);
        }

        /// <summary>
        /// Returns false on validation failure or error; callers then keep the control open. An
        /// entirely empty name group clears the Provider and counts as success.
        /// </summary>
        private bool SaveRenderingProvider()
        {
            try
            {
                if (_provider == null)
                {
                    _provider = new Provider(new[] { "82" });
                    _provider.SetREF(_refCntrl);
                }
                if (EntryCtrlUtil.ControlIsCleared(grpName, null))
                {
                    _provider.Clear();
                    return true;
                }

                if (!ValidateRenderingProvider(true)) return false;

                // The combo items read as code, space, dash, description, so field 1 split on
                // spaces is the code. For example, XX comes from "XX - National Provider
                // Identifier".
                _provider.SaveNM1("82", txtLastName.Text, txtFirstName.Text, txtMiddle.Text, txtSuffix.Text,
                    Unidata.Field(cmbIDQual.Text, " ", 1), txtIDCode.Text, null);
                _provider.SavePRV("PE", txtSpecialty.Text);
                _provider.SaveREF();
                return true;
            }
            catch (Exception e)
            {
                LogEntry.MessageBoxWithError(e);
                return false;
            }
           
        }
        #endregion
        #region IClaimControl Members

        public void ClearControl()
        {
            ClearRenderingProvider();
        }

        /// <summary>
        /// Saving must succeed before the entity is written through the SQL helper. Otherwise the
        /// close is refused.
        /// </summary>
        public bool CanCloseControl()
        {
            if (!SaveRenderingProvider()) return false;

            if (_provider == null) return true;

            _provider.SaveEntity(_sqlProviderHelper.Provider);
            return true;
        }

        /// <summary>
        /// Writes the entity without validating first, unlike CanCloseControl.
        /// </summary>
        public void ActionsBeforeCloseMainForm()
        {
            if (_provider == null) return;
            _provider.SaveEntity(_sqlProviderHelper.Provider);
        }

        public void FillControl()
        {
            LoadRenderingProvider(ClaimEntry.ItemClaim);
            txtLastName.Focus();
        }

        /// <summary>
        /// Type settings are applied before version settings, the same order the constructor uses.
        /// </summary>
        public void SetVersionChanges()
        {
            SetTypeChangesInControls();
            SetVersionChangesInControls();
        }

        #endregion

        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }

        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        /// <summary>
        /// Looks up a stored record by the typed ID and last name, within this Provider's allowed
        /// entity codes. On a hit, the boxes are cleared and the record is loaded in place of the
        /// current Provider.
        /// </summary>
        private void FindProvider()
        {
            DynamicArray item = _sqlProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text, _provider.AllowedEntityCodes, _provider.ProvPos);
            
            if (item == null) return;

            ClearControl();
            LoadRenderingProvider(item);
        }

        /// <summary>
        /// Marks the Provider as changed. InitializeComponent hooks this to the name, suffix, ID
        /// and ID-type fields, not to the specialty box.
        /// </summary>
        private void TxtSpecialty_TextChanged(object sender, EventArgs e)
        {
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

        #region Component Designer generated code

        /// <summary>
        /// Field 31 in the header refers to the CMS-1500 form. The specialty panel sits inside
        /// grpName, so the checks for a cleared group, delimiters and trimming also cover the
        /// specialty box whenever the panel is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnHelp = new Button();
            this.cmdChooser = new Button();
            this.txtSpecialtyDesc = new TextBox();
            this.txtLastName = new TextBox();
            this.txtFirstName = new TextBox();
            this.txtMiddle = new TextBox();
            this.txtIDCode = new TextBox();
            this.cmbIDQual = new ComboBox();
            this.txtSuffix = new TextBox();
            this.txtSpecialty = new TextBox();
            this.btnSave = new Button();
            this.starLast = new Label();
            this.grpName = new GroupBox();
            this.panelSpecialty = new Panel();
            this.lblSpecialty = new Label();
            this.btnClear = new Button();
            this.lblLast = new Label();
            this.lblFirst = new Label();
            this.lblMiddle = new Label();
            this.lblSuffix = new Label();
            this.lblIDType = new Label();
            this.starID = new Label();
            this.starIDType = new Label();
            this.lblID = new Label();
            this.lblHeader = new Label();
            this.ToolTipMain = new ToolTip(this.components);
            this._refCntrl = new CntrlRefGrid();
            this.grpName.SuspendLayout();
            this.panelSpecialty.SuspendLayout();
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
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            // 
            // cmdChooser
            // 
            this.cmdChooser.BackColor = SystemColors.Control;
            this.cmdChooser.CausesValidation = false;
            this.cmdChooser.Cursor = Cursors.Default;
            this.cmdChooser.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmdChooser.ForeColor = SystemColors.ControlText;
            this.cmdChooser.Location = new Point(336, 7);
            this.cmdChooser.Name = "cmdChooser";
            this.cmdChooser.RightToLeft = RightToLeft.No;
            this.cmdChooser.Size = new Size(33, 25);
            this.cmdChooser.TabIndex = 2;
            this.cmdChooser.Text = "...";
            this.cmdChooser.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cmdChooser.UseVisualStyleBackColor = false;
            this.cmdChooser.Click += new EventHandler(this.CmdChooser_Click);
            // 
            // txtSpecialtyDesc
            // 
            this.txtSpecialtyDesc.AcceptsReturn = true;
            this.txtSpecialtyDesc.BackColor = SystemColors.Window;
            this.txtSpecialtyDesc.CharacterCasing = CharacterCasing.Upper;
            this.txtSpecialtyDesc.Cursor = Cursors.IBeam;
            this.txtSpecialtyDesc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialtyDesc.ForeColor = SystemColors.WindowText;
            this.txtSpecialtyDesc.Location = new Point(376, 7);
            this.txtSpecialtyDesc.MaxLength = 30;
            this.txtSpecialtyDesc.Name = "txtSpecialtyDesc";
            this.txtSpecialtyDesc.ReadOnly = true;
            this.txtSpecialtyDesc.RightToLeft = RightToLeft.No;
            this.txtSpecialtyDesc.Size = new Size(377, 22);
            this.txtSpecialtyDesc.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = Color.LightCyan;
            this.txtLastName.CharacterCasing = CharacterCasing.Upper;
            this.txtLastName.Cursor = Cursors.IBeam;
            this.txtLastName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = SystemColors.WindowText;
            this.txtLastName.Location = new Point(200, 29);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = RightToLeft.No;
            this.txtLastName.Size = new Size(513, 22);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.TextChanged += new EventHandler(this.TxtSpecialty_TextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AcceptsReturn = true;
            this.txtFirstName.BackColor = SystemColors.Window;
            this.txtFirstName.CharacterCasing = CharacterCasing.Upper;
            this.txtFirstName.Cursor = Cursors.IBeam;
            this.txtFirstName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtFirstName.ForeColor = SystemColors.WindowText;
            this.txtFirstName.Location = new Point(200, 64);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = RightToLeft.No;
            this.txtFirstName.Size = new Size(369, 22);
            this.txtFirstName.TabIndex = 4;
            this.txtFirstName.TextChanged += new EventHandler(this.TxtSpecialty_TextChanged);
            // 
            // txtMiddle
            // 
            this.txtMiddle.AcceptsReturn = true;
            this.txtMiddle.BackColor = SystemColors.Window;
            this.txtMiddle.CharacterCasing = CharacterCasing.Upper;
            this.txtMiddle.Cursor = Cursors.IBeam;
            this.txtMiddle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtMiddle.ForeColor = SystemColors.WindowText;
            this.txtMiddle.Location = new Point(200, 96);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = RightToLeft.No;
            this.txtMiddle.Size = new Size(193, 22);
            this.txtMiddle.TabIndex = 6;
            this.txtMiddle.TextChanged += new EventHandler(this.TxtSpecialty_TextChanged);
            // 
            // txtIDCode
            // 
            this.txtIDCode.AcceptsReturn = true;
            this.txtIDCode.BackColor = Color.LightCyan;
            this.txtIDCode.CharacterCasing = CharacterCasing.Upper;
            this.txtIDCode.Cursor = Cursors.IBeam;
            this.txtIDCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtIDCode.ForeColor = SystemColors.WindowText;
            this.txtIDCode.Location = new Point(528, 132);
            this.txtIDCode.MaxLength = 80;
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.RightToLeft = RightToLeft.No;
            this.txtIDCode.Size = new Size(185, 22);
            this.txtIDCode.TabIndex = 13;
            this.txtIDCode.TextChanged += new EventHandler(this.TxtSpecialty_TextChanged);
            // 
            // cmbIDQual
            // 
            this.cmbIDQual.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbIDQual.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbIDQual.BackColor = Color.LightCyan;
            this.cmbIDQual.Cursor = Cursors.Default;
            this.cmbIDQual.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.cmbIDQual.ForeColor = SystemColors.WindowText;
            this.cmbIDQual.Items.AddRange(new object[] {
            "24 - Employer's Identification Number",
            "34 - Social Security Number",
            "XX - National Provider Identifier"});
            this.cmbIDQual.Location = new Point(200, 128);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = RightToLeft.No;
            this.cmbIDQual.Size = new Size(289, 24);
            this.cmbIDQual.TabIndex = 10;
            this.cmbIDQual.SelectedIndexChanged += new EventHandler(this.CmbIDQual_SelectedIndexChanged);
            this.cmbIDQual.TextChanged += new EventHandler(this.TxtSpecialty_TextChanged);
            // 
            // txtSuffix
            // 
            this.txtSuffix.AcceptsReturn = true;
            this.txtSuffix.BackColor = SystemColors.Window;
            this.txtSuffix.CharacterCasing = CharacterCasing.Upper;
            this.txtSuffix.Cursor = Cursors.IBeam;
            this.txtSuffix.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSuffix.ForeColor = SystemColors.WindowText;
            this.txtSuffix.Location = new Point(440, 96);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = RightToLeft.No;
            this.txtSuffix.Size = new Size(129, 22);
            this.txtSuffix.TabIndex = 8;
            this.txtSuffix.TextChanged += new EventHandler(this.TxtSpecialty_TextChanged);
            // 
            // txtSpecialty
            // 
            this.txtSpecialty.AcceptsReturn = true;
            this.txtSpecialty.BackColor = SystemColors.Window;
            this.txtSpecialty.CharacterCasing = CharacterCasing.Upper;
            this.txtSpecialty.Cursor = Cursors.IBeam;
            this.txtSpecialty.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtSpecialty.ForeColor = SystemColors.WindowText;
            this.txtSpecialty.Location = new Point(200, 7);
            this.txtSpecialty.MaxLength = 30;
            this.txtSpecialty.Name = "txtSpecialty";
            this.txtSpecialty.RightToLeft = RightToLeft.No;
            this.txtSpecialty.Size = new Size(129, 22);
            this.txtSpecialty.TabIndex = 1;
            this.txtSpecialty.Tag = "txtSpecialty";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.Cursor = Cursors.Default;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = SystemColors.ControlText;
            this.btnSave.Location = new Point(624, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = RightToLeft.No;
            this.btnSave.Size = new Size(57, 41);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // starLast
            // 
            this.starLast.AutoSize = true;
            this.starLast.BackColor = SystemColors.Control;
            this.starLast.Cursor = Cursors.Default;
            this.starLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.starLast.ForeColor = Color.Red;
            this.starLast.Location = new Point(712, 28);
            this.starLast.Name = "starLast";
            this.starLast.RightToLeft = RightToLeft.No;
            this.starLast.Size = new Size(14, 16);
            this.starLast.TabIndex = 2;
            this.starLast.Text = "*";
            this.starLast.TextAlign = ContentAlignment.TopCenter;
            // 
            // grpName
            // 
            this.grpName.BackColor = SystemColors.Control;
            this.grpName.Controls.Add(this.panelSpecialty);
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtMiddle);
            this.grpName.Controls.Add(this.txtIDCode);
            this.grpName.Controls.Add(this.cmbIDQual);
            this.grpName.Controls.Add(this.txtSuffix);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.starLast);
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.lblFirst);
            this.grpName.Controls.Add(this.lblMiddle);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.lblIDType);
            this.grpName.Controls.Add(this.starID);
            this.grpName.Controls.Add(this.starIDType);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = SystemColors.ControlText;
            this.grpName.Location = new Point(9, 29);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = RightToLeft.No;
            this.grpName.Size = new Size(761, 251);
            this.grpName.TabIndex = 1;
            this.grpName.TabStop = false;
            this.grpName.Text = "Rendering Provider's Information";
            // 
            // panelSpecialty
            // 
            this.panelSpecialty.Controls.Add(this.txtSpecialtyDesc);
            this.panelSpecialty.Controls.Add(this.lblSpecialty);
            this.panelSpecialty.Controls.Add(this.cmdChooser);
            this.panelSpecialty.Controls.Add(this.txtSpecialty);
            this.panelSpecialty.Location = new Point(0, 156);
            this.panelSpecialty.Name = "panelSpecialty";
            this.panelSpecialty.Size = new Size(761, 36);
            this.panelSpecialty.TabIndex = 15;
            // 
            // lblSpecialty
            // 
            this.lblSpecialty.AutoSize = true;
            this.lblSpecialty.BackColor = SystemColors.Control;
            this.lblSpecialty.Cursor = Cursors.Default;
            this.lblSpecialty.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSpecialty.ForeColor = SystemColors.ControlText;
            this.lblSpecialty.Location = new Point(45, 10);
            this.lblSpecialty.Name = "lblSpecialty";
            this.lblSpecialty.RightToLeft = RightToLeft.No;
            this.lblSpecialty.Size = new Size(154, 16);
            this.lblSpecialty.TabIndex = 0;
            this.lblSpecialty.Text = "Provider Specialty Code";
            this.lblSpecialty.TextAlign = ContentAlignment.TopRight;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = SystemColors.Control;
            this.btnClear.CausesValidation = false;
            this.btnClear.Cursor = Cursors.Default;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = SystemColors.ControlText;
            this.btnClear.Location = new Point(696, 200);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = RightToLeft.No;
            this.btnClear.Size = new Size(57, 41);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear";
            this.btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.BtnClear_Click);
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = SystemColors.Control;
            this.lblLast.Cursor = Cursors.Default;
            this.lblLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = SystemColors.ControlText;
            this.lblLast.Location = new Point(123, 35);
            this.lblLast.Name = "lblLast";
            this.lblLast.RightToLeft = RightToLeft.No;
            this.lblLast.Size = new Size(76, 16);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "Last Name:";
            this.lblLast.TextAlign = ContentAlignment.TopRight;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = SystemColors.Control;
            this.lblFirst.Cursor = Cursors.Default;
            this.lblFirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblFirst.ForeColor = SystemColors.ControlText;
            this.lblFirst.Location = new Point(123, 67);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.RightToLeft = RightToLeft.No;
            this.lblFirst.Size = new Size(76, 16);
            this.lblFirst.TabIndex = 3;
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
            this.lblMiddle.Location = new Point(107, 99);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = RightToLeft.No;
            this.lblMiddle.Size = new Size(92, 16);
            this.lblMiddle.TabIndex = 5;
            this.lblMiddle.Text = "Middle Name:";
            this.lblMiddle.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.BackColor = SystemColors.Control;
            this.lblSuffix.Cursor = Cursors.Default;
            this.lblSuffix.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblSuffix.ForeColor = SystemColors.ControlText;
            this.lblSuffix.Location = new Point(396, 99);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = RightToLeft.No;
            this.lblSuffix.Size = new Size(42, 16);
            this.lblSuffix.TabIndex = 7;
            this.lblSuffix.Text = "Suffix:";
            this.lblSuffix.TextAlign = ContentAlignment.TopRight;
            // 
            // lblIDType
            // 
            this.lblIDType.AutoSize = true;
            this.lblIDType.BackColor = SystemColors.Control;
            this.lblIDType.Cursor = Cursors.Default;
            this.lblIDType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblIDType.ForeColor = SystemColors.ControlText;
            this.lblIDType.Location = new Point(10, 131);
            this.lblIDType.Name = "lblIDType";
            this.lblIDType.RightToLeft = RightToLeft.No;
            this.lblIDType.Size = new Size(189, 16);
            this.lblIDType.TabIndex = 9;
            this.lblIDType.Text = "Rendering Provider's ID Type:";
            this.lblIDType.TextAlign = ContentAlignment.TopRight;
            // 
            // starID
            // 
            this.starID.AutoSize = true;
            this.starID.BackColor = SystemColors.Control;
            this.starID.Cursor = Cursors.Default;
            this.starID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.starID.ForeColor = Color.Red;
            this.starID.Location = new Point(712, 130);
            this.starID.Name = "starID";
            this.starID.RightToLeft = RightToLeft.No;
            this.starID.Size = new Size(14, 16);
            this.starID.TabIndex = 14;
            this.starID.Text = "*";
            this.starID.TextAlign = ContentAlignment.TopCenter;
            // 
            // starIDType
            // 
            this.starIDType.AutoSize = true;
            this.starIDType.BackColor = SystemColors.Control;
            this.starIDType.Cursor = Cursors.Default;
            this.starIDType.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.starIDType.ForeColor = Color.Red;
            this.starIDType.Location = new Point(488, 128);
            this.starIDType.Name = "starIDType";
            this.starIDType.RightToLeft = RightToLeft.No;
            this.starIDType.Size = new Size(14, 16);
            this.starIDType.TabIndex = 11;
            this.starIDType.Text = "*";
            this.starIDType.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblID
            // 
            this.lblID.BackColor = SystemColors.Control;
            this.lblID.Cursor = Cursors.Default;
            this.lblID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = SystemColors.ControlText;
            this.lblID.Location = new Point(494, 134);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = RightToLeft.No;
            this.lblID.Size = new Size(33, 18);
            this.lblID.TabIndex = 12;
            this.lblID.Text = "ID:";
            this.lblID.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = SystemColors.Control;
            this.lblHeader.Cursor = Cursors.Default;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 13.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.ForeColor = Color.Blue;
            this.lblHeader.Location = new Point(200, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RightToLeft = RightToLeft.No;
            this.lblHeader.Size = new Size(424, 22);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "This information is in Field 31 of the CMS-1500 form";
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = SystemColors.ControlText;
            this._refCntrl.Location = new Point(9, 286);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new Size(761, 166);
            this._refCntrl.TabIndex = 2;
            // 
            // CntrlRenderingProvider
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._refCntrl);
            this.Controls.Add(this.grpName);
            this.Controls.Add(this.lblHeader);
            this.Name = "CntrlRenderingProvider";
            this.Size = new Size(824, 491);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.panelSpecialty.ResumeLayout(false);
            this.panelSpecialty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
