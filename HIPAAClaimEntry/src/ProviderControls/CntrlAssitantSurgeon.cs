/*
 * Provides an entry panel that edits the assistant surgeon on the current claim through a Provider
 * object built for the "DD" entity code. Loading builds that Provider from a claim item and fills
 * the name, ID and specialty boxes, then binds the reference grid to it. Saving validates the
 * fields and writes them back as name (NM1), specialty (PRV) and reference (REF) data. Text edits
 * set the Provider's IsDirty flag, and loading clears it. Two autocomplete helpers look up known
 * providers by ID or last name and check the specialty against the "ProviderTaxonomy" list.
 */
using DynamicArrayNamespace;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAEntryUtils;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System;
using System.Data;
using System.Windows.Forms;

namespace HIPAAClaimEntry.ProviderControls
{
	internal class CntrlAssitantSurgeon : UserControl, IClaimControl, IAutocompleteCtrl

	{
		/// <summary>
		/// Stays null until a load or the first save, which creates it; the text-change handler and
		/// the provider lookup dereference it.
		/// </summary>
		private Provider _provider;
		private SqlProviderAutocompleteHelper _sqlProviderHelper;
		private readonly XMLAutocompleteHelper _xMLAutocompleteHelper;

		private Button btnHelp;
		private GroupBox grpName;
		private Button btnClear;
		private Button btnSave;
		private TextBox txtIDCode;
		private ComboBox cmbIDQual;
		private TextBox txtSuffix;
		private TextBox txtMiddle;
		private TextBox txtFirstName;
		private TextBox txtLastName;
		private TextBox txtSpecialty;
		private Button cmdChooser;
		private TextBox txtSpecialtyDesc;
		private Label lblID;
		private Label lblIDQual;
		private Label lblSuffix;
		private Label lblMiddle;
		private Label lblFirst;
		private Label lblLast;
		private Label lblSpecialty;
		private Label starLast;
		private Label label1;
		private ToolTip toolTip1;
		private CntrlRefGrid _refCntrl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CntrlAssitantSurgeon()
		{
			InitializeComponent();
			_refCntrl.UpdateRefCtrl(DictionariesEntry.REFCode, false, 3);

			// FindProvider runs when the SQL helper finds a match for the typed ID code or last
			// name.
			_sqlProviderHelper = new SqlProviderAutocompleteHelper(txtIDCode, txtLastName, FindProvider);
			_xMLAutocompleteHelper = new XMLAutocompleteHelper(txtSpecialty, BindDescription, "ProviderTaxonomy");

			SetVersionChangesInControls();
		}

		/// <summary>
		/// Reads the taxonomy table the first time it is needed and matches the trimmed specialty
		/// exactly. Single quotes are doubled for the Select filter, so A'B becomes value ='A''B'.
		/// A match restores the stored value and shows its description. No match clears both boxes
		/// and warns. An empty specialty box leaves both boxes unchanged.
		/// </summary>
		private void BindDescription(string str)
		{
			DataTable dt = null;
			if (_xMLAutocompleteHelper.sourceTable == null)
			{
				_xMLAutocompleteHelper.GetData();
			}
			dt = _xMLAutocompleteHelper.sourceTable;
			if (dt != null && !string.IsNullOrEmpty(txtSpecialty.Text.Trim()))
			{
				DataRow[] resultRows = dt.Select("value ='" + txtSpecialty.Text.Trim().Replace("'", "''") + "'");
				if (resultRows != null && resultRows.Length != 0)
				{
					txtSpecialty.Text = Convert.ToString(resultRows[0]["value"]);
					txtSpecialtyDesc.Visible = true;
					txtSpecialtyDesc.Text = Convert.ToString(resultRows[0]["description"]);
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
		/// Runs at construction and again through SetVersionChanges, so the field lengths and REF
		/// settings follow the current value of ClaimIs5010.
		/// </summary>
		private void SetVersionChangesInControls()
		{
			ClaimEntryUtils.SetLengthNM1(txtLastName, txtFirstName, txtMiddle, txtSuffix, txtIDCode);
			Provider.SetIDQual(lblIDQual, lblID, cmbIDQual);
			Provider.SetLengthPRV(txtSpecialty);

			_refCntrl.SetLengthREF(ClaimEntry.ClaimIs5010);
			_refCntrl.FillREFQual("0B 1G G2 LU");
		}

		private void CmdChooser_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Provider.FillSpecialty(txtSpecialty, txtSpecialtyDesc);
		}

		#region "  load / save / clear "

		/// <summary>
		/// The delimiter check runs before trimming, and trimming runs before the empty checks, so
		/// a name of only spaces counts as missing. All errors are gathered into one message, and
		/// none is shown when showMessageWithWarning is false.
		/// </summary>
		private bool ValidateAssistantSurgeon(bool showMessageWithWarning)
		{
			if (ClaimEntryUtils.CheckDelimitersInTxt(this, showMessageWithWarning)) return false;
			EntryCtrlUtil.TrimSpacesInTextBoxes(this);

			if (EntryCtrlUtil.CheckWrongTextInCmbValues(cmbIDQual, showMessageWithWarning)) return false;

			string message = string.Empty;
			if (txtLastName.Text == "") message = "The Last Name is required" + Environment.NewLine;
			if (txtFirstName.Text == "") message += "The First Name is required" + Environment.NewLine;

			message += Provider.CheckIDandQual(cmbIDQual, txtIDCode, _sqlProviderHelper.Provider != null, "Assistant Surgeon");

			if (string.IsNullOrEmpty(message)) return true;

			if (showMessageWithWarning) HIPAAMessageBox.ShowWarning(message);
			return false;
		}


		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			// The reference grid is enabled only after a successful save.
			if (SaveAssistantSurgeon(true))
				_provider?.EnableRef(true);
		}

		private bool SaveAssistantSurgeon(bool showMessageWithWarning)
		{
			try
			{
				if (_provider == null)
				{
					_provider = new Provider("DD");
					_provider.SetREF(_refCntrl);
				}

				// An all-empty group box removes the assistant surgeon and counts as a successful
				// save.
				if (EntryCtrlUtil.ControlIsCleared(grpName)) // it's empty
				{
					_provider.Clear();
					return true;
				}

				if (!ValidateAssistantSurgeon(showMessageWithWarning)) return false;

				_provider.SaveNM1("DD", txtLastName.Text, txtFirstName.Text, txtMiddle.Text, txtSuffix.Text,
						Unidata.Field(cmbIDQual.Text, " ", 1), txtIDCode.Text, "1");
				_provider.SavePRV("AS", txtSpecialty.Text);
				_provider.SaveREF();

				return true;
			}
			catch (Exception ex)
			{
				// Any exception is shown to the user and reported as a failed save.
				LogEntry.MessageBoxWithError(ex);
				return false;
			}
		}


		private void BtnClear_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			ClearAssistantSurgeon();
		}

		/// <summary>
		/// Resets only the visible fields; the Provider keeps its data until the next save.
		/// </summary>
		private void ClearAssistantSurgeon()
		{
			txtFirstName.Text = "";
			txtLastName.Text = "";
			txtMiddle.Text = "";
			txtSuffix.Text = "";
			cmbIDQual.SelectedIndex = -1;
			txtIDCode.Text = "";
			txtSpecialty.Text = "";
			txtSpecialtyDesc.Text = "";

			_provider?.EnableRef(false);
		}

		private void LoadAssistantSurgeon(DynamicArray itemClaim)
		{
			try
			{
				_provider = new Provider(itemClaim, "DD");
				_provider.SetREF(_refCntrl);

				_provider.LoadNM1(null, txtLastName, txtFirstName, txtMiddle, txtSuffix, cmbIDQual, txtIDCode);

				_provider.LoadPRV(txtSpecialty, txtSpecialtyDesc);

				// The 5010 format allows 4 reference rows, and the other format allows 5.
				_refCntrl.MaxRefQuantity = ClaimEntry.ClaimIs5010 ? 4 : 5;

				// The grid opens only if the loaded data already passes validation, which runs
				// silently here.
				_provider.EnableRef(ValidateAssistantSurgeon(false));

				// Filling the boxes fires Control_TextChanged, so the dirty flag is reset last.
				_provider.IsDirty = false;
			}
			catch (Exception ex)
			{
				LogEntry.MessageBoxWithError(ex);
			}
		}
		#endregion

		#region "  events "

		private void TxtSpecialty_Leave(System.Object eventSender, System.EventArgs eventArgs)
		{
			Provider.FillPRVDesc(txtSpecialty, txtSpecialtyDesc);
		}

		public void ClearControl()
		{
			ClearAssistantSurgeon();
		}

		/// <summary>
		/// A failed save keeps the control open; the entity is stored only after a successful save.
		/// </summary>
		public bool CanCloseControl()
		{
			if (!SaveAssistantSurgeon(true)) return false;

			_provider?.SaveEntity(_sqlProviderHelper.Provider);

			return true;
		}

		/// <summary>
		/// Stores the entity without validating or saving the fields first.
		/// </summary>
		public void ActionsBeforeCloseMainForm()
		{
			_provider?.SaveEntity(_sqlProviderHelper.Provider);
		}

		public void FillControl()
		{
			LoadAssistantSurgeon(ClaimEntry.ItemClaim);
			txtLastName.Focus();
		}

		public void SetVersionChanges()
		{
			SetVersionChangesInControls();
		}

		#endregion //events

		private void CmbIDQual_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			ClaimEntryUtils.CheckNPIValue(cmbIDQual, txtIDCode);
		}

		public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
		{
			_sqlProviderHelper.SetEntities(db, useAutoIDs, useAutoNames);
		}

		private void FindProvider()
		{
			// The lookup reads _provider's entity codes and position, so a Provider must already
			// exist. A null result leaves the current fields as they are.
			DynamicArray itemClaim = _sqlProviderHelper.Provider.LoadEntity(txtIDCode.Text, txtLastName.Text, _provider.AllowedEntityCodes, _provider.ProvPos);

			if (itemClaim == null) return;

			ClearControl();

			LoadAssistantSurgeon(itemClaim);
		}

		private void Control_TextChanged(object sender, EventArgs e)
		{
			_provider.IsDirty = true;
		}

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the name, ID and qualifier fields are wired to Control_TextChanged, so editing the
        /// specialty box does not set IsDirty.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnHelp = new System.Windows.Forms.Button();
            grpName = new System.Windows.Forms.GroupBox();
            btnClear = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            txtIDCode = new System.Windows.Forms.TextBox();
            cmbIDQual = new System.Windows.Forms.ComboBox();
            txtSuffix = new System.Windows.Forms.TextBox();
            txtMiddle = new System.Windows.Forms.TextBox();
            txtFirstName = new System.Windows.Forms.TextBox();
            txtLastName = new System.Windows.Forms.TextBox();
            txtSpecialty = new System.Windows.Forms.TextBox();
            cmdChooser = new System.Windows.Forms.Button();
            txtSpecialtyDesc = new System.Windows.Forms.TextBox();
            lblID = new System.Windows.Forms.Label();
            lblIDQual = new System.Windows.Forms.Label();
            lblSuffix = new System.Windows.Forms.Label();
            lblMiddle = new System.Windows.Forms.Label();
            lblFirst = new System.Windows.Forms.Label();
            lblLast = new System.Windows.Forms.Label();
            lblSpecialty = new System.Windows.Forms.Label();
            starLast = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            _refCntrl = new CntrlRefGrid();
            grpName.SuspendLayout();
            SuspendLayout();
            btnHelp.BackColor = System.Drawing.SystemColors.Control;
            btnHelp.Cursor = System.Windows.Forms.Cursors.Default;
            btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnHelp.ForeColor = System.Drawing.SystemColors.ControlText;
            btnHelp.Location = new System.Drawing.Point(8, 200);
            btnHelp.Name = "btnHelp";
            btnHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnHelp.Size = new System.Drawing.Size(73, 33);
            btnHelp.TabIndex = 17;
            btnHelp.Text = "Help";
            btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnHelp.UseVisualStyleBackColor = false;
            grpName.BackColor = System.Drawing.SystemColors.Control;
            grpName.Controls.Add(btnHelp);
            grpName.Controls.Add(btnClear);
            grpName.Controls.Add(btnSave);
            grpName.Controls.Add(txtIDCode);
            grpName.Controls.Add(cmbIDQual);
            grpName.Controls.Add(txtSuffix);
            grpName.Controls.Add(txtMiddle);
            grpName.Controls.Add(txtFirstName);
            grpName.Controls.Add(txtLastName);
            grpName.Controls.Add(txtSpecialty);
            grpName.Controls.Add(cmdChooser);
            grpName.Controls.Add(txtSpecialtyDesc);
            grpName.Controls.Add(lblID);
            grpName.Controls.Add(lblIDQual);
            grpName.Controls.Add(lblSuffix);
            grpName.Controls.Add(lblMiddle);
            grpName.Controls.Add(lblFirst);
            grpName.Controls.Add(lblLast);
            grpName.Controls.Add(lblSpecialty);
            grpName.Controls.Add(starLast);
            grpName.Controls.Add(label1);
            grpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpName.ForeColor = System.Drawing.SystemColors.ControlText;
            grpName.Location = new System.Drawing.Point(11, 7);
            grpName.Name = "grpName";
            grpName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            grpName.Size = new System.Drawing.Size(777, 241);
            grpName.TabIndex = 0;
            grpName.TabStop = false;
            grpName.Text = "Assistant Surgeon's Information";
            btnClear.BackColor = System.Drawing.SystemColors.Control;
            btnClear.CausesValidation = false;
            btnClear.Cursor = System.Windows.Forms.Cursors.Default;
            btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            btnClear.Location = new System.Drawing.Point(704, 192);
            btnClear.Name = "btnClear";
            btnClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnClear.Size = new System.Drawing.Size(65, 41);
            btnClear.TabIndex = 19;
            btnClear.Text = "&Clear";
            btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new System.EventHandler(BtnClear_Click);
            btnSave.BackColor = System.Drawing.SystemColors.Control;
            btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            btnSave.Location = new System.Drawing.Point(632, 192);
            btnSave.Name = "btnSave";
            btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            btnSave.Size = new System.Drawing.Size(65, 41);
            btnSave.TabIndex = 18;
            btnSave.Text = "&Save";
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(BtnSave_Click);
            txtIDCode.AcceptsReturn = true;
            txtIDCode.BackColor = System.Drawing.Color.White;
            txtIDCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtIDCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtIDCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtIDCode.ForeColor = System.Drawing.SystemColors.WindowText;
            txtIDCode.Location = new System.Drawing.Point(537, 84);
            txtIDCode.MaxLength = 30;
            txtIDCode.Name = "txtIDCode";
            txtIDCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtIDCode.Size = new System.Drawing.Size(196, 22);
            txtIDCode.TabIndex = 12;
            txtIDCode.TextChanged += new System.EventHandler(Control_TextChanged);
            cmbIDQual.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cmbIDQual.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmbIDQual.BackColor = System.Drawing.Color.White;
            cmbIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            cmbIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            cmbIDQual.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbIDQual.Items.AddRange(new object[] { "XX - National Provider Identifier" });
            cmbIDQual.Location = new System.Drawing.Point(224, 84);
            cmbIDQual.Name = "cmbIDQual";
            cmbIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmbIDQual.Size = new System.Drawing.Size(273, 24);
            cmbIDQual.TabIndex = 10;
            cmbIDQual.Tag = "Assistant Surgeon 's ID Qualifier";
            cmbIDQual.SelectedIndexChanged += new System.EventHandler(CmbIDQual_SelectedIndexChanged);
            cmbIDQual.TextChanged += new System.EventHandler(Control_TextChanged);
            txtSuffix.AcceptsReturn = true;
            txtSuffix.BackColor = System.Drawing.SystemColors.Window;
            txtSuffix.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSuffix.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtSuffix.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSuffix.Location = new System.Drawing.Point(650, 52);
            txtSuffix.MaxLength = 10;
            txtSuffix.Name = "txtSuffix";
            txtSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSuffix.Size = new System.Drawing.Size(83, 22);
            txtSuffix.TabIndex = 8;
            txtSuffix.TextChanged += new System.EventHandler(Control_TextChanged);
            txtMiddle.AcceptsReturn = true;
            txtMiddle.BackColor = System.Drawing.SystemColors.Window;
            txtMiddle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtMiddle.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtMiddle.ForeColor = System.Drawing.SystemColors.WindowText;
            txtMiddle.Location = new System.Drawing.Point(478, 52);
            txtMiddle.MaxLength = 25;
            txtMiddle.Name = "txtMiddle";
            txtMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtMiddle.Size = new System.Drawing.Size(121, 22);
            txtMiddle.TabIndex = 6;
            txtMiddle.TextChanged += new System.EventHandler(Control_TextChanged);
            txtFirstName.AcceptsReturn = true;
            txtFirstName.BackColor = System.Drawing.Color.LightCyan;
            txtFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtFirstName.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtFirstName.ForeColor = System.Drawing.SystemColors.WindowText;
            txtFirstName.Location = new System.Drawing.Point(224, 52);
            txtFirstName.MaxLength = 35;
            txtFirstName.Name = "txtFirstName";
            txtFirstName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtFirstName.Size = new System.Drawing.Size(185, 22);
            txtFirstName.TabIndex = 4;
            txtFirstName.TextChanged += new System.EventHandler(Control_TextChanged);
            txtLastName.AcceptsReturn = true;
            txtLastName.BackColor = System.Drawing.Color.LightCyan;
            txtLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtLastName.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtLastName.ForeColor = System.Drawing.SystemColors.WindowText;
            txtLastName.Location = new System.Drawing.Point(224, 17);
            txtLastName.MaxLength = 60;
            txtLastName.Name = "txtLastName";
            txtLastName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtLastName.Size = new System.Drawing.Size(509, 22);
            txtLastName.TabIndex = 1;
            txtLastName.TextChanged += new System.EventHandler(Control_TextChanged);
            txtSpecialty.AcceptsReturn = true;
            txtSpecialty.BackColor = System.Drawing.Color.White;
            txtSpecialty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSpecialty.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtSpecialty.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSpecialty.Location = new System.Drawing.Point(224, 157);
            txtSpecialty.MaxLength = 30;
            txtSpecialty.Name = "txtSpecialty";
            txtSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSpecialty.Size = new System.Drawing.Size(140, 22);
            txtSpecialty.TabIndex = 14;
            txtSpecialty.Tag = "txtSpecialty";
            cmdChooser.BackColor = System.Drawing.SystemColors.Control;
            cmdChooser.CausesValidation = false;
            cmdChooser.Cursor = System.Windows.Forms.Cursors.Default;
            cmdChooser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            cmdChooser.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdChooser.Location = new System.Drawing.Point(371, 156);
            cmdChooser.Name = "cmdChooser";
            cmdChooser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdChooser.Size = new System.Drawing.Size(33, 25);
            cmdChooser.TabIndex = 15;
            cmdChooser.Text = "...";
            cmdChooser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            cmdChooser.UseVisualStyleBackColor = false;
            cmdChooser.Click += new System.EventHandler(CmdChooser_Click);
            txtSpecialtyDesc.AcceptsReturn = true;
            txtSpecialtyDesc.BackColor = System.Drawing.SystemColors.Window;
            txtSpecialtyDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSpecialtyDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtSpecialtyDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            txtSpecialtyDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSpecialtyDesc.Location = new System.Drawing.Point(411, 157);
            txtSpecialtyDesc.MaxLength = 0;
            txtSpecialtyDesc.Name = "txtSpecialtyDesc";
            txtSpecialtyDesc.ReadOnly = true;
            txtSpecialtyDesc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtSpecialtyDesc.Size = new System.Drawing.Size(358, 22);
            txtSpecialtyDesc.TabIndex = 16;
            txtSpecialtyDesc.Visible = false;
            lblID.BackColor = System.Drawing.SystemColors.Control;
            lblID.Cursor = System.Windows.Forms.Cursors.Default;
            lblID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblID.ForeColor = System.Drawing.SystemColors.ControlText;
            lblID.Location = new System.Drawing.Point(508, 87);
            lblID.Name = "lblID";
            lblID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblID.Size = new System.Drawing.Size(31, 20);
            lblID.TabIndex = 11;
            lblID.Text = "ID:";
            lblID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblIDQual.AutoSize = true;
            lblIDQual.BackColor = System.Drawing.SystemColors.Control;
            lblIDQual.Cursor = System.Windows.Forms.Cursors.Default;
            lblIDQual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblIDQual.ForeColor = System.Drawing.SystemColors.ControlText;
            lblIDQual.Location = new System.Drawing.Point(20, 87);
            lblIDQual.Name = "lblIDQual";
            lblIDQual.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblIDQual.Size = new System.Drawing.Size(200, 16);
            lblIDQual.TabIndex = 9;
            lblIDQual.Text = "Assistant Surgeon 's ID Qualifier:";
            lblIDQual.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblSuffix.AutoSize = true;
            lblSuffix.BackColor = System.Drawing.SystemColors.Control;
            lblSuffix.Cursor = System.Windows.Forms.Cursors.Default;
            lblSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblSuffix.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSuffix.Location = new System.Drawing.Point(605, 55);
            lblSuffix.Name = "lblSuffix";
            lblSuffix.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSuffix.Size = new System.Drawing.Size(42, 16);
            lblSuffix.TabIndex = 7;
            lblSuffix.Text = "Suffix:";
            lblSuffix.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblMiddle.AutoSize = true;
            lblMiddle.BackColor = System.Drawing.SystemColors.Control;
            lblMiddle.Cursor = System.Windows.Forms.Cursors.Default;
            lblMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMiddle.Location = new System.Drawing.Point(429, 55);
            lblMiddle.Name = "lblMiddle";
            lblMiddle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMiddle.Size = new System.Drawing.Size(52, 16);
            lblMiddle.TabIndex = 5;
            lblMiddle.Text = "Middle:";
            lblMiddle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblFirst.AutoSize = true;
            lblFirst.BackColor = System.Drawing.SystemColors.Control;
            lblFirst.Cursor = System.Windows.Forms.Cursors.Default;
            lblFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFirst.Location = new System.Drawing.Point(145, 55);
            lblFirst.Name = "lblFirst";
            lblFirst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFirst.Size = new System.Drawing.Size(76, 16);
            lblFirst.TabIndex = 3;
            lblFirst.Text = "First Name:";
            lblFirst.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblLast.AutoSize = true;
            lblLast.BackColor = System.Drawing.SystemColors.Control;
            lblLast.Cursor = System.Windows.Forms.Cursors.Default;
            lblLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblLast.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLast.Location = new System.Drawing.Point(24, 20);
            lblLast.Name = "lblLast";
            lblLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLast.Size = new System.Drawing.Size(197, 16);
            lblLast.TabIndex = 0;
            lblLast.Text = "Assistant Surgeon's Last Name:";
            lblLast.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblSpecialty.AutoSize = true;
            lblSpecialty.BackColor = System.Drawing.SystemColors.Control;
            lblSpecialty.Cursor = System.Windows.Forms.Cursors.Default;
            lblSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lblSpecialty.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSpecialty.Location = new System.Drawing.Point(96, 160);
            lblSpecialty.Name = "lblSpecialty";
            lblSpecialty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblSpecialty.Size = new System.Drawing.Size(124, 16);
            lblSpecialty.TabIndex = 13;
            lblSpecialty.Text = " Provider Specialty:";
            lblSpecialty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            starLast.BackColor = System.Drawing.Color.Transparent;
            starLast.Cursor = System.Windows.Forms.Cursors.Default;
            starLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            starLast.ForeColor = System.Drawing.Color.Red;
            starLast.Location = new System.Drawing.Point(731, 14);
            starLast.Name = "starLast";
            starLast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            starLast.Size = new System.Drawing.Size(17, 17);
            starLast.TabIndex = 2;
            starLast.Text = "*";
            starLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Cursor = System.Windows.Forms.Cursors.Default;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(405, 49);
            label1.Name = "label1";
            label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label1.Size = new System.Drawing.Size(17, 17);
            label1.TabIndex = 20;
            label1.Text = "*";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            _refCntrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            _refCntrl.ForeColor = System.Drawing.SystemColors.ControlText;
            _refCntrl.Location = new System.Drawing.Point(11, 254);
            _refCntrl.MaxRefQuantity = 0;
            _refCntrl.Name = "_refCntrl";
            _refCntrl.Size = new System.Drawing.Size(776, 166);
            _refCntrl.TabIndex = 1;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_refCntrl);
            Controls.Add(grpName);
            Name = "CntrlAssitantSurgeon";
            Size = new System.Drawing.Size(824, 491);
            grpName.ResumeLayout(false);
            grpName.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

	}

}
