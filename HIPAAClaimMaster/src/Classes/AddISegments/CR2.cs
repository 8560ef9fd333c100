/*
 * Draws the chiropractic spinal manipulation section of a claim printout, at claim level and then
 * for each service line. PaintClaim draws a fixed grid of labels at offsets +5 to +25 from
 * mImageHeight, and CR2Data fills in the values at the same offsets. The cursor is moved only
 * after both have run. PaintLines draws a variable-height block for each line and uses
 * _startPosition and CheckForNewPage to continue across page breaks in the same way as the other
 * segments. Elements 3 and 4 are shown through the SubluxationCode dictionary, and element 5
 * through the UnitCode dictionary.
 */
using System;
using HIPAAUtilities;
using DynamicArrayNamespace;

using System.Drawing;

namespace HIPAAClaimMaster.Classes.AddISegments
{
	class CR2 : AddISegmentWithLines
	{
		public CR2 (AddIform frm):base(frm)
		{}	
		/// <summary>
		/// Returns true without drawing when the claim field's string is empty, and returns false
		/// when 30 units are not available. Every row is drawn even when its value is empty, so
		/// this block always takes a fixed height.
		/// </summary>
		protected override bool PaintClaim()
		{		
			if (string.IsNullOrEmpty(this.Claim.Field(Fields.SpinalManipulationServiceCode).StringValue))
				return true;

			if (CheckForNewPage(30))
				return false;

			if (mImageHeight>10)
				mImageHeight+=10;

			oPrinter.DrawString("Spinal Manipulation Service - Chiropractic Care:", HeaderFont, Brushes.Black, 8, mImageHeight);
			// The heading does not move the cursor. Every later row in this method is placed at a
			// fixed offset from the heading's position.
			HeaderPrinted = true;		

			oPrinter.DrawString("Current Treatment Series: ", LabelFont, PaintBrush, 8,5 +mImageHeight);
			oPrinter.DrawString("Series Total Count: ", LabelFont, PaintBrush, 60, 5 + mImageHeight);
			oPrinter.DrawString("Treatment Period: ", LabelFont, PaintBrush, 100, 5 + mImageHeight);
			oPrinter.DrawString("Monthly Treatments: ", LabelFont, PaintBrush, 155, 5 + mImageHeight);

			oPrinter.DrawString("Subluxation Level 1: ", LabelFont, PaintBrush, 8, 10 + mImageHeight);
			oPrinter.DrawString("Subluxation Level 2: ", LabelFont, PaintBrush, 100, 10 + mImageHeight);

			oPrinter.DrawString("Patient Condition: ", LabelFont, PaintBrush, 8, 15 + mImageHeight);
			oPrinter.DrawString("Complication Indicator: ", LabelFont, PaintBrush, 110, 15 + mImageHeight);

			oPrinter.DrawString("Comment: ", LabelFont, PaintBrush, 8, 20 + mImageHeight);
			oPrinter.DrawString("Description: ", LabelFont, PaintBrush, 8, 25 + mImageHeight);
			oPrinter.DrawString("X-Ray's available: ", LabelFont, PaintBrush, 150, 15 + mImageHeight);
			
			// Must run before the cursor moves at the end of this method, because CR2Data places
			// values against the same mImageHeight the labels used.
			CR2Data();
		
			// The box covers the rows from +5 to +30. For example, a heading at 50 gives a box
			// from 55 to 80, and the cursor then moves to 80.
			oPrinter.DrawRectangle(DrawPen, 5,  mImageHeight + 5, 195, 25);
			mImageHeight += 30;

			return true;
		}
		/// <summary>
		/// Needs 30 units before the optional line heading, then 25 more units for each line drawn.
		/// </summary>
		protected override bool PaintLines()
		{
			DynamicArray temp = new DynamicArray();
			temp.Field(1).StringValue = Claim.Field(Fields.LineSpinalManipulationServiceCode).StringValue;

			if (string.IsNullOrEmpty(temp.Field(1).StringValue))
				return true;

			if (CheckForNewPage(30))
				return false;

			// The heading and its 10-unit gap appear only when no claim header was drawn and the
			// cursor is below 10. LineHeaderPrinted keeps the heading from being drawn twice.
			if (!HeaderPrinted)
				if (mImageHeight>10)
				{
					mImageHeight+=10;
					if (!LineHeaderPrinted)
					{
						oPrinter.DrawString("Line Level - Spinal Manipulation Service:", HeaderFont, Brushes.Black, 18, mImageHeight);
						mImageHeight+=5;
						LineHeaderPrinted = true;
					}
				}

			for (int LineCount = _startPosition; LineCount <= addIform.LineCount; LineCount++)
			{
				// Taken on every pass, before the empty check, so it always equals the cursor at
				// the start of the line being drawn.
				int tempmagetop = mImageHeight;
				if (!string.IsNullOrEmpty(temp.Value(1, LineCount).StringValue))
				{
					// Returns before drawing anything for this line, leaving _startPosition at
					// this line so a later call draws it in full.
					if (CheckForNewPage(25))
						return false;

					oPrinter.DrawString("Current Treatment Series: ", LabelFont, PaintBrush, 21, mImageHeight);
					oPrinter.DrawString("Series Total Count: ", LabelFont, PaintBrush, 70, mImageHeight);
					oPrinter.DrawString("Treatment Period: ", LabelFont, PaintBrush, 105, mImageHeight);
					oPrinter.DrawString("Monthly Treatments: ", LabelFont, PaintBrush, 155, mImageHeight);

					oPrinter.DrawString(temp.SubValue(1, LineCount, 1).StringValue, DataFont, Brushes.Black, 60, mImageHeight);
					oPrinter.DrawString(temp.SubValue(1, LineCount, 2).StringValue, DataFont, Brushes.Black, 100, mImageHeight);

					// The treatment period shows element 6, then a space, then the UnitCode
					// dictionary text for element 5.
					oPrinter.DrawString(temp.SubValue(1, LineCount, 6).StringValue + " " + DictionariesMethods.RefLookUpInDict(Dictionaries.UnitCode,temp.SubValue(1, LineCount, 5).StringValue), DataFont, Brushes.Black, 132, mImageHeight);
					oPrinter.DrawString(temp.SubValue(1, LineCount, 7).StringValue, DataFont, Brushes.Black, 186, mImageHeight);

					mImageHeight += 5;

					oPrinter.DrawString("Subluxation Level 1: ", LabelFont, PaintBrush, 21, mImageHeight);
					oPrinter.DrawString("Subluxation Level 2: ", LabelFont, PaintBrush, 100, mImageHeight);

					oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,temp.SubValue(1, LineCount, 3).StringValue), DataFont, Brushes.Black, 51, mImageHeight);
					oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,temp.SubValue(1, LineCount, 4).StringValue), DataFont, Brushes.Black, 131, mImageHeight);
			
					mImageHeight += 5;

					oPrinter.DrawString("Patient Condition: ", LabelFont, PaintBrush, 21, mImageHeight);
					oPrinter.DrawString("Complication Indicator: ", LabelFont, PaintBrush, 115, mImageHeight);
					oPrinter.DrawString("X-Ray's available: ", LabelFont, PaintBrush, 157, mImageHeight);

					string Type="";

					// Letters other than the seven listed leave the condition text empty.
					switch (temp.SubValue(1, LineCount, 8).StringValue )
					{
						case "A": Type = "Acute Condition"; break;
						case "C": Type = "Chronic Condition"; break;
						case "D": Type = "Non-acute"; break;
						case "E": Type = "Non-Life Threatening"; break;
						case "F": Type = "Routine"; break;
						case "G": Type = "Symptomatic"; break;
						case "M": Type = "Acute Manifestation of a Chronic Condition"; break;
					}					

					oPrinter.DrawString(Type, DataFont, Brushes.Black, 48, mImageHeight);
					// Element 9 fills the complication column and element 12 fills the X-ray
					// column on the same row.
					oPrinter.DrawString(temp.SubValue(1, LineCount, 9).StringValue, DataFont, Brushes.Black, 150, mImageHeight);
					oPrinter.DrawString(temp.SubValue(1, LineCount, 12).StringValue, DataFont, Brushes.Black, 184, mImageHeight);
	
					mImageHeight += 5;

					// The comment row (element 10) and the description row (element 11) are added
					// only when they have text. This makes the block 15, 20 or 25 units tall.
					if (!string.IsNullOrEmpty(temp.SubValue(1, LineCount, 10).StringValue))
					{
						oPrinter.DrawString("Comment: ", LabelFont, PaintBrush, 21, mImageHeight);
						oPrinter.DrawString(temp.SubValue(1, LineCount, 10).StringValue, DataFont, Brushes.Black, 40, mImageHeight);
						mImageHeight += 5;
					}
					if (!string.IsNullOrEmpty(temp.SubValue(1, LineCount, 11).StringValue))
					{
						oPrinter.DrawString("Description: ", LabelFont, PaintBrush, 21, mImageHeight);
						oPrinter.DrawString(temp.SubValue(1, LineCount, 11).StringValue, DataFont, Brushes.Black, 40, mImageHeight);
						mImageHeight += 5;
					}

					// The label cell and the field box share tempmagetop and the block height, so
					// they always line up.
					oPrinter.DrawRectangle(DrawPen, 5, tempmagetop, 15, mImageHeight - tempmagetop);
					oPrinter.DrawString("Line " + LineCount.ToString(), LabelFont, PaintBrush, 6,  tempmagetop);
					oPrinter.DrawRectangle(DrawPen, 20, tempmagetop, 180, mImageHeight - tempmagetop);
					_startPosition = LineCount + 1;
				}

			}
			return true;
		}				
		/// <summary>
		/// Expects mImageHeight to still hold the heading position set in PaintClaim, because every
		/// value is drawn at the same offset as its label.
		/// </summary>
		private void CR2Data()
		{
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,1).StringValue, DataFont, Brushes.Black, 48, 5+ mImageHeight);
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,2).StringValue, DataFont, Brushes.Black, 90, 5+mImageHeight);

			oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,this.Claim.Value(Fields.SpinalManipulationServiceCode,3).StringValue), DataFont, Brushes.Black, 40,  10+ mImageHeight);
			oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,this.Claim.Value(Fields.SpinalManipulationServiceCode,4).StringValue), DataFont, Brushes.Black, 131, 10 + mImageHeight);

			// Drawn on the +5 row at x=128, under "Treatment Period". It combines element 6 with
			// the UnitCode text for element 5.
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,6).StringValue + " " +DictionariesMethods.RefLookUpInDict(Dictionaries.UnitCode,this.Claim.Value(Fields.SpinalManipulationServiceCode,5).StringValue), DataFont, Brushes.Black, 128, 5+mImageHeight);
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,7).StringValue, DataFont, Brushes.Black ,186, 5 + mImageHeight);

			string Type="";

			// Uses the same letter-to-text mapping as PaintLines. Any unlisted letter prints an
			// empty condition.
			switch (this.Claim.Value(Fields.SpinalManipulationServiceCode,8).StringValue )
			{
				case "A": Type = "Acute Condition"; break;
				case "C": Type = "Chronic Condition"; break;
				case "D": Type = "Non-acute"; break;
				case "E": Type = "Non-Life Threatening"; break;
				case "F": Type = "Routine"; break;
				case "G": Type = "Symptomatic"; break;
				case "M": Type = "Acute Manifestation of a Chronic Condition"; break;
			}        

			oPrinter.DrawString(Type, DataFont, Brushes.Black, 40, 15 +mImageHeight);
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,9).StringValue, DataFont, Brushes.Black, 145, 15 + mImageHeight);

			// Elements 10 and 11 fill the "Comment:" and "Description:" rows at +20 and +25.
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,10).StringValue, DataFont, Brushes.Black, 32, 20+ mImageHeight);
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,11).StringValue, DataFont, Brushes.Black, 32, 25 + mImageHeight);
			// Element 12 goes on the +15 row at x=184, to the right of the "X-Ray's available:"
			// label.
			oPrinter.DrawString(this.Claim.Value(Fields.SpinalManipulationServiceCode,12).StringValue, DataFont, Brushes.Black, 184, 15 + mImageHeight);
		}
	}
}
