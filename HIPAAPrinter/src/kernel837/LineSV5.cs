// Ported from 005 AddISegments (GDI) the way 009 ported the other segments.
using HIPAAUtilities;
using DynamicArrayNamespace;


namespace HIPAAPrinter.kernel837
{
    public class LineSV5 : AddISegment
    {
        /// <summary>
        /// Next index of value 355 to print. It is advanced after each drawn line, so a call after
        /// a page break resumes there.
        /// </summary>
        private int _startPosition;

        private bool _headerPrinted;

        public LineSV5(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }

        /// <summary>
        /// Returns false when CheckForNewPage asks for a new page, and true when every value of 355
        /// is drawn or the field is empty.
        /// </summary>
        public override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(355).StringValue)) return true;
            if (CheckForNewPage(15)) return false;
            
            for (int i = _startPosition; i <= Claim.Field(355).count; i++)
            {
                if (!string.IsNullOrEmpty(Claim.Value(355, i).StringValue))
                {
                    // Each line takes two rows of 5, so 10 units of room are asked for.
                    if (CheckForNewPage(10)) return false;
                    int currentHeight = mImageHeight;
                    if (!_headerPrinted)
                    {
                        // A gap of 10 is added unless the section starts near the top.
                        // currentHeight is then moved below the title so the boxes leave it out.
                        if (mImageHeight > 10) mImageHeight += 10;
                        oPrinter.DrawString("Line Level - Durable Medical Equipment Service", HeaderFont, BlackBrush, 21, mImageHeight);
                        mImageHeight += 5;
                        currentHeight = mImageHeight;
                        _headerPrinted = true;
                    }
                    oPrinter.DrawString("Procedure Code and Mods:", LabelFont, PaintBrush, 21, mImageHeight);
                    if (!string.IsNullOrEmpty(Claim.SubValue(355, i, 1).StringValue)) {
                        // TM separators become spaces and the first two characters are dropped.
                        // For example, "AB" TM "X123" becomes "AB X123" and prints " X123"; a
                        // value of 3 characters or fewer prints nothing.
                        var proCode = Claim.SubValue(355, i, 1).StringValue.Replace(Unidata.TM, " ");
                        if (proCode.Length > 3)
                            oPrinter.DrawString(proCode.Substring(2), DataFont, BlackBrush, 62, mImageHeight);
                    }
                    oPrinter.DrawString("Length of Medical Necessity in Days:", LabelFont, PaintBrush, 110, mImageHeight);
                    oPrinter.DrawString(Claim.SubValue(355, i, 3).StringValue, DataFont, BlackBrush, 164, mImageHeight);
                    mImageHeight += 5;
                    oPrinter.DrawString("Rental Price:", LabelFont, PaintBrush, 21, mImageHeight);
                    // Subvalues 4 and 5 go through Oconv with "MR2" and then FormatC before
                    // printing.
                    oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", new int[] {355, i, 4})), DataFont, BlackBrush, 41, mImageHeight); 
                    oPrinter.DrawString("Purchase Price:", LabelFont, PaintBrush, 70, mImageHeight);
                    oPrinter.DrawString(StringFunc.FormatC(Claim.Oconv("MR2", new int[] {355, i, 5})), DataFont, BlackBrush, 94, mImageHeight); 
                    oPrinter.DrawString("Rental Unit Price Indicator", LabelFont, PaintBrush, 130, mImageHeight);
                    string rentalType = "";
                    // Only codes 1, 4 and 6 have a name; any other code leaves the indicator
                    // blank.
                    switch (Claim.SubValue(355, i, 6).StringValue)
                    {
                        case "1":
                            rentalType = "Weekly";
                            break;
                        case "4":
                            rentalType = "Monthly";
                            break;
                        case "6":
                            rentalType = "Daily";
                            break;
                    }
                    oPrinter.DrawString(rentalType, DataFont, BlackBrush, 170, mImageHeight);
                    mImageHeight += 5;
                    // The label and both boxes start at currentHeight and span both rows,
                    // including the title only when it was drawn before currentHeight was reset.
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 8, currentHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, currentHeight, 15, mImageHeight - currentHeight);
                    oPrinter.DrawRectangle(DrawPen, 20, currentHeight, 180, mImageHeight - currentHeight);
                    _startPosition = i + 1;
                }
            }
            return true;
        }
    }
}
