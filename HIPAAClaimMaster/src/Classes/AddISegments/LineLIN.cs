/*
 * Prints drug identification rows from claim field 352, one row per repeat for each claim line.
 * Each row also shows the quantity from field 353 and the reference from field 354, read at the
 * same line and repeat indexes. Qualifier codes are turned into text with
 * DictionariesMethods.RefLookUpInDict and the DrugQualifiers and REFCode dictionaries. The "Line
 * i" label and left box are drawn after the repeats so that they span all of them. _startPosition
 * and _headerPrinted let a call that returned false on a page check be followed by one that
 * resumes at the next undrawn line.
 */
using System.Drawing;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    internal class LineLIN : AddISegment
    {
        private int _startPosition;

        private bool _headerPrinted;

        public LineLIN(AddIform frm) : base(frm)
        {
            _startPosition = 1;
            _headerPrinted = false;
        }
        protected override bool _Paint()
        {
            var LIN = new DynamicArray();
            LIN.Field(1).StringValue = Claim.Field(352).StringValue;
            // Only field 1 of the copy is tested; an empty field 352 skips the whole block.
            if (string.IsNullOrEmpty(LIN.Field(1).StringValue)) return true;

            if (CheckForNewPage(15)) return false;
            if (mImageHeight > 10) mImageHeight += 10;

            if (!_headerPrinted) {
                oPrinter.DrawString("Line Level - Drug Identification", HeaderFont, Brushes.Black, 18, mImageHeight);
                mImageHeight += 5;
                _headerPrinted = true;
            }
            for (int i = _startPosition; i <= addIform.LineCount; i++) {
                if (!string.IsNullOrEmpty(LIN.Value(1, i).StringValue)) {
                    // Requests 5 units per repeat with a minimum of 10. For example, 4 repeats
                    // request 20, while 1 or 2 repeats request 10.
                    if (CheckForNewPage(LIN.Value(1, i).count > 2 ? LIN.Value(1, i).count * 5 : 10)) return false;
                    int currentHeight = mImageHeight;
                    for (int j = 1; j <= LIN.Value(1, i).count; j++)
                    {
                        // Text value 2 of each repeat is the qualifier code, which is looked up
                        // for its label. Text value 1 is the identifier itself.
                        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.DrugQualifiers, Claim.TextValue(352, i, j, 2).StringValue) + ": ", LabelFont, PaintBrush, 21, mImageHeight);
                        oPrinter.DrawString(Claim.TextValue(352, i, j, 1).StringValue, DataFont, Brushes.Black, 45, mImageHeight);

                        // Load and decode drug quantity
                        string QualCode = "";
                        // Text value 3 of field 353 is the unit code. F2, GR, ML and UN become
                        // words, and any other code leaves the unit text empty.
                        switch (Claim.TextValue(353, i, j, 3).StringValue) {
                            case "F2": QualCode = "International Unit";
                                break;
                            case "GR": QualCode = "Gram";
                                break;
                            case "ML": QualCode = "Milliliter";
                                break;
                            case "UN": QualCode = "Unit";
                                break;
                        }

                        // Write drug quantity value
                        if (Claim.Value(2, 4).StringValue.Contains("00501")) {
                            oPrinter.DrawString("Quantity: ", LabelFont, PaintBrush, 87, mImageHeight);
                            oPrinter.DrawString(Claim.TextValue(353, i, j, 2).StringValue + " " + QualCode, DataFont, Brushes.Black, 101, mImageHeight);
                        } else {
                            oPrinter.DrawString("Quantity: ", LabelFont, PaintBrush, 63, mImageHeight);
                            oPrinter.DrawString(Claim.TextValue(353, i, j, 2).StringValue + " " + QualCode, DataFont, Brushes.Black, 77, mImageHeight);
                            oPrinter.DrawString("Price: ", LabelFont, PaintBrush, 110, mImageHeight);
                            oPrinter.DrawString(StringFunc.FormatC(Claim.TextValue(353, i, j, 1).StringValue), DataFont, Brushes.Black, 120, mImageHeight);
                        }
                        // Write reference qualifier code and value
                        oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, Claim.TextValue(354, i, j, 1).StringValue), LabelFont, PaintBrush, 140, mImageHeight);
                        oPrinter.DrawString(Claim.TextValue(354, i, j, 2).StringValue, DataFont, Brushes.Black, 183, mImageHeight);

                        // Write border
                        oPrinter.DrawRectangle(DrawPen, 20, mImageHeight, 180, 5);
                        mImageHeight += 5;
                    }

                    // Write line, and mark current position for next offset
                    oPrinter.DrawString("Line " + i, LabelFont, PaintBrush, 8, currentHeight);
                    oPrinter.DrawRectangle(DrawPen, 5, currentHeight, 15, mImageHeight - currentHeight);
                    _startPosition = i + 1;
                }
            }
            return true;
        }
    }
}
