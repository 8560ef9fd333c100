using DynamicArrayNamespace;
using System.Drawing;
using static HIPAAUtilities.StringFunc;
using static HIPAAClaimMaster.Classes.AddISegments.AddISegment;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class NTE : AddISegmentWithLines
    {
        private int _startSubPosition;
        private int _startClaimNote = 1;
        public NTE(AddIform frm) : base(frm)
        {
            _startSubPosition = 1;
        }

        protected override bool PaintClaim()
        {
            if (string.IsNullOrEmpty(Claim.Field(136).StringValue))
            {
                return true;
            }
            if (Claim.Field(136).count == 1 && Claim.SubValue(136, 1, 1).StringValue == "ADD" && Claim.SubValue(136, 1, 2).StringValue.Length <= 17)
            {
                // This notes only have the 837 Reassigment.  Since they are on an HCFA paper size, throw them away
                return true;
            }

            // This reserves room for the header and at least some notes. Each note is checked on
            // its own below, and a note that does not fit resumes on the next page.
            if (CheckForNewPage(25))
            {
                //page is full, end this page and keep going next page
                return false;
            }

            if (mImageHeight > 10)
            {
                mImageHeight += 10;
            }
            oPrinter.DrawString("Claim Notes", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            HeaderPrinted = true;

            for (int i = _startClaimNote; i <= Claim.Field(136).count; i++)
            {
                // Convert the code to standard text
                string s = "";
                // Codes that are not listed get an empty title and print just ":".
                switch (Claim.SubValue(136, i, 1).StringValue)
                {
                    case "ADD":
                        s = "Additional Information";
                        break;
                    case "CER":
                        s = "Certification Narrative";
                        break;
                    case "DCP":
                        s = "Goals, Rehab. Potential, or Discharge";
                        break;
                    case "DGN":
                        s = "Diagnosis Description";
                        break;
                    case "PMT":
                        s = "Payment";
                        break;
                    case "TPO":
                        s = "Third Party Organization Notes";
                        break;
                    case "ALG":
                        s = "Allergies";
                        break;
                    case "DME":
                        s = "Durable Medical Equipment (DME) and Supplies";
                        break;
                    case "MED":
                        s = "Medications";
                        break;
                    case "NTR":
                        s = "Nutritional Requirements";
                        break;
                    case "ODT":
                        s = "Orders for Disciplines and Treatments";
                        break;
                    case "RHB":
                        s = "Functional Limitations, Reason Homebound, or Both";
                        break;
                    case "RLH":
                        s = "Reasons Patient Leaves Home";
                        break;
                    case "RNH":
                        s = "Times and Reasons Patient Not at Home";
                        break;
                    case "SET":
                        s = "Unusual Home, Social Environment, or Both";
                        break;
                    case "SFM":
                        s = "Safety Measures";
                        break;
                    case "SPT":
                        s = "Supplementary Plan of Treatment";
                        break;
                    case "UPI":
                        s = "Updated Information";
                        break;
                }

                string[] stringArray = Split(Claim.SubValue(136, i, 2).StringValue, 64);
                // There may be more than just one element; draw each line individually

                int endHeight = stringArray.Length * 5;
                if (CheckForNewPage(endHeight))
                {
                    _startClaimNote = i;
                    return false;
                }

                oPrinter.DrawString(s + ":", LabelFont, PaintBrush, 7, mImageHeight);
                // The box is sized for all the wrapped rows before any of them is drawn.
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, endHeight);
                foreach (string element in stringArray)
                {
                    oPrinter.DrawString(element, DataFont, Brushes.Black, 80, mImageHeight);
                    mImageHeight += 5;
                }
            }
            _startClaimNote = 1;
            return true;
        }

        protected override bool PaintLines()
        {
            DynamicArray tempArray = new DynamicArray();
            tempArray.Field(1).StringValue = Claim.Field(345).StringValue;

            //Print the dotted line (blank line). There is some weirdness here, where
            //if the claim paperwork isn't printed, then we want the line to print at HeaderPrinted,
            //but if the notes are printed, then we want to start on a new line.
            //If we have printed the line header, don't do it again

            if (string.IsNullOrEmpty(tempArray.Field(1).StringValue))
            {
                return true;
            }
            if (CheckForNewPage(15))
            {
                return false;
            }
            if (!HeaderPrinted)
            {
                // The header appears only when no claim notes came first. At the page's top
                // position (exactly 10) only the gap above it is left out.
                if (!LineHeaderPrinted)
                {
                    if (mImageHeight != 10)
                        mImageHeight += 10;
                    oPrinter.DrawString("Line Level - Claim Notes", HeaderFont, Brushes.Black, 18, mImageHeight);
                    mImageHeight += 5;
                    LineHeaderPrinted = true;
                }
            }
            // startLine marks where the current line's "Line" box begins; it is taken again
            // for each line inside the loop.
            int startLine = mImageHeight;

            for (int lineCount = _startPosition; lineCount <= addIform.LineCount; lineCount++)
            {
                if (!string.IsNullOrEmpty(tempArray.Value(1, lineCount).StringValue))
                {
                    if (CheckForNewPage(10))
                    {
                        return false;
                    }

                    startLine = mImageHeight;
                    oPrinter.DrawString("Line " + lineCount.ToString(), LabelFont, PaintBrush, 6, mImageHeight);
                    for (int i = _startSubPosition; i <= tempArray.Value(1, lineCount).count; i++)
                    {
                        string[] tempArray2 = Split(tempArray.TextValue(1, lineCount, i, 2).StringValue, 60);

                        int tempint = tempArray2.Length * 5;
                        if (CheckForNewPage(tempint))
                        {
                            // Before the break, the "Line" box is closed on this page, including
                            // one extra row.
                            oPrinter.DrawRectangle(DrawPen, 5, startLine, 15, mImageHeight + 5 - startLine);
                            return false;
                        }

                        string noteTitle = "";
                        switch (tempArray.TextValue(1, lineCount, i, 1).StringValue)
                        {
                            case "ADD":
                                noteTitle = "Additional Information";
                                break;
                            case "CER":
                                noteTitle = "Certification Narrative";
                                break;
                            case "DCP":
                                noteTitle = "Goals, Rehab. Potential, or Discharge";
                                break;
                            case "DGN":
                                noteTitle = "Diagnosis Description";
                                break;
                            case "PMT":
                                noteTitle = "Payment";
                                break;
                            case "TPO":
                                noteTitle = "Third Party Organization Notes";
                                break;
                        }
                        oPrinter.DrawString(noteTitle + ":", LabelFont, PaintBrush, 21, mImageHeight);
                        oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, tempint);
                        foreach (string element in tempArray2)
                        {
                            oPrinter.DrawString(element, DataFont, Brushes.Black, 85, mImageHeight);
                            mImageHeight += 5;
                        }
                        _startSubPosition = i + 1;
                    }
                    oPrinter.DrawRectangle(DrawPen, 5, startLine, 15, mImageHeight - startLine);
                    _startPosition = lineCount + 1;
                    // _startSubPosition is reset so the next line starts at its first note.
                    _startSubPosition = 1;
                }
            }
            return true;
        }
    }
}
