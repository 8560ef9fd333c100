/*
 * Draws an ADA dental claim form and fills in its header, adding NPI, additional provider ID and
 * specialty code boxes on top of the shared 2004/2006 layout from ADAforms. PaintForm draws the
 * boxes and labels, and WriteHeader places values at matching coordinates. The strRendering
 * setting picks which provider's NPI and specialty code are printed. ExtractDetail passes straight
 * to the shared detail code.
 */
using System.Drawing;
using HIPAABase;
using DynamicArrayNamespace;

namespace HIPAAClaimMaster.Classes
{
    class ADA2006form : ADAforms
    {

        public ADA2006form(Graphics gr)
            : base(gr)
        {

        }

        public ADA2006form()
            : base()
        { }

        public override void PaintForm()
        {

            ScaleImage("DentScale", 1f);
            // A true value skips all drawing after scaling, so only data is printed.
            if (System.Convert.ToBoolean(reg["DentalNoForm"]))
            { return; }
            PaintADAforms_2004_2006();
            InfoBox(13f, 246f, 44f, 254f, "49. NPI");
            InfoBox(65, 254f, 110.8f, 258f, "52A. Additional");
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 70f, 256f);

            InfoBox(110.8f, 239f, 155.8f, 243.5f, "54. NPI");
            InfoBox(158.8f, 254f, 207f, 258f, "58. Additional");
            oPrinter.DrawString("Provider ID", LabelFont, PaintBrush, 163.5f, 256f);
            InfoBox(155.8f, 243.5f, 207f, 248f, "56A. Provider");
            oPrinter.DrawString("Specialty Code", LabelFont, PaintBrush, 157, 246);
            oPrinter.DrawString("For Illustrion only. Not for Claim Submittal", SubHeaderFont, PaintBrush, 13, 258.5f);
        }

        public override void WriteHeader(DynamicArray ClaimItem)
        {

            WriteHeader_2004_2006(ClaimItem);
            

            // Field 23 goes into box 49 only when the qualifier in field 22 is "XX"; otherwise the
            // box stays blank.
            if (ClaimItem.Field(22).StringValue == "XX")
            {
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 14.5f, 249);
            }
            // Contains does a substring match, so an empty qualifier also counts as listed and is
            // skipped. The first qualifier not in the list has its ID from field 29 printed in box
            // 52A.
            string strQualifier = " EI 1E 0B";

            for (int d = 1; d <= ClaimItem.Field(28).count; d++)
            {
                if (!strQualifier.Contains(ClaimItem.Value(28, d).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.Value(29, d).StringValue, DataFont, Brushes.Black, 82f, 254f);
                    break; 
                }
            }

            string strNpi = "";
            int l = 0;
            // Locate gives l, the position of "82" within value 220,1, which then indexes fields
            // 221, 224, 227 and 228. For other settings l stays 0.
            if (strRendering == "Rendering")
            {
                ClaimItem.Value(220, 1).Locate("82", out l, "AL");
            }

            // A strRendering value that matches no case leaves strNpi empty, so nothing shows in
            // box 54.
            switch (strRendering)
            {

                case "Rendering":
                    if (ClaimItem.TextValue(221, 1, l, 7).StringValue == "XX")
                    {
                        strNpi = ClaimItem.TextValue(221, 1, l, 8).StringValue;
                    }
                    break;
                case "Billing":
                    if (ClaimItem.Field(22).StringValue == "XX")
                    {
                        strNpi = ClaimItem.Field(23).StringValue;
                    }
                    break;
                case "PayTo":
                    if (ClaimItem.Value(39, 1).StringValue == "XX")
                    {
                        strNpi = ClaimItem.Value(40, 1).StringValue;
                    }
                    break;
            }
            oPrinter.DrawString(strNpi, DataFont, Brushes.Black, 125f, 239.7f);

            // The specialty code goes into box 56A, taken from the matched entry for Rendering or
            // from value 17,3 for the others.
            switch (strRendering)
            {
                case "Rendering":
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, l, 3).StringValue, DataFont, Brushes.Black, 180f, 244f);
                    break;
                case "Billing":
                case "PayTo":
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, Brushes.Black, 180f, 244f);
                    break;
            }

            if (strRendering == "Rendering")
            {
                // The first qualifier other than "1E" or "0B" at position l has its ID in field
                // 228 printed in box 58.
                for (int d = 1; d <= ClaimItem.SubValue(227, 1, l).count; d++)
                {
                    if ((string)ClaimItem.TextValue(227, 1, l, d) != "1E" && (string)ClaimItem.TextValue(227, 1, l, d) != "0B")
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(228, 1, l, d).StringValue, DataFont, Brushes.Black, 175f, 254f);
                        break; 
                    }
                }
            }
        }

        public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
        {
            ExtractDetail_2004_2006(ClaimItem, detailNumber);
        }

    }
}
