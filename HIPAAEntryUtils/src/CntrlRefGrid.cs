/*
 * Wraps a DataGridView of reference rows (qualifier, ID and an optional license state) in a group
 * box, and converts between those rows and RefSegment lists. A host calls UpdateRefCtrl first to
 * store the qualifier dictionary, the row limit and the state-column visibility. It then calls
 * FillREFQual to fill the qualifier choices, LoadREF to show segments and GetREF to read them
 * back. Grid events enforce the rules while the user edits: unique qualifiers per cell, required
 * values and 9-digit IDs per row, the row cap through AllowUserToAddRows, and a state cell that is
 * editable only for qualifiers starting with 0B. Clear and LoadREF share the deleteRows flag to
 * silence row validation while rows are wiped.
 */
using HIPAAUtilities;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;



namespace HIPAAEntryUtils
{
    public partial class CntrlRefGrid : UserControl
    {
        /// <summary>
        /// One reference segment held as three strings: qualifier code, identifier and optional
        /// state. REF03 defaults to an empty string, so two-value segments need no third argument.
        /// </summary>
        public struct RefSegment
        {
            public string REF01;
            public string REF02;
            public string REF03;
            public RefSegment(string ref01, string ref02, string ref03 = "")
            {
                this.REF01 = ref01;
                this.REF02 = ref02;
                this.REF03 = ref03;
            }
        }
        /// <summary>
        /// Set by UpdateRefCtrl. It decides whether LoadREF fills the state cell and whether
        /// RowValidating demands a state.
        /// </summary>
        private bool _showREF03;

        /// <summary>
        /// Qualifier lookup stored by UpdateRefCtrl and read by FillREFQual, so FillREFQual must
        /// run after UpdateRefCtrl.
        /// </summary>
        private Dictionary<string, string> _refDictionary;
        /// <summary>
        /// Upper bound on data rows, used by LoadREF and CheckMax.
        /// </summary>
        public int MaxRefQuantity { get; set; }

        /// <summary>
        /// True only while code is clearing rows. RowValidating returns at once while it is set, so
        /// clearing a half-filled row neither raises required-field messages nor cancels.
        /// </summary>
        private bool deleteRows = false;

        /// <summary>
        /// Forwards to the group box, which also disables the grid inside it.
        /// </summary>
        public bool Enabled
        {
            get { return grpReqRef.Enabled; }
            set { grpReqRef.Enabled = value; }
        } 

        /// <summary>
        /// Reads and writes the group box caption rather than the control's own text.
        /// </summary>
        public override string Text
        {
            get { return grpReqRef.Text; }
            set { grpReqRef.Text = value; }
        }

        public CntrlRefGrid()
        {
            InitializeComponent();
        }
        public CntrlRefGrid(Dictionary<string, string> refDictionary, bool showREF03, int maxRefQuantity)
            : this()
        {

            UpdateRefCtrl(refDictionary, showREF03, maxRefQuantity);
        }

        public void UpdateRefCtrl(Dictionary<string, string> refDictionary, bool showREF03, int maxRefQuantity)
        {
            MaxRefQuantity = maxRefQuantity;
            _refDictionary = refDictionary;
            // The state column is shown or hidden to match the flag. When it is hidden, the two
            // remaining columns go from 33 to 50 fill weight each, so they share the width evenly.
            dgvColState.Visible = _showREF03 = showREF03;
            if (!_showREF03)
            {
                dgvColIdQual.FillWeight = 50;
                dgvColID.FillWeight = 50;
            }

            if (showREF03)
            {
                // State choices are added only when the state column is visible.
                dgvColState.Items.AddRange(DictionariesUtil.GetStatesList());
            }
        }

        public void SetLengthREF(bool is5010)
        {
            // ID entry is capped at 50 characters when is5010 is true, otherwise at 30.
            dgvColID.MaxInputLength = is5010 ? 50 : 30;
        }

        public void FillREFQual(string allowedCodes)
        {
            // Existing choices are removed first, so repeated calls replace the list rather than
            // extend it. Mono's combo cell looks up the editing control's selected item when the items
            // change, and throws while nothing is selected: give it the cell's own value first.
            DictionariesMethods.SelectEmptyInEditingCombo(dgvREF);
            dgvColIdQual.Items.Clear();
            DictionariesMethods.FillComboBoxColumn(dgvColIdQual, _refDictionary, allowedCodes);
        }

        public void Clear()
        {
            deleteRows = true;
            dgvREF.Rows.Clear();
            deleteRows = false;
            CheckMax();
        }

        public void LoadREF(List<RefSegment> segments)
        {
            try
            {
                int rowsCount = 0;

                // Existing rows are cleared under the deleteRows guard, so row validation does not
                // block the reload.
                if (dgvREF.Rows.Count > 0)
                {
                    deleteRows = true;
                    dgvREF.Rows.Clear();
                    deleteRows = false;
                    CheckMax();
                }

                if (segments.Count == 0) return;

                foreach (RefSegment segment in segments)
                {
                    // Only rows that were kept count toward MaxRefQuantity. With a limit of 2 and
                    // a first segment whose REF01 is not found, the next two matching segments are
                    // still loaded.
                    if (rowsCount >= MaxRefQuantity) break;
                    int index = dgvREF.Rows.Add();
                    var row = dgvREF.Rows[index];
                    // A row stays only when FindIndex returns true for REF01 in the qualifier
                    // cell. Otherwise the row just added is removed at its index.
                    if (StringFunc.FindIndex(row.Cells[0] as DataGridViewComboBoxCell, segment.REF01))
                    {
                        row.Cells[1].Value = segment.REF02;
                        // The state cell is set only when the column is shown and REF03 has a
                        // value. The FindIndex result for the state is ignored.
                        if (_showREF03 && !string.IsNullOrEmpty(segment.REF03))
                        {
                            StringFunc.FindIndex(row.Cells[2] as DataGridViewComboBoxCell, segment.REF03);
                        }
                        rowsCount++;
                    }
                    else
                    {
                        dgvREF.Rows.RemoveAt(index);
                    }
                }
                // The editing combo shows the loaded value: Mono keeps the one it showed before and
                // would commit that on the next click.
                dgvREF.RefreshEdit();
                // Adding rows is on again below the cap and off at it, as after the user's own edits.
                CheckMax();
            }
            catch (Exception ex)
            {
                ShowError(ex, "Fill REF");
            }
        }

        public List<RefSegment> GetREF()
        {
            List<RefSegment> result = new List<RefSegment>();
            try
            {
                // The trailing new-row placeholder is skipped, and rows whose ID cell is null are
                // left out, so a qualifier with no ID never produces a segment.
                foreach (DataGridViewRow row in dgvREF.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        string ref01 = StringFunc.GetCode(row.Cells[0] as DataGridViewComboBoxCell);
                        // The state is read even when the column is hidden.
                        string ref03 = StringFunc.GetCode(row.Cells[2] as DataGridViewComboBoxCell);

                        if (row.Cells[1].Value != null)
                            result.Add(new RefSegment(ref01, row.Cells[1].Value.ToString(), ref03));
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, "Get REF");
            }
            return result;
        }

        private void DgvREF_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only combo-box editors are changed. DropDown style lets the user type, and
                // autocomplete suggests and appends matching list items.
                DataGridViewComboBoxEditingControl cb = e.Control as DataGridViewComboBoxEditingControl;
                if (cb != null)
                {
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                    cb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, "REF EditingControlShowing");
            }
        }

        private void CheckMax()
        {

            // RowCount includes the new-row placeholder while adding is allowed. With
            // MaxRefQuantity 3, the third row the user adds makes RowCount 4, so adding is turned
            // off and the placeholder goes away. Deleting a row then brings RowCount to 2, and
            // adding is turned back on.
            dgvREF.AllowUserToAddRows = dgvREF.RowCount <= MaxRefQuantity;
        }

        private void DgvREF_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            CheckMax();
        }

        private void DgvREF_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            CheckMax();
        }

        private void DgvREF_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Unlocks the state cell only when the chosen qualifier text starts with 0B. A cleared
            // qualifier, or any other qualifier, locks the cell again.
            if (e.ColumnIndex == 0)
            {
                var cell = dgvREF.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell.Value == null)
                {
                    dgvREF.Rows[e.RowIndex].Cells[dgvColState.Name].ReadOnly = true;
                    return;
                }
                string selected = cell.Value.ToString();
                dgvREF.Rows[e.RowIndex].Cells[dgvColState.Name].ReadOnly = string.IsNullOrEmpty(selected) || !selected.StartsWith("0B");
            }
        }

        private static void ShowError(Exception ex, string method)
        {
            MessageBox.Show(
                        "Error in method: " + method + Environment.NewLine +
                        "Error Details:" + Environment.NewLine + LogUtil.MessageFromException(ex),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error
                       );
        }

        private void DgvREF_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Holds the edited cell's formatted text. An empty value passes without checks,
                // and only column 0 is checked further.
                var editedText = e.FormattedValue.ToString();
                if (string.IsNullOrEmpty(editedText))
                {
                    return;
                }
                if (e.ColumnIndex == 0)
                {
                    int rowsCount = dgvREF.RowCount;
                    // Every other row, including the new-row placeholder, is compared by formatted
                    // qualifier text. A match shows the 1-based line number and cancels, so the
                    // user stays in the cell.
                    for (int i = 0; i < rowsCount; i++)
                    {
                        if (i != e.RowIndex)
                        {
                            var value = dgvREF.Rows[i].Cells[0].FormattedValue;
                            if (value != null && editedText == value.ToString())
                            {
                                MessageBox.Show(string.Format("REF qualifier '{0}' is already present in line {1}", editedText, i + 1));
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, "REF CellValidating");
            }
        }

        private void DgvREF_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Skipped while code is clearing rows.
            if (deleteRows) return;
            try
            {
                DataGridViewRow row = dgvREF.Rows[e.RowIndex];
                if (row.IsNewRow) return;
                // Errors from the previous attempt are reset before the row is checked again.
                row.ErrorText = "";

                var cells = dgvREF.Rows[e.RowIndex].Cells;
                // All failing checks are collected into one message, so a row missing both
                // qualifier and ID reports both at once.
                string error = "";
                string idQual = "";
                if (cells[0].Value == null)
                {
                    string mess = "The ID Qualifier is required";
                    cells[0].ErrorText = mess;
                    error += mess + Environment.NewLine;
                }
                else
                {
                    // The qualifier code comes from StringFunc.Range on the cell text, using field
                    // 1 and a '-' separator, then trimmed. The checks below compare against this
                    // code.
                    idQual = StringFunc.Range(cells[0].Value.ToString(), 1, "-").Trim();
                }

                if (cells[1].Value == null)
                {
                    string mess = "The ID is required";
                    cells[1].ErrorText = mess;
                    error += mess + Environment.NewLine;
                }
                else if ("EI SY".Contains(idQual))
                {
                    string value = cells[1].Value.ToString();
                    // EI and SY IDs must be exactly nine digits. For example, '123456789' passes,
                    // while '12-3456789' (ten characters) and '12345678' fail.
                    if (!(value.Length == 9 && value.All(Char.IsDigit)))
                    {
                        string mess = string.Format("For ID Qualifier '{0}' ID must be exactly 9 digits", idQual);
                        cells[1].ErrorText = mess;
                        error += mess + Environment.NewLine;
                    }

                }
                // The license state is required only when the state column is shown and the
                // qualifier starts with 0B.
                if (_showREF03 && idQual.StartsWith("0B") && cells[2].Value == null)
                {
                    string mess = "The License Number State is required";
                    cells[2].ErrorText = mess;
                    error += mess + Environment.NewLine;
                }

                // Any error cancels the row change, which keeps focus on the row. A row with no
                // errors has all of its cell error marks cleared.
                if (!string.IsNullOrEmpty(error))
                {
                    e.Cancel = true;
                    MessageBox.Show(error);
                }
                else
                    foreach (var cell in cells)
                    {
                        ((DataGridViewCell)cell).ErrorText = "";
                    }
            }
            catch (Exception ex)
            {
                ShowError(ex, "REF Row Validating");
            }
        }

        private void DgvREF_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Raises TextChanged as soon as any cell is edited, so a host can react to unsaved
            // changes.
            OnTextChanged(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete removes the committed row holding the current cell right away, if there is one,
            // and the key ends there, so the grid does not delete the next row too; the row cap is
            // checked again. The new-row placeholder is not removed, and while a cell is being
            // edited the key belongs to its editor.
            if (keyData == Keys.Delete && dgvREF.CurrentCell != null && !dgvREF.CurrentRow.IsNewRow && !dgvREF.IsCurrentCellInEditMode)
            {
                int index = dgvREF.CurrentCell.RowIndex;
                if (index > -1)
                {
                    dgvREF.Rows.RemoveAt(index);
                    dgvREF.Refresh();
                    CheckMax();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
