/*
 * Prints a claim's contract data. PaintClaim draws one boxed block from field 138, and PaintLines
 * draws one boxed block for each service line that has field 340. Both blocks turn their first
 * component into a name through ContractTypeDesc. Both methods move the shared vertical cursor
 * mImageHeight and return false when CheckForNewPage signals a page break. PaintLines saves the
 * next line to print in _startPosition, so a later call carries on from there. HeaderPrinted, set
 * by PaintClaim, decides whether PaintLines draws its own section header.
 */
#pragma warning disable IDE0090
using System;
using DynamicArrayNamespace;

namespace HIPAAPrinter.kernel837;

public class CN1 : AddISegmentWithLines
{
    public CN1(AddIform frm) : base(frm)
    {

    }

    public override bool PaintClaim()
    {
        // An empty field 138 means there is nothing to print, and the method returns true so no
        // page break is signalled.
        if (string.IsNullOrEmpty(Claim.Field(138).StringValue))
        {
            return true;
        }
        // This reserves 25 units for the block, and no drawing has been done when it returns false
        // here.
        if (CheckForNewPage(25))
        {
            return false;
        }
        // A 10-unit gap goes above the section unless the cursor is near the page top. For
        // example, 40 becomes 50, while 8 stays 8.
        if (mImageHeight > 10)
        {
            mImageHeight += 10;
        }
        oPrinter.DrawString("Contract Information:", HeaderFont, BlackBrush, 8, mImageHeight);
        mImageHeight += 5;
        // This flag tells PaintLines the claim section is already on the page, so the line blocks
        // skip their own "Line Contract Data" header.
        HeaderPrinted = true;

        oPrinter.DrawString("Contract Type: ", LabelFont, PaintBrush, 8, mImageHeight);
        oPrinter.DrawString("Contract Amount: ", LabelFont, PaintBrush, 70, mImageHeight);
        oPrinter.DrawString("Contract Percentage: ", LabelFont, PaintBrush, 130, mImageHeight);

        // Component 1 holds a contract type code and is printed as its name, not as the raw code.
        var xx = ContractTypeDesc(Claim.Value(138, 1).StringValue);
        oPrinter.DrawString(xx, DataFont, BlackBrush, 33, mImageHeight);
        oPrinter.DrawString(Claim.Value(138, 2), DataFont, BlackBrush, 100, mImageHeight);
        oPrinter.DrawString(Claim.Value(138, 3), DataFont, BlackBrush, 165, mImageHeight);
        mImageHeight += 5;

        oPrinter.DrawString("Contract Code: ", LabelFont, PaintBrush, 8, mImageHeight);
        oPrinter.DrawString("Discount Percentage: ", LabelFont, PaintBrush, 70, mImageHeight);
        oPrinter.DrawString("Version ID: ", LabelFont, PaintBrush, 130, mImageHeight);
        oPrinter.DrawString(Claim.Value(138, 4), DataFont, BlackBrush, 33, mImageHeight);
        oPrinter.DrawString(Claim.Value(138, 5), DataFont, BlackBrush, 105, mImageHeight);
        oPrinter.DrawString(Claim.Value(138, 6), DataFont, BlackBrush, 155, mImageHeight);
        mImageHeight += 5;
        // After two 5-unit rows the cursor sits 10 below the block's first row, so mImageHeight -
        // 10 puts the box top at that row. The box spans x 5 to 200.
        oPrinter.DrawRectangle(DrawPen, 5, mImageHeight - 10, 195, 10);
        return true;
    }

    /// <summary>
    /// Codes 01 to 06 and 09 map to names. Any other value, including null, falls to default and
    /// returns an empty string.
    /// </summary>
    public static string ContractTypeDesc(string contractTypeCode)
    {
        string desc;
        switch (contractTypeCode)
        {
            case "01":
                {
                    desc = "DRG";
                    break;
                }

            case "02":
                {
                    desc = "Per Diem";
                    break;
                }

            case "03":
                {
                    desc = "Variable Per Diem";
                    break;
                }

            case "04":
                {
                    desc = "Flat";
                    break;
                }

            case "05":
                {
                    desc = "Capitated";
                    break;
                }

            case "06":
                {
                    desc = "Percent";
                    break;
                }

            case "09":
                {
                    desc = "Other";
                    break;
                }

            default:
                {
                    desc = "";
                    break;
                }
        }
        return desc;
    }

    public override bool PaintLines()
    {
        if (string.IsNullOrEmpty(Claim.Field(340).StringValue))
        {
            return true;
        }
        // The bound is inclusive, and lines with an empty field 340 are skipped without drawing
        // anything.
        for (int line = _startPosition; line <= addIform.LineCount; line++)
        {
            if (string.IsNullOrEmpty(Claim.Value(340, line).StringValue))
            {
            }
            else
            {
                int lineHeight;
                // With the claim header present, only one 10-unit block is needed. Otherwise 25
                // units are reserved to fit the section header as well.
                if (HeaderPrinted)
                {
                    if (CheckForNewPage(10))
                    {
                        return false;
                    }
                    // lineHeight keeps the first row's y, so the "Line n" label drawn after both
                    // rows lines up with the top row.
                    lineHeight = mImageHeight;
                }
                else
                {
                    if (CheckForNewPage(25))
                    {
                        return false;
                    }
                    if (!LineHeaderPrinted)
                    {
                        if (mImageHeight > 10)
                        {
                            mImageHeight += 10;
                        }
                        oPrinter.DrawString("Line Contract Data", HeaderFont, BlackBrush, 8, mImageHeight);
                        mImageHeight += 5;
                        LineHeaderPrinted = true;
                    }
                    lineHeight = mImageHeight;
                }
                oPrinter.DrawString("Contract Type: ", LabelFont, PaintBrush, 21, mImageHeight);
                oPrinter.DrawString("Contract Amount: ", LabelFont, PaintBrush, 83, mImageHeight);
                oPrinter.DrawString("Contract Percentage: ", LabelFont, PaintBrush, 143, mImageHeight);
                var xx = ContractTypeDesc(Claim.SubValue(340, line, 1).StringValue);
                oPrinter.DrawString(xx, DataFont, BlackBrush, 46, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(340, line, 2), DataFont, BlackBrush, 113, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(340, line, 3), DataFont, BlackBrush, 178, mImageHeight);
                mImageHeight += 5;
                oPrinter.DrawString("Contract Code: ", LabelFont, PaintBrush, 21, mImageHeight);
                oPrinter.DrawString("Discount Percentage: ", LabelFont, PaintBrush, 83, mImageHeight);
                oPrinter.DrawString("Version ID: ", LabelFont, PaintBrush, 143, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(340, line, 4), DataFont, BlackBrush, 46, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(340, line, 5), DataFont, BlackBrush, 118, mImageHeight);
                oPrinter.DrawString(Claim.SubValue(340, line, 6), DataFont, BlackBrush, 168, mImageHeight);
                mImageHeight += 5;

                // The label sits in a narrow left box from x 5 to 20, and the fields sit in the
                // wide box from 20 to 200.
                oPrinter.DrawString("Line " + line.ToString(), LabelFont, PaintBrush, 8, lineHeight);
                oPrinter.DrawRectangle(DrawPen, 5, mImageHeight - 10, 15, 10);
                oPrinter.DrawRectangle(DrawPen, 20, mImageHeight - 10, 180, 10);
                _startPosition = line + 1;
            }
        }
        return true;
    }
}
