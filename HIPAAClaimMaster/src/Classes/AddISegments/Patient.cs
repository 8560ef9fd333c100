/*
 * Paints the patient's additional-information section of a claim printout: marital status, race or
 * ethnicity codes with their collection method, and reference identifiers in two columns inside a
 * frame. _Paint reads the claim values and returns early when cSubsRelationship2 value 1 is "18"
 * or every field is empty. Otherwise it reserves space through CheckForNewPage and draws rows
 * while advancing the shared mImageHeight cursor. Returning false asks for the section to be
 * painted again on the next page.
 */
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    /// <summary>
    /// Patient extra details; the section is skipped when the relationship code is "18".
    /// </summary>
    internal class Patient : AddISegment
    {
        public Patient(AddIform frm) : base(frm) { }

        protected override bool _Paint()
        {
            if ( Claim.Value(ClaimICL.cSubsRelationship2, 1).StringValue == "18")
                return true;
            string martialStatus = Claim.Value(ClaimICL.cPatient_two, 1).StringValue;
            string race = Claim.Value(ClaimICL.cPatient_two, 2).StringValue;
            string raceCodes = "";
            for (int i = 1; i <=  Claim.Value(ClaimICL.cPatientextra4, 1).count; i++)
            {
                // Race codes keep their trailing space here, so the checks below use
                // IsNullOrWhiteSpace to treat blanks as empty.
                raceCodes +=  Claim.TextValue(ClaimICL.cPatientextra4, 1, i, 3).StringValue + " ";
            }
            if (string.IsNullOrEmpty( Claim.Value(ClaimICL.cPatientextra_identification, 1).StringValue) &&
                string.IsNullOrWhiteSpace(raceCodes) &&
                string.IsNullOrEmpty(martialStatus) &&
                string.IsNullOrEmpty(race))
                return true;
            // Adds a 10-unit gap above the header unless the section starts at the top of the
            // page.
            if (mImageHeight > 10)
                mImageHeight += 10;
            int italine = 5;
            if (!string.IsNullOrEmpty(martialStatus))
                italine += 5;
            // This row test must match the draw condition further down, or the reserved height
            // will differ from what is printed.
            if (!string.IsNullOrEmpty(race) || !string.IsNullOrWhiteSpace(raceCodes))
                italine += 5;
            // Identifiers print two per row, so the estimate allows 5 per started pair;
            // 3 identifiers reserve 10.
            if (CheckForNewPage(italine + (Claim.Value(ClaimICL.cPatientextra_identification, 1).count + 1) / 2 * 5))
                return false;

            oPrinter.DrawString("Patient: Additional Information", HeaderFont, System.Drawing.Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            // Top of the framed box; the header stays above it, outside the frame.
            int pageTop = mImageHeight;
            if (!string.IsNullOrEmpty(martialStatus))
            {
                oPrinter.DrawString("Marital Status:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.MaritalStatus ,martialStatus), DataFont, System.Drawing.Brushes.Black, 45, mImageHeight);
                mImageHeight += 5;
            }
            if (!string.IsNullOrEmpty(race) || !string.IsNullOrWhiteSpace(raceCodes))
            {
                oPrinter.DrawString("Race or Ethnicity Information:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(raceCodes, DataFont, System.Drawing.Brushes.Black, 50, mImageHeight);
                oPrinter.DrawString("Race or Ethnicity Collection Method:", LabelFont, PaintBrush, 108, mImageHeight);
                oPrinter.DrawString(race, DataFont, System.Drawing.Brushes.Black, 160, mImageHeight);
                mImageHeight += 5;
            }
            int I = 1;
            for (; I <=  Claim.Value(ClaimICL.cPatientextra_identification, 1).count; I++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(ClaimICL.cPatientextra_identification, 1, I).StringValue), LabelFont, PaintBrush, 8 + ((I + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString( Claim.SubValue(ClaimICL.cPatientextra_identification1, 1, I).StringValue, DataFont, System.Drawing. Brushes.Black, 65 + ((I + 1) % 2) * 100, mImageHeight);
                // The row advances after each right-hand (even) entry.
                if (I % 2 == 0)
                    mImageHeight += 5;
            }
            if (I % 2 == 0)
                mImageHeight += 5;
            // The frame is drawn only when at least one row was printed below the header.
            if (mImageHeight > pageTop)
                oPrinter.DrawRectangle(DrawPen, 5, pageTop, 195 , mImageHeight - pageTop);
            return true;
        }
    }
}
