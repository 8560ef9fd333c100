/*
 * Lays out the condition-code list and the ambulance, chiropractic and home-health tabs inside the
 * specialty tab control, wiring their buttons and lists to handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using HIPAAUtilities;

namespace HIPAAClaimEntry {
    internal partial class CntrlProfessionalClaim: System.Windows.Forms.UserControl,
                                    HIPAAClaimEntry.Classes.IClaimControl,
                                    HIPAAClaimEntry.Classes.IMovableControl {

        /// <summary>
        /// Every control field must be constructed before this runs, since it only assigns
        /// properties and would throw on a null field.
        /// </summary>
        private void InitializeComponentPart3() {
            //
            // lblProcedureDesc
            //
            this.lblProcedureDesc.Font                          = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lblProcedureDesc.ForeColor                     = System.Drawing.SystemColors.ControlText;
            this.lblProcedureDesc.Location                      = new System.Drawing.Point(7, 48);
            this.lblProcedureDesc.Name                          = "lblProcedureDesc";
            this.lblProcedureDesc.RightToLeft                   = System.Windows.Forms.RightToLeft.No;
            this.lblProcedureDesc.Size                          = new System.Drawing.Size(142, 16);
            this.lblProcedureDesc.TabIndex                      = 3;
            this.lblProcedureDesc.Text                          = "Procedure Description";
            this.lblProcedureDesc.TextAlign                     = System.Drawing.ContentAlignment.TopRight;
            //
            // lblProcedureCode
            //
            this.lblProcedureCode.AutoSize                      = true;
            this.lblProcedureCode.BackColor                     = System.Drawing.SystemColors.Control;
            this.lblProcedureCode.Cursor                        = System.Windows.Forms.Cursors.Default;
            this.lblProcedureCode.Font                          = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblProcedureCode.ForeColor                     = System.Drawing.SystemColors.ControlText;
            this.lblProcedureCode.Location                      = new System.Drawing.Point(10, 24);
            this.lblProcedureCode.Name                          = "lblProcedureCode";
            this.lblProcedureCode.RightToLeft                   = System.Windows.Forms.RightToLeft.No;
            this.lblProcedureCode.Size                          = new System.Drawing.Size(280, 16);
            this.lblProcedureCode.TabIndex                      = 0;
            this.lblProcedureCode.Text                          = "Anesthesia Related Surgical Procedure Code";
            this.lblProcedureCode.TextAlign                     = System.Drawing.ContentAlignment.TopRight;
            //
            // grpCondition
            //
            this.grpCondition.BackColor                         = System.Drawing.SystemColors.Control;
            this.grpCondition.Controls.Add(this.cmbCondition);
            this.grpCondition.Controls.Add(this.btnConditionDelete);
            this.grpCondition.Controls.Add(this.btnConditionSave);
            this.grpCondition.Controls.Add(this.lstCondition);
            this.grpCondition.Controls.Add(this.lblConditionCode);
            this.grpCondition.Font                              = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpCondition.ForeColor                         = System.Drawing.SystemColors.ControlText;
            this.grpCondition.Location                          = new System.Drawing.Point(9, 149);
            this.grpCondition.Name                              = "grpCondition";
            this.grpCondition.RightToLeft                       = System.Windows.Forms.RightToLeft.No;
            this.grpCondition.Size                              = new System.Drawing.Size(801, 198);
            this.grpCondition.TabIndex                          = 1;
            this.grpCondition.TabStop                           = false;
            this.grpCondition.Text                              = "Condition Information";
            //
            // cmbCondition
            //
            this.cmbCondition.AutoCompleteMode                   = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCondition.AutoCompleteSource                 = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCondition.Font                              = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbCondition.FormattingEnabled                 = true;
            this.cmbCondition.Location                          = new System.Drawing.Point(13, 42);
            this.cmbCondition.Name                              = "cmbCondition";
            this.cmbCondition.Size                              = new System.Drawing.Size(337, 24);
            this.cmbCondition.TabIndex                          = 5;
            //
            // btnConditionDelete
            //
            this.btnConditionDelete.BackColor                   = System.Drawing.SystemColors.Control;
            this.btnConditionDelete.Cursor                      = System.Windows.Forms.Cursors.Default;
            this.btnConditionDelete.Font                        = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnConditionDelete.ForeColor                   = System.Drawing.SystemColors.ControlText;
            this.btnConditionDelete.Location                    = new System.Drawing.Point(288, 81);
            this.btnConditionDelete.Name                        = "btnConditionDelete";
            this.btnConditionDelete.RightToLeft                 = System.Windows.Forms.RightToLeft.No;
            this.btnConditionDelete.Size                        = new System.Drawing.Size(62, 41);
            this.btnConditionDelete.TabIndex                    = 3;
            this.btnConditionDelete.Text                        = "Delete";
            this.btnConditionDelete.TextImageRelation           = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConditionDelete.UseVisualStyleBackColor     = false;
            this.btnConditionDelete.Click                      += new System.EventHandler(this.BtnConditionDelete_Click);
            //
            // btnConditionSave
            //
            this.btnConditionSave.BackColor                     = System.Drawing.SystemColors.Control;
            this.btnConditionSave.Cursor                        = System.Windows.Forms.Cursors.Default;
            this.btnConditionSave.Font                          = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnConditionSave.ForeColor                     = System.Drawing.SystemColors.ControlText;
            this.btnConditionSave.Location                      = new System.Drawing.Point(225, 81);
            this.btnConditionSave.Name                          = "btnConditionSave";
            this.btnConditionSave.RightToLeft                   = System.Windows.Forms.RightToLeft.No;
            this.btnConditionSave.Size                          = new System.Drawing.Size(57, 41);
            this.btnConditionSave.TabIndex                      = 2;
            this.btnConditionSave.Text                          = "Save";
            this.btnConditionSave.TextImageRelation             = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConditionSave.UseVisualStyleBackColor       = false;
            this.btnConditionSave.Click                        += new System.EventHandler(this.BtnConditionSave_Click);
            //
            // lstCondition
            //
            this.lstCondition.BackColor                         = System.Drawing.SystemColors.Window;
            this.lstCondition.Columns.AddRange(new ColumnHeader[] { this.colConditionCode,  this.colConditionDesc});
            this.lstCondition.Font                               = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lstCondition.ForeColor                               = System.Drawing.SystemColors.WindowText;
            this.lstCondition.FullRowSelect                     = true;
            this.lstCondition.GridLines                         = true;
            this.lstCondition.Location                          = new System.Drawing.Point(356, 16);
            this.lstCondition.Name                              = "lstCondition";
            this.lstCondition.Size                              = new System.Drawing.Size(439, 169);
            this.lstCondition.TabIndex                          = 4;
            this.lstCondition.UseCompatibleStateImageBehavior   = false;
            this.lstCondition.View                              = System.Windows.Forms.View.Details;
            this.lstCondition.DoubleClick                      += new System.EventHandler(this.LstCondition_DoubleClick);
            //
            // colConditionCode
            //
            this.colConditionCode.Text                          = "Condition Code";
            this.colConditionCode.Width                         = 121;
            //
            // colConditionDesc
            //
            this.colConditionDesc.Text                          = "Condition Description";
            this.colConditionDesc.Width                         = 311;
            //
            // lblConditionCode
            //
            this.lblConditionCode.AutoSize                      = true;
            this.lblConditionCode.BackColor                     = System.Drawing.SystemColors.Control;
            this.lblConditionCode.Cursor                        = System.Windows.Forms.Cursors.Default;
            this.lblConditionCode.Font                          = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblConditionCode.ForeColor                     = System.Drawing.SystemColors.ControlText;
            this.lblConditionCode.Location                      = new System.Drawing.Point(10, 22);
            this.lblConditionCode.Name                          = "lblConditionCode";
            this.lblConditionCode.RightToLeft                   = System.Windows.Forms.RightToLeft.No;
            this.lblConditionCode.Size                          = new System.Drawing.Size(100, 16);
            this.lblConditionCode.TabIndex                      = 0;
            this.lblConditionCode.Text                          = "Condition Code";
            //
            // tabPageMainSpecialty
            //
            this.tabPageMainSpecialty.Controls.Add(this.tabCntlSpecialty);
            this.tabPageMainSpecialty.Location                  = new System.Drawing.Point(4, 34);
            this.tabPageMainSpecialty.Name                      = "tabPageMainSpecialty";
            this.tabPageMainSpecialty.Size                      = new System.Drawing.Size(824, 485);
            this.tabPageMainSpecialty.TabIndex                  = 3;
            this.tabPageMainSpecialty.Text                      = "Specialty Info";
            //
            // tabCntlSpecialty
            //
            this.tabCntlSpecialty.CausesValidation              = false;
            this.tabCntlSpecialty.Controls.Add(this.tabPageAmbulance);
            this.tabCntlSpecialty.Controls.Add(this.tabPageChiropractic);
            this.tabCntlSpecialty.Controls.Add(this.tabPageHomeHealth);
            this.tabCntlSpecialty.Controls.Add(this.tabPageCertifications);
            this.tabCntlSpecialty.Controls.Add(this.tabPagePWK);
            this.tabCntlSpecialty.Controls.Add(this.tabPageRepricing);
            this.tabCntlSpecialty.Controls.Add(this.tabPageNotes);
            this.tabCntlSpecialty.Dock                          = System.Windows.Forms.DockStyle.Fill;
            this.tabCntlSpecialty.Font                          = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.tabCntlSpecialty.ItemSize                      = new System.Drawing.Size(129, 24);
            this.tabCntlSpecialty.Location                      = new System.Drawing.Point(0, 0);
            this.tabCntlSpecialty.Multiline                     = true;
            this.tabCntlSpecialty.Name                          = "tabCntlSpecialty";
            this.tabCntlSpecialty.SelectedIndex                 = 0;
            this.tabCntlSpecialty.Size                          = new System.Drawing.Size(824, 485);
            this.tabCntlSpecialty.TabIndex                      = 0;
            //
            // tabPageAmbulance
            //
            this.tabPageAmbulance.Controls.Add(this.grpAmbulance);
            this.tabPageAmbulance.Location                      = new System.Drawing.Point(4, 28);
            this.tabPageAmbulance.Name                          = "tabPageAmbulance";
            this.tabPageAmbulance.Size                          = new System.Drawing.Size(816, 453);
            this.tabPageAmbulance.TabIndex                      = 0;
            this.tabPageAmbulance.Text                          = "Ambulance";
            //
            // grpAmbulance
            //
            this.grpAmbulance.BackColor                         = System.Drawing.SystemColors.Control;
            this.grpAmbulance.Controls.Add(this.btnCR1Help);
            this.grpAmbulance.Controls.Add(this.txtCR102);
            this.grpAmbulance.Controls.Add(this.cmbCR103);
            this.grpAmbulance.Controls.Add(this.cmbCR104);
            this.grpAmbulance.Controls.Add(this.txtCR106);
            this.grpAmbulance.Controls.Add(this.txtCR109);
            this.grpAmbulance.Controls.Add(this.txtCR110);
            this.grpAmbulance.Controls.Add(this.btnCR1Clear);
            this.grpAmbulance.Controls.Add(this.btnCR1Save);
            this.grpAmbulance.Controls.Add(this.lblCR106Measure);
            this.grpAmbulance.Controls.Add(this.lblCR102Measure);
            this.grpAmbulance.Controls.Add(this.lblCR102);
            this.grpAmbulance.Controls.Add(this.lblCR103);
            this.grpAmbulance.Controls.Add(this.lblCR104);
            this.grpAmbulance.Controls.Add(this.lblCR106);
            this.grpAmbulance.Controls.Add(this.lblCR109);
            this.grpAmbulance.Controls.Add(this.lblCR110);
            this.grpAmbulance.Controls.Add(this.starCR103);
            this.grpAmbulance.Controls.Add(this.starCR104);
            this.grpAmbulance.Controls.Add(this.starCR106);
            this.grpAmbulance.Font                              = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpAmbulance.ForeColor                         = System.Drawing.SystemColors.ControlText;
            this.grpAmbulance.Location                          = new System.Drawing.Point(8, 5);
            this.grpAmbulance.Name                              = "grpAmbulance";
            this.grpAmbulance.RightToLeft                       = System.Windows.Forms.RightToLeft.No;
            this.grpAmbulance.Size                              = new System.Drawing.Size(769, 417);
            this.grpAmbulance.TabIndex                          = 0;
            this.grpAmbulance.TabStop                           = false;
            this.grpAmbulance.Text                              = "Ambulance Transport";
            //
            // btnCR1Help
            //
            this.btnCR1Help.BackColor                           = System.Drawing.SystemColors.Control;
            this.btnCR1Help.Cursor                              = System.Windows.Forms.Cursors.Default;
            this.btnCR1Help.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnCR1Help.ForeColor                           = System.Drawing.SystemColors.ControlText;
            this.btnCR1Help.Location                            = new System.Drawing.Point(16, 368);
            this.btnCR1Help.Name                                = "btnCR1Help";
            this.btnCR1Help.RightToLeft                         = System.Windows.Forms.RightToLeft.No;
            this.btnCR1Help.Size                                = new System.Drawing.Size(73, 41);
            this.btnCR1Help.TabIndex                            = 17;
            this.btnCR1Help.Text                                = "Help";
            this.btnCR1Help.TextImageRelation                   = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR1Help.UseVisualStyleBackColor             = false;
            //
            // txtCR102
            //
            this.txtCR102.AcceptsReturn                         = true;
            this.txtCR102.BackColor                             = System.Drawing.Color.White;
            this.txtCR102.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR102.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtCR102.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtCR102.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtCR102.Location                              = new System.Drawing.Point(232, 88);
            this.txtCR102.MaxLength                             = 10;
            this.txtCR102.Name                                  = "txtCR102";
            this.txtCR102.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtCR102.Size                                  = new System.Drawing.Size(49, 22);
            this.txtCR102.TabIndex                              = 4;
            this.txtCR102.TextAlign                             = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCR102.KeyPress                             += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR102_KeyPress);
            //
            // cmbCR103
            //
            this.cmbCR103.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR103.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR103.BackColor                             = System.Drawing.Color.LightCyan;
            this.cmbCR103.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbCR103.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbCR103.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbCR103.Items.AddRange(new object[] {"I - Initial Trip", "R - Return Trip", "T - Transfer Trip", "X - Round Trip"});
            this.cmbCR103.Location                              = new System.Drawing.Point(232, 48);
            this.cmbCR103.Name                                  = "cmbCR103";
            this.cmbCR103.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbCR103.Size                                  = new System.Drawing.Size(225, 24);
            this.cmbCR103.TabIndex                              = 1;
            this.cmbCR103.Tag                                   = "Ambulance Transport Code";
            //
            // cmbCR104
            //
            this.cmbCR104.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR104.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR104.BackColor                             = System.Drawing.Color.LightCyan;
            this.cmbCR104.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbCR104.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbCR104.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbCR104.Items.AddRange(new object[] {"A - Patient was transported to nearest facility for care ",
                                                       "B - Patient was transported for the benefit of preferred physician",
                                                       "C - Patient was transported for the nearness of family members",
                                                       "D - Patient was transported for the care of a specialist ",
                                                       "E - Patient transferred to rehabilitation facility"
                                                      });
            this.cmbCR104.Location                              = new System.Drawing.Point(232, 128);
            this.cmbCR104.Name                                  = "cmbCR104";
            this.cmbCR104.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbCR104.Size                                  = new System.Drawing.Size(329, 24);
            this.cmbCR104.TabIndex                              = 7;
            this.cmbCR104.Tag                                   = "Transport Reason Code";
            //
            // txtCR106
            //
            this.txtCR106.AcceptsReturn                         = true;
            this.txtCR106.BackColor                             = System.Drawing.Color.LightCyan;
            this.txtCR106.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR106.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtCR106.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtCR106.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtCR106.Location                              = new System.Drawing.Point(232, 168);
            this.txtCR106.MaxLength                             = 15;
            this.txtCR106.Name                                  = "txtCR106";
            this.txtCR106.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtCR106.Size                                  = new System.Drawing.Size(49, 22);
            this.txtCR106.TabIndex                              = 10;
            this.txtCR106.TextAlign                             = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCR106.KeyPress                             += new System.Windows.Forms.KeyPressEventHandler(this.TxtCR106_KeyPress);
            //
            // txtCR109
            //
            this.txtCR109.AcceptsReturn                         = true;
            this.txtCR109.BackColor                             = System.Drawing.Color.White;
            this.txtCR109.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR109.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtCR109.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtCR109.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtCR109.Location                              = new System.Drawing.Point(232, 208);
            this.txtCR109.MaxLength                             = 80;
            this.txtCR109.Name                                  = "txtCR109";
            this.txtCR109.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtCR109.Size                                  = new System.Drawing.Size(497, 22);
            this.txtCR109.TabIndex                              = 14;
            //
            // txtCR110
            //
            this.txtCR110.AcceptsReturn                         = true;
            this.txtCR110.BackColor                             = System.Drawing.Color.White;
            this.txtCR110.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR110.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtCR110.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtCR110.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtCR110.Location                              = new System.Drawing.Point(232, 248);
            this.txtCR110.MaxLength                             = 80;
            this.txtCR110.Name                                  = "txtCR110";
            this.txtCR110.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtCR110.Size                                  = new System.Drawing.Size(497, 22);
            this.txtCR110.TabIndex                              = 16;
            //
            // btnCR1Clear
            //
            this.btnCR1Clear.BackColor                          = System.Drawing.SystemColors.Control;
            this.btnCR1Clear.CausesValidation                   = false;
            this.btnCR1Clear.Cursor                             = System.Windows.Forms.Cursors.Default;
            this.btnCR1Clear.Font                               = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnCR1Clear.ForeColor                          = System.Drawing.SystemColors.ControlText;
            this.btnCR1Clear.Location                           = new System.Drawing.Point(696, 368);
            this.btnCR1Clear.Name                               = "btnCR1Clear";
            this.btnCR1Clear.RightToLeft                        = System.Windows.Forms.RightToLeft.No;
            this.btnCR1Clear.Size                               = new System.Drawing.Size(65, 41);
            this.btnCR1Clear.TabIndex                           = 19;
            this.btnCR1Clear.Text                               = "Clear";
            this.btnCR1Clear.TextImageRelation                  = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR1Clear.UseVisualStyleBackColor            = false;
            this.btnCR1Clear.Click                             += new System.EventHandler(this.BtnCR1Clear_Click);
            //
            // btnCR1Save
            //
            this.btnCR1Save.BackColor                           = System.Drawing.SystemColors.Control;
            this.btnCR1Save.Cursor                              = System.Windows.Forms.Cursors.Default;
            this.btnCR1Save.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnCR1Save.ForeColor                           = System.Drawing.SystemColors.ControlText;
            this.btnCR1Save.Location                            = new System.Drawing.Point(624, 368);
            this.btnCR1Save.Name                                = "btnCR1Save";
            this.btnCR1Save.RightToLeft                         = System.Windows.Forms.RightToLeft.No;
            this.btnCR1Save.Size                                = new System.Drawing.Size(65, 41);
            this.btnCR1Save.TabIndex                            = 18;
            this.btnCR1Save.Text                                = "Save";
            this.btnCR1Save.TextImageRelation                   = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR1Save.UseVisualStyleBackColor             = false;
            this.btnCR1Save.Click                              += new System.EventHandler(this.BtnCR1Save_Click);
            //
            // lblCR106Measure
            //
            this.lblCR106Measure.AutoSize                       = true;
            this.lblCR106Measure.BackColor                      = System.Drawing.SystemColors.Control;
            this.lblCR106Measure.Cursor                         = System.Windows.Forms.Cursors.Default;
            this.lblCR106Measure.Font                           = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR106Measure.ForeColor                      = System.Drawing.SystemColors.ControlText;
            this.lblCR106Measure.Location                       = new System.Drawing.Point(297, 171);
            this.lblCR106Measure.Name                           = "lblCR106Measure";
            this.lblCR106Measure.RightToLeft                    = System.Windows.Forms.RightToLeft.No;
            this.lblCR106Measure.Size                           = new System.Drawing.Size(40, 16);
            this.lblCR106Measure.TabIndex                       = 12;
            this.lblCR106Measure.Text                           = "Miles";
            //
            // lblCR102Measure
            //
            this.lblCR102Measure.AutoSize                       = true;
            this.lblCR102Measure.BackColor                      = System.Drawing.SystemColors.Control;
            this.lblCR102Measure.Cursor                         = System.Windows.Forms.Cursors.Default;
            this.lblCR102Measure.Font                           = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR102Measure.ForeColor                      = System.Drawing.SystemColors.ControlText;
            this.lblCR102Measure.Location                       = new System.Drawing.Point(297, 91);
            this.lblCR102Measure.Name                           = "lblCR102Measure";
            this.lblCR102Measure.RightToLeft                    = System.Windows.Forms.RightToLeft.No;
            this.lblCR102Measure.Size                           = new System.Drawing.Size(54, 16);
            this.lblCR102Measure.TabIndex                       = 5;
            this.lblCR102Measure.Text                           = "Pounds";
            //
            // lblCR102
            //
            this.lblCR102.AutoSize                              = true;
            this.lblCR102.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR102.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR102.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR102.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR102.Location                              = new System.Drawing.Point(116, 91);
            this.lblCR102.Name                                  = "lblCR102";
            this.lblCR102.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR102.Size                                  = new System.Drawing.Size(110, 16);
            this.lblCR102.TabIndex                              = 3;
            this.lblCR102.Text                                  = "Patient's  Weight:";
            this.lblCR102.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR103
            //
            this.lblCR103.AutoSize                              = true;
            this.lblCR103.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR103.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR103.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR103.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR103.Location                              = new System.Drawing.Point(50, 51);
            this.lblCR103.Name                                  = "lblCR103";
            this.lblCR103.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR103.Size                                  = new System.Drawing.Size(176, 16);
            this.lblCR103.TabIndex                              = 0;
            this.lblCR103.Text                                  = "Ambulance Transport Code:";
            this.lblCR103.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR104
            //
            this.lblCR104.AutoSize                              = true;
            this.lblCR104.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR104.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR104.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR104.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR104.Location                              = new System.Drawing.Point(70, 131);
            this.lblCR104.Name                                  = "lblCR104";
            this.lblCR104.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR104.Size                                  = new System.Drawing.Size(156, 16);
            this.lblCR104.TabIndex                              = 6;
            this.lblCR104.Text                                  = "Transport Reason Code:";
            this.lblCR104.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR106
            //
            this.lblCR106.AutoSize                              = true;
            this.lblCR106.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR106.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR106.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR106.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR106.Location                              = new System.Drawing.Point(101, 171);
            this.lblCR106.Name                                  = "lblCR106";
            this.lblCR106.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR106.Size                                  = new System.Drawing.Size(125, 16);
            this.lblCR106.TabIndex                              = 9;
            this.lblCR106.Text                                  = "Transport Distance:";
            this.lblCR106.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR109
            //
            this.lblCR109.AutoSize                              = true;
            this.lblCR109.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR109.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR109.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR109.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR109.Location                              = new System.Drawing.Point(156, 211);
            this.lblCR109.Name                                  = "lblCR109";
            this.lblCR109.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR109.Size                                  = new System.Drawing.Size(70, 16);
            this.lblCR109.TabIndex                              = 13;
            this.lblCR109.Text                                  = "Trip Desc:";
            this.lblCR109.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR110
            //
            this.lblCR110.AutoSize                              = true;
            this.lblCR110.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR110.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR110.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR110.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR110.Location                              = new System.Drawing.Point(108, 251);
            this.lblCR110.Name                                  = "lblCR110";
            this.lblCR110.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR110.Size                                  = new System.Drawing.Size(118, 16);
            this.lblCR110.TabIndex                              = 15;
            this.lblCR110.Text                                  = "Stretcher Purpose:";
            this.lblCR110.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // starCR103
            //
            this.starCR103.BackColor                            = System.Drawing.SystemColors.Control;
            this.starCR103.Cursor                               = System.Windows.Forms.Cursors.Default;
            this.starCR103.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.starCR103.ForeColor                            = System.Drawing.Color.Red;
            this.starCR103.Location                             = new System.Drawing.Point(458, 47);
            this.starCR103.Name                                 = "starCR103";
            this.starCR103.RightToLeft                          = System.Windows.Forms.RightToLeft.No;
            this.starCR103.Size                                 = new System.Drawing.Size(9, 17);
            this.starCR103.TabIndex                             = 2;
            this.starCR103.Text                                 = "*";
            this.starCR103.TextAlign                            = System.Drawing.ContentAlignment.TopCenter;
            //
            // starCR104
            //
            this.starCR104.BackColor                            = System.Drawing.SystemColors.Control;
            this.starCR104.Cursor                               = System.Windows.Forms.Cursors.Default;
            this.starCR104.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.starCR104.ForeColor                            = System.Drawing.Color.Red;
            this.starCR104.Location                             = new System.Drawing.Point(563, 126);
            this.starCR104.Name                                 = "starCR104";
            this.starCR104.RightToLeft                          = System.Windows.Forms.RightToLeft.No;
            this.starCR104.Size                                 = new System.Drawing.Size(9, 17);
            this.starCR104.TabIndex                             = 8;
            this.starCR104.Text                                 = "*";
            this.starCR104.TextAlign                            = System.Drawing.ContentAlignment.TopCenter;
            //
            // starCR106
            //
            this.starCR106.BackColor                            = System.Drawing.SystemColors.Control;
            this.starCR106.Cursor                               = System.Windows.Forms.Cursors.Default;
            this.starCR106.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.starCR106.ForeColor                            = System.Drawing.Color.Red;
            this.starCR106.Location                             = new System.Drawing.Point(282, 165);
            this.starCR106.Name                                 = "starCR106";
            this.starCR106.RightToLeft                          = System.Windows.Forms.RightToLeft.No;
            this.starCR106.Size                                 = new System.Drawing.Size(9, 17);
            this.starCR106.TabIndex                             = 11;
            this.starCR106.Text                                 = "*";
            this.starCR106.TextAlign                            = System.Drawing.ContentAlignment.TopCenter;
            //
            // tabPageChiropractic
            //
            this.tabPageChiropractic.Controls.Add(this.grpChiropractic);
            this.tabPageChiropractic.Location                   = new System.Drawing.Point(4, 28);
            this.tabPageChiropractic.Name                       = "tabPageChiropractic";
            this.tabPageChiropractic.Size                       = new System.Drawing.Size(816, 453);
            this.tabPageChiropractic.TabIndex                   = 1;
            this.tabPageChiropractic.Text                       = "Chiropractic";
            //
            // grpChiropractic
            //
            this.grpChiropractic.BackColor                      = System.Drawing.SystemColors.Control;
            this.grpChiropractic.Controls.Add(this.btnCR2Help);
            this.grpChiropractic.Controls.Add(this.btnCR2Save);
            this.grpChiropractic.Controls.Add(this.btnCR2Cear);
            this.grpChiropractic.Controls.Add(this.txtCR210);
            this.grpChiropractic.Controls.Add(this.txtCR211);
            this.grpChiropractic.Controls.Add(this.chkCR212);
            this.grpChiropractic.Controls.Add(this.cmbCR208);
            this.grpChiropractic.Controls.Add(this.lblCR210);
            this.grpChiropractic.Controls.Add(this.lblCR211);
            this.grpChiropractic.Controls.Add(this.lblCR208);
            this.grpChiropractic.Controls.Add(this.starCR208);
            this.grpChiropractic.Font                           = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpChiropractic.ForeColor                      = System.Drawing.SystemColors.ControlText;
            this.grpChiropractic.Location                       = new System.Drawing.Point(7, 4);
            this.grpChiropractic.Name                           = "grpChiropractic";
            this.grpChiropractic.RightToLeft                    = System.Windows.Forms.RightToLeft.No;
            this.grpChiropractic.Size                           = new System.Drawing.Size(794, 178);
            this.grpChiropractic.TabIndex                       = 0;
            this.grpChiropractic.TabStop                        = false;
            this.grpChiropractic.Text                           = "Spinal Manipulation Service";
            //
            // btnCR2Help
            //
            this.btnCR2Help.BackColor                           = System.Drawing.SystemColors.Control;
            this.btnCR2Help.Cursor                              = System.Windows.Forms.Cursors.Default;
            this.btnCR2Help.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnCR2Help.ForeColor                           = System.Drawing.SystemColors.ControlText;
            this.btnCR2Help.Location                            = new System.Drawing.Point(5, 129);
            this.btnCR2Help.Name                                = "btnCR2Help";
            this.btnCR2Help.RightToLeft                         = System.Windows.Forms.RightToLeft.No;
            this.btnCR2Help.Size                                = new System.Drawing.Size(73, 33);
            this.btnCR2Help.TabIndex                            = 23;
            this.btnCR2Help.Text                                = "Help";
            this.btnCR2Help.TextImageRelation                   = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR2Help.UseVisualStyleBackColor             = false;
            //
            // btnCR2Save
            //
            this.btnCR2Save.BackColor                           = System.Drawing.SystemColors.Control;
            this.btnCR2Save.Cursor                              = System.Windows.Forms.Cursors.Default;
            this.btnCR2Save.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnCR2Save.ForeColor                           = System.Drawing.SystemColors.ControlText;
            this.btnCR2Save.Location                            = new System.Drawing.Point(648, 121);
            this.btnCR2Save.Name                                = "btnCR2Save";
            this.btnCR2Save.RightToLeft                         = System.Windows.Forms.RightToLeft.No;
            this.btnCR2Save.Size                                = new System.Drawing.Size(65, 41);
            this.btnCR2Save.TabIndex                            = 24;
            this.btnCR2Save.Text                                = "Save";
            this.btnCR2Save.TextImageRelation                   = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR2Save.UseVisualStyleBackColor             = false;
            this.btnCR2Save.Click                              += new System.EventHandler(this.BtnCR2Save_Click);
            //
            // btnCR2Cear
            //
            this.btnCR2Cear.BackColor                           = System.Drawing.SystemColors.Control;
            this.btnCR2Cear.CausesValidation                    = false;
            this.btnCR2Cear.Cursor                              = System.Windows.Forms.Cursors.Default;
            this.btnCR2Cear.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnCR2Cear.ForeColor                           = System.Drawing.SystemColors.ControlText;
            this.btnCR2Cear.Location                            = new System.Drawing.Point(720, 121);
            this.btnCR2Cear.Name                                = "btnCR2Cear";
            this.btnCR2Cear.RightToLeft                         = System.Windows.Forms.RightToLeft.No;
            this.btnCR2Cear.Size                                = new System.Drawing.Size(65, 41);
            this.btnCR2Cear.TabIndex                            = 25;
            this.btnCR2Cear.Text                                = "Clear";
            this.btnCR2Cear.TextImageRelation                   = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCR2Cear.UseVisualStyleBackColor             = false;
            this.btnCR2Cear.Click                              += new System.EventHandler(this.BtnCR2Cear_Click);
            //
            // txtCR210
            //
            this.txtCR210.AcceptsReturn                         = true;
            this.txtCR210.BackColor                             = System.Drawing.Color.White;
            this.txtCR210.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR210.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtCR210.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtCR210.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtCR210.Location                              = new System.Drawing.Point(141, 61);
            this.txtCR210.MaxLength                             = 80;
            this.txtCR210.Name                                  = "txtCR210";
            this.txtCR210.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtCR210.Size                                  = new System.Drawing.Size(644, 22);
            this.txtCR210.TabIndex                              = 20;
            //
            // txtCR211
            //
            this.txtCR211.AcceptsReturn                         = true;
            this.txtCR211.BackColor                             = System.Drawing.Color.White;
            this.txtCR211.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCR211.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtCR211.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtCR211.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtCR211.Location                              = new System.Drawing.Point(141, 93);
            this.txtCR211.MaxLength                             = 80;
            this.txtCR211.Name                                  = "txtCR211";
            this.txtCR211.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtCR211.Size                                  = new System.Drawing.Size(644, 22);
            this.txtCR211.TabIndex                              = 22;
            //
            // chkCR212
            //
            this.chkCR212.AutoSize                              = true;
            this.chkCR212.BackColor                             = System.Drawing.SystemColors.Control;
            this.chkCR212.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.chkCR212.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.chkCR212.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.chkCR212.Location                              = new System.Drawing.Point(482, 23);
            this.chkCR212.Name                                  = "chkCR212";
            this.chkCR212.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.chkCR212.Size                                  = new System.Drawing.Size(194, 20);
            this.chkCR212.TabIndex                              = 18;
            this.chkCR212.Text                                  = "X-Ray images are availalbe";
            this.chkCR212.UseVisualStyleBackColor               = false;
            //
            // cmbCR208
            //
            this.cmbCR208.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCR208.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCR208.BackColor                             = System.Drawing.Color.LightCyan;
            this.cmbCR208.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbCR208.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbCR208.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbCR208.Items.AddRange(new object[] {"A - Acute Condition", "C - Chronic Condition", "D - Non-acute", "E - Non-Life Treatening", "F - Routine", "G - Symptomatic", "M - Acute Manifestation of a Chronic Condition"});
            this.cmbCR208.Location                              = new System.Drawing.Point(205, 21);
            this.cmbCR208.Name                                  = "cmbCR208";
            this.cmbCR208.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbCR208.Size                                  = new System.Drawing.Size(225, 24);
            this.cmbCR208.TabIndex                              = 16;
            this.cmbCR208.Tag                                   = "Patient Condition Code";
            //
            // lblCR210
            //
            this.lblCR210.AutoSize                              = true;
            this.lblCR210.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR210.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR210.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR210.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR210.Location                              = new System.Drawing.Point(53, 61);
            this.lblCR210.Name                                  = "lblCR210";
            this.lblCR210.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR210.Size                                  = new System.Drawing.Size(79, 16);
            this.lblCR210.TabIndex                              = 19;
            this.lblCR210.Text                                  = "Description:";
            this.lblCR210.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR211
            //
            this.lblCR211.AutoSize                              = true;
            this.lblCR211.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR211.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR211.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR211.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR211.Location                              = new System.Drawing.Point(22, 93);
            this.lblCR211.Name                                  = "lblCR211";
            this.lblCR211.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR211.Size                                  = new System.Drawing.Size(113, 16);
            this.lblCR211.TabIndex                              = 21;
            this.lblCR211.Text                                  = "More Description:";
            this.lblCR211.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // lblCR208
            //
            this.lblCR208.AutoSize                              = true;
            this.lblCR208.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblCR208.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblCR208.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblCR208.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblCR208.Location                              = new System.Drawing.Point(53, 21);
            this.lblCR208.Name                                  = "lblCR208";
            this.lblCR208.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblCR208.Size                                  = new System.Drawing.Size(144, 16);
            this.lblCR208.TabIndex                              = 15;
            this.lblCR208.Text                                  = "Patient Condition Code";
            this.lblCR208.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // starCR208
            //
            this.starCR208.BackColor                            = System.Drawing.SystemColors.Control;
            this.starCR208.Cursor                               = System.Windows.Forms.Cursors.Default;
            this.starCR208.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.starCR208.ForeColor                            = System.Drawing.Color.Red;
            this.starCR208.Location                             = new System.Drawing.Point(432, 19);
            this.starCR208.Name                                 = "starCR208";
            this.starCR208.RightToLeft                          = System.Windows.Forms.RightToLeft.No;
            this.starCR208.Size                                 = new System.Drawing.Size(9, 17);
            this.starCR208.TabIndex                             = 17;
            this.starCR208.Text                                 = "*";
            this.starCR208.TextAlign                            = System.Drawing.ContentAlignment.TopCenter;
            //
            // tabPageHomeHealth
            //
            this.tabPageHomeHealth.Controls.Add(this.grpHCSDelivery);
            this.tabPageHomeHealth.Controls.Add(this.grpHomeHealthInfo);
            this.tabPageHomeHealth.Location                     = new System.Drawing.Point(4, 28);
            this.tabPageHomeHealth.Name                         = "tabPageHomeHealth";
            this.tabPageHomeHealth.Size                         = new System.Drawing.Size(816, 453);
            this.tabPageHomeHealth.TabIndex                     = 2;
            this.tabPageHomeHealth.Text                         = "Home Health";
            //
            // grpHCSDelivery
            //
            this.grpHCSDelivery.BackColor                       = System.Drawing.SystemColors.Control;
            this.grpHCSDelivery.Controls.Add(this.btnHSDDelete);
            this.grpHCSDelivery.Controls.Add(this.btnHSDSave);
            this.grpHCSDelivery.Controls.Add(this.grpTimeOfService);
            this.grpHCSDelivery.Controls.Add(this.grpVisits);
            this.grpHCSDelivery.Controls.Add(this.grpFrequency);
            this.grpHCSDelivery.Controls.Add(this.grpDuration);
            this.grpHCSDelivery.Controls.Add(this.lstHSD);
            this.grpHCSDelivery.Font                            = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpHCSDelivery.ForeColor                       = System.Drawing.SystemColors.ControlText;
            this.grpHCSDelivery.Location                        = new System.Drawing.Point(8, 149);
            this.grpHCSDelivery.Name                            = "grpHCSDelivery";
            this.grpHCSDelivery.RightToLeft                     = System.Windows.Forms.RightToLeft.No;
            this.grpHCSDelivery.Size                            = new System.Drawing.Size(769, 265);
            this.grpHCSDelivery.TabIndex                        = 1;
            this.grpHCSDelivery.TabStop                         = false;
            this.grpHCSDelivery.Text                            = "Health Care Services Delivery";
            //
            // btnHSDDelete
            //
            this.btnHSDDelete.BackColor                         = System.Drawing.SystemColors.Control;
            this.btnHSDDelete.Cursor                            = System.Windows.Forms.Cursors.Default;
            this.btnHSDDelete.Font                              = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnHSDDelete.ForeColor                         = System.Drawing.SystemColors.ControlText;
            this.btnHSDDelete.Location                          = new System.Drawing.Point(614, 123);
            this.btnHSDDelete.Name                              = "btnHSDDelete";
            this.btnHSDDelete.RightToLeft                       = System.Windows.Forms.RightToLeft.No;
            this.btnHSDDelete.Size                              = new System.Drawing.Size(65, 41);
            this.btnHSDDelete.TabIndex                          = 5;
            this.btnHSDDelete.Text                              = "Delete";
            this.btnHSDDelete.TextImageRelation                 = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHSDDelete.UseVisualStyleBackColor           = false;
            this.btnHSDDelete.Click                            += new System.EventHandler(this.BtnHSDDelete_Click);
            //
            // btnHSDSave
            //
            this.btnHSDSave.BackColor                           = System.Drawing.SystemColors.Control;
            this.btnHSDSave.Cursor                              = System.Windows.Forms.Cursors.Default;
            this.btnHSDSave.Font                                = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.btnHSDSave.ForeColor                           = System.Drawing.SystemColors.ControlText;
            this.btnHSDSave.Location                            = new System.Drawing.Point(534, 123);
            this.btnHSDSave.Name                                = "btnHSDSave";
            this.btnHSDSave.RightToLeft                         = System.Windows.Forms.RightToLeft.No;
            this.btnHSDSave.Size                                = new System.Drawing.Size(65, 41);
            this.btnHSDSave.TabIndex                            = 4;
            this.btnHSDSave.Text                                = "Add";
            this.btnHSDSave.TextImageRelation                   = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnHSDSave.UseVisualStyleBackColor             = false;
            this.btnHSDSave.Click                              += new System.EventHandler(this.BtnHSDSave_Click);
            //
            // grpTimeOfService
            //
            this.grpTimeOfService.BackColor                     = System.Drawing.SystemColors.Control;
            this.grpTimeOfService.Controls.Add(this.cmbHSD07);
            this.grpTimeOfService.Controls.Add(this.cmbHSD08);
            this.grpTimeOfService.Controls.Add(this.lblHSD07);
            this.grpTimeOfService.Controls.Add(this.lblHSD08);
            this.grpTimeOfService.Font                          = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpTimeOfService.ForeColor                     = System.Drawing.SystemColors.ControlText;
            this.grpTimeOfService.Location                      = new System.Drawing.Point(292, 15);
            this.grpTimeOfService.Name                          = "grpTimeOfService";
            this.grpTimeOfService.RightToLeft                   = System.Windows.Forms.RightToLeft.No;
            this.grpTimeOfService.Size                          = new System.Drawing.Size(387, 105);
            this.grpTimeOfService.TabIndex                      = 3;
            this.grpTimeOfService.TabStop                       = false;
            this.grpTimeOfService.Text                          = "Time of Service";
            //
            // cmbHSD07
            //
            this.cmbHSD07.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD07.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD07.BackColor                             = System.Drawing.Color.White;
            this.cmbHSD07.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbHSD07.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbHSD07.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbHSD07.Items.AddRange(new object[] {"1 - 1st Week of the Month", "2 - 2st Week of the Month", "3 - 3st Week of the Month", "4 - 4st Week of the Month", "5 - 5st Week of the Month", "6 - 1st & 3rd Weeks of the Month", "7 - 2nd & 4 th Weeks of the Month", "A - Monday throught Friday", "B - Monday through Saturday", "C - Monday through Sunday", "D - Monday", "E - Tuesday", "F - Wednesday", "G - Thursday", "H - Friday", "J - Saturday", "K - Sunday", "L - Monday through Thursday", "N - As directed", "O - Daily Monday through Friday", "S - Any time Monday through Friday", "SA - Sunday, Monday, Thursday, Friday, Saturday", "SB - Tuesday through Saturday", "SC - Sunday, Wednesday, Thursday, Friday, Saturday", "SD - Monday, Wednesday, Thursday, Friday, Saturday", "SG - Monday through Friday", "SL - Monday, Tuesday, and Thursday", "SP - Monday, Tuesday, and Friday", "SX - Wednesday and Thursday", "SY - Monday, Wednesday and Thursday", "SZ - Tuesday, Thursday and Friday", "W - Whenever Necessary"});
            this.cmbHSD07.Location                              = new System.Drawing.Point(8, 32);
            this.cmbHSD07.Name                                  = "cmbHSD07";
            this.cmbHSD07.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD07.Size                                  = new System.Drawing.Size(369, 24);
            this.cmbHSD07.TabIndex                              = 1;
            this.cmbHSD07.Tag                                   = "Delivery/Calendar Pattern";
            //
            // cmbHSD08
            //
            this.cmbHSD08.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD08.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD08.BackColor                             = System.Drawing.Color.White;
            this.cmbHSD08.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbHSD08.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbHSD08.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbHSD08.Items.AddRange(new object[] {"D - A.M", "E - P.M.", "F - As Directed"});
            this.cmbHSD08.Location                              = new System.Drawing.Point(8, 72);
            this.cmbHSD08.Name                                  = "cmbHSD08";
            this.cmbHSD08.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD08.Size                                  = new System.Drawing.Size(369, 24);
            this.cmbHSD08.TabIndex                              = 3;
            this.cmbHSD08.Tag                                   = "Delivery Time";
            //
            // lblHSD07
            //
            this.lblHSD07.AutoSize                              = true;
            this.lblHSD07.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblHSD07.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblHSD07.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblHSD07.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblHSD07.Location                              = new System.Drawing.Point(8, 16);
            this.lblHSD07.Name                                  = "lblHSD07";
            this.lblHSD07.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblHSD07.Size                                  = new System.Drawing.Size(171, 16);
            this.lblHSD07.TabIndex                              = 0;
            this.lblHSD07.Text                                  = "Delivery / Calendar Pattern:";
            //
            // lblHSD08
            //
            this.lblHSD08.AutoSize                              = true;
            this.lblHSD08.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblHSD08.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblHSD08.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblHSD08.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblHSD08.Location                              = new System.Drawing.Point(8, 56);
            this.lblHSD08.Name                                  = "lblHSD08";
            this.lblHSD08.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblHSD08.Size                                  = new System.Drawing.Size(95, 16);
            this.lblHSD08.TabIndex                              = 2;
            this.lblHSD08.Text                                  = "Delivery Time:";
            //
            // grpVisits
            //
            this.grpVisits.BackColor                            = System.Drawing.SystemColors.Control;
            this.grpVisits.Controls.Add(this.txtHSD02);
            this.grpVisits.Controls.Add(this.lblHSD02);
            this.grpVisits.Font                                 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpVisits.ForeColor                            = System.Drawing.SystemColors.ControlText;
            this.grpVisits.Location                             = new System.Drawing.Point(8, 16);
            this.grpVisits.Name                                 = "grpVisits";
            this.grpVisits.RightToLeft                          = System.Windows.Forms.RightToLeft.No;
            this.grpVisits.Size                                 = new System.Drawing.Size(280, 41);
            this.grpVisits.TabIndex                             = 0;
            this.grpVisits.TabStop                              = false;
            this.grpVisits.Text                                 = "Visits";
            //
            // txtHSD02
            //
            this.txtHSD02.AcceptsReturn                         = true;
            this.txtHSD02.BackColor                             = System.Drawing.Color.White;
            this.txtHSD02.CharacterCasing                       = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHSD02.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtHSD02.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtHSD02.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtHSD02.Location                              = new System.Drawing.Point(144, 14);
            this.txtHSD02.MaxLength                             = 0;
            this.txtHSD02.Name                                  = "txtHSD02";
            this.txtHSD02.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtHSD02.Size                                  = new System.Drawing.Size(41, 22);
            this.txtHSD02.TabIndex                              = 1;
            this.txtHSD02.TextAlign                             = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // lblHSD02
            //
            this.lblHSD02.AutoSize                              = true;
            this.lblHSD02.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblHSD02.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblHSD02.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblHSD02.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblHSD02.Location                              = new System.Drawing.Point(24, 16);
            this.lblHSD02.Name                                  = "lblHSD02";
            this.lblHSD02.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblHSD02.Size                                  = new System.Drawing.Size(108, 16);
            this.lblHSD02.TabIndex                              = 0;
            this.lblHSD02.Text                                  = "Number of Visits:";
            this.lblHSD02.TextAlign                             = System.Drawing.ContentAlignment.TopRight;
            //
            // grpFrequency
            //
            this.grpFrequency.BackColor                         = System.Drawing.SystemColors.Control;
            this.grpFrequency.Controls.Add(this.txtHSD04);
            this.grpFrequency.Controls.Add(this.cmbHSD03);
            this.grpFrequency.Controls.Add(this.lblHSD04);
            this.grpFrequency.Font                              = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpFrequency.ForeColor                         = System.Drawing.SystemColors.ControlText;
            this.grpFrequency.Location                          = new System.Drawing.Point(8, 64);
            this.grpFrequency.Name                              = "grpFrequency";
            this.grpFrequency.RightToLeft                       = System.Windows.Forms.RightToLeft.No;
            this.grpFrequency.Size                              = new System.Drawing.Size(280, 41);
            this.grpFrequency.TabIndex                          = 1;
            this.grpFrequency.TabStop                           = false;
            this.grpFrequency.Text                              = "How frequent?";
            //
            // txtHSD04
            //
            this.txtHSD04.AcceptsReturn                         = true;
            this.txtHSD04.BackColor                             = System.Drawing.Color.White;
            this.txtHSD04.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtHSD04.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtHSD04.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtHSD04.Location                              = new System.Drawing.Point(24, 16);
            this.txtHSD04.MaxLength                             = 0;
            this.txtHSD04.Name                                  = "txtHSD04";
            this.txtHSD04.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtHSD04.Size                                  = new System.Drawing.Size(41, 22);
            this.txtHSD04.TabIndex                              = 0;
            this.txtHSD04.TextAlign                             = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // cmbHSD03
            //
            this.cmbHSD03.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD03.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD03.BackColor                             = System.Drawing.Color.White;
            this.cmbHSD03.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbHSD03.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbHSD03.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbHSD03.Items.AddRange(new object[] {"DA - Day", "MO - Month", "Q1 - Quater", "WK - week"});
            this.cmbHSD03.Location                              = new System.Drawing.Point(144, 11);
            this.cmbHSD03.Name                                  = "cmbHSD03";
            this.cmbHSD03.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD03.Size                                  = new System.Drawing.Size(121, 24);
            this.cmbHSD03.TabIndex                              = 2;
            this.cmbHSD03.Tag                                   = "Frequency";
            //
            // lblHSD04
            //
            this.lblHSD04.AutoSize                              = true;
            this.lblHSD04.BackColor                             = System.Drawing.SystemColors.Control;
            this.lblHSD04.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.lblHSD04.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));            this.lblHSD04.ForeColor                             = System.Drawing.SystemColors.ControlText;
            this.lblHSD04.Location                              = new System.Drawing.Point(72, 16);
            this.lblHSD04.Name                                  = "lblHSD04";
            this.lblHSD04.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.lblHSD04.Size                                  = new System.Drawing.Size(65, 16);
            this.lblHSD04.TabIndex                              = 1;
            this.lblHSD04.Text                                  = "per every";
            //
            // grpDuration
            //
            this.grpDuration.BackColor                          = System.Drawing.SystemColors.Control;
            this.grpDuration.Controls.Add(this.txtHSD06);
            this.grpDuration.Controls.Add(this.cmbHSD05);
            this.grpDuration.Font                               = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.grpDuration.ForeColor                          = System.Drawing.SystemColors.ControlText;
            this.grpDuration.Location                           = new System.Drawing.Point(8, 112);
            this.grpDuration.Name                               = "grpDuration";
            this.grpDuration.RightToLeft                        = System.Windows.Forms.RightToLeft.No;
            this.grpDuration.Size                               = new System.Drawing.Size(280, 49);
            this.grpDuration.TabIndex                           = 2;
            this.grpDuration.TabStop                            = false;
            this.grpDuration.Text                               = "Duration of Service";
            //
            // txtHSD06
            //
            this.txtHSD06.AcceptsReturn                         = true;
            this.txtHSD06.BackColor                             = System.Drawing.Color.White;
            this.txtHSD06.Cursor                                = System.Windows.Forms.Cursors.IBeam;
            this.txtHSD06.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.txtHSD06.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.txtHSD06.Location                              = new System.Drawing.Point(24, 16);
            this.txtHSD06.MaxLength                             = 0;
            this.txtHSD06.Name                                  = "txtHSD06";
            this.txtHSD06.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.txtHSD06.Size                                  = new System.Drawing.Size(41, 22);
            this.txtHSD06.TabIndex                              = 0;
            this.txtHSD06.TextAlign                             = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // cmbHSD05
            //
            this.cmbHSD05.AutoCompleteMode                      = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbHSD05.AutoCompleteSource                    = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbHSD05.BackColor                             = System.Drawing.Color.White;
            this.cmbHSD05.Cursor                                = System.Windows.Forms.Cursors.Default;
            this.cmbHSD05.Font                                  = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.cmbHSD05.ForeColor                             = System.Drawing.SystemColors.WindowText;
            this.cmbHSD05.Items.AddRange(new object[] {"7 - Days", "35 - Weeks"});
            this.cmbHSD05.Location                              = new System.Drawing.Point(144, 16);
            this.cmbHSD05.Name                                  = "cmbHSD05";
            this.cmbHSD05.RightToLeft                           = System.Windows.Forms.RightToLeft.No;
            this.cmbHSD05.Size                                  = new System.Drawing.Size(121, 24);
            this.cmbHSD05.TabIndex                              = 1;
            this.cmbHSD05.Tag                                   = "Duration of Service";
            //
            // lstHSD
            //
            this.lstHSD.BackColor                               = System.Drawing.SystemColors.Window;
            this.lstHSD.Columns.AddRange(new ColumnHeader[] { this.lstHSD_Visits, this.lstHSD_Frequency, this.lstHSD_Duration, this.lstHSD_Pattern, this.lstHSD_Time});
            this.lstHSD.Font                                    = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.lstHSD.ForeColor                               = System.Drawing.SystemColors.WindowText;
            this.lstHSD.FullRowSelect                           = true;
            this.lstHSD.GridLines                               = true;
            this.lstHSD.HideSelection                           = false;
            this.lstHSD.LabelEdit                               = true;
            this.lstHSD.Location                                = new System.Drawing.Point(8, 168);
            this.lstHSD.Name                                    = "lstHSD";
            this.lstHSD.Size                                    = new System.Drawing.Size(745, 89);
            this.lstHSD.TabIndex                                = 6;
            this.lstHSD.UseCompatibleStateImageBehavior         = false;
            this.lstHSD.View                                    = System.Windows.Forms.View.Details;
            this.lstHSD.DoubleClick                            += new System.EventHandler(this.LstHSD_DoubleClick);
            //
            // lstHSD_Visits
            //
            this.lstHSD_Visits.Text                             = "Visits";
            this.lstHSD_Visits.Width                            = 34;
            //
            // lstHSD_Frequency
            //
            this.lstHSD_Frequency.Text                          = "How frequent?";
            this.lstHSD_Frequency.Width                         = 134;
            //
            // lstHSD_Duration
            //
            this.lstHSD_Duration.Text                           = "How long?";
            this.lstHSD_Duration.Width                          = 134;
            //
            // lstHSD_Pattern
            //
            this.lstHSD_Pattern.Text                            = "Pattern";
            this.lstHSD_Pattern.Width                           = 241;
            //
            // lstHSD_Time
            //
            this.lstHSD_Time.Text                               = "Time";
            this.lstHSD_Time.Width                              = 101;
            //
            // grpHomeHealthInfo
            //
            this.grpHomeHealthInfo.BackColor                    = System.Drawing.SystemColors.Control;
            this.grpHomeHealthInfo.Controls.Add(this.btnCR7Help);
            this.grpHomeHealthInfo.Controls.Add(this.btnCR7Save);
            this.grpHomeHealthInfo.Controls.Add(this.btnCR7Clear);
            this.grpHomeHealthInfo.Controls.Add(this.cmbCR701);
            this.grpHomeHealthInfo.Controls.Add(this.txtCR702);
        }
    }
}
