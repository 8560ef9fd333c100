/*
 * Prints a claim's K3 text onto the form, first the claim-level entries in field 160, then each
 * service line's entries in field 333. Both methods return false when CheckForNewPage reports that
 * the next block does not fit. PaintLines saves the line it stopped at in _startPosition and
 * starts from there on its next call. HeaderPrinted, set by PaintClaim, tells PaintLines that a K3
 * header is already on the page, so it reserves less space and skips its own header.
 */
namespace HIPAAPrinter.kernel837
{
    public class K3 : AddISegmentWithLines
    {
        public K3(AddIform frm) : base(frm)
        { }
        public override bool PaintClaim()
        {
            int numsegments = Claim.Field(160).count;
            if (numsegments == 0)
            {
                return true;
            }
            // Reserves 15 for the header and gap plus 5 per entry, empty ones included; three
            // entries need 30.
            if (CheckForNewPage((15 + (numsegments * 5))))
            {
                return false;
            }

            // Comparing against this start height draws the header only before the first non-empty
            // entry, so a claim whose entries are all empty prints nothing.
            int startPartB = mImageHeight;
            for (int i = 1; i <= numsegments; i++)
            {
                if (string.IsNullOrEmpty(Claim.Value(160, i).StringValue))
                {
                    continue;
                }

                if (startPartB == mImageHeight)
                {
                    // The extra 10 gap is added only when something is already printed above.
                    if (mImageHeight > 10)
                    {
                        mImageHeight += 10;
                    }
                    oPrinter.DrawString("K3 Data", HeaderFont, BlackBrush, 8, mImageHeight);
                    mImageHeight += 5;
                    HeaderPrinted = true;
                }

                oPrinter.DrawString(Claim.Value(160, i).StringValue, DataFont, BlackBrush, 8, mImageHeight);

                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
                mImageHeight += 5;
            }
            return true;
        }
        public override bool PaintLines()
        {
            // Resumes at the line that did not fit on the previous page.
            for (int linePos = _startPosition; linePos <= addIform.LineCount; linePos++)
            {
                if (string.IsNullOrEmpty(Claim.Value(333, linePos).StringValue))
                {
                    continue;
                }
                if (HeaderPrinted)
                {
                    // With a header already on the page, only the rows need room, 5 per sub-value.
                    if (CheckForNewPage((Claim.Value(333, linePos).count * 5)))
                    {
                        _startPosition = linePos;
                        return false;
                    }
                }
                else
                {
                    if (CheckForNewPage((15 + (Claim.Value(333, linePos).count * 5))))
                    {
                        _startPosition = linePos;
                        return false;
                    }

                    if (!LineHeaderPrinted)
                    {
                        if (mImageHeight > 10)
                        {
                            mImageHeight += 10;
                        }
                        oPrinter.DrawString("Line K3 Data", HeaderFont, BlackBrush, 8, mImageHeight);
                        mImageHeight += 5;
                        LineHeaderPrinted = true;
                    }
                }
                int startSegment = mImageHeight;
                for (int i = 1; i <= Claim.Value(333, linePos).count; i++)
                {
                    oPrinter.DrawString(Claim.SubValue(333, linePos, i).StringValue, DataFont, BlackBrush, 21, mImageHeight);
                    oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, 5);
                    mImageHeight += 5;
                }
                // Draws the line label and a left box spanning all its rows; two sub-values give a
                // box 10 high starting at startSegment.
                if (mImageHeight > startSegment)
                {
                    oPrinter.DrawString("Line " + linePos.ToString(), LabelFont, PaintBrush, 9, startSegment);
                    oPrinter.DrawRectangle(DrawPen, 5, startSegment, 15, mImageHeight - startSegment);
                }
            }
            return true;
        }
    }
}
