/*
 * Draws the 2004 dental claim form and fills its provider ID and specialty boxes from a claim
 * record, on top of the shared 2004–2006 drawing routines. PaintForm draws the blank form's boxes
 * and labels and then scales the image. WriteHeader writes the shared header fields and then the
 * ID and specialty of whichever provider strRendering selects. ExtractDetail hands each detail
 * line to the shared routine unchanged.
 */
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Template for the standard 2005-2006 Dental form, 
    /// with type specific changes for 2004 Dental form
    /// </summary>
    public class ADA2004form : ADAforms
    {

        public bool DentalNoForm { get; }

        public ADA2004form(PrintColor printColor) :base(printColor) {
            this.DentalNoForm = DentalNoForm; 
        }

        public ADA2004form(Image<Rgba32> gr, PrintColor printColor) : base(gr, printColor)
        {
        }

        public override void PaintForm(bool DentalNoForm, float scale)
        {
            // When DentalNoForm is true nothing is drawn and ScaleImage is skipped as well.
            if (DentalNoForm) return;
            PaintADAforms_2004_2006();
            InfoBox(13, 246, 44, 254, "49. Provider ID");

            InfoBox(158.8F, 254, 207, 258, "58. Treating Provider");
            oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 163.5F, 256);

            InfoBox(110.8F, 239, 155.8F, 243.5F, "54. Provider ID");

            oPrinter.DrawString(Convert.ToChar(169) + " 2002,2004 American Dental Association", SubHeaderFont, PaintBrush, 13, 258.5F);

            // Scales the image
            ScaleImage(scale);
        }

        public override void WriteHeader(DynamicArrayNamespace.DynamicArray ClaimItem)
        {
            WriteHeader_2004_2006(ClaimItem);

            string strSearch = "";

            // When field 22 is "XX", field 23 goes into box 49; otherwise the first qualifier in
            // field 28 that is in the list supplies its matching value from field 29.
            if (ClaimItem.Field(22).StringValue == "XX")
            {
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 249);
            }
            else
            {
                for (int X = 1; X <= ClaimItem.Field(28).count; X++)
                {
                    strSearch = " 1A 1B 1C 1D 1H G2 G5";
                    // The list begins with a space, so a real code is found at index 1 or later,
                    // while an empty qualifier gives index 0 and is skipped.
                    if (strSearch.IndexOf(ClaimItem.Value(28, X).StringValue) > 0)
                    {
                        oPrinter.DrawString(ClaimItem.Value(29, X).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 249);
                        break;
                    }
                }
            }

            int X2 = 0;
            if (strRendering == "Rendering")
            {
                // X2 is the position of "82" in field 220, value 1, and indexes fields 221 and 224
                // below; it stays 0 for Billing or PayTo.
                ClaimItem.Value(220, 1).Locate("82", out X2, "AL");
            }

            strSearch = "";
            switch (strRendering)
            {
                case "Rendering":
                    strSearch = ClaimItem.TextValue(221, 1, X2, 8).StringValue;
                    break;
                case "Billing":
                    strSearch = ClaimItem.Field(23).StringValue;
                    break;
                case "PayTo":
                    strSearch = ClaimItem.Field(40).StringValue;
                    break;
            }
            // If strRendering matches no case, an empty string is drawn in box 54.
            oPrinter.DrawString(strSearch, DataFont, PrintForms.BlackBrush, 125, 239.7F);

            switch (strRendering)
            {
                case "Rendering":
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, X2, 3).StringValue, DataFont, PrintForms.BlackBrush, 180, 254);
                    break;
                case "Billing":
                case "PayTo":
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, PrintForms.BlackBrush, 180, 254);                    
                    break;
            }

        }

        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            ExtractDetail_2004_2006(ClaimItem, detailNumber);
        }
    }
}
