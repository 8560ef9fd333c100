/*
 * Edits the line adjudication entries (loop 2430: SVD, CAS, DTP and AMT) of the service line set
 * through SelectIndexLine. Each entry is one subvalue of items 311 to 324 at the line's value
 * position: 311 payer ID, 312 paid amount, 313 procedure (qualifier, code and modifiers separated
 * by TM), 314 revenue code, 315 paid units, 316 bundled line number, 321 adjudication date and 324
 * remaining patient liability. The adjustments of an entry are text values of 317 (group), 318
 * (reason), 319 (amount) and 320 (quantity). Double-clicking an entry loads it, so the next save
 * overwrites it; otherwise saving appends a new entry.
 */
using System;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry.LinesControls
{
    public partial class CntrlLineAdjudication : UserControl
    {
        /// <summary>
        /// 1-based line number, used as the value position of items 311 to 324. Zero or less means
        /// no saved service line, and saving then only shows a warning.
        /// </summary>
        private int _selectIndexLine;
        /// <summary>1-based number of the entry being edited; 0 means the next save appends.</summary>
        private int _selectIndexSVD;

        public int SelectIndexLine
        {
            get => _selectIndexLine;
            // Setting a positive line rebuilds the entry list for that line and puts the form back
            // into append mode. Any other value empties both the inputs and the list.
            set
            {
                _selectIndexLine = value;
                if (_selectIndexLine > 0)
                    LoadListSVD();
                else
                    ClearControl();
            }
        }

        public CntrlLineAdjudication()
        {
            InitializeComponent();
            // The group cells hold "CODE - description" text, which CellCode cuts back to the code
            // before saving.
            colGroup.Items.AddRange("CO - Contractual Obligations", "CR - Correction and Reversals", "OA - Other adjustments",
                "PI - Payor Initiated Reductions", "PR - Patient Responsibility");
            DictionariesMethods.FillComboBoxColumn(colReason, DictionariesEntry.AdjustmentReason, null);
        }

        public void ClearControl()
        {
            // Unlike ClearInputs, this also empties the entry list. It is the path taken when no
            // line is selected.
            ClearInputs();
            lstSVD.Items.Clear();
        }

        private void ClearInputs()
        {
            // Resetting to 0 is what turns the next save into an append instead of an overwrite.
            _selectIndexSVD = 0;
            cmbPayerID.Text = "";
            txtPaid.Text = "";
            txtProcQual.Text = "";
            txtProcCode.Text = "";
            txtModifiers.Text = "";
            txtRevenueCode.Text = "";
            txtUnits.Text = "";
            txtBundledLine.Text = "";
            dpAdjudicationDate.Text = "";
            txtRemaining.Text = "";
            gridCAS.Rows.Clear();
            btnSave.Text = "Add";
        }

        /// <summary>The other payers' IDs (item 82) are offered as the paying payer.</summary>
        private void FillPayers()
        {
            cmbPayerID.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(82).count; i++)
            {
                string id = ClaimEntry.ItemClaim.Value(82, i).StringValue;
                // Empty IDs are skipped and repeated IDs are offered once. For example, item 82
                // values A, "", A, B give the choices A and B.
                if (id != "" && !cmbPayerID.Items.Contains(id))
                    cmbPayerID.Items.Add(id);
            }
        }

        private void LoadListSVD()
        {
            // Every rebuild also clears the inputs. After a save or a delete the form is therefore
            // back in append mode, and list positions match entry numbers again.
            ClearInputs();
            FillPayers();
            lstSVD.Items.Clear();
            // The number of payer-ID subvalues at this line sets the number of entries, so item
            // 311 acts as the entry count.
            int count = ClaimEntry.ItemClaim.Value(311, _selectIndexLine).count;
            for (int i = 1; i <= count; i++)
            {
                var item = lstSVD.Items.Add(ClaimEntry.ItemClaim.SubValue(311, _selectIndexLine, i).StringValue);
                item.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", 312, _selectIndexLine, i));
                // Procedure parts are shown joined by ":". For example, HC, 99213 and 25 stored
                // with TM between them display as HC:99213:25.
                item.SubItems.Add(ClaimEntry.ItemClaim.SubValue(313, _selectIndexLine, i).StringValue.Replace(Unidata.TM, ":"));
                item.SubItems.Add(ClaimEntry.ItemClaim.Oconv("D4/", 321, _selectIndexLine, i));
            }
        }

        private void LstSVD_DoubleClick(object sender, EventArgs e)
        {
            if (lstSVD.SelectedItems.Count == 0) return;
            ClearInputs();
            // List indexes start at 0 and entries start at 1, so the first row edits entry 1.
            _selectIndexSVD = lstSVD.SelectedItems[0].Index + 1;
            int line = _selectIndexLine, svd = _selectIndexSVD;
            cmbPayerID.Text = ClaimEntry.ItemClaim.SubValue(311, line, svd).StringValue;
            txtPaid.Text = ClaimEntry.ItemClaim.Oconv("MR2", 312, line, svd);
            // The first part is the qualifier, the second the code and the rest are modifiers
            // joined by spaces. For example, HC, 99213, 25 and 59 fill in HC, 99213 and "25 59".
            // An empty value splits to a single empty part, so all three boxes end up empty.
            string[] proc = ClaimEntry.ItemClaim.SubValue(313, line, svd).StringValue.Split(new[] { Unidata.TM }, StringSplitOptions.None);
            txtProcQual.Text = proc[0];
            txtProcCode.Text = proc.Length > 1 ? proc[1] : "";
            txtModifiers.Text = proc.Length > 2 ? string.Join(" ", proc, 2, proc.Length - 2) : "";
            txtRevenueCode.Text = ClaimEntry.ItemClaim.SubValue(314, line, svd).StringValue;
            txtUnits.Text = ClaimEntry.ItemClaim.SubValue(315, line, svd).StringValue;
            txtBundledLine.Text = ClaimEntry.ItemClaim.SubValue(316, line, svd).StringValue;
            dpAdjudicationDate.Text = ClaimEntry.ItemClaim.Oconv("D4/", 321, line, svd);
            txtRemaining.Text = ClaimEntry.ItemClaim.Oconv("MR2", 324, line, svd);
            // The number of adjustments is the number of text values in item 317 of this entry.
            // Rows are rebuilt in that order so that save writes them back to the same positions.
            int casCount = ClaimEntry.ItemClaim.SubValue(317, line, svd).count;
            for (int i = 1; i <= casCount; i++)
            {
                gridCAS.Rows.Add(ClaimEntry.ItemClaim.TextValue(317, line, svd, i).StringValue,
                    ClaimEntry.ItemClaim.TextValue(318, line, svd, i).StringValue,
                    ClaimEntry.ItemClaim.Oconv("MR2", 319, line, svd, i),
                    ClaimEntry.ItemClaim.TextValue(320, line, svd, i).StringValue);
            }
            // The caption tells the user that the next save overwrites the loaded entry.
            btnSave.Text = "Save";
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (_selectIndexLine < 1)
            {
                HIPAAMessageBox.ShowWarning("Save the service line first", "Line Adjudication");
                return;
            }
            if (!ValidateSVD()) return;
            int line = _selectIndexLine;
            // When appending, the new entry goes one past the current count. For example, a line
            // with 2 entries gets entry 3.
            int svd = _selectIndexSVD > 0 ? _selectIndexSVD : ClaimEntry.ItemClaim.Value(311, line).count + 1;
            ClaimEntry.ItemClaim.SubValue(311, line, svd).StringValue = cmbPayerID.Text;
            ClaimEntry.ItemClaim.Iconv(txtPaid.Text, "MR2", 312, line, svd);
            // Modifiers are split on any run of spaces and appended with TM. For example,
            // qualifier HC, code 99213 and modifiers "25  59" become HC, 99213, 25 and 59
            // separated by TM.
            string proc = txtProcQual.Text + Unidata.TM + txtProcCode.Text;
            foreach (string modifier in txtModifiers.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                proc += Unidata.TM + modifier;
            // Without a procedure code the whole item is stored empty, even if a qualifier was
            // typed, as for an entry identified only by its revenue code.
            ClaimEntry.ItemClaim.SubValue(313, line, svd).StringValue = txtProcCode.Text == "" ? "" : proc;
            ClaimEntry.ItemClaim.SubValue(314, line, svd).StringValue = txtRevenueCode.Text;
            ClaimEntry.ItemClaim.SubValue(315, line, svd).StringValue = txtUnits.Text;
            ClaimEntry.ItemClaim.SubValue(316, line, svd).StringValue = txtBundledLine.Text;
            ClaimEntry.ItemClaim.Iconv(dpAdjudicationDate.Text, "D", 321, line, svd);
            ClaimEntry.ItemClaim.Iconv(txtRemaining.Text, "MR2", 324, line, svd);
            // The old adjustments are wiped before writing. Otherwise, overwriting an entry that
            // had 3 adjustments with 1 would leave the old second and third behind.
            for (int field = 317; field <= 320; field++)
                ClaimEntry.ItemClaim.SubValue(field, line, svd).StringValue = "";
            // Only real rows are counted, so the stored adjustments stay numbered 1, 2, 3 with no
            // gaps.
            int cas = 0;
            foreach (DataGridViewRow row in gridCAS.Rows)
            {
                if (row.IsNewRow) continue;
                cas++;
                ClaimEntry.ItemClaim.TextValue(317, line, svd, cas).StringValue = CellCode(row, 0);
                ClaimEntry.ItemClaim.TextValue(318, line, svd, cas).StringValue = CellCode(row, 1);
                ClaimEntry.ItemClaim.Iconv(Convert.ToString(row.Cells[2].Value), "MR2", 319, line, svd, cas);
                ClaimEntry.ItemClaim.TextValue(320, line, svd, cas).StringValue = Convert.ToString(row.Cells[3].Value);
            }
            // Reloading shows the saved entry and returns the form to append mode.
            LoadListSVD();
        }

        /// <summary>The code part of a "CODE - description" cell.</summary>
        private static string CellCode(DataGridViewRow row, int column)
        {
            // For example, "CO - Contractual Obligations" gives "CO". An empty cell gives an empty
            // code, because Convert.ToString turns null into "".
            return Unidata.Field(Convert.ToString(row.Cells[column].Value), " - ", 1).Trim();
        }

        private bool ValidateSVD()
        {
            // All problems are gathered into one warning, and the method returns true only when
            // none were found.
            string message = "";
            if (cmbPayerID.Text == "")
                message += "The Payer ID is required" + Environment.NewLine;
            if (txtPaid.Text == "" || !StringFunc.IsNumeric(txtPaid.Text))
                message += "The Paid Amount is required" + Environment.NewLine;
            // Either code is enough to identify the entry, so only having neither is an error.
            if (txtProcCode.Text == "" && txtRevenueCode.Text == "")
                message += "The Procedure Code or the Revenue Code is required" + Environment.NewLine;
            if (dpAdjudicationDate.Text == "")
                message += "The Adjudication Date is required" + Environment.NewLine;
            foreach (DataGridViewRow row in gridCAS.Rows)
            {
                if (row.IsNewRow) continue;
                // The quantity column is optional. After the first bad row the loop stops, so the
                // message appears once however many rows are wrong.
                if (CellCode(row, 0) == "" || CellCode(row, 1) == "" || !StringFunc.IsNumeric(Convert.ToString(row.Cells[2].Value)))
                {
                    message += "Each adjustment needs a group, a reason and an amount" + Environment.NewLine;
                    break;
                }
            }
            if (message == "") return true;
            HIPAAMessageBox.ShowWarning(message, "Line Adjudication");
            return false;
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Only an entry loaded by double-click can be deleted.
            if (_selectIndexSVD < 1) return;
            // Every item from 311 to 324 is deleted at this position, including 322 and 323, which
            // this control does not edit. Later entries shift down one position, and the reload
            // renumbers the list.
            for (int field = 311; field <= 324; field++)
                ClaimEntry.ItemClaim.SubValue(field, _selectIndexLine, _selectIndexSVD).Del();
            LoadListSVD();
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearInputs();
        }
    }
}
