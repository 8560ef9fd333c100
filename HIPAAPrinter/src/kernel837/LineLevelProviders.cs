// Ported from 005 AddISegments (GDI) the way 009 ported the other segments.
using System;
using HIPAAUtilities;
using DynamicArrayNamespace;

namespace HIPAAPrinter.kernel837
{
    public class LineLevelProviders : AddISegment
    {
        /// <summary>
        /// Index of the first service line still to print. _Paint moves it past each finished line,
        /// so a later call after a page break starts there.
        /// </summary>
        private int _startPosition;
        /// <summary>
        /// Index of the first provider, within the line at _startPosition, that is still to print.
        /// It is set to one past each finished provider and back to 1 when a line completes.
        /// </summary>
        private int _startSubPosition;
        /// <summary>
        /// Set once the section title is drawn, so a resumed call doesn't draw the title again.
        /// </summary>
        private bool _hasHeader;
        /// <summary>
        /// Number of the line whose "Line:" label was already drawn at a page break. The code that
        /// closes that line checks it so the label is not drawn twice.
        /// </summary>
        private int drawnLine;

        public LineLevelProviders(AddIform frm)
            : base(frm)
        {
            _startPosition = 1;
            _startSubPosition = 1;
        }

        /// <summary>
        /// Returns true once every line is drawn or field 346 is empty. Returns false as soon as
        /// CheckForNewPage asks for a new page, leaving the position fields at the first unprinted
        /// line and provider.
        /// </summary>
        public override bool _Paint()
        {
            if (string.IsNullOrEmpty(Claim.Field(346).StringValue))
                return true;
            // Asks for 30 units of room to fit the title and the first entry.
            if (CheckForNewPage(30))
                return false;
            
            //Вывод заголовка
            if (!_hasHeader)
            {

                // The title sits 5 below the previous content, and the entries start 5 below the
                // title.
                mImageHeight += 5;

                oPrinter.DrawString("Line Level Provider and Other Payer's Authorization Information", HeaderFont, BlackBrush, 10, mImageHeight);
                mImageHeight += 5;
                _hasHeader = true;
            }

            // Lines whose value 346 is empty are skipped without moving _startPosition, so the
            // loop passes over them again on a later call.
            for (var i = _startPosition; i <= addIform.LineCount; i++)
            {
                if (!string.IsNullOrEmpty(Claim.Value(346, i).StringValue))
                {

                    if (CheckForNewPage(25))
                        return false;

                    // Top of the narrow left box that carries this line's number on the current
                    // page.
                    var mTopLine = mImageHeight;

                    // Each j is one provider of line i. After a page break the loop restarts at
                    // the provider that didn't fit.
                    for (var j = _startSubPosition; j <= Claim.Value(346, i).count; j++)
                    {
                        // Top of this provider's right-hand box.
                        var mFirstHeight = mImageHeight;
                        if (CheckForNewPage(25))
                        {
                            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, mTopLine);
                            oPrinter.DrawRectangle(DrawPen, 5, mTopLine, 14, mFirstHeight - mTopLine);
                            oPrinter.DrawString(i.ToString(), DataFont, BlackBrush, 13, mTopLine);
                            drawnLine = i;
                            return false;
                        }
                        // Component 1 is shown through the ProviderCode dictionary as the row's
                        // label.
                        oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.ProviderCode, Claim.TextValue(346, i, j, 1)), LabelFont, PaintBrush, 20, mImageHeight);
                        // Components 4, 5, 3 and 7 are joined with spaces and wrapped at 65 by
                        // StringFunc.Split. Each piece takes its own row 5 high, so a name in
                        // three pieces moves mImageHeight down by 15.
                        var tmpStr = HIPAAUtilities.StringFunc.Split((Claim.TextValue(346, i, j, 4).StringValue + " " + Claim.TextValue(346, i, j, 5).StringValue + " " + Claim.TextValue(346, i, j, 3).StringValue + " " + Claim.TextValue(346, i, j, 7).StringValue).Trim(), 65);
                        foreach (var str in tmpStr)
                        {
                            oPrinter.DrawString(str, DataFont, BlackBrush, 75, mImageHeight);
                            mImageHeight += 5;
                        }
                        // The ID row appears only when component 9 has a value, and it is labelled
                        // by component 8 through the IDCode dictionary.
                        if (!string.IsNullOrEmpty(Claim.TextValue(346, i, j, 9)))
                        {
                            oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.IDCode, Claim.TextValue(346, i, j, 8)), LabelFont, PaintBrush, 20, mImageHeight);
                            oPrinter.DrawString(Claim.TextValue(346, i, j, 9), DataFont, BlackBrush, 75, mImageHeight);
                            mImageHeight += 5;
                        }

                        if (!string.IsNullOrEmpty(Claim.SubValue(347, i, j).StringValue))
                        {
                            oPrinter.DrawString("Address", LabelFont, PaintBrush, 20, mImageHeight);
                            // TM separators inside the address are turned into spaces so all its
                            // parts print on one row.
                            oPrinter.DrawString(Claim.SubValue(347, i, j).StringValue.Replace(HIPAAUtilities.Unidata.TM, " "), DataFont, BlackBrush, 75, mImageHeight);
                            mImageHeight += 5;
                            // The city, state and zip row is drawn only when an address row was
                            // drawn.
                            if (!string.IsNullOrEmpty(Claim.SubValue(348, i, j).StringValue))
                            {
                                oPrinter.DrawString("City", LabelFont, PaintBrush, 20, mImageHeight);
                                oPrinter.DrawString(Claim.TextValue(348, i, j, 1), DataFont, BlackBrush, 75, mImageHeight);
                                oPrinter.DrawString("State", LabelFont, PaintBrush, 110, mImageHeight);
                                oPrinter.DrawString(Claim.TextValue(348, i, j, 2), DataFont, BlackBrush, 120, mImageHeight);
                                oPrinter.DrawString("Zip", LabelFont, PaintBrush, 130, mImageHeight);
                                oPrinter.DrawString(HIPAAUtilities.StringFunc.Zip(Claim.TextValue(348, i, j, 3)), DataFont, BlackBrush, 137, mImageHeight);
                                mImageHeight += 5;
                            }
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(349, i, j).StringValue))
                        {
                            oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 20, mImageHeight);
                            oPrinter.DrawString(Claim.TextValue(349, i, j, 3), DataFont, BlackBrush, 75, mImageHeight);
                            mImageHeight += 5;
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(350, i, j).StringValue))
                        {
                            // Value 350 is split on TM. Element 0 is not printed, element 1 is the
                            // contact name, and the rest are read as qualifier and number pairs.
                            var tmpArr = Claim.SubValue(350, i, j).StringValue.Split(Convert.ToChar(HIPAAUtilities.Unidata.TM));
                            if (tmpArr.Length > 1)
                            {
                                oPrinter.DrawString("Contact", LabelFont, PaintBrush, 20, mImageHeight);
                                oPrinter.DrawString(tmpArr[1], DataFont, BlackBrush, 75, mImageHeight);
                                mImageHeight += 5;
                                // k steps over the pairs starting at 2. With 6 elements it visits
                                // 2 and 4, printing elements 2–3 and 4–5; with 5 elements it
                                // visits only 2, so element 4 is not printed.
                                for (var k = 2; k <= tmpArr.Length - 2; k += 2)
                                {
                                    oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.CommCode, tmpArr[k]), LabelFont, PaintBrush, 20, mImageHeight);
                                    oPrinter.DrawString(HIPAAUtilities.StringFunc.Phone(tmpArr[k + 1]), DataFont, BlackBrush, 75, mImageHeight);
                                    mImageHeight += 5;
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(Claim.SubValue(351, i, j).StringValue))
                        {
                            // Each of the count values of 351 is one reference, split on character
                            // 250. Element 0 is the qualifier, looked up in REFCode; element 1 is
                            // the value; and element 4, when present, is an other payer ID on the
                            // same row.
                            for (var k = 1; k <= Claim.SubValue(351, i, j).count; k++)
                            {
                                var tmpArr = Claim.TextValue(351, i, j, k).StringValue.Split(Convert.ToChar(250));
                                if (tmpArr.Length != 0)
                                {
                                    oPrinter.DrawString(HIPAAUtilities.DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, tmpArr[0]), LabelFont, PaintBrush, 20, mImageHeight);
                                    if (tmpArr.Length > 1)
                                        oPrinter.DrawString(tmpArr[1], DataFont, BlackBrush, 75, mImageHeight);
                                    if (tmpArr.Length > 4)
                                    {
                                        oPrinter.DrawString("for other payer ID", LabelFont, PaintBrush, 100, mImageHeight);
                                        oPrinter.DrawString(tmpArr[4], DataFont, BlackBrush, 140, mImageHeight);
                                    }
                                    mImageHeight += 5;
                                }
                            }
                        }
                        // Closes the provider's box from its top down to the current height,
                        // starting at x 19 and 181 wide.
                        oPrinter.DrawRectangle(DrawPen, 19, mFirstHeight, 181, mImageHeight - mFirstHeight);
                        // Marks provider j as done, so a break before the next provider resumes
                        // after it.
                        _startSubPosition = j + 1;
                    }
                    // The left box is drawn only when the line produced rows on this page. The
                    // drawnLine check skips a label that was already drawn at a page break.
                    if (mTopLine < mImageHeight)
                    {
                        oPrinter.DrawRectangle(DrawPen, 5, mTopLine, 14, mImageHeight - mTopLine);
                        if (drawnLine != i)
                        {
                            oPrinter.DrawString("Line:", LabelFont, PaintBrush, 6, mTopLine);
                            oPrinter.DrawString(i.ToString(), DataFont, BlackBrush, 13, mTopLine);
                        }
                    }
                    _startPosition = i + 1;
                    // The next line starts from its first provider.
                    _startSubPosition = 1;
                }
            }
            return true;
        }
    }

}
