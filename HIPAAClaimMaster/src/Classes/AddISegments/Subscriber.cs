/*
 * Prints the subscriber additional-information section: marital status, a race or ethnicity row
 * and reference identifications two per row, framed below a header. Every value is read before any
 * drawing. This lets the section be skipped when all four sources are empty and lets the reserved
 * height be sized from the rows that will appear. _Paint returns false without drawing when
 * CheckForNewPage returns true.
 */
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class Subscriber : AddISegment
    {
        public Subscriber(AddIform frm) : base(frm) { }
        protected override bool _Paint()
        {
            string martialStatus =  Claim.Value(ClaimICL.cSubscriber_two, 1).StringValue;
            string race = Claim.Value(ClaimICL.cSubscriber_two, 2).StringValue;
            string raceCodes = "";
            // Piece 3 of each cSubscriberextra4 entry is appended with a trailing space and the
            // result is trimmed, so entries A and B give "A B".
            for (int i = 1; i <=  Claim.Value(ClaimICL.cSubscriberextra4, 1).count; i++)
            {
                raceCodes += Claim.TextValue(ClaimICL.cSubscriberextra4, 1, i, 3).StringValue + " ";
            }
            raceCodes = raceCodes.Trim();
            if (string.IsNullOrEmpty( Claim.Value(ClaimICL.cSubscriberextra_identification, 1).StringValue) &&
                string.IsNullOrEmpty(raceCodes) &&
                string.IsNullOrEmpty(martialStatus) &&
                string.IsNullOrEmpty(race))
                return true;
            // The section top is taken before the 10-unit gap is added; the frame itself starts
            // below the header.
            int pageTop = mImageHeight;
            if (mImageHeight > 10)
                mImageHeight += 10;
            // italine counts the header and each optional row at 5 units. With marital status and
            // race present it is 15, and two references add 10 more, because 5 is reserved per
            // reference even though two share a row.
            int italine = 5;
            if (!string.IsNullOrEmpty(martialStatus))
                italine += 5;
            if (!string.IsNullOrEmpty(race) || !string.IsNullOrWhiteSpace(raceCodes))
                italine += 5;
            if (CheckForNewPage(italine+  Claim.Value(ClaimICL.cSubscriberextra_identification, 1).count * 5))
                return false;

            oPrinter.DrawString("Subscriber: Additional Information", HeaderFont, System.Drawing.Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            int frameTop = mImageHeight;
            if (!string.IsNullOrEmpty(martialStatus))
            {
                oPrinter.DrawString("Marital Status:", LabelFont, PaintBrush, 8, mImageHeight);
                // Marital status is printed as its MaritalStatus dictionary lookup, not as the raw
                // code.
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.MaritalStatus ,martialStatus ), DataFont, System.Drawing.Brushes.Black, 45, mImageHeight);
                mImageHeight += 5;
            }
            if (!string.IsNullOrEmpty(race) || !string.IsNullOrEmpty(raceCodes))
            {
                oPrinter.DrawString("Race or Ethnicity Information:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(raceCodes, DataFont, System.Drawing.Brushes.Black, 50, mImageHeight);
                oPrinter.DrawString("Race or Ethnicity Collection Method:", LabelFont, PaintBrush, 108, mImageHeight);
                oPrinter.DrawString(race, DataFont, System.Drawing.Brushes.Black, 160, mImageHeight);
                mImageHeight += 5;
            }
            // Odd i goes in the left column at x 8 and 65, even i in the right column at 108 and
            // 165. The row advances only after an even i that is not the last, so the cursor stays
            // on the final reference row.
            for (int i = 1; i <=  Claim.Value(ClaimICL.cSubscriberextra_identification, 1).count; i++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode,Claim.SubValue(ClaimICL.cSubscriberextra_identification, 1, i).StringValue), LabelFont, PaintBrush, 8 + ((i+1) % 2) * 100, mImageHeight);
                oPrinter.DrawString( Claim.SubValue(ClaimICL.cSubscriberextra_identification1, 1, i).StringValue, DataFont, System.Drawing. Brushes.Black, 65 + ((i + 1) % 2) * 100, mImageHeight);
                if ((i + 1) % 2 == 1 && i < Claim.Value(ClaimICL.cSubscriberextra_identification, 1).count)
                    mImageHeight += 5;
            }
            // Because the last reference row never advances the cursor, the frame adds 5 when any
            // references exist. With three references the cursor moves 5 once, and the frame
            // covers 10 units of references.
            if (mImageHeight > pageTop)
                oPrinter.DrawRectangle(DrawPen, 5, frameTop, 195 , mImageHeight - frameTop + (Claim.Value(ClaimICL.cSubscriberextra_identification, 1).count > 0 ? 5 : 0));
            return true;
        }
    }
}
