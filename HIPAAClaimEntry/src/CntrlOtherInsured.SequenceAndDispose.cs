/*
 * For 5010 claims, changing the payer sequence switches the insurance type field between
 * situational (primary) and required (any other code), and disposal releases the designer
 * components.
 */
namespace HIPAAClaimEntry {
    partial class CntrlOtherInsured {
        private void CmbSeq_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (Classes.ClaimEntry.ClaimIs5010) {
                string sequenceCode = cmbSeq.Text == "" ? "" : cmbSeq.Text.Substring(0, 1);
                // Only "P" makes the field situational. For example, "S - Secondary" turns it
                // required and shows the star, which validation then enforces.
                if (sequenceCode == "P") {
                    cmbInsuranceType.BackColor = Classes.ClaimEntry.ColorSituational;
                    starInsuranceType.Visible = false;
                }
                else {
                    cmbInsuranceType.BackColor = Classes.ClaimEntry.ColorRequired;
                    starInsuranceType.Visible = true;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
