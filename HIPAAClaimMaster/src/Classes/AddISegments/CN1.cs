/*
 * Prints a claim's contract information on the page held by oPrinter. PaintClaim draws one boxed,
 * two-row block from the six components of field 138. PaintLines draws one such block for each
 * service line whose field-340 value is not empty. Both methods return true when they finish or
 * have nothing to print, and return false as soon as CheckForNewPage reports true. PaintClaim sets
 * HeaderPrinted, which PaintLines reads to decide its spacing and whether to draw its own section
 * header.
 */
using System;
using HIPAAUtilities;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    class CN1:AddISegmentWithLines
    {
        public CN1(AddIform frm): base(frm)
        {

        }
        protected override bool PaintClaim()
        {
            // An empty field 138 returns true with nothing drawn and no space requested.
            if(string.IsNullOrEmpty(Claim.Field(138).StringValue))
                return true;

            // Space is requested before anything is drawn, so a false return leaves the whole
            // block undrawn and it is drawn in full if the method is called again.
            if (CheckForNewPage(25))
                return false;

            // A 10-unit gap goes above the section unless mImageHeight is still 10 or less.
            if (mImageHeight > 10)
                mImageHeight += 10;

            oPrinter.DrawString("Contract Information:",HeaderFont,
                System.Drawing.Brushes.Black,8, mImageHeight);

            mImageHeight += 5;
            // This is set before the values are drawn; PaintLines then asks for only 10 units per
            // line and does not draw its "Line Contract Data" header.
            HeaderPrinted = true;
            oPrinter.DrawString("Contract Type: ",LabelFont,PaintBrush,8, mImageHeight);
            oPrinter.DrawString("Contract Amount: ", LabelFont, PaintBrush,70,mImageHeight);
            oPrinter.DrawString("Contract Percentage: ", LabelFont, PaintBrush, 130,mImageHeight);

            // Component 1 is a code translated by ContractTypeDesc, and components 2 to 6 are
            // printed as stored.
            string contractType = ContractTypeDesc(Claim.Value(138,1).StringValue);
            oPrinter.DrawString(contractType, DataFont, System.Drawing.Brushes.Black, 33, mImageHeight);
            oPrinter.DrawString((string)Claim.Value(138, 2), DataFont, System.Drawing.Brushes.Black, 100, mImageHeight);
            oPrinter.DrawString((string)Claim.Value(138, 3), DataFont, System.Drawing.Brushes.Black, 165, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("Contract Code: ", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Discount Percentage: ", LabelFont, PaintBrush, 70, mImageHeight);
            oPrinter.DrawString("Version ID: ", LabelFont, PaintBrush, 130, mImageHeight);
            
            oPrinter.DrawString((string)Claim.Value(138,4), DataFont, System.Drawing.Brushes.Black,33,mImageHeight);
            oPrinter.DrawString((string)Claim.Value(138, 5), DataFont, System.Drawing.Brushes.Black, 105, mImageHeight);
            oPrinter.DrawString((string)Claim.Value(138, 6), DataFont, System.Drawing.Brushes.Black, 155, mImageHeight);
            mImageHeight += 5;
            // Each row advanced mImageHeight by 5, so the box starts 10 above the current height
            // and covers both rows: rows at 50 and 55 leave mImageHeight at 60 and give a box from
            // 50 to 60.
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight - 10, 195, 10);

            return true;
        }

        /// <summary>
        /// Any code not listed, including 07, 08 or null, gives an empty string, so the contract
        /// type value stays blank.
        /// </summary>
        private static string ContractTypeDesc(string contractTypeCode)
        {
            switch (contractTypeCode)
            {
                case "01": return "DRG";
                case "02":return "Per Diem";
                case "03":return "Variable Per Diem";
                case "04":return "Flat";
                case "05":return "Capitated";
                case "06":return "Percent";
                case "09":return "Other";
                default: return "";

            }
        }

        protected override bool PaintLines()
        {
            // Only this whole-field check returns at once; single empty line values are skipped
            // inside the loop.
            if(string.IsNullOrEmpty(Claim.Field(340).StringValue))
                return true;

            int initialImageHeight;

            // The loop resumes at _startPosition, so lines drawn before a page break are not drawn
            // again; lines with an empty value are skipped without moving _startPosition.
            for (int x = _startPosition; x <= addIform.LineCount; x++)
            {
                if(!string.IsNullOrEmpty(Claim.Value(340,x).StringValue))
                {
                    // After a claim-level block, each line asks for 10 units and gets no section
                    // header; otherwise each line asks for 25 and the header is drawn once,
                    // guarded by LineHeaderPrinted.
                    if (HeaderPrinted)
                    {
                        if (CheckForNewPage(10))
                            return false;
                        // The first row's height is kept so the "Line n" label can be placed
                        // beside it after both rows are drawn.
                        initialImageHeight = mImageHeight;
                    }
                    else
                    {
                        if (CheckForNewPage(25))
                            return false;

                        if (!LineHeaderPrinted)
                        {
                            if (mImageHeight > 10)
                                mImageHeight = mImageHeight + 10;

                            oPrinter.DrawString("Line Contract Data", HeaderFont,
                                System.Drawing.Brushes.Black, 8, mImageHeight);

                            mImageHeight += 5;

                            LineHeaderPrinted = true;
                        }

                        initialImageHeight = mImageHeight;
                    }

                    oPrinter.DrawString("Contract Type: ", LabelFont, PaintBrush, 21, mImageHeight);
                    oPrinter.DrawString("Contract Amount: ", LabelFont, PaintBrush, 83, mImageHeight);
                    oPrinter.DrawString("Contract Percentage: ", LabelFont, PaintBrush, 143, mImageHeight);

                    string contractType = ContractTypeDesc(Claim.SubValue(340, x, 1).StringValue);

                    oPrinter.DrawString(contractType, DataFont, System.Drawing.Brushes.Black, 46, mImageHeight);
                    oPrinter.DrawString((string)Claim.SubValue(340, x, 2), DataFont, System.Drawing.Brushes.Black, 113, mImageHeight);
                    oPrinter.DrawString((string)Claim.SubValue(340, x, 3), DataFont, System.Drawing.Brushes.Black, 178, mImageHeight);
                    mImageHeight = mImageHeight + 5;
                    oPrinter.DrawString("Contract Code: ", LabelFont, PaintBrush, 21, mImageHeight);
                    oPrinter.DrawString("Discount Percentage: ", LabelFont, PaintBrush, 83, mImageHeight);
                    oPrinter.DrawString("Version ID: ", LabelFont, PaintBrush, 143, mImageHeight);

                    oPrinter.DrawString((string)Claim.SubValue(340,x,4), DataFont, System.Drawing.Brushes.Black, 46, mImageHeight);
                    oPrinter.DrawString((string)Claim.SubValue(340, x, 5), DataFont, System.Drawing.Brushes.Black, 118, mImageHeight);
                    oPrinter.DrawString((string)Claim.SubValue(340, x, 6), DataFont, System.Drawing.Brushes.Black, 168, mImageHeight);

                    mImageHeight += 5;

                    oPrinter.DrawString("Line " + x.ToString(), LabelFont,
                        PaintBrush, 8, initialImageHeight);
                    // The narrow box from 5 to 20 frames the line label and the wide box from 20
                    // to 200 frames the two rows; both are 10 high, matching two 5-unit rows.
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight - 10, 15, 10);
                    oPrinter.DrawRectangle(DrawPen, 20, mImageHeight - 10, 180, 10);

                    // This advances only after a line is fully drawn, so a false return restarts
                    // at the line that did not fit.
                    _startPosition = x + 1;
                 }
            }

            return true;
        }
    }
}
