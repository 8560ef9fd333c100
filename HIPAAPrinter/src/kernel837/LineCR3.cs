// Ported from 005 AddISegments (GDI) the way 009 ported the other segments.
using HIPAAUtilities;
using DynamicArrayNamespace;


namespace HIPAAPrinter.kernel837
{
    /// <summary>
    /// Prints the line-level DMERC certification block of a claim: one boxed row per service line
    /// whose entry in claim field 337 is not empty, showing the line number, the certification type
    /// and the period in months. A false return from _Paint means CheckForNewPage asked for a new
    /// page. _headerPrinted and _startPosition stay in the instance, so the next call prints the
    /// heading only once and resumes at the first line not yet drawn. _Paint returns true when the
    /// block is finished or empty.
    /// </summary>
    public class LineCR3 : AddISegment
    {
        private int _startPosition;

        private bool _headerPrinted;

        public LineCR3(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }
        public override bool _Paint()
        {
            // Field 337 is copied into field 1 of a fresh array so that Value(1, i) and
            // SubValue(1, i, k) address service line i.
            var CR3Detail = new DynamicArray();
            CR3Detail.Field(1).StringValue = Claim.Field(337).StringValue;
            if (string.IsNullOrEmpty(CR3Detail.StringValue)) return true;

            if (CheckForNewPage(30)) return false;
            if (mImageHeight > 10) mImageHeight += 10;

            if (!_headerPrinted) {
                oPrinter.DrawString("Line Level - Durable Medical Equipment Certification (DMERC)", HeaderFont, BlackBrush, 18, mImageHeight);
                mImageHeight += 5;
                _headerPrinted = true;
            }
            for (int i = _startPosition; i <= addIform.LineCount; i++) {
                if (!string.IsNullOrEmpty(CR3Detail.Value(1,i).StringValue)) {
                    if (CheckForNewPage(5)) return false;
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 8, mImageHeight);
                    oPrinter.DrawString("Certification period:", LabelFont, PaintBrush, 78, mImageHeight);
                    string certPeriod = "";
                    switch (CR3Detail.SubValue(1, i, 1).StringValue) {
                        case "I": certPeriod = "Initial Certification";
                            break;
                        case "R": certPeriod = "Renewal Certification";
                            break;
                        case "S": certPeriod = "Revised Certification";
                            break;
                    }
                    oPrinter.DrawString(certPeriod, DataFont, BlackBrush, 21, mImageHeight);
                    if (!string.IsNullOrEmpty(CR3Detail.SubValue(1, i, 3).StringValue))
                        oPrinter.DrawString(CR3Detail.SubValue(1, i, 3).StringValue + " Months", DataFont, BlackBrush, 110, mImageHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 15, 5);
                    oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, 5);
                    mImageHeight += 5;
                    _startPosition = i + 1;
                }
            }
            return true;
            }
    }
}
