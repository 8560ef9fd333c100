/*
 * Prints a boxed pricing/repricing section for a claim, first the claim-level figures from field
 * 142 and then one box per service line from field 342. Both PaintClaim and PaintLines first add
 * up the height their next block needs and ask CheckForNewPage; on true they return false without
 * drawing that block, and they return true once the section is done or there is nothing to print.
 * Each draws a label column and a value column row by row, looks up the methodology in the
 * pricing-code dictionary and turns the reject, exception and compliance codes into text. They
 * share _savings, which either method may build, and HeaderPrinted, which PaintClaim sets and
 * PaintLines reads to decide how much space to leave above its own header.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;
using System;

namespace HIPAAPrinter.kernel837
{
    public class HCP : AddISegmentWithLines
    {
        /// <summary>
        /// Savings figures from a Claim built on the current Claim; the total goes into the claim
        /// box and StrSavingAmtLines feeds each line box, so both levels show one calculation.
        /// </summary>
        public Claim _savings;
        public HCP(AddIform frm):base(frm)
        {
        }
        /// <summary>
        /// Returns true when the claim block is drawn or there is no repricing data, and false when
        /// the page check asks for a new page, before anything is drawn.
        /// </summary>
        public override bool PaintClaim()
        {
            // Without field 142 there is no claim-level pricing, so nothing is drawn and
            // HeaderPrinted is left as it was.
            if (string.IsNullOrEmpty(Claim.Field(142).StringValue))
            {
                return true;
            }
            string repRejectReason = Claim.Value(142, 13).StringValue;
            string repExceptCode = Claim.Value(142, 15).StringValue;
            string repPriceCompCode = Claim.Value(142, 14).StringValue;
                
            // 21 covers the 5-unit header, the 1-unit top padding and the three fixed 5-unit rows;
            // each optional row adds 5 and the gap below adds 10. Example: reject reason and
            // compliance code present, mImageHeight 40, gives 21 + 5 + 5 + 10 = 41, matching what
            // is drawn.
            int boxHeight = 21;
            if (!string.IsNullOrEmpty(repRejectReason))
            {
                boxHeight += 5;
            }

            if (!string.IsNullOrEmpty(repExceptCode))
            {
                boxHeight += 5;
            }

            if (!string.IsNullOrEmpty(repPriceCompCode))
            {
                boxHeight += 5;
            }

            // A 10-unit gap separates this block from earlier output, but only once something is
            // already below the 10-unit top margin.
            if (AddISegment.mImageHeight > 10)
            {
                boxHeight += 10;
            }

            // The page check uses the full height, gap included, so the header and its box are
            // never split across a page.
            if (CheckForNewPage(boxHeight))
            {
                return false;
            }

            // The savings are built only after the page check passes, so a call that returns false
            // does no calculation.
            _savings = new Claim(Claim);
            _savings.CalculateSavingAmt();

            // Same condition as in the height sum, so the gap drawn equals the 10 units reserved.
            if (AddISegment.mImageHeight > 10)
            {
                AddISegment.mImageHeight += 10;
            }

            oPrinter.DrawString("Pricing/Repricing Information:", HeaderFont, BlackBrush, 8f, mImageHeight);
            mImageHeight += 5;
            // Tells PaintLines a header is already on the page, so it reserves 5 instead of 15
            // units above its own header and skips the extra gap.
            HeaderPrinted = true;
            // The box starts below the header line, so the header text stays outside the
            // rectangle.
            int top = mImageHeight;

            // One unit of padding between the box's top edge and the first row, counted in the 21.
            mImageHeight++;
            oPrinter.DrawString("Methodology: ", LabelFont, PaintBrush, 8f, mImageHeight);
            oPrinter.DrawString("Allowed Amount: ", LabelFont, PaintBrush, 85f, mImageHeight);
            oPrinter.DrawString("Savings Amount: ", LabelFont, PaintBrush, 145f, mImageHeight);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PricingCode, Claim.Value(142, 1).StringValue), DataFont, BlackBrush, 29f, mImageHeight);
            oPrinter.DrawString(StringFunc.FormatC(Claim.Value(142, 2).StringValue), DataFont, BlackBrush, 113f, mImageHeight);
            oPrinter.DrawString(_savings.StrSavingAmtTotal, DataFont, BlackBrush, 173f, mImageHeight);
            mImageHeight += 5;
            
            oPrinter.DrawString("Organization ID: ", LabelFont, PaintBrush, 8f, mImageHeight);
            oPrinter.DrawString("Rate: ",LabelFont,PaintBrush, 85f, mImageHeight);
            oPrinter.DrawString(Claim.Value(142, 4).StringValue, DataFont, BlackBrush, 33f, mImageHeight);
            // At claim level the rate and the APG amount are printed as stored, while the allowed
            // amount goes through FormatC.
            oPrinter.DrawString(Claim.Value(142, 5).StringValue, DataFont, BlackBrush, 97f, mImageHeight);
            mImageHeight += 5;
            
            oPrinter.DrawString("Approved APG: ", LabelFont, PaintBrush, 8f, mImageHeight);
            oPrinter.DrawString(Claim.Value(142,6).StringValue,DataFont,BlackBrush,31f,mImageHeight);
            oPrinter.DrawString("APG Amount: ", LabelFont, PaintBrush, 145f, mImageHeight);
            oPrinter.DrawString(Claim.Value(142,7).StringValue,DataFont,BlackBrush, 173f, mImageHeight);
            mImageHeight += 5;

            // A code that matches no case leaves this empty, so only the label is printed with a
            // blank value.
            string repRejectReasonString = "";
            if (!string.IsNullOrEmpty(repRejectReason))
            {
                oPrinter.DrawString("Reject Reason: ", LabelFont, PaintBrush, 8f, mImageHeight);
                switch (repRejectReason)
                {
                    case "T1":
                        repRejectReasonString = "Cannot Identify Provider as TPO Participant";
                        break;
                    case "T2":
                        repRejectReasonString = "Cannot Identify Payer as TPO Participant";
                        break;
                    case "T3":
                        repRejectReasonString = "Cannot Identify Insured as TPO Participant";
                        break;
                    case "T4":
                        repRejectReasonString = "Payer Name or Identifier Missing";
                        break;
                    case "T5":
                        repRejectReasonString = "Certification Information Missing";
                        break;
                    case "T6":
                        repRejectReasonString = "Claim has not enough information for repricing";
                        break;
                }

                oPrinter.DrawString(repRejectReasonString, DataFont, BlackBrush, 31f, mImageHeight);
                mImageHeight += 5;
            }

            if (!string.IsNullOrEmpty(repExceptCode))
            {
                oPrinter.DrawString("Exception: ", LabelFont, PaintBrush, 8f, mImageHeight);
                // Reset so text mapped for an earlier code is not reprinted when this code matches
                // no case.
                repRejectReasonString = "";
                switch (repExceptCode)
                {
                    case "1":
                        repRejectReasonString = "Non-Network Professional Provider in Network Hospital";
                        break;
                    case "2":
                        repRejectReasonString = "Emergency Care";
                        break;
                    case "3":
                        repRejectReasonString = "Services or Specialist not in Network";
                        break;
                    case "4":
                        repRejectReasonString = "Out-of-Service Area";
                        break;
                    case "5":
                        repRejectReasonString = "State Mandates";
                        break;
                    case "6":
                        repRejectReasonString = "Other";
                        break;
                }
				
                oPrinter.DrawString(repRejectReasonString, DataFont, BlackBrush, 29f, mImageHeight);
                mImageHeight += 5;
            }

            if (!string.IsNullOrEmpty(repPriceCompCode))
            {
                oPrinter.DrawString("Compliance: ", LabelFont, PaintBrush, 8f, mImageHeight);
                repRejectReasonString = "";
                switch (repPriceCompCode)
                {
                    case "1":
                        repRejectReasonString = "Procedure Followed(Compliance)";
                        break;
                    case "2":
                        repRejectReasonString = "Not Followed - Call Not Made";
                        break;
                    case "3":
                        repRejectReasonString = "Not Medically Necessary";
                        break;
                    case "4":
                        repRejectReasonString = "Not Followed Other (Non-Compliance Other)";
                        break;
                    case "5":
                        repRejectReasonString = "Emergency Admit to Non-Network Hospital";
                        break;
                }
				
                oPrinter.DrawString(repRejectReasonString, DataFont, BlackBrush, 29f, mImageHeight);
                mImageHeight += 5;
            }

            // The box height is the space actually used since top, so each optional row drawn adds
            // 5 to it; its right edge sits at 200.
            int block = mImageHeight - top;
            oPrinter.DrawRectangle(DrawPen, 5f, top, 195f, block);
            return true;
        }

        /// <summary>
        /// Draws one box per service line that has pricing data, starting at _startPosition;
        /// returns false when a line does not fit so a later call can continue from that line.
        /// </summary>
        public override bool PaintLines()
        {
            var oSegment = new DynamicArray();
            // Field 342 is copied into field 1 of a new array so each line's pricing can be read
            // by line number through SubValue.
            oSegment.Field(1).StringValue = Claim.Field(342).StringValue;
            if (string.IsNullOrEmpty(oSegment.StringValue))
            {
                return true;
            }

            // 20 covers the 5-unit header plus one bare 16-unit line box; 15 instead of 5 adds
            // room for the 10-unit gap drawn when no claim header was printed.
            int boxHeight = HeaderPrinted ? 5 : 15;
            boxHeight += 20;
            if (CheckForNewPage(boxHeight))
            {
                return false;
            }

            if (!HeaderPrinted)
            {
                if (mImageHeight > 10)
                {
                    mImageHeight += 10;
                }
            }

            // Built here when PaintClaim returned early because field 142 was empty, so the
            // per-line savings are still available.
            if (_savings == null)
            {
                _savings = new Claim(Claim);
                _savings.CalculateSavingAmt();
            }

            // The line-level header is drawn on every call that passes the page check, so it is
            // repeated at the top of a continued page.
            oPrinter.DrawString("Line Level - Pricing/Repricing Information:", HeaderFont, BlackBrush, 18f, mImageHeight);
            mImageHeight += 5;
            // Line numbers start at 1 and run up to LineCount inclusive; _startPosition lets a
            // call resume after a page break.
            for (int lineCount = _startPosition; lineCount <= addIform.LineCount; lineCount++)
            {
                string repRejectReason = oSegment.SubValue(1, lineCount, 13).StringValue;
                string repExceptCode = oSegment.SubValue(1, lineCount, 15).StringValue;
                string repPriceCompCode = oSegment.SubValue(1, lineCount, 14).StringValue;
                // 16 is the 1-unit padding plus three fixed 5-unit rows; each optional row adds 5.
                // Example: only an exception code present gives 21.
                int boxHeigth = 16;
                if (!string.IsNullOrEmpty(repRejectReason))
                {
                    boxHeigth += 5;
                }
                
                if (!string.IsNullOrEmpty(repExceptCode))
                {
                    boxHeigth += 5;
                }
                
                if (!string.IsNullOrEmpty(repPriceCompCode))
                {
                    boxHeigth += 5;
                }
                
                // The page check is made only for lines with data, so a line without pricing never
                // forces a new page.
                if (!string.IsNullOrEmpty(oSegment.Value(1, lineCount).StringValue) && CheckForNewPage(boxHeigth))
                {
                    return false;
                }

                if (string.IsNullOrEmpty(oSegment.Value(1, lineCount).StringValue))
                {
                    continue;
                }

                int top = mImageHeight;

                mImageHeight++;
                oPrinter.DrawString("Line " + lineCount, LabelFont, PaintBrush, 8f, mImageHeight);
                oPrinter.DrawString("Methodology: ", LabelFont, PaintBrush, 21f, mImageHeight);
                oPrinter.DrawString("Allowed Amount: ", LabelFont, PaintBrush, 100f, mImageHeight);
                oPrinter.DrawString("Savings Amount: ", LabelFont, PaintBrush, 155f, mImageHeight);
                oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.PricingCode, oSegment.SubValue(1, lineCount, 1).StringValue), DataFont, BlackBrush, 42f, mImageHeight);
                oPrinter.DrawString(StringFunc.FormatC(oSegment.SubValue(1, lineCount, 2).StringValue), DataFont, BlackBrush, 125f, mImageHeight);
                // StrSavingAmtLines is zero-based while line numbers start at 1, hence lineCount -
                // 1.
                oPrinter.DrawString(_savings.StrSavingAmtLines[lineCount - 1], DataFont, BlackBrush, 180f, mImageHeight);
                mImageHeight += 5;
            
                oPrinter.DrawString("Organization ID: ", LabelFont, PaintBrush, 21f, mImageHeight);
                oPrinter.DrawString("Rate: ", LabelFont, PaintBrush, 100f, mImageHeight);
                oPrinter.DrawString(oSegment.SubValue(1,lineCount,4).StringValue, DataFont, BlackBrush, 47f, mImageHeight);
                // Unlike the claim block, the per-line rate and APG amount are formatted with
                // FormatC.
                oPrinter.DrawString(StringFunc.FormatC(oSegment.SubValue(1,lineCount,5).StringValue), DataFont, BlackBrush, 125f, mImageHeight);
                mImageHeight += 5;
            
                oPrinter.DrawString("Approved APG: ", LabelFont, PaintBrush, 21f, mImageHeight);
                oPrinter.DrawString(oSegment.SubValue(1,lineCount,6).StringValue,DataFont,BlackBrush,42f,mImageHeight);
                oPrinter.DrawString("APG Amount: ", LabelFont, PaintBrush, 155f, mImageHeight);
                oPrinter.DrawString(StringFunc.FormatC(oSegment.SubValue(1,lineCount,7).StringValue),DataFont,BlackBrush, 180f,mImageHeight);
                mImageHeight += 5;

                if (!string.IsNullOrEmpty(repRejectReason))
                {
                    oPrinter.DrawString("Reject Reason: ", LabelFont, PaintBrush, 21f, mImageHeight);
                    string strTemp;
                    switch (oSegment.SubValue(1, lineCount, 13).StringValue)
                    {
                        case "T1":
                            strTemp = "Cannot Identify Provider as TPO Participant";
                            break;
                        case "T2":
                            strTemp = "Cannot Identify Payer as TPO Participant";
                            break;
                        case "T3":
                            strTemp = "Cannot Identify Insured as TPO Participant";
                            break;
                        case "T4":
                            strTemp = "Payer Name or Identifier Missing";
                            break;
                        case "T5":
                            strTemp = "Certification Information Missing";
                            break;
                        case "T6":
                            strTemp = "Not enough information for repricing";
                            break;
                        // Unlike the claim-level lookup, a code with no match is printed as it
                        // stands.
                        default:
                            strTemp = oSegment.SubValue(1, lineCount, 13).StringValue;
                            break;
                    }

                    oPrinter.DrawString(strTemp, DataFont, BlackBrush, 42f, mImageHeight);
                    mImageHeight += 5;
                }

                if (!string.IsNullOrEmpty(repExceptCode))
                {
                    oPrinter.DrawString("Exception: ", LabelFont, PaintBrush, 21f, mImageHeight);
                    string strTemp;
                    switch (repExceptCode)
                    {
                        case "1":
                            strTemp = "Non-Network Professional Provider in Network Hospital";
                            break;
                        case "2":
                            strTemp = "Emergency Care";
                            break;
                        case "3":
                            strTemp = "Services or Specialist not in Network";
                            break;
                        case "4":
                            strTemp = "Out-of-Service Area";
                            break;
                        case "5":
                            strTemp = "State Mandates";
                            break;
                        case "6":
                            strTemp = "Other";
                            break;
                        default:
                            strTemp = oSegment.SubValue(1, lineCount, 15).StringValue;
                            break;
                    }

                    oPrinter.DrawString(strTemp, DataFont, BlackBrush, 40f, mImageHeight);
                    mImageHeight += 5;
                }

                if (!string.IsNullOrEmpty(repPriceCompCode))
                {
                    oPrinter.DrawString("Compliance: ", LabelFont, PaintBrush, 21f, mImageHeight);
                    string strTemp;
                    switch (repPriceCompCode)
                    {
                        case "1":
                            strTemp = "Procedure Followed(Compliance)";
                            break;
                        case "2":
                            strTemp = "Not Followed - Call Not Made";
                            break;
                        case "3":
                            strTemp = "Not Medically Necessary";
                            break;
                        case "4":
                            strTemp = "Not Followed Other (Non-Compliance Other)";
                            break;
                        case "5":
                            strTemp = "Emergency Admit to Non-Network Hospital";
                            break;
                        default:
                            strTemp = oSegment.SubValue(1, lineCount, 14).StringValue;
                            break;
                    }

                    oPrinter.DrawString(strTemp, DataFont, BlackBrush, 40f, mImageHeight);
                    mImageHeight += 5;
                }
                
                // Measures the rows drawn for this line so both rectangles match its height.
                int blockHeight = mImageHeight - top;
                // A narrow box from 5 to 20 frames the "Line n" label; the second box runs from 20
                // to 200, the same right edge as the claim box.
                oPrinter.DrawRectangle(DrawPen, 5f, top, 15f, blockHeight);
                oPrinter.DrawRectangle(DrawPen, 20f, top, 180f, blockHeight);
                // Advanced only after a line is fully drawn, so a page break returns before this
                // line is counted and the next call redraws it from the start.
                _startPosition = lineCount + 1;
            }
            // Reached once every remaining line is drawn or skipped, which tells the caller this
            // section is finished.
            return true;
        }
    }
}
