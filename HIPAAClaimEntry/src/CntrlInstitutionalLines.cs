/*
 * Edits the service lines of one claim held in ClaimEntry.ItemClaim, where each line is a value
 * position shared across numbered fields (290 gives the line count, 297–310 hold codes, amounts,
 * dates and taxes, 288–289 secondary IDs, 345 the note). A line is picked from lstLine, loaded
 * into the Details tab, validated, and written back to those positions by SaveDetails, which then
 * rebuilds the grid. The current line number lives in SelectIndexLine, whose setter pushes it to
 * the four child tab controls so they read and write the same line. Leaving a tab or closing the
 * control first saves the page being left, and ClaimIs5010 decides which code lists, fields and
 * tabs are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.LinesControls;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using HipaaCustomControls;

namespace HIPAAClaimEntry
{
    internal partial class CntrlInstitutionalLines : UserControl, IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// 1-based position of the secondary ID being edited in fields 288/289 of the current line;
        /// 0 means the next save appends a new one.
        /// </summary>
        private int selectIndexRef;
        private readonly CntrlLineProviders cntrlProviders;
        private readonly CntrlLineAdjudication cntrlAdjudication;
        private readonly CntrlLineRepricing cntrlRepricing;
        private readonly CntrlLinePaperwork cntrlPaperwork;
        private ToolTip toolTip1;
        /// <summary>
        /// Dates of the last saved line, kept so BtnNewLine_Click can prefill them; SaveDetails
        /// updates or clears them on every save.
        /// </summary>
        private string _serviceDateFrom = "";
        private string _serviceDateTo = "";

        /// <summary>
        /// The four child tab controls are created before SetVersionChangesInControls runs, because
        /// that method calls SetVersionChanges on the repricing and paperwork controls.
        /// </summary>
        public CntrlInstitutionalLines()
        {
            InitializeComponent();
            cntrlProviders = new CntrlLineProviders {Dock = DockStyle.None};
            
            cntlTabInst_Providers.Controls.Add(cntrlProviders);

            cntrlAdjudication = new CntrlLineAdjudication {Dock = DockStyle.None};
            cntlTabInst_Adj.Controls.Add(cntrlAdjudication);

            cntrlRepricing = new CntrlLineRepricing {Dock = DockStyle.None};
            tabAddI_Repricing.Controls.Add(cntrlRepricing);

            cntrlPaperwork = new CntrlLinePaperwork {Dock = DockStyle.None};
            tabAddI_PWK.Controls.Add(cntrlPaperwork);

            toolTip1 = new ToolTip
                {
                    AutoPopDelay = 5000,
                    InitialDelay = 500,
                    ReshowDelay = 500,
                    ShowAlways = true
                };
            // Empty tooltips are registered up front; the modifier Validating handlers later
            // replace them with the looked-up description.
            toolTip1.SetToolTip(txtSV202_3, "");
            toolTip1.SetToolTip(txtSV202_4, "");
            toolTip1.SetToolTip(txtSV202_5, "");
            toolTip1.SetToolTip(txtSV202_6, "");
            SetVersionChangesInControls();
        }

        /// <summary>
        /// Fills the code-type and unit combos and shows or hides version-specific fields; clearing
        /// the items also drops any current selection in those combos.
        /// </summary>
        private void SetVersionChangesInControls()
        {
            cmbSV202_1.Items.Clear();
            cmbSV204.Items.Clear();
            // TxtSV202_2_Validated selects code-type entries by their code, so a code missing
            // from the list leaves the combo without a selection.
            if (ClaimEntry.ClaimIs5010)
            {
                cmbSV202_1.Items.Add("AD - Americal Dental Association Codes");
                cmbSV202_1.Items.Add("ER - Jurisdiction Specific Procedure and Supply Codes");
                cmbSV202_1.Items.Add("HC - Procedural Code");
                cmbSV202_1.Items.Add("HP - HIPPS Skilled Nursing Facility Rate Code");
                cmbSV202_1.Items.Add("IV - Product/Service Code");
                cmbSV202_1.Items.Add("WK - Advanced Billing Concepts Codes");
                
                cmbSV204.Items.Add("DA - Days");
                cmbSV204.Items.Add("UN - Unit");
            }
            else
            {
                cmbSV202_1.Items.Add("HC - Procedural Code");
                cmbSV202_1.Items.Add("IV - Product/Service Code");
                cmbSV202_1.Items.Add("ZZ - Mutually Defined");
                cmbSV204.Items.Add("DA - Days");
                cmbSV204.Items.Add("F2 - International Unit");
                cmbSV204.Items.Add("UN - Unit");
            }
            // Rate is shown only for non-5010 claims, the note only for 5010 claims.
            lblSV206.Visible = !ClaimEntry.ClaimIs5010;
            txtSV206.Visible = !ClaimEntry.ClaimIs5010;

            lblNTE.Visible = ClaimEntry.ClaimIs5010;
            txtNTE.Visible = ClaimEntry.ClaimIs5010;

            lblDateAssessment.Visible = !ClaimEntry.ClaimIs5010;
            dpDateAssessment.Visible = !ClaimEntry.ClaimIs5010;
            // The secondary-ID tab exists only for 5010 claims; it is put back at position 1,
            // right after Line Details, and the Contains checks keep repeated calls from inserting
            // or removing it twice.
            if (ClaimEntry.ClaimIs5010)
            {
                if (!cntlTabInst.TabPages.Contains(cntlTabInst_Sec))
                {
                    cntlTabInst.TabPages.Insert(1, cntlTabInst_Sec);
                }
            }
            else
            {
                if (cntlTabInst.TabPages.Contains(cntlTabInst_Sec))
                {
                    cntlTabInst.TabPages.Remove(cntlTabInst_Sec);
                }
            }
            cntrlRepricing.SetVersionChanges();
            cntrlPaperwork.SetVersionChanges();
        }

        /// <summary>
        /// Starts a blank line: clears everything, restores the last saved service dates as
        /// defaults, and disables every tab but Line Details, since SelectIndexLine is now 0 and
        /// the child tabs have no stored line to work on until the first save.
        /// </summary>
        private void BtnNewLine_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFormControls();
                // ClearFormControls disabled Delete; it is re-enabled so the blank entry can be
                // discarded.
                btnLineDelete.Enabled = true;
                dpServiceDateFrom.Text = _serviceDateFrom;
                dpServiceDateTo.Text = _serviceDateTo;
                EnableTabs(false);
            }
            catch (Exception err)
            {
                LogEntry.MessageBoxWithError(err);
            }
        }

        /// <summary>
        /// Resets the details, secondary IDs and all child tabs, and sets SelectIndexLine to 0 so
        /// the next SaveDetails appends a new line. Both line buttons end disabled; callers
        /// re-enable what they need.
        /// </summary>
        private void ClearFormControls()
        {
            ClearDetails();
            ClearREF();
            cntrlAdjudication.ClearControl();
            cntrlProviders.ClearControl();
            cntrlRepricing.ClearControl();
            cntrlPaperwork.ClearControl();
            SelectIndexLine = 0;
            btnNewLine.Enabled = false;
            btnLineDelete.Enabled = false;
        }

        private void CmdLineSave_Click(object sender, EventArgs e)
        {
            if (!SaveDetails())
            {
            }
        }

        /// <summary>
        /// The loop starts at 1, so the first tab (Line Details) always stays enabled.
        /// </summary>
        private void EnableTabs(bool enable)
        {
            for (int i = 1; i < cntlTabInst.TabCount; i++)
            {
                cntlTabInst.TabPages[i].Enabled = enable;
            }
        }

        private void BtnLineDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no line selected nothing is stored yet, so Delete only discards what is on
                // the form.
                if (SelectIndexLine == 0)
                {
                    ClearFormControls();
                    btnLineDelete.Enabled = true;
                    return;
                }
                // Removes position SelectIndexLine from every field numbered 287 up to
                // ItemClaim.Count(); the grid is then rebuilt from the data so row numbers again
                // match line positions.
                for (int i = 287; i <= ClaimEntry.ItemClaim.Count(); i++)
                {
                    ClaimEntry.ItemClaim.Value(i, SelectIndexLine).Del();
                }

                LoadLstViewLine();
                ClearFormControls();
                btnLineDelete.Enabled = true;
                EnableTabs(false);
                // After a deletion the form is treated as a new, unsaved line.
                SelectIndexLine = 0;
            }
            catch (Exception err)
            {
                LogEntry.MessageBoxWithError(err);
            }
        }

        private void LstLine_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (lstLine.SelectedItems.Count == 0)
                {
                    return;
                }
                int i = lstLine.SelectedItems[0].Index + 1;
                // If the line being left cannot be saved, the click is undone so the grid does not
                // look as if it switched lines.
                if (!SavePage(cntlTabInst.SelectedTab))
                {
                    lstLine.SelectedItems[0].Selected = false;
                    return;
                }
                ClearFormControls();
                SelectIndexLine = i;
                
                Load_Line();
                btnNewLine.Enabled = true;
                btnLineDelete.Enabled = true;
            }
            catch (Exception err)
            {
                LogEntry.MessageBoxWithError(err);
            }
        }

        /// <summary>
        /// Rebuilds the line grid from the claim, one row per line counted in field 290. Columns
        /// follow the designer's header order: revenue code, procedure code (subvalue 2 of 298),
        /// from and to dates, units (301), charge (299), non-covered amount (303) and rate (302);
        /// amounts pass through the MR2 conversion.
        /// </summary>
        private void LoadLstViewLine()
        {
            lstLine.Items.Clear();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Field(290).count; i++)
            {
                ListViewItem listItem = lstLine.Items.Add(ClaimEntry.ItemClaim.Value(297, i).StringValue);
                listItem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(298, i, 2).StringValue);
                int j;
                // Only the date entry qualified 472 is shown; its position j among the line's date
                // subvalues is used to read the matching qualifier (307) and date (308), and the
                // formatted range text is split on '-' into the from and to columns.
                if (ClaimEntry.ItemClaim.Value(306, i).Locate("472", out j, "AL"))
                {
                    string sRange = StringFunc.DateFormat(ClaimEntry.ItemClaim.SubValue(308, i, j).StringValue,
                        ClaimEntry.ItemClaim.SubValue(307, i, j).StringValue);
                    listItem.SubItems.Add(StringFunc.Range(sRange, 1, "-"));
                    listItem.SubItems.Add(StringFunc.Range(sRange, 2, "-"));
                }
                else
                {
                    listItem.SubItems.Add("");
                    listItem.SubItems.Add("");
                }
                listItem.SubItems.Add(ClaimEntry.ItemClaim.Value(301, i).StringValue);
                listItem.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", 299, i));
                listItem.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", 303, i));
                listItem.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", 302, i));
            }
        }


        /// <summary>
        /// Loads a line into the form, then enables the other tabs only when the loaded values pass
        /// validation without showing any message.
        /// </summary>
        private void Load_Line()
        {
            LoadDetails();
            LoadLstRefView();
            EnableTabs(ValidateDetails(false));
        }

        /// <summary>
        /// Copies the stored fields of line SelectIndexLine into the controls. Field 298 holds the
        /// procedure as subvalues: 1 code type, 2 code, 3–6 modifiers, 7 a description.
        /// </summary>
        private void LoadDetails()
        {
            txtSV201.Text = ClaimEntry.ItemClaim.Value(297, SelectIndexLine).StringValue;
            StringFunc.FindIndex(cmbSV202_1, ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 1).StringValue);
            txtSV202_2.Text = ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 2).StringValue;
            txtSV202_3.Text = ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 3).StringValue;
            txtSV202_4.Text = ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 4).StringValue;
            txtSV202_5.Text = ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 5).StringValue;
            txtSV202_6.Text = ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 6).StringValue;
            // For 5010 claims a stored description is shown and marked Modified, so SaveDetails
            // writes it back after blanking field 298; with none stored, Modified is cleared so
            // nothing is written.
            if (ClaimEntry.ClaimIs5010)
            {
                if (String.IsNullOrEmpty(ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 7).StringValue))
                {
                    txtSV202_2Desc.Modified = false;
                }
                else
                {
                    txtSV202_2Desc.Text = ClaimEntry.ItemClaim.SubValue(298, SelectIndexLine, 7).StringValue;
                    txtSV202_2Desc.Visible = true;
                    txtSV202_2Desc.Modified = true;
                }
            }
            txtSV203.Text = ClaimEntry.ItemClaim.Oconv("MR2", 299, SelectIndexLine);
            StringFunc.FindIndex(cmbSV204, ClaimEntry.ItemClaim.Value(300, SelectIndexLine).StringValue);
            txtSV205.Text = ClaimEntry.ItemClaim.Value(301, SelectIndexLine).StringValue;
            if (!ClaimEntry.ClaimIs5010)
            {
                txtSV206.Text = ClaimEntry.ItemClaim.Oconv("MR2", 302, SelectIndexLine);
            }
            txtSV207.Text = ClaimEntry.ItemClaim.Oconv("MR2", 303, SelectIndexLine);
            int i;
            // Taxes are parallel subvalue lists: 309 holds the qualifier (GT for the service tax
            // box, N8 for the facility tax box) and 310 the amount at the same position, found
            // with Locate.
            if (ClaimEntry.ItemClaim.Value(309, SelectIndexLine).Locate("GT", out i, "AL"))
            {
                txtServiceTaxAmt.Text = ClaimEntry.ItemClaim.Oconv("MR2", 310, SelectIndexLine, i);
            }
            if(ClaimEntry.ItemClaim.Value(309, SelectIndexLine).Locate("N8", out i, "AL"))
            {
                txtFacilityAmt.Text = ClaimEntry.ItemClaim.Oconv("MR2", 310, SelectIndexLine, i);
            }
            if (ClaimEntry.ItemClaim.Value(306, SelectIndexLine).Locate("472", out i, "AL"))
            {
                string sRange = StringFunc.DateFormat(ClaimEntry.ItemClaim.SubValue(308, SelectIndexLine, i).StringValue,
                    ClaimEntry.ItemClaim.SubValue(307, SelectIndexLine, i).StringValue);
                dpServiceDateFrom.Text = StringFunc.Range(sRange, 1, "-");
                dpServiceDateTo.Text = StringFunc.Range(sRange, 2, "-");
            }
            // The assessment date (qualifier 866) is read only for non-5010 claims, matching the
            // picker hidden on 5010.
            if (!ClaimEntry.ClaimIs5010)
            {
                if (ClaimEntry.ItemClaim.Value(306, SelectIndexLine).Locate("866", out i, "AL"))
                {
                    dpDateAssessment.Text = StringFunc.DateFormat(ClaimEntry.ItemClaim.SubValue(308, SelectIndexLine, i).StringValue, "D8");
                }
            }
            if (ClaimEntry.ClaimIs5010)
            { 
               // The note is read as the second text part of field 345, the part after the TPO
               // prefix that SaveDetails writes.
               txtNTE.Text = ClaimEntry.ItemClaim.TextValue(345,SelectIndexLine,1,2).StringValue ;
            }
        }


        /// <summary>
        /// Returns true when the Details group has no delimiter characters, no combo text outside
        /// its items, and every required value. Missing values are collected into one message so
        /// all problems show at once; the box appears only when showMessageWithWarning is true.
        /// Text boxes are trimmed as a side effect, so the checks after it see trimmed text.
        /// </summary>
        public bool ValidateDetails(bool showMessageWithWarning)
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpDetails, showMessageWithWarning))
            {
                return false;
            }
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpDetails);
            if (EntryCtrlUtil.CheckWrongTextInCmbValues(grpDetails, showMessageWithWarning))
            {
                return false;
            }
            string s = string.Empty;
            // Example: no revenue code, no procedure code and an empty charge produce two message
            // lines and false. Modifier checks run only when a procedure code is present.
            if (txtSV201.Text == "" && txtSV202_2.Text == "")
            {
                s = "Either a Revenue Code or a Procedure Code is required. You can have both" + Environment.NewLine;
            }
            if (txtSV202_2.Text != "")
            {
                if (cmbSV202_1.SelectedIndex == -1)
                {
                    s += "Procedure Code Type is required." + Environment.NewLine;
                }
                s = ClaimEntryUtils.CheckModifier(txtSV202_3, 1, s);
                s = ClaimEntryUtils.CheckModifier(txtSV202_4, 2, s);
                s = ClaimEntryUtils.CheckModifier(txtSV202_5, 3, s);
                s = ClaimEntryUtils.CheckModifier(txtSV202_6, 4, s);
            }
            if(txtSV203.Text == "")
            {
                s += "Line Charge is required." + Environment.NewLine;
            }
            if(cmbSV204.SelectedIndex == -1)
            {
                s += "Unit/Basis Measurement is required." + Environment.NewLine;
            }
            if(txtSV205.Text == "")
            {
                s += "Unit Count is required." + Environment.NewLine;
            }
            else
            {
                // Only the literal text "0" is rejected here; values such as "00" or "0.0" are not
                // caught by this check.
                if(txtSV205.Text.Trim() == "0")
                {
                    s += "Unit Count should be more than 0" + Environment.NewLine;
                }
            }

            if (String.IsNullOrEmpty(s))
            {
                return true;
            }
            if (showMessageWithWarning)
            {
                HIPAAMessageBox.ShowWarning(s, "");
            }
            return false;
        }

        public void ClearDetails()
        {
            txtSV201.Text = "";
            txtSV201Desc.Text = "";
            cmbSV202_1.SelectedIndex = -1;
            txtSV202_2.Text = "";
            txtSV202_2Desc.Text = "";
            txtSV202_3.Text = "";
            txtSV202_4.Text = "";
            txtSV202_5.Text = "";
            txtSV202_6.Text = "";
            txtSV203.Text = "";
            cmbSV204.SelectedIndex = -1;
            txtSV205.Text = "";
            txtSV206.Text = "";
            txtSV207.Text = "";
            txtServiceTaxAmt.Text = "";
            txtFacilityAmt.Text = "";
            dpDateAssessment.Text = "";
            dpServiceDateFrom.Text = "";
            dpServiceDateTo.Text = "";
            txtNTE.Text = "";
        }

        /// <summary>
        /// Writes the form into the claim and returns false when validation fails or an exception
        /// is reported. A new line takes the next number after the count in field 290: with 3 lines
        /// saved, iLine is 4 and position 4 of field 290 gets "4".
        /// </summary>
        private bool SaveDetails()
        {
            try
            {
                if (!ValidateDetails(true))
                {
                    return false;
                }
                int iLine;
                if (SelectIndexLine == 0 || SelectIndexLine == -1)
                {
                    iLine = ClaimEntry.ItemClaim.Field(290).count + 1;
                    ClaimEntry.ItemClaim.Value(290, iLine).StringValue = iLine.ToString(StringFunc.EngCulture);
                }
                else
                {
                    // An existing line's fields are blanked first so values the user removed (a
                    // modifier, a tax, a date) do not survive from the previous save; the writes
                    // below fill only what is present.
                    iLine = SelectIndexLine;
                    ClaimEntry.ItemClaim.Value(297, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(298, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(299, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(300, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(301, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(302, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(303, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(306, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(307, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(308, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(309, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(310, iLine).StringValue = "";
                    ClaimEntry.ItemClaim.Value(345, iLine).StringValue = "";
                }
                ClaimEntry.ItemClaim.Value(297, iLine).StringValue = txtSV201.Text;//Revenue Code
                if (txtSV202_2.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 1).StringValue = StringFunc.GetCode(cmbSV202_1);//Code Type
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 2).StringValue = txtSV202_2.Text;//Procedure Code
                }
                if (txtSV202_3.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 3).StringValue = txtSV202_3.Text;//Modifiers 1
                }
                if (txtSV202_4.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 4).StringValue = txtSV202_4.Text;
                }
                if (txtSV202_5.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 5).StringValue = txtSV202_5.Text;
                }
                if (txtSV202_6.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 6).StringValue = txtSV202_6.Text;
                }
                if(txtSV202_2Desc.Modified)
                {
                    ClaimEntry.ItemClaim.SubValue(298, iLine, 7).StringValue = txtSV202_2Desc.Text;
                }
                ClaimEntry.ItemClaim.Iconv(txtSV203.Text, "MR2", 299, iLine);  //Line Charge                                          
                ClaimEntry.ItemClaim.Value(300, iLine).StringValue = StringFunc.GetCode(cmbSV204);
                ClaimEntry.ItemClaim.Value(301, iLine).StringValue = txtSV205.Text;
                ClaimEntry.ItemClaim.Iconv(txtSV206.Text, "MR2", 302, iLine);
                ClaimEntry.ItemClaim.Iconv(txtSV207.Text, "MR2", 303, iLine);
                // Taxes fill subvalue slots in order: with only a facility tax, N8 lands in slot
                // 1; with both, GT is slot 1 and N8 slot 2.
                int idx = 1;
                if (txtServiceTaxAmt.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(309, iLine, idx).StringValue = "GT";
                    ClaimEntry.ItemClaim.Iconv(txtServiceTaxAmt.Text, "MR2", 310, iLine, idx);
                    idx++;
                }
                if (txtFacilityAmt.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(309, iLine, idx).StringValue = "N8";
                    ClaimEntry.ItemClaim.Iconv(txtFacilityAmt.Text, "MR2", 310, iLine, idx);
                }
                // Dates use the same slot scheme in fields 306–308: the 472 service date comes
                // first when entered, and the 866 assessment date takes the next slot.
                idx = 1;
                if (dpServiceDateFrom.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(306, iLine, idx).StringValue = "472";
                    _serviceDateFrom = dpServiceDateFrom.Text;
                    // A to-date equal to the from-date is stored as a single D8 date instead of an
                    // RD8 range, and the remembered to-date is cleared.
                    if (dpServiceDateTo.Text != "" && (dpServiceDateTo.Value!=dpServiceDateFrom.Value))
                    {
                        ClaimEntry.ItemClaim.SubValue(307, iLine, idx).StringValue = "RD8";
                        ClaimEntry.ItemClaim.SubValue(308, iLine, idx).StringValue = dpServiceDateFrom.FormattedText + "-" + dpServiceDateTo.FormattedText;
                        _serviceDateTo = dpServiceDateTo.Text;
                    }
                    else
                    {
                        ClaimEntry.ItemClaim.SubValue(307, iLine, idx).StringValue = "D8";
                        ClaimEntry.ItemClaim.SubValue(308, iLine, idx).StringValue = dpServiceDateFrom.FormattedText;
                        _serviceDateTo = ""; 
                    }
                    idx++;
                }
                else
                {
                    _serviceDateFrom = ""; 
                    _serviceDateTo = ""; 
                }
                if (dpDateAssessment.Text != "")
                {
                    ClaimEntry.ItemClaim.SubValue(306, iLine, idx).StringValue = "866";
                    ClaimEntry.ItemClaim.SubValue(307, iLine, idx).StringValue = "D8";
                    ClaimEntry.ItemClaim.SubValue(308, iLine, idx).StringValue = dpDateAssessment.FormattedText;
                }
                if (ClaimEntry.ClaimIs5010)
                {
                    // For 5010 claims the note is always written, even when empty, as TPO, then
                    // Unidata.TM, then the trimmed text.
                    ClaimEntry.ItemClaim.SubValue(345, iLine, 1).StringValue = "TPO" + Unidata.TM + txtNTE.Text.Trim();
                }

                // Pointing SelectIndexLine at the saved line makes the child tabs and the next
                // save target it, so saving again edits this line instead of appending another.
                SelectIndexLine = iLine;
                LoadLstViewLine();
                txtSV202_2Desc.Visible = false;
                txtSV201Desc.Visible = false;
                // Once the line is stored the other tabs become usable.
                EnableTabs(true);
                btnNewLine.Enabled = true;
                btnLineDelete.Enabled = true;
                return true;
            }
            catch (Exception err)
            {
                LogEntry.MessageBoxWithError(err);
                return false;
            }
        }

        /// <summary>
        /// Current line number, 1-based; 0 or -1 means an unsaved new line. The setter keeps the
        /// Details tab caption and the four child controls in step, so assignments should go
        /// through it rather than the backing field.
        /// </summary>
        private int SelectIndexLine
        {
            get
            {
                return _selectIndexLine;
            }
            set
            {
                _selectIndexLine = value;
                cntlTabInst_Details.Text = _selectIndexLine < 1 ? "Line Details (new)" : "Line Details #" + _selectIndexLine;
                cntrlProviders.SelectIndexLine = _selectIndexLine;
                cntrlAdjudication.SelectIndexLine = _selectIndexLine;
                cntrlRepricing.SelectIndexLine = _selectIndexLine;
                cntrlPaperwork.SelectIndexLine = _selectIndexLine;
            }
        }


        /// <summary>
        /// Starts at -1, which SaveDetails treats the same as 0 (new line).
        /// </summary>
        private int _selectIndexLine = -1;

        /// <summary>
        /// Fills the revenue code description box once the code has been accepted.
        /// </summary>
        private void TxtSV201_Validated(object sender, EventArgs e)
        {
            ClaimEntryUtils.RevenueDescription(txtSV201, txtSV201Desc);
        }

        private void TxtSV202_2_Validated(object sender, EventArgs e)
        {
            //CPT, HCPCS, ADA, ICD9, ICD10
            if(_procedures==null)
            {
                cmbSV202_1.SelectedIndex = -1;
                txtSV202_2Desc.Text = "";
            }
            else
            {
                // The typed code is put into a DataTable.Select filter with single quotes doubled,
                // so a quote inside the code is matched literally instead of breaking the filter
                // expression.
                var dataRows = _procedures.Select("CODE = '" + txtSV202_2.Text.Replace("'", "''") + "'");
                var types = (from DataRow d in dataRows select d.Field<string>("TYPE")).ToArray();
                if (types.Length < 1)
                {
                    cmbSV202_1.SelectedIndex = -1;
                    txtSV202_2Desc.Text = "";
                }
                else
                {
                    // Only the first matching row's type is used, and the combo is set by code;
                    // types not listed in the switch leave the current selection unchanged.
                    switch (types[0])
                    {
                        case "ADA": StringFunc.FindIndex(cmbSV202_1, "AD"); break;
                        case "CPT":
                        case "HCPCS":
                        case "ICD9":
                        case "ICD10":
                            StringFunc.FindIndex(cmbSV202_1, "HC");
                            break;
                    }
                    ClaimEntryUtils.ProcedureDescription(txtSV202_2, txtSV202_2Desc);
                    // Modified is reset so the looked-up description is not saved as subvalue 7 of
                    // field 298.
                    txtSV202_2Desc.Modified = false;
                }
            }
        }

        /// <summary>
        /// Key filters for the numeric boxes let through digits, backspace (char 8), '.' and ',';
        /// any other typed key is swallowed.
        /// </summary>
        private void TxtSV206_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtSV203_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtSV205_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtServiceTaxAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        private void TxtFacilityAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',';
        }

        /// <summary>
        /// Reloads the secondary-ID list for the current line from parallel fields 288 (qualifier
        /// code, shown with its combo description) and 289 (ID). ClearREF also resets
        /// selectIndexRef to 0, so after any add or edit the next save appends.
        /// </summary>
        private void LoadLstRefView()
        {
            ClearREF();
            for (int i = 1; i <= ClaimEntry.ItemClaim.Value(288, SelectIndexLine).count; i++)
            {
                ListViewItem listItem = lstREF.Items.Add(ClaimEntryUtils.GetDescription(cmbRefQualifier,
                    ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, i).StringValue));
                listItem.SubItems.Add(ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, i).StringValue);
            }
        }

        /// <summary>
        /// Adds or replaces a secondary ID. The limit of three applies only when adding
        /// (selectIndexRef 0); editing a row is allowed even with three present. A new ID goes at
        /// count + 1, e.g. with two stored it is written at position 3.
        /// </summary>
        private void BtnRefSave_Click(object sender, EventArgs e)
        {
            if (lstREF.Items.Count >= 3 && selectIndexRef == 0)
            {
                HIPAAMessageBox.ShowWarning("You have exceeded the numbers of Secondary Identifications", "");
            }
            else
            {
                if (!ValidateREF())
                {
                    return;
                }
                if (selectIndexRef == 0)
                {
                    selectIndexRef = ClaimEntry.ItemClaim.Value(288, SelectIndexLine).count + 1;
                }
                ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).StringValue = StringFunc.GetCode(cmbRefQualifier);
                // IDs are stored uppercased.
                ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).StringValue = txtRefCode.Text.ToUpper();
                LoadLstRefView();
            }
        }


        /// <summary>
        /// Checks the secondary-ID inputs, stopping at the first problem and moving focus to the
        /// field that needs fixing.
        /// </summary>
        private bool ValidateREF()
        {
            if (ClaimEntryUtils.CheckDelimitersInTxt(grpAdditionalIdentifiers, true))
            {
                return false;
            }
            EntryCtrlUtil.TrimSpacesInTextBoxes(grpAdditionalIdentifiers);
            if (cmbRefQualifier.SelectedIndex == -1)
            {
                HIPAAMessageBox.ShowWarning("The ID Qualifier is required", "");
                cmbRefQualifier.Focus();
                return false;
            }
            if (txtRefCode.Text == "")
            {
                HIPAAMessageBox.ShowWarning("The ID  is required", "");
                txtRefCode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the chosen ID from both parallel fields at the same position and removes the
        /// same row, so grid rows and stored positions stay aligned.
        /// </summary>
        private void BtnRefDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstREF.SelectedItems.Count == 0)
                {
                    HIPAAMessageBox.ShowWarning("Please select the item to delete", "");
                    return;
                }
                selectIndexRef = lstREF.SelectedItems[0].Index + 1;
                ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).Del();
                ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).Del();
                lstREF.SelectedItems[0].Remove();
                ClearRefControls();
            }
            catch (Exception err)
            {
                LogEntry.MessageBoxWithError(err);
            }
        }

        private void ClearRefControls()
        {
            cmbRefQualifier.SelectedIndex = -1;
            txtRefCode.Text = "";
            btnRefSave.Text = "Add";
            selectIndexRef = 0;
        }

        private void ClearREF()
        {
            ClearRefControls();
            lstREF.Items.Clear();
        }

        /// <summary>
        /// Loads the chosen ID for editing; the button caption switches to Save and selectIndexRef
        /// points at its stored position.
        /// </summary>
        private void LstREF_DoubleClick(object sender, EventArgs e)
        {
            if (lstREF.SelectedItems.Count == 0)
            {
                return;
            }
            selectIndexRef = lstREF.SelectedItems[0].Index + 1;
            StringFunc.FindIndex(cmbRefQualifier, ClaimEntry.ItemClaim.SubValue(288, SelectIndexLine, selectIndexRef).StringValue);
            txtRefCode.Text = ClaimEntry.ItemClaim.SubValue(289, SelectIndexLine, selectIndexRef).StringValue;
            btnRefSave.Text = "Save";
        }

        /// <summary>
        /// Clears the form and the line grid; stored claim data is left untouched.
        /// </summary>
        public void ClearControl()
        {
            ClearFormControls();
            lstLine.Items.Clear();
        }

        /// <summary>
        /// If the Details group holds any input, the visible tab and then the details are saved,
        /// and a failure of either blocks closing. With no lines at all a prompt is shown, and
        /// closing goes ahead only when the user answers Cancel.
        /// </summary>
        public bool CanCloseControl()
        {
            if (!EntryCtrlUtil.ControlIsCleared(grpDetails, null))
            { 
                if (!SavePage(cntlTabInst.SelectedTab))
                {
                    return false;
                }
                if(!SaveDetails())
                {
                    return false;
                }
            }
            if(lstLine.Items.Count==0)
            {
                DialogResult result = FieldsMessageBox.Show("No Claim Lines have been entered", "Lines");                
                return result == DialogResult.Cancel;
            }
            return true;
        }

        /// <summary>
        /// Fills the line grid and the autocomplete sources; FillProcedureCodes also sets
        /// _procedures, which the procedure lookup and the chooser button depend on.
        /// </summary>
        public void FillControl()
        {
            LoadLstViewLine();
            FillRevenueCodes();
            FillProcedureCodes();
            FillModifiers();
            cntrlProviders.FillControl();
        }

        public void SetVersionChanges()
        {
            SetVersionChangesInControls();
        }

        /// <summary>
        /// Offers the revenue dictionary codes as suggest-append autocomplete; a null table leaves
        /// autocomplete unset.
        /// </summary>
        private void FillRevenueCodes()
        {
            DataTable dtables = DictionariesEntry.RevenueCodes.GetDataTable(true);
            if(dtables==null)
            {
                return;
            }
            var dictList = (from DataRow row in dtables.AsEnumerable() select row.Field<string>("CODE")).ToArray();
            var source = new AutoCompleteStringCollection();
            source.AddRange(dictList);
            txtSV201.AutoCompleteCustomSource = source;
            txtSV201.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSV201.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        private void FillProcedureCodes()
        {
            _procedures = DictionariesEntry.ProcedureCodes.GetDataTable(true);
            if(_procedures==null)
            {
                return;
            }
            var dictList = (from DataRow row in _procedures.AsEnumerable() select row.Field<string>("CODE")).ToArray();
            var source = new AutoCompleteStringCollection();
            source.AddRange(dictList);
            txtSV202_2.AutoCompleteCustomSource = source;
            txtSV202_2.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSV202_2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        /// <summary>
        /// Procedure dictionary table; while it is null the code-type lookup only clears the type
        /// and the chooser button does nothing.
        /// </summary>
        private DataTable _procedures;
        
        private void FillModifiers()
        {
            var source = new AutoCompleteStringCollection();
            source.AddRange(DictionariesEntry.Modifier.Keys.ToArray());
            // One shared source serves all four modifier boxes.
            txtSV202_3.AutoCompleteCustomSource = txtSV202_4.AutoCompleteCustomSource = txtSV202_5.AutoCompleteCustomSource = txtSV202_6.AutoCompleteCustomSource = source;
            txtSV202_3.AutoCompleteSource = txtSV202_4.AutoCompleteSource = txtSV202_5.AutoCompleteSource = txtSV202_6.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSV202_3.AutoCompleteMode = txtSV202_4.AutoCompleteMode = txtSV202_5.AutoCompleteMode =  txtSV202_6.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        private void CntlTabInst_DrawItem(object sender, DrawItemEventArgs e)
        {
            ClaimEntryUtils.ColorTabs(cntlTabInst, e, ClaimEntrySettings.LinesSelectedColor, ClaimEntrySettings.LinesMainColor);
        }

        /// <summary>
        /// Cancelling keeps focus in the quantity box until the literal "0" is changed.
        /// </summary>
        private void TxtSV205_Validating(object sender, CancelEventArgs e)
        {
            if(txtSV205.Text.Trim()=="0")
            {
                HIPAAMessageBox.ShowWarning("Unit quantity should be more than 0", "");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the procedure chooser on the loaded dictionary. On OK the code and description are
        /// filled and the code type is found by its code (AD or HC) in the combo; any other type
        /// clears the selection. Any other result hides and empties the description.
        /// </summary>
        private void BtnChooseProcedure_Click(object sender, EventArgs e)
        {
            if (_procedures == null)
            {
                return;
            }
            try
            {
                using (var dialog = new CodeSets.FrmChooseCodes(_procedures))
                {
                    DialogResult r = dialog.ShowDialog(this);
                    if (r == DialogResult.OK)
                    {
                        txtSV202_2.Text = dialog.Code;
                        txtSV202_2Desc.Text = dialog.Description;
                        txtSV202_2Desc.Visible = true;
                        switch (dialog.Type)
                        {
                            case "ADA": StringFunc.FindIndex(cmbSV202_1, "AD");break;
                            case "CPT":
                            case "HCPCS":
                            case "ICD9": 
                            case "ICD10":
                                StringFunc.FindIndex(cmbSV202_1, "HC"); break;
                            default: cmbSV202_1.SelectedIndex = -1; break;
                        }
                    }
                    else
                    {
                        txtSV202_2Desc.Text = "";
                        txtSV202_2Desc.Visible = false;
                    }
                }
            }
            catch (Exception err)
            {
                LogEntry.MessageBoxWithError(err);
            }
        }

        /// <summary>
        /// Database and auto-ID/name settings are passed through to the providers tab only.
        /// </summary>
        public void SetEntities(DatabaseUtil db, bool useAutoIDs, bool useAutoNames)
        {
            cntrlProviders.SetEntities(db,useAutoIDs,useAutoNames);
        }

        public void ActionsBeforeCloseMainForm()
        {
        }

        /// <summary>
        /// Each modifier box's tooltip shows the dictionary description of the entered modifier.
        /// </summary>
        private void TxtSV202_3_Validating(object sender, CancelEventArgs e)
        {
            toolTip1.SetToolTip(txtSV202_3, DictionariesMethods.RefLookUpInDict(DictionariesEntry.Modifier, txtSV202_3.Text));
        }

        private void TxtSV202_4_Validating(object sender, CancelEventArgs e)
        {
            toolTip1.SetToolTip(txtSV202_4, DictionariesMethods.RefLookUpInDict(DictionariesEntry.Modifier, txtSV202_4.Text));
        }

        private void TxtSV202_5_Validating(object sender, CancelEventArgs e)
        {
            toolTip1.SetToolTip(txtSV202_5, DictionariesMethods.RefLookUpInDict(DictionariesEntry.Modifier, txtSV202_5.Text));
        }

        private void TxtSV202_6_Validating(object sender, CancelEventArgs e)
        {
            toolTip1.SetToolTip(txtSV202_6, DictionariesMethods.RefLookUpInDict(DictionariesEntry.Modifier, txtSV202_6.Text));
        }

        /// <summary>
        /// Refuses to leave a tab whose data cannot be saved.
        /// </summary>
        private void CntlTabInst_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = !SavePage(e.TabPage);
        }

        /// <summary>
        /// Saves the page being left. Nothing is saved while the Details group is empty, so moving
        /// between tabs with no line in progress is never blocked. Only Line Details and Additional
        /// Info save here; other tabs return true.
        /// </summary>
        private bool SavePage(TabPage page)
        {
            if(EntryCtrlUtil.ControlIsCleared(grpDetails, null))
            {
                return true;
            }
            if (page == cntlTabInst_Details)
            {
                return SaveDetails();
            }
            if (page == cntlTabInst_AddI)
            {
                return cntrlRepricing.SaveHCP();
            }
            return true;
        }
    }
}
