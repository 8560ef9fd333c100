/*
 * Loads the program's settings from the registry into this dialog, lets the user edit them, checks
 * the folder fields, and writes every value back when Save is clicked. The constructor fills the
 * controls through InternalInitializeComponent, and BtnSave_Click runs ValidateForm before it
 * writes anything. When EDI Exchange is in use, the processed-files and outbox folders come from
 * the exchange setup: they are shown read-only and are not saved here. The license hides the
 * outbox group and disables the Excel group.
 */
using HIPAAClaimMaster.Classes;
using HIPAAUtilities;
using System;
using System.IO;
using System.Windows.Forms;
using HIPAABase.Messages;
using HIPAABase;
using EDI_Exchange;
using EDI_Exchange.Classes;
using CALMEZO.Core;

namespace HIPAAClaimMaster
{
    public partial class FrmSetup : Form
    {
        /// <summary>
        /// Registry access used both to load the controls and, on Save, to store their values.
        /// </summary>
        private readonly RegistryWrapper _reg;

        public FrmSetup()
        {
            _reg = RegistryWrapper.GetRegistryWrapper();
            InitializeComponent();
            // The controls must already exist before their values can be loaded, so this runs
            // after InitializeComponent.
            InternalInitializeComponent();

            if (!Program.License.CreateFilesIsLicensed)
            {
                grbOutbox.Visible = false;

                // The outbox group is the lowest group, so the buttons move up by its height. For
                // example, 401 - 71 = 330, and the form shrinks by the same 71 pixels.
                var yDif = btnSave.Location.Y - grbOutbox.Height;
                btnSave.Location = new System.Drawing.Point(btnSave.Location.X, yDif);
                btnHelp.Location = new System.Drawing.Point(btnHelp.Location.X, yDif);
                btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, yDif);
                Size = new System.Drawing.Size(Size.Width, Size.Height - grbOutbox.Height);
            }
        }

        /// <summary>
        /// Screen or Print values other than "Black", including a missing value, select Red. The
        /// illegal-character flags default to false and the shading flags default to true.
        /// ShowMovedFileDir runs last so the enabled state matches the loaded radio button. If any
        /// read throws, the remaining controls keep their designer values and no message is shown.
        /// </summary>
        private void InternalInitializeComponent()
        {
            try
            {
                EdiCommands.SetProcessedFilesSettings(_reg, optDelete, optMove, optLeave);

                if (EdiExchange.EdiExchangeIsUsed)
                {
                    btnBrowse.Visible = false;
                    txtMovedFileDir.Width = 411;
                    txtMovedFileDir.ReadOnly = true;
                    lnkExchangeSetup.Visible = true;
                    txtMovedFileDir.Text = EdiExchange.GetProcessedFileDir();

                    linkOutboxExchange.Visible = true;
                    txtOutboxDir.ReadOnly = true;
                    txtOutboxDir.Width = 480;
                    btnBrowseOutbox.Visible = false;
                    txtOutboxDir.Text = FileNames.DefaultOutbox.GetOutboxDir();
                }
                else
                {
                    txtMovedFileDir.Text = _reg.RegistryValue("ProcessedFilesDir");
                    txtOutboxDir.Text = _reg.RegistryValue("OutboxDir");
                }
                
                if (Program.License.Feature1_004IsLicensed)
                {
                    groupBoxExcel.Enabled = true;
                }
                else
                {
                    groupBoxExcel.Enabled = false;
                }

                if ((string)_reg["Screen"] == "Black")
                {
                    optScreenBlack.Checked = true;
                }
                else
                {
                    optScreenRed.Checked = true;
                }

                if ((string)_reg["Print"] == "Black")
                {
                    optPaperBlack.Checked = true;
                }
                else
                {
                    optPaperRed.Checked = true;
                }

                chkAllowF.Checked = _reg.BooleanValueWithDefaultFalse("AllowIllegalF");
                chkAllowN.Checked = _reg.BooleanValueWithDefaultFalse("AllowIllegalN");
                chkAllowR.Checked = _reg.BooleanValueWithDefaultFalse("AllowIllegalR");
                chkAllowT.Checked = _reg.BooleanValueWithDefaultFalse("AllowIllegalT");

                chkShadingScreen.Checked = _reg.BooleanValueWithDefaultTrue("ShadingScreen");

                chkShadingPaper.Checked = _reg.BooleanValueWithDefaultTrue("ShadingPaper");

                chkAddI.Checked = Convert.ToBoolean(_reg["Addi"]);
                chkCOB.Checked = Convert.ToBoolean(_reg["COB"]);
                chkLog.Checked = Convert.ToBoolean(_reg["Log"]);
                chkRecordsOnlyInLog.Checked = Convert.ToBoolean(_reg["RecordsOnlyInLog"]);
                chkRecordsOnlyInLog.Enabled = chkLog.Checked;

                chkNoUpdate.Checked = Convert.ToBoolean(_reg["NeverCheckForUpdate"]);
                txtExcelPath.Text = Convert.ToString(_reg["ExcelFiles"]);
                ShowMovedFileDir();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes without writing to the registry, so all edits are discarded.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// Collects every problem into one message and returns false if there is any. For example,
        /// an empty move folder and an empty outbox give two lines in a single warning.
        /// </summary>
        bool ValidateForm()
        {
            var sErr = "";
            if (optMove.Checked)
            {
                if (txtMovedFileDir.Text.Trim().Length == 0)
                {
                    // Under EDI Exchange the folder box is read-only, so the message points to the
                    // exchange setup instead.
                    sErr = EdiExchange.EdiExchangeIsUsed
                        ? "You need to set the directory for processed files in EDI Exchange setup" + Environment.NewLine + "if you want to move them!"
                        : "You need to give the directory for processed files" + Environment.NewLine + "if you want to move them!";
                }
                else if (!Directory.Exists(txtMovedFileDir.Text))
                {
                    sErr = "The directory for processed files does not exist!";
                }
            }

            // The outbox is checked only when licensed, because the group is hidden otherwise.
            if (Program.License.CreateFilesIsLicensed)
            {
                if (txtOutboxDir.Text.Trim().Length == 0)
                {
                    // A line break is added only when an earlier message exists.
                    if (sErr.Length > 0)
                        sErr += Environment.NewLine;

                    sErr += EdiExchange.EdiExchangeIsUsed
                        ? "You need to set the outbox directory in EDI Exchange setup!"
                        : "You need to give the outbox directory!";
                }
                else if (!Directory.Exists(txtOutboxDir.Text))
                {
                    if (sErr.Length > 0)
                        sErr += Environment.NewLine;

                    sErr += "The outbox directory does not exist!";
                }
            }

            if (!string.IsNullOrEmpty(sErr))
            {
                HIPAAMessageBox.ShowWarning(sErr, "Attention");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nothing is written unless validation passes.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateForm()) return;

            EdiCommands.SaveProcessedFilesSettings(_reg, optDelete, optMove);

            // Under EDI Exchange the folders belong to the exchange setup, so they are not stored
            // here.
            if (!EdiExchange.EdiExchangeIsUsed)
            {
                _reg["ProcessedFilesDir"] = txtMovedFileDir.Text;

                if (Program.License.CreateFilesIsLicensed)
                {
                    _reg["OutboxDir"] = txtOutboxDir.Text;
                }
            }

            // Only "Red" or "Black" is stored. The loader treats anything except "Black" as red.
            _reg["Screen"] = optScreenRed.Checked ? "Red" : "Black";
            _reg["Print"] = optPaperRed.Checked ? "Red" : "Black";

            _reg["AllowIllegalF"] = chkAllowF.Checked;
            _reg["AllowIllegalN"] = chkAllowN.Checked;
            _reg["AllowIllegalR"] = chkAllowR.Checked;
            _reg["AllowIllegalT"] = chkAllowT.Checked;

            _reg["ShadingScreen"] = chkShadingScreen.Checked;
            _reg["ShadingPaper"] = chkShadingPaper.Checked;

            _reg["Addi"] = chkAddI.Checked;
            _reg["COB"] = chkCOB.Checked;
            _reg["Log"] = chkLog.Checked;
            _reg["RecordsOnlyInLog"] = chkRecordsOnlyInLog.Checked;

            // Applies the logging choices to the running log straight away, not only to the
            // registry.
            var myLog = Log.GetLog();
            myLog.WriteLog = chkLog.Checked;
            myLog.WithoutMessage = chkRecordsOnlyInLog.Checked;

            _reg["NeverCheckForUpdate"] = chkNoUpdate.Checked;

            _reg["ExcelFiles"] = txtExcelPath.Text;
            Close();
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            // The picker starts in the current folder only if that folder exists. If the user
            // cancels, the text is left unchanged.
            if (!string.IsNullOrEmpty(txtMovedFileDir.Text) && Directory.Exists(txtMovedFileDir.Text))
                folderBrDlg.SelectedPath = txtMovedFileDir.Text;

            if (folderBrDlg.ShowDialog(this) == DialogResult.OK)
                txtMovedFileDir.Text = folderBrDlg.SelectedPath;
        }

        /// <summary>
        /// The folder box is enabled only for Move. The browse button stays disabled under EDI
        /// Exchange even when Move is selected.
        /// </summary>
        void ShowMovedFileDir()
        {
            var optMoveChecked = optMove.Checked;
            txtMovedFileDir.Enabled = optMoveChecked;
            btnBrowse.Enabled = optMoveChecked && !EdiExchange.EdiExchangeIsUsed;

            if (EdiExchange.EdiExchangeIsUsed)
            {
                lnkExchangeSetup.Visible = optMoveChecked;
            }
        }

        /// <summary>
        /// A radio button raises this event when it is checked and when it is unchecked, so one
        /// click runs ShowMovedFileDir twice. This is harmless because it only reads the current
        /// state.
        /// </summary>
        private void OptLeave_CheckedChanged(object sender, EventArgs e) => ShowMovedFileDir();
        private void OptMove_CheckedChanged(object sender, EventArgs e) => ShowMovedFileDir();
        private void OptDelete_CheckedChanged(object sender, EventArgs e) => ShowMovedFileDir();

        void ShowHelp() => HelpBase.ShowHelp(this, "settingupthehipaaclaimprinter.htm");
        private void BtnHelp_Click(object sender, EventArgs e) => ShowHelp();
        private void FrmSetup_HelpRequested(object sender, HelpEventArgs hlpevent) => ShowHelp();

        private void ChkLog_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing this option when logging is off means Save never stores records-only
            // without logging.
            chkRecordsOnlyInLog.Enabled = chkLog.Checked;
            if (!chkLog.Checked)
                chkRecordsOnlyInLog.Checked = false;
        }

        private void LnkExchangeSetup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (var frm = new FrmExchangeSetup(true))
                    frm.ShowDialog(this);

                // Reads the folder that the exchange dialog left in FrmExchangeSetup after it
                // closes. Errors are logged, not shown.
                txtMovedFileDir.Text = FrmExchangeSetup.ProcessedFileDir;
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
            }
        }

        private void LinkOutboxExchange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (var frm = new FrmExchangeSetup(true))
                    frm.ShowDialog(this);

                // Same pattern as the processed-files link, but for the outbox folder.
                txtOutboxDir.Text = FrmExchangeSetup.OutboxDir;
            }
            catch (Exception ex)
            {
                Log.GetLog().ErrorMessage(ex);
            }
        }

        private void BtnBrowseOutbox_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtOutboxDir.Text) && Directory.Exists(txtOutboxDir.Text))
                folderBrDlg.SelectedPath = txtOutboxDir.Text;

            if (folderBrDlg.ShowDialog(this) == DialogResult.OK)
                txtOutboxDir.Text = folderBrDlg.SelectedPath;
        }

        private void btnExcelPath_Click(object sender, EventArgs e)
        {
            Path(txtExcelPath);
        }
        /// <summary>
        /// Folder picker for any text box. Save does not check that the Excel path exists.
        /// </summary>
        private void Path(TextBox txtPath)
        {
            var pdPath = txtPath.Text;
            if (pdPath != "" && Directory.Exists(pdPath))
                folderBrDlg.SelectedPath = pdPath;

            if (folderBrDlg.ShowDialog(this) == DialogResult.OK)
                txtPath.Text = folderBrDlg.SelectedPath;
        }
    }
}
