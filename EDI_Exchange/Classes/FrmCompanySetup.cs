/*
 * Shows the stored company list in an editable grid and writes it back. The constructor loads the
 * records into a binding list that the grid edits in place, and Save serializes that whole list
 * over the store file.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EDI_Exchange.Classes
{
    /// <summary>Edits the companies of the exchange (Companies.xml), one row a company.</summary>
    public class FrmCompanySetup : Form
    {
        private readonly BindingList<CompanySetup> _companies;

        public FrmCompanySetup()
        {
            Text = "Company Setup";
            Width = 900;
            Height = 400;
            // Load returns an empty list when the store file does not exist, so a first run starts
            // with an empty grid.
            _companies = new BindingList<CompanySetup>(XmlStore.Load<CompanySetup>(CompanySetup.StoreFile).ToList());
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = _companies, AllowUserToAddRows = true };
            var save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += Save_Click;
            Controls.Add(grid);
            Controls.Add(save);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Saving replaces the file with every row in the grid, including added ones. Setting
            // DialogResult closes the form when it is shown as a dialog.
            XmlStore.Save(CompanySetup.StoreFile, _companies.ToList());
            DialogResult = DialogResult.OK;
        }
    }
}
