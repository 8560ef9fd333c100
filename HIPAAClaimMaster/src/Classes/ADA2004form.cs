/*
 * Draws the ADA 2004 dental claim form by reusing the shared 2004/2006 layout, header and detail
 * code from ADAforms and adding this version's own boxes. WriteHeader chooses provider identifiers
 * according to the inherited strRendering setting.
 */
using DynamicArrayNamespace;
namespace HIPAAClaimMaster.Classes
{
	internal class ADA2004form : ADAforms
	{
		public ADA2004form(System.Drawing.Graphics gr)
			: base(gr)
		{
		}
		public ADA2004form()
		{
		}
		public override void PaintForm()
		{
			// Scale the image to the dentist's scale value if it exists in the registry setting.
			ScaleImage("DentScale", 1);
			// Scaling runs before this check, so it still applies when the blank form is skipped.
			if (System.Convert.ToBoolean(reg["DentalNoForm"]))
			{
				// Send the output as data only - not as an image....
				return;
			}
			// Paint the boxes and lines of the ADA2004 form.
			PaintADAforms_2004_2006();
			InfoBox(13, 246f, 44, 254f, "49. Provider ID");
			InfoBox(158.8f, 254f, 207f, 258f, "58. Treating Provider");
			oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 163.5f, 256f);
			InfoBox(110.8f, 239f, 155.8f, 243.5f, "54. Provider ID");
			oPrinter.DrawString("Only for Illustration. Not for Claim Submittal", SubHeaderFont, PaintBrush, 13, 258.5f);
		}
		public override void WriteHeader(DynamicArray ClaimItem)
		{
			WriteHeader_2004_2006(ClaimItem);
			string strQualifier = "";
			int iCount = 0;
			int i;
			if (ClaimItem.Field(22).StringValue == ("XX"))
			{
				oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, System.Drawing.Brushes.Black, 14.5f, 249);
			}
			else
			{
				for (i = 1; i <= ClaimItem.Field(28).count; i++)
				{
					strQualifier = " 1A 1B 1C 1D 1H G2 G5";
					// The leading space puts every listed code at index 1 or later, so "> 0"
					// accepts them, while an empty qualifier, found by IndexOf at 0, is rejected;
					// the first match prints its paired field 29 value.
					if (strQualifier.IndexOf(ClaimItem.Value(28, i).StringValue) > 0)
					{
						oPrinter.DrawString(ClaimItem.Value(29, i).StringValue, DataFont, System.Drawing.Brushes.Black, 14.5f, 249);
						break;
					}
				}
			}
			iCount = 0;
			if (strRendering == "Rendering")
			{
				// Only the rendering case looks up "82"; the position left in iCount selects the
				// entry read from fields 221 and 224, and the other cases keep it 0.
				ClaimItem.Value(220, 1).Locate("82", out iCount, "AL");
			}
			string strText = "";
			switch (strRendering)
			{
				case "Rendering":
					strText = ClaimItem.TextValue(221, 1, iCount, 8).StringValue;
					break;
				case "Billing":
					strText = ClaimItem.Field(23).StringValue;
					break;
				case "PayTo":
					strText = ClaimItem.Field(40).StringValue;
					break;
			}
			// An unrecognised strRendering prints an empty string here and nothing in box 58.
			oPrinter.DrawString(strText, DataFont, System.Drawing.Brushes.Black, 125, 239.7f);
			switch (strRendering)
			{
				case "Rendering":
					oPrinter.DrawString(ClaimItem.TextValue(224, 1, iCount, 3).StringValue, DataFont, System.Drawing.Brushes.Black, 180, 254);
					break;
				case "Billing":
				case "PayTo":
					oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont, System.Drawing.Brushes.Black, 180, 254);
					break;
			}
		}
		public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
		{
			ExtractDetail_2004_2006(ClaimItem, detailNumber);
		}
	}
}
