/*
 * Prints supplemental paperwork details for the claim, from field 128, and for each service line,
 * from field 305. Each framed row shows the report type text from the AttachmentReportTypeCode
 * dictionary, how it was sent through RefSent, and the attachment number. Long report type text
 * takes a second 5-unit row. Row heights are worked out before drawing, so page checks and boxes
 * match. Both methods move the shared mImageHeight cursor and return false when CheckForNewPage
 * reports the page full. _startHeaderPosition and _startPosition hold the next claim attachment
 * and service line, so a later call resumes where drawing stopped.
 */
using DynamicArrayNamespace;
using System.Drawing;
using static HIPAAUtilities.DictionariesMethods;
using static HIPAAClaimMaster.Classes.AddISegments.AddISegment;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class PWK : AddISegmentWithLines
    {
        /// <summary>
        /// 1-based index of the next claim attachment to draw. It advances after each drawn row, so
        /// a page break resumes at the attachment that did not fit.
        /// </summary>
        private int _startHeaderPosition;
        public PWK(AddIform frm) : base(frm)
        {
            _startHeaderPosition = 1;
        }

        protected override bool PaintClaim()
        {
            if (string.IsNullOrEmpty(Claim.Field(128).StringValue))
            {
                return true;
            }

            // Check Attachments
            if (CheckForNewPage(25))
            {
                //page is full, end this page and keep going next page
                return false;
            }

            // The 10-unit gap is added whenever the cursor is past 10, whether or not the header
            // below is drawn.
            if (mImageHeight > 10)
            {
                mImageHeight += 10;
            }

            if (!HeaderPrinted)
            {
                oPrinter.DrawString("Supplemental Information/Paperwork:", HeaderFont, Brushes.Black, 8, mImageHeight);
                mImageHeight += 5;
                HeaderPrinted = true;
            }

            for (int i = _startHeaderPosition; i <= Claim.Field(128).count; i++)
            {
                string reportTypeCode = RefLookUpInDict(Dictionaries.AttachmentReportTypeCode, Claim.SubValue(128, i, 1).StringValue);
                // A report type longer than 26 characters fills the first row alone and pushes the
                // sent and number fields to a second row, so the entry needs 10 units instead of
                // 5.
                int rowHeight = reportTypeCode.Length > 26 ? 10 : 5;
                if (CheckForNewPage(rowHeight))
                {
                    //page is full, end this page and keep going next page
                    return false;
                }

                //Attachment Type
                oPrinter.DrawString("Report Type: ", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(reportTypeCode, DataFont, Brushes.Black, 28, mImageHeight);
                if (reportTypeCode.Length > 26)
                {
                    mImageHeight += 5;
                }

                //Send How
                oPrinter.DrawString("Sent: ", LabelFont, PaintBrush, 70, mImageHeight);
                oPrinter.DrawString("Attachment No: ", LabelFont, PaintBrush, 115, mImageHeight);
                oPrinter.DrawString(RefSent(Claim.SubValue(128, i, 2).StringValue), DataFont, Brushes.Black, 79, mImageHeight);
                // Attachment numbers longer than 35 characters are cut to their first 35.
                oPrinter.DrawString(Claim.SubValue(128, i, 6).StringValue.Length > 35 ? Claim.SubValue(128, i, 6).StringValue.Substring(0, 35) : Claim.SubValue(128, i, 6).StringValue, DataFont, Brushes.Black, 138, mImageHeight);

                mImageHeight += 5;
                // The box is drawn after the cursor moves, so it reaches back rowHeight units and
                // frames both rows of a long entry. For example, a 30-character type started at y
                // gives a box from y to y+10.
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight - rowHeight, 195, rowHeight);
                _startHeaderPosition = i + 1;
            }

            return true;
        }

        protected override bool PaintLines()
        {
            // Field 305 is copied into a local array and read with TextValue. After the field, its
            // indexes are line, attachment and part: part 1 is the report type, part 2 the
            // transmission code and part 6 the attachment number.
            DynamicArray tempArray = new DynamicArray();
            tempArray.Field(1).StringValue = Claim.Field(305).StringValue;
            if (string.IsNullOrEmpty(tempArray.Field(1).StringValue))
            {
                return true;
            }
            if (CheckForNewPage(15))
            {
                return false;
            }
            // The gap is added only when the claim part drew no header; otherwise the line header
            // follows the claim rows directly.
            if (!HeaderPrinted)
            {
                if (mImageHeight > 10)
                {
                    mImageHeight += 10;
                }
            }
            if (!LineHeaderPrinted)
            {
                oPrinter.DrawString("Line Level - Supplemental Information/Paperwork", HeaderFont, Brushes.Black, 18, mImageHeight);
                mImageHeight += 5;
                LineHeaderPrinted = true;
            }
            for (int lineCount = _startPosition; lineCount <= addIform.LineCount; lineCount++)
            {
                if (!string.IsNullOrEmpty(tempArray.Value(1, lineCount).StringValue))
                {
                    // The height is summed before drawing: 10 units for a report type over 30
                    // characters and 5 otherwise, with at least 10 reserved. For example, two
                    // short entries and one long one give 20.
                    int neededHeight = 0;
                    for (int i = 1; i <= tempArray.Value(1, lineCount).count; i++)
                    {
                        neededHeight += RefLookUpInDict(Dictionaries.AttachmentReportTypeCode, tempArray.TextValue(1, lineCount, i, 1).StringValue).Length > 30 ? 10 : 5;
                    }
                    if (CheckForNewPage(neededHeight > 10 ? neededHeight : 10))
                    {
                        return false;
                    }
                    int startLine = mImageHeight;
                    for (int i = 1; i <= tempArray.Value(1, lineCount).count; i++)
                    {
                        //Attachment Type
                        string reportTypeCode = RefLookUpInDict(Dictionaries.AttachmentReportTypeCode, tempArray.TextValue(1, lineCount, i, 1).StringValue);
                        oPrinter.DrawString("Report Type: ", LabelFont, PaintBrush, 21, mImageHeight);
                        oPrinter.DrawString(reportTypeCode, DataFont, Brushes.Black, 41, mImageHeight);
                        if (reportTypeCode.Length > 30)
                        {
                            mImageHeight += 5;
                        }

                        //Send How
                        if (tempArray.TextValue(1, lineCount, i, 1).StringValue != "CT")
                        {
                            oPrinter.DrawString("Sent: ", LabelFont, PaintBrush, 83, mImageHeight);
                            oPrinter.DrawString("Attachment No: ", LabelFont, PaintBrush, 128, mImageHeight);
                            oPrinter.DrawString(RefSent(tempArray.TextValue(1, lineCount, i, 2).StringValue), DataFont, Brushes.Black, 92, mImageHeight);
                            // Line-level attachment numbers are cut to their first 29 characters.
                            oPrinter.DrawString(tempArray.TextValue(1, lineCount, i, 6).StringValue.Length > 29 ? tempArray.TextValue(1, lineCount, i, 6).StringValue.Substring(0, 29) : tempArray.TextValue(1, lineCount, i, 6).StringValue, DataFont, Brushes.Black, 151, mImageHeight);
                        }
                        else
                        {
                            oPrinter.DrawString("Report Transmission Code: ", LabelFont, PaintBrush, 83, mImageHeight);
                            string TransmissionCode = "";
                            switch (tempArray.TextValue(1, lineCount, i, 2).StringValue)
                            {
                                case "AB":
                                    TransmissionCode = "Previously Submitted to Payer";
                                    break;
                                case "AD":
                                    TransmissionCode = "Certification Included in this Claim";
                                    break;
                                case "AF":
                                    TransmissionCode = "Narrative Segment Included in this Claim";
                                    break;
                                case "AG":
                                    TransmissionCode = "No Documentation is Required";
                                    break;
                                case "NS":
                                    TransmissionCode = "Not Specified";
                                    break;
                            }
                            oPrinter.DrawString(TransmissionCode, DataFont, Brushes.Black, 128, mImageHeight);
                        }

                        mImageHeight += 5;
                        // The box is redrawn from startLine after each attachment. Each
                        // attachment's bottom edge therefore leaves a dividing line, and the last
                        // box frames them all.
                        oPrinter.DrawRectangle(DrawPen, 20, startLine, 180, mImageHeight - startLine);
                    }
                    oPrinter.DrawString("Line " + lineCount.ToString(), LabelFont, PaintBrush, 8, startLine);
                    oPrinter.DrawRectangle(DrawPen, 5, startLine, 15, mImageHeight - startLine);
                }
                // _startPosition advances for every line, lines without attachments included. A
                // line cut by a page break keeps its number, so the next call starts with it.
                _startPosition = lineCount + 1;
            }

            return true;
        }

        /// <summary>
        /// Turns a sent-method code into display text; any code not listed gives an empty string.
        /// </summary>
        private static string RefSent(string strToLookFor)
        {
            string refSent = "";
            switch (strToLookFor)
            {
                case "AA":
                    refSent = "Available on Request";
                    break;
                case "BM":
                    refSent = "By Mail";
                    break;
                case "EL":
                    refSent = "Electronically Only";
                    break;
                case "EM":
                    refSent = "By E - Mail";
                    break;
                case "FT":
                    refSent = "File Transfer";
                    break;
                case "FX":
                    refSent = "By Fax";
                    break;
            }

            return refSent;
        }
    }
}
