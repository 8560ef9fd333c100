/*
 * Lists the saved mapping rows in a grid that is filled when the form loads. A Load click or a
 * cell double-click passes the current row's first column, as an integer, to the owning
 * FrmImportExcelData and then closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HIPAAClaimMaster.Classes;

namespace HIPAAClaimMaster.DataImport
{
    /// <summary>The saved spreadsheet mappings (Import_FieldMaster); Load hands the chosen one to the import window that owns this one.</summary>
    public class FrmLoadMapping : Form
    {
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public FrmLoadMapping()
        {
            Text = "Load Mapping";
            Size = new Size(500, 350);
            var load = new Button { Text = "Load", Dock = DockStyle.Bottom };
            load.Click += (s, e) => LoadSelected();
            _grid.CellDoubleClick += (s, e) => LoadSelected();
            Controls.Add(_grid);
            Controls.Add(load);
            Load += (s, e) => {
                var db = new DatabaseWrapper();
                // The query runs only after the connection opens. Otherwise the grid stays empty.
                if (db.OpenDataConnection(false))
                    _grid.DataSource = db.GetData("SELECT ImportFieldMasterId, UpalodFileName, FileSaveAsFileName FROM Import_FieldMaster");
            };
        }

        private void LoadSelected()
        {
            // Without a current row the method returns and the form stays open. Owner is cast to
            // FrmImportExcelData, so the form has to be shown with that owner.
            if (_grid.CurrentRow == null)
                return;
            ((FrmImportExcelData)Owner).MappingSelect(Convert.ToInt32(_grid.CurrentRow.Cells[0].Value));
            Close();
        }
    }
}
