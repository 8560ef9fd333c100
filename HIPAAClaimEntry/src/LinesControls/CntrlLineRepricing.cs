/*
 * Lets a user view and edit the fifteen repricing sub-values of one claim service line, stored in
 * ClaimEntry.ItemClaim under item 342 at the index held in selectIndexLine. SetVersionChanges
 * sizes boxes, hides fields and fills the qualifier lists from the claim type and ClaimIs5010, and
 * LoadHCP then copies the stored sub-values into the controls. SaveHCP goes the other way: an
 * all-empty form blanks the stored value, otherwise ValidateRepricing must pass before every
 * sub-value is written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using HIPAABase.Messages;
using HIPAAUtilities;

using HIPAAClaimEntry.Classes;

namespace HIPAAClaimEntry.LinesControls
{
  /// <summary>
  /// Implements IClaimControl, so a host can clear, fill and close the form through that interface.
  /// The line index arrives through SelectIndexLine, whose setter either loads that line or empties
  /// the form. Reads and writes go through the shared ClaimEntry state rather than fields of this
  /// class. The claim type and 5010 flag in effect when SetVersionChanges ran decide which boxes
  /// show and which qualifiers are listed. The Save and Clear buttons route to SaveHCP and
  /// ClearHCP, and a host calling SaveHCP directly gets false when validation stops the write.
  /// </summary>
  public class CntrlLineRepricing : UserControl, IClaimControl
  {
    #region Constructor
    /// <summary>
    /// Builds the controls only; the qualifier lists of cmbHCP09 and cmbHCP11 stay empty until
    /// SetVersionChanges fills them.
    /// </summary>
    public CntrlLineRepricing()
    {
      InitializeComponent();
    }
    #endregion

    #region Delarations
    /// <summary>
    /// Index of the claim line being shown; zero or less means no line.
    /// </summary>
    int selectIndexLine;
    #endregion

    #region Properties
    /// <summary>
    /// Setting a positive index reloads the form from stored data at once, even when it is the same
    /// index, so unsaved edits are overwritten. Zero or a negative index empties the controls and
    /// leaves the stored claim untouched.
    /// </summary>
    public int SelectIndexLine
    {
      get { return this.selectIndexLine; }
      set
      {
        this.selectIndexLine = value;
        if (this.selectIndexLine > 0)
          LoadHCP();
        else
          ClearControl();
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Must run before LoadHCP, because cmbHCP09 and cmbHCP11 get their items only here and
    /// FindIndex cannot select a code from an empty list. Controls are only ever hidden here.
    /// </summary>
    public void SetVersionChanges()
    {
      // 5010 claims allow 50 characters in these two boxes, others 30, replacing the designer's
      // 30.
      txtHCP04.MaxLength = ClaimEntry.ClaimIs5010 ? 50 : 30;
      txtHCP06.MaxLength = ClaimEntry.ClaimIs5010 ? 50 : 30;

      if (ClaimEntry.ClaimType == ClaimTypes.Dental)
      {
        lblHCP06.Visible = false;
        txtHCP06.Visible = false;
        lblHCP07.Visible = false;
        txtHCP07.Visible = false;
      }

      // Every non-institutional type loses the revenue-code box, so a dental claim ends up with
      // 06, 07 and 08 all hidden.
      if (ClaimEntry.ClaimType != ClaimTypes.Institutional)
      {
        lblHCP08.Visible = false;
        txtHCP08.Visible = false;
      }

      // Clearing first keeps repeated calls from stacking duplicates. A 5010 institutional claim
      // gets ER, HC, HP, IV and WK, while a non-5010 institutional or dental claim gets only HC.
      cmbHCP09.Items.Clear();
      if (ClaimEntry.ClaimIs5010)
      {
        // A 5010 dental claim is offered AD alone.
        if (ClaimEntry.ClaimType == ClaimTypes.Dental)
        {
          cmbHCP09.Items.Add("AD - American Dental Association Codes");
        }
        else
        {
          cmbHCP09.Items.Add("ER - Jurisdiction Specific Procedure and Supply Codes");
          cmbHCP09.Items.Add("HC - Health Care Financing Code");
          // HP is added between HC and IV only for institutional claims, so a 5010 professional
          // claim gets ER, HC, IV and WK.
          if (ClaimEntry.ClaimType == ClaimTypes.Institutional)
          {
            cmbHCP09.Items.Add("HP - HIPPS Skilled Nursing Facility Rate Code");
          }
          cmbHCP09.Items.Add("IV - Product Service Code");
          cmbHCP09.Items.Add("WK - ABC Codes");
        }
      }
      else
      {
        cmbHCP09.Items.Add("HC - Health Care Financing Code");
        // A non-5010 professional claim adds IV and ZZ after HC, giving three items.
        if (ClaimEntry.ClaimType == ClaimTypes.Professional)
        {
          cmbHCP09.Items.Add("IV - Product Service Code");
          cmbHCP09.Items.Add("ZZ - Mutually Defined");
        }
      }

      // The product or service ID box follows the same 5010 switch, 48 against 30; the designer's
      // 30 holds until this line runs.
      txtHCP10.MaxLength = ClaimEntry.ClaimIs5010 ? 48 : 30;
      
      // Only 5010 professional claims get MJ and UN; every other case gets UN, preceded by DA
      // unless dental, so a non-5010 dental claim offers just UN.
      cmbHCP11.Items.Clear();

      if (ClaimEntry.ClaimIs5010 && (ClaimEntry.ClaimType == ClaimTypes.Professional))
      {
        cmbHCP11.Items.Add("MJ - Minutes");
        cmbHCP11.Items.Add("UN - Unit");
      }
      else
      {
        if (ClaimEntry.ClaimType != ClaimTypes.Dental)
          cmbHCP11.Items.Add("DA - Days");
        cmbHCP11.Items.Add("UN - Unit");
      }
    }

    /// <summary>
    /// Combo boxes are positioned with StringFunc.FindIndex on the stored code, and text boxes take
    /// the stored string directly.
    /// </summary>
    private void LoadHCP()
    {    
      // Each read uses item 342, the current line and a sub-value position from 1 to 15, and every
      // control name ends in its position, so txtHCP10 shows sub-value 10.
      StringFunc.FindIndex(cmbHCP01, ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 1).StringValue); 
      txtHCP02.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 2).StringValue; 
      txtHCP03.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 3).StringValue; 
      txtHCP04.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 4).StringValue; 
      txtHCP05.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 5).StringValue; 

      // Sub-values 6 and 7 are read only for non-dental claims and 8 only for institutional ones,
      // matching the boxes SetVersionChanges leaves visible; otherwise those boxes are emptied.
      if (ClaimEntry.ClaimType != ClaimTypes.Dental)
      {
        txtHCP06.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 6).StringValue;
        txtHCP07.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 7).StringValue;
      }
      else
      {
        txtHCP06.Text = "";
        txtHCP07.Text = "";
      }

      if (ClaimEntry.ClaimType == ClaimTypes.Institutional)
      {
        txtHCP08.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 8).StringValue;
      }
      else
      {
        txtHCP08.Text = "";
      }

      // These two combos search the lists that SetVersionChanges built, so what they can show
      // depends on the claim type and 5010 flag at that time.
      StringFunc.FindIndex(cmbHCP09, ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 9).StringValue); 
      txtHCP10.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 10).StringValue; 
      StringFunc.FindIndex(cmbHCP11, ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 11).StringValue); 
      txtHCP12.Text = ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 12).StringValue; 
      // cmbHCP13, 14 and 15 search the fixed lists set in InitializeComponent, whatever the claim
      // type.
      StringFunc.FindIndex(cmbHCP13, ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 13).StringValue); 
      StringFunc.FindIndex(cmbHCP14, ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 14).StringValue);
      StringFunc.FindIndex(cmbHCP15, ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 15).StringValue); 
    }

    /// <summary>
    /// Checks run in order and the first two return false at once; only the required-field step
    /// builds its own warning here.
    /// </summary>
    private bool ValidateRepricing()
    {
      // Scans the controls inside grpHSD; a true result stops validation before any trimming takes
      // place.
      if (ClaimEntryUtils.CheckDelimitersInTxt(this.grpHSD, true))
        return false;
      // Runs before the required checks so they test the text left by this call.
      EntryCtrlUtil.TrimSpacesInTextBoxes(this.grpHSD);
 
      // A true result here also ends validation, but only after the trim has already changed the
      // text boxes, so a rejected save still leaves them trimmed.
      if (EntryCtrlUtil.CheckWrongTextInCmbValues(this.grpHSD, true))
        return false;

      // Messages are collected so one warning lists every missing field: with both empty it shows
      // two lines, with only the amount empty just the Allowed Amount line.
      string emptyFields = string.Empty;

      // Tests the combo's Text rather than SelectedIndex, unlike HCPIsCleared.
      if (this.cmbHCP01.Text == "")
      {
        // Plain assignment is enough because this is the first possible message, and the newline
        // puts the amount message on its own line.
        emptyFields = "The 'Pricing Methodology' is required" + Environment.NewLine;
      }

      if (this.txtHCP02.Text == "")
      {
        emptyFields += "The 'Allowed Amount' is required";
      }

      if (string.IsNullOrEmpty(emptyFields))
        return true;
      else
      {
        // The caption is the product name of the running application.
        HIPAAMessageBox.ShowWarning(emptyFields, System.Windows.Forms.Application.ProductName);
        return false;
      }
    }

    /// <summary>
    /// The result of SaveHCP is discarded, so the only feedback comes from the checks inside it.
    /// </summary>
    private void BtnHCPSave_Click(object sender, EventArgs e)
    {
      SaveHCP();
    }

    /// <summary>
    /// Returns true both when the line's repricing is blanked and when all fifteen sub-values are
    /// written, and false only when ValidateRepricing fails. It writes to whatever line
    /// selectIndexLine holds, so that must be set first.
    /// </summary>
    public bool SaveHCP()
    {
      // An all-empty form skips validation and blanks the line's whole stored value, so Clear then
      // Save removes the repricing without a warning. A failed validation returns false with
      // nothing written.
      if (HCPIsCleared())
      {
        // Blanks the whole value at item 342 for this line in one step, instead of emptying the
        // fifteen sub-values one by one.
        ClaimEntry.ItemClaim.Value(342, this.selectIndexLine).StringValue = ""; 
        return true;
      }

      if (!ValidateRepricing())
        return false;

      // Combo selections are stored as StringFunc.GetCode of the chosen item, not the full item
      // text.
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 1).StringValue = StringFunc.GetCode(cmbHCP01); 
      // Text boxes are stored as they stand after the trim applied inside ValidateRepricing.
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 2).StringValue = txtHCP02.Text; 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 3).StringValue = txtHCP03.Text; 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 4).StringValue = txtHCP04.Text; 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 5).StringValue = txtHCP05.Text; 

      // Written for every claim type, so hidden boxes still supply their current text.
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 6).StringValue = txtHCP06.Text; 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 7).StringValue = txtHCP07.Text; 
      // For non-institutional claims txtHCP08 is hidden and emptied by LoadHCP, so sub-value 8 is
      // stored empty on those claims.
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 8).StringValue = txtHCP08.Text;

      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 9).StringValue = StringFunc.GetCode(cmbHCP09); 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 10).StringValue = txtHCP10.Text; 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 11).StringValue = StringFunc.GetCode(cmbHCP11); 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 12).StringValue = txtHCP12.Text; 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 13).StringValue = StringFunc.GetCode(cmbHCP13); 
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 14).StringValue = StringFunc.GetCode(cmbHCP14);
      ClaimEntry.ItemClaim.SubValue(342, this.selectIndexLine, 15).StringValue = StringFunc.GetCode(cmbHCP15);

      return true;
    }

    /// <summary>
    /// CausesValidation is false on this button, so Validating handlers of the focused control do
    /// not run before it empties the form.
    /// </summary>
    private void BtnHCPClear_Click(object sender, EventArgs e)
    {
      ClearHCP();
    }

    private void ClearHCP()
    {
      // SelectedIndex -1 is exactly what HCPIsCleared tests for combos, so resetting the index
      // keeps the two methods in step.
      this.cmbHCP01.SelectedIndex = -1;
      this.txtHCP02.Text = "";
      this.txtHCP03.Text = "";
      this.txtHCP04.Text = "";
      this.txtHCP05.Text = "";

      this.txtHCP06.Text = "";
      this.txtHCP07.Text = "";
      this.txtHCP08.Text = "";

      this.cmbHCP09.SelectedIndex = -1;
      this.txtHCP10.Text = "";
      this.cmbHCP11.SelectedIndex = -1;
      this.txtHCP12.Text = "";
      this.cmbHCP13.SelectedIndex = -1;
      this.cmbHCP14.SelectedIndex = -1;
      this.cmbHCP15.SelectedIndex = -1;
    }

    /// <summary>
    /// Combos count as empty when SelectedIndex is -1 and text boxes when their text is empty; any
    /// one filled control makes this false.
    /// </summary>
    private bool HCPIsCleared()
    {
      // Runs in SaveHCP before ValidateRepricing trims anything, so a text box holding only spaces
      // still counts as filled here. For example, a rate of two spaces sends the form on to
      // validation.
      return this.cmbHCP01.SelectedIndex == -1 &&
             this.txtHCP02.Text == "" && this.txtHCP03.Text == "" && this.txtHCP04.Text == "" && this.txtHCP05.Text == "" &&
             this.txtHCP06.Text == "" && this.txtHCP07.Text == "" && this.txtHCP08.Text == "" &&
             this.cmbHCP09.SelectedIndex == -1 && this.txtHCP10.Text == "" &&
             this.cmbHCP11.SelectedIndex == -1 && this.txtHCP12.Text == "" &&
             this.cmbHCP13.SelectedIndex == -1 &&
             this.cmbHCP14.SelectedIndex == -1 &&
             this.cmbHCP15.SelectedIndex == -1;
    }

    /// <summary>
    /// Wired to the amount, rate and unit count boxes. Keys other than digits, backspace (char 8),
    /// '.' and ',' are marked handled so they never reach the box; typing "12.5A" leaves "12.5".
    /// </summary>
    private void TxtAmt_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Each key is judged alone, so repeated separators pass and "1.2,3" can be typed in full.
      e.Handled = ((!char.IsDigit(e.KeyChar)) && (e.KeyChar != (char)8) && (e.KeyChar != '.') && (e.KeyChar != ','));
    }

    #region IClaimControl
    /// <summary>
    /// Only the controls are emptied; neither the stored claim nor selectIndexLine changes.
    /// </summary>
    public void ClearControl()
    {
      ClearHCP();
    }

    /// <summary>
    /// Always true, so this control never stops a host from closing it.
    /// </summary>
    public bool CanCloseControl()
    {
      return true;
    }

    /// <summary>
    /// Loads from the current selectIndexLine without the positive check the setter makes.
    /// </summary>
    public void FillControl()
    {
      // With selectIndexLine at zero this still reads item 342 at index 0.
      LoadHCP();
    }
    #endregion
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Never assigned in InitializeComponent, so the components branch of Dispose does nothing
    /// unless something else sets it.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// ValidateRepricing scans this group for delimiters and unlisted combo text, so a new input
    /// must sit inside it to be checked.
    /// </summary>
    private GroupBox grpHSD;
    private Button _btnHelp_10;
    /// <summary>
    /// txtHCP12 shares TxtAmt_KeyPress with txtHCP02, 03, 05 and 07, so these five boxes take only
    /// digits, backspace and separators.
    /// </summary>
    private TextBox txtHCP12;
    private ComboBox cmbHCP11;
    private TextBox txtHCP10;
    private ComboBox cmbHCP09;
    private TextBox txtHCP03;
    private ComboBox cmbHCP15;
    private ComboBox cmbHCP14;
    private ComboBox cmbHCP13;
    /// <summary>
    /// txtHCP06 and txtHCP04 get their MaxLength reset by SetVersionChanges; the designer's 30
    /// applies only until then.
    /// </summary>
    private TextBox txtHCP06;
    private TextBox txtHCP07;
    private TextBox txtHCP05;
    private TextBox txtHCP04;
    private TextBox txtHCP02;
    private ComboBox cmbHCP01;
    private Button btnHCPSave;
    private Button btnHCPClear;
    private Label lblHCP12;
    private Label lblHCP11;
    private Label lblHCP10;
    private Label lblHCP09;
    private Label lblHCP03;
    private Label lblHCP15;
    private Label lblHCP14;
    private Label lblHCP13;
    private Label lblHCP06;
    private Label lblHCP07;
    private Label lblHCP05;
    private Label lblHCP04;
    private Label lblHCP02;
    private Label lblHCP01;
    /// <summary>
    /// The two asterisk labels only mark the required fields; ValidateRepricing is what enforces
    /// them.
    /// </summary>
    private Label starHCP01;
    private Label starHCP02;
    /// <summary>
    /// txtHCP08 shows only for institutional claims, and its designer MaxLength of 48 is not
    /// changed in code.
    /// </summary>
    private TextBox txtHCP08;
    private Label lblHCP08;

    /// <summary>
    /// Disposes components only when disposing is true. The base call then runs in every case,
    /// which lets UserControl dispose its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The item lists for cmbHCP01, 13, 14 and 15 are fixed here, while 09 and 11 start empty. The
    /// two required fields get a LightCyan background and a red asterisk, and the Clear button has
    /// CausesValidation set to false.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpHSD = new GroupBox();
      this.txtHCP08 = new TextBox();
      this.lblHCP08 = new Label();
      this._btnHelp_10 = new Button();
      this.txtHCP12 = new TextBox();
      this.cmbHCP11 = new ComboBox();
      this.txtHCP10 = new TextBox();
      this.cmbHCP09 = new ComboBox();
      this.txtHCP03 = new TextBox();
      this.cmbHCP15 = new ComboBox();
      this.cmbHCP14 = new ComboBox();
      this.cmbHCP13 = new ComboBox();
      this.txtHCP06 = new TextBox();
      this.txtHCP07 = new TextBox();
      this.txtHCP05 = new TextBox();
      this.txtHCP04 = new TextBox();
      this.txtHCP02 = new TextBox();
      this.cmbHCP01 = new ComboBox();
      this.btnHCPSave = new Button();
      this.btnHCPClear = new Button();
      this.lblHCP12 = new Label();
      this.lblHCP11 = new Label();
      this.lblHCP10 = new Label();
      this.lblHCP09 = new Label();
      this.lblHCP03 = new Label();
      this.lblHCP15 = new Label();
      this.lblHCP14 = new Label();
      this.lblHCP13 = new Label();
      this.lblHCP06 = new Label();
      this.lblHCP07 = new Label();
      this.lblHCP05 = new Label();
      this.lblHCP04 = new Label();
      this.lblHCP02 = new Label();
      this.lblHCP01 = new Label();
      this.starHCP01 = new Label();
      this.starHCP02 = new Label();
      this.grpHSD.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpHSD
      // 
      this.grpHSD.BackColor = SystemColors.Control;
      this.grpHSD.Controls.Add(this.txtHCP08);
      this.grpHSD.Controls.Add(this.lblHCP08);
      this.grpHSD.Controls.Add(this._btnHelp_10);
      this.grpHSD.Controls.Add(this.txtHCP12);
      this.grpHSD.Controls.Add(this.cmbHCP11);
      this.grpHSD.Controls.Add(this.txtHCP10);
      this.grpHSD.Controls.Add(this.cmbHCP09);
      this.grpHSD.Controls.Add(this.txtHCP03);
      this.grpHSD.Controls.Add(this.cmbHCP15);
      this.grpHSD.Controls.Add(this.cmbHCP14);
      this.grpHSD.Controls.Add(this.cmbHCP13);
      this.grpHSD.Controls.Add(this.txtHCP06);
      this.grpHSD.Controls.Add(this.txtHCP07);
      this.grpHSD.Controls.Add(this.txtHCP05);
      this.grpHSD.Controls.Add(this.txtHCP04);
      this.grpHSD.Controls.Add(this.txtHCP02);
      this.grpHSD.Controls.Add(this.cmbHCP01);
      this.grpHSD.Controls.Add(this.btnHCPSave);
      this.grpHSD.Controls.Add(this.btnHCPClear);
      this.grpHSD.Controls.Add(this.lblHCP12);
      this.grpHSD.Controls.Add(this.lblHCP11);
      this.grpHSD.Controls.Add(this.lblHCP10);
      this.grpHSD.Controls.Add(this.lblHCP09);
      this.grpHSD.Controls.Add(this.lblHCP03);
      this.grpHSD.Controls.Add(this.lblHCP15);
      this.grpHSD.Controls.Add(this.lblHCP14);
      this.grpHSD.Controls.Add(this.lblHCP13);
      this.grpHSD.Controls.Add(this.lblHCP06);
      this.grpHSD.Controls.Add(this.lblHCP07);
      this.grpHSD.Controls.Add(this.lblHCP05);
      this.grpHSD.Controls.Add(this.lblHCP04);
      this.grpHSD.Controls.Add(this.lblHCP02);
      this.grpHSD.Controls.Add(this.lblHCP01);
      this.grpHSD.Controls.Add(this.starHCP01);
      this.grpHSD.Controls.Add(this.starHCP02);
      this.grpHSD.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.grpHSD.ForeColor = SystemColors.ControlText;
      this.grpHSD.Location = new Point(11, 20);
      this.grpHSD.Margin = new Padding(4, 4, 4, 4);
      this.grpHSD.Name = "grpHSD";
      this.grpHSD.Padding = new Padding(4, 4, 4, 4);
      this.grpHSD.RightToLeft = RightToLeft.No;
      this.grpHSD.Size = new Size(1061, 314);
      this.grpHSD.TabIndex = 0;
      this.grpHSD.TabStop = false;
      // 
      // txtHCP08
      // 
      this.txtHCP08.AcceptsReturn = true;
      this.txtHCP08.BackColor = SystemColors.Window;
      this.txtHCP08.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP08.Cursor = Cursors.IBeam;
      this.txtHCP08.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP08.ForeColor = SystemColors.WindowText;
      this.txtHCP08.Location = new Point(717, 81);
      this.txtHCP08.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP08.MaxLength = 48;
      this.txtHCP08.Name = "txtHCP08";
      this.txtHCP08.RightToLeft = RightToLeft.No;
      this.txtHCP08.Size = new Size(203, 26);
      this.txtHCP08.TabIndex = 12;
      // 
      // lblHCP08
      // 
      this.lblHCP08.AutoSize = true;
      this.lblHCP08.BackColor = SystemColors.Control;
      this.lblHCP08.Cursor = Cursors.Default;
      this.lblHCP08.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP08.ForeColor = SystemColors.ControlText;
      this.lblHCP08.Location = new Point(505, 85);
      this.lblHCP08.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP08.Name = "lblHCP08";
      this.lblHCP08.RightToLeft = RightToLeft.No;
      this.lblHCP08.Size = new Size(195, 20);
      this.lblHCP08.TabIndex = 11;
      this.lblHCP08.Text = "Repriced Revenue Code:";
      this.lblHCP08.TextAlign = ContentAlignment.TopRight;
      // 
      // _btnHelp_10
      // 
      this._btnHelp_10.BackColor = SystemColors.Control;
      this._btnHelp_10.Cursor = Cursors.Default;
      this._btnHelp_10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this._btnHelp_10.ForeColor = SystemColors.ControlText;
      this._btnHelp_10.Location = new Point(949, 236);
      this._btnHelp_10.Margin = new Padding(4, 4, 4, 4);
      this._btnHelp_10.Name = "_btnHelp_10";
      this._btnHelp_10.RightToLeft = RightToLeft.No;
      this._btnHelp_10.Size = new Size(87, 50);
      this._btnHelp_10.TabIndex = 33;
      this._btnHelp_10.Text = "Help";
      this._btnHelp_10.TextImageRelation = TextImageRelation.ImageAboveText;
      this._btnHelp_10.UseVisualStyleBackColor = false;
      // 
      // txtHCP12
      // 
      this.txtHCP12.AcceptsReturn = true;
      this.txtHCP12.BackColor = Color.White;
      this.txtHCP12.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP12.Cursor = Cursors.IBeam;
      this.txtHCP12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP12.ForeColor = SystemColors.WindowText;
      this.txtHCP12.Location = new Point(717, 172);
      this.txtHCP12.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP12.MaxLength = 15;
      this.txtHCP12.Name = "txtHCP12";
      this.txtHCP12.RightToLeft = RightToLeft.No;
      this.txtHCP12.Size = new Size(203, 26);
      this.txtHCP12.TabIndex = 24;
      this.txtHCP12.TextAlign = HorizontalAlignment.Right;
      this.txtHCP12.KeyPress += new KeyPressEventHandler(this.TxtAmt_KeyPress);
      // 
      // cmbHCP11
      // 
      this.cmbHCP11.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbHCP11.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbHCP11.BackColor = Color.White;
      this.cmbHCP11.Cursor = Cursors.Default;
      this.cmbHCP11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.cmbHCP11.ForeColor = SystemColors.WindowText;
      this.cmbHCP11.Location = new Point(248, 172);
      this.cmbHCP11.Margin = new Padding(4, 4, 4, 4);
      this.cmbHCP11.Name = "cmbHCP11";
      this.cmbHCP11.RightToLeft = RightToLeft.No;
      this.cmbHCP11.Size = new Size(299, 28);
      this.cmbHCP11.TabIndex = 22;
      this.cmbHCP11.Tag = "Unit Qualifier";
      // 
      // txtHCP10
      // 
      this.txtHCP10.AcceptsReturn = true;
      this.txtHCP10.BackColor = Color.White;
      this.txtHCP10.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP10.Cursor = Cursors.IBeam;
      this.txtHCP10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP10.ForeColor = SystemColors.WindowText;
      this.txtHCP10.Location = new Point(717, 140);
      this.txtHCP10.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP10.MaxLength = 30;
      this.txtHCP10.Name = "txtHCP10";
      this.txtHCP10.RightToLeft = RightToLeft.No;
      this.txtHCP10.Size = new Size(203, 26);
      this.txtHCP10.TabIndex = 20;
      // 
      // cmbHCP09
      // 
      this.cmbHCP09.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbHCP09.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbHCP09.BackColor = Color.White;
      this.cmbHCP09.Cursor = Cursors.Default;
      this.cmbHCP09.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.cmbHCP09.ForeColor = SystemColors.WindowText;
      this.cmbHCP09.Location = new Point(248, 140);
      this.cmbHCP09.Margin = new Padding(4, 4, 4, 4);
      this.cmbHCP09.Name = "cmbHCP09";
      this.cmbHCP09.RightToLeft = RightToLeft.No;
      this.cmbHCP09.Size = new Size(299, 28);
      this.cmbHCP09.TabIndex = 18;
      this.cmbHCP09.Tag = "Product /Service ID Qualifier";
      // 
      // txtHCP03
      // 
      this.txtHCP03.AcceptsReturn = true;
      this.txtHCP03.BackColor = Color.White;
      this.txtHCP03.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP03.Cursor = Cursors.IBeam;
      this.txtHCP03.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP03.ForeColor = SystemColors.WindowText;
      this.txtHCP03.Location = new Point(792, 52);
      this.txtHCP03.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP03.MaxLength = 18;
      this.txtHCP03.Name = "txtHCP03";
      this.txtHCP03.RightToLeft = RightToLeft.No;
      this.txtHCP03.Size = new Size(128, 26);
      this.txtHCP03.TabIndex = 8;
      this.txtHCP03.TextAlign = HorizontalAlignment.Right;
      this.txtHCP03.KeyPress += new KeyPressEventHandler(this.TxtAmt_KeyPress);
      // 
      // cmbHCP15
      // 
      this.cmbHCP15.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbHCP15.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbHCP15.BackColor = Color.White;
      this.cmbHCP15.Cursor = Cursors.Default;
      this.cmbHCP15.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.cmbHCP15.ForeColor = SystemColors.WindowText;
      this.cmbHCP15.Items.AddRange(new object[] {
        "1 - Non-Network Professional Provider in Network Hospital",
        "2 - Emergency Care",
        "3 - Services or Specialist not in Network",
        "4 - Out of Service Area",
        "5 - State Mandates",
        "6 - Other"});
      this.cmbHCP15.Location = new Point(248, 268);
      this.cmbHCP15.Margin = new Padding(4, 4, 4, 4);
      this.cmbHCP15.Name = "cmbHCP15";
      this.cmbHCP15.RightToLeft = RightToLeft.No;
      this.cmbHCP15.Size = new Size(672, 28);
      this.cmbHCP15.TabIndex = 30;
      this.cmbHCP15.Tag = "Exception";
      // 
      // cmbHCP14
      // 
      this.cmbHCP14.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbHCP14.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbHCP14.BackColor = Color.White;
      this.cmbHCP14.Cursor = Cursors.Default;
      this.cmbHCP14.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.cmbHCP14.ForeColor = SystemColors.WindowText;
      this.cmbHCP14.Items.AddRange(new object[] {
        "1 - Procedure Followed",
        "2 - Not Followed",
        "3 - Not Medically Necessary",
        "4 - Not Followed Other",
        "5 - Emergency Admit to Non Network Hospital"});
      this.cmbHCP14.Location = new Point(248, 236);
      this.cmbHCP14.Margin = new Padding(4, 4, 4, 4);
      this.cmbHCP14.Name = "cmbHCP14";
      this.cmbHCP14.RightToLeft = RightToLeft.No;
      this.cmbHCP14.Size = new Size(672, 28);
      this.cmbHCP14.TabIndex = 28;
      this.cmbHCP14.Tag = "Policy Compliance";
      // 
      // cmbHCP13
      // 
      this.cmbHCP13.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbHCP13.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbHCP13.BackColor = Color.White;
      this.cmbHCP13.Cursor = Cursors.Default;
      this.cmbHCP13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.cmbHCP13.ForeColor = SystemColors.WindowText;
      this.cmbHCP13.Items.AddRange(new object[] {
        "T1 - Can not Identify Provider as TPO",
        "T2 - Can not Identify Payer as TPO",
        "T3 - Can not Identify Insured as TPO",
        "T4 - Payer Name or Identifier Missing",
        "T5 - Certification Information Missing",
        "T6 - Claim does not contain enoght information for repricing"});
      this.cmbHCP13.Location = new Point(248, 204);
      this.cmbHCP13.Margin = new Padding(4, 4, 4, 4);
      this.cmbHCP13.Name = "cmbHCP13";
      this.cmbHCP13.RightToLeft = RightToLeft.No;
      this.cmbHCP13.Size = new Size(672, 28);
      this.cmbHCP13.TabIndex = 26;
      this.cmbHCP13.Tag = "Reject Reason";
      // 
      // txtHCP06
      // 
      this.txtHCP06.AcceptsReturn = true;
      this.txtHCP06.BackColor = Color.White;
      this.txtHCP06.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP06.Cursor = Cursors.IBeam;
      this.txtHCP06.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP06.ForeColor = SystemColors.WindowText;
      this.txtHCP06.Location = new Point(589, 111);
      this.txtHCP06.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP06.MaxLength = 30;
      this.txtHCP06.Name = "txtHCP06";
      this.txtHCP06.RightToLeft = RightToLeft.No;
      this.txtHCP06.Size = new Size(331, 26);
      this.txtHCP06.TabIndex = 16;
      // 
      // txtHCP07
      // 
      this.txtHCP07.AcceptsReturn = true;
      this.txtHCP07.BackColor = Color.White;
      this.txtHCP07.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP07.Cursor = Cursors.IBeam;
      this.txtHCP07.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP07.ForeColor = SystemColors.WindowText;
      this.txtHCP07.Location = new Point(248, 111);
      this.txtHCP07.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP07.MaxLength = 18;
      this.txtHCP07.Name = "txtHCP07";
      this.txtHCP07.RightToLeft = RightToLeft.No;
      this.txtHCP07.Size = new Size(128, 26);
      this.txtHCP07.TabIndex = 14;
      this.txtHCP07.TextAlign = HorizontalAlignment.Right;
      this.txtHCP07.KeyPress += new KeyPressEventHandler(this.TxtAmt_KeyPress);
      // 
      // txtHCP05
      // 
      this.txtHCP05.AcceptsReturn = true;
      this.txtHCP05.BackColor = Color.White;
      this.txtHCP05.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP05.Cursor = Cursors.IBeam;
      this.txtHCP05.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP05.ForeColor = SystemColors.WindowText;
      this.txtHCP05.Location = new Point(248, 81);
      this.txtHCP05.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP05.MaxLength = 9;
      this.txtHCP05.Name = "txtHCP05";
      this.txtHCP05.RightToLeft = RightToLeft.No;
      this.txtHCP05.Size = new Size(128, 26);
      this.txtHCP05.TabIndex = 10;
      this.txtHCP05.TextAlign = HorizontalAlignment.Right;
      this.txtHCP05.KeyPress += new KeyPressEventHandler(this.TxtAmt_KeyPress);
      // 
      // txtHCP04
      // 
      this.txtHCP04.AcceptsReturn = true;
      this.txtHCP04.BackColor = Color.White;
      this.txtHCP04.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP04.Cursor = Cursors.IBeam;
      this.txtHCP04.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP04.ForeColor = SystemColors.WindowText;
      this.txtHCP04.Location = new Point(248, 52);
      this.txtHCP04.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP04.MaxLength = 30;
      this.txtHCP04.Name = "txtHCP04";
      this.txtHCP04.RightToLeft = RightToLeft.No;
      this.txtHCP04.Size = new Size(352, 26);
      this.txtHCP04.TabIndex = 6;
      // 
      // txtHCP02
      // 
      this.txtHCP02.AcceptsReturn = true;
      this.txtHCP02.BackColor = Color.LightCyan;
      this.txtHCP02.CharacterCasing = CharacterCasing.Upper;
      this.txtHCP02.Cursor = Cursors.IBeam;
      this.txtHCP02.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.txtHCP02.ForeColor = SystemColors.WindowText;
      this.txtHCP02.Location = new Point(792, 20);
      this.txtHCP02.Margin = new Padding(4, 4, 4, 4);
      this.txtHCP02.MaxLength = 18;
      this.txtHCP02.Name = "txtHCP02";
      this.txtHCP02.RightToLeft = RightToLeft.No;
      this.txtHCP02.Size = new Size(128, 26);
      this.txtHCP02.TabIndex = 4;
      this.txtHCP02.TextAlign = HorizontalAlignment.Right;
      this.txtHCP02.KeyPress += new KeyPressEventHandler(this.TxtAmt_KeyPress);
      // 
      // cmbHCP01
      // 
      this.cmbHCP01.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbHCP01.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbHCP01.BackColor = Color.LightCyan;
      this.cmbHCP01.Cursor = Cursors.Default;
      this.cmbHCP01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.cmbHCP01.ForeColor = SystemColors.WindowText;
      this.cmbHCP01.Items.AddRange(new object[] {
        "00 - Zero Pricing",
        "01 - Priced as Billed at 100%",
        "02 - Priced at the Standard Fee Schedule",
        "03 - Priced at a Contractual Percentage",
        "04 - Bundled Pricing",
        "05 - Peer Review Pricing",
        "06 - Per Diem Pricing",
        "07 - Flat Rate Pricing",
        "08 - Combination pricing",
        "09 - Maternity Pricing",
        "10 - Other Pricing",
        "11 - Lower of Cost",
        "12 - Ratio of Cost",
        "13 - Cost Reimbursed",
        "14 - Adjustment Pricing"});
      this.cmbHCP01.Location = new Point(248, 20);
      this.cmbHCP01.Margin = new Padding(4, 4, 4, 4);
      this.cmbHCP01.Name = "cmbHCP01";
      this.cmbHCP01.RightToLeft = RightToLeft.No;
      this.cmbHCP01.Size = new Size(352, 28);
      this.cmbHCP01.TabIndex = 1;
      this.cmbHCP01.Tag = "Pricing Methodology";
      // 
      // btnHCPSave
      // 
      this.btnHCPSave.BackColor = SystemColors.Control;
      this.btnHCPSave.Cursor = Cursors.Default;
      this.btnHCPSave.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.btnHCPSave.ForeColor = SystemColors.ControlText;
      this.btnHCPSave.Location = new Point(949, 79);
      this.btnHCPSave.Margin = new Padding(4, 4, 4, 4);
      this.btnHCPSave.Name = "btnHCPSave";
      this.btnHCPSave.RightToLeft = RightToLeft.No;
      this.btnHCPSave.Size = new Size(87, 50);
      this.btnHCPSave.TabIndex = 32;
      this.btnHCPSave.Text = "Save";
      this.btnHCPSave.TextImageRelation = TextImageRelation.ImageAboveText;
      this.btnHCPSave.UseVisualStyleBackColor = false;
      this.btnHCPSave.Click += new EventHandler(this.BtnHCPSave_Click);
      // 
      // btnHCPClear
      // 
      this.btnHCPClear.BackColor = SystemColors.Control;
      this.btnHCPClear.CausesValidation = false;
      this.btnHCPClear.Cursor = Cursors.Default;
      this.btnHCPClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.btnHCPClear.ForeColor = SystemColors.ControlText;
      this.btnHCPClear.Location = new Point(949, 20);
      this.btnHCPClear.Margin = new Padding(4, 4, 4, 4);
      this.btnHCPClear.Name = "btnHCPClear";
      this.btnHCPClear.RightToLeft = RightToLeft.No;
      this.btnHCPClear.Size = new Size(87, 50);
      this.btnHCPClear.TabIndex = 31;
      this.btnHCPClear.Text = "Clear";
      this.btnHCPClear.TextImageRelation = TextImageRelation.ImageAboveText;
      this.btnHCPClear.UseVisualStyleBackColor = false;
      this.btnHCPClear.Click += new EventHandler(this.BtnHCPClear_Click);
      // 
      // lblHCP12
      // 
      this.lblHCP12.AutoSize = true;
      this.lblHCP12.BackColor = SystemColors.Control;
      this.lblHCP12.Cursor = Cursors.Default;
      this.lblHCP12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP12.ForeColor = SystemColors.ControlText;
      this.lblHCP12.Location = new Point(625, 176);
      this.lblHCP12.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP12.Name = "lblHCP12";
      this.lblHCP12.RightToLeft = RightToLeft.No;
      this.lblHCP12.Size = new Size(93, 20);
      this.lblHCP12.TabIndex = 23;
      this.lblHCP12.Text = "Unit Count:";
      this.lblHCP12.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP11
      // 
      this.lblHCP11.AutoSize = true;
      this.lblHCP11.BackColor = SystemColors.Control;
      this.lblHCP11.Cursor = Cursors.Default;
      this.lblHCP11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP11.ForeColor = SystemColors.ControlText;
      this.lblHCP11.Location = new Point(135, 176);
      this.lblHCP11.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP11.Name = "lblHCP11";
      this.lblHCP11.RightToLeft = RightToLeft.No;
      this.lblHCP11.Size = new Size(112, 20);
      this.lblHCP11.TabIndex = 21;
      this.lblHCP11.Text = "Unit Qualifier:";
      this.lblHCP11.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP10
      // 
      this.lblHCP10.AutoSize = true;
      this.lblHCP10.BackColor = SystemColors.Control;
      this.lblHCP10.Cursor = Cursors.Default;
      this.lblHCP10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP10.ForeColor = SystemColors.ControlText;
      this.lblHCP10.Location = new Point(557, 144);
      this.lblHCP10.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP10.Name = "lblHCP10";
      this.lblHCP10.RightToLeft = RightToLeft.No;
      this.lblHCP10.Size = new Size(155, 20);
      this.lblHCP10.TabIndex = 19;
      this.lblHCP10.Text = "Product/Service ID:";
      this.lblHCP10.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP09
      // 
      this.lblHCP09.AutoSize = true;
      this.lblHCP09.BackColor = SystemColors.Control;
      this.lblHCP09.Cursor = Cursors.Default;
      this.lblHCP09.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP09.ForeColor = SystemColors.ControlText;
      this.lblHCP09.Location = new Point(8, 144);
      this.lblHCP09.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP09.Name = "lblHCP09";
      this.lblHCP09.RightToLeft = RightToLeft.No;
      this.lblHCP09.Size = new Size(228, 20);
      this.lblHCP09.TabIndex = 17;
      this.lblHCP09.Text = "Product /Service ID Qualifier:";
      this.lblHCP09.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP03
      // 
      this.lblHCP03.AutoSize = true;
      this.lblHCP03.BackColor = SystemColors.Control;
      this.lblHCP03.Cursor = Cursors.Default;
      this.lblHCP03.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP03.ForeColor = SystemColors.ControlText;
      this.lblHCP03.Location = new Point(609, 55);
      this.lblHCP03.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP03.Name = "lblHCP03";
      this.lblHCP03.RightToLeft = RightToLeft.No;
      this.lblHCP03.Size = new Size(171, 20);
      this.lblHCP03.TabIndex = 7;
      this.lblHCP03.Text = "Repriced Saving Amt:";
      this.lblHCP03.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP15
      // 
      this.lblHCP15.AutoSize = true;
      this.lblHCP15.BackColor = SystemColors.Control;
      this.lblHCP15.Cursor = Cursors.Default;
      this.lblHCP15.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP15.ForeColor = SystemColors.ControlText;
      this.lblHCP15.Location = new Point(156, 272);
      this.lblHCP15.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP15.Name = "lblHCP15";
      this.lblHCP15.RightToLeft = RightToLeft.No;
      this.lblHCP15.Size = new Size(87, 20);
      this.lblHCP15.TabIndex = 29;
      this.lblHCP15.Text = "Exception:";
      this.lblHCP15.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP14
      // 
      this.lblHCP14.AutoSize = true;
      this.lblHCP14.BackColor = SystemColors.Control;
      this.lblHCP14.Cursor = Cursors.Default;
      this.lblHCP14.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP14.ForeColor = SystemColors.ControlText;
      this.lblHCP14.Location = new Point(85, 240);
      this.lblHCP14.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP14.Name = "lblHCP14";
      this.lblHCP14.RightToLeft = RightToLeft.No;
      this.lblHCP14.Size = new Size(152, 20);
      this.lblHCP14.TabIndex = 27;
      this.lblHCP14.Text = "Policy Compliance:";
      this.lblHCP14.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP13
      // 
      this.lblHCP13.AutoSize = true;
      this.lblHCP13.BackColor = SystemColors.Control;
      this.lblHCP13.Cursor = Cursors.Default;
      this.lblHCP13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP13.ForeColor = SystemColors.ControlText;
      this.lblHCP13.Location = new Point(115, 208);
      this.lblHCP13.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP13.Name = "lblHCP13";
      this.lblHCP13.RightToLeft = RightToLeft.No;
      this.lblHCP13.Size = new Size(124, 20);
      this.lblHCP13.TabIndex = 25;
      this.lblHCP13.Text = "Reject Reason:";
      this.lblHCP13.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP06
      // 
      this.lblHCP06.AutoSize = true;
      this.lblHCP06.BackColor = SystemColors.Control;
      this.lblHCP06.Cursor = Cursors.Default;
      this.lblHCP06.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP06.ForeColor = SystemColors.ControlText;
      this.lblHCP06.Location = new Point(401, 114);
      this.lblHCP06.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP06.Name = "lblHCP06";
      this.lblHCP06.RightToLeft = RightToLeft.No;
      this.lblHCP06.Size = new Size(168, 20);
      this.lblHCP06.TabIndex = 15;
      this.lblHCP06.Text = "Approved APG Code:";
      this.lblHCP06.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP07
      // 
      this.lblHCP07.AutoSize = true;
      this.lblHCP07.BackColor = SystemColors.Control;
      this.lblHCP07.Cursor = Cursors.Default;
      this.lblHCP07.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP07.ForeColor = SystemColors.ControlText;
      this.lblHCP07.Location = new Point(91, 114);
      this.lblHCP07.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP07.Name = "lblHCP07";
      this.lblHCP07.RightToLeft = RightToLeft.No;
      this.lblHCP07.Size = new Size(146, 20);
      this.lblHCP07.TabIndex = 13;
      this.lblHCP07.Text = "Approved Amount:";
      this.lblHCP07.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP05
      // 
      this.lblHCP05.AutoSize = true;
      this.lblHCP05.BackColor = SystemColors.Control;
      this.lblHCP05.Cursor = Cursors.Default;
      this.lblHCP05.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP05.ForeColor = SystemColors.ControlText;
      this.lblHCP05.Location = new Point(196, 85);
      this.lblHCP05.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP05.Name = "lblHCP05";
      this.lblHCP05.RightToLeft = RightToLeft.No;
      this.lblHCP05.Size = new Size(49, 20);
      this.lblHCP05.TabIndex = 9;
      this.lblHCP05.Text = "Rate:";
      this.lblHCP05.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP04
      // 
      this.lblHCP04.AutoSize = true;
      this.lblHCP04.BackColor = SystemColors.Control;
      this.lblHCP04.Cursor = Cursors.Default;
      this.lblHCP04.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP04.ForeColor = SystemColors.ControlText;
      this.lblHCP04.Location = new Point(64, 55);
      this.lblHCP04.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP04.Name = "lblHCP04";
      this.lblHCP04.RightToLeft = RightToLeft.No;
      this.lblHCP04.Size = new Size(178, 20);
      this.lblHCP04.TabIndex = 5;
      this.lblHCP04.Text = "Organization Identifier:";
      this.lblHCP04.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP02
      // 
      this.lblHCP02.AutoSize = true;
      this.lblHCP02.BackColor = SystemColors.Control;
      this.lblHCP02.Cursor = Cursors.Default;
      this.lblHCP02.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP02.ForeColor = SystemColors.ControlText;
      this.lblHCP02.Location = new Point(651, 23);
      this.lblHCP02.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP02.Name = "lblHCP02";
      this.lblHCP02.RightToLeft = RightToLeft.No;
      this.lblHCP02.Size = new Size(134, 20);
      this.lblHCP02.TabIndex = 3;
      this.lblHCP02.Text = "Allowed Amount:";
      this.lblHCP02.TextAlign = ContentAlignment.TopRight;
      // 
      // lblHCP01
      // 
      this.lblHCP01.AutoSize = true;
      this.lblHCP01.BackColor = SystemColors.Control;
      this.lblHCP01.Cursor = Cursors.Default;
      this.lblHCP01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.lblHCP01.ForeColor = SystemColors.ControlText;
      this.lblHCP01.Location = new Point(71, 23);
      this.lblHCP01.Margin = new Padding(4, 0, 4, 0);
      this.lblHCP01.Name = "lblHCP01";
      this.lblHCP01.RightToLeft = RightToLeft.No;
      this.lblHCP01.Size = new Size(165, 20);
      this.lblHCP01.TabIndex = 0;
      this.lblHCP01.Text = "Pricing Methodology:";
      this.lblHCP01.TextAlign = ContentAlignment.TopRight;
      // 
      // starHCP01
      // 
      this.starHCP01.BackColor = SystemColors.Control;
      this.starHCP01.Cursor = Cursors.Default;
      this.starHCP01.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
      this.starHCP01.ForeColor = Color.Red;
      this.starHCP01.Location = new Point(609, 20);
      this.starHCP01.Margin = new Padding(4, 0, 4, 0);
      this.starHCP01.Name = "starHCP01";
      this.starHCP01.RightToLeft = RightToLeft.No;
      this.starHCP01.Size = new Size(12, 21);
      this.starHCP01.TabIndex = 2;
      this.starHCP01.Text = "*";
      this.starHCP01.TextAlign = ContentAlignment.TopCenter;
      // 
      // starHCP02
      // 
      this.starHCP02.BackColor = SystemColors.Control;
      this.starHCP02.Cursor = Cursors.Default;
      this.starHCP02.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
      this.starHCP02.ForeColor = Color.Red;
      this.starHCP02.Location = new Point(929, 20);
      this.starHCP02.Margin = new Padding(4, 0, 4, 0);
      this.starHCP02.Name = "starHCP02";
      this.starHCP02.RightToLeft = RightToLeft.No;
      this.starHCP02.Size = new Size(12, 21);
      this.starHCP02.TabIndex = 34;
      this.starHCP02.Text = "*";
      this.starHCP02.TextAlign = ContentAlignment.TopCenter;
      // 
      // CntrlLineRepricing
      // 
      this.AutoScaleDimensions = new SizeF(8F, 16F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.grpHSD);
      this.Margin = new Padding(4, 4, 4, 4);
      this.Name = "CntrlLineRepricing";
      this.Size = new Size(1084, 353);
      this.grpHSD.ResumeLayout(false);
      this.grpHSD.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
