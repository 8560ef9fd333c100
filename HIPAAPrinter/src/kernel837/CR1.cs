/*
 * Prints the ambulance transport block. PaintClaim draws one boxed block from claim field 139, and
 * PaintLines draws one boxed block per service line from field 335. Both move the shared vertical
 * cursor mImageHeight down 5 units per text row. Each returns false, before drawing the block it
 * was about to draw, when CheckForNewPage reports true. PaintClaim sets HeaderPrinted, which
 * PaintLines reads to decide whether to add its own line-level heading. PaintLines stores the next
 * line to draw in _startPosition, so a later call resumes there.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using HIPAAUtilities;
using DynamicArrayNamespace;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.Fonts;

namespace HIPAAPrinter.kernel837
{
	public class CR1 : AddISegmentWithLines
	{
		public CR1(AddIform frm) : base(frm)
		{
		}

		/// <summary>
		/// Returns true when field 139 has no values or once the block is drawn. Returns false,
		/// with nothing drawn, when CheckForNewPage(20) reports true.
		/// </summary>
		public override bool PaintClaim()
		{
			// Ambulance Transport Information

			if (Claim.Field(139).count == 0)
			{
				// no data to print
				return (true);
			}

			// max lines of info will be 17-18
			if (CheckForNewPage(20)) return (false);

			// A 10-unit gap separates this block from earlier output; when the cursor is at 10 or
			// less, no gap is added.
			if (mImageHeight > 10)
			{
				mImageHeight += 10;
			}

			oPrinter.DrawString("Ambulance Transport Information:", HeaderFont,
				BlackBrush, 8, mImageHeight);
			mImageHeight += 5;
			HeaderPrinted = true;
			int YTopMark;
			// The box starts below the heading row, so the heading sits outside it.
			YTopMark = mImageHeight;

			SixLabors.Fonts.Font nFont;
			// Bold face at 8 * 3.6 = 28.8 units, used only for the data on the two fixed rows; the
			// optional rows further down use DataFont.
			nFont = Arial.CreateFont(8 * 3.6f, SixLabors.Fonts.FontStyle.Bold);

			oPrinter.DrawString("Patient's Weight: ", LabelFont,
				PaintBrush, 8, mImageHeight);
			oPrinter.DrawString("Trip Type: ", LabelFont,
				PaintBrush, 90, mImageHeight);
			oPrinter.DrawString("Transport Distance: ", LabelFont,
				PaintBrush, 140, mImageHeight);

			// Value 2 is printed first, then a space and value 1, at x 36 just after the weight
			// label.
			oPrinter.DrawString(Claim.Value(139, 2).StringValue + " " + Claim.Value(139, 1).StringValue,
				nFont, BlackBrush, 36, mImageHeight);

			// Codes other than I, R, T and X leave s empty, so an unknown or missing trip type
			// prints blank.
			string s = "";
			switch (Claim.Value(139, 3).StringValue)
			{
				case "I":
					s = "Initial";
					break;
				case "R":
					s = "Return";
					break;
				case "T":
					s = "Transfer";
					break;
				case "X":
					s = "Round Trip";
					break;
			}

			oPrinter.DrawString(s, nFont,
				BlackBrush, 106, mImageHeight);

			s = "";
			// The unit word is added only for code DH. For example, value 5 "DH" with value 6 "12"
			// prints "12 Miles"; any other value 5 prints value 6 alone.
			if (Claim.Value(139, 5).StringValue == "DH")
			{
				s = " Miles";
			}

			oPrinter.DrawString(Claim.Value(139, 6).StringValue + s, nFont,
				BlackBrush, 170, mImageHeight);
			mImageHeight += 5;

			oPrinter.DrawString("Transport Reason: ", LabelFont,
				PaintBrush, 8, mImageHeight);

			s = "";
			// Reason codes A to E map to text and any other code prints nothing; case D builds its
			// text in two pieces but prints one string.
			switch (Claim.Value(139, 4).StringValue)
			{
				case "A":
					s = "Patient was transported to nearest facility for care of symptoms, complaints, or both";
					break;
				case "B":
					s = "Patient was transported for the benefit of a preferred physician";
					break;
				case "C":
					s = "Patient was transported for the nearness of family members";
					break;
				case "D":
					s = "Patient was transported for the care of a specialist or for";
					s += " availability of specialized equipment";
					break;
				case "E":
					s = "Patient Transferred to Rehabilitation Facility";
					break;
			}

			oPrinter.DrawString(s, nFont,
				BlackBrush, 37, mImageHeight);
			mImageHeight += 5;

			// The description and stretcher rows are drawn only when present, so the box grows by
			// 0, 5 or 10 units beyond its two fixed rows.
			if (!string.IsNullOrEmpty(Claim.Value(139, 9).StringValue))
			{
				oPrinter.DrawString("Trip Description: ", LabelFont,
					PaintBrush, 8, mImageHeight);
				oPrinter.DrawString(Claim.Value(139, 9).StringValue, DataFont,
					BlackBrush, 38, mImageHeight);
				mImageHeight += 5;
			}

			if (!string.IsNullOrEmpty(Claim.Value(139, 10).StringValue))
			{
				oPrinter.DrawString("Stretcher Purpose: ", LabelFont,
					PaintBrush, 8, mImageHeight);
				oPrinter.DrawString(Claim.Value(139, 10).StringValue, DataFont,
					BlackBrush, 38, mImageHeight);
				mImageHeight += 5;
			}

			// The box height is mImageHeight - YTopMark, which is 10 for the fixed rows plus 5 per
			// optional row; it spans width 195 from x 5 to x 200.
			oPrinter.DrawRectangle(DrawPen, 5, YTopMark, 195, mImageHeight - YTopMark);

			return (true);
		}
		/// <summary>
		/// Returns false only when a page check reports true. _startPosition then still names the
		/// line being tried, so the next call starts with that line.
		/// </summary>
		public override bool PaintLines()
		{
			if (string.IsNullOrEmpty(Claim.Field(335).StringValue))
			{
				// nothing to print
				return (true);
			}

			DynamicArray claimLocal = new DynamicArray();
			// After this copy, line n is read as Value(1, n) and its parts as SubValue(1, n, k);
			// both the source field and the copy are tested for empty.
			claimLocal.Field(1).StringValue = Claim.Field(335).StringValue;

			if (string.IsNullOrEmpty(claimLocal.Field(1).StringValue))
			{
				return (true);
			}

			// cannot print more than 17-18 lines
			if (CheckForNewPage(25)) return (false);

			// if first page this will have been printed in the claim part...
			if (!HeaderPrinted && mImageHeight > 10)
			{
				mImageHeight += 10;
				if (!LineHeaderPrinted)
				{
					oPrinter.DrawString("Line Level - Ambulance Transport Information:", HeaderFont,
						BlackBrush, 18, mImageHeight);
					mImageHeight += 5;
					LineHeaderPrinted = true;
				}
			}

			// The loop includes LineCount itself; lines with an empty value are skipped without
			// moving _startPosition.
			for (int cCount = _startPosition; cCount <= addIform.LineCount; ++cCount)
			{
				if (string.IsNullOrEmpty(claimLocal.Value(1, cCount).StringValue))
				{

				}
				else
				{
					// Checked per line before any drawing; on failure _startPosition still equals
					// cCount, so this line is redrawn from its first row later.
					if (CheckForNewPage(15))
					{
						// now need to return and send segment fail message
						return (false);
					}
					// Top of this line's two boxes, taken after the page check.
					int cTopMark = mImageHeight;

					oPrinter.DrawString("Patient's Weight: ", LabelFont,
						PaintBrush, 21, mImageHeight);
					oPrinter.DrawString("Trip Type: ", LabelFont,
						PaintBrush, 90, mImageHeight);
					oPrinter.DrawString("Transport Distance: ", LabelFont,
						PaintBrush, 140, mImageHeight);

					// Line rows use DataFont throughout, unlike the bold claim-level data, and
					// start at x 21 to clear the 15-wide line-number box.
					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 2).StringValue + " " + claimLocal.SubValue(1, cCount, 1).StringValue,
						DataFont, BlackBrush, 48, mImageHeight);
					
					string s = "";
					switch (claimLocal.SubValue(1, cCount, 3).StringValue)
					{
						case "I":
							s = "Initial";
							break;
						case "R":
							s = "Return";
							break;
						case "T":
							s = "Transfer";
							break;
						case "X":
							s = "Round Trip";
							break;
					}

					oPrinter.DrawString(s, DataFont,
						BlackBrush, 106, mImageHeight);

					s = "";
					if (claimLocal.SubValue(1, cCount, 5).StringValue == "DH")
					{
						s = " Miles";
					}

					oPrinter.DrawString(claimLocal.SubValue(1, cCount, 6).StringValue + s, DataFont,
						BlackBrush, 170, mImageHeight);
					mImageHeight += 5;

					oPrinter.DrawString("Transport Reason: ", LabelFont,
						PaintBrush, 21, mImageHeight);

					s = "";
					switch (claimLocal.SubValue(1, cCount, 4).StringValue)
					{
						case "A":
							s = "Patient was transported to nearest facility for care of symptoms, complaints, or both";
							break;
						case "B":
							s = "Patient was transported for the benefit of a preferred physician";
							break;
						case "C":
							s = "Patient was transported for the nearness of family members";
							break;
						case "D":
							s = "Patient was transported for the care of a specialist or for";
							s += " availability of specialized equipment";
							break;
						case "E":
							s = "Patient Transferred to Rehabilitation Facility";
							break;
					}

					oPrinter.DrawString(s, DataFont,
						BlackBrush, 51, mImageHeight);
					mImageHeight += 5;

					if (!string.IsNullOrEmpty(claimLocal.SubValue(1, cCount, 9).StringValue))
					{
						oPrinter.DrawString("Trip Description: ", LabelFont,
							PaintBrush, 21, mImageHeight);
						oPrinter.DrawString(claimLocal.SubValue(1, cCount, 9).StringValue, DataFont,
							BlackBrush, 51, mImageHeight);
						mImageHeight += 5;
					}

					if (!string.IsNullOrEmpty(claimLocal.SubValue(1, cCount, 10).StringValue))
					{
						oPrinter.DrawString("Stretcher Purpose: ", LabelFont,
							PaintBrush, 21, mImageHeight);
						oPrinter.DrawString(claimLocal.SubValue(1, cCount, 10).StringValue, DataFont,
							BlackBrush, 51, mImageHeight);
						mImageHeight += 5;
					}

					// Both boxes span the same height: a 15-wide one at x 5 holding "Line n" and a
					// 180-wide one at x 20 around the data, reaching x 200 like the claim box.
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
	}
}
