/*
 * Prints a claim's condition and certification codes on oPrinter, turning known codes into
 * readable text and framing each entry in a box. PaintClaim reads each value of field 141 and
 * splits it on Unidata.SVM into a code, a Y/N flag and any indicator codes, then groups entries
 * under a section header drawn once per code family. PaintLines loads field 339 into a
 * DynamicArray and takes four certification codes in a fixed order. For each code it walks every
 * line and sub-value, split on Unidata.TM, and draws only matching entries. Both return false when
 * CheckForNewPage reports true, and the position and header-flag fields let a later call continue.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;
using System;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    class CRC : AddISegmentWithLines
    {
        /// <summary>
        /// One-based index of the next field-141 value PaintClaim will handle; it also moves past
        /// values whose code matches no section.
        /// </summary>
        int _startHeaderPosition;
        /// <summary>
        /// One-based line number and sub-value index where PaintLines resumes inside the current
        /// certification code, while _startPosition indexes certCodes.
        /// </summary>
        int _startSubPosition;
        int _startSubSubPosition;
        /// <summary>
        /// Each flag records that a claim-level section header has been drawn, so a code family
        /// gets one header even when its entries are spread across calls.
        /// </summary>
        bool _head07Printed;
        bool _head75Printed;
        bool _head76Printed;
        bool _head77Printed;
        bool _headVisionPrinted;
        bool _headZZPrinted;

        /// <summary>
        /// Line-level counterparts, one for each entry of certCodes in PaintLines.
        /// </summary>
        bool _line07Printed;
        bool _line70Printed;
        bool _line11Printed;
        bool _line09Printed;

        public CRC(AddIform frm): base(frm)
        {
            // The line positions start at 1 to match the one-based DynamicArray indexing used
            // below, while _startPosition starts at 0 because it indexes the zero-based certCodes
            // array.
            _startHeaderPosition = 1;
            _startSubPosition = 1;
            _startSubSubPosition = 1;
            _startPosition = 0;
            _head07Printed = false;
            _head75Printed = false;
            _head76Printed = false;
            _head77Printed = false;
            _headVisionPrinted = false;
            _headZZPrinted = false;

            _line07Printed = false;
            _line09Printed = false;
            _line11Printed = false;
            _line70Printed = false;
        }
        /// <summary>
        /// Entries are drawn in stored order, so entries of different families can interleave, but
        /// each family's header appears only before its first entry.
        /// </summary>
        protected override bool PaintClaim()
        {
            // count is the number of values in field 141; with none, the method returns true
            // without requesting space.
            if (Claim.Field(141).count == 0)
                return true;

            // 30 units are requested up front, then 10 more for each entry inside the loop.
            if (CheckForNewPage(30))
                return false;

            // The 10-unit gap is added on every call that gets here, including one that resumes
            // after a page break, unless mImageHeight is 10 or less.
            if (mImageHeight > 10)
                mImageHeight += 10;

            int length;
            string[] crc;
            string text;
            int startCondPosition;
            // The loop resumes at _startHeaderPosition and checks the bound against the field's
            // current count on each pass.
            for (int x = _startHeaderPosition; x <= Claim.Field(141).count; x++)
            {
                if (CheckForNewPage(10))
                    return false;

                // Part 0 is the code, part 1 the Y/N flag, and parts from 2 on the indicators;
                // crc[1] is read without a length check, so each entry needs at least a code and a
                // flag.
                crc = Claim.Value(141, x).StringValue.Split(System.Convert.ToChar(Unidata.SVM ));

                // A code not listed here draws nothing but still advances _startHeaderPosition
                // below.
                switch (crc[0])
                {
                    case "07":
                        if(!_head07Printed)
                        {
                            oPrinter.DrawString("Ambulance Certification",HeaderFont,
                                System.Drawing.Brushes.Black,8,mImageHeight) ;

                            mImageHeight += 5;
                            _head07Printed = true;
                        }
                        // This marks the top of the box; the label and the first indicator share
                        // this row.
                        startCondPosition = mImageHeight;

                        // Only an exact "Y" gives the positive wording; "N", empty or any other
                        // flag gives the negative one.
                        text = crc[1] == "Y" ? "The following Conditions applied:"
                            : "The following Conditions did not apply:";

                        oPrinter.DrawString(text, LabelFont, PaintBrush, 8, mImageHeight);

                        // Each indicator is drawn at x 84 on its own 5-unit row, starting on the
                        // label row; an entry with no indicators leaves mImageHeight unchanged, so
                        // its box is zero high and the next entry starts on the same row.
                        for(int y=2;y<crc.Length;y++)
                        {
                            switch (crc[y])
                            {
                                case "01": text = "Patient was admitted to a hospital"; break;
                                case "02":text = "Patient was bed confined before the ambulance Service";break;
                                case "03":text = "Patient was bed confined after the ambulance Service";break;
                                case "04":text = "Patient was moved by stretcher";break;
                                case "05":text = "Patient was unconscious or in shock"; break;
                                case "06":text = "Patient was transported in an emergency situation";break;
                                case "07":text = "Patient had to be physically restrained";break;
                                case "08":text = "Patient had visible hemorrhaging";break;
                                case "09":text = "Ambulance service was medically necessary";break;
                                case "60": text = "Transportation Was ; X <= the Nearest Facility"; break;
                                // An unknown indicator is printed as its raw code.
                                default:text = crc[y];break;
                            }

                            oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 84, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                        }

                        // The box is 5 high per indicator: three indicators starting at 100 take
                        // mImageHeight to 115, giving a box 15 high.
                        length = mImageHeight - startCondPosition;
                        oPrinter.DrawRectangle(DrawPen, 5, startCondPosition,195, length);
                        break;
                    // The three vision codes share one header and one layout; only the item name
                    // differs.
                    case "E1":
                    case "E2":
                    case "E3":
                        if (!_headVisionPrinted)
                        {
                            oPrinter.DrawString("Patient Condition Information: Vision", HeaderFont, 
                                System.Drawing.Brushes.Black, 8, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                            _headVisionPrinted = true;
                        }
                        startCondPosition = mImageHeight;

                        // The run of spaces in the label leaves room for the item name drawn at x
                        // 30 on the same row.
                        text = crc[1] == "Y" ? "Conditions for                                         apply:"
                            : "Conditions for                                         do not apply:";

                        oPrinter.DrawString(text, LabelFont, PaintBrush, 8, mImageHeight);

                        // text is cleared before the item switch; only E1, E2 and E3 reach this
                        // branch, so one case always sets it.
                        text = "";

                        switch (crc[0])
                        {
                            case "E1":
                                text = "Spectacle Lenses";
                                break;
                            case "E2":
                                text = "Contact Lenses";
                                break;
                            case "E3":
                                text = "Spectacle Frames";
                                break;
                        }

                        oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 30, mImageHeight);

                       
                        // Indicators are drawn at x 84, as in the other sections, and unknown ones
                        // print as raw codes.
                        for (int y = 2; y < crc.Length; y++)
                        {
                            switch (crc[y])
                            {
                                case "L1":text = "General Standard of 20 Degree or .5 Diopter Sphere or Cylinder Change Met"; break;
                                case "L2":text = "Replacement Due to Loss or Theft";break;
                                case "L3":text = "Replacement Due to Breakage or Damage";break;
                                case "L4":text = "Replacement Due to Patient Preference";break;
                                case "L5":text = "Replacement Due to Medical Reason";break;
                                default:text = crc[y];break;
                            }

                            oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 84, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                        }

                        length = mImageHeight - startCondPosition;
                        oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 195, length);
                        break;
                    // Functional limitations use the same box layout, with indicators at x 84.
                    case "75":
                        if (!_head75Printed)
                        {
                            oPrinter.DrawString("HomeBound Indicator", HeaderFont,
                                System.Drawing.Brushes.Black, 8, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                            _head75Printed = true;
                        }
                        startCondPosition = mImageHeight;
                        text = crc[1] == "Y" ? "The following Functional Limitations apply:"
                            : "The following Functional Limitations do not apply:";
                        oPrinter.DrawString(text, LabelFont, PaintBrush, 8, mImageHeight);

                        for (int y = 2; y < crc.Length; y++)
                        {
                            switch (crc[y])
                            {

                                case "AA": text = "Amputation"; break;
                                case "AL": text = "Ambulation Limitations"; break;
                                case "BL": text = "Bowel Limitations, Bladder Limitations, or both(Incontinence)"; break;
                                case "CO": text = "Contracture"; break;
                                case "DY": text = "Dyspnea with Minimal Exertion"; break;
                                case "EL": text = "Endurance Limitations"; break;
                                case "HL": text = "Hearing Limitations"; break;
                                case "IH": text = "Independent at Home"; break;
                                case "LB": text = "Legally Blind"; break;
                                case "OL": text = "Other Limitation"; break;
                                case "PA": text = "Paralysis"; break;
                                case "SL": text = "Speech Limitations"; break;
                                
                                default:text = crc[y];break;
                            }

                            oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 84, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                        }
                        length = mImageHeight - startCondPosition;
                        oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 195, length);
                        break;
                    // Permitted activities use the same layout; IH also appears in the 75 table
                    // with the same text.
                    case "76":
                        if (!_head76Printed)
                        {
                            oPrinter.DrawString("Home Bound Activities Permitted", HeaderFont, 
                                System.Drawing.Brushes.Black, 8, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                            _head76Printed = true;
                        }

                        startCondPosition = mImageHeight;

                        text = crc[1] == "Y" ? "The following Activities are permitted:"
                            : "The following Activities are not permitted:";
                        oPrinter.DrawString(text, LabelFont, PaintBrush, 8, mImageHeight);

                        for (int y = 2; y < crc.Length; y++)
                        {
                            switch (crc[y])
                            {

                                case "BR": text = "Bedrest BRP (Bathroom Privileges)"; break;
                                case "CA": text = "Cane Required"; break;
                                case "CB": text = "Complete Bedrest"; break;
                                case "CR": text = "Crutches Required"; break;
                                case "EP": text = "Exercises Prescribed"; break;
                                case "IH": text = "Independent at Home"; break;
                                case "NR": text = "No Restrictions"; break;
                                case "PW": text = "Partial Weight Bearing"; break;
                                case "TR": text = "Transfer to Bed, or Chair, or Both"; break;
                                case "UT": text = "Up as Tolerated"; break;
                                case "WA": text = "Walker Required"; break;
                                case "WR": text = "Wheelchair Required"; break;
                                default:text = crc[y];break;
                            }

                            oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 84, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                        }
                        length = mImageHeight - startCondPosition;
                        oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 195, length);
                        break;
                    // Mental-status conditions use the same layout and x position.
                    case "77":
                        if (!_head77Printed)
                        {
                            oPrinter.DrawString("Home Health Mental Status", HeaderFont,
                                System.Drawing.Brushes.Black, 8, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                            _head77Printed = true;
                        }

                        startCondPosition = mImageHeight;

                        text = crc[1] == "Y" ? "The following Conditions are present:"
                            : "The following Conditions are not present:";
                        oPrinter.DrawString(text, LabelFont, PaintBrush, 8, mImageHeight);

                        for (int y = 2; y < crc.Length; y++)
                        {
                            switch (crc[y])
                            {

                                case "AG": text = "Agitated"; break;
                                case "CM": text = "Comatose"; break;
                                case "DI": text = "Disoriented"; break;
                                case "DP": text = "Depressed"; break;
                                case "FO": text = "Forgetful"; break;
                                case "LE": text = "Lethargic"; break;
                                case "MC": text = "Other Mental Condition"; break;
                                case "OT": text = "Oriented"; break;
                                
                                default: text = crc[y]; break;
                            }

                            oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 84, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                        }
                        length = mImageHeight - startCondPosition;
                        oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 195, length);
                        break;
                    // EPSDT referral entries draw their indicators at x 110 rather than 84.
                    case "ZZ":
                        if(!_headZZPrinted)
                        {
                            oPrinter.DrawString("Early & Periodic Screening, Diagnosis, and Treatment (EPSDT)", HeaderFont, System.Drawing.Brushes.Black, 8, mImageHeight);
                            mImageHeight = mImageHeight + 5;
                            _headZZPrinted = true;
                        }

                        startCondPosition = mImageHeight;

                        text = ((crc[1] == "Y") ? "The following EPSDT Screening referral information applies:"
                                     : "The following EPSDT Screening referral information does not apply:");

                        oPrinter.DrawString(text, LabelFont, PaintBrush, 8, mImageHeight);

                        for (int y = 2; y < crc.Length; y++)
                        {
                            switch (crc[y])
                            {
                                case "AV": text = "Available - Not Used"; break;
                                case "NU": text = "Not Used"; break;
                                case "S2": text = "Under Treatment"; break;
                                case "ST": text = "New Services Requested"; break;

                                default: text = crc[y]; break;
                            }

                            oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 110, mImageHeight);

                            mImageHeight = mImageHeight + 5;
                        }

                        length = mImageHeight - startCondPosition;
                        oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 195, length);
                        break;

                 } //switch
                // This advances after the entry is fully drawn, so a page break on the next pass
                // resumes at the entry that did not fit.
                _startHeaderPosition = x + 1;
            } //loop

            // HeaderPrinted is set only when some section header was drawn by this instance;
            // entries with unrecognized codes alone leave it unset.
            if (_head07Printed || _head75Printed || _head76Printed || _head77Printed || _headVisionPrinted || _headZZPrinted)
                HeaderPrinted = true;

            return true;
        }

        /// <summary>
        /// Returns true when field 339 is empty or every entry has been handled, and false when
        /// CheckForNewPage reports true; _startPosition and the two sub-positions hold where to
        /// continue.
        /// </summary>
        protected override bool PaintLines()
        {
            // The string of field 339 is loaded into field 1 of a new DynamicArray, and line
            // values and sub-values are read from it.
            DynamicArray da = new DynamicArray();

            da.Field(1).StringValue = Claim.Field(339).StringValue;

            // count is the number of values of the loaded field; with none there is nothing to
            // print.
            if (da.Field(1).count == 0)
                return true;

            // This is requested on every call, including one that resumes, before any position is
            // read.
            if (CheckForNewPage(35))
                return false;

            // The order of this array sets the printed order: every 07 entry for all lines, then
            // every 70, 09 and 11 entry.
            string[] certCodes = new string[] { "07", "70", "09", "11" };

            for (int x = _startPosition; x < certCodes.Length; x++)
            {
                string certCode = certCodes[x];

                // Line numbers run from 1 to addIform.LineCount, and the value at each number is
                // scanned for that line's entries.
                for (int y = _startSubPosition; y <= addIform.LineCount; y++)
                {
                    // Each sub-value holds one entry; the whole field is scanned once for each
                    // certification code.
                    for (int subLine = _startSubSubPosition; subLine <= da.Value(1,y).count; subLine++)
                    {
                        // Space is requested before the code comparison, so an entry of another
                        // code can also cause a false return.
                        if (CheckForNewPage(20))
                            return false;

                        int length;
                        // Part 0 is the certification code, part 1 the Y/N flag, and parts from 2
                        // on the indicators.
                        string[] crc = da.SubValue(1,y,subLine).StringValue.Split(System.Convert.ToChar(Unidata.TM));

                        // A skipped entry does not advance _startSubSubPosition, so a resumed call
                        // may read skipped entries again and skip them again.
                        if (crc[0] != certCode)
                            continue;

                        string text;
                        switch (certCode)
                        {
                            case "07":
                                if (!_line07Printed)
                                {
                                    // The gap and header come only before the first 07 entry drawn
                                    // by this instance.
                                    if (mImageHeight > 10)
                                        mImageHeight = mImageHeight + 10;

                                    oPrinter.DrawString("Line Level - Ambulance Certification", HeaderFont,
                                        System.Drawing.Brushes.Black, 18, mImageHeight);

                                    mImageHeight += 5;
                                    _line07Printed = true;
                                }
                                // Declared in this case, but C# scopes it to the whole switch
                                // block, so the 70, 09 and 11 cases assign and use it too.
                                int startCondPosition = mImageHeight;
                               

                                // The line number goes in the narrow left cell, level with the
                                // label row.
                                oPrinter.DrawString("Line " + y.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                text = crc[1] == "Y" ? "The following Conditions applied:"
                                    : "The following Conditions did not apply:";

                               oPrinter.DrawString(text, LabelFont, PaintBrush, 21, mImageHeight);

                                // Indicators are drawn at x 100, starting on the label row, one
                                // 5-unit row each.
                                for (int z = 2; z < crc.Length; z++)
                                {
                                    switch (crc[z])
                                    {
                                        case "01": text = "Patient was admitted to a hospital"; break;
                                        case "02": text = "Patient was bed confined before the ambulance Service"; break;
                                        case "03": text = "Patient was bed confined after the ambulance Service"; break;
                                        case "04": text = "Patient was moved by stretcher"; break;
                                        case "05": text = "Patient was unconscious or in shock"; break;
                                        case "06": text = "Patient was transported in an emergency situation"; break;
                                        case "07": text = "Patient had to be physically restrained"; break;
                                        case "08": text = "Patient had visible hemorrhaging"; break;
                                        case "09": text = "Ambulance service was medically necessary"; break;
                                        case "60": text = "Transportation Was ; X <= the Nearest Facility"; break;
                                        default:text = crc[z];break;
                                    }

                                    oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 100, mImageHeight);

                                    mImageHeight = mImageHeight + 5;
                                }
                                // Both boxes share the height: the narrow one from 5 to 20 frames
                                // the line number, the wide one from 20 to 200 frames the text.
                                length = mImageHeight - startCondPosition;
                                oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 15, length);
                                oPrinter.DrawRectangle(DrawPen, 20, startCondPosition, 180, length);
                                break;
                            case "70":
                                if (!_line70Printed)
                                {
                                    if (mImageHeight > 10)
                                        mImageHeight = mImageHeight + 10;

                                    oPrinter.DrawString("Line Level - Hospice Employee Indicator", HeaderFont,
                                        System.Drawing.Brushes.Black, 18, mImageHeight);

                                    mImageHeight = mImageHeight + 5;
                                    _line70Printed = true;
                                }
                                startCondPosition = mImageHeight;

                                oPrinter.DrawString("Line " + y.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                // The flag text is drawn as data rather than as a label.
                                text = crc[1] == "Y" ? "The Provider is employed by the Hospice"
                                    : "The Provider is not employed by the Hospice";
                               oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 21, mImageHeight);

                                // crc[2] is read without a length check, so a 70 entry needs a
                                // third part; only the value 65 adds the "Open" condition
                                // indicator to the row.
                                if (crc[2] == "65")
                                {
                                    oPrinter.DrawString("Condition indicator:", LabelFont, PaintBrush, 95, mImageHeight);
                                    oPrinter.DrawString("Open", DataFont, System.Drawing.Brushes.Black, 125, mImageHeight);
                                }

                                // A 70 entry always takes one row, so its boxes are 5 high
                                // whatever parts follow.
                                mImageHeight = mImageHeight + 5;
                                length = mImageHeight - startCondPosition;
                                oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 15, length);
                                oPrinter.DrawRectangle(DrawPen, 20, startCondPosition, 180, length);
                                break;
                            // Same layout as 07, with indicators drawn at x 90.
                            case "09":
                                if (!_line09Printed)
                                {
                                    if (mImageHeight > 10)
                                        mImageHeight = mImageHeight + 10;

                                    oPrinter.DrawString("Line Level - Durable Medical Equipment Certification", HeaderFont,
                                        System.Drawing.Brushes.Black, 18, mImageHeight);

                                    mImageHeight = mImageHeight + 5;
                                    _line09Printed = true;
                                }
                                startCondPosition = mImageHeight;

                                oPrinter.DrawString("Line " + y.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                text = crc[1] == "Y" ? "The following Condition(s) apply:"
                                    : "The following Condition(s) do not apply:";
                                oPrinter.DrawString(text, LabelFont, PaintBrush, 21, mImageHeight);

                                for (int z = 2; z < crc.Length; z++)
                                {
                                    switch (crc[z])
                                    {
                                        case "37": text = "Oxygen delivery equipment is stationary"; break;
                                        case "38": text = "Certification signed by the physician is on file at the supplier’s office"; break;
                                        case "AL": text = "Ambulation Limitations"; break;
                                        case "P1": text = "Patient was Discharged from the First Facility"; break;
                                        case "ZV": text = "Replacement Item"; break;

                                        default:text = crc[z];break;
                                    }

                                    oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 90, mImageHeight);

                                    mImageHeight = mImageHeight + 5;
                                }

                                length = mImageHeight - startCondPosition;
                                oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 15, length);
                                oPrinter.DrawRectangle(DrawPen, 20, startCondPosition, 180, length);
                                break;

                            // Uses the same indicator table as 09 but draws indicators at x 100.
                            case "11":
                                if (!_line11Printed)
                                {
                                    if (mImageHeight > 10)
                                        mImageHeight = mImageHeight + 10;

                                    oPrinter.DrawString("Line Level - Oxygen Therapy Certification", HeaderFont,
                                        System.Drawing.Brushes.Black, 18, mImageHeight);

                                    mImageHeight = mImageHeight + 5;
                                    _line11Printed = true;
                                }
                                startCondPosition = mImageHeight;

                                oPrinter.DrawString("Line " + y.ToString(), LabelFont, PaintBrush, 8, mImageHeight);
                                text = crc[1] == "Y" ? "The following Condition(s) apply:"
                                    : "The following Condition(s) do not apply:";
                                oPrinter.DrawString(text, LabelFont, PaintBrush, 21, mImageHeight);

                                for (int z = 2; z < crc.Length; z++)
                                {
                                    switch (crc[z])
                                    {
                                        case "37": text = "Oxygen delivery equipment is stationary"; break;
                                        case "38": text = "Certification signed by the physician is on file at the supplier’s office"; break;
                                        case "AL": text = "Ambulation Limitations"; break;
                                        case "P1": text = "Patient was Discharged from the First Facility"; break;
                                        case "ZV": text = "Replacement Item"; break;
                                        default: text = crc[z]; break;
                                    }

                                    oPrinter.DrawString(text, DataFont, System.Drawing.Brushes.Black, 100, mImageHeight);

                                    mImageHeight = mImageHeight + 5;
                                }

                                length = mImageHeight - startCondPosition;
                                oPrinter.DrawRectangle(DrawPen, 5, startCondPosition, 15, length);
                                oPrinter.DrawRectangle(DrawPen, 20, startCondPosition, 180, length);
                                break;
                         }

                        // This advances after an entry is drawn, so a page break on the next entry
                        // resumes there.
                        _startSubSubPosition =subLine+1;
                    } //sub line loop

                    // After a line is finished, the next line starts from its first sub-value.
                    _startSubPosition = y + 1;
                    _startSubSubPosition = 1;
                } //item loop

                _startPosition = x + 1;
                _startSubPosition = 1;
                _startSubSubPosition = 1;

            }//cert codes

            // Reached once all four codes are scanned; _startPosition then equals
            // certCodes.Length, so a further call draws nothing.
            return true;
        }
    }
}
