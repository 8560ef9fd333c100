/*
 * Draws the ambulance transport section of a claim printout, once from the claim-level transport
 * code and then once per service line from the line-level code. Both paint methods draw through
 * oPrinter and move the shared vertical cursor mImageHeight down by 5 for each row. Each method
 * returns false before drawing a block whenever CheckForNewPage reports that the needed height is
 * not available. PaintLines stores in _startPosition the number after the last line it drew, so a
 * repeat call starts from there. The HeaderPrinted flag, which PaintClaim sets, stops PaintLines
 * from printing its own heading.
 */
using System;
using DynamicArrayNamespace;
using System.Drawing;

namespace HIPAAClaimMaster.Classes.AddISegments
{
    /// <summary>
    /// Both levels read elements by position: 1 and 2 form the weight column, 3 is the trip type, 4
    /// is the reason, 5 and 6 give the distance, and 9 and 10 are the optional text rows.
    /// </summary>
    class CR1 : AddISegmentWithLines
    {
        public CR1(AddIform frm)
            : base(frm)
        {
        }
        /// <summary>
        /// Returns true and draws nothing when the claim has no AmbulanceTransportCode entries.
        /// Returns false, also without drawing, when CheckForNewPage(20) returns true. Otherwise it
        /// draws a heading, then a row of three columns and a reason row, then up to two optional
        /// rows, all inside one box.
        /// </summary>
        protected override bool PaintClaim()
        {
            if (Claim.Field(Fields.AmbulanceTransportCode).count == 0)
                return true;

            if (CheckForNewPage(20))
                return false;

            // Adds a 10-unit gap above the heading unless the cursor is still near the top. For
            // example, a cursor at 40 puts the heading at 50, while a cursor at 10 or less leaves
            // the heading where it is.
            if (mImageHeight > 10)
                mImageHeight += 10;

            oPrinter.DrawString("Ambulance Transport Information:", HeaderFont, Brushes.Black, 8, mImageHeight);
            mImageHeight += 5;
            HeaderPrinted = true;

            // Marks the top of the box drawn at the end of the method, so the box leaves out the
            // heading above it.
            int tempmagetop = mImageHeight;
            // This font is created for this section only and is disposed once the reason text has
            // been drawn.
            Font Boldfont = new Font("Arial", 8F, FontStyle.Bold);

            oPrinter.DrawString("Patient's Weight: ", LabelFont, PaintBrush, 8, mImageHeight);
            oPrinter.DrawString("Trip Type: ", LabelFont, PaintBrush, 90, mImageHeight);
            oPrinter.DrawString("Transport Distance: ", LabelFont, PaintBrush, 140, mImageHeight);

            // The weight column shows element 2 first, then a space, then element 1.
            oPrinter.DrawString(Claim.Value(Fields.AmbulanceTransportCode, 2).StringValue + " " + Claim.Value(Fields.AmbulanceTransportCode, 1).StringValue, Boldfont, Brushes.Black, 36, mImageHeight);

            string TransportType = "";
            // Any code other than I, R, T or X leaves the text empty, so an empty string is drawn
            // under "Trip Type".
            switch (Claim.Value(Fields.AmbulanceTransportCode, 3).StringValue)
            {
                case "I": TransportType = "Initial"; break;
                case "R": TransportType = "Return"; break;
                case "T": TransportType = "Transfer"; break;
                case "X": TransportType = "Round Trip"; break;
            }

            oPrinter.DrawString(TransportType, Boldfont, Brushes.Black, 106, mImageHeight);

            TransportType = "";
            // " Miles" is added only when the qualifier in element 5 is exactly "DH". For example,
            // 5="DH" and 6="12" print "12 Miles", but any other qualifier prints the bare "12".
            if (Claim.Value(Fields.AmbulanceTransportCode, 5).StringValue == "DH")
                TransportType = " Miles";

            oPrinter.DrawString(Claim.Value(Fields.AmbulanceTransportCode, 6).StringValue + TransportType, Boldfont, Brushes.Black, 170, mImageHeight);
            mImageHeight += 5;

            oPrinter.DrawString("Transport Reason: ", LabelFont, PaintBrush, 8, mImageHeight);

            TransportType = "";
            // Codes A to E map to fixed sentences, and any other code prints an empty reason.
            switch (Claim.Value(Fields.AmbulanceTransportCode, 4).StringValue)
            {
                case "A": TransportType = "Patient was transported to nearest facility for care of symptoms, complaints, or both"; break;
                case "B": TransportType = "Patient was transported for the benefit of a preferred physician"; break;
                case "C": TransportType = "Patient was transported for the nearness of family members"; break;
                case "D": TransportType = "Patient was transported for the care of a specialist or for availability of specialized equipment"; break;
                case "E": TransportType = "Patient Transferred to Rehabilitation Facility"; break;
            }

            oPrinter.DrawString(TransportType, Boldfont, Brushes.Black, 37, mImageHeight);
            Boldfont.Dispose();
            mImageHeight += 5;

            // The rows for elements 9 and 10 are drawn, and move the cursor, only when they have
            // text. The boxed part is therefore 10, 15 or 20 units tall.
            if (!string.IsNullOrEmpty(Claim.Value(Fields.AmbulanceTransportCode, 9).StringValue))
            {
                oPrinter.DrawString("Trip Description: ", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(Fields.AmbulanceTransportCode, 9).StringValue, DataFont, Brushes.Black, 38, mImageHeight);
                mImageHeight += 5;
            }
            if (!string.IsNullOrEmpty(Claim.Value(Fields.AmbulanceTransportCode, 10).StringValue))
            {
                oPrinter.DrawString("Stretcher Purpose: ", LabelFont, PaintBrush, 8, mImageHeight);
                oPrinter.DrawString(Claim.Value(Fields.AmbulanceTransportCode, 10).StringValue, DataFont, Brushes.Black, 38, mImageHeight);
                mImageHeight += 5;
            }

            // The box starts at x=5, is 195 wide, and reaches from tempmagetop down to the current
            // cursor. For example, a top of 60 with both optional rows present gives a cursor of
            // 80 and a height of 20.
            oPrinter.DrawRectangle(DrawPen, 5, tempmagetop, 195, mImageHeight - tempmagetop);

            return true;
        }
        /// <summary>
        /// Copies the line-level string into field 1 of a new DynamicArray. After that,
        /// temp.Value(1, n) gives line n's part and temp.SubValue(1, n, k) gives element k of that
        /// line. Returns true at once when the string is empty.
        /// </summary>
        protected override bool PaintLines()
        {
            if (string.IsNullOrEmpty(Claim.Field(Fields.LineAmbulanceTransportCode).StringValue))
                return true;

            DynamicArray temp = new DynamicArray();
            temp.Field(1).StringValue = Claim.Field(Fields.LineAmbulanceTransportCode).StringValue;

            if (string.IsNullOrEmpty(temp.Field(1).StringValue))
                return true;

            // The whole section needs 25 units before anything is drawn. If they are not
            // available, nothing is drawn and false is returned.
            if (CheckForNewPage(25))
                return false;

            // The line-level heading is drawn only when PaintClaim drew no claim header and the
            // cursor is below 10. LineHeaderPrinted keeps the heading from being drawn again when
            // the method is called a second time.
            if (!HeaderPrinted)
                if (mImageHeight > 10)
                {
                    mImageHeight += 10;
                    if (!LineHeaderPrinted)
                    {
                        oPrinter.DrawString("Line Level - Ambulance Transport Information:", HeaderFont, Brushes.Black, 18, mImageHeight);
                        mImageHeight += 5;
                        LineHeaderPrinted = true;
                    }
                }

            // Starts at _startPosition, so lines drawn in an earlier call are skipped, and runs up
            // to and including addIform.LineCount. Lines with an empty part are passed over and
            // draw nothing.
            for (int LineCount = _startPosition; LineCount <= addIform.LineCount; LineCount++)
            {
                if (!string.IsNullOrEmpty(temp.Value(1, LineCount).StringValue))
                {
                    // Each line needs 15 units. When they are not available, the method returns
                    // false with _startPosition still pointing at this line, so a later call draws
                    // it again from the start.
                    if (CheckForNewPage(15))
                        return false;

                    int tempmagetop = mImageHeight;

                    oPrinter.DrawString("Patient's Weight: ", LabelFont, PaintBrush, 21, mImageHeight);
                    oPrinter.DrawString("Trip Type: ", LabelFont, PaintBrush, 90, mImageHeight);
                    oPrinter.DrawString("Transport Distance: ", LabelFont, PaintBrush, 140, mImageHeight);

                    // The layout matches the claim-level block but is shifted right to leave room
                    // for the "Line n" cell. It also uses DataFont instead of a bold font.
                    oPrinter.DrawString(temp.SubValue(1, LineCount, 2).StringValue + " " + temp.SubValue(1, LineCount, 1).StringValue, DataFont, Brushes.Black, 48, mImageHeight);

                    string TransportType = "";
                    switch (temp.SubValue(1, LineCount, 3).StringValue)
                    {
                        case "I": TransportType = "Initial"; break;
                        case "R": TransportType = "Return"; break;
                        case "T": TransportType = "Transfer"; break;
                        case "X": TransportType = "Round Trip"; break;
                    }

                    oPrinter.DrawString(TransportType, DataFont, Brushes.Black, 106, mImageHeight);

                    TransportType = "";
                    if (temp.SubValue(1, LineCount, 5).StringValue == "DH")
                        TransportType = " Miles";
                    oPrinter.DrawString(temp.SubValue(1, LineCount, 6).StringValue + TransportType, DataFont, Brushes.Black, 170, mImageHeight);
                    mImageHeight += 5;

                    oPrinter.DrawString("Transport Reason: ", LabelFont, PaintBrush, 21, mImageHeight);

                    TransportType = "";
                    switch (temp.SubValue(1, LineCount, 4).StringValue)
                    {
                        case "A": TransportType = "Patient was transported to nearest facility for care of symptoms, complaints, or both"; break;
                        case "B": TransportType = "Patient was transported for the benefit of a preferred physician"; break;
                        case "C": TransportType = "Patient was transported for the nearness of family members"; break;
                        case "D": TransportType = "Patient was transported for the care of a specialist or for availability of specialized equipment"; break;
                        case "E": TransportType = "Patient Transferred to Rehabilitation Facility"; break;
                    }

                    oPrinter.DrawString(TransportType, DataFont, Brushes.Black, 51, mImageHeight);
                    mImageHeight += 5;

                    if (!string.IsNullOrEmpty(temp.SubValue(1, LineCount, 9).StringValue))
                    {
                        oPrinter.DrawString("Trip Description: ", LabelFont, PaintBrush, 21, mImageHeight);
                        oPrinter.DrawString(temp.SubValue(1, LineCount, 9).StringValue, DataFont, Brushes.Black, 51, mImageHeight);
                        mImageHeight += 5;
                    }

                    if (!string.IsNullOrEmpty(temp.SubValue(1, LineCount, 10).StringValue))
                    {
                        oPrinter.DrawString("Stretcher Purpose: ", LabelFont, PaintBrush, 21, mImageHeight);
                        oPrinter.DrawString(temp.SubValue(1, LineCount, 10).StringValue, DataFont, Brushes.Black, 51, mImageHeight);
                        mImageHeight += 5;
                    }

                    // A 15-wide cell at x=5 holds the "Line n" label, and a 180-wide box at x=20
                    // holds the fields. Both boxes share the line's top and height.
                    oPrinter.DrawRectangle(DrawPen, 5, tempmagetop, 15, mImageHeight - tempmagetop);
                    oPrinter.DrawString("Line " + LineCount.ToString(), LabelFont, PaintBrush, 6, tempmagetop);
                    oPrinter.DrawRectangle(DrawPen, 20, tempmagetop, 180, mImageHeight - tempmagetop);
                    // Updated only after the line has been drawn completely, so an early return
                    // above never skips a line.
                    _startPosition = LineCount + 1;
                }
            }
            return true;
        }
    }
}
