/*
 * Lets a user build a query against the StoredPayer table, browse the matching payers in a grid,
 * and add, edit or delete the selected one through the detail fields. Almost all database work
 * goes through the one SqlFormHelper built in the constructor, which is given the criteria grid,
 * the query box and the binding source. On load the connection and the table are checked before
 * the first query fills the binding source. Each change of the current row marks that row in the
 * helper and then copies its columns into the controls. Saving runs the other way: FindErrors,
 * then SaveForm, then SaveLine.
 */
using System;
using System.Text;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;

namespace HIPAAClaimEntry
{
    public partial class FrmSQLPayers : Form
    {
        #region Properties

        private readonly LogUtil _log;
        /// <summary>
        /// GetValue and SaveValue take only a column name, so they act on whichever row this helper
        /// last marked as current.
        /// </summary>
        private readonly SqlFormHelper _helper;

        #endregion Properties


        public FrmSQLPayers(DatabaseUtil db, LogUtil log)
        {
            _log = log;
            InitializeComponent();
            // The instance is discarded, so this call is made only for what construction does.
            new DictionariesEntry();

            // The helper works on the StoredPayer table and treats the "ID" column as the row key.
            _helper = new SqlFormHelper(db, "StoredPayer", dataGridViewQuery, 
                              txtQuery, bindingSourceClaims, "ID");
            dataGridViewQuery.CellEndEdit += _helper.DataGridViewQuery_CellEndEdit;

            // Keeps the grid to its three designer columns (ID, PayerName, PayerID), even though
            // each bound row carries every payer column.
            dgvPayers.AutoGenerateColumns = false;
            txtQuery.SetColorSchema("SQL");

            cmbState.Items.AddRange(DictionariesUtil.GetStatesList());
        }


        #region User Interface Events

        private void Button3_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Clearing first means no values from the last selected payer stay on screen when
                // the new query returns no rows.
                ClearForm();
                GetData();

                tabControl1.SelectedIndex = 0;

                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                LogUtil.MessageBoxWithException(exc);
            }
        }

        private void ClearForm()
        {
            _helper.ClearContainerCntrl(grpReqRef);
            _helper.ClearContainerCntrl(gbInformation);
        }

        private void GetData()
        {
            // The New and Save buttons are passed in so the helper can set their state to match
            // the loaded result.
            _helper.GetData(txtQuery.Text, tsbNewPayer, btnSavePayer);
        }

        private void BtnClearQuery_Click(object sender, EventArgs e)
        {
            txtQuery.Text = _helper.DefaultQuery;
            _helper.ClearQueryTable();
        }

        private void TsbNewPayer_Click(object sender, EventArgs e)
        {
            try
            {
                // The helper creates the row before ClearForm, so the user types into empty fields
                // that belong to that row.
                _helper.SetNewRow(btnSavePayer);
                ClearForm();
            }
            catch (Exception exc)
            {
                LogUtil.MessageBoxWithException(exc);
            }
        }

        private void BtnSavePayer_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing name stops the save before any value is written to the row.
                if (FindErrors()) return;
                SaveForm();
                _helper.SaveLine(SqlPayer.SequenceName, 
                                 tsbNewPayer, btnSavePayer, _log);
            }
            catch (Exception exc)
            {
                // On failure the data is queried again, so the grid and the fields show the stored
                // rows.
                GetData();
                _log.ErrorMessage(exc);
            }
        }

        /// <summary>
        /// Returns true only after a warning has been shown. Payer Name is the one field checked,
        /// so any other field may be saved empty.
        /// </summary>
        private bool FindErrors()
        {
            var sb = new StringBuilder();

            SqlFormHelper.CheckRequiredText(sb, txtLastName, "Payer Name");

            if (sb.Length == 0) return false;

            sb.Insert(0, "Required fields for Payer are empty:" +
                          Environment.NewLine);
            HIPAAMessageBox.ShowWarning(sb.ToString(), "");
            return true;
        }

        private void SaveForm()
        {
          // Each key must match a StoredPayer column. PayerIDQual comes from a read-only box whose
          // designer text is "PR".
          _helper.SaveValue("PayerName", txtLastName);
          _helper.SaveValue("PayerIDQual", txtIDQual);
          _helper.SaveValue("PayerID", txtID);
          _helper.SaveValue("PayerAddress1", txtReqAddress1);
          _helper.SaveValue("PayerAddress2", txtReqAddress2);
          _helper.SaveValue("PayerCity", txtCity);
          _helper.SaveValue("PayerState", cmbState);
          _helper.SaveValue("PayerZip", txtZip);
          _helper.SaveValue("PayerIDNo", txtPayerIDNo);
          _helper.SaveValue("ClaimOfficeNo", txtClaimOfficeNo);
          _helper.SaveValue("NAICCode", txtNAICCode);
          _helper.SaveValue("FederalTaxID", txtFederalTaxID);
        }

        #endregion  User Interface Events


        private void FrmSQLPayers_Load(object sender, EventArgs e)
        {
            try
            {
                // A true result ends loading before any query runs.
                if ( _helper.CheckConnectionWithOracle(this)) 
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                txtQuery.Text = _helper.DefaultQuery;

                // The existence check runs against the default query text.
                if ( !_helper.CheckTableExists(txtQuery.Text))
                {
                      HIPAAMessageBox.ShowWarning(
                              "StoredPayer table does not exist.", "");
                      Close();
                      return;
                }

                GetData();               
                // The grid is bound after the first query, so it appears already filled.
                dgvPayers.DataSource = bindingSourceClaims;
                _helper.FillQueryTable();
            }
            catch (Exception exc)
            {
                // Any failure while loading closes the form after the error is shown.
                HIPAAMessageBox.ShowError(exc.Message, exc.GetType().ToString());
                Close();
            }

            Cursor.Current = Cursors.Default;
        }

        private void FillForm()
        {
            // While the detail group is hidden, row changes leave the fields as they are.
            if ( ! gbInformation.Visible) return;

            try
            {
              txtLastName.Text = _helper.GetValue("PayerName");
              txtID.Text = _helper.GetValue("PayerID");
              txtReqAddress1.Text = _helper.GetValue("PayerAddress1");
              txtReqAddress2.Text = _helper.GetValue("PayerAddress2");
              txtCity.Text = _helper.GetValue("PayerCity");
              StringFunc.FindIndex(cmbState, _helper.GetValue("PayerState"));
              txtZip.Text = _helper.GetValue("PayerZip");
              txtPayerIDNo.Text = _helper.GetValue("PayerIDNo");
              txtClaimOfficeNo.Text = _helper.GetValue("ClaimOfficeNo");
              txtNAICCode.Text = _helper.GetValue("NAICCode");
              txtFederalTaxID.Text = _helper.GetValue("FederalTaxID");
            }
            catch (Exception exc)
            {
                LogUtil.MessageBoxWithException(exc);
            }
        }

        private void BindingSourceClaims_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // The helper must mark the new row before FillForm reads from it, otherwise the
                // fields would show the previous row.
                _helper.SetCurrentRow();
                FillForm();
            }
            catch (Exception exc)
            {
                LogUtil.MessageBoxWithException(exc);
            }
        }

        private void BtnDeletePayer_Click(object sender, EventArgs e)
        {
            // ClearForm is passed so the helper can empty the fields as part of deleting.
            _helper.DeleteLine( ClearForm, dgvPayers, btnSavePayer, _log);
        }

        private void TxtZip_Validated(object sender, EventArgs e)
        {
            try
            {
                // Runs after focus leaves the zip box. A zip found in ZipCodes replaces the city
                // and selects its state. An unknown zip leaves both as typed.
                if (!DictionariesEntry.ZipCodes.TryGetValueType(txtZip.Text, 
                        out string city, out string state)) return;

                txtCity.Text = city;
                StringFunc.FindIndex(cmbState, state);
            }
            catch (Exception exc)
            {
                LogUtil.MessageBoxWithException(exc);
            }
        }

        private void FrmSQLPayers_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            HIPAABase.HelpBase.ShowHelp(this, "Stored_Payers.htm");
        }
    }
}
