/*
 * Draws the optional entity blocks of a claim printout: pay-to plan, responsible party, card
 * holder, data receiver, and the additional information for subscriber and patient. Each class
 * overrides _Paint and follows the same path. It returns true at once when its key field is empty,
 * adds 10 of spacing when the static AddISegment.mImageHeight cursor is below the top, and
 * reserves height with CheckForNewPage. It returns false without drawing if a new page is needed.
 * Otherwise it draws a heading and labelled rows, advancing the shared cursor by 5 per row, and
 * frames the rows with a rectangle 195 wide.
 */
using System;
using PdfSharp.Drawing;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    //##################################################################################
    // Grouping segments for easier Paint control
    public class PayToPlan : AddISegment
    {
        public PayToPlan(AddIform frm) : base(frm) { }

        /// <summary>
        /// Values of fields 35–46 are read at position 2.
        /// </summary>
        public override bool _Paint()
        {
            // The block is skipped when the city value (42, 2) is empty, even if a name is
            // present.
            if (String.IsNullOrEmpty(Claim.Value(42, 2).StringValue))
                return true;

            if (AddISegment.mImageHeight > 10)
                AddISegment.mImageHeight += 10;

            int height = 25;        // Title
            // Reserves 25 for the heading and fixed rows, plus 5 per pair of reference entries.
            // For example, 3 entries give 25 + (4 / 2) * 5 = 35.
            height += (Claim.Value(45, 2).count + 1) / 2 * 5;
            if (CheckForNewPage(height))
                return false;

            oPrinter.DrawString("Pay-To Plan", HeaderFont, BlackBrush, 8, mImageHeight);
            AddISegment.mImageHeight += 5;
            // The frame starts under the heading, so the heading itself stays outside the box.
            int startHeight = AddISegment.mImageHeight;            // Draw Box startHeight
            oPrinter.DrawString("Name:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString(Claim.Value(35, 2).StringValue, DataFont, BlackBrush, 25, mImageHeight);
            // First, middle and suffix are drawn on the name row only when present. The last name
            // is always drawn.
            if (!String.IsNullOrEmpty(Claim.Value(36, 2).StringValue))
            {
                oPrinter.DrawString("First:", LabelFont, PaintBrush, 60, mImageHeight);
                oPrinter.DrawString(Claim.Value(36, 2).StringValue, DataFont, BlackBrush, 80, mImageHeight);
            }
            if (!String.IsNullOrEmpty(Claim.Value(37, 2).StringValue))
            {
                oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 120, mImageHeight);
                oPrinter.DrawString(Claim.Value(37, 2).StringValue, DataFont, BlackBrush, 140, mImageHeight);
            }
            if (!String.IsNullOrEmpty(Claim.Value(38, 2).StringValue))
            {
                oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);
                oPrinter.DrawString(Claim.Value(38, 2).StringValue, DataFont, BlackBrush, 190, mImageHeight);
            }
            mImageHeight += 5;
            oPrinter.DrawString("Address:", LabelFont, PaintBrush, 8, mImageHeight);
            // Sub-value marks in the address are replaced by spaces, so multiple address parts
            // print on one line.
            oPrinter.DrawString(Claim.Value(41, 2).StringValue.Replace(Unidata.SVM, " "), DataFont, BlackBrush, 25, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("City:", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("State", LabelFont, PaintBrush, 70, mImageHeight);
            oPrinter.DrawString("Zip", LabelFont, PaintBrush, 110, mImageHeight);
            oPrinter.DrawString(Claim.Value(42, 2).StringValue, DataFont, BlackBrush, 25, mImageHeight);
            oPrinter.DrawString(Claim.Value(43, 2).StringValue, DataFont, BlackBrush, 80, mImageHeight);
            oPrinter.DrawString(Claim.Value(44, 2).StringValue, DataFont, BlackBrush, 120, mImageHeight);
            mImageHeight += 5;
            // The qualifier in (39, 2) is looked up in Dictionaries.IDCode for the label, but only
            // when an ID value exists in (40, 2).
            if (!String.IsNullOrEmpty(Claim.Value(40, 2).StringValue))
            {
                oPrinter.DrawString(Dictionaries.IDCode[Claim.Value(39, 2).StringValue], LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(40, 2).StringValue, DataFont, BlackBrush, 70, mImageHeight);
                mImageHeight += 5;
            }
            // Odd i go in the left column (8/65) and even i in the right (108/165). The cursor
            // advances after each right entry and after the last entry. With 3 entries: 1 left, 2
            // right and advance, 3 left and advance, for two rows.
            for (int i = 1; i <= Claim.Value(45, 2).count; i++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(45, 2, i).StringValue), LabelFont, PaintBrush, 8 + ((i + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(46, 2, i).StringValue, DataFont, BlackBrush, 65 + ((i + 1) % 2) * 100, mImageHeight);
                if (((i + 1) % 2 == 1) || (i == Claim.Value(45, 2).count))
                    mImageHeight += 5;
            }
            // The taxonomy row appears only when (17, 1) equals "PT"; the code is then taken from
            // (17, 3).
            if (Claim.Value(17, 1).StringValue == "PT")
            {
                oPrinter.DrawString("Billing Provider's Taxonomy Code", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(17, 3).StringValue, DataFont, BlackBrush, 60, mImageHeight);
                mImageHeight += 5;
            }
            if (AddISegment.mImageHeight > startHeight)
                oPrinter.DrawRectangle(DrawPen, 5, startHeight, 195, mImageHeight - startHeight);
            return true;
        }
    }

    //##################################################################################
    // Grouping segments for easier Paint control
    public class ResponsibleParty : AddISegment
    {
        public ResponsibleParty(AddIform frm) : base(frm) { }

        public override bool _Paint()
        {
            // Field 266 is the last name and the key for this block; the rest of the name comes
            // from the three values of field 265.
            if (String.IsNullOrEmpty(Claim.Field(266).StringValue))
                return true;

            if (AddISegment.mImageHeight > 10)
                AddISegment.mImageHeight += 10;

            // Only 20 is reserved, whether or not the address rows below are drawn.
            int height = 20;        // Title
            if (CheckForNewPage(height))
                return false;

            oPrinter.DrawString("Responsible Party", HeaderFont, BlackBrush, 9, mImageHeight);
            AddISegment.mImageHeight += 5;
            int startHeight = AddISegment.mImageHeight;            // Draw Box startHeight

            oPrinter.DrawString("Last Name:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 145, mImageHeight);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);

            oPrinter.DrawString(Claim.Field(266).StringValue, DataFont, BlackBrush, 27, mImageHeight);
            oPrinter.DrawString(Claim.Value(265, 1).StringValue, DataFont, BlackBrush, 98, mImageHeight);
            oPrinter.DrawString(Claim.Value(265, 2).StringValue, DataFont, BlackBrush, 156, mImageHeight);
            oPrinter.DrawString(Claim.Value(265, 3).StringValue, DataFont, BlackBrush, 189, mImageHeight);
            mImageHeight += 5;

            // The two address rows are drawn only when field 269 has a value. Its values 1 and 2
            // fill Address and Address 2, and fields 270–272 fill city, state and zip.
            if (!String.IsNullOrEmpty(Claim.Field(269).StringValue))
            {
                oPrinter.DrawString("Address:", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString("Address 2:", LabelFont, PaintBrush, 100, mImageHeight);
                oPrinter.DrawString(Claim.Value(269, 1).StringValue, DataFont, BlackBrush, 27, mImageHeight);
                oPrinter.DrawString(Claim.Value(269, 2).StringValue, DataFont, BlackBrush, 117, mImageHeight);
                mImageHeight += 5;

                oPrinter.DrawString("City:", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString("State:", LabelFont, PaintBrush, 80, mImageHeight);
                oPrinter.DrawString("Zip:", LabelFont, PaintBrush, 100, mImageHeight);
                oPrinter.DrawString(Claim.Field(270).StringValue, DataFont, BlackBrush, 27, mImageHeight);
                oPrinter.DrawString(Claim.Field(271).StringValue, DataFont, BlackBrush, 89, mImageHeight);
                oPrinter.DrawString(Claim.Field(272).StringValue, DataFont, BlackBrush, 107, mImageHeight);
                mImageHeight += 5;
            }

            // The frame is drawn unconditionally, since at least the name row is always drawn.
            oPrinter.DrawRectangle(DrawPen, 5, startHeight, 195, mImageHeight - startHeight);
            return true;
        }
    }

    //##################################################################################
    // Grouping segments for easier Paint control
    public class CreditCardHolder : AddISegment
    {
        public CreditCardHolder(AddIform frm) : base(frm) { }

        public override bool _Paint()
        {
            // The first value of field 74 keys this block. Its four sub-values are the name parts
            // drawn below, while the second value of field 74 belongs to DataReceiver.
            if (String.IsNullOrEmpty(Claim.Value(74, 1).StringValue))
                return true;

            if (AddISegment.mImageHeight > 10)
                AddISegment.mImageHeight += 10;

            int height = 20;        // Title
            if (CheckForNewPage(height))
                return false;

            oPrinter.DrawString("Credit/Debit Card Holder Information", HeaderFont, BlackBrush, 9, mImageHeight);
            AddISegment.mImageHeight += 5;
            int startHeight = AddISegment.mImageHeight;            // Draw Box startHeight

            oPrinter.DrawString("Last Name:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString("First:", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 145, mImageHeight);
            oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);

            oPrinter.DrawString(Claim.SubValue(74, 1, 1).StringValue, DataFont, BlackBrush, 27, mImageHeight);
            oPrinter.DrawString(Claim.SubValue(74, 1, 2).StringValue, DataFont, BlackBrush, 98, mImageHeight);
            oPrinter.DrawString(Claim.SubValue(74, 1, 3).StringValue, DataFont, BlackBrush, 156, mImageHeight);
            oPrinter.DrawString(Claim.SubValue(74, 1, 4).StringValue, DataFont, BlackBrush, 189, mImageHeight);
            mImageHeight += 5;

            oPrinter.DrawString("Card Number:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString(Claim.Field(75).StringValue, DataFont, BlackBrush, 31, mImageHeight);
            mImageHeight += 5;

            // Up to two reference pairs from fields 76 and 77 share one row. The second pair, at x
            // 95/135, is drawn only when (76, 2) is present.
            if (!String.IsNullOrEmpty(Claim.Field(76).StringValue))
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(76, 1).StringValue) + ":", LabelFont, PaintBrush, 9, mImageHeight);
                oPrinter.DrawString(Claim.Value(77, 1).StringValue, DataFont, BlackBrush, 43, mImageHeight);
                if (!String.IsNullOrEmpty(Claim.Value(76, 2).StringValue))
                {
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.Value(76, 2).StringValue) + ":", LabelFont, PaintBrush, 95, mImageHeight);
                    oPrinter.DrawString(Claim.Value(77, 2).StringValue, DataFont, BlackBrush, 135, mImageHeight);
                }
                mImageHeight += 5;
            }

            oPrinter.DrawRectangle(DrawPen, 5, startHeight, 195, mImageHeight - startHeight);
            return true;
        }
    }

    //##################################################################################
    // Grouping segments for easier Paint control
    public class DataReceiver : AddISegment
    {
        public DataReceiver(AddIform frm) : base(frm) { }

        public override bool _Paint()
        {
            // The block is keyed on the second value of field 74, the same field whose first value
            // CreditCardHolder uses.
            if (String.IsNullOrEmpty(Claim.Value(74, 2).StringValue))
                return true;

            if (AddISegment.mImageHeight > 10)
                AddISegment.mImageHeight += 10;

            // Reserves 10: the heading plus the single name row.
            int height = 10;        // Title
            if (CheckForNewPage(height))
                return false;

            oPrinter.DrawString("Data Receiver Information", HeaderFont, BlackBrush, 9, mImageHeight);
            AddISegment.mImageHeight += 5;
            int startHeight = AddISegment.mImageHeight;            // Draw Box startHeight

            oPrinter.DrawString("Name:", LabelFont, PaintBrush, 9, mImageHeight);
            oPrinter.DrawString(Claim.Value(74, 2).StringValue, DataFont, BlackBrush, 27, mImageHeight);
            mImageHeight += 5;

            oPrinter.DrawRectangle(DrawPen, 5, startHeight, 195, mImageHeight - startHeight);
            return true;
        }
    }

    //##################################################################################
    // Grouping segments for easier Paint control
    public class Subscriber : AddISegment
    {
        public Subscriber(AddIform frm) : base(frm) { }

        public override bool _Paint()
        {
            // Marital status and race collection method are the two values of field 106.
            string maritalStatus = Claim.Value(106, 1).StringValue;
            string raceCode = Claim.Value(106, 2).StringValue;
            string raceDescription = "";
            int i = 1;
            // The race description joins the third text part of each sub-value of (78, 1) with
            // spaces. Trim removes the trailing space left by the join.
            for (; i <= Claim.Value(78, 1).count; i++)
                raceDescription += Claim.TextValue(78, 1, i, 3).StringValue + " ";
            raceDescription = raceDescription.Trim();

            // Nothing is drawn only when the reference codes (72, 1), race description, marital
            // status and race code are all empty.
            if ((String.IsNullOrEmpty(Claim.Value(72, 1).StringValue)) && (String.IsNullOrEmpty(raceDescription)) &&
                (String.IsNullOrEmpty(maritalStatus)) && (String.IsNullOrEmpty(raceCode)))
                return true;

            // startHeight is taken before the spacing and heading and serves only for the final
            // size test. The frame itself uses frameTop.
            int startHeight = AddISegment.mImageHeight;
            if (AddISegment.mImageHeight > 10)
                AddISegment.mImageHeight += 10;

            int height = 5;        // Title + Right
            if (!String.IsNullOrEmpty(maritalStatus))
                height += 5;
            if (!String.IsNullOrEmpty(raceCode) || (!String.IsNullOrWhiteSpace(raceDescription)))
                height += 5;

            // Reserves 5 for the heading, 5 for each optional row, and 5 per reference entry
            // rather than per pair of entries.
            if (CheckForNewPage(height + (Claim.Value(72, 1).count * 5))) // Lines
                return false;

            oPrinter.DrawString("Subscriber: Additional Information", HeaderFont, BlackBrush, 8, mImageHeight);
            AddISegment.mImageHeight += 5;
            int frameTop = AddISegment.mImageHeight;

            if (!String.IsNullOrEmpty(maritalStatus))
            {
                oPrinter.DrawString("Marital Status:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.MaritalStatus, maritalStatus), DataFont, BlackBrush, 45, mImageHeight);
                AddISegment.mImageHeight += 5;
            }
            if (!String.IsNullOrEmpty(raceDescription) || !String.IsNullOrEmpty(raceCode))
            {
                oPrinter.DrawString("Race or Ethnicity Information:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(raceDescription, DataFont, BlackBrush, 50, mImageHeight);
                oPrinter.DrawString("Race or Ethnicity Collection Method:", LabelFont, PaintBrush, 108, mImageHeight);
                oPrinter.DrawString(raceCode, DataFont, BlackBrush, 160, mImageHeight);
                AddISegment.mImageHeight += 5;
            }

            // Entries alternate left (8/65) and right (108/165). The cursor advances after a right
            // entry only when more entries follow, so it stays on the last reference row.
            for (i = 1; i <= Claim.Value(72, 1).count; i++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(72, 1, i).StringValue), LabelFont, PaintBrush, 8 + ((i + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(73, 1, i).StringValue, DataFont, BlackBrush, 65 + ((i + 1) % 2) * 100, mImageHeight);

                if (((i + 1) % 2 == 1) && (i < Claim.Value(72, 1).count))
                    AddISegment.mImageHeight += 5;
            }
            // The extra 5 stretches the frame over that last reference row when there are any
            // entries. For example, 3 entries advance once, so the frame covers the one row passed
            // plus 5.
            if (AddISegment.mImageHeight > startHeight)
                oPrinter.DrawRectangle(DrawPen, 5, frameTop, 195, mImageHeight - frameTop + (Claim.Value(72, 1).count > 0 ? 5 : 0));
            return true;
        }
    }

    //##################################################################################
    // Grouping segments for easier Paint control
    public class Patient : AddISegment
    {
        public Patient(AddIform frm) : base(frm) { }

        public override bool _Paint()
        {
            // The block is skipped when (54, 1) equals "18".
            if (Claim.Value(54, 1).StringValue == "18")
                return true;

            string maritalStatus = Claim.Value(107, 1).StringValue;
            string raceCode = Claim.Value(107, 2).StringValue;
            string raceDescription = "";
            int i = 1;
            // Unlike Subscriber, the joined description is not trimmed, so the checks below use
            // IsNullOrWhiteSpace to treat a description made only of spaces as empty.
            for (; i <= Claim.Value(105, 1).count; i++)
                raceDescription += Claim.TextValue(105, 1, i, 3).StringValue + " ";

            // The block is skipped only when reference codes (100, 1), race description, marital
            // status and race code are all empty.
            if ((String.IsNullOrEmpty(Claim.Value(100, 1).StringValue)) && (String.IsNullOrWhiteSpace(raceDescription)) &&
                (String.IsNullOrEmpty(maritalStatus)) && (String.IsNullOrEmpty(raceCode)))

                return true;
            if (AddISegment.mImageHeight > 10)
                AddISegment.mImageHeight += 10;

            int height = 5;        // Title + Right
            if (!String.IsNullOrEmpty(maritalStatus))
                height += 5;
            if (!String.IsNullOrEmpty(raceCode) || (!String.IsNullOrWhiteSpace(raceDescription)))
                height += 5;

            // Reserves 5 for the heading, 5 per optional row, and 5 per pair of reference entries.
            // For example, 3 entries add (4 / 2) * 5 = 10.
            if (CheckForNewPage(height + ((Claim.Value(100, 1).count + 1) / 2 * 5)))  // Lines
                return false;

            oPrinter.DrawString("Patient: Additional Information", HeaderFont, BlackBrush, 8, mImageHeight);
            AddISegment.mImageHeight += 5;
            int startHeight = AddISegment.mImageHeight;

            if (!String.IsNullOrEmpty(maritalStatus))
            {
                oPrinter.DrawString("Marital Status:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.MaritalStatus, maritalStatus), DataFont, BlackBrush, 45, mImageHeight);
                AddISegment.mImageHeight += 5;
            }
            if (!String.IsNullOrWhiteSpace(raceDescription) || !String.IsNullOrEmpty(raceCode))
            {
                oPrinter.DrawString("Race or Ethnicity Information:", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(raceDescription, DataFont, BlackBrush, 50, mImageHeight);
                oPrinter.DrawString("Race or Ethnicity Collection Method:", LabelFont, PaintBrush, 108, mImageHeight);
                oPrinter.DrawString(raceCode, DataFont, BlackBrush, 160, mImageHeight);
                AddISegment.mImageHeight += 5;
            }

            for (i = 1; i <= Claim.Value(100, 1).count; i++)
            {
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.SubValue(100, 1, i).StringValue), LabelFont, PaintBrush, 8 + ((i + 1) % 2) * 100, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(101, 1, i).StringValue, DataFont, BlackBrush, 65 + ((i + 1) % 2) * 100, mImageHeight);

                // The cursor advances after each even entry, which completes a two-column row.
                if (i % 2 == 0)
                    AddISegment.mImageHeight += 5;
            }
            // After the loop i is count + 1. An even i means the count was odd, so the half-filled
            // last row still needs its 5. With 3 entries i ends at 4 and advances; with 2 it ends
            // at 3 and does not; with 0 it ends at 1 and nothing is added.
            if (i % 2 == 0)
                AddISegment.mImageHeight += 5;

            if (AddISegment.mImageHeight > startHeight)
                oPrinter.DrawRectangle(DrawPen, 5, startHeight, 195, mImageHeight - startHeight);
            return true;
        }
    }
}
