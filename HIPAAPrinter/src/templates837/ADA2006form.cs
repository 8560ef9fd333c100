/*
 * Draws the 2006 dental claim form by reusing the shared 2004–2006 layout, header and detail
 * routines from the base class, then adding the boxes and values that differ in the 2006 edition.
 * PaintForm draws the blank form and then scales it. WriteHeader prints the billing NPI and an
 * additional billing ID, then fills the treating-dentist NPI, specialty code and secondary ID.
 * ExtractDetail hands each service line to the shared routine. WriteHeader reads the inherited
 * strRendering but does not assign it, so the value it holds once the shared header call returns
 * decides which claim fields supply the treating-dentist boxes.
 */
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Linq;

namespace HIPAAPrinter.templates837
{
    /// <summary>
    /// Template for the standard Dental 2005-2006 from, 
    /// with type specific changes for 2006 Dental form
    /// </summary>
    public class ADA2006form : ADAforms
    {
        public bool DentalNoForm { get; }

        public ADA2006form(PrintColor printColor) :base(printColor) { }

        public ADA2006form(Image<Rgba32> gr, PrintColor printColor) : base(gr, printColor){}

        public override void PaintForm(bool DentalNoForm, float scale)
        {
            // Returning before any drawing leaves the page free of form lines, so only data is
            // printed, and scaling is skipped too.
            if (DentalNoForm) return;
            PaintADAforms_2004_2006();
            // These NPI, additional-ID and specialty-code boxes are drawn over the shared
            // 2004–2006 layout, so they must come after PaintADAforms_2004_2006.
            InfoBox(13, 246, 44, 254, "49. NPI");

            InfoBox(65, 254, 110.8F, 258, "52A. Additional");
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 70, 256);

            InfoBox(110.8F, 239, 155.8F, 243.5F, "54. NPI");

            InfoBox(158.8F, 254, 207, 258, "58. Additional");
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 163.5F, 256);
            InfoBox(155.8F, 243.5F, 207, 248, "56A. Provider");
            oPrinter.DrawString("Specialty Code", LabelFont, PaintBrush, 157, 246);

            oPrinter.DrawString(Convert.ToChar(169) + " 2006 American Dental Association", SubHeaderFont, PaintBrush, 13, 258.5F);

            // Scales the image
            ScaleImage(scale);
        }

        public override void WriteHeader(DynamicArrayNamespace.DynamicArray ClaimItem)
        {
            WriteHeader_2004_2006(ClaimItem);
            // An "XX" qualifier in field 22 marks field 23 as the billing NPI, which goes into box
            // 49.
            if (ClaimItem.Field(22).StringValue == "XX")
            {
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, PrintForms.BlackBrush, 14.5F, 249);
            }

            int idIndex;
            // Picks the first billing ID whose qualifier is not found in " EI 1E 0B" and prints it
            // in box 52A. Because the test is substring containment, an empty qualifier also
            // counts as found and is skipped. Example: with qualifiers EI and G2, the ID at index
            // 2 is printed.
            string strSearch = " EI 1E 0B";
            for (idIndex = 1; idIndex <= ClaimItem.Field(28).count; idIndex++)
            {
                if (!strSearch.Contains(ClaimItem.Value(28,idIndex).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.Value(29,idIndex).StringValue, DataFont, PrintForms.BlackBrush, 82, 254);
                    break;
                }
            }

            strSearch = "";
            int renderingIndex = 0;
            // Locate stores the position of the "82" entry of value 220,1 in renderingIndex, and
            // that index selects the sub-values of fields 221, 224, 227 and 228 below. In Billing
            // and PayTo modes it stays 0.
            if (strRendering == "Rendering")
            {
                ClaimItem.Value(220, 1).Locate("82", out renderingIndex, "AL");
            }

            // Box 54 gets the NPI of the provider that strRendering picks, but only when that
            // provider's ID qualifier is "XX". Otherwise an empty string is drawn.
            switch (strRendering)
            {
                case "Rendering":
                    if ((string)ClaimItem.TextValue(221, 1, renderingIndex, 7) == "XX")
                        strSearch = ClaimItem.TextValue(221,1,renderingIndex, 8).StringValue;
                    break;
                case "Billing":
                    if ((string)ClaimItem.Field(22) == "XX")
                        strSearch = ClaimItem.Field(23).StringValue;
                    break;
                case "PayTo":
                    if ((string)ClaimItem.Value(39,1) == "XX")
                        strSearch = ClaimItem.Value(40, 1).StringValue;
                    break;
            }

            oPrinter.DrawString(strSearch, DataFont, PrintForms.BlackBrush, 125, 239.7F);

            switch (strRendering)
            {
                case "Rendering":
                    // Box 56A takes sub-value 3 of field 224 for the rendering entry, or value
                    // 17,3 for Billing and PayTo. Any other strRendering value draws nothing.
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, renderingIndex, 3).StringValue, DataFont, PrintForms.BlackBrush, 180, 244);
                    break;
                case "Billing":
                case "PayTo":
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, PrintForms.BlackBrush, 180, 244);
                    break;
            }

            if (strRendering == "Rendering")
            {
                // Prints, in box 58, the first rendering secondary ID whose qualifier is neither
                // 1E nor 0B, and stops at that first match.
                for (idIndex = 1; idIndex <= ClaimItem.SubValue(227, 1, renderingIndex).count; idIndex++)
                {
                    if ((string)ClaimItem.TextValue(227,1,renderingIndex,idIndex) != "1E" && (string)ClaimItem.TextValue(227, 1, renderingIndex, idIndex) != "0B")
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, renderingIndex, idIndex).StringValue, DataFont, PrintForms.BlackBrush, 175, 254);
                        break;
                    }
                }
            }
        }

        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            // Every service line is produced by the shared 2004–2006 detail routine, without any
            // 2006-specific additions.
            ExtractDetail_2004_2006(ClaimItem, detailNumber);
        }
    }
}
