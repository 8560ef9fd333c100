/*
 * Prints home oxygen therapy details from claim field 338 for each claim line that has them. The
 * first row shows the certification type and period. The second shows the arterial blood gas and
 * oxygen saturation quantities and the test condition. One more row follows for each flagged test
 * result. _startPosition and _headerPrinted persist across calls, so a call that returns false
 * after a page check can be followed by one that continues at the next undrawn line without
 * repeating the header.
 */
using System.Drawing;
using DynamicArrayNamespace;


namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class LineCR5 : AddISegment
    {
        private int _startPosition;

        private bool _headerPrinted;

        public LineCR5(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }
        protected override bool _Paint()
        {
            var CR5Detail = new DynamicArray();
            CR5Detail.Field(1).StringValue = Claim.Field(338).StringValue;
            // A zero count for field 1 means field 338 holds nothing, so the block is skipped.
            if (CR5Detail.Field(1).count == 0) return true;

            if (CheckForNewPage(40)) return false;
            if (mImageHeight > 10) mImageHeight += 10;

            if (!_headerPrinted) {
                oPrinter.DrawString("Line Level - Home Oxygen Therapy Information", HeaderFont, Brushes.Black, 18, mImageHeight);
                mImageHeight += 5;
                _headerPrinted = true;
            }

            int initHeight = mImageHeight;
            for (int i = _startPosition; i <= addIform.LineCount; i++) {
                if (!string.IsNullOrEmpty(CR5Detail.Value(1, i).StringValue)) {
                    // Two fixed rows of 5 units each, plus 5 for each of subvalues 13, 14 and 15
                    // that holds its flag value. For example, 13 = "1" and 15 = "3" request 20
                    // units before the line is drawn.
                    int extraHeight = 10;
                    if (CR5Detail.SubValue(1, i, 13).StringValue == "1") extraHeight += 5;
                    if (CR5Detail.SubValue(1, i, 14).StringValue == "2") extraHeight += 5;
                    if (CR5Detail.SubValue(1, i, 15).StringValue == "3") extraHeight += 5;
                    if (CheckForNewPage(extraHeight)) return false;
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 8, mImageHeight);
                    oPrinter.DrawString("Certification period:", LabelFont, PaintBrush, 78, mImageHeight);
                    oPrinter.DrawString("Arterial Blood Gas Quantity", LabelFont, PaintBrush, 21, mImageHeight + 5);
                    oPrinter.DrawString("Oxygen Saturation Quantity", LabelFont, PaintBrush, 71, mImageHeight + 5);
                    oPrinter.DrawString("Oxygen Test Condition", LabelFont, PaintBrush, 125, mImageHeight + 5);
                    string certPeriod = "";
                    // Subvalue 1 maps I, R and S to a certification type; any other code prints
                    // blank.
                    switch (CR5Detail.SubValue(1, i, 1).StringValue) {
                        case "I": certPeriod = "Initial Certification";
                            break;
                        case "R": certPeriod = "Renewal Certification";
                            break;
                        case "S": certPeriod = "Revised Certification";
                            break;
                    }
                    oPrinter.DrawString(certPeriod, DataFont, Brushes.Black, 21, mImageHeight);
                    oPrinter.DrawString(CR5Detail.SubValue(1, i, 2).StringValue + " Months", DataFont, Brushes.Black, 110, mImageHeight);
                    oPrinter.DrawString(CR5Detail.SubValue(1, i, 10).StringValue, DataFont, Brushes.Black, 61, mImageHeight + 5);
                    oPrinter.DrawString(CR5Detail.SubValue(1, i, 11).StringValue, DataFont, Brushes.Black, 112, mImageHeight + 5);
                    certPeriod = "";
                    // Subvalue 12 holds the test condition, and certPeriod is reused for its text.
                    // E, R and S are mapped, and any other code prints blank.
                    switch (CR5Detail.SubValue(1, i, 12).StringValue) {
                        case "E": certPeriod = "Exercising";
                            break;
                        case "R": certPeriod = "At rest on room air";
                            break;
                        case "S": certPeriod = "Sleeping";
                            break;
                    }
                    oPrinter.DrawString(certPeriod, DataFont, Brushes.Black, 160, mImageHeight + 5);
                    // Each flagged result first moves mImageHeight down 5 and then draws at +5.
                    // Results therefore stack below the second row in the order 13, 14, 15.
                    if (CR5Detail.SubValue(1, i, 13).StringValue == "1") {
                        mImageHeight += 5;
                        oPrinter.DrawString("Test Results", LabelFont, PaintBrush, 21, mImageHeight + 5);
                        oPrinter.DrawString("Dependent edema suggesting congestive heart failure", DataFont, Brushes.Black, 41, mImageHeight + 5);
                    }
                    if (CR5Detail.SubValue(1, i, 14).StringValue == "2") {
                        mImageHeight += 5;
                        oPrinter.DrawString("Test Results", LabelFont, PaintBrush, 21, mImageHeight + 5);
                        oPrinter.DrawString("“P” Pulmonale on Electrocardiogram (EKG)", DataFont, Brushes.Black, 41, mImageHeight + 5);
                    }
                    if (CR5Detail.SubValue(1, i, 15).StringValue == "3") {
                        mImageHeight += 5;
                        oPrinter.DrawString("Test Results", LabelFont, PaintBrush, 21, mImageHeight + 5);
                        oPrinter.DrawString("Erythrocythemia with a hematocrit greater than 56 Percent ", DataFont, Brushes.Black, 41, mImageHeight + 5);
                    }
                    // Both boxes start at initHeight, which is set once before the loop. They end
                    // 10 below mImageHeight so that they cover the two fixed rows.
                    oPrinter.DrawRectangle(DrawPen, 5, initHeight, 15, mImageHeight + 10 - initHeight);
                    oPrinter.DrawRectangle(DrawPen, 20, initHeight, 195, mImageHeight + 10 - initHeight);
                    // Moves past the two fixed rows. Line i is then recorded as done through
                    // _startPosition.
                    mImageHeight += 10;
                    _startPosition = i + 1;
                }
            }
            return true;
        }
    }
}
