#pragma warning disable IDE0090
using System;
using DynamicArrayNamespace;
using HIPAAUtilities;

namespace HIPAAPrinter.kernel837;

public class CRC : AddISegmentWithLines
{
    // Segment Variables
    public int _startHeaderPosition = 1;
    /// <summary>
    /// Together with _startHeaderPosition (a 1-based index into field 141 values for PaintClaim),
    /// these hold the PaintLines resume point: the service line and the item within it. Both reset
    /// to 1 whenever their enclosing loop finishes.
    /// </summary>
    public int _startSubPosition = 1;
    public int _startSubSubPosition = 1;

    /// <summary>
    /// Claim-level heading flags, one per kind; once set they stay set, so a section resumed on a
    /// new page does not repeat its heading. HeaderPrinted is derived from them.
    /// </summary>
    public bool _head07Printed = false;
    public bool _head75Printed = false;
    public bool _head76Printed = false;
    public bool _head77Printed = false;
    public bool _headVisionPrinted = false;
    public bool _headZZPrinted = false;

    /// <summary>
    /// Line-level heading flags for kinds 07, 70, 11 and 09; the first item of each kind also adds
    /// the 10-unit gap before its heading.
    /// </summary>
    public bool _line07Printed = false;
    public bool _line70Printed = false;
    public bool _line11Printed = false;
    public bool _line09Printed = false;

    public CRC(AddIform frm) : base(frm)
    {
        // PaintLines uses _startPosition as a 0-based index into its list of four kinds, so it
        // starts at 0 here rather than at a line number.
        _startPosition = 0;
    }

    /// <summary>
    /// Returns true when field 141 has no values or all have been drawn, and false when a page
    /// check reports true. Each value forms its own boxed block under its kind's heading.
    /// </summary>
    public override bool PaintClaim()
    {
        if (Claim.Field(141).count == 0)
        {
            return true;
        }
        // The 30-unit check covers the start; each value then gets its own 10-unit check inside
        // the loop.
        if (CheckForNewPage(30))
        {
            return false;
        }
        // The gap is added on every call that gets this far, including one that resumes part way
        // through the values.
        if (mImageHeight > 10)
        {
            mImageHeight += 10;
        }
        // Starts at _startHeaderPosition so a repeated call skips values already drawn; count is
        // re-read from field 141 on each pass.
        for (int x = _startHeaderPosition; x <= Claim.Field(141).count; x++)
        {
            // Failing here leaves _startHeaderPosition at x, so this value is drawn in full on the
            // next call.
            if (CheckForNewPage(10))
            {
                return false;
            }
            // Each value splits on the Unidata.SVM character into the kind code crc[0], a flag
            // crc[1] and condition codes from crc[2] on. For example, parts 07, Y, 01, 04 give the
            // ambulance heading, "The following Conditions applied:" and two code rows.
            var crc = Claim.Value(141, x).StringValue.Split(Convert.ToChar(Unidata.SVM));
            // Declared once and reused as the loop index by every kind below.
            int codePosition;
            // Kinds other than 07, E1 to E3, 75, 76, 77 and ZZ match no case and draw nothing,
            // though _startHeaderPosition still moves past them.
            switch (crc[0])
            {
                case "07":
                    {
                        // The heading is drawn once per object even when several 07 values exist;
                        // each value's box starts below it.
                        if (!_head07Printed)
                        {
                            oPrinter.DrawString("Ambulance Certification", HeaderFont, BlackBrush, 8, mImageHeight);
                            mImageHeight += 5;
                            _head07Printed = true;
                        }

                        int ambulanceStart = mImageHeight;
                        // Only the exact flag "Y" selects the positive wording; "N", an empty flag
                        // or any other text gives the negative one.
                        var info = crc[1] == "Y" ? "The following Conditions applied:" : "The following Conditions did not apply:";
                        oPrinter.DrawString(info, LabelFont, PaintBrush, 8, mImageHeight);
                        // The first code shares the row of the flag sentence (sentence at x 8,
                        // code at x 84). Each code then moves the cursor 5, so the box is 5 units
                        // high per code.
                        for (codePosition = 2; codePosition < crc.Length; codePosition++)
                        {
                            switch (crc[codePosition])
                            {
                                case "01":
                                    {
                                        info = "Patient was admitted to a hospital";
                                        break;
                                    }

                                case "02":
                                    {
                                        info = "Patient was bed confined before the ambulance Service";
                                        break;
                                    }

                                case "03":
                                    {
                                        info = "Patient was bed confined after the ambulance Service";
                                        break;
                                    }

                                case "04":
                                    {
                                        info = "Patient was moved by stretcher";
                                        break;
                                    }

                                case "05":
                                    {
                                        info = "Patient was unconscious or in shock";
                                        break;
                                    }

                                case "06":
                                    {
                                        info = "Patient was transported in an emergency situation";
                                        break;
                                    }

                                case "07":
                                    {
                                        info = "Patient had to be physically restrained";
                                        break;
                                    }

                                case "08":
                                    {
                                        info = "Patient had visible hemorrhaging";
                                        break;
                                    }

                                case "09":
                                    {
                                        info = "Ambulance service was medically necessary";
                                        break;
                                    }

                                case "60":
                                    {
                                        info = "Transportation Was ; X <= the Nearest Facility";
                                        break;
                                    }

                                // Codes missing from the table print as the raw code, so an
                                // unknown code is still shown.
                                default:
                                    {
                                        info = crc[codePosition];
                                        break;
                                    }
                            }

                            oPrinter.DrawString(info, DataFont, BlackBrush, 84, mImageHeight);
                            mImageHeight += 5;
                        }
                        // The box spans from ambulanceStart to the cursor after the last code,
                        // full width 195 from x 5.
                        oPrinter.DrawRectangle(DrawPen, 5, ambulanceStart, 195, mImageHeight - ambulanceStart);
                        break;
                    }

                case "E1":
                case "E2":
                case "E3":
                    {
                        // E1, E2 and E3 share one heading and one layout; only the product name
                        // drawn into the sentence differs.
                        if (!_headVisionPrinted)
                        {
                            oPrinter.DrawString("Patient Condition Information: Vision", HeaderFont, BlackBrush, 8, mImageHeight);
                            mImageHeight += 5;
                            _headVisionPrinted = true;
                        }

                        int ConditionStart = mImageHeight;
                        // The run of spaces leaves a gap in the sentence for the product name
                        // drawn at x 30 on the same row, so it reads roughly "Conditions for
                        // Spectacle Lenses apply:".
                        var info = crc[1] == "Y" ? "Conditions for                                         apply:" : "Conditions for                                         do not apply:";
                        oPrinter.DrawString(info, LabelFont, PaintBrush, 8, mImageHeight);
                        info = "";
                        // Tests crc[0] again, already known to be E1, E2 or E3, to pick the
                        // product name.
                        switch (crc[0])
                        {
                            case "E1":
                                {
                                    info = "Spectacle Lenses";
                                    break;
                                }

                            case "E2":
                                {
                                    info = "Contact Lenses";
                                    break;
                                }

                            case "E3":
                                {
                                    info = "Spectacle Frames";
                                    break;
                                }
                        }
                        oPrinter.DrawString(info, DataFont, BlackBrush, 30, mImageHeight);
                        // Reason codes L1 to L5, starting at crc[2], print at x 84 like the other
                        // kinds; the first shares the sentence row.
                        for (codePosition = 2; codePosition < crc.Length; codePosition++)
                        {
                            switch (crc[codePosition])
                            {
                                case "L1":
                                    {
                                        info = "General Standard of 20 Degree or .5 Diopter Sphere or Cylinder Change Met";
                                        break;
                                    }

                                case "L2":
                                    {
                                        info = "Replacement Due to Loss or Theft";
                                        break;
                                    }

                                case "L3":
                                    {
                                        info = "Replacement Due to Breakage or Damage";
                                        break;
                                    }

                                case "L4":
                                    {
                                        info = "Replacement Due to Patient Preference";
                                        break;
                                    }

                                case "L5":
                                    {
                                        info = "Replacement Due to Medical Reason";
                                        break;
                                    }

                                default:
                                    {
                                        info = crc[codePosition];
                                        break;
                                    }
                            }

                            // Each reason row adds 5 to the cursor, which sets the box height
                            // drawn next.
                            oPrinter.DrawString(info, DataFont, BlackBrush, 84, mImageHeight);
                            mImageHeight += 5;
                        }
                        oPrinter.DrawRectangle(DrawPen, 5, ConditionStart, 195, mImageHeight - ConditionStart);
                        break;
                    }

                // Kind 75 lists functional limitations with the same layout as 07 and its own code
                // table.
                case "75":
                    {
                        if (!_head75Printed)
                        {
                            oPrinter.DrawString("HomeBound Indicator", HeaderFont, BlackBrush, 8, mImageHeight);
                            mImageHeight += 5;
                            _head75Printed = true;
                        }
                        // The box starts below the heading, whether the heading was drawn now or
                        // by an earlier value.
                        int homeStart = mImageHeight;
                        var info = crc[1] == "Y" ? "The following Functional Limitations apply:" : "The following Functional Limitations do not apply:";
                        oPrinter.DrawString(info, LabelFont, PaintBrush, 8, mImageHeight);
                        for (codePosition = 2; codePosition < crc.Length; codePosition++)
                        {
                            switch (crc[codePosition])
                            {
                                case "AA":
                                    {
                                        info = "Amputation";
                                        break;
                                    }

                                case "AL":
                                    {
                                        info = "Ambulation Limitations";
                                        break;
                                    }

                                case "BL":
                                    {
                                        info = "Bowel Limitations, Bladder Limitations, or both(Incontinence)";
                                        break;
                                    }

                                case "CO":
                                    {
                                        info = "Contracture";
                                        break;
                                    }

                                case "DY":
                                    {
                                        info = "Dyspnea with Minimal Exertion";
                                        break;
                                    }

                                case "EL":
                                    {
                                        info = "Endurance Limitations";
                                        break;
                                    }

                                case "HL":
                                    {
                                        info = "Hearing Limitations";
                                        break;
                                    }

                                // IH appears in both the 75 and 76 tables with the same text.
                                case "IH":
                                    {
                                        info = "Independent at Home";
                                        break;
                                    }

                                case "LB":
                                    {
                                        info = "Legally Blind";
                                        break;
                                    }

                                case "OL":
                                    {
                                        info = "Other Limitation";
                                        break;
                                    }

                                case "PA":
                                    {
                                        info = "Paralysis";
                                        break;
                                    }

                                case "SL":
                                    {
                                        info = "Speech Limitations";
                                        break;
                                    }

                                default:
                                    {
                                        info = crc[codePosition];
                                        break;
                                    }
                            }

                            oPrinter.DrawString(info, DataFont, BlackBrush, 84, mImageHeight);
                            mImageHeight += 5;
                        }
                        // Box height is 5 per limitation code, from homeStart down to the cursor.
                        oPrinter.DrawRectangle(DrawPen, 5, homeStart, 195, mImageHeight - homeStart);
                        break;
                    }

                // Kind 76 lists permitted activities; the flag selects "are permitted" or "are not
                // permitted".
                case "76":
                    {
                        if (!_head76Printed)
                        {
                            oPrinter.DrawString("Home Bound Activities Permitted", HeaderFont, BlackBrush, 8, mImageHeight);
                            mImageHeight += 5;
                            _head76Printed = true;
                        }

                        // Start of this value's box, below any heading just drawn.
                        int actStart = mImageHeight;
                        var info = crc[1] == "Y" ? "The following Activities are permitted:" : "The following Activities are not permitted:";
                        oPrinter.DrawString(info, LabelFont, PaintBrush, 8, mImageHeight);
                        for (codePosition = 2; codePosition < crc.Length; codePosition++)
                        {
                            switch (crc[codePosition])
                            {
                                case "BR":
                                    {
                                        info = "Bedrest BRP (Bathroom Privileges)";
                                        break;
                                    }

                                case "CA":
                                    {
                                        info = "Cane Required";
                                        break;
                                    }

                                case "CB":
                                    {
                                        info = "Complete Bedrest";
                                        break;
                                    }

                                case "CR":
                                    {
                                        info = "Crutches Required";
                                        break;
                                    }

                                case "EP":
                                    {
                                        info = "Exercises Prescribed";
                                        break;
                                    }

                                case "IH":
                                    {
                                        info = "Independent at Home";
                                        break;
                                    }

                                case "NR":
                                    {
                                        info = "No Restrictions";
                                        break;
                                    }

                                case "PW":
                                    {
                                        info = "Partial Weight Bearing";
                                        break;
                                    }

                                case "TR":
                                    {
                                        info = "Transfer to Bed, or Chair, or Both";
                                        break;
                                    }

                                case "UT":
                                    {
                                        info = "Up as Tolerated";
                                        break;
                                    }

                                case "WA":
                                    {
                                        info = "Walker Required";
                                        break;
                                    }

                                case "WR":
                                    {
                                        info = "Wheelchair Required";
                                        break;
                                    }

                                default:
                                    {
                                        info = crc[codePosition];
                                        break;
                                    }
                            }

                            oPrinter.DrawString(info, DataFont, BlackBrush, 84, mImageHeight);
                            mImageHeight += 5;
                        }
                        oPrinter.DrawRectangle(DrawPen, 5, actStart, 195, mImageHeight - actStart);
                        break;
                    }

                // Kind 77 lists mental-status conditions; the flag selects "are present" or "are
                // not present".
                case "77":
                    {
                        if (!_head77Printed)
                        {
                            oPrinter.DrawString("Home Health Mental Status", HeaderFont, BlackBrush, 8, mImageHeight);
                            mImageHeight += 5;
                            _head77Printed = true;
                        }

                        // Start of this value's box, below any heading just drawn.
                        int mentalStart = mImageHeight;
                        var info = crc[1] == "Y" ? "The following Conditions are present:" : "The following Conditions are not present:";
                        oPrinter.DrawString(info, LabelFont, PaintBrush, 8, mImageHeight);
                        for (codePosition = 2; codePosition < crc.Length; codePosition++)
                        {
                            switch (crc[codePosition])
                            {
                                case "AG":
                                    {
                                        info = "Agitated";
                                        break;
                                    }

                                case "CM":
                                    {
                                        info = "Comatose";
                                        break;
                                    }

                                case "DI":
                                    {
                                        info = "Disoriented";
                                        break;
                                    }

                                case "DP":
                                    {
                                        info = "Depressed";
                                        break;
                                    }

                                case "FO":
                                    {
                                        info = "Forgetful";
                                        break;
                                    }

                                case "LE":
                                    {
                                        info = "Lethargic";
                                        break;
                                    }

                                case "MC":
                                    {
                                        info = "Other Mental Condition";
                                        break;
                                    }

                                case "OT":
                                    {
                                        info = "Oriented";
                                        break;
                                    }

                                default:
                                    {
                                        info = crc[codePosition];
                                        break;
                                    }
                            }

                            oPrinter.DrawString(info, DataFont, BlackBrush, 84, mImageHeight);
                            mImageHeight += 5;
                        }
                        oPrinter.DrawRectangle(DrawPen, 5, mentalStart, 195, mImageHeight - mentalStart);
                        break;
                    }

                // Kind ZZ carries EPSDT referral codes, printed at x 110 rather than 84, to the
                // right of its longer flag sentences.
                case "ZZ":
                    {
                        if (!_headZZPrinted)
                        {
                            oPrinter.DrawString("Early & Periodic Screening, Diagnosis, and Treatment (EPSDT)", HeaderFont, BlackBrush, 8, mImageHeight);
                            mImageHeight += 5;
                            _headZZPrinted = true;
                        }
                        int epsdtStart = mImageHeight;
                        var info = crc[1] == "Y" ? "The following EPSDT Screening referral information applies:" : "The following EPSDT Screening referral information does not apply:";
                        oPrinter.DrawString(info, LabelFont, PaintBrush, 8, mImageHeight);
                        for (codePosition = 2; codePosition < crc.Length; codePosition++)
                        {
                            switch (crc[codePosition])
                            {
                                case "AV":
                                    {
                                        info = "Available - Not Used";
                                        break;
                                    }

                                case "NU":
                                    {
                                        info = "Not Used";
                                        break;
                                    }

                                case "S2":
                                    {
                                        info = "Under Treatment";
                                        break;
                                    }

                                case "ST":
                                    {
                                        info = "New Services Requested";
                                        break;
                                    }

                                default:
                                    {
                                        info = crc[codePosition];
                                        break;
                                    }
                            }

                            // Each referral row adds 5 to the cursor; unknown codes print as
                            // given.
                            oPrinter.DrawString(info, DataFont, BlackBrush, 110, mImageHeight);
                            mImageHeight += 5;
                        }
                        oPrinter.DrawRectangle(DrawPen, 5, epsdtStart, 195, mImageHeight - epsdtStart);
                        break;
                    }
            }
            // Advanced only after the value is fully drawn, so a failed check in the next pass
            // resumes at the next value.
            _startHeaderPosition = x + 1;
        }
        // Set Header = True if any header printed
        if (_head07Printed || _head75Printed || _head76Printed || _head77Printed || _headVisionPrinted || _headZZPrinted)
        {
            // HeaderPrinted is only set here, never cleared; when no known kind was drawn it keeps
            // whatever value it already had.
            HeaderPrinted = true;
        }

        return true;
    }

    /// <summary>
    /// Walks kinds, then lines, then items, drawing each item whose kind matches the current kind,
    /// so every 07 item on every line comes before any 70 item. Returns false on a failed page
    /// check, with the three _start* fields pointing at the item being tried.
    /// </summary>
    public override bool PaintLines()
    {
        // Field 339 is copied into field 1 of a local DynamicArray; Value(1, line) is then one
        // service line and SubValue(1, line, n) its n-th item.
        DynamicArray svc = new();
        svc.Field(1).StringValue = Claim.Field(339).StringValue;
        // A count of zero means no line carries any item, so nothing is drawn.
        if (svc.Field(1).count == 0)
        {
            return true;
        }
        // The 35-unit check covers the start; each item then gets its own 20-unit check.
        if (CheckForNewPage(35))
        {
            return false;
        }

        // Fixed output order: ambulance (07), hospice employee (70), durable medical equipment
        // (09) and oxygen therapy (11). The switch below has a case for each, and items of any
        // other kind are never drawn.
        var lineCRC = new string[] { "07", "70", "09", "11" };
        // k resumes at _startPosition, a 0-based index that the constructor sets to 0.
        for (int k = _startPosition; k < lineCRC.Length; k++)
        {
            var conditionCode = lineCRC[k];
            // line runs from _startSubPosition up to LineCount inclusive within the current kind.
            for (int line = _startSubPosition; line <= addIform.LineCount; line++)
            {
                // The upper bound is the number of items on this line, read from svc on each pass.
                for (int subPosition = _startSubSubPosition; subPosition <= svc.Value(1, line).count; subPosition++)
                {
                    // The check runs for every item before the kind test, so a page break can be
                    // requested while scanning items of another kind. On failure all three indexes
                    // still point at this item.
                    if (CheckForNewPage(20))
                    {
                        return false;
                    }
                    // Items split on the Unidata.TM character into kind, flag and codes, the same
                    // shape as the claim-level values but with a different separator.
                    var crcKind = svc.SubValue(1, line, subPosition).StringValue.Split(Convert.ToChar(Unidata.TM));
                    // continue skips the _startSubSubPosition update below, so a resume may scan
                    // non-matching items again; they are skipped again.
                    if (crcKind[0] != conditionCode)
                    {
                        continue;
                    }
                    // conditionCode is always one of the four listed kinds, so exactly one case
                    // runs for a matching item.
                    switch (conditionCode)
                    {
                        case "07":
                            {
                                // For the first 07 item the heading is drawn once, preceded by a
                                // 10-unit gap when the cursor is past 10.
                                if (!_line07Printed)
                                {
                                    if (mImageHeight > 10)
                                    {
                                        mImageHeight += 10;
                                    }
                                    oPrinter.DrawString("Line Level - Ambulance Certification", HeaderFont, BlackBrush, 18, mImageHeight);
                                    mImageHeight += 5;
                                    _line07Printed = true;
                                }
                                int crcStart = mImageHeight;
                                // The line number sits at x 8 inside the narrow left box; the
                                // sentence at x 21 and the codes at x 100 sit in the wide right
                                // box.
                                oPrinter.DrawString("Line " + line.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                var info = crcKind[1] == "Y" ? "The following Conditions applied:" : "The following Conditions did not apply:";
                                oPrinter.DrawString(info, LabelFont, PaintBrush, 21, mImageHeight);
                                // The first code shares the sentence row, and each code adds 5, so
                                // a block with three codes is 15 units high.
                                for (int crcPosition = 2; crcPosition < crcKind.Length; crcPosition++)
                                {
                                    switch (crcKind[crcPosition])
                                    {
                                        case "01":
                                            {
                                                info = "Patient was admitted to a hospital";
                                                break;
                                            }

                                        case "02":
                                            {
                                                info = "Patient was bed confined before the ambulance Service";
                                                break;
                                            }

                                        case "03":
                                            {
                                                info = "Patient was bed confined after the ambulance Service";
                                                break;
                                            }

                                        case "04":
                                            {
                                                info = "Patient was moved by stretcher";
                                                break;
                                            }

                                        case "05":
                                            {
                                                info = "Patient was unconscious or in shock";
                                                break;
                                            }

                                        case "06":
                                            {
                                                info = "Patient was transported in an emergency situation";
                                                break;
                                            }

                                        case "07":
                                            {
                                                info = "Patient had to be physically restrained";
                                                break;
                                            }

                                        case "08":
                                            {
                                                info = "Patient had visible hemorrhaging";
                                                break;
                                            }

                                        case "09":
                                            {
                                                info = "Ambulance service was medically necessary";
                                                break;
                                            }

                                        case "60":
                                            {
                                                info = "Transportation Was ; X <= the Nearest Facility";
                                                break;
                                            }

                                        // Codes missing from the table print as the raw code.
                                        default:
                                            {
                                                info = crcKind[crcPosition];
                                                break;
                                            }
                                    }

                                    oPrinter.DrawString(info, DataFont, BlackBrush, 100, mImageHeight);
                                    mImageHeight += 5;
                                }
                                // Both boxes span crcStart to the cursor: width 15 from x 5 and
                                // width 180 from x 20.
                                oPrinter.DrawRectangle(DrawPen, 5, crcStart, 15, mImageHeight - crcStart);
                                oPrinter.DrawRectangle(DrawPen, 20, crcStart, 180, mImageHeight - crcStart);
                                break;
                            }

                        case "70":
                            {
                                // The heading for kind 70 is drawn once, with the same 10-unit gap
                                // rule as the other kinds.
                                if (!_line70Printed)
                                {
                                    if (mImageHeight > 10)
                                    {
                                        mImageHeight += 10;
                                    }
                                    oPrinter.DrawString("Line Level - Hospice Employee Indicator", HeaderFont, BlackBrush, 18, mImageHeight);
                                    mImageHeight += 5;
                                    _line70Printed = true;
                                }
                                int crcStart = mImageHeight;
                                oPrinter.DrawString("Line " + line.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                // Kind 70 has no code list: one row holds the employment sentence,
                                // in DataFont rather than LabelFont.
                                var info = crcKind[1] == "Y" ? "The Provider is employed by the Hospice" : "The Provider is not employed by the Hospice";
                                oPrinter.DrawString(info, DataFont, BlackBrush, 21, mImageHeight);
                                // Only a third part of exactly 65 adds "Condition indicator: Open"
                                // on the same row; otherwise the row holds just the sentence. The
                                // block is always 5 units high.
                                if (crcKind[2] == "65")
                                {
                                    oPrinter.DrawString("Condition indicator:", LabelFont, PaintBrush, 95, mImageHeight);
                                    oPrinter.DrawString("Open", DataFont, BlackBrush, 125, mImageHeight);
                                }
                                mImageHeight += 5;
                                oPrinter.DrawRectangle(DrawPen, 5, crcStart, 15, mImageHeight - crcStart);
                                oPrinter.DrawRectangle(DrawPen, 20, crcStart, 180, mImageHeight - crcStart);
                                break;
                            }

                        case "09":
                            {
                                // The heading for kind 09 is drawn once, with the same gap rule.
                                if (!_line09Printed)
                                {
                                    if (mImageHeight > 10)
                                    {
                                        mImageHeight += 10;
                                    }
                                    oPrinter.DrawString("Line Level - Durable Medical Equipment Certification", HeaderFont, BlackBrush, 18, mImageHeight);
                                    mImageHeight += 5;
                                    _line09Printed = true;
                                }
                                int crcStart = mImageHeight;
                                oPrinter.DrawString("Line " + line.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                // Kinds 09 and 11 use the same sentences and the same code table;
                                // 09 prints codes at x 90 and 11 at x 100.
                                var info = crcKind[1] == "Y" ? "The following Condition(s) apply:" : "The following Condition(s) do not apply:";
                                oPrinter.DrawString(info, LabelFont, PaintBrush, 21, mImageHeight);
                                // Codes start at the third part; the first code shares the
                                // sentence row.
                                for (int crcPosition = 2; crcPosition < crcKind.Length; crcPosition++)
                                {
                                    switch (crcKind[crcPosition])
                                    {
                                        case "37":
                                            {
                                                info = "Oxygen delivery equipment is stationary";
                                                break;
                                            }

                                        case "38":
                                            {
                                                info = "Certification signed by the physician is on file at the supplier’s office";
                                                break;
                                            }

                                        case "AL":
                                            {
                                                info = "Ambulation Limitations";
                                                break;
                                            }

                                        case "P1":
                                            {
                                                info = "Patient was Discharged from the First Facility";
                                                break;
                                            }

                                        case "ZV":
                                            {
                                                info = "Replacement Item";
                                                break;
                                            }

                                        // Codes missing from the table print as the raw code.
                                        default:
                                            {
                                                info = crcKind[crcPosition];
                                                break;
                                            }
                                    }

                                    oPrinter.DrawString(info, DataFont, BlackBrush, 90, mImageHeight);
                                    mImageHeight += 5;
                                }
                                // Two boxes of equal height around the line number and the data,
                                // as for the other kinds.
                                oPrinter.DrawRectangle(DrawPen, 5, crcStart, 15, mImageHeight - crcStart);
                                oPrinter.DrawRectangle(DrawPen, 20, crcStart, 180, mImageHeight - crcStart);
                                break;
                            }

                        case "11":
                            {
                                // The heading for kind 11 is drawn once, with the same gap rule.
                                if (!_line11Printed)
                                {
                                    if (mImageHeight > 10) 
                                    {
                                        mImageHeight += 10;
                                    }
                                    oPrinter.DrawString("Line Level - Oxygen Therapy Certification", HeaderFont, BlackBrush, 18, mImageHeight);
                                    mImageHeight += 5;
                                    _line11Printed = true;
                                }
                                int crcStart = mImageHeight;
                                oPrinter.DrawString("Line " + line.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                var info = crcKind[1] == "Y" ? "The following Condition(s) apply:" : "The following Condition(s) do not apply:";
                                oPrinter.DrawString(info, LabelFont, PaintBrush, 21, mImageHeight);
                                // Same code loop as kind 09, with each row adding 5 to the cursor.
                                for (int crcPosition = 2; crcPosition < crcKind.Length; crcPosition++)
                                {
                                    switch (crcKind[crcPosition])
                                    {
                                        case "37":
                                            {
                                                info = "Oxygen delivery equipment is stationary";
                                                break;
                                            }

                                        case "38":
                                            {
                                                info = "Certification signed by the physician is on file at the supplier’s office";
                                                break;
                                            }

                                        case "AL":
                                            {
                                                info = "Ambulation Limitations";
                                                break;
                                            }

                                        case "P1":
                                            {
                                                info = "Patient was Discharged from the First Facility";
                                                break;
                                            }

                                        case "ZV":
                                            {
                                                info = "Replacement Item";
                                                break;
                                            }

                                        default:
                                            {
                                                info = crcKind[crcPosition];
                                                break;
                                            }
                                    }

                                    oPrinter.DrawString(info, DataFont, BlackBrush, 100, mImageHeight);
                                    mImageHeight += 5;
                                }
                                // Two boxes of equal height around the line number and the data.
                                oPrinter.DrawRectangle(DrawPen, 5, crcStart, 15, mImageHeight - crcStart);
                                oPrinter.DrawRectangle(DrawPen, 20, crcStart, 180, mImageHeight - crcStart);
                                break;
                            }
                    }
                    // Recorded after the item is drawn, so a failed check on a later item resumes
                    // just past this one.
                    _startSubSubPosition = subPosition + 1;
                }
                // A finished line resets the item index, so the next line starts from its first
                // item.
                _startSubPosition = line + 1;
                _startSubSubPosition = 1;
            }
            _startPosition = k + 1;
            _startSubPosition = 1;
            _startSubSubPosition = 1;
        }
        // All four kinds are done and _startPosition now equals 4, so a further call on this
        // object draws no line items.
        return true;
    }
}
