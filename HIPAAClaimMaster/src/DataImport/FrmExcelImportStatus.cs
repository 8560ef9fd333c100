/*
 * Shows the first table of an import result DataSet in a read-only grid, one row per entry, above
 * a Close button. If the DataSet has no tables, the grid is left unbound and stays empty.
 */
using System.Data;
using System.Windows.Forms;

namespace HIPAAClaimMaster.DataImport
{
    /// <summary>Shows the result of a spreadsheet import: one row per claim with its status.</summary>
    public class FrmExcelImportStatus : Form
    {
        public FrmExcelImportStatus(DataSet result)
        {
            Text = "Spreadsheet Import Status";
            Width = 700;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                DataSource = result.Tables.Count > 0 ? result.Tables[0] : null
            };
            // When the form is shown modally, the button's DialogResult closes it with OK. As
            // AcceptButton it also answers the Enter key.
            var close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(grid);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
