/*
 * Prints supplemental paperwork entries for the claim (field 128) and for each service line (field
 * 305) as bordered rows. Each report type code becomes text through the AttachmentReportTypeCode
 * dictionary, and each sent code through RefSent. A long report type pushes the rest of its entry
 * onto a second 5-unit row. Both paint methods return false when CheckForNewPage reports that the
 * next block will not fit, and they resume from _startHeaderPosition or the inherited
 * _startPosition on the next call.
 */
using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    public class PWK : AddISegmentWithLines
    {
        /// <summary>
        /// Index of the next claim-level entry to print. It moves past each printed entry, so a
        /// page break resumes at the entry that did not fit.
        /// </summary>
        public int _startHeaderPosition;

        public PWK(AddIform frm)
          : base(frm)
        {
            _startHeaderPosition = 1;
        }
        public override bool PaintClaim()
        {
            if (string.IsNullOrEmpty(Claim.Field(128).StringValue))
            {
                return true;
            }
            if (CheckForNewPage(25))
            {
                return false;
            }

            // This gap is added on each call that reaches here, resumed calls included, whenever
            // the height is above 10.
            if (mImageHeight > 10)
            {
                //just to separate the segments a bit
                mImageHeight += 10;
            }

            if (!HeaderPrinted)
            {
                oPrinter.DrawString("Supplemental Information/Paperwork:", HeaderFont, BlackBrush, 8, mImageHeight);
                mImageHeight += 5;
                HeaderPrinted = true;
            }

            for (int i = _startHeaderPosition; i <= Claim.Field(128).count; i++)
            {
                // Subvalue 1 is the report type code, subvalue 2 the sent code and subvalue 6 the
                // attachment number.
                string pwk1 = DictionariesMethods.RefLookUpInDict(Dictionaries.AttachmentReportTypeCode, Claim.SubValue(128, i, 1).StringValue);

                // Report type text longer than 26 characters takes its own row, so the entry needs
                // 10 units instead of 5. This value also sets the box height drawn below.
                int pwk1Length = (pwk1.Length > 26) ? 10 : 5;
                if (CheckForNewPage(pwk1Length))
                {
                    return false;
                }

                oPrinter.DrawString("Report Type: ", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(pwk1, DataFont, BlackBrush, 28, mImageHeight);

                if (pwk1.Length > 26)
                {
                    mImageHeight += 5;
                }

                oPrinter.DrawString("Sent: ", LabelFont, PaintBrush, 70, mImageHeight);
                oPrinter.DrawString("Attachment No: ", LabelFont, PaintBrush, 115, mImageHeight);

                oPrinter.DrawString(RefSent(Claim.SubValue(128, i, 2).StringValue), DataFont, BlackBrush, 79, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(128, i, 6).StringValue, DataFont, BlackBrush, 138, mImageHeight);

                mImageHeight += 5;

                // The box is drawn after the rows and reaches back pwk1Length from the new height.
                // For a 30-character report type at height 100, the rows fill 100 to 110 and the
                // box spans 100 to 110.
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight - pwk1Length, 195, pwk1Length);
                _startHeaderPosition = i + 1;
            }



            return true;
        }
        public override bool PaintLines()
        {
            DynamicArray arr = new DynamicArray();
            arr.Field(1).StringValue = Claim.Field(305).StringValue;
            if (string.IsNullOrEmpty(arr.Field(1).StringValue))
            {
                return true;
            }

            if (CheckForNewPage(15))
            {
                return false;
            }

            // Here the gap depends only on HeaderPrinted, so no gap is added once PaintClaim has
            // printed its header.
            if (!HeaderPrinted)
            {
                if (mImageHeight > 10)
                {
                    //just to separate the segments a bit
                    mImageHeight += 10;
                }
            }

            if (!LineHeaderPrinted)
            {
                oPrinter.DrawString("Line Level - Supplemental Information/Paperwork", HeaderFont, BlackBrush, 18, mImageHeight);
                mImageHeight += 5;
                LineHeaderPrinted = true;
            }

            for (int linePos = _startPosition; linePos <= addIform.LineCount; linePos++)
            {
                // Empty lines move _startPosition forward too, so a resumed call does not recheck
                // them.
                if (string.IsNullOrEmpty(arr.Value(1, linePos).StringValue))
                {
                    _startPosition = linePos + 1;
                    continue;
                }

                int lineHeight = 0;
                // The height is measured before drawing, using the same lookup and the same
                // 30-character rule as the drawing loop, so the two must change together. Two
                // entries, one with a 35-character type, need 10 + 5 = 15.
                for (int i = 1; i <= arr.Value(1, linePos).count; i++)
                {
                    string pwkdataCheck = DictionariesMethods.RefLookUpInDict(Dictionaries.AttachmentReportTypeCode, arr.TextValue(1, linePos, i, 1).StringValue);
                    lineHeight += (pwkdataCheck.Length > 30) ? 10 : 5;
                }

                // Math.Max raises a single short entry from 5 to 10 units. The whole line must
                // fit, so the call returns false before drawing any of it.
                if (CheckForNewPage(Math.Max(lineHeight, 10)))
                {
                    return false;
                }

                int startSegment = mImageHeight;

                for (int i = 1; i <= arr.Value(1, linePos).count; i++)
                {
                    string pwkdata1 = DictionariesMethods.RefLookUpInDict(Dictionaries.AttachmentReportTypeCode, arr.TextValue(1, linePos, i, 1).StringValue);

                    oPrinter.DrawString("Report Type: ", LabelFont, PaintBrush, 21, mImageHeight);
                    oPrinter.DrawString(pwkdata1, DataFont, BlackBrush, 41, mImageHeight);

                    if (pwkdata1.Length > 30)
                    {
                        mImageHeight += 5;
                    }

                    // For code CT, subvalue 2 is printed through the transmission code names below
                    // instead of RefSent, and no attachment number is shown. Codes without a case
                    // print blank.
                    if (arr.TextValue(1, linePos, i, 1).StringValue != "CT")
                    {
                        oPrinter.DrawString("Sent: ", LabelFont, PaintBrush, 83, mImageHeight);
                        oPrinter.DrawString("Attachment No: ", LabelFont, PaintBrush, 128, mImageHeight);

                        oPrinter.DrawString(RefSent(arr.TextValue(1, linePos, i, 2).StringValue), DataFont, BlackBrush, 92, mImageHeight);
                        oPrinter.DrawString(arr.TextValue(1, linePos, i, 6).StringValue, DataFont, BlackBrush, 151, mImageHeight);
                    }
                    else
                    {
                        oPrinter.DrawString("Report Transmission Code: ", LabelFont, PaintBrush, 83, mImageHeight);
                        string reporttype = "";
                        switch (arr.TextValue(1, linePos, i, 2).StringValue)
                        {
                            case "AB":
                                reporttype = "Previously Submitted to Payer"; break;
                            case "AD":
                                reporttype = "Certification Included in this Claim"; break;
                            case "AF":
                                reporttype = "Narrative Segment Included in this Claim"; break;
                            case "AG":
                                reporttype = "No Documentation is Required"; break;
                            case "NS":
                                reporttype = "Not Specified"; break;
                        }
                        oPrinter.DrawString(reporttype, DataFont, BlackBrush, 128, mImageHeight);
                    }
                    mImageHeight += 5;

                    // The right-hand box is redrawn after each entry from startSegment down to the
                    // current height, so the last drawing covers every entry of the line.
                    oPrinter.DrawRectangle(DrawPen, 20, startSegment, 180, mImageHeight - startSegment);
                }

                oPrinter.DrawString("Line " + linePos.ToString(), LabelFont, PaintBrush, 8, startSegment);
                oPrinter.DrawRectangle(DrawPen, 5, startSegment, 15, mImageHeight - startSegment);

                _startPosition = linePos + 1;
            }
            return true;
        }

        /// <summary>
        /// Maps a sent code to its printed name; any code not listed returns an empty string. Both
        /// PaintClaim and PaintLines call it.
        /// </summary>
        public static string RefSent(string strToLookFor)
        {
            string strName = "";
            switch (strToLookFor)
            {
                case "AA":
                    strName = "Available on Request"; break;
                case "BM":
                    strName = "By Mail"; break;
                case "EL":
                    strName = "Electronically Only"; break;
                case "EM":
                    strName = "By E - Mail"; break;
                case "FT":
                    strName = "File Transfer"; break;
                case "FX":
                    strName = "By Fax"; break;
            }
            return strName;
        }
    }
}
