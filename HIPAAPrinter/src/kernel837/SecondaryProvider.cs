/*
 * Prints the optional claim blocks of an add-on page, one segment type per class, each drawn by an
 * overridden _Paint that writes text and boxes through oPrinter while advancing the shared
 * vertical cursor mImageHeight. Every _Paint first asks CheckForNewPage for room and returns false
 * when a new page is needed, or true once its part is finished or there is nothing to print.
 * SecondaryProvider first gathers matching provider entries from the Claim data into a scratch
 * array, then draws each one as a labelled, boxed block. It saves the payer and entry it has
 * reached, so a call that stops at a page break resumes at the same entry on the next call. CLM
 * and CR7 each draw a single header line and data line taken from one Claim field.
 */
using System;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Formats.Jpeg;

using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837
{
    /// <summary>
    /// Draws one kind of secondary provider or location, chosen by the type string passed to the
    /// constructor, for the primary payer and any other payers in the claim data.
    /// </summary>
    public class SecondaryProvider : AddISegment
    {
        /// <summary>
        /// Type label from the constructor; it picks the missing-ID rule and is printed as the
        /// block header, except for Service Facility, whose header comes from a code lookup.
        /// </summary>
        public readonly string _providerType;
        /// <summary>
        /// Space-separated list of codes; an entry in field 220 is printed only when its code is
        /// found in this string.
        /// </summary>
        public readonly string _strToLookFor;

        /// <summary>
        /// Flags set once per provider type that decide which groups of data are copied into the
        /// scratch array and which are drawn; they also feed the height estimate.
        /// </summary>
        public readonly bool _hasName;
        public readonly bool _hasRef;
        public readonly bool _hasPrv;
        public readonly bool _hasAddress;
        public readonly bool _hasPer;

        /// <summary>
        /// Resume cursor kept between _Paint calls: X is the payer index and Y is the position of
        /// the entry within that payer's compacted list of matches.
        /// </summary>
        public int _startPositionX;
        public int _startPositionY;

        /// <summary>
        /// Only the base initialization runs here; the type, code list and flags keep their default
        /// values.
        /// </summary>
        public SecondaryProvider(AddIform frm) : base(frm)
        {
        }

        /// <summary>
        /// Maps each supported type label to its code list and data-group flags, and throws for any
        /// other label.
        /// </summary>
        public SecondaryProvider(AddIform frm, string provType) : base(frm)
        {
            _providerType = provType;
            _hasPer = false;
            switch (provType)
            {
                case "Referring Provider":
                    _hasName = true; _hasRef = true; _hasPrv = true; _hasAddress = false;
                    _strToLookFor = "DN";
                    break;
                case "Primary Care Provider":
                    _hasName = true; _hasRef = true; _hasPrv = true; _hasAddress = false;
                    _strToLookFor = "P3";
                    break;
                case "Billing Provider":
                    _hasName = false; _hasRef = true; _hasPrv = false; _hasAddress = false;
                    _strToLookFor = "85";
                    break;
                case "Service Facility":
                    // Service Facility is the only type with _hasPer set, so it alone prints
                    // contact name and communication numbers.
                    _hasName = true; _hasRef = true; _hasPrv = false; _hasAddress = true;_hasPer = true;
                    _strToLookFor = "77 FA LI TL";
                    break;
                case "Rendering Provider":
                    _hasName = true; _hasRef = true; _hasPrv = true; _hasAddress = false;
                    _strToLookFor = "82";
                    break;
                case "Supervising Physician":
                    _hasName = true; _hasRef = true; _hasPrv = false; _hasAddress = false;
                    _strToLookFor = "DQ";
                    break;
                case "Attending Provider":
                    _hasName = true; _hasRef = true; _hasPrv = true; _hasAddress = false;
                    _strToLookFor = "71";
                    break;
                case "Operating Physician":
                    _hasName = true; _hasRef = true; _hasPrv = false; _hasAddress = false;
                    _strToLookFor = "72";
                    break;
                case "Other Physician":
                    _hasName = true; _hasRef = true; _hasPrv = false; _hasAddress = false;
                    _strToLookFor = "73 ZZ";
                    break;
                case "Pick-up Location":
                    _hasName = false; _hasRef = false; _hasPrv = false; _hasAddress = true;
                    _strToLookFor = "PW";
                    break;
                case "Drop-off Location":
                    _hasName = true; _hasRef = false; _hasPrv = false; _hasAddress = true;
                    _strToLookFor = "45";
                    break;
                case "Purchased Service Provider":
                    _hasName = true; _hasRef = true; _hasPrv = false; _hasAddress = false;
                    _strToLookFor = "QB";
                    break;
                case "Assistant Surgeon":
                    _hasName = true; _hasRef = true; _hasPrv = true; _hasAddress = false;
                    _strToLookFor = "DD";
                    break;
                default:
                    // error  if no match found for provider type
                    throw new ApplicationException("No such provider's type in AddI form: " + provType);
            }
            // Starts painting at the first payer and the first matched entry; _Paint moves these
            // forward as blocks are drawn.
            _startPositionX = 1;
            _startPositionY = 1;
        }

        public override bool _Paint()
        {
            // The scratch array is rebuilt on every call, so a resumed call collects the same
            // entries again before painting from the saved cursor.
            DynamicArray temp = new DynamicArray();

            // Outer index p is the payer position in field 220, and i walks that payer's entries.
            for (var p=_startPositionX; p <= Claim.Field(220).count; p++)
            {
                // k numbers only the matching entries, so the scratch array keeps them packed: if
                // entries 1 and 3 match, they are stored at positions 1 and 2.
                int k = 1;
                for (var i=1; i <= Claim.Value(220, p).count; i++)
                {
                    // The test is substring containment, so one code string such as "73 ZZ"
                    // accepts either listed code.
                    if (_strToLookFor.Contains(Claim.SubValue(220, p, i).StringValue))
                    {
                        // Field 1 of the scratch array holds the matched code; later steps use its
                        // counts to find payers and entries.
                        temp.SubValue(1, p, k).StringValue = Claim.SubValue(220, p, i).StringValue;
                        if (_hasName)
                        {
                            // Name data is copied piece by piece from field 221; piece 1 goes into
                            // scratch field 9, which the drawing step compares with "2" to choose
                            // an organization layout.
                            temp.SubValue(2, p, k).StringValue = Claim.TextValue(221, p, i, 2).StringValue;
                            temp.SubValue(3, p, k).StringValue = Claim.TextValue(221, p, i, 3).StringValue;
                            temp.SubValue(4, p, k).StringValue = Claim.TextValue(221, p, i, 4).StringValue;
                            temp.SubValue(6, p, k).StringValue = Claim.TextValue(221, p, i, 6).StringValue;
                            temp.SubValue(7, p, k).StringValue = Claim.TextValue(221, p, i, 7).StringValue;
                            temp.SubValue(8, p, k).StringValue = Claim.TextValue(221, p, i, 8).StringValue;
                            temp.SubValue(9, p, k).StringValue = Claim.TextValue(221, p, i, 1).StringValue;
                        }
                        if (_hasAddress)
                        {
                            // Address lines come from field 222 and city, state and zip from field
                            // 223, stored in scratch fields 11 to 15.
                            temp.SubValue(11, p, k).StringValue = Claim.TextValue(222, p, i, 1).StringValue;
                            temp.SubValue(12, p, k).StringValue = Claim.TextValue(222, p, i, 2).StringValue;
                            temp.SubValue(13, p, k).StringValue = Claim.TextValue(223, p, i, 1).StringValue;
                            temp.SubValue(14, p, k).StringValue = Claim.TextValue(223, p, i, 2).StringValue;
                            temp.SubValue(15, p, k).StringValue = Claim.TextValue(223, p, i, 3).StringValue;
                        }
                        if (_hasPrv)
                        {
                            // Scratch field 18 (piece 3 of field 224) is the value printed as the
                            // specialty and used as the taxonomy test in the missing-ID check.
                            temp.SubValue(16, p, k).StringValue = Claim.TextValue(224, p, i, 1).StringValue;
                            temp.SubValue(17, p, k).StringValue = Claim.TextValue(224, p, i, 2).StringValue;
                            temp.SubValue(18, p, k).StringValue = Claim.TextValue(224, p, i, 3).StringValue;
                        }
                        if (_hasRef)
                        {
                            // Each reference qualifier and value pair is written through index -1
                            // into fields 20 and 21, and the count of field 20 is later read as
                            // the number of reference pairs.
                            for (var j=1; j <= Claim.SubValue(227, p, i).count; j++)
                            {
                                temp.TextValue(20, p, k, -1).StringValue = Claim.TextValue(227, p, i, j).StringValue;
                                temp.TextValue(21, p, k, -1).StringValue = Claim.TextValue(228, p, i, j).StringValue;
                            }
                        }
                        if (_hasPer)
                        {
                            // Field 22 holds the contact name, and fields 23 and 24 hold the
                            // communication qualifier and number pairs.
                            temp.SubValue(22, p, k).StringValue = Claim.SubValue(229, p, i).StringValue;
                            for (var j=1; j <= Claim.SubValue(225, p, i).count; j++)
                            {
                                temp.TextValue(23, p, k, -1).StringValue = Claim.TextValue(225, p, i, j).StringValue;
                                temp.TextValue(24, p, k, -1).StringValue = Claim.TextValue(226, p, i, j).StringValue;
                            }
                        }
                        k++;
                    }
                }
            }
            // When no entry matched any payer, the segment counts as finished without drawing
            // anything.
            if (temp.Field(1).count == 0)
            {
                return true;
            }

            for (var p=_startPositionX; p <= temp.Field(1).count; p++)
            {
                // Payers with no matched entry have an empty field 1 and are skipped.
                if (string.IsNullOrEmpty(temp.Value(1, p).StringValue)) continue;
                for (var q=_startPositionY; q <= temp.Value(1, p).count; q++)
                {
                    // first entry of the primary payer
                    if (q == 1 && p == 1)
                    {
                        // The ID checks below apply only to the first entry of payer 1, and a
                        // block that fails them is left out of the printout.
                        var missingId = false;
                        switch (_providerType)
                        {
                            // if they don't have ID #
                            case "Referring Provider":
                                {
                                    // Without a specialty value, a Referring Provider is judged by
                                    // its reference pairs, with the rule chosen by the form name;
                                    // other form names never mark it as missing.
                                    if (string.IsNullOrEmpty(temp.SubValue(18, 1, 1).StringValue)) // no taxonomy code
                                    {
                                        switch (addIform.StrFormToPrint.ToUpper())
                                        {
                                            case "HCFA1500":
                                                if (temp.SubValue(20,1,1).count < 1) missingId = true;
                                                break;
                                            case "CMS1500":
                                                // _hasPer is false for Referring Provider, so field
                                                // 22 is never filled for it and the CMS1500 test
                                                // reduces to having fewer than two reference pairs.
                                                if (temp.SubValue(20, 1, 1).count < 2 && string.IsNullOrEmpty(temp.SubValue(22, 1, 1).StringValue)) missingId = true;
                                                break;
                                        }
                                    }
                                }
                                break;
                            // if they don't have ID #
                            case "Service Facility":
                                // Service Facility uses the same form rules as Referring Provider,
                                // but without the specialty precondition.
                                switch (addIform.StrFormToPrint.ToUpper())
                                {
                                    case "HCFA1500":
                                        if (temp.SubValue(20,1,1).count < 1) missingId = true;
                                        break;
                                    case "CMS1500":
                                        if (temp.SubValue(20, 1, 1).count < 2 && string.IsNullOrEmpty(temp.SubValue(22, 1, 1).StringValue)) missingId = true;
                                        break;
                                }
                                break;
                            // if they don't have ID #
                            case "Rendering Provider":
                                // On UB92 and UB04 forms a Rendering Provider is never skipped; on
                                // other forms it is skipped when both the first reference
                                // qualifier and the ID value in field 8 are empty.
                                if (addIform.StrFormToPrint.ToUpper() != "UB92" && addIform.StrFormToPrint.ToUpper() != "UB04")
                                {
                                    if (string.IsNullOrEmpty(temp.SubValue(20, 1, 1).StringValue) && string.IsNullOrEmpty(temp.SubValue(8, 1, 1).StringValue)) missingId = true;
                                }
                                break;
                        }
                        // Skipping goes straight to the next entry; the cursor is not moved here,
                        // which is harmless because q moves on anyway.
                        if (missingId) continue;
                    }

                    // Leaves a 10-unit gap above the block unless the cursor is still at the top
                    // of the page.
                    if (mImageHeight > 10) mImageHeight += 10;

                    // Estimate of the block height: header plus name lines take 15; for example,
                    // an address and three reference pairs give 15 + 10 + ((3 + 1) / 2) * 5 = 35.
                    int mLineCount = 15;
                    if (_hasAddress && !string.IsNullOrEmpty(temp.SubValue(11, p, q).StringValue))
                        mLineCount += 10;
                    if (_hasRef && temp.SubValue(20, p, q).count > 0)
                        mLineCount += ((temp.SubValue(20, p, q).count + 1) / 2) * 5;
                    if (_hasPrv && temp.SubValue(18, p, q).count > 0)
                        mLineCount += 5;
                    if (_hasPer && !string.IsNullOrEmpty(temp.SubValue(22, p, q).StringValue))
                        mLineCount += 5;
                    if (_hasPer && !string.IsNullOrEmpty(temp.SubValue(23, p, q).StringValue))
                        mLineCount += 5;
                    // Returning false with the cursor still on this entry makes the next call
                    // start again at this same block.
                    if (CheckForNewPage(mLineCount))
                    {
                        return false;
                    }

                    string strPersOrNot;
                    switch (_providerType)
                    {
                        case "Service Facility":
                            strPersOrNot = temp.SubValue(1, p, q).StringValue;
                            // The facility header is the dictionary text for the matched code
                            // instead of the type label.
                            strPersOrNot = DictionariesMethods.RefLookUpInDict(Dictionaries.FacilityTypeCode, strPersOrNot);
                            break;
                        default:
                            strPersOrNot = _providerType;
                            break;
                    }
                    // For later payers the header gets a prefix, for example "Payer Number 2's
                    // Rendering Provider"; a Billing Provider header is always prefixed with
                    // "Other Payer's".
                    if (p>1 && _providerType != "Billing Provider")
                    {
                        strPersOrNot = "Payer Number " + p.ToString() + "'s " + strPersOrNot;
                    }
                    else if (_providerType == "Billing Provider")
                    {
                        strPersOrNot = "Other Payer's " + strPersOrNot;
                    }

                    oPrinter.DrawString(strPersOrNot, HeaderFont, BlackBrush, 8, mImageHeight);
                    mImageHeight += 5;
                    // Top of the block body, below the header; the frame drawn at the end runs
                    // from here to the final cursor.
                    var intTopHeight = mImageHeight;

                    if (_hasName)
                    {
                        // Only payer 1 prints full name details; later payers get just a Person or
                        // Non-Person label.
                        if (p == 1)
                        {
                            // A "2" in field 9 selects a single organization-name line instead of
                            // the last, first, middle and suffix layout.
                            if (temp.SubValue(9, p, q).StringValue == "2")
                            {
                                oPrinter.DrawString("Organization Name:", LabelFont, PaintBrush, 8, mImageHeight);
                                oPrinter.DrawString(temp.SubValue(2, p, q).StringValue, DataFont, BlackBrush, 40, mImageHeight);
                            }
                            else
                            {
                                oPrinter.DrawString("Last:", LabelFont, PaintBrush, 8, mImageHeight);
                                var strLast = temp.SubValue(2, p, q).StringValue;
                                oPrinter.DrawString(strLast, DataFont, BlackBrush, 16, mImageHeight);
                                // First name normally starts at x=60; a last name over 22
                                // characters moves first, middle and suffix down one row, and the
                                // first name moves to x=8.
                                int firstLeftM = 60;
                                if (strLast.Length > 22)
                                {
                                    mImageHeight += 5;
                                    firstLeftM = 8;
                                }
                                // Each label is drawn only when its own value and those before it
                                // exist, so Suffix needs First and Middle; the three values are
                                // drawn at fixed spots after this either way.
                                if (!string.IsNullOrEmpty(temp.SubValue(3, p, q).StringValue))
                                {
                                    oPrinter.DrawString("First:", LabelFont, PaintBrush, firstLeftM, mImageHeight);
                                    if (!string.IsNullOrEmpty(temp.SubValue(4, p, q).StringValue))
                                    {
                                        oPrinter.DrawString("Middle:", LabelFont, PaintBrush, 130, mImageHeight);
                                        if (!string.IsNullOrEmpty(temp.SubValue(6, p, q).StringValue)) oPrinter.DrawString("Suffix:", LabelFont, PaintBrush, 180, mImageHeight);
                                    }
                                }
                                oPrinter.DrawString(temp.SubValue(3, p, q).StringValue, DataFont, BlackBrush, firstLeftM+8, mImageHeight);
                                oPrinter.DrawString(temp.SubValue(4, p, q).StringValue, DataFont, BlackBrush, 130 + 12, mImageHeight);
                                oPrinter.DrawString(temp.SubValue(6, p, q).StringValue, DataFont, BlackBrush, 180 + 10, mImageHeight);
                            }
                        }
                        else
                        {
                            // Field 9 decides the label, with "2" read as a non-person entity.
                            oPrinter.DrawString(temp.SubValue(9, p, q).StringValue == "2" ? "Non-Person" : "Person", LabelFont, PaintBrush, 8, mImageHeight);
                        }
                        mImageHeight += 5;
                    }
                    if (_hasAddress)
                    {
                        // Street and city lines are printed only when present, each using one
                        // 5-unit row.
                        if (!string.IsNullOrEmpty(temp.SubValue(11, p, q).StringValue))
                        {
                            oPrinter.DrawString("Address:", LabelFont, PaintBrush, 8, mImageHeight);
                            oPrinter.DrawString(temp.SubValue(11, p, q).StringValue + "    " + temp.SubValue(12, p, q).StringValue, DataFont, BlackBrush, 25, mImageHeight);
                            mImageHeight += 5;
                        }
                        if (!string.IsNullOrEmpty(temp.SubValue(13, p, q).StringValue))
                        {
                            oPrinter.DrawString("City:", LabelFont, PaintBrush, 8, mImageHeight);
                            oPrinter.DrawString("State", LabelFont, PaintBrush, 70, mImageHeight);
                            oPrinter.DrawString("Zip", LabelFont, PaintBrush, 110, mImageHeight);
                            oPrinter.DrawString(temp.SubValue(13, p, q).StringValue, DataFont, BlackBrush, 25, mImageHeight);
                            oPrinter.DrawString(temp.SubValue(14, p, q).StringValue, DataFont, BlackBrush, 70 + 10, mImageHeight);
                            oPrinter.DrawString(temp.SubValue(15, p, q).StringValue, DataFont, BlackBrush, 110 + 10, mImageHeight);
                            mImageHeight += 5;
                        }
                    }
                    // The ID qualifier from field 7 is shown through the IDCode dictionary, with
                    // the ID value from field 8 on the same row.
                    if (!string.IsNullOrEmpty(temp.SubValue(7, p, q).StringValue))
                    {
                        oPrinter.DrawString(Dictionaries.IDCode[temp.SubValue(7, p, q).StringValue], LabelFont, PaintBrush, 8, mImageHeight);
                        oPrinter.DrawString(temp.SubValue(8, p, q).StringValue, DataFont, BlackBrush, 70, mImageHeight);
                        mImageHeight += 5;
                    }

                    if (_hasRef)
                    {
                        int k;
                        for (k=1; k <= temp.SubValue(20, p, q).count; k++)
                        {
                            // Pairs alternate between a left column at x=8 and a right column at
                            // x=108; the cursor moves down after each even-numbered pair, for
                            // example pair 2 or pair 4.
                            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.REFCode, temp.TextValue(20, p, q, k).StringValue), LabelFont, PaintBrush, 8 + ((k + 1) % 2) * 100, mImageHeight);
                            oPrinter.DrawString(temp.TextValue(21, p, q, k).StringValue, DataFont, BlackBrush, 65 + ((k + 1) % 2) * 100, mImageHeight);
                            if ((k + 1) % 2 == 1) mImageHeight += 5;
                        }
                        // After the loop k is the count plus one, so an odd count, such as 3
                        // leaving k = 4, adds the row left open by the last left-column pair.
                        if (k % 2 == 0 && k > 0) mImageHeight += 5;
                    }
                    if (_hasPrv)
                    {
                        if (!string.IsNullOrEmpty(temp.SubValue(18, p, q).StringValue))
                        {
                            oPrinter.DrawString("Provider's Specialty:", LabelFont, PaintBrush, 8, mImageHeight);
                            // Prints the same scratch field 18 value that the missing-ID check
                            // uses as the taxonomy test.
                            oPrinter.DrawString(temp.SubValue(18, p, q).StringValue, DataFont, BlackBrush, 65, mImageHeight);
                            mImageHeight += 5;
                        }
                    }
                    if (_hasPer)
                    {
                        if (!string.IsNullOrEmpty(temp.SubValue(22, p, q).StringValue) || !string.IsNullOrEmpty(temp.SubValue(23, p, q).StringValue))
                        {
                            if (!string.IsNullOrEmpty(temp.SubValue(22, p, q).StringValue))
                            {
                                oPrinter.DrawString("Provider's Contact Name:", LabelFont, PaintBrush, 8, mImageHeight);
                                oPrinter.DrawString(temp.SubValue(22, p, q).StringValue, DataFont, BlackBrush, 58, mImageHeight);
                                mImageHeight += 5;
                            }
                            if (!string.IsNullOrEmpty(temp.SubValue(23, p, q).StringValue))
                            {
                                // Communication pairs sit in four 50-wide columns, and only one
                                // row is added after the loop.
                                for (var j=1; j <= temp.SubValue(23, p, q).count; j++)
                                {
                                    oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.CommCode, temp.TextValue(23, p, q, j).StringValue), LabelFont, PaintBrush, 8 + ((j - 1) % 4) * 50, mImageHeight);
                                    // Values with the "TE" qualifier are passed through
                                    // StringFunc.Phone before printing; other values are printed
                                    // as stored.
                                    oPrinter.DrawString(temp.TextValue(23, p, q, j).StringValue == "TE" ? StringFunc.Phone(temp.TextValue(24, p, q, j).StringValue) : temp.TextValue(24, p, q, j).StringValue, DataFont, BlackBrush, 30 + ((j - 1) % 4) * 50, mImageHeight);
                                }
                                mImageHeight += 5;
                            }
                        }
                    }
                    // The frame is drawn only if at least one line was printed below the header.
                    if (mImageHeight > intTopHeight)
                    {
                        oPrinter.DrawRectangle(DrawPen, 5, intTopHeight, 195, mImageHeight - intTopHeight);
                    }
                    // Records progress so that a page break on the next entry resumes after this
                    // one.
                    _startPositionY = q + 1;
                }
                // Payer finished: the cursor moves to the next payer, and its entries start again
                // from position 1.
                _startPositionX = p + 1;
                _startPositionY = 1;
            }
            return true;
        } // end of _Paint()
    } // end of class SecondaryProvider

    public class CLM : AddISegment
    {
        public CLM(AddIform frm) : base(frm)
        {
        }

        public override bool _Paint()
        {
            // With no value in field 121 there is nothing to print, so the segment reports itself
            // finished.
            if (string.IsNullOrEmpty(Claim.Field(121).StringValue)) return true;
            // Asks for 20 units; false tells the caller to repeat this segment on a new page.
            if (CheckForNewPage(20)) return false;

            if (mImageHeight > 10) mImageHeight += 10;
            oPrinter.DrawString("Claim Delay Reason Code:", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("Delay Reason Code: ", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.DelayReasonCode,Claim.Field(121).StringValue), DataFont, BlackBrush, 45, mImageHeight);
            // The frame covers only the 5-unit data row at the current cursor, not the header
            // above it.
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            mImageHeight += 5;

            return true;
        } // end of _Paint()
    } // end of class CLM

    public class CR7 : AddISegment
    {
        public CR7(AddIform frm) : base(frm)
        {
        }

        public override bool _Paint()
        {
            // The block is drawn only when field 143 has at least one value.
            if (Claim.Field(143).count == 0) return true;
            if (CheckForNewPage(20)) return false;

            if (mImageHeight > 10) mImageHeight += 10;
            oPrinter.DrawString("Home Health Care Plan:", HeaderFont, BlackBrush, 8, mImageHeight);
            mImageHeight += 5;
            oPrinter.DrawString("Discipline Type: ", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Total Visits Rendered: ", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Total Visits Projected: ", LabelFont, PaintBrush, 155, mImageHeight);
            var strType = "";
            // The first value of field 143 is a discipline code turned into text here; a code not
            // listed leaves the text empty.
            switch (Claim.Value(143, 1).StringValue)
            {
                case "AI":
                    strType = "Home Health Aide";
                    break;
                case "MS":
                    strType = "Medical Social Worker";
                    break;
                case "OT":
                    strType = "Occupational Therapy";
                    break;
                case "PT":
                    strType = "Physical Therapy";
                    break;
                case "SN":
                    strType = "Skilled Nursing";
                    break;
                case "ST":
                    strType = "Speech Therapy";
                    break;
            }
            oPrinter.DrawString(strType, DataFont, BlackBrush, 35, mImageHeight);
            // Values 2 and 3 of field 143 are printed as stored, under the second and third
            // labels.
            oPrinter.DrawString(Claim.Value(143, 2).StringValue, DataFont, BlackBrush, 90 + 34, mImageHeight);
            oPrinter.DrawString(Claim.Value(143, 3).StringValue, DataFont, BlackBrush, 155 + 35, mImageHeight);
            // As in CLM, the frame surrounds the single data row before the cursor moves below it.
            oPrinter.DrawRectangle(DrawPen, 5, mImageHeight, 195, 5);
            mImageHeight += 5;
            return true;
        } // end of _Paint()
    } // end of class CR7
}
