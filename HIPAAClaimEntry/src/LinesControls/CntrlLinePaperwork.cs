/*
 * Edits the paperwork entries stored under item 305 of the claim for the service line set through
 * SelectIndexLine. SetVersionChanges must run first, because it fills both code combo boxes and
 * sets the entry limit, and LoadListPWK uses those combo lists to turn stored codes into
 * descriptions. Entries are numbered from 1 in the store, which is the list row index plus one.
 * Double-clicking a row stores its number so the next save overwrites that entry; otherwise saving
 * appends a new one. After each save or delete the inputs go back to add mode and the list is
 * rebuilt from the store.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAABase.Messages;
using HIPAAUtilities;

namespace HIPAAClaimEntry.LinesControls
{
    public partial class CntrlLinePaperwork : UserControl, IClaimControl
    {
        /// <summary>
        /// Entry limit per line, set only by SetVersionChanges: 11 for 5010 institutional, 10 for
        /// other 5010 claims, 1 for older professional, 5 for older others. Until it is set it
        /// stays 0, which keeps saving disabled.
        /// </summary>
        private int _maxQuantity;

        /// <summary>
        /// 1-based line number in the claim store; 0 or less means no line is chosen.
        /// </summary>
        private int _selectIndexLine;
        /// <summary>
        /// 1-based number of the entry being edited; 0 means the next save appends a new entry.
        /// </summary>
        private int _selectIndexPWK;

        public int SelectIndexLine
        {
            get => _selectIndexLine;
            // A positive line reloads that line's entries; zero or a negative value empties the
            // inputs and the list.
            set
            {
                _selectIndexLine = value;

                if (_selectIndexLine > 0)
                {
                    LoadListPWK();
                }
                else
                {
                    ClearControl();
                    btnPWKSave.Enabled = false;
                }
            }
        }

        public CntrlLinePaperwork()
        {
            InitializeComponent();
        }

        public void SetVersionChanges()
        {
            string openCodes;

            if (ClaimEntry.ClaimIs5010)
            {
                openCodes = "03 04 05 06 07 08 09 10 11 13 15 21 A3 A4 AM AS B2 B3 B4 BR BS BT CB CK CT D2 DA DB DG DJ DS EB HC HR I5 IR LA M1 MT NN OB OC OD OE OX OZ P4 P5 PE PN PO PQ PY PZ RB RR RT RX SG V5 XP";

                _maxQuantity = ClaimEntry.ClaimType == ClaimTypes.Institutional ? 11 : 10;
            }
            else
            {
                // Older professional claims offer only CT and one entry, and hide the control
                // number because none of their transmission methods requires one.
                if (ClaimEntry.ClaimType == ClaimTypes.Professional)
                {
                    openCodes = "CT";
                    lblPWKControlNo.Visible = false;
                    starPWKControlNo.Visible = false;
                    txtPWKControlNo.Visible = false;
                    _maxQuantity = 1;
                }
                else
                {
                    openCodes = "AS B2 B3 B4 CT DA DG DS EB MT NN OB OZ PN PO PZ RB RR RT";
                    _maxQuantity = 5;
                }
            }

            cmbPWKReport.FillComboBox(DictionariesEntry.ReportTypeCode, openCodes);

            cmbPWKTrans.Items.Clear();
            // Older claims of both types and 5010 professional claims get AB through AG, plus NS
            // or the older institutional methods. The 5010 block below then appends its six
            // methods, so 5010 institutional claims get only those six.
            if (!ClaimEntry.ClaimIs5010 || ClaimEntry.ClaimType == ClaimTypes.Professional)
            {
                cmbPWKTrans.Items.Add("AB - Previously Submitted to Payer");
                cmbPWKTrans.Items.Add("AD - Certification Included in this Claim");
                cmbPWKTrans.Items.Add("AF - Narrative Segment Included in this Claim");
                cmbPWKTrans.Items.Add("AG - No Documentation is Required");

                if (ClaimEntry.ClaimType != ClaimTypes.Institutional)
                {
                    cmbPWKTrans.Items.Add("NS - Not Specified");
                }
                else
                {
                    cmbPWKTrans.Items.Add("AA - Available on Request at Provider Site");
                    cmbPWKTrans.Items.Add("BM - By Mail");
                    cmbPWKTrans.Items.Add("EL - Electronically Only");
                    cmbPWKTrans.Items.Add("EM - E-Mail");
                    cmbPWKTrans.Items.Add("FX - By Fax");
                }
            }

            if (ClaimEntry.ClaimIs5010)
            {
                cmbPWKTrans.Items.Add("AA - Available on Request at Provider Site");
                cmbPWKTrans.Items.Add("BM - By Mail");
                cmbPWKTrans.Items.Add("EL - Electronically Only");
                cmbPWKTrans.Items.Add("EM - E-Mail");
                cmbPWKTrans.Items.Add("FT - File Transfer");
                cmbPWKTrans.Items.Add("FX - By Fax");
            }
        }

        private void BtnPWKSave_Click(object sender, EventArgs e)
        {
            int i;

            // A new entry takes the number after the line's current count, so 3 stored entries
            // give 4. An edit reuses the chosen row's number.
            i = _selectIndexPWK <= 0 ? ClaimEntry.ItemClaim.Value(305, _selectIndexLine).count + 1 : _selectIndexPWK;

            // The limit applies only when adding, so an entry can still be edited when the list is
            // full.
            if (_selectIndexPWK <= 0)
            {
                if (lstPWK.Items.Count >= _maxQuantity)
                {
                    HIPAAMessageBox.ShowWarning("Paperwork can only be repeated " + _maxQuantity + " time" + (_maxQuantity > 1 ? "s" : "") + ".", "");
                    return;
                }
            }

            if (cmbPWKReport.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select Report Type Code", "");
                return;
            }

            if (cmbPWKTrans.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("Please select Transmission Code", "");
                return;
            }

            // BM, EL, EM and FX need a control number; CmbPWKTrans_SelectedIndexChanged uses the
            // same set to mark the field required.
            if ("BM EL EM FX".Contains(cmbPWKTrans.GetCode()) && txtPWKControlNo.Text.Trim() == "")
            {
                HIPAAMessageBox.ShowWarning("Attachment Control Number is required", "");
                txtPWKControlNo.Focus();
                return;
            }

            // The entry at i is set empty first, then its fields are written by position: 1 is the
            // report code, 2 the transmission code, and 5 and 6 only when a control number was
            // typed.
            ClaimEntry.ItemClaim.SubValue(305, _selectIndexLine, i).StringValue = "";
            ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 1).StringValue = cmbPWKReport.GetCode();
            ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 2).StringValue = cmbPWKTrans.GetCode();
            if (txtPWKControlNo.Text.Trim() != "")
            {
                ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 5).StringValue = "AC";
                ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 6).StringValue = txtPWKControlNo.Text.Trim();
            }

            // Clearing resets the button to Add and _selectIndexPWK to 0; the reload then enables
            // the button only while the list is under the limit.
            ClearPWKControls();
            LoadListPWK();
        }

        private void ClearPWKControls()
        {
            cmbPWKReport.SelectedIndex = -1;
            cmbPWKTrans.SelectedIndex = -1;
            txtPWKControlNo.Text = "";

            btnPWKSave.Text = "Add";
            _selectIndexPWK = 0;
        }

        public void LoadListPWK()
        {
            ListViewItem vItem;

            lstPWK.Items.Clear();

            // Rows follow store order, so the row index plus one is the entry number used by edit
            // and delete.
            for (var i = 1; i <= ClaimEntry.ItemClaim.Value(305, _selectIndexLine).count; i++)
            {
                vItem = lstPWK.Items.Add(ClaimEntryUtils.GetDescription(cmbPWKReport, ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 1).StringValue));
                vItem.SubItems.Add(ClaimEntryUtils.GetDescription(cmbPWKTrans, ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 2).StringValue));
                vItem.SubItems.Add(ClaimEntry.ItemClaim.TextValue(305, _selectIndexLine, i, 6).StringValue);
            }

            // A full list disables adding; double-clicking a row turns the button back on for
            // editing.
            btnPWKSave.Enabled = lstPWK.Items.Count < _maxQuantity;
        }

        private void BtnPWKDelete_Click(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
            {
                return;
            }

            // Only the first selected row is deleted; its index plus one gives the entry number,
            // so the top row is entry 1.
            ClaimEntry.ItemClaim.SubValue(305, _selectIndexLine, lstPWK.SelectedItems[0].Index + 1).Del();

            ClearPWKControls();
            LoadListPWK();
        }

        private void LstPWK_DoubleClick(object sender, EventArgs e)
        {
            if (lstPWK.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem vItem;

            vItem = lstPWK.SelectedItems[0];

            _selectIndexPWK = vItem.Index + 1;

            // The combo boxes are set by display text, which LoadListPWK took from these same
            // combo lists.
            cmbPWKReport.Text = vItem.SubItems[0].Text;
            cmbPWKTrans.Text = vItem.SubItems[1].Text;
            txtPWKControlNo.Text = vItem.SubItems[2].Text;

            btnPWKSave.Text = "Save";
            btnPWKSave.Enabled = true;
        }

        /// <summary>
        /// For BM, EL, EM or FX the control number field gets the required colour and its marker;
        /// with no selection or any other method it is shown as situational.
        /// </summary>
        private void CmbPWKTrans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPWKTrans.SelectedIndex == -1)
            {
                txtPWKControlNo.BackColor = ClaimEntry.ColorSituational;
                starPWKControlNo.Visible = false;
            }
            else
            {
                if ("BM EL EM FX".Contains(cmbPWKTrans.GetCode()))
                {
                    txtPWKControlNo.BackColor = ClaimEntry.ColorRequired;
                    starPWKControlNo.Visible = true;
                }
                else
                {
                    txtPWKControlNo.BackColor = ClaimEntry.ColorSituational;
                    starPWKControlNo.Visible = false;
                }
            }
        }

        /// <summary>
        /// Unlike ClearPWKControls, this also empties the list; the stored entries are left as they
        /// are.
        /// </summary>
        public void ClearControl()
        {
            ClearPWKControls();
            lstPWK.Items.Clear();
        }

        public bool CanCloseControl()
        {
            return true;
        }

        /// <summary>
        /// Fills the list for the line already set through SelectIndexLine.
        /// </summary>
        public void FillControl()
        {
            LoadListPWK();
        }
    }
}
