// Ported from 005 AddISegments (GDI) the way 009 ported the other segments.
using HIPAAUtilities;
using DynamicArrayNamespace;


namespace HIPAAPrinter.kernel837
{
    /// <summary>
    /// Prints test results, one bordered row per result, grouped under a "Line n" box.
    /// </summary>
    public class LineMEA : AddISegment
    {
        /// <summary>
        /// Index of the first service line not yet printed. When a call returns false for a page
        /// break, it still points at the unfinished line, so the next call starts there.
        /// </summary>
        private int _startPosition;

        /// <summary>
        /// Keeps the section header to one per claim; later calls that resume after a page break
        /// skip it.
        /// </summary>
        private bool _headerPrinted;

        public LineMEA(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }
        public override bool _Paint()
        {
            var MEADetail = new DynamicArray();
            // Claim field 343 is copied into field 1 of a fresh array. Value(1, i) is then service
            // line i, and its count is that line's number of results. TextValue(1, i, j, k) is
            // part k of result j: 1 the qualifier, 2 the measurement code, 3 the value.
            MEADetail.Field(1).StringValue = Claim.Field(343).StringValue;
            if (string.IsNullOrEmpty(MEADetail.StringValue)) return true;
            // Fifteen units, three 5-unit rows, must be free before anything is drawn; otherwise
            // the call returns false without printing.
            if (CheckForNewPage(15)) return false;
            // The 10-unit gap is added on every call that reaches here, including one that resumes
            // on a new page, unless mImageHeight is 10 or less.
            if (mImageHeight > 10) mImageHeight += 10;

            if (!_headerPrinted) {
                oPrinter.DrawString("Line Level - Test Result", HeaderFont, BlackBrush, 18, mImageHeight);
                mImageHeight += 5;
                _headerPrinted = true;
            }

            for (int i = _startPosition; i <= addIform.LineCount; i++) {
                if (!string.IsNullOrEmpty(MEADetail.Value(1, i).StringValue)) {
                    // The line box starts where the first result row is drawn. For example, at
                    // height 100 with 3 results, rows land at 100, 105 and 110, and the box drawn
                    // at 81 spans 100 to 115.
                    int offsetHeight = mImageHeight;
                    int repeatCount = MEADetail.Value(1, i).count;
                    // Every result of one line must fit on the same page.
                    if (CheckForNewPage(repeatCount*5)) return false;
                    // If mImageHeight is now below the saved top, the box top is reset to 10.
                    if (offsetHeight > mImageHeight) offsetHeight = 10;
                    // Unknown qualifier codes in both switches are printed as the raw code.
                    for (int j = 1; j <= repeatCount; j++) {
                        oPrinter.DrawString("Result:", LabelFont, PaintBrush, 100, mImageHeight);
                        string qual;
                        switch (MEADetail.TextValue(1, i, j, 1).StringValue) {
                            case "OG": qual = "Original Starting dosage";
                                break;
                            case "TR": qual = "Test Results";
                                break;
                            default: qual = MEADetail.TextValue(1, i, j, 1).StringValue;
                                break;
                        }
                        oPrinter.DrawString(qual, DataFont, BlackBrush, 21, mImageHeight);
                        switch (MEADetail.TextValue(1, i, j, 2).StringValue) {
                            case "GRA": qual = "Gas Test Rate";
                                break;
                            case "HT": qual = "Height";
                                break;
                            case "R1": qual = "Hemoglobin";
                                break;
                            case "R2": qual = "Hematocrit";
                                break;
                            case "R3": qual = "Epoetin Starting Dosage";
                                break;
                            case "R4": qual = "Creatin";
                                break;
                            case "ZO": qual = "Oxygen";
                                break;
                            default: qual = MEADetail.TextValue(1, i, j, 2).StringValue;
                                break;
                        }
                        oPrinter.DrawString(qual, DataFont, BlackBrush, 60, mImageHeight);
                        oPrinter.DrawString(MEADetail.TextValue(1, i, j, 3).StringValue, DataFont, BlackBrush, 112, mImageHeight);
                        oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, 5);
                        mImageHeight += 5;
                    }
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 8, offsetHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, offsetHeight, 15, mImageHeight - offsetHeight);
                    // Set after all of a line's results are printed.
                    _startPosition = i + 1;
                }
            }
            return true;
        }

    }
}
