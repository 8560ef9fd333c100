/*
 * Prints the claim's notes and its per-line notes as labelled, bordered rows, with each note's
 * text wrapped into 5-unit rows. PaintClaim reads claim field 136 and PaintLines reads field 345,
 * taking a type code and a text from each note. Both return false when CheckForNewPage reports
 * that the needed height will not fit. They resume on the next call through _startClaimNote, or
 * through the inherited _startPosition and _startSubPosition. HeaderPrinted, set by PaintClaim,
 * stops PaintLines from drawing its own header, and LineHeaderPrinted keeps that header to one per
 * claim.
 */
using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    public class NTE : AddISegmentWithLines
    {
        /// <summary>
        /// Index of the next note within the current service line. It advances after each printed
        /// note and returns to 1 when a line is finished, so a page break inside a line resumes at
        /// the first unprinted note.
        /// </summary>
        public int _startSubPosition;
        /// <summary>
        /// Index of the claim note to print first. A page break sets it to the note that did not
        /// fit, and it returns to 1 once every note is printed.
        /// </summary>
        private int _startClaimNote = 1;

        public NTE(AddIform frm)
          : base(frm)
        {
            _startSubPosition = 1;
        }
        public override bool PaintClaim()
        {
            if (string.IsNullOrEmpty(Claim.Field(136).StringValue)) //no Notes
            {
                return true;
            }
            if (Claim.Field(136).count == 1)  //there is only one note 
            {
                if (Claim.SubValue(136, 1, 1).StringValue == "ADD")  //the note is an ADD. nothing else below despite formatting error
                {
                    if (Claim.SubValue(136, 1, 2).StringValue.Length <= 17)  //nothing below
                    {
                        return true;
                    }
                }
            }

            // Twenty-five units must be free for the header and the first note; otherwise the call
            // returns false before drawing anything.
            if (CheckForNewPage(25))
            {
                return false;
            }

            if (mImageHeight > 10)
            {
                //just to separate the segments a bit
                mImageHeight += 10;
            }
            // The header is drawn on every call that gets this far, including a call that resumes
            // at _startClaimNote on a new page.
            oPrinter.DrawString("Claim Notes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            HeaderPrinted = true;

            for (int i = _startClaimNote; i <= Claim.Field(136).count; i++)
            {
                string noteDesc = "";
                // Codes without a case leave noteDesc empty, so the label prints as a bare colon.
                switch (Claim.SubValue(136, i, 1).StringValue)
                {
                    case "ADD":
                        noteDesc = "Additional Information"; break;
                    case "CER":
                        noteDesc = "Certification Narrative"; break;
                    case "DCP":
                        noteDesc = "Goals, Rehab. Potential, or Discharge"; break;
                    case "DGN":
                        noteDesc = "Diagnosis Description"; break;
                    case "PMT":
                        noteDesc = "Payment"; break;
                    case "TPO":
                        noteDesc = "Third Party Organization Notes"; break;
                    case "ALG":
                        noteDesc = "Allergies"; break;
                    case "DME":
                        noteDesc = "Durable Medical Equipment (DME) and Supplies"; break;
                    case "MED":
                        noteDesc = "Medications"; break;
                    case "NTR":
                        noteDesc = "Nutritional Requirements"; break;
                    case "ODT":
                        noteDesc = "Orders for Disciplines and Treatments"; break;
                    case "RHB":
                        noteDesc = "Functional Limitations, Reason Homebound, or Both"; break;
                    case "RLH":
                        noteDesc = "Reasons Patient Leaves Home"; break;
                    case "RNH":
                        noteDesc = "Times and Reasons Patient Not at Home"; break;
                    case "SET":
                        noteDesc = "Unusual Home, Social Environment, or Both"; break;
                    case "SFM":
                        noteDesc = "Safety Measures"; break;
                    case "SPT":
                        noteDesc = "Supplementary Plan of Treatment"; break;
                    case "UPI":
                        noteDesc = "Updated Information"; break;
                }

                // The text is split with a width argument of 64, and each piece takes a 5-unit
                // row. Three pieces need len = 15, and the whole note must fit on the current
                // page.
                string[] splitArr = StringFunc.Split(Claim.SubValue(136, i, 2).StringValue, 64);
                int len = splitArr.Length * 5;
                if (CheckForNewPage(len))
                {
                    _startClaimNote = i;
                    return false;
                }

                oPrinter.DrawString(noteDesc + ":", LabelFont, PaintBrush, 7, mImageHeight);

                // The box is drawn before the text and sized from len, so it matches the rows the
                // loop below adds.
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, len);

                foreach (string s in splitArr)
                {
                    oPrinter.DrawString(s, DataFont, BlackBrush, 80, mImageHeight);
                    mImageHeight += 5;
                }
            }
            _startClaimNote = 1;
            return true;
        }

        public override bool PaintLines()
        {
            DynamicArray notedata = new DynamicArray();
            notedata.Field(1).StringValue = Claim.Field(345).StringValue;
            if (string.IsNullOrEmpty(notedata.Field(1).StringValue))
            {
                return true;
            }
            if (CheckForNewPage(15))
            {
                return false;
            }

            // The line header is skipped when PaintClaim has already drawn the claim header, and
            // after it has been drawn once.
            if (!HeaderPrinted && !LineHeaderPrinted)
            {
                // Unlike the other spacing checks, this one adds the gap at any height other than
                // exactly 10.
                if (mImageHeight != 10)
                {
                    mImageHeight += 10;
                }
                oPrinter.DrawString("Line Level - Claim Notes", HeaderFont, BlackBrush, 18, mImageHeight);
                mImageHeight += 5;
                LineHeaderPrinted = true;
            }

            int startSegment = mImageHeight;

            for (int linePos = _startPosition; linePos <= addIform.LineCount; linePos++)
            {
                if (string.IsNullOrEmpty(notedata.Value(1, linePos).StringValue))
                {
                    continue;
                }
                if (CheckForNewPage(10))
                {
                    return false;
                }

                startSegment = mImageHeight;
                // The line label is drawn at the current height on each pass, including a pass
                // that resumes a line partway through its notes.
                oPrinter.DrawString("Line " + linePos.ToString(), LabelFont, PaintBrush, 6, mImageHeight);

                for (int i = _startSubPosition; i <= notedata.Value(1, linePos).count; i++)
                {
                    string[] splitArr = StringFunc.Split(notedata.TextValue(1, linePos, i, 2).StringValue, 60);
                    int len = splitArr.Length * 5;
                    if (CheckForNewPage(len))
                    {
                        // Before returning for a new page, the line's left box is closed over what
                        // has been drawn plus one 5-unit row. With no note printed yet, it is just
                        // the 5-unit label row.
                        oPrinter.DrawRectangle(DrawPen, 5, startSegment, 15, mImageHeight + 5 - startSegment);
                        return false;
                    }

                    string noteDesc = "";
                    // Only six note codes are named at line level; any other code prints an empty
                    // label.
                    switch (notedata.TextValue(1, linePos, i, 1).StringValue)
                    {
                        case "ADD":
                            noteDesc = "Additional Information"; break;
                        case "CER":
                            noteDesc = "Certification Narrative"; break;
                        case "DCP":
                            noteDesc = "Goals, Rehab. Potential, or Discharge"; break;
                        case "DGN":
                            noteDesc = "Diagnosis Description"; break;
                        case "PMT":
                            noteDesc = "Payment"; break;
                        case "TPO":
                            noteDesc = "Third Party Organization Notes"; break;
                    }

                    oPrinter.DrawString(noteDesc + ":", LabelFont, PaintBrush, 21, mImageHeight);

                    oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, len);

                    foreach (string s in splitArr)
                    {
                        oPrinter.DrawString(s, DataFont, BlackBrush, 85, mImageHeight);
                        mImageHeight += 5;
                    }

                    _startSubPosition = i + 1;
                }

                oPrinter.DrawRectangle(DrawPen, 5, startSegment, 15, mImageHeight - startSegment);

                _startPosition = linePos + 1;
                _startSubPosition = 1;
            }
            return true;
        }
    }
}
