/*
 * The code-set editor of claim entry: shows the code tables of ClaimEntry.xml (columns value and
 * description) one at a time in a grid. Save writes the file back and refills the open code lists
 * in place through DictionariesEntry.ReloadDictionary, so the pages see the new codes at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;

namespace HIPAAClaimEntry
{
    internal partial class FrmDictionaries : Form
    {
        /// <summary>
        /// Holds every table read from the file. The grid is bound straight to these tables, so
        /// edits land here and stay pending until Save writes them out.
        /// </summary>
        private readonly DataSet _codeSets = new DataSet();

        public FrmDictionaries()
        {
            InitializeComponent();
            // When the file is missing, the method returns after the warning, which leaves the
            // combo empty and the grid unbound.
            if (!File.Exists(DictionariesUtil.filePath))
            {
                HIPAAMessageBox.ShowWarning("ClaimEntry.xml is not found", Text);
                return;
            }
            // Each table that ReadXml builds becomes one entry in the combo box, under its table
            // name.
            _codeSets.ReadXml(DictionariesUtil.filePath);
            foreach (DataTable table in _codeSets.Tables)
                cmbCodeSet.Items.Add(table.TableName);
            // Setting the index raises SelectedIndexChanged, which binds the grid to the first
            // table.
            if (cmbCodeSet.Items.Count > 0)
                cmbCodeSet.SelectedIndex = 0;
        }

        private void CmbCodeSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo items are the table names, so the selected text looks up the matching
            // table.
            gridCodes.DataSource = _codeSets.Tables[cmbCodeSet.Text];
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell being edited to its table, so that value is included in the
                // file written next.
                gridCodes.EndEdit();
                _codeSets.WriteXml(DictionariesUtil.filePath);
                // The keys must match the table names in the file, and some of them differ from
                // the property names, such as ConditionCode for ConditionCodes.
                var lists = new Dictionary<string, Dictionary<string, string>>
                {
                    { "AdjustmentReason", DictionariesEntry.AdjustmentReason }, { "AdmissionType", DictionariesEntry.AdmissionType },
                    { "AdmissionSource", DictionariesEntry.AdmissionSource }, { "AmountQualifierCode", DictionariesEntry.AmountQualifierCode },
                    { "ConditionCode", DictionariesEntry.ConditionCodes }, { "DTPCode", DictionariesEntry.DTPCode },
                    { "EntityCode", DictionariesEntry.EntityCode }, { "FacilityTypes", DictionariesEntry.FacilityTypes },
                    { "FilingIndicatorCode", DictionariesEntry.FilingIndicatorCodes }, { "IDCode", DictionariesEntry.IDCode },
                    { "InfoReleaseCode", DictionariesEntry.InfoReleaseCode }, { "Modifiers", DictionariesEntry.Modifier },
                    { "OccurrenceCodes", DictionariesEntry.OccurrenceCodes }, { "OccurrenceSpanCodes", DictionariesEntry.OccurrenceSpanCodes },
                    { "PatientStatus", DictionariesEntry.PatientStatus }, { "PlaceOfService", DictionariesEntry.PlaceOfService },
                    { "ProviderCode", DictionariesEntry.ProviderCode }, { "ProviderTaxonomy", DictionariesEntry.ProviderTaxonomy },
                    { "REFCode", DictionariesEntry.REFCode }, { "RemarkCodes", DictionariesEntry.RemarkCodes },
                    { "RelationshipCode", DictionariesEntry.RelationshipCode }, { "ReportTypeCode", DictionariesEntry.ReportTypeCode },
                    { "ToothNumbering", DictionariesEntry.ToothNumbering }, { "TreatmentCodes", DictionariesEntry.TreatmentCodes }
                };
                // Each open list is refilled from the table named by its key, so the pages that
                // hold these lists see the new codes.
                foreach (var list in lists)
                    DictionariesEntry.ReloadDictionary(list.Value, list.Key, _codeSets);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On any failure the dialog stays open. If the failure comes after WriteXml, the
                // file has already been written.
                LogEntry.MessageBoxWithError(ex);
            }
        }
    }
}
