/*
 * Draws the optional sections of a printed claim: purchased services, extra diagnosis codes, DRG,
 * treatment codes and line-level quantities. Each class overrides _Paint and reads claim fields by
 * number through Claim. Each writes rows at the shared vertical position mImageHeight, usually 5
 * units per row. _Paint returns true when its section is finished or has nothing to show, and
 * false when CheckForNewPage reports too little room. PS1 and QTY2400 record the next entry to
 * draw and whether their header is out, so a later call continues where the last one stopped.
 */
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Drawing.Processing;
using System;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    public class PS1:AddISegment
    {
        /// <summary>
        /// Index of the next value of field 326 to draw; it starts at 1 and moves past each row
        /// that gets drawn.
        /// </summary>
        public Int32 _startPosition;
        public Boolean _headerPrinted;
        public PS1(AddIform frm):base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }
        public override Boolean _Paint()
        {
            // An empty field 326 means there is no section, so it counts as done.
            if (Claim.Field(326).StringValue.Empty())
                return true;

            if (CheckForNewPage(20))
                return false;

            // Puts a 10-unit gap between sections, except near the top of a page where
            // mImageHeight is 10 or less.
            if (mImageHeight > 10)
                mImageHeight += 10;

            if (!_headerPrinted) {
                oPrinter.DrawString("Purchased Services", HeaderFont, BlackBrush, 8, mImageHeight);
                mImageHeight += 5;
                _headerPrinted = true;
            }

            // Empty values are skipped without moving _startPosition, so on a resumed call they
            // are simply checked again.
            for (Int32 i = _startPosition; i <= Claim.Field(326).count; i++) {
                if (Claim.Value(326,i).StringValue.Empty())
                    continue;

                // Returning false here leaves _startPosition at i, so this row is the first one
                // drawn on the next call.
                if (CheckForNewPage(5))
                    return false;
                oPrinter.DrawString("Line", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString("Purchased Service Provider's ID", LabelFont, PaintBrush, 27, mImageHeight);
                oPrinter.DrawString("Charged Amount", LabelFont, PaintBrush, 140, mImageHeight);

                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 20, 5);
                oPrinter.DrawRectangle(DrawPen, 25, mImageHeight, 175, 5);
                oPrinter.DrawString(i.ToString(), DataFont, BlackBrush, 17, mImageHeight);
                oPrinter.DrawString(Claim.Value(326,i).StringValue, DataFont, BlackBrush, 75, mImageHeight);
                // Field 327 holds the amount for the same index i as the provider ID in field 326.
                oPrinter.DrawString(Claim.Oconv("MR2",327,i).FormatC(), DataFont, BlackBrush, 170, mImageHeight);
                mImageHeight += 5;
                _startPosition = i + 1;
            }
            return true;
        }
    }
    public class AddlDiagnosis : AddISegment
    {
        public AddlDiagnosis(AddIform frm) : base(frm) { }

        public override Boolean _Paint()
        {
            Int32 bColCount = 3;
            Int32 bColWidth = 65;
            Int32 bColSpacing = 8;
            Int32 bLabelWidth = 42;

            // Only values after the seventh are printed here. A count of 12 gives 5 extra codes,
            // labelled 9 to 13 from value indexes 8 to 12.
            Int32 AdditionalCodeCount = Claim.Field(184).count - 7;
            if (AdditionalCodeCount < 1)
                return true;
            if (mImageHeight > 10)
                mImageHeight += 10;

            // Ceiling division: 5 codes in 3 columns gives 1 full row plus 1 partial row, so 2
            // rows.
            Int32 rowCount= AdditionalCodeCount/bColCount + (AdditionalCodeCount% bColCount > 0 ? 1:0);
            // Space for the whole section is reserved at once, because this class keeps no state
            // for resuming. Two rows need 25 units.
            Int32 neededSpacing = (rowCount * 10)+5;
            if (CheckForNewPage(neededSpacing))
                return false;

            oPrinter.DrawString("Diagnosis Codes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;

            Int32 sectionTop = mImageHeight;
            Int32 bCol = 0;
            for (Int32 i = 1; i <= AdditionalCodeCount; i++) {
                oPrinter.DrawString("Other Diagnosis Code " + (i + 8).ToString() + ":", LabelFont, PaintBrush, bColSpacing+bCol*bColWidth, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(184, i + 7, 1).StringValue, DataFont, BlackBrush, (bColSpacing + bLabelWidth) + bCol * bColWidth, mImageHeight);
                // A second subvalue, when present, is drawn 15 units to the right of the first.
                if (!Claim.SubValue(184, i + 7, 2).StringValue.Empty()) {
                    oPrinter.DrawString(Claim.SubValue(184, i + 7, 2).StringValue, DataFont, BlackBrush, (bColSpacing + bLabelWidth + 15) + bCol * bColWidth, mImageHeight);
                }
                bCol++;
                // After every third code the column resets and the row advances.
                if (i % bColCount == 0) {
                    bCol = 0;
                    mImageHeight += 5;
                }
            }
            // A partial last row has not advanced yet. With 5 codes, the row holding codes 4 and 5
            // gets its advance here.
            if (AdditionalCodeCount % bColCount != 0)
                mImageHeight += 5;
            // The box covers only the code rows, starting below the header.
            oPrinter.DrawRectangle(DrawPen, 5, sectionTop, 195, mImageHeight - sectionTop);

            return true;
        }
    }
    public class DRG : AddISegment
    {
        public DRG(AddIform frm) : base(frm) { }

        public override Boolean _Paint()
        {
            if (Claim.Field(183).StringValue.Empty())
                return true;

            // Here the gap is added before the page check, so the gap counts toward the 10 units
            // tested.
            if (mImageHeight > 10)
                mImageHeight += 10;

            if (CheckForNewPage(10))
                return false;

            oPrinter.DrawString("Diagnosis Related Group (DRG)", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("DRG Code", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString(Claim.Field(183).StringValue, DataFont, BlackBrush, 60, mImageHeight);

            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            mImageHeight += 5;

            return true;
        }
    }
    public class TreatmentCodes : AddISegment
    {
        public TreatmentCodes(AddIform frm) : base(frm) { }

        public override Boolean _Paint()
        {
            if (Claim.Field(197).StringValue.Empty())
                return true;

            if (mImageHeight > 10)
                mImageHeight += 10;

            if (CheckForNewPage(10))
                return false;

            oPrinter.DrawString("Treatment Codes", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("Treatment Code", LabelFont, PaintBrush, 8, mImageHeight);
            // Only the first two values of field 197 are shown, side by side on one row.
            oPrinter.DrawString(Claim.Value(197,1).StringValue, DataFont, BlackBrush, 60, mImageHeight);
            if (!Claim.Value(197,2).StringValue.Empty()) {
                oPrinter.DrawString("Treatment Code", LabelFont, PaintBrush, 100, mImageHeight);
                oPrinter.DrawString(Claim.Value(197,2).StringValue, DataFont, BlackBrush, 140, mImageHeight);
            }
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            mImageHeight += 5;

            return true;
        }
    }
    public class QTY2400 : AddISegment
    {
        public Int32 _startPosition;
        public Boolean _headerPrinted;

        public QTY2400(AddIform frm) : base(frm) {
            _startPosition = 1;
            _headerPrinted = false;
        }
        public override Boolean _Paint()
        {
            if (mImageHeight > 10)
                mImageHeight += 10;
                       
            // Walks the service lines. Empty lines move _startPosition forward, so a resumed call
            // does not check them again.
            for (Int32 i = _startPosition; i <= addIform.LineCount; i++) {
                if (Claim.Value(344,i).StringValue.Empty()) {
                    _startPosition = i + 1;
                    continue;
                }

                // The first line drawn also reserves room for the header.
                Int32 neededSpace = 5+(_headerPrinted ? 0:10);
                if (CheckForNewPage(neededSpace))
                    return false;
                if (!_headerPrinted) {
                    oPrinter.DrawString("Line Level - Quantity", HeaderFont, BlackBrush, 8, mImageHeight);
                    mImageHeight += 5;
                    _headerPrinted = true;
                }
                Int32 sectionTop = mImageHeight;

                // c is declared outside the loop so that its final value, count + 1, can be used
                // after the loop.
                Int32 c = 1;
                for (c=1; c <= Claim.Value(344,i).count; c++) {
                    // The codes FL and PT get descriptive labels; any other code is printed as it
                    // is.
                    oPrinter.DrawString( Claim.TextValue(344,i,c,1).StringValue switch {
                        "FL" => "Obstetric Anesthesia Additional Units:",
                        "PT" => "Ambulance Patient Count:",
                        _ => Claim.TextValue(344, i, c, 1).StringValue
                    }, LabelFont, PaintBrush, 21+((c-1)%2 * 90), mImageHeight);
                    // Odd c goes in the left column and even c in the right column, 90 units
                    // apart.
                    oPrinter.DrawString(Claim.TextValue(344,i,c,2).StringValue, DataFont, BlackBrush, 76 + ((c - 1) % 2 * 90), mImageHeight);
                    if ((c-1)%2==1)
                        mImageHeight += 5;
                }
                // c ends at count + 1, so an even c means an odd count and a half-filled last row.
                // For count 3, c ends at 4, which gives two rows.
                if (c%2 ==0)
                    mImageHeight += 5;
                // The line label is drawn at sectionTop after the rows, so its boxes span every
                // row of this line.
                oPrinter.DrawString("Line " + i.ToString(), LabelFont, PaintBrush, 8, sectionTop);
                oPrinter.DrawRectangle(DrawPen, 5, sectionTop, 15, mImageHeight - sectionTop);
                oPrinter.DrawRectangle(DrawPen, 20, sectionTop, 180, mImageHeight - sectionTop);
                _startPosition = i + 1;
            }
            return true;
        }
    }
}
