/*
 * Loads claim-form and export options from two settings stores into checkboxes, keeps a few
 * related boxes consistent as the user clicks them, and writes every value back on Save. The
 * constructor builds the controls before reading the settings, so the CheckedChanged handlers
 * wired during layout already run while stored values are applied. Most keys live in the store
 * held by reg, while the loop 2000C patient ID option lives in the EDI_Exchange store. Save may
 * ask for confirmation and then closes the dialog, and Cancel closes it without writing anything.
 */
using HIPAABase;
using HIPAABase.Messages;
using HIPAAClaimMaster.Classes;
using System;
using System.Windows.Forms;

namespace HIPAAClaimMaster
{
    public class FrmOtherOptions : Form
    {
        /// <summary>
        /// Settings store for every option except AllowPatientIDAndQualifier, read when the dialog
        /// is built and written on Save.
        /// </summary>
        RegistryWrapper reg;
        /// <summary>
        /// Separate store that holds only the AllowPatientIDAndQualifier value for this dialog.
        /// </summary>
        EDI_Exchange.Classes.Registry _regeEdi_Exchange;

        /// <summary>
        /// InitializeComponent here does not assign this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkMediCalNDC;
        private System.Windows.Forms.CheckBox chkCalculatedValues;
        private System.Windows.Forms.CheckBox chkSuppressPOA;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnHelp;
        /// <summary>
        /// This box has no CheckedChanged handler of its own. Its Enabled and Checked state are
        /// changed from the chkAdjust24D handler.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrintNTE;
        private System.Windows.Forms.CheckBox chkNotDisplayPayToProv;
        private System.Windows.Forms.CheckBox chkCopyBillProvToFacility;
        private System.Windows.Forms.CheckBox chkPrintProcDesc;
        private System.Windows.Forms.CheckBox chkOnlyDifferentProviders;
        private System.Windows.Forms.CheckBox chkUB04ShowProcCodeDesc;
        private System.Windows.Forms.CheckBox chkUseFacsimileMode;
        private System.Windows.Forms.CheckBox chkSuppressProcIcd;
        private System.Windows.Forms.CheckBox chkLocationInBox32;
        private System.Windows.Forms.CheckBox chkAllowIDAndQualifierInPatient2000C;
        private System.Windows.Forms.CheckBox chkShowRevenueCodeDesc;
        private System.Windows.Forms.CheckBox chkUseYYYY;
        private System.Windows.Forms.CheckBox chkRemoveCompanyHeader;
        private System.Windows.Forms.CheckBox chkUBfld38;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkUB55;
        private System.Windows.Forms.CheckBox chkTaxonomyIn24J;
        private System.Windows.Forms.CheckBox chkDontPutSpeciality;
        private System.Windows.Forms.CheckBox chkUB57;
        private System.Windows.Forms.CheckBox chkAdjust24D;
        private System.Windows.Forms.CheckBox chkDoNotShowClaimFrequencyType;

        /// <summary>
        /// Both steps run before the form is shown, so the control values are loaded from the
        /// stores once per dialog instance.
        /// </summary>
        public FrmOtherOptions()
        {
            // Must run first, because the loading step sets Checked on controls created here and
            // relies on the handlers attached here.
            InitializeComponent();
            // Assigning false to an unchecked box raises no CheckedChanged. So when MediCalNDC is
            // stored false or is missing, the NDC handler never runs during load, and the
            // revenue-code box starts enabled and ticked if its own key is true.
            InternalInitializeComponent();
        }
        /// <summary>
        /// Keys read through the indexer are applied only when non-null, so a missing value leaves
        /// the box at its unchecked default. Load order matters: CopyBillProvToFacilityCMS is read
        /// before ShowLoctionInBox32CMS, so if both are stored true, checking the box-32 option
        /// fires its handler, which clears the copy option. MediCalNDC is read before
        /// ShowRevenueCodeDesc, so its handler cannot clear the value read afterwards.
        /// </summary>
        private void InternalInitializeComponent()
        {
            reg = RegistryWrapper.GetRegistryWrapper();
            _regeEdi_Exchange = EDI_Exchange.Classes.Registry.GetRegistryWrapper();

            if (reg["MediCalNDC"] != null)
            {
                this.chkMediCalNDC.Checked = System.Convert.ToBoolean(reg["MediCalNDC"]);
            }
            if (reg["NoCalculatedValues"] != null)
            {
                this.chkCalculatedValues.Checked = System.Convert.ToBoolean(reg["NoCalculatedValues"]);
            }
            if (reg.Exists("chkDontPutSpeciality") && reg["chkDontPutSpeciality"] != null)
            {
                this.chkDontPutSpeciality.Checked = System.Convert.ToBoolean(reg["chkDontPutSpeciality"]);
            }
            chkSuppressPOA.Checked = reg.BooleanValue("SuppressPOA");
            chkSuppressProcIcd.Checked = reg.BooleanValue("SuppressProcICD");
            if (reg["PrintNTEinCMS"] != null)
            {
                this.chkPrintNTE.Checked = Convert.ToBoolean(reg["PrintNTEinCMS"]);
            }
            this.chkPrintProcDesc.Checked = reg.BooleanValue("PrintProcDescCMS");
            this.chkNotDisplayPayToProv.Checked = reg.BooleanValue("NoPayToProviderInBox33CMS");
            this.chkCopyBillProvToFacility.Checked = reg.BooleanValue("CopyBillProvToFacilityCMS");
            this.chkLocationInBox32.Checked = reg.BooleanValue("ShowLoctionInBox32CMS");
            this.chkOnlyDifferentProviders.Checked = reg.BooleanValue("OnlyDifferentLineProviders");
            this.chkUB04ShowProcCodeDesc.Checked = reg.BooleanValue("UB04ShowProcedureCodeDesc");
            this.chkUseFacsimileMode.Checked = reg.BooleanValue("FacsimileMode");
            this.chkAllowIDAndQualifierInPatient2000C.Checked = this._regeEdi_Exchange.BooleanValue("AllowPatientIDAndQualifier");
            this.chkShowRevenueCodeDesc.Checked = reg.BooleanValue("ShowRevenueCodeDesc");
            this.chkUseYYYY.Checked = reg.BooleanValue("UseYYYY");
            this.chkRemoveCompanyHeader.Checked = reg.BooleanValue("RemoveHeader");
            this.chkUBfld38.Checked = reg.BooleanValue("DestinationPayerinFld38");
            this.chkUB55.Checked = reg.BooleanValue("LeaveBox55Blank");
            this.chkUB57.Checked = reg.BooleanValue("LeaveBox57Blank");
            this.chkTaxonomyIn24J.Checked = reg.BooleanValue("TaxonomyIn24J");
            this.chkDoNotShowClaimFrequencyType.Checked = reg.BooleanValue("DoNotShowClaimFrequencyType");
            this.chkAdjust24D.Checked = reg.BooleanValue("Adjust24D");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The prompt appears only when both options are newly combined. For example, if
            // PrintNTEinCMS is stored true, PrintProcDescCMS is stored false and the user ticks
            // both, the prompt is shown. If both were already stored true, saving goes ahead
            // silently.
            if (chkPrintProcDesc.Checked && chkPrintNTE.Checked)
            {
                // This reads the stored values, not the boxes, so the test compares the current
                // ticks with what the store holds at the moment Save is clicked.
                if (!reg.BooleanValue("PrintNTEinCMS") || !reg.BooleanValue("PrintProcDescCMS"))
                {
                    if (HIPAAMessageBox.ShowConfirmation(
                     "Line remarks will override procedure description in CMS-1500." + Environment.NewLine + "Do you want to proceed?",
                     "Question", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        // Declining leaves the dialog open and writes no key, because every write
                        // comes after this point.
                        return;
                    }
                }
            }
            // Every key is written whether or not the user changed it, so a key that was absent at
            // load holds false after the first Save.
            reg["TaxonomyIn24J"] = chkTaxonomyIn24J.Checked;
            reg["MediCalNDC"] = chkMediCalNDC.Checked;
            reg["NoCalculatedValues"] = this.chkCalculatedValues.Checked;
            // The key name equals the control name and must match the key used by the Exists check
            // in the load step.
            reg["chkDontPutSpeciality"] = this.chkDontPutSpeciality.Checked;
            reg["SuppressPOA"] = chkSuppressPOA.Checked;
            reg["SuppressProcICD"] = chkSuppressProcIcd.Checked;
            reg["PrintNTEinCMS"] = chkPrintNTE.Checked;
            reg["PrintProcDescCMS"] = chkPrintProcDesc.Checked;
            reg["NoPayToProviderInBox33CMS"] = chkNotDisplayPayToProv.Checked;
            reg["CopyBillProvToFacilityCMS"] = chkCopyBillProvToFacility.Checked;
            // This key must match the load key letter for letter. Changing only one of the two
            // spellings would save to one key and load from another.
            reg["ShowLoctionInBox32CMS"] = chkLocationInBox32.Checked;
            reg["OnlyDifferentLineProviders"] = chkOnlyDifferentProviders.Checked;
            reg["UB04ShowProcedureCodeDesc"] = chkUB04ShowProcCodeDesc.Checked;
            reg["FacsimileMode"] = chkUseFacsimileMode.Checked;
            // This value goes to the EDI_Exchange store rather than reg, matching the store it was
            // loaded from.
            this._regeEdi_Exchange["AllowPatientIDAndQualifier"] = this.chkAllowIDAndQualifierInPatient2000C.Checked;
            // If chkMediCalNDC was unticked during the session, its handler has already cleared
            // this box, so false is stored here.
            reg["ShowRevenueCodeDesc"] = this.chkShowRevenueCodeDesc.Checked;
            reg["UseYYYY"] = this.chkUseYYYY.Checked;
            reg["RemoveHeader"] = chkRemoveCompanyHeader.Checked;
            reg["DestinationPayerinFld38"] = chkUBfld38.Checked;
            reg["LeaveBox55Blank"] = chkUB55.Checked;
            reg["LeaveBox57Blank"] = chkUB57.Checked;
            reg["DoNotShowClaimFrequencyType"]=chkDoNotShowClaimFrequencyType.Checked;
            reg["Adjust24D"] = chkAdjust24D.Checked;
            // Closing comes after the last write, so the form stays open until every value has
            // been assigned.
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Ticks changed by the user or by the handlers live only on the controls and are
            // dropped here. The next dialog reloads them from the stores.
            this.Close();
        }
        private void ShowHelp()
        {
            // Both the Help button and the form's HelpRequested event open the same topic through
            // this method.
            HelpBase.ShowHelp(this, "specificoptions.htm");
        }
        private void BtnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
        /// <summary>
        /// WinForms raises HelpRequested when the user presses F1, so keyboard help reaches the
        /// same topic as the Help button.
        /// </summary>
        private void FrmOtherOptions_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
        /// <summary>
        /// This handler is empty, so ticking a box wired to it causes no side effect. The clash
        /// between procedure description and line remarks is checked only in BtnSave_Click.
        /// </summary>
        private void ChkPrintProcDesc_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Together with the copy-provider handler, this keeps box 32 from holding both the
        /// locations and the copied billing provider.
        /// </summary>
        private void ChkLocationInBox32_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLocationInBox32.Checked && chkCopyBillProvToFacility.Checked)
            {
                // Clearing the other box fires its handler, but its condition is then false, so
                // the two handlers do not loop.
                chkCopyBillProvToFacility.Checked = false;
            }
        }

        private void ChkCopyBillProvToFacility_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the box-32 handler, so whichever of the two boxes is ticked last stays
            // ticked. For example, with locations ticked, ticking the copy option clears
            // locations. The locations handler then finds its condition false and stops.
            if (chkLocationInBox32.Checked && chkCopyBillProvToFacility.Checked)
            {
                chkLocationInBox32.Checked = false;
            }
        }

        /// <summary>
        /// The revenue-code description option depends on this one. Turning this off disables that
        /// box and unticks it, so its saved value becomes false.
        /// </summary>
        private void chkMediCalNDC_CheckedChanged(object sender, EventArgs e)
        {
            // During load this runs only when MediCalNDC is stored true, since that is the only
            // case where Checked moves away from its unchecked default. After that, it runs on
            // user clicks.
            if (chkMediCalNDC.Checked)
            {
                this.chkShowRevenueCodeDesc.Enabled = true;
            }
            else
            {
                this.chkShowRevenueCodeDesc.Enabled = false;
                // The revenue-code box has no handler, so clearing it triggers nothing further.
                this.chkShowRevenueCodeDesc.Checked = false;
            }
        }

        /// <summary>
        /// Wired to chkAdjust24D. When both it and the line-remarks option are checked, line
        /// remarks are unticked and locked. Any other state unlocks line remarks.
        /// </summary>
        private void checkBox15_CheckedChanged(object sender, EventArgs e)
        {
            // Adjust24D is loaded after PrintNTEinCMS. If both are stored true, this branch runs
            // during load, line remarks come up unticked and locked, and a later Save stores
            // PrintNTEinCMS as false.
            if (chkPrintNTE.Checked && chkAdjust24D.Checked)
            {
                // The chained assignment sets Enabled to false first and then assigns the same
                // false to Checked.
                this.chkPrintNTE.Checked = chkPrintNTE.Enabled = false;
            }
            else
                chkPrintNTE.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // This runs only on an explicit dispose, and only when a designer container
                // exists.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches the event handlers. Layout is suspended
        /// until all properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkMediCalNDC = new System.Windows.Forms.CheckBox();
            this.chkCalculatedValues = new System.Windows.Forms.CheckBox();
            this.chkSuppressPOA = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkPrintNTE = new System.Windows.Forms.CheckBox();
            this.chkNotDisplayPayToProv = new System.Windows.Forms.CheckBox();
            this.chkCopyBillProvToFacility = new System.Windows.Forms.CheckBox();
            this.chkPrintProcDesc = new System.Windows.Forms.CheckBox();
            this.chkOnlyDifferentProviders = new System.Windows.Forms.CheckBox();
            this.chkUB04ShowProcCodeDesc = new System.Windows.Forms.CheckBox();
            this.chkUseFacsimileMode = new System.Windows.Forms.CheckBox();
            this.chkSuppressProcIcd = new System.Windows.Forms.CheckBox();
            this.chkLocationInBox32 = new System.Windows.Forms.CheckBox();
            this.chkAllowIDAndQualifierInPatient2000C = new System.Windows.Forms.CheckBox();
            this.chkShowRevenueCodeDesc = new System.Windows.Forms.CheckBox();
            this.chkUseYYYY = new System.Windows.Forms.CheckBox();
            this.chkRemoveCompanyHeader = new System.Windows.Forms.CheckBox();
            this.chkUBfld38 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkAdjust24D = new System.Windows.Forms.CheckBox();
            this.chkUB57 = new System.Windows.Forms.CheckBox();
            this.chkDontPutSpeciality = new System.Windows.Forms.CheckBox();
            this.chkTaxonomyIn24J = new System.Windows.Forms.CheckBox();
            this.chkUB55 = new System.Windows.Forms.CheckBox();
            this.chkDoNotShowClaimFrequencyType = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkMediCalNDC
            // 
            this.chkMediCalNDC.AutoSize = true;
            this.chkMediCalNDC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkMediCalNDC.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkMediCalNDC.Location = new System.Drawing.Point(19, 74);
            this.chkMediCalNDC.Name = "chkMediCalNDC";
            this.chkMediCalNDC.Size = new System.Drawing.Size(494, 36);
            this.chkMediCalNDC.TabIndex = 0;
            this.chkMediCalNDC.Text = "Display Drug Information in accordance with MediCal NDC reporting requirements\r\n(CMS-1500: in box 24A, UB-04: in box 43)";
            this.chkMediCalNDC.UseVisualStyleBackColor = true;
            this.chkMediCalNDC.CheckedChanged += new System.EventHandler(this.chkMediCalNDC_CheckedChanged);
            // 
            // chkCalculatedValues
            // 
            this.chkCalculatedValues.AutoSize = true;
            this.chkCalculatedValues.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCalculatedValues.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkCalculatedValues.Location = new System.Drawing.Point(19, 26);
            this.chkCalculatedValues.Name = "chkCalculatedValues";
            this.chkCalculatedValues.Size = new System.Drawing.Size(287, 20);
            this.chkCalculatedValues.TabIndex = 1;
            this.chkCalculatedValues.Text = "Do not use calculated Values in Claim Forms";
            this.chkCalculatedValues.UseVisualStyleBackColor = true;
            // 
            // chkSuppressPOA
            // 
            this.chkSuppressPOA.AutoSize = true;
            this.chkSuppressPOA.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSuppressPOA.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkSuppressPOA.Location = new System.Drawing.Point(19, 54);
            this.chkSuppressPOA.Name = "chkSuppressPOA";
            this.chkSuppressPOA.Size = new System.Drawing.Size(511, 20);
            this.chkSuppressPOA.TabIndex = 2;
            this.chkSuppressPOA.Text = "Do not export POA and ICD version info with Diagnosis Codes, separated by a colon";
            this.chkSuppressPOA.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(551, 670);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(127, 36);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSave.Location = new System.Drawing.Point(8, 670);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 36);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnHelp.Location = new System.Drawing.Point(281, 670);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(127, 36);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // chkPrintNTE
            // 
            this.chkPrintNTE.AutoSize = true;
            this.chkPrintNTE.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkPrintNTE.Location = new System.Drawing.Point(19, 162);
            this.chkPrintNTE.Name = "chkPrintNTE";
            this.chkPrintNTE.Size = new System.Drawing.Size(453, 20);
            this.chkPrintNTE.TabIndex = 3;
            this.chkPrintNTE.Text = "CMS-1500: Display line remarks (NTE*ADD) in 24D (overrides description)";
            this.chkPrintNTE.UseVisualStyleBackColor = true;
            // 
            // chkNotDisplayPayToProv
            // 
            this.chkNotDisplayPayToProv.AutoSize = true;
            this.chkNotDisplayPayToProv.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkNotDisplayPayToProv.Location = new System.Drawing.Point(19, 186);
            this.chkNotDisplayPayToProv.Name = "chkNotDisplayPayToProv";
            this.chkNotDisplayPayToProv.Size = new System.Drawing.Size(398, 20);
            this.chkNotDisplayPayToProv.TabIndex = 7;
            this.chkNotDisplayPayToProv.Text = "CMS-1500: Do not display Pay-To Provider information in Box 33";
            this.chkNotDisplayPayToProv.UseVisualStyleBackColor = true;
            // 
            // chkCopyBillProvToFacility
            // 
            this.chkCopyBillProvToFacility.AutoSize = true;
            this.chkCopyBillProvToFacility.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkCopyBillProvToFacility.Location = new System.Drawing.Point(19, 210);
            this.chkCopyBillProvToFacility.Name = "chkCopyBillProvToFacility";
            this.chkCopyBillProvToFacility.Size = new System.Drawing.Size(442, 20);
            this.chkCopyBillProvToFacility.TabIndex = 8;
            this.chkCopyBillProvToFacility.Text = "CMS-1500: Copy Billing Provider to Facility if not specified; box 33 to 32";
            this.chkCopyBillProvToFacility.UseVisualStyleBackColor = true;
            this.chkCopyBillProvToFacility.CheckedChanged += new System.EventHandler(this.ChkCopyBillProvToFacility_CheckedChanged);
            // 
            // chkPrintProcDesc
            // 
            this.chkPrintProcDesc.AutoSize = true;
            this.chkPrintProcDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkPrintProcDesc.Location = new System.Drawing.Point(19, 138);
            this.chkPrintProcDesc.Name = "chkPrintProcDesc";
            this.chkPrintProcDesc.Size = new System.Drawing.Size(307, 20);
            this.chkPrintProcDesc.TabIndex = 9;
            this.chkPrintProcDesc.Text = "CMS-1500: Display procedure description in 24D";
            this.chkPrintProcDesc.UseVisualStyleBackColor = true;
            this.chkPrintProcDesc.CheckedChanged += new System.EventHandler(this.ChkPrintProcDesc_CheckedChanged);
            // 
            // chkOnlyDifferentProviders
            // 
            this.chkOnlyDifferentProviders.AutoSize = true;
            this.chkOnlyDifferentProviders.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkOnlyDifferentProviders.Location = new System.Drawing.Point(19, 258);
            this.chkOnlyDifferentProviders.Name = "chkOnlyDifferentProviders";
            this.chkOnlyDifferentProviders.Size = new System.Drawing.Size(405, 20);
            this.chkOnlyDifferentProviders.TabIndex = 10;
            this.chkOnlyDifferentProviders.Text = "CMS-1500: Populate line providers only if different from claim level";
            this.chkOnlyDifferentProviders.UseVisualStyleBackColor = true;
            // 
            // chkUB04ShowProcCodeDesc
            // 
            this.chkUB04ShowProcCodeDesc.AutoSize = true;
            this.chkUB04ShowProcCodeDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkUB04ShowProcCodeDesc.Location = new System.Drawing.Point(19, 408);
            this.chkUB04ShowProcCodeDesc.Name = "chkUB04ShowProcCodeDesc";
            this.chkUB04ShowProcCodeDesc.Size = new System.Drawing.Size(420, 20);
            this.chkUB04ShowProcCodeDesc.TabIndex = 11;
            this.chkUB04ShowProcCodeDesc.Text = "UB 04: Show description of procedure code (revenue code is default)";
            this.chkUB04ShowProcCodeDesc.UseVisualStyleBackColor = true;
            // 
            // chkUseFacsimileMode
            // 
            this.chkUseFacsimileMode.AutoSize = true;
            this.chkUseFacsimileMode.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkUseFacsimileMode.Location = new System.Drawing.Point(19, 50);
            this.chkUseFacsimileMode.Name = "chkUseFacsimileMode";
            this.chkUseFacsimileMode.Size = new System.Drawing.Size(289, 20);
            this.chkUseFacsimileMode.TabIndex = 12;
            this.chkUseFacsimileMode.Text = "Use Facsimile Mode in UB 04 and CMS-1500";
            this.chkUseFacsimileMode.UseVisualStyleBackColor = true;
            // 
            // chkSuppressProcIcd
            // 
            this.chkSuppressProcIcd.AutoSize = true;
            this.chkSuppressProcIcd.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSuppressProcIcd.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkSuppressProcIcd.Location = new System.Drawing.Point(19, 83);
            this.chkSuppressProcIcd.Name = "chkSuppressProcIcd";
            this.chkSuppressProcIcd.Size = new System.Drawing.Size(457, 20);
            this.chkSuppressProcIcd.TabIndex = 13;
            this.chkSuppressProcIcd.Text = "Do not export ICD version info with Procedure Codes, separated by a colon";
            this.chkSuppressProcIcd.UseVisualStyleBackColor = true;
            // 
            // chkLocationInBox32
            // 
            this.chkLocationInBox32.AutoSize = true;
            this.chkLocationInBox32.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkLocationInBox32.Location = new System.Drawing.Point(19, 234);
            this.chkLocationInBox32.Name = "chkLocationInBox32";
            this.chkLocationInBox32.Size = new System.Drawing.Size(365, 20);
            this.chkLocationInBox32.TabIndex = 14;
            this.chkLocationInBox32.Text = "CMS-1500: Show Pick-up and Drop-off Locations in box 32";
            this.chkLocationInBox32.UseVisualStyleBackColor = true;
            this.chkLocationInBox32.CheckedChanged += new System.EventHandler(this.ChkLocationInBox32_CheckedChanged);
            // 
            // chkAllowIDAndQualifierInPatient2000C
            // 
            this.chkAllowIDAndQualifierInPatient2000C.AutoSize = true;
            this.chkAllowIDAndQualifierInPatient2000C.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkAllowIDAndQualifierInPatient2000C.Location = new System.Drawing.Point(19, 25);
            this.chkAllowIDAndQualifierInPatient2000C.Name = "chkAllowIDAndQualifierInPatient2000C";
            this.chkAllowIDAndQualifierInPatient2000C.Size = new System.Drawing.Size(285, 20);
            this.chkAllowIDAndQualifierInPatient2000C.TabIndex = 15;
            this.chkAllowIDAndQualifierInPatient2000C.Text = "Allow ID and Qualifier in loop 2000C (Patient)";
            this.chkAllowIDAndQualifierInPatient2000C.UseVisualStyleBackColor = true;
            // 
            // chkShowRevenueCodeDesc
            // 
            this.chkShowRevenueCodeDesc.AutoSize = true;
            this.chkShowRevenueCodeDesc.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkShowRevenueCodeDesc.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkShowRevenueCodeDesc.Location = new System.Drawing.Point(19, 432);
            this.chkShowRevenueCodeDesc.Name = "chkShowRevenueCodeDesc";
            this.chkShowRevenueCodeDesc.Size = new System.Drawing.Size(442, 20);
            this.chkShowRevenueCodeDesc.TabIndex = 17;
            this.chkShowRevenueCodeDesc.Text = "UB 04: Show Revenue code description when procedure code not exists";
            this.chkShowRevenueCodeDesc.UseVisualStyleBackColor = true;
            // 
            // chkUseYYYY
            // 
            this.chkUseYYYY.AutoSize = true;
            this.chkUseYYYY.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkUseYYYY.Location = new System.Drawing.Point(19, 282);
            this.chkUseYYYY.Name = "chkUseYYYY";
            this.chkUseYYYY.Size = new System.Drawing.Size(294, 20);
            this.chkUseYYYY.TabIndex = 18;
            this.chkUseYYYY.Text = "CMS-1500: Use YYYY for dates instead of YY";
            this.chkUseYYYY.UseVisualStyleBackColor = true;
            // 
            // chkRemoveCompanyHeader
            // 
            this.chkRemoveCompanyHeader.AutoSize = true;
            this.chkRemoveCompanyHeader.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkRemoveCompanyHeader.Location = new System.Drawing.Point(19, 306);
            this.chkRemoveCompanyHeader.Name = "chkRemoveCompanyHeader";
            this.chkRemoveCompanyHeader.Size = new System.Drawing.Size(243, 20);
            this.chkRemoveCompanyHeader.TabIndex = 19;
            this.chkRemoveCompanyHeader.Text = "CMS-1500: Remove Company header";
            this.chkRemoveCompanyHeader.UseVisualStyleBackColor = true;
            // 
            // chkUBfld38
            // 
            this.chkUBfld38.AutoSize = true;
            this.chkUBfld38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUBfld38.Location = new System.Drawing.Point(19, 456);
            this.chkUBfld38.Margin = new System.Windows.Forms.Padding(2);
            this.chkUBfld38.Name = "chkUBfld38";
            this.chkUBfld38.Size = new System.Drawing.Size(473, 20);
            this.chkUBfld38.TabIndex = 20;
            this.chkUBfld38.Text = "UB 04: Display Destination Payer in Fld 38 instead of Resp. Party/Sybscriber";
            this.chkUBfld38.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAllowIDAndQualifierInPatient2000C);
            this.groupBox1.Controls.Add(this.checkBox14);
            this.groupBox1.Controls.Add(this.chkSuppressPOA);
            this.groupBox1.Controls.Add(this.checkBox13);
            this.groupBox1.Controls.Add(this.chkSuppressProcIcd);
            this.groupBox1.Controls.Add(this.checkBox12);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.checkBox11);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox10);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.checkBox9);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.checkBox8);
            this.groupBox1.Controls.Add(this.checkBox5);
            this.groupBox1.Controls.Add(this.checkBox7);
            this.groupBox1.Controls.Add(this.checkBox6);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(669, 120);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Behavior";
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox14.Location = new System.Drawing.Point(0, 374);
            this.checkBox14.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(509, 21);
            this.checkBox14.TabIndex = 20;
            this.checkBox14.Text = "UB 04: Display Destination Payer in Fld 38 instead of Resp. Party/Sybscriber";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox13.Location = new System.Drawing.Point(-1, 299);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(243, 20);
            this.checkBox13.TabIndex = 19;
            this.checkBox13.Text = "CMS-1500: Remove Comapny header";
            this.checkBox13.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox12.Location = new System.Drawing.Point(0, 273);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(294, 20);
            this.checkBox12.TabIndex = 18;
            this.checkBox12.Text = "CMS-1500: Use YYYY for dates instead of YY";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox1.Location = new System.Drawing.Point(446, 273);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(494, 36);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Display Drug Information in accordance with MediCal NDC reporting requirements\r\n(CMS-1500: in box 24A, UB-04: in box 43)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.chkMediCalNDC_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox11.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox11.Location = new System.Drawing.Point(28, 352);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(398, 20);
            this.checkBox11.TabIndex = 17;
            this.checkBox11.Text = "Show Revenue code description when procedure code not exists";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox2.Location = new System.Drawing.Point(338, 424);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(287, 20);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Do not use calculated Values in Claim Forms";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox10.Location = new System.Drawing.Point(0, 223);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(365, 20);
            this.checkBox10.TabIndex = 14;
            this.checkBox10.Text = "CMS-1500: Show Pick-up and Drop-off Locations in box 32";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.ChkLocationInBox32_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox3.Location = new System.Drawing.Point(0, 150);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(453, 20);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "CMS-1500: Display line remarks (NTE*ADD) in 24D (overrides description)";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox9.Location = new System.Drawing.Point(0, 408);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(289, 20);
            this.checkBox9.TabIndex = 12;
            this.checkBox9.Text = "Use Facsimile Mode in UB 04 and CMS-1500";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox4.Location = new System.Drawing.Point(0, 175);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(398, 20);
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Text = "CMS-1500: Do not display Pay-To Provider information in Box 33";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox8.Location = new System.Drawing.Point(0, 326);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(416, 20);
            this.checkBox8.TabIndex = 11;
            this.checkBox8.Text = "UB04: Show description of procedure code (revenue code is default)";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox5.Location = new System.Drawing.Point(0, 200);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(442, 20);
            this.checkBox5.TabIndex = 8;
            this.checkBox5.Text = "CMS-1500: Copy Billing Provider to Facility if not specified; box 33 to 32";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.ChkCopyBillProvToFacility_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox7.Location = new System.Drawing.Point(0, 247);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(405, 20);
            this.checkBox7.TabIndex = 10;
            this.checkBox7.Text = "CMS-1500: Populate line providers only if different from claim level";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Font = new System.Drawing.Font("Arial", 9.75F);
            this.checkBox6.Location = new System.Drawing.Point(0, 125);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(307, 20);
            this.checkBox6.TabIndex = 9;
            this.checkBox6.Text = "CMS-1500: Display procedure description in 24D";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.ChkPrintProcDesc_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkAdjust24D);
            this.groupBox2.Controls.Add(this.chkUB57);
            this.groupBox2.Controls.Add(this.chkDontPutSpeciality);
            this.groupBox2.Controls.Add(this.chkTaxonomyIn24J);
            this.groupBox2.Controls.Add(this.chkUB55);
            this.groupBox2.Controls.Add(this.chkDoNotShowClaimFrequencyType);
            this.groupBox2.Controls.Add(this.chkPrintProcDesc);
            this.groupBox2.Controls.Add(this.chkMediCalNDC);
            this.groupBox2.Controls.Add(this.chkUBfld38);
            this.groupBox2.Controls.Add(this.chkCalculatedValues);
            this.groupBox2.Controls.Add(this.chkRemoveCompanyHeader);
            this.groupBox2.Controls.Add(this.chkPrintNTE);
            this.groupBox2.Controls.Add(this.chkUseYYYY);
            this.groupBox2.Controls.Add(this.chkNotDisplayPayToProv);
            this.groupBox2.Controls.Add(this.chkShowRevenueCodeDesc);
            this.groupBox2.Controls.Add(this.chkCopyBillProvToFacility);
            this.groupBox2.Controls.Add(this.chkLocationInBox32);
            this.groupBox2.Controls.Add(this.chkOnlyDifferentProviders);
            this.groupBox2.Controls.Add(this.chkUseFacsimileMode);
            this.groupBox2.Controls.Add(this.chkUB04ShowProcCodeDesc);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.125F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(9, 129);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(670, 528);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Form Behavior";
            // 
            // chkAdjust24D
            // 
            this.chkAdjust24D.AutoSize = true;
            this.chkAdjust24D.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkAdjust24D.Location = new System.Drawing.Point(19, 382);
            this.chkAdjust24D.Name = "chkAdjust24D";
            this.chkAdjust24D.Size = new System.Drawing.Size(511, 20);
            this.chkAdjust24D.TabIndex = 25;
            this.chkAdjust24D.Text = "CMS-1500: Adjust for SV1 Description and Quantity in box 24D when not using NTE";
            this.chkAdjust24D.UseVisualStyleBackColor = true;
            this.chkAdjust24D.CheckedChanged += new System.EventHandler(this.checkBox15_CheckedChanged);
            // 
            // chkUB57
            // 
            this.chkUB57.AutoSize = true;
            this.chkUB57.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUB57.Location = new System.Drawing.Point(19, 504);
            this.chkUB57.Margin = new System.Windows.Forms.Padding(2);
            this.chkUB57.Name = "chkUB57";
            this.chkUB57.Size = new System.Drawing.Size(496, 20);
            this.chkUB57.TabIndex = 24;
            this.chkUB57.Text = "UB 04 and CMS 1500: Suppress EI Federal Tax ID from appearing in box 57 / 24J";
            this.chkUB57.UseVisualStyleBackColor = true;
            // 
            // chkDontPutSpeciality
            // 
            this.chkDontPutSpeciality.AutoSize = true;
            this.chkDontPutSpeciality.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkDontPutSpeciality.Location = new System.Drawing.Point(19, 356);
            this.chkDontPutSpeciality.Name = "chkDontPutSpeciality";
            this.chkDontPutSpeciality.Size = new System.Drawing.Size(274, 20);
            this.chkDontPutSpeciality.TabIndex = 23;
            this.chkDontPutSpeciality.Text = "CMS-1500: Exclude Specialty from Box 31";
            this.chkDontPutSpeciality.UseVisualStyleBackColor = true;
            // 
            // chkTaxonomyIn24J
            // 
            this.chkTaxonomyIn24J.AutoSize = true;
            this.chkTaxonomyIn24J.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkTaxonomyIn24J.Location = new System.Drawing.Point(19, 330);
            this.chkTaxonomyIn24J.Name = "chkTaxonomyIn24J";
            this.chkTaxonomyIn24J.Size = new System.Drawing.Size(271, 20);
            this.chkTaxonomyIn24J.TabIndex = 22;
            this.chkTaxonomyIn24J.Text = "CMS-1500: Include Taxonomy Code in 24J";
            this.chkTaxonomyIn24J.UseVisualStyleBackColor = true;
            // 
            // chkUB55
            // 
            this.chkUB55.AutoSize = true;
            this.chkUB55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUB55.Location = new System.Drawing.Point(19, 480);
            this.chkUB55.Margin = new System.Windows.Forms.Padding(2);
            this.chkUB55.Name = "chkUB55";
            this.chkUB55.Size = new System.Drawing.Size(307, 20);
            this.chkUB55.TabIndex = 21;
            this.chkUB55.Text = "UB 04: Leave Box 55 \"Est. Amount DUE\" Empty";
            this.chkUB55.UseVisualStyleBackColor = true;
            // 
            // chkDoNotShowClaimFrequencyType
            // 
            this.chkDoNotShowClaimFrequencyType.AutoSize = true;
            this.chkDoNotShowClaimFrequencyType.Font = new System.Drawing.Font("Arial", 9.75F);
            this.chkDoNotShowClaimFrequencyType.Location = new System.Drawing.Point(19, 112);
            this.chkDoNotShowClaimFrequencyType.Name = "chkDoNotShowClaimFrequencyType";
            this.chkDoNotShowClaimFrequencyType.Size = new System.Drawing.Size(315, 20);
            this.chkDoNotShowClaimFrequencyType.TabIndex = 9;
            this.chkDoNotShowClaimFrequencyType.Text = "CMS-1500: Do not display Claim Frequency Type ";
            this.chkDoNotShowClaimFrequencyType.UseVisualStyleBackColor = true;
            this.chkDoNotShowClaimFrequencyType.CheckedChanged += new System.EventHandler(this.ChkPrintProcDesc_CheckedChanged);
            // 
            // FrmOtherOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 718);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOtherOptions";
            this.ShowIcon = false;
            this.Text = "Specific Options";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmOtherOptions_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
