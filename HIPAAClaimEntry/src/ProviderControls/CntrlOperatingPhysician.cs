/*
 * Edits the operating physician of the current claim: the name parts, an ID qualifier and ID, and
 * a grid of reference numbers. FillControl loads the claim's entity with code 72 into a Provider
 * object and the text boxes. Save and CanCloseControl validate the boxes and write them back
 * through that same Provider, which also owns the reference grid. Required fields, field lengths
 * and the reference qualifiers offered depend on ClaimEntry.ClaimIs5010, so SetVersionChanges must
 * run again whenever that flag changes. The autocomplete helper is given the ID and last-name
 * boxes, with FindProvider as its callback.
 */
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HIPAAClaimEntry.ProviderControls
{
    /// <summary>
    /// Each public member is a hook the claim form calls: FillControl loads, ClearControl empties,
    /// CanCloseControl saves before leaving, ActionsBeforeCloseMainForm stores the entity,
    /// SetVersionChanges reapplies version rules, and SetEntities hands the database to the
    /// autocomplete helper.
    /// </summary>
    internal class CntrlOperatingPhysician : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Null until a load or the first save creates it, which is why most callers use the
        /// null-conditional operator.
        /// </summary>
        private Provider _provider;
        /// <summary>
        /// Created once in the constructor and never replaced; validation checks whether its
        /// Provider is null, and closing passes that Provider to SaveEntity.
        /// </summary>
        private readonly SqlProviderAutocompleteHelper _sqlProviderHelper;

        private Button btnHelp;
        private TextBox txtLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddle;
        private TextBox txtSuffix;
        private TextBox txtIDCode;
        private ComboBox cmbIDQual;
        private Button btnClear;
        private Button btnSave;
        private Label lblLast;
        private Label lblFirst;
        private Label lblHeader;
        private Label lblMiddle;
        private Label lblSuffix;
        private Label lblIDQual;
        private Label starLast;
        private Label starIDQual;
        private Label starID;
        private Label starFirst;
        private Label lblID;
        private GroupBox grpName;
        /// <summary>
        /// The designer sets MaxRefQuantity to 0; LoadOperatingPhysician sets the real limit each
        /// time a claim or found provider is loaded.
        /// </summary>
        private CntrlRefGrid _refCntrl;
        private IContainer components = null;

        public CntrlOperatingPhysician()
        {
            InitializeComponent();
            // The grid is configured here, before SetVersionChangesInControls at the end of the
            // constructor fills its qualifier list.
            _refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);
            // The helper watches the ID and last-name boxes and calls FindProvider back with
            // whatever they contain at that moment.
            _sqlProviderHelper = new SqlProviderAutocompleteHelper(txtIDCode, txtLastName, FindProvider);

            // Applies the version-dependent lengths, colors and qualifier list once at
            // construction; SetVersionChanges repeats the same step later.
            SetVersionChangesInControls();
        }

        private void SetVersionChangesInControls()
        {
            // Lengths come from ClaimEntryUtils and can replace the fixed MaxLength values set in
            // InitializeComponent.
            ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtIDCode);
            Provider.SetIDQual(lblIDQual, lblID, cmbIDQual, starIDQual);
            // In 5010 the first name, qualifier and ID become situational, so they get the
            // situational color and lose their red stars; ValidateOperatingPhysician matches this
            // by requiring the first name only outside 5010.
            if (ClaimEntry.ClaimIs5010)
            {
                txtFirstName.BackColor = ClaimEntry.ColorSituational;
                cmbIDQual.BackColor = ClaimEntry.ColorSituational;
                txtIDCode.BackColor = ClaimEntry.ColorSituational;
                starFirst.Visible = false;
                starIDQual.Visible = false;
                starID.Visible = false;
            }
            else
            {
                txtFirstName.BackColor = ClaimEntry.ColorRequired;
                cmbIDQual.BackColor = ClaimEntry.ColorRequired;
                txtIDCode.BackColor = ClaimEntry.ColorRequired;
                starFirst.Visible = true;
                starIDQual.Visible = true;
                starID.Visible = true;
            }

            // Space-separated reference qualifier codes offered in the grid; the 5010 list is a
            // subset of the longer one.
            var refQual = ClaimEntry.ClaimIs5010 ? "0B 1G G2 LU" : "0B 1A 1B 1C 1D 1G 1H EI G2 LU N5 SY X5";
            // Lengths are set before the qualifier list is filled, so both follow the same version
            // flag.
            _refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
            _refCntrl.FillREFQual(refQual);
        }

        private void LoadOperatingPhysician(DynamicArray itemClaim)
        {
            try
            {
                // Reads the entity with code 72 from the claim item; saving writes under the same
                // code.
                _provider = new Provider(itemClaim, new[] { "72" });
                // The grid is bound before LoadNM1 runs, so the provider that fills the name boxes
                // is also the one that owns the grid rows.
                _provider.SetREF(_refCntrl);
                _provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle,
                    txtSuffix, cmbIDQual, txtIDCode);
                // 5010 allows up to 4 reference rows, other versions 5.
                _refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 4 : 5;

                // The reference grid is enabled only when the loaded data already passes silent
                // validation. IsDirty is reset last because filling the boxes fired
                // Control_TextChanged.
                _provider.EnableRef(ValidateOperatingPhysician(false));
                // Trimming inside ValidateOperatingPhysician can change the boxes and fire
                // Control_TextChanged again, so resetting the flag after EnableRef also clears any
                // change that validation made.
                _provider.IsDirty = false;
            }
            catch (Exception ex)
            {
                // A failed load is only reported; the boxes keep whatever they held when the
                // exception was thrown.
                LogEntry.MessageBoxWithError(ex);
            }
        }

        private void ClearOperatingPhysician()
        {
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtMiddle.Text = "";
            txtSuffix.Text = "";
            cmbIDQual.SelectedIndex = -1;
            txtIDCode.Text = "";
            // Only the boxes are emptied; the claim keeps its data until the next save, when an
            // empty group makes SaveOperatingPhysician clear the provider.
            _provider?.EnableRef(false);
        }

        /// <summary>
        /// Returns true when nothing is wrong and also trims spaces in the group. The delimiter and
        /// combo-text checks return false early. Missing fields are otherwise collected into one
        /// message: for example, a blank last and first name in a non-5010 claim gives two lines in
        /// a single warning, shown only when showMessageWithWarning is set.
        /// </summary>
        public bool ValidateOperatingPhysician(bool showMessageWithWarning)
        {
            // Delimiters are checked before trimming, so a bad character stops validation before
            // any box text is changed.
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpName, showMessageWithWarning))
                return false;
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpName);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpName, showMessageWithWarning))
                return false;

            // Messages accumulate, one line per problem, so a single warning can list them all.
            string err = "";
            if (txtLastName.Text == "")
                err = "The Last Name is required" + Environment.NewLine;
            if (!ClaimEntry.ClaimIs5010)
            {
                if (txtFirstName.Text == "")
                    err += "The First Name is required" + Environment.NewLine;
            }

            // Any text CheckIDandQual returns is appended; an empty return adds nothing and leaves
            // err as it was.
            err += Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Operating Physician", true);

            // An empty err means every check passed.
            if (string.IsNullOrEmpty(err))
                return true;
            if (showMessageWithWarning)
                HIPAAMessageBox.ShowWarning(err, "");
            return false;
        }

        private void BtnSave_Click(object sender, EventArgs e)
		{
            // On a failed save the grid keeps its current enabled state.
            if (!SaveOperatingPhysician())
                return;
			// References become editable only after the name data saved successfully.
			_provider?.EnableRef(true);
		}

        private bool SaveOperatingPhysician()
        {
            try
            {
                // A first save on a claim that was never loaded creates an empty code-72 provider
                // bound to the grid.
                if (_provider == null)
                {
                    // This constructor takes no claim item, so the provider starts with no data
                    // under code 72.
                    _provider = new Provider(new[] { "72" });
                    _provider.SetREF(_refCntrl);
                }
                // An all-empty group counts as a deletion and skips validation.
                if (EntryCtrlUtil.ControlIsCleared(grpName, null))
                {
                    _provider.Clear();
                    return true;
                }
                // Messages are shown here because this path is a user-driven save.
                if (!ValidateOperatingPhysician(true))
                    return false;
                // Only the first space-separated field of the combo text is stored, for example
                // "XX - National Provider Identifier" gives "XX", and an empty combo gives an
                // empty qualifier.
                _provider.SaveNM1("72", txtLastName.Text, txtFirstName.Text, txtMiddle.Text, txtSuffix.Text,
                    Unidata.Field(cmbIDQual.Text, " ", 1), txtIDCode.Text, "1");
                // The reference rows are written after the name segment, through the grid that
                // SetREF bound.
                _provider.SaveREF();

                return true;
            }
            catch (Exception ex)
            {
                // An exception counts as a failed save, so CanCloseControl returns false and
                // closing stops.
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearOperatingPhysician();
        }

        public void ClearControl()
        {
            ClearOperatingPhysician();
        }

        public bool CanCloseControl()
        {
            // The entity is handed to the helper's provider even when this save failed; only the
            // save result decides whether closing proceeds.
            bool res = SaveOperatingPhysician();
            // SaveEntity runs whether or not the save succeeded and is skipped only when no
            // provider exists yet.
            _provider?.SaveEntity(_sqlProviderHelper.Provider);
            return res;
        }

        public void ActionsBeforeCloseMainForm()
        {
            // No validation or save runs here; whatever the provider already holds is passed to
            // the helper's Provider.
            _provider?.SaveEntity(_sqlProviderHelper.Provider);
        }

        public void FillControl()
        {
            // Loading the current claim replaces any provider built earlier and rebinds the grid.
            LoadOperatingPhysician(ClaimEntry.ItemClaim);
        }

        public void SetVersionChanges()
        {
            // Callers run this after changing ClaimEntry.ClaimIs5010; it does not reload the claim
            // data.
            SetVersionChangesInControls();
        }

        private void CmbIDQual_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including the reset to -1 in
            // ClearOperatingPhysician.
            ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
        }

        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            // The database and the two auto flags only pass through to the helper; this control
            // keeps none of them.
            _sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
        }

        /// <summary>
        /// Looks up a stored provider by the typed ID and last name, limited to this provider's
        /// allowed entity codes. On a match the form is cleared and refilled from the found item,
        /// which also resets IsDirty.
        /// </summary>
        private void FindProvider()
        {
            // The search uses the current text of both boxes together with the code list and
            // position of the existing provider.
            var item = _sqlProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text,
                _provider.AllowedEntityCodes, _provider.ProvPos);
            if (item == null)
                return;
            // Clearing first empties any box that LoadNM1 might not overwrite from the found item.
            ClearControl();
            LoadOperatingPhysician(item);
        }

        private void Control_TextChanged(object sender, EventArgs e)
        {
            // Any edit marks the provider dirty; loading clears the flag again afterwards.
            if (_provider != null)
                _provider.IsDirty = true;
        }

        /// <summary>
        /// Only the designer container is disposed here; child controls are released by
        /// base.Dispose.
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
        /// The name boxes, qualifier combo and buttons sit inside grpName, which validation and
        /// clearing scan as one unit, with the reference grid below it. SetVersionChangesInControls
        /// replaces the first-name, qualifier and ID colors set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnHelp = new Button();
            this.txtLastName = new TextBox();
            this.txtFirstName = new TextBox();
            this.txtMiddle = new TextBox();
            this.txtSuffix = new TextBox();
            this.txtIDCode = new TextBox();
            this.cmbIDQual = new ComboBox();
            this.btnClear = new Button();
            this.btnSave = new Button();
            this.lblLast = new Label();
            this.lblFirst = new Label();
            this.lblHeader = new Label();
            this.lblMiddle = new Label();
            this.lblSuffix = new Label();
            this.lblIDQual = new Label();
            this.starLast = new Label();
            this.starIDQual = new Label();
            this.starID = new Label();
            this.starFirst = new Label();
            this.lblID = new Label();
            this.grpName = new GroupBox();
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
            this.btnHelp.Location = new Point(8, 144);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.RightToLeft = RightToLeft.No;
            this.btnHelp.Size = new Size(73, 41);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "Help";
            this.btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnHelp.UseVisualStyleBackColor = false;
            // 
            // txtLastName
            // 
            this.txtLastName.AcceptsReturn = true;
            this.txtLastName.BackColor = Color.LightCyan;
            this.txtLastName.CharacterCasing = CharacterCasing.Upper;
            this.txtLastName.Cursor = Cursors.IBeam;
            this.txtLastName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtLastName.ForeColor = SystemColors.WindowText;
            this.txtLastName.Location = new Point(189, 24);
            this.txtLastName.MaxLength = 35;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.RightToLeft = RightToLeft.No;
            this.txtLastName.Size = new Size(559, 22);
            this.txtLastName.TabIndex = 1;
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
            this.txtFirstName.Location = new Point(189, 56);
            this.txtFirstName.MaxLength = 25;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.RightToLeft = RightToLeft.No;
            this.txtFirstName.Size = new Size(213, 22);
            this.txtFirstName.TabIndex = 4;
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
            this.txtMiddle.Location = new Point(478, 56);
            this.txtMiddle.MaxLength = 25;
            this.txtMiddle.Name = "txtMiddle";
            this.txtMiddle.RightToLeft = RightToLeft.No;
            this.txtMiddle.Size = new Size(119, 22);
            this.txtMiddle.TabIndex = 7;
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
            this.txtSuffix.Location = new Point(651, 56);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.RightToLeft = RightToLeft.No;
            this.txtSuffix.Size = new Size(97, 22);
            this.txtSuffix.TabIndex = 9;
            this.txtSuffix.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // txtIDCode
            // 
            this.txtIDCode.AcceptsReturn = true;
            this.txtIDCode.BackColor = Color.LightCyan;
            this.txtIDCode.CharacterCasing = CharacterCasing.Upper;
            this.txtIDCode.Cursor = Cursors.IBeam;
            this.txtIDCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.txtIDCode.ForeColor = SystemColors.WindowText;
            this.txtIDCode.Location = new Point(505, 88);
            this.txtIDCode.MaxLength = 30;
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.RightToLeft = RightToLeft.No;
            this.txtIDCode.Size = new Size(243, 22);
            this.txtIDCode.TabIndex = 14;
            this.txtIDCode.TextChanged += new EventHandler(this.Control_TextChanged);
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
            this.cmbIDQual.Location = new Point(190, 88);
            this.cmbIDQual.Name = "cmbIDQual";
            this.cmbIDQual.RightToLeft = RightToLeft.No;
            this.cmbIDQual.Size = new Size(273, 24);
            this.cmbIDQual.TabIndex = 11;
            this.cmbIDQual.SelectedIndexChanged += new EventHandler(this.CmbIDQual_SelectedIndexChanged);
            this.cmbIDQual.TextChanged += new EventHandler(this.Control_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = SystemColors.Control;
            this.btnClear.CausesValidation = false;
            this.btnClear.Cursor = Cursors.Default;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnClear.ForeColor = SystemColors.ControlText;
            this.btnClear.Location = new Point(696, 144);
            this.btnClear.Name = "btnClear";
            this.btnClear.RightToLeft = RightToLeft.No;
            this.btnClear.Size = new Size(57, 41);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear";
            this.btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.BtnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.Cursor = Cursors.Default;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.ForeColor = SystemColors.ControlText;
            this.btnSave.Location = new Point(624, 144);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = RightToLeft.No;
            this.btnSave.Size = new Size(57, 41);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = SystemColors.Control;
            this.lblLast.Cursor = Cursors.Default;
            this.lblLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblLast.ForeColor = SystemColors.ControlText;
            this.lblLast.Location = new Point(110, 27);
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
            this.lblFirst.Location = new Point(112, 59);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.RightToLeft = RightToLeft.No;
            this.lblFirst.Size = new Size(76, 16);
            this.lblFirst.TabIndex = 3;
            this.lblFirst.Text = "First Name:";
            this.lblFirst.TextAlign = ContentAlignment.TopRight;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = SystemColors.Control;
            this.lblHeader.Cursor = Cursors.Default;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.ForeColor = Color.Blue;
            this.lblHeader.Location = new Point(118, 11);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RightToLeft = RightToLeft.No;
            this.lblHeader.Size = new Size(566, 20);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "UB92 Field 83, the first 'Other Physician ID' is the operating physician";
            this.lblHeader.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblMiddle
            // 
            this.lblMiddle.AutoSize = true;
            this.lblMiddle.BackColor = SystemColors.Control;
            this.lblMiddle.Cursor = Cursors.Default;
            this.lblMiddle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblMiddle.ForeColor = SystemColors.ControlText;
            this.lblMiddle.Location = new Point(423, 59);
            this.lblMiddle.Name = "lblMiddle";
            this.lblMiddle.RightToLeft = RightToLeft.No;
            this.lblMiddle.Size = new Size(52, 16);
            this.lblMiddle.TabIndex = 6;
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
            this.lblSuffix.Location = new Point(603, 59);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.RightToLeft = RightToLeft.No;
            this.lblSuffix.Size = new Size(42, 16);
            this.lblSuffix.TabIndex = 8;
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
            this.lblIDQual.Location = new Point(41, 91);
            this.lblIDQual.Name = "lblIDQual";
            this.lblIDQual.RightToLeft = RightToLeft.No;
            this.lblIDQual.Size = new Size(147, 16);
            this.lblIDQual.TabIndex = 10;
            this.lblIDQual.Text = "Physician's ID Qualifier:";
            this.lblIDQual.TextAlign = ContentAlignment.TopRight;
            // 
            // starLast
            // 
            this.starLast.AutoSize = true;
            this.starLast.BackColor = Color.Transparent;
            this.starLast.Cursor = Cursors.Default;
            this.starLast.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starLast.ForeColor = Color.Red;
            this.starLast.Location = new Point(749, 23);
            this.starLast.Name = "starLast";
            this.starLast.RightToLeft = RightToLeft.No;
            this.starLast.Size = new Size(14, 16);
            this.starLast.TabIndex = 2;
            this.starLast.Text = "*";
            this.starLast.TextAlign = ContentAlignment.TopCenter;
            // 
            // starIDQual
            // 
            this.starIDQual.AutoSize = true;
            this.starIDQual.BackColor = SystemColors.Control;
            this.starIDQual.Cursor = Cursors.Default;
            this.starIDQual.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starIDQual.ForeColor = Color.Red;
            this.starIDQual.Location = new Point(464, 88);
            this.starIDQual.Name = "starIDQual";
            this.starIDQual.RightToLeft = RightToLeft.No;
            this.starIDQual.Size = new Size(14, 16);
            this.starIDQual.TabIndex = 12;
            this.starIDQual.Text = "*";
            this.starIDQual.TextAlign = ContentAlignment.TopCenter;
            // 
            // starID
            // 
            this.starID.AutoSize = true;
            this.starID.BackColor = SystemColors.Control;
            this.starID.Cursor = Cursors.Default;
            this.starID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starID.ForeColor = Color.Red;
            this.starID.Location = new Point(749, 88);
            this.starID.Name = "starID";
            this.starID.RightToLeft = RightToLeft.No;
            this.starID.Size = new Size(14, 16);
            this.starID.TabIndex = 15;
            this.starID.Text = "*";
            this.starID.TextAlign = ContentAlignment.TopCenter;
            // 
            // starFirst
            // 
            this.starFirst.AutoSize = true;
            this.starFirst.BackColor = SystemColors.Control;
            this.starFirst.Cursor = Cursors.Default;
            this.starFirst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.starFirst.ForeColor = Color.Red;
            this.starFirst.Location = new Point(403, 53);
            this.starFirst.Name = "starFirst";
            this.starFirst.RightToLeft = RightToLeft.No;
            this.starFirst.Size = new Size(14, 16);
            this.starFirst.TabIndex = 5;
            this.starFirst.Text = "*";
            this.starFirst.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblID
            // 
            this.lblID.BackColor = SystemColors.Control;
            this.lblID.Cursor = Cursors.Default;
            this.lblID.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblID.ForeColor = SystemColors.ControlText;
            this.lblID.Location = new Point(475, 91);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = RightToLeft.No;
            this.lblID.Size = new Size(31, 20);
            this.lblID.TabIndex = 13;
            this.lblID.Text = "ID:";
            this.lblID.TextAlign = ContentAlignment.TopRight;
            // 
            // grpName
            // 
            this.grpName.BackColor = SystemColors.Control;
            this.grpName.Controls.Add(this.btnHelp);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtMiddle);
            this.grpName.Controls.Add(this.txtSuffix);
            this.grpName.Controls.Add(this.txtIDCode);
            this.grpName.Controls.Add(this.cmbIDQual);
            this.grpName.Controls.Add(this.btnClear);
            this.grpName.Controls.Add(this.btnSave);
            this.grpName.Controls.Add(this.lblLast);
            this.grpName.Controls.Add(this.lblFirst);
            this.grpName.Controls.Add(this.lblMiddle);
            this.grpName.Controls.Add(this.lblSuffix);
            this.grpName.Controls.Add(this.lblIDQual);
            this.grpName.Controls.Add(this.starLast);
            this.grpName.Controls.Add(this.starIDQual);
            this.grpName.Controls.Add(this.starID);
            this.grpName.Controls.Add(this.starFirst);
            this.grpName.Controls.Add(this.lblID);
            this.grpName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.grpName.ForeColor = SystemColors.ControlText;
            this.grpName.Location = new Point(7, 45);
            this.grpName.Name = "grpName";
            this.grpName.RightToLeft = RightToLeft.No;
            this.grpName.Size = new Size(767, 193);
            this.grpName.TabIndex = 1;
            this.grpName.TabStop = false;
            this.grpName.Text = "Operating Physician's Information";
            // 
            // _refCntrl
            // 
            this._refCntrl.Font = new Font("Microsoft Sans Serif", 8.25F);
            this._refCntrl.ForeColor = SystemColors.ControlText;
            this._refCntrl.Location = new Point(7, 244);
            this._refCntrl.MaxRefQuantity = 0;
            this._refCntrl.Name = "_refCntrl";
            this._refCntrl.Size = new Size(767, 166);
            this._refCntrl.TabIndex = 2;
            // 
            // CntrlOperatingPhysician
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._refCntrl);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.grpName);
            this.Name = "CntrlOperatingPhysician";
            this.Size = new Size(790, 459);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
