/*
 * Provides the WinForms editor for the service lines of a dental claim stored in the shared
 * ClaimEntry.ItemClaim record. It lists the lines, loads a chosen line into the detail fields,
 * validates the fields and writes them back, and deletes lines. A line is addressed by its 1-based
 * position across a set of numbered fields, and the count of field 290 gives the number of lines.
 * SelectIndexLine holds the current line, with 0 meaning a new, unsaved one, and passes it to the
 * providers, adjudication and repricing child controls. Labels, qualifier lists, required fields
 * and tabs change with ClaimEntry.ClaimIs5010.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HIPAAClaimEntry.Classes;
using HIPAAClaimEntry.LinesControls;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using HIPAABase.Messages;
using System.Linq;

namespace HIPAAClaimEntry
{
    internal partial class CntrlDentalLines
        : UserControl
        , IClaimControl, IAutocompleteCtrl
    {
        /// <summary>
        /// Backing store for SelectIndexLine. Change it only through the property so that the tab
        /// caption and the three child controls stay on the same line.
        /// </summary>
        private int ind;
        /// <summary>
        /// The current line position, 1-based, where 0 means a new line not yet stored. Setting 3
        /// captions the details tab "Line Details #3", while 0 or any negative gives "Line Details
        /// (new)". The setter also hands the same index to each child control, so they read and
        /// write the line this form shows.
        /// </summary>
        private int SelectIndexLine
        {
            get { return ind; }
            set
            {
                ind = value;
                cntrlTabDental_Details.Text = ind < 1 ? "Line Details (new)" : "Line Details #" + ind.ToString();
                cntrlProviders.SelectIndexLine = ind;
                cntrlAdjudication.SelectIndexLine = ind;
                cntrlRepricing.SelectIndexLine = ind;
            }
        }
        private int selectIndexToo;
        private int selectIndexRef;
        private int selectIndexDTP;

        /// <summary>
        /// Created once in the constructor and hosted on tab pages; they learn the current line
        /// only through SelectIndexLine.
        /// </summary>
        private readonly CntrlLineProviders cntrlProviders;
        private readonly CntrlLineAdjudication cntrlAdjudication;
        private readonly CntrlLineRepricing cntrlRepricing;


        public CntrlDentalLines()
        {
            // Must run first, because the tab pages it creates are the containers that the child
            // controls are added to below.
            InitializeComponent();

            // DockStyle.None leaves each child control at its own size and position instead of
            // stretching it to fill the tab page.
            cntrlProviders = new CntrlLineProviders { Dock = DockStyle.None };
            cntrlTabDental_Providers.Controls.Add(cntrlProviders);

            cntrlAdjudication = new CntrlLineAdjudication { Dock = DockStyle.None };
            cntrlTabDental_Adj.Controls.Add(cntrlAdjudication);

            cntrlRepricing = new CntrlLineRepricing { Dock = DockStyle.None };
            // Repricing lives on a page of the inner tabAddI control, not on cntrlTabDental, and
            // SetVersionChangesInControls adds or removes that page by version.
            tabAddI_Repricing.Controls.Add(cntrlRepricing);

            // Called after all three child controls exist, so none of them is null when it runs.
            SetVersionChanges();
        }

        #region Form's code

        private DataTable _procedures;
        private ColumnHeader _lstLine_ColumnHeader_1;
        private ColumnHeader _lstLine_ColumnHeader_2;
        private ColumnHeader _lstLine_ColumnHeader_3;
        private ColumnHeader _lstLine_ColumnHeader_4;
        private ColumnHeader _lstLine_ColumnHeader_5;
        private ColumnHeader _lstLine_ColumnHeader_6;
        private Button btnHelp_0;
        private Label lblSV306;
        private Label starSV302;
        private Label lblSV301_2;
        private Label lblSV303;
        private Label lblSV301_3;
        private Label lblSV302;
        private Label lblSV305;
        private Label starSV301_2;
        private TabPage cntrlTabDental_Details;
        private Button btnHelp_1;
        private TabPage cntrlTabDental_SecID;
        private Button btnHelp_2;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label[] Label66 = new Label[2];
        public System.Windows.Forms.Label[] Label71 = new Label[11];
        public System.Windows.Forms.Label[] Label81 = new Label[70];
        public System.Windows.Forms.Label[] Label86 = new Label[2];
        private ColumnHeader lstToo_Number;
        private ColumnHeader lstToo_SurfaceCode1;
        private ColumnHeader lstToo_SurfaceCode2;
        private ColumnHeader lstToo_SurfaceCode3;
        private ColumnHeader lstToo_SurfaceCode4;
        private ColumnHeader lstToo_SurfaceCode5;
        private Label lblTOO03_5;
        private Label lblTOO03_4;
        private Label lblTOO03_3;
        private Label lblTOO03_2;
        private Label lblTOO02;
        private Label lblTOO03_1;
        private TabPage cntrlTabDental_Tooth;
        private TabPage cntrlTabDental_Adj;
        private TabPage cntrlTabDental_Providers;
        private TabPage cntrlTabDental_AddI;
        private ToolTip ToolTipMain;
        public Button[] cmdHelp = new Button[11];
        private ListView lstLine;
        private TextBox txtSV301_7;
        private TextBox txtProcDesc;
        private TextBox txtAmt;
        private Button btnLineSave;
        private Button btnLineDelete;
        private ComboBox cmbSV304_5;
        private ComboBox cmbSV304_4;
        private ComboBox cmbSV304_3;
        private ComboBox cmbSV304_1;
        private ComboBox cmbSV304_2;
        private GroupBox grpOralCavity;
        private TextBox txtSV306;
        private ComboBox cmbSV305;
        private TextBox txtSV301_3;
        private TextBox txtSV301_6;
        private TextBox txtSV301_5;
        private TextBox txtSV301_4;
        private TextBox txtSV302;
        private TextBox txtSV301_2;
        private ComboBox cmbSV303;
        private Label lblSV301_7;
        private Label lblAmt;
        private GroupBox grpDetails;
        private ComboBox cmbTOO03_5;
        private ComboBox cmbTOO03_4;
        private ComboBox cmbTOO03_3;
        private ComboBox cmbTOO03_2;
        private ComboBox cmbTOO03_1;
        private TextBox txtTOO02;
        private Button btnTooSave;
        private Button btnTooDelete;
        private ListView lstToo;
        private Label Label7;
        private Label Label9;
        private GroupBox Frame14;
        private TabControl cntrlTabDental;
        private GroupBox grpAdditionalIdentifiers;
        private ComboBox cmbRefQualifier;
        private Button btnRefDelete;
        private Button btnRefSave;
        private TextBox txtRefCode;
        private ListView lstREF;
        private ColumnHeader lstREF_IDQual;
        private ColumnHeader lstREF_ID;
        private Label lblRefCode;
        private Label lblRefQualifier;
        private Label lblREF04_2;
        private ColumnHeader lstREF_OtherPayerID;
        private ComboBox cmbREF04_2;
        private GroupBox grpServiceLineDates;
        private HipaaCustomControls.DatePickerWithNull dpDate;
        private Button btnDatSave;
        private Button btnDatDelete;
        private ComboBox cmbDatQualifier;
        private ListView lstDate;
        private ColumnHeader _lstDate_ColumnHeader_1;
        private ColumnHeader _lstDate_ColumnHeader_2;
        private Label lblDatQualifier;
        private Label lblDatCode;
        private Button btnNewLine;
        private Label lblSV304_1;
        private Label lblSV304_2;
        private Label lblSV304_4;
        private Label lblSV304_5;
        private Label lblSV304_3;
        private Label starSV306;
        private GroupBox grpDiagnosis;
        private TextBox txtSV311_1Desc;
        private TextBox txtSV311_1;
        private Label lblSV311_1;
        private Label lblSV311_2;
        private Label lblSV311_4;
        private Label lblSV311_3;
        private TextBox txtSV311_4Desc;
        private TextBox txtSV311_4;
        private TextBox txtSV311_3Desc;
        private TextBox txtSV311_3;
        private TextBox txtSV311_2Desc;
        private TextBox txtSV311_2;
        private TabControl tabAddI;
        private TabPage tabAddI_Info;
        private TabPage tabAddI_Repricing;
        private GroupBox grpK3;
        private Button btnK3orNTESave;
        private Button btnK3orNTEClear;
        private TextBox txtK3orNTE;
        private GroupBox grpContactInformation;
        private Button btnCN1Save;
        private Button btnCN1Clear;
        private TextBox txtCN1_6;
        private TextBox txtCN1_5;
        private TextBox txtCN1_4;
        private TextBox txtCN1_3;
        private TextBox txtCN1_2;
        private ComboBox cmbCN1_1;
        private Label starCN1_1;
        private Label lblCN1_6;
        private Label lblCN1_5;
        private Label lblCN1_4;
        private Label lblCN1_3;
        private Label lblCN1_2;
        private Label lblCN1_1;
        private Button btnChooseProcedure;

        /// <summary>
        /// Switches the layout between 5010 and earlier claims. The 5010 layout shows the seventh
        /// procedure component and the diagnosis group and labels the amount as sales tax. Quantity
        /// becomes situational, losing its star, where otherwise it is shown as required. Both
        /// qualifier combos are refilled, so the method can run again after the version changes.
        /// </summary>
        private void SetVersionChangesInControls()
        {
            lblSV301_7.Visible = ClaimEntry.ClaimIs5010;
            txtSV301_7.Visible = ClaimEntry.ClaimIs5010;
            grpDiagnosis.Visible = ClaimEntry.ClaimIs5010;
            lblAmt.Text = ClaimEntry.ClaimIs5010 ? "Sales Tax Amount:" : "Approved Amount:";
            if (ClaimEntry.ClaimIs5010)
            {
                starSV306.Visible = false;
                txtSV306.BackColor = ClaimEntry.ColorSituational;
            }
            else
            {
                starSV306.Visible = true;
                txtSV306.BackColor = ClaimEntry.ColorRequired;
            }

            HIPAAClaimEntry.Classes.RefControl.SetLengthREF(txtRefCode);
            // Space-separated code lists limit what the qualifier combo offers; the 5010 list is
            // the longer one.
            string allowedCodes = ClaimEntry.ClaimIs5010 ? "G3 G1 6R 9A 9C 9F" : "G3 9F 6R";
            HIPAAClaimEntry.Classes.RefControl.FillREFQual(cmbRefQualifier, allowedCodes);

            // Both date-qualifier lists include 472, the code LoadLstViewLine searches for to show
            // a row's date.
            allowedCodes = ClaimEntry.ClaimIs5010 ? "472 139 441 452 446 196 198" : "472 441 452 446";
            HIPAAUtilities.DictionariesMethods.FillComboBox(cmbDatQualifier, DictionariesEntry.DTPCode, allowedCodes);

            if (ClaimEntry.ClaimIs5010)
            {
                // The Contains checks keep repeated calls from adding the page twice or removing
                // one that is absent.
                if (!tabAddI.TabPages.Contains(tabAddI_Repricing))
                {
                    tabAddI.TabPages.Add(tabAddI_Repricing);
                }
                // Repricing gets its own version setup only when its page is present.
                cntrlRepricing.SetVersionChanges();
                grpK3.Text = "File Information";
                grpContactInformation.Visible = true;
            }
            else
            {
                if (tabAddI.TabPages.Contains(tabAddI_Repricing))
                {
                    tabAddI.TabPages.Remove(tabAddI_Repricing);
                }
                grpK3.Text = "Line Notes";
                grpContactInformation.Visible = false;
            }
        }

        #region Click
        /// <summary>
        /// ClearFormControls disables the delete button, so it is turned back on here to let the
        /// user discard the unsaved line. Other tabs stay locked until the details are saved.
        /// </summary>
        private void BtnNewLine_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ClearFormControls();
                btnLineDelete.Enabled = true;
                EnableTabs(false);
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// Puts the whole form into new-line state by resetting every section and setting the index
        /// to 0. Both line buttons end up disabled, and each caller re-enables the ones it needs.
        /// </summary>
        private void ClearFormControls()
        {
            ClearDetails();
            ClearREF();
            ClearDTP();
            ClearTOO();
            cntrlProviders.ClearControl();
            cntrlAdjudication.ClearControl();
            cntrlRepricing.ClearControl();
            ClearK3orNTE();
            ClearCN1();
            // Setting 0 here also resets the index of each child control through the property
            // setter.
            SelectIndexLine = 0;
            btnNewLine.Enabled = false;
            btnLineDelete.Enabled = false;
        }

        /// <summary>
        /// Validation, storing and error display all take place inside SaveDetails.
        /// </summary>
        private void CmdLineSave_Click(Object eventSender, EventArgs eventArgs)
        {
            if (!SaveDetails())
            { }
        }

        private void CmdLineDelete_Click(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Index 0 means nothing is stored for this line yet, so deleting only discards
                // what the form holds.
                if (SelectIndexLine == 0)
                {
                    ClearFormControls();
                    btnLineDelete.Enabled = true;
                    return;
                }
                // Removes the value at the current line position from each field numbered 287
                // through ItemClaim.Count().
                for (int i = 287; i <= ClaimEntry.ItemClaim.Count(); i++)
                {
                    ClaimEntry.ItemClaim.Value(i, SelectIndexLine).Del();
                }
                // The list is rebuilt from the record, and with no line selected the index returns
                // to 0 and the other tabs are locked. Only the detail fields are cleared here.
                LoadLstViewLine();
                ClearDetails();
                SelectIndexLine = 0;
                EnableTabs(false);
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }
        #endregion

        #region DoubleClick

        /// <summary>
        /// Opens the double-clicked line for editing, but only after the page now on screen saves
        /// successfully.
        /// </summary>
        private void LstLine_DoubleClick(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                if (lstLine.SelectedItems.Count == 0)
                { return; }

                int linenum = lstLine.SelectedItems[0].Index + 1;

                // If the visible page cannot be saved, the row is deselected and the current line
                // stays in the form, keeping its edits.
                if (!SavePage(cntrlTabDental.SelectedTab))
                {
                    lstLine.SelectedItems[0].Selected = false;
                    return;
                }
                // Clearing resets the index to 0, so the new index must be set afterwards and
                // before any Load call, since those calls read it.
                ClearFormControls();
                SelectIndexLine = linenum;
                LoadDetails();
                LoadLstToo();
                LoadLstRefView();
                LoadLstViewDTP();
                LoadK3orNTE();
                LoadCN1();
                // Validates silently, without warnings, so a stored line that fails the checks
                // opens with its other tabs locked.
                EnableTabs(ValidataDetails(false));
                btnNewLine.Enabled = true;
                btnLineDelete.Enabled = true;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }
        #endregion

        private void EnableTabs(bool enable)
        {
            // Starts at 1, so page 0 is never locked and stays reachable while the other pages
            // depend on valid saved details.
            for (int tabInd = 1; tabInd < cntrlTabDental.TabCount; tabInd++)
            {
                cntrlTabDental.TabPages[tabInd].Enabled = enable;
            }
        }

        #region Load

        /// <summary>
        /// Rebuilds the line list from the record, with one row per value of field 290. The columns
        /// are procedure code, quantity, date, charge, the first modifier, the remaining modifiers
        /// and oral cavity. Under 5010 it also refills cmbREF04_2.
        /// </summary>
        public void LoadLstViewLine()
        {
            // Receives the position that Locate finds, which then picks the matching components of
            // fields 307 and 308.
            int dateIndex = 0;
            int I = 0;
            lstLine.Items.Clear();
            for (I = 1; I <= ClaimEntry.ItemClaim.Field(290).count; I++)
            {
                var itm = lstLine.Items.Add(ClaimEntry.ItemClaim.SubValue(298, I, 2).StringValue);

                itm.SubItems.Add(ClaimEntry.ItemClaim.Value(301, I).StringValue);  //Quantity

                // Searches the line's date qualifiers for 472. When it is found the row shows the
                // service date; otherwise the column is left empty so later columns stay aligned.
                // The search reads position I, and its result is stored in dateIndex.
                if (ClaimEntry.ItemClaim.Value(306, I).Locate("472", out dateIndex, "AL"))
                {
                    itm.SubItems.Add(StringFunc.DateFormat(ClaimEntry.ItemClaim.SubValue(308, I, dateIndex).StringValue, //Service from date
                                        ClaimEntry.ItemClaim.SubValue(307, I, dateIndex).StringValue));
                }
                else
                {
                    itm.SubItems.Add("");
                }

                // The charge is shown through the MR2 conversion, the same code that LoadDetails
                // uses and SaveDetails reverses with Iconv.
                itm.SubItems.Add(ClaimEntry.ItemClaim.Oconv("MR2", new int[] { 299, I }));  //charge

                itm.SubItems.Add(ClaimEntry.ItemClaim.SubValue(298, I, 3).StringValue);    //P1
                // Joins three modifiers with commas and drops trailing commas. For example
                // "25","","" gives "25,," and then "25", while "","59","" gives ",59," and then
                // ",59".
                string ss = ClaimEntry.ItemClaim.SubValue(298, I, 4).StringValue + ","; //M1
                ss += ClaimEntry.ItemClaim.SubValue(298, I, 5).StringValue + ",";      //M2
                ss += ClaimEntry.ItemClaim.SubValue(298, I, 6).StringValue;            //M3
                ss = ss.TrimEnd(',');

                itm.SubItems.Add(ss);
                itm.SubItems.Add(ClaimEntry.ItemClaim.SubValue(292, I, 1).StringValue); //Oral Cavity
            }
            // When no line is selected after the rebuild, the other tabs stay locked.
            if (SelectIndexLine == 0)
            {
                EnableTabs(false);
            }

            // One item is added per value of field 80, each written as the field 82 value, a
            // space, then the field 80 value at the same position.
            if (ClaimEntry.ClaimIs5010)
            {
                cmbREF04_2.Items.Clear();
                for (I = 1; I <= ClaimEntry.ItemClaim.Field(80).count; I++)
                {
                    cmbREF04_2.Items.Add(ClaimEntry.ItemClaim.Value(82, I).StringValue + " " + ClaimEntry.ItemClaim.Value(80, I).StringValue);
                }
            }
        }

        /// <summary>
        /// Empties the detail group and hides the description boxes; combos are set to
        /// SelectedIndex -1 so that no stale selection remains.
        /// </summary>
        private void ClearDetails()
        {
            txtSV301_2.Text = "";
            txtSV301_3.Text = "";
            txtSV301_4.Text = "";
            txtSV301_5.Text = "";
            txtSV301_6.Text = "";
            txtSV301_7.Text = "";
            txtSV302.Text = "";
            cmbSV303.SelectedIndex = -1;
            cmbSV304_1.SelectedIndex = -1;
            cmbSV304_2.SelectedIndex = -1;
            cmbSV304_3.SelectedIndex = -1;
            cmbSV304_4.SelectedIndex = -1;
            cmbSV304_5.SelectedIndex = -1;
            cmbSV305.SelectedIndex = -1;
            txtSV306.Text = "";
            txtProcDesc.Text = "";
            txtProcDesc.Visible = false;

            txtSV311_1.Text = "";
            txtSV311_1Desc.Text = "";
            txtSV311_1Desc.Visible = false;
            txtSV311_2.Text = "";
            txtSV311_2Desc.Text = "";
            txtSV311_2Desc.Visible = false;
            txtSV311_3.Text = "";
            txtSV311_3Desc.Text = "";
            txtSV311_3Desc.Visible = false;
            txtSV311_4.Text = "";
            txtSV311_4Desc.Text = "";
            txtSV311_4Desc.Visible = false;

            txtAmt.Text = "";
        }
        #endregion

        #region Validating data

        /// <summary>
        /// Returns true when the detail group passes every check. The delimiter and combo checks
        /// stop at the first failure. After them, all field problems are collected into one message
        /// so the user sees them together. With showMessageWithWarning false, nothing is shown and
        /// only the result is returned. Trimming still edits the text boxes either way.
        /// </summary>
        private bool ValidataDetails(bool showMessageWithWarning)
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

            string message = string.Empty;

            if (txtSV301_2.Text == "")
            {
                message = "The Procedure Code is required" + Environment.NewLine;
            }

            // Each call appends its own text to message and returns the result, so earlier
            // problems are kept.
            message = ClaimEntryUtils.CheckModifier(txtSV301_3, 1, message);
            message = ClaimEntryUtils.CheckModifier(txtSV301_4, 2, message);
            message = ClaimEntryUtils.CheckModifier(txtSV301_5, 3, message);
            message = ClaimEntryUtils.CheckModifier(txtSV301_6, 4, message);

            // An empty quantity is an error only outside 5010. In any other case, only the exact
            // text "0" is rejected, so "00" or "0.5" passes this check.
            if (!ClaimEntry.ClaimIs5010 && txtSV306.Text == "")
            {
                message = message + "The Quantity is required " + Environment.NewLine;
            }
            else if (txtSV306.Text.Trim() == "0")
            {
                message = message + "Unit Count should be more than 0" + Environment.NewLine;
            }

            if (txtSV302.Text == "")
            {
                message = message + "The Line Charge is required" + Environment.NewLine;
            }

            // An empty message means no check failed.
            if (string.IsNullOrEmpty(message))
            {
                return true;
            }

            if (showMessageWithWarning)
            {
                HIPAAMessageBox.ShowWarning(message, "");
            }

            return false;
        }
        #endregion

        #region Save

        /// <summary>
        /// Validates with warnings, then writes the detail fields into the record at the current
        /// line, or appends a new one. The new line then becomes selected, so later saves update it
        /// instead of adding another. Returns false on validation failure or on an exception, which
        /// is shown to the user.
        /// </summary>
        private bool SaveDetails()
        {
            try
            {
                if (!ValidataDetails(true))
                {
                    return false;
                }

                int i;
                if (SelectIndexLine == 0)
                {
                    // A new line goes one past the current count and stores its own position as
                    // text. With 3 lines, i becomes 4 and field 290 value 4 holds "4".
                    i = ClaimEntry.ItemClaim.Field(290).count + 1;
                    ClaimEntry.ItemClaim.Value(290, i).StringValue = i.ToString();
                }
                else
                {
                    i = SelectIndexLine;
                }

                // Component 1 is always "AD". Components 2 to 6 come from the text boxes, and
                // component 7 is written only under 5010, so otherwise any stored value in it is
                // left unchanged.
                ClaimEntry.ItemClaim.SubValue(298, i, 1).StringValue = "AD";
                ClaimEntry.ItemClaim.SubValue(298, i, 2).StringValue = txtSV301_2.Text;
                ClaimEntry.ItemClaim.SubValue(298, i, 3).StringValue = txtSV301_3.Text;
                ClaimEntry.ItemClaim.SubValue(298, i, 4).StringValue = txtSV301_4.Text;
                ClaimEntry.ItemClaim.SubValue(298, i, 5).StringValue = txtSV301_5.Text;
                ClaimEntry.ItemClaim.SubValue(298, i, 6).StringValue = txtSV301_6.Text;
                if (ClaimEntry.ClaimIs5010)
                {
                    ClaimEntry.ItemClaim.SubValue(298, i, 7).StringValue = txtSV301_7.Text;
                }
                // Iconv with MR2 reverses the display conversion used when the charge is loaded
                // and listed.
                ClaimEntry.ItemClaim.Iconv(txtSV302.Text, "MR2", new int[] { 299, i });
                // GetCode stores the code part of each combo choice, and LoadDetails later
                // reselects the entry with FindIndex on that code.
                ClaimEntry.ItemClaim.Value(296, i).StringValue = StringFunc.GetCode(cmbSV303);
                ClaimEntry.ItemClaim.SubValue(292, i, 1).StringValue = StringFunc.GetCode(cmbSV304_1);
                ClaimEntry.ItemClaim.SubValue(292, i, 2).StringValue = StringFunc.GetCode(cmbSV304_2);
                ClaimEntry.ItemClaim.SubValue(292, i, 3).StringValue = StringFunc.GetCode(cmbSV304_3);
                ClaimEntry.ItemClaim.SubValue(292, i, 4).StringValue = StringFunc.GetCode(cmbSV304_4);
                ClaimEntry.ItemClaim.SubValue(292, i, 5).StringValue = StringFunc.GetCode(cmbSV304_5);
                ClaimEntry.ItemClaim.Value(294, i).StringValue = StringFunc.GetCode(cmbSV305);

                ClaimEntry.ItemClaim.Value(301, i).StringValue = txtSV306.Text;

                if (ClaimEntry.ClaimIs5010)
                {
                    ClaimEntry.ItemClaim.SubValue(295, i, 1).StringValue = txtSV311_1.Text;
                    ClaimEntry.ItemClaim.SubValue(295, i, 2).StringValue = txtSV311_2.Text;
                    ClaimEntry.ItemClaim.SubValue(295, i, 3).StringValue = txtSV311_3.Text;
                    ClaimEntry.ItemClaim.SubValue(295, i, 4).StringValue = txtSV311_4.Text;
                }
                // Both fields are emptied first, so clearing the amount box also removes a
                // previously saved qualifier and amount.
                ClaimEntry.ItemClaim.Value(309, i).StringValue = "";
                ClaimEntry.ItemClaim.Value(310, i).StringValue = "";
                if (txtAmt.Text != "")
                {
                    // The qualifier depends on the version: "T" under 5010, "AAE" otherwise, and
                    // both values go into component 1.
                    ClaimEntry.ItemClaim.SubValue(309, i, 1).StringValue = ClaimEntry.ClaimIs5010 ? "T" : "AAE";
                    ClaimEntry.ItemClaim.SubValue(310, i, 1).StringValue = txtAmt.Text;
                }

                // Setting the index before the reload leaves the list and the child controls on
                // the saved line.
                SelectIndexLine = i;
                LoadLstViewLine();
                EnableTabs(true);
                btnNewLine.Enabled = true;
                btnLineDelete.Enabled = true;
                return true;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
                return false;
            }
        }
        #endregion

        #region Lines dialogue
        /// <summary>
        /// Mirrors SaveDetails, reading the same positions into the controls for the line given by
        /// SelectIndexLine, which must be set first. The constant component 1 and the amount
        /// qualifier are not read back. The amount is loaded whatever the version.
        /// </summary>
        private void LoadDetails()
        {
            int i = SelectIndexLine;

            txtSV301_2.Text = ClaimEntry.ItemClaim.SubValue(298, i, 2).StringValue;
            txtSV301_3.Text = ClaimEntry.ItemClaim.SubValue(298, i, 3).StringValue;
            txtSV301_4.Text = ClaimEntry.ItemClaim.SubValue(298, i, 4).StringValue;
            txtSV301_5.Text = ClaimEntry.ItemClaim.SubValue(298, i, 5).StringValue;
            txtSV301_6.Text = ClaimEntry.ItemClaim.SubValue(298, i, 6).StringValue;
            if (ClaimEntry.ClaimIs5010)
            {
                txtSV301_7.Text = ClaimEntry.ItemClaim.SubValue(298, i, 7).StringValue;
            }
            txtSV302.Text = ClaimEntry.ItemClaim.Oconv("MR2", new int[] { 299, i });
            StringFunc.FindIndex(cmbSV303, ClaimEntry.ItemClaim.Value(296, i).StringValue);
            StringFunc.FindIndex(cmbSV304_1, ClaimEntry.ItemClaim.SubValue(292, i, 1).StringValue);
            StringFunc.FindIndex(cmbSV304_2, ClaimEntry.ItemClaim.SubValue(292, i, 2).StringValue);
            StringFunc.FindIndex(cmbSV304_3, ClaimEntry.ItemClaim.SubValue(292, i, 3).StringValue);
            StringFunc.FindIndex(cmbSV304_4, ClaimEntry.ItemClaim.SubValue(292, i, 4).StringValue);
            StringFunc.FindIndex(cmbSV304_5, ClaimEntry.ItemClaim.SubValue(292, i, 5).StringValue);
            StringFunc.FindIndex(cmbSV305, ClaimEntry.ItemClaim.Value(294, i).StringValue);
            txtSV306.Text = ClaimEntry.ItemClaim.Value(301, i).StringValue;

            if (ClaimEntry.ClaimIs5010)
            {
                txtSV311_1.Text = ClaimEntry.ItemClaim.SubValue(295, i, 1).StringValue;
                txtSV311_2.Text = ClaimEntry.ItemClaim.SubValue(295, i, 2).StringValue;
                txtSV311_3.Text = ClaimEntry.ItemClaim.SubValue(295, i, 3).StringValue;
                txtSV311_4.Text = ClaimEntry.ItemClaim.SubValue(295, i, 4).StringValue;
            }

            txtAmt.Text = ClaimEntry.ItemClaim.SubValue(310, i, 1).StringValue;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Refreshes txtProcDesc from the entered procedure code through
        /// ClaimEntryUtils.ProcedureDescription; it never sets Cancel, so focus can always leave.
        /// </summary>
        private void TxtSV301_2_Validating(Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            ClaimEntryUtils.ProcedureDescription(txtSV301_2, txtProcDesc);
        }

        /// <summary>
        /// Typed characters other than digits, backspace (char 8), '.' and ',' are swallowed by
        /// setting Handled.
        /// </summary>
        private void TxtSV302_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //Digits, Decimal
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as the charge box, so the quantity accepts decimal separators too.
        /// </summary>
        private void TxtSV306_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter again, for the amount box.
        /// </summary>
        private void TxtAmt_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void TxtSV311_1_Validated(object sender, EventArgs e)
        {
        }

        private void TxtSV311_2_Validated(object sender, EventArgs e)
        {
        }

        private void TxtSV311_3_Validated(object sender, EventArgs e)
        {
        }

        private void TxtSV311_4_Validated(object sender, EventArgs e)
        {
        }

        #endregion
        #endregion
    }
}
