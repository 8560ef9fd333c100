/*
 * Prints line-level form identification codes as a three-level list: each service line, each form
 * code on it, and each supporting-document entry under a code. Fields 370 to 376 are copied into a
 * scratch array, so value, subvalue and text value index line, form code and entry. The segment
 * can span pages. When space runs out it closes the open line box and returns false. The
 * _start*Position fields and the header flags keep where it stopped, so the next Paint call
 * resumes at the same line, code and entry.
 */
using System.Drawing;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments;
internal class FormIdCodes : AddISegment
{
    /// <summary>
    /// Resume positions: the line, form code and document entry to start from on the next call;
    /// each lower one resets to 1 when the level above advances.
    /// </summary>
    private int _startXPosition;
    private int _startYPosition;
    private int _startZPosition;
    /// <summary>
    /// Keeps the section header to a single print across pages.
    /// </summary>
    private bool _headerPrinted;
    /// <summary>
    /// Set once a form code row is drawn, so resuming inside its entries on a new page does not
    /// repeat it; cleared when the code is finished.
    /// </summary>
    private bool _subheaderPrinted;
    public FormIdCodes(AddIform frm) : base(frm)
    {
        _startXPosition = 1;
        _startYPosition = 1;
        _startZPosition = 1;
        _headerPrinted = false;
    }

    protected override bool _Paint()
    {
        // Nothing in field 370 means there are no form codes, and the segment counts as painted.
        if (string.IsNullOrEmpty(Claim.Field(370).StringValue))
            return true;
        if (CheckForNewPage(15))
            return false;

        // No gap is added while the cursor is at 10, the page top, which is where CheckForNewPage
        // leaves it after a break.
        if (mImageHeight > 10)
            mImageHeight = mImageHeight + 10;

        // Header
        if (!_headerPrinted)
        {
            oPrinter!.DrawString("Line Level - Form Identification Codes",
                HeaderFont, Brushes.Black, 18F, mImageHeight);

            mImageHeight += 5;
            _headerPrinted = true;
        }

        // Field n of tempArray holds claim field 369 + n; field 3, for example, is claim field
        // 372.
        DynamicArray tempArray = new DynamicArray();
        tempArray.Field(1).StringValue = Claim.Field(370).StringValue;
        tempArray.Field(2).StringValue = Claim.Field(371).StringValue;
        tempArray.Field(3).StringValue = Claim.Field(372).StringValue;
        tempArray.Field(4).StringValue = Claim.Field(373).StringValue;
        tempArray.Field(5).StringValue = Claim.Field(374).StringValue;
        tempArray.Field(6).StringValue = Claim.Field(375).StringValue;
        tempArray.Field(7).StringValue = Claim.Field(376).StringValue;

        for (int lineCount = _startXPosition; lineCount <= addIform.LineCount; lineCount++)
        {
            // Lines with no form code are skipped without moving the resume position.
            if (string.IsNullOrEmpty(tempArray.Value(1, lineCount).StringValue))
                continue;

            // Top of this line's block; the narrow "Line n" box on the left spans from here to the
            // cursor.
            int formCodeTopHeight = mImageHeight;
            for (int formCodeReferenceCount = _startYPosition;
                 formCodeReferenceCount <= tempArray.Value(1, lineCount).count;
                 formCodeReferenceCount++)
            {
                int mTopHeight = mImageHeight;
                // Out of room: the line's left box is closed at the current height and a new page
                // is requested, with the resume positions still on this code.
                if (CheckForNewPage(15))
                {

                    oPrinter!.DrawString("Line " + lineCount, LabelFont, PaintBrush,
                        8F, formCodeTopHeight);

                    oPrinter.DrawRectangle(DrawPen, 5F, formCodeTopHeight, 15F,
                        mTopHeight - formCodeTopHeight);
                    return false;
                }

                if (_subheaderPrinted == false)
                {
                    oPrinter!.DrawString("Form ID Code: ", LabelFont, PaintBrush,
                        21F, mImageHeight);
                    string formIdCode = tempArray.SubValue(1, lineCount,
                        formCodeReferenceCount).StringValue;
                    string formIdCodeDescription;

                    // AS and UT get a fixed caption before the value from field 2; any other code
                    // prints as code, dash, value.
                    switch (formIdCode)
                    {
                        case "AS":
                            formIdCodeDescription = "Form Type Code   " +
                                tempArray.SubValue(2, lineCount, formCodeReferenceCount).StringValue;
                            break;
                        case "UT":
                            formIdCodeDescription = "CMS DMERC CMN Forms Code   " +
                                tempArray.SubValue(2, lineCount, formCodeReferenceCount).StringValue;
                            break;
                        default:
                            formIdCodeDescription = tempArray.SubValue(1, lineCount, formCodeReferenceCount).StringValue +
                                " - " + tempArray.SubValue(2, lineCount, formCodeReferenceCount).StringValue;
                            break;
                    }

                    oPrinter.DrawString(formIdCodeDescription, DataFont,
                        Brushes.Black, 45F, mImageHeight);

                    mImageHeight += 5;

                    // The box starts at the line block top, so for later codes it also spans the
                    // rows above.
                    oPrinter.DrawRectangle(DrawPen, 20F, formCodeTopHeight, 180F,
                        mImageHeight - formCodeTopHeight);

                    _subheaderPrinted = true;
                }

                for (int attachmentReferenceCount = _startZPosition;
                     attachmentReferenceCount <= tempArray.SubValue(3, lineCount,
                         formCodeReferenceCount).count;
                     attachmentReferenceCount++)
                {
                    if (string.IsNullOrEmpty(tempArray.TextValue(3, lineCount, formCodeReferenceCount, attachmentReferenceCount).StringValue))
                        continue;

                    mTopHeight = mImageHeight;

                    // Each entry takes two rows, hence the 10 reserved.
                    if (CheckForNewPage(10))
                    {
                        oPrinter!.DrawString("Line " + lineCount, LabelFont, PaintBrush,
                            8F, formCodeTopHeight);
                        oPrinter.DrawRectangle(DrawPen, 5F, formCodeTopHeight, 15F,
                            mTopHeight - formCodeTopHeight);
                        return false;
                    }

                    int topHeight = mImageHeight;
                    oPrinter!.DrawString(attachmentReferenceCount.ToString(), DataFont, Brushes.Black,
                        21F, mImageHeight);
                    oPrinter.DrawString("Supporting Documentation Assigned ID: ", LabelFont,
                        PaintBrush, 26F, mImageHeight);
                    oPrinter.DrawString(tempArray.TextValue(3, lineCount, formCodeReferenceCount, attachmentReferenceCount).StringValue,
                        DataFont, Brushes.Black, 85F, mImageHeight);
                    oPrinter.DrawString("Question Response: ", LabelFont, PaintBrush,
                        130F, mImageHeight);
                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.YesNo,
                        tempArray.TextValue(4, lineCount, formCodeReferenceCount, attachmentReferenceCount).StringValue),
                        DataFont, Brushes.Black, 165F, mImageHeight);
                    mImageHeight += 5;
                    oPrinter.DrawString("Reference ID: ", LabelFont,
                        PaintBrush, 26F, mImageHeight);
                    oPrinter.DrawString(tempArray.TextValue(5, lineCount, formCodeReferenceCount, attachmentReferenceCount).StringValue,
                        DataFont, Brushes.Black, 50F, mImageHeight);
                    oPrinter.DrawString("Date: ", LabelFont, PaintBrush,
                        130F, mImageHeight);
                    oPrinter.DrawString(StringFunc.DateFormat(tempArray.TextValue(6, lineCount, formCodeReferenceCount, attachmentReferenceCount).StringValue, "D8"),
                        DataFont, Brushes.Black, 140F, mImageHeight);
                    oPrinter.DrawString("Allow/Chrg Percent: ", LabelFont, PaintBrush,
                        160F, mImageHeight);
                    oPrinter.DrawString(tempArray.TextValue(7, lineCount, formCodeReferenceCount, attachmentReferenceCount).StringValue,
                        DataFont, Brushes.Black, 190F, mImageHeight);
                    mImageHeight += 5;

                    // A 5-wide box holds the entry number and a 175-wide box holds the rest.
                    oPrinter.DrawRectangle(DrawPen, 20F, topHeight, 5F, mImageHeight
                        - topHeight);
                    oPrinter.DrawRectangle(DrawPen, 25F, topHeight, 175F, mImageHeight
                        - topHeight);
                    // Advancing after each drawn entry means a page break resumes at the first
                    // undrawn one.
                    _startZPosition = attachmentReferenceCount + 1;
                }

                // Code finished: the next call starts at the following code with its first entry
                // and prints that code's row.
                _startYPosition = formCodeReferenceCount + 1;
                _startZPosition = 1;
                _subheaderPrinted = false;
            }

            // Line finished: its label and left box are drawn, then the resume point moves to the
            // next line.
            oPrinter!.DrawString("Line " + lineCount, LabelFont, PaintBrush,
                8F, formCodeTopHeight);
            oPrinter.DrawRectangle(DrawPen, 5F, formCodeTopHeight, 15F,
                mImageHeight - formCodeTopHeight);
            _startXPosition = lineCount + 1;
            _startYPosition = 1;
            _startZPosition = 1;
        }
        return true;
    }
}
