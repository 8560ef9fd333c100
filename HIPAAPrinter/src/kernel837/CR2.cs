/*
 * Prints the spinal manipulation block. PaintClaim lays out a fixed five-row grid of labels for
 * claim field 140 and calls CR2Data to fill in the values. PaintLines draws one boxed block per
 * service line from field 336. Claim-level rows sit at fixed offsets of 5 to 25 below
 * mImageHeight, and the cursor moves by 30 only at the end, so labels and values must be drawn
 * before that step. Subluxation and unit codes go through DictionariesMethods.RefLookUpInDict,
 * while condition codes are mapped inline.
 */
using System.Drawing.Printing;
using HIPAAUtilities;
using DynamicArrayNamespace;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.Fonts;

namespace HIPAAPrinter.kernel837
{
	public class CR2 : AddISegmentWithLines
	{
		public CR2(AddIform frm) : base(frm)
		{
		}

		/// <summary>
		/// Returns true with nothing drawn when field 140 is empty. Returns false, also with
		/// nothing drawn, when CheckForNewPage(30) reports true.
		/// </summary>
		public override bool PaintClaim()
		{
			// Spinal Manipulation Service

			if (string.IsNullOrEmpty(Claim.Field(140).StringValue))
			{
				// no data to print
				return (true);
			}

			// 30 lines needed for this data
			if (CheckForNewPage(30)) return (false);

			// Adds the 10-unit gap only when the cursor is already past 10.
			if (mImageHeight > 10)
			{
				mImageHeight += 10;
			}

			oPrinter.DrawString("Spinal Manipulation Service - Chiropractic Care:", HeaderFont,
				BlackBrush, 8, mImageHeight);
			// The heading row is not stepped past; the label rows below begin at offset 5 from the
			// same cursor.
			HeaderPrinted = true;

			// Row offsets: +5 holds series, count, period and monthly count; +10 the two
			// subluxation levels; +15 condition, complication and X-ray; +20 comment; +25
			// description.
			oPrinter.DrawString("Current Treatment Series: ", LabelFont, PaintBrush,
				8, 5 + mImageHeight);
			oPrinter.DrawString("Series Total Count: ", LabelFont, PaintBrush,
				60, 5 + mImageHeight);
			oPrinter.DrawString("Treatment Period: ", LabelFont,
				PaintBrush, 100, 5 + mImageHeight);
			oPrinter.DrawString("Monthly Treatments: ", LabelFont,
				PaintBrush, 155, 5 + mImageHeight);

			oPrinter.DrawString("Subluxation Level 1: ", LabelFont,
				PaintBrush, 8, 10 + mImageHeight);
			oPrinter.DrawString("Subluxation Level 2: ", LabelFont,
				PaintBrush, 100, 10 + mImageHeight);

			oPrinter.DrawString("Patient Condition: ", LabelFont,
				PaintBrush, 8, 15 + mImageHeight);
			oPrinter.DrawString("Complication Indicator: ", LabelFont,
				PaintBrush, 110, 15 + mImageHeight);

			oPrinter.DrawString("Comment: ", LabelFont,
				PaintBrush, 8, 20 + mImageHeight);

			oPrinter.DrawString("Description: ", LabelFont,
				PaintBrush, 8, 25 + mImageHeight);

			oPrinter.DrawString("X-Ray's available: ", LabelFont,
				PaintBrush, 150, 15 + mImageHeight);

			// Must run before mImageHeight advances, because CR2Data draws its values at the same
			// +5 to +25 offsets from the current cursor.
			CR2Data();

			// Fixed 25-high box from offset 5, covering the five rows whatever they hold. For
			// example, with the cursor at 40 the heading sits at 40, the box spans 45 to 70 and
			// the cursor ends at 70.
			oPrinter.DrawRectangle(DrawPen, 5, mImageHeight + 5, 195, 25);
			mImageHeight += 30;

			return (true);
		}
		/// <summary>
		/// Unlike CR1, the claim field is not tested before copying; an empty field 336 still
		/// returns true through the test on the copy.
		/// </summary>
		public override bool PaintLines()
		{
			DynamicArray claimLocal = new DynamicArray();
			claimLocal.Field(1).StringValue = Claim.Field(336).StringValue;

			if (string.IsNullOrEmpty(claimLocal.Field(1).StringValue))
			{
				return (true);
			}

			// 30 lines needed for this data
			if (CheckForNewPage(30)) return (false);

			// if first page this will have been printed in the claim part...
			if (!HeaderPrinted && mImageHeight > 10)
			{
				mImageHeight += 10;
				if (!LineHeaderPrinted)
				{
					oPrinter.DrawString("Line Level - Spinal Manipulation Service:", HeaderFont,
						BlackBrush, 18, mImageHeight);
					mImageHeight += 5;
					LineHeaderPrinted = true;
				}
			}

			for (int cCount = _startPosition; cCount <= addIform.LineCount; ++cCount)
			{
				// cTopMark is taken on every pass, even for skipped lines; only lines with a value
				// draw anything and advance _startPosition.
				int cTopMark = mImageHeight;

				if (string.IsNullOrEmpty(claimLocal.Value(1, cCount).StringValue))
				{

				}
				else
				{
					// A 25-unit check per line. On failure _startPosition still equals cCount, so
					// the next call redraws this line from the start.
					if (CheckForNewPage(25))
					{
						// now need to return and send segment fail message
						return (false);
					}

					oPrinter.DrawString("Current Treatment Series: ", LabelFont, PaintBrush,
						21, mImageHeight);
					oPrinter.DrawString("Series Total Count: ", LabelFont, PaintBrush,
						70, mImageHeight);
					oPrinter.DrawString("Treatment Period: ", LabelFont,
						PaintBrush, 105, mImageHeight);
					oPrinter.DrawString("Monthly Treatments: ", LabelFont,
						PaintBrush, 155, mImageHeight);

					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 1).StringValue, DataFont,
						BlackBrush, 60, mImageHeight);
					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 2).StringValue, DataFont,
						BlackBrush, 100, mImageHeight);
					// The treatment period is value 6, a space, then the dictionary text for unit
					// code value 5, printed between the period label at 105 and the monthly label
					// at 155.
					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 6).StringValue + " " +
						DictionariesMethods.RefLookUpInDict(Dictionaries.UnitCode,
						claimLocal.SubValue(1, cCount, 5).StringValue),
						DataFont, BlackBrush, 132, mImageHeight);
					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 7).StringValue, DataFont,
						BlackBrush, 186, mImageHeight);
					mImageHeight += 5;

					oPrinter.DrawString("Subluxation Level 1: ", LabelFont,
						PaintBrush, 21, mImageHeight);
					oPrinter.DrawString("Subluxation Level 2: ", LabelFont,
						PaintBrush, 100, mImageHeight);

					// Subluxation codes in values 3 and 4 print as the text RefLookUpInDict
					// returns for them, at x 51 and x 131.
					oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,
						claimLocal.SubValue(1, cCount, 3).StringValue),
						DataFont, BlackBrush, 51, mImageHeight);
					oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,
						claimLocal.SubValue(1, cCount, 4).StringValue),
						DataFont, BlackBrush, 131, mImageHeight);
					mImageHeight += 5;

					oPrinter.DrawString("Patient Condition: ", LabelFont,
						PaintBrush, 21, mImageHeight);
					oPrinter.DrawString("Complication Indicator: ", LabelFont, PaintBrush,
						115, mImageHeight);
					oPrinter.DrawString("X-Ray's available: ", LabelFont,
						PaintBrush, 157, mImageHeight);

					string s = "";
					// Condition codes A, C, D, E, F, G and M map to text; any other code leaves s
					// empty and prints blank.
					switch (claimLocal.SubValue(1, cCount, 8).StringValue)
					{
						case "A":
							s = "Acute Condition";
							break;
						case "C":
							s = "Chronic Condition";
							break;
						case "D":
							s = "Non-acute";
							break;
						case "E":
							s = "Non-Life Threatening";
							break;
						case "F":
							s = "Routine";
							break;
						case "G":
							s = "Symptomatic";
							break;
						case "M":
							s = "Acute Manifestation of a Chronic Condition";
							break;						
					}

					oPrinter.DrawString(s, DataFont,
						BlackBrush, 48, mImageHeight);
					// Value 9 prints at x 150, after the complication label at 115; value 12
					// prints at x 184, after the X-ray label at 157.
					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 9).StringValue, DataFont,
						BlackBrush, 150, mImageHeight);
					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 12).StringValue, DataFont,
						BlackBrush, 184, mImageHeight);
					mImageHeight += 5;

					// The comment and description rows appear only when present, so a line box is
					// 15 to 25 units high.
					if (!string.IsNullOrEmpty(claimLocal.SubValue(1, cCount, 10).StringValue))
					{
						oPrinter.DrawString("Comment: ", LabelFont,
							PaintBrush, 21, mImageHeight);
						oPrinter.DrawString(claimLocal.SubValue(1, cCount, 10).StringValue, DataFont,
							BlackBrush, 40, mImageHeight);
						mImageHeight += 5;
					}

					if (!string.IsNullOrEmpty(claimLocal.SubValue(1, cCount, 11).StringValue))
					{
						oPrinter.DrawString("Description: ", LabelFont,
							PaintBrush, 21, mImageHeight);
						oPrinter.DrawString(claimLocal.SubValue(1, cCount, 11).StringValue, DataFont,
							BlackBrush, 40, mImageHeight);
						mImageHeight += 5;
					}

					// Same two-box layout as CR1's line blocks: a 15-wide line-number box at x 5
					// and a 180-wide data box at x 20.
					oPrinter.DrawRectangle(DrawPen, 5, cTopMark, 15, mImageHeight - cTopMark);
					oPrinter.DrawString("Line " + cCount.ToString(), LabelFont,
						PaintBrush, 6, cTopMark);
					oPrinter.DrawRectangle(DrawPen, 20, cTopMark, 180, mImageHeight - cTopMark);
					// all printed on one space so we need to move on...
					_startPosition = cCount + 1;
				}
			}

			return (true);
		}

		/// <summary>
		/// Draws claim-level values only, at offsets from mImageHeight while it still points at the
		/// heading row. Calling it after PaintClaim's final step of 30 would place every value 30
		/// units too low.
		/// </summary>
		public void CR2Data()
		{
			oPrinter.DrawString(Claim.Value(140, 1).StringValue, DataFont,
				BlackBrush, 48, 5 + mImageHeight);
			oPrinter.DrawString(Claim.Value(140, 2).StringValue, DataFont,
				BlackBrush, 90, 5 + mImageHeight);
			
			// Subluxation levels from values 3 and 4 print as dictionary text on the +10 row.
			oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,
				Claim.Value(140, 3).StringValue), DataFont, BlackBrush, 40, 10 + mImageHeight);
			oPrinter.DrawString(DictionariesMethods.RefLookUpInDict(Dictionaries.SubluxationCode,
				Claim.Value(140, 4).StringValue), DataFont, BlackBrush, 131, 10 + mImageHeight);

			// Treatment period is value 6, a space and the unit text for value 5, printed at x 128
			// on the first row.
			oPrinter.DrawString(Claim.Value(140, 6).StringValue + " " +
				DictionariesMethods.RefLookUpInDict(Dictionaries.UnitCode,
				Claim.Value(140, 5).StringValue), DataFont, BlackBrush, 128, 5 + mImageHeight);
			oPrinter.DrawString(Claim.Value(140, 7).StringValue, DataFont,
				BlackBrush, 186, 5 + mImageHeight);


			string s="";
			// Same condition-code table as PaintLines; unmatched codes leave s empty.
			switch (Claim.Value(140, 8).StringValue)
			{
				case "A":
					s = "Acute Condition";
					break;
				case "C":
					s = "Chronic Condition";
					break;
				case "D":
					s = "Non-acute";
					break;
				case "E":
					s = "Non-Life Threatening";
					break;
				case "F":
					s = "Routine";
					break;
				case "G":
					s = "Symptomatic";
					break;
				case "M":
					s = "Acute Manifestation of a Chronic Condition";
					break;
			}
			oPrinter.DrawString(s, DataFont,
				BlackBrush, 40, 15 + mImageHeight);
			oPrinter.DrawString(Claim.Value(140, 9).StringValue, DataFont,
				BlackBrush, 145, 15 + mImageHeight);
			// Comment and description always print at offsets 20 and 25, even when empty, unlike
			// the optional rows in PaintLines.
			oPrinter.DrawString(Claim.Value(140, 10).StringValue, DataFont,
				BlackBrush, 32, 20 + mImageHeight);
			oPrinter.DrawString(Claim.Value(140, 11).StringValue, DataFont,
				BlackBrush, 32, 25 + mImageHeight);
			oPrinter.DrawString(Claim.Value(140, 12).StringValue, DataFont,
				BlackBrush, 184, 15 + mImageHeight);
		}
	}
}
