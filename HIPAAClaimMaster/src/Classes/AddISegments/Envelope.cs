/*
 * Prints the EDI envelope block inside one box. It shows interchange, group and transaction header
 * data from the form's ISA, GS and BHT arrays, the EDI file name, and the submitter and receiver
 * names with their ETINs. Unlike the other sections it checks no page space and always reports
 * success. Rows advance the shared cursor by 5, and the local ShowName may add more rows for a
 * long name.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;
using System.Drawing;

namespace HIPAAClaimMaster.Classes.AddISegments;
internal class Envelope : AddISegment
{
    public Envelope(AddIform frm) : base(frm)
    {
    }

    protected override bool _Paint()
    {
        // Gap of 10 above the header.
        mImageHeight = mImageHeight + 10;

        oPrinter!.DrawString("EDI Envelope Data", HeaderFont, Brushes.Black, 8F,
            mImageHeight);
        mImageHeight = mImageHeight + 5;
        // The box top sits just below the header; the extra 1 keeps the first row off the box
        // line.
        int topHeight = mImageHeight;
        mImageHeight = mImageHeight + 1;

        oPrinter.DrawString("Sender's ID:", LabelFont, PaintBrush, 8F, mImageHeight);
        oPrinter.DrawString("Receiver's ID:", LabelFont, PaintBrush, 60F, mImageHeight);
        oPrinter.DrawString("Interchange Date and Time:", LabelFont, PaintBrush,
            125F, mImageHeight);
        // Each ID joins two adjacent ISA elements with a space.
        oPrinter.DrawString(addIform.ISA_Array[5] + " " + addIform.ISA_Array[6],
            DataFont, Brushes.Black, 28F, mImageHeight);
        oPrinter.DrawString(addIform.ISA_Array[7] + " " + addIform.ISA_Array[8],
            DataFont, Brushes.Black, 82F, mImageHeight);
        // The interchange date uses the D6 format and the group and transaction dates use D8, each
        // followed by the time in TM format.
        oPrinter.DrawString(StringFunc.DateFormat(addIform.ISA_Array[9], "D6") + " " +
            StringFunc.DateFormat(addIform.ISA_Array[10], "TM"), DataFont,
            Brushes.Black, 167F, mImageHeight);

        mImageHeight = mImageHeight + 5;
        oPrinter.DrawString("Appl. Sender's Code:", LabelFont, PaintBrush, 8F,
            mImageHeight);
        oPrinter.DrawString("Appl. Receiver's Code:", LabelFont, PaintBrush, 60F,
            mImageHeight);
        oPrinter.DrawString("Group Date and Time:", LabelFont, PaintBrush, 125F,
            mImageHeight);
        oPrinter.DrawString(addIform.GS_Array[2], DataFont, Brushes.Black, 39F,
            mImageHeight);
        oPrinter.DrawString(addIform.GS_Array[3], DataFont, Brushes.Black, 93F,
            mImageHeight);
        oPrinter.DrawString(StringFunc.DateFormat(addIform.GS_Array[4], "D8") + " " +
            StringFunc.DateFormat(addIform.GS_Array[5], "TM"), DataFont,
            Brushes.Black, 167F, mImageHeight);

        mImageHeight = mImageHeight + 5;
        oPrinter.DrawString("Transaction Purpose:", LabelFont, PaintBrush, 8F,
            mImageHeight);
        oPrinter.DrawString("Transaction ID:", LabelFont, PaintBrush, 60F, mImageHeight);
        oPrinter.DrawString("Create Date and Time:", LabelFont, PaintBrush, 125F,
            mImageHeight);

        float xPosition = 40F;
        // Only "00" and "18" get a caption; any other purpose code leaves the field empty.
        switch (addIform.BHT_Array[2])
        {
            case "00":
                oPrinter.DrawString("Original", DataFont, Brushes.Black, xPosition,
                    mImageHeight);
                break;
            case "18":
                oPrinter.DrawString("Reissue", DataFont, Brushes.Black, xPosition,
                    mImageHeight);
                break;
        }

        oPrinter.DrawString(addIform.BHT_Array[3], DataFont, Brushes.Black, 83F,
            mImageHeight);
        oPrinter.DrawString(StringFunc.DateFormat(addIform.BHT_Array[4], "D8") + " " +
            StringFunc.DateFormat(addIform.BHT_Array[5], "TM"), DataFont,
            Brushes.Black, 167F, mImageHeight);

        mImageHeight = mImageHeight + 5;
        oPrinter.DrawString("Claim or Encounter:", LabelFont, PaintBrush, 8F,
            mImageHeight);
        xPosition = 40F;
        // Only CH and RP get text; any other code leaves the field blank.
        switch (addIform.BHT_Array[6])
        {
            case "CH":
                oPrinter.DrawString("CH - Claim", DataFont, Brushes.Black, xPosition,
                    mImageHeight);
                break;
            case "RP":
                oPrinter.DrawString("RP - Encounter", DataFont, Brushes.Black,
                    xPosition, mImageHeight);
                break;
        }

        oPrinter.DrawString("EDI Filename:", LabelFont, PaintBrush, 65F, mImageHeight);
        oPrinter.DrawString(Claim.Field(11).StringValue, DataFont, Brushes.Black, 87F,
            mImageHeight);

        mImageHeight = mImageHeight + 5;
        oPrinter.DrawString("Submitter Name:", LabelFont, PaintBrush, 8F, mImageHeight);
        // The submitter is value 1 of field 2: subvalue 3 is the name, and when subvalue 2 is "1",
        // subvalue 4 follows after a comma.
        string fullName = Claim.SubValue(2, 1, 3).StringValue;
        if (Claim.SubValue(2, 1, 2).StringValue == "1")
            fullName += ", " + Claim.SubValue(2, 1, 4).StringValue;
        // ShowName may move the cursor down for a long name; the ETIN then prints on the name's
        // last row.
        ShowName(fullName);
        oPrinter.DrawString("ETIN:", LabelFont, PaintBrush, 125F, mImageHeight);
        oPrinter.DrawString(Claim.SubValue(2, 1, 9).StringValue, DataFont,
            Brushes.Black, 140F, mImageHeight);

        mImageHeight = mImageHeight + 5;
        oPrinter.DrawString("Receiver's Name:", LabelFont, PaintBrush, 8F,
            mImageHeight);
        // The receiver uses the same layout from value 3 of field 2.
        fullName = Claim.SubValue(2, 3, 3).StringValue;
        if (Claim.SubValue(2, 3, 2).StringValue == "1")
            fullName = fullName + ", " + Claim.SubValue(2, 3, 4).StringValue;
        ShowName(fullName);
        oPrinter.DrawString("ETIN:", LabelFont, PaintBrush, 125F, mImageHeight);
        oPrinter.DrawString(Claim.SubValue(2, 3, 9).StringValue, DataFont, Brushes.Black,
            140F, mImageHeight);
        // The cursor is not advanced past the last row, so 5 is added to bring it inside the box.
        oPrinter.DrawRectangle(DrawPen, 5F, topHeight, 195F, mImageHeight - topHeight + 5);
        return true;

        // Local function that draws at x 40 on the current cursor; it uses the oPrinter that Paint
        // set before calling _Paint.
        void ShowName(string name)
        {
            // Names over 42 characters are split into 42-character pieces, one row each.
            string[] data = name.Length > 42 ? StringFunc.Split(name, 42) : new string[] { name };
            var lastIndex = data.Length - 1;
            for (int count = 0; count < data.Length; count++)
            {
                oPrinter.DrawString(data[count], DataFont, Brushes.Black, 40F, mImageHeight);
                // The cursor moves on after every piece except a final short one, so the caller's
                // ETIN prints on that row. For example, a 100-character name gives three rows and
                // moves the cursor 10.
                if (count == lastIndex && data[count].Length <= 42)
                    continue;
                mImageHeight += 5;
            }
        }
    }
}
