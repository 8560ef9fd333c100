/*
 * Draws a UB-style institutional claim form and fills it from a claim record held in a
 * DynamicArray. PaintForm draws the blank grid, boxes and numbered labels through the base class's
 * oPrinter, unless the registry setting InstitutionalNoForm is true. WriteHeader prints the
 * claim-level data into those boxes. ExtractDetail prints one service line into the 23-row detail
 * grid. All three share the fonts set up in Initialize, the base class's DrawPen and PaintBrush,
 * and page state such as PageNumber and MaxPage. Their coordinates must stay in step, so moving a
 * box in PaintForm means moving the matching text in WriteHeader or ExtractDetail.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using HIPAABase;
using HIPAAUtilities;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes;

namespace HIPAAClaimMaster.Classes
{
	/// <summary>
	/// Institutional claim form built on HIPPAForms. It overrides the form-painting, header and
	/// detail-line hooks, and sets 23 detail lines per page.
	/// </summary>
	class UB92form: HIPPAForms
	{
		/// <summary>
		/// Extra label fonts used only by PaintForm and WriteHeader: 6pt regular, 6pt bold for row
		/// letters, 11pt bold italic for the reversed "Due From Patient" bar, and 6.5pt for small
		/// captions. LabelFont and HeaderFont come from the base class.
		/// </summary>
		private Font LabelFont2, LabelFont3, LabelFont4, LabelFont5;
		/// <summary>
		/// Shared setup for both constructors. nLinesPerPage is 23 because PaintForm draws exactly
		/// 23 numbered detail rows and ExtractDetail wraps line numbers modulo 23.
		/// </summary>
		private void Initialize()
		{
			this.LabelFont = new Font("Arial", 7, FontStyle.Regular);
			this.LabelFont2 = new Font("Arial", 6, FontStyle.Regular);
			this.LabelFont3 = new Font("Arial", 6, FontStyle.Bold);
			this.LabelFont4 = new Font("Arial", 11, FontStyle.Bold | FontStyle.Italic);
			this.LabelFont5 = new Font("Arial", 6.5f, FontStyle.Regular);
			this.HeaderFont = new Font("Arial", 14, FontStyle.Bold);
			nLinesPerPage = 23;
		}

		/// <summary>
		/// Constructor that passes the target Graphics to the base class, then sets up fonts and
		/// page size.
		/// </summary>
		public UB92form(Graphics gr) : base(gr)
		{
			this.Initialize();
		}
		/// <summary>
		/// Constructor without a Graphics; the base class supplies the drawing surface later.
		/// </summary>
		public UB92form() : base()
		{
			this.Initialize();
		}

		/// <summary>
		/// Draws the empty form: outlines, captions and row letters. Claim data is added afterwards
		/// by WriteHeader and ExtractDetail at matching coordinates.
		/// </summary>
		public override void PaintForm()
		{
			// Scaling is applied before the InstitutionalNoForm check, so the data drawn later
			// uses the same scale even when the form lines are suppressed for pre-printed stock.
			ScaleImage("UB04Scale", 1f);

			// When InstitutionalNoForm is true, nothing of the form itself is drawn and only the
			// claim data appears.
			if (Convert.ToBoolean(reg["InstitutionalNoForm"]))
			{
				return;
			}
			
			oPrinter.DrawString("1", LabelFont, PaintBrush, 8f, 6f);
			oPrinter.DrawRectangle(DrawPen,7,5.5f,62.5f,16.5f);
			oPrinter.DrawRectangle(DrawPen,69.5f,5.5f,73.5f,8.5f);
			oPrinter.DrawString("2", LabelFont, PaintBrush, 70f, 6f);
			oPrinter.DrawString("Sender's EDI No:", LabelFont, PaintBrush, 73f, 6f);
			oPrinter.DrawRectangle(DrawPen, 143f, 5.5f, 51f, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 143f, 10f, 51f, 4f);
			oPrinter.DrawString("3 Patient Control No.", LabelFont, PaintBrush, 144.5f, 6f); // Patient ID
			// Box 4's caption sits on a filled block and is written in white so it stays readable
			// on the dark background.
			oPrinter.FillRectangle(PaintBrush,194f,5.5f,10f,4.5f);
			oPrinter.DrawRectangle(DrawPen,194f,10f,10f,4f);
			oPrinter.DrawString("4 Type",this.LabelFont,Brushes.White,195.5f,5.3f);
			oPrinter.DrawString("of Bill",this.LabelFont,Brushes.White,197f,7.5f);
			oPrinter.DrawRectangle(DrawPen, 69.5f, 14f, 27f, 4f);
			oPrinter.DrawRectangle(DrawPen, 69.5f, 18f, 27f, 4f);
			oPrinter.DrawString("5 Fed Tax No.", LabelFont, PaintBrush, 70.5f, 14f);
			oPrinter.DrawRectangle(DrawPen, 96.5f, 14f, 32.8f, 4f);
			oPrinter.DrawRectangle(DrawPen, 96.5f, 18f, 16.5f, 4f);
			oPrinter.DrawRectangle(DrawPen, 113f, 18f, 16.3f, 4f);
			oPrinter.DrawString("6 Statement covers Period", LabelFont, PaintBrush, 96.5f, 13.8f);
			oPrinter.DrawString("From", this.LabelFont2, PaintBrush, 102, 15.8f);
			oPrinter.DrawString("Thru", this.LabelFont2, PaintBrush, 118f, 15.8f);

			oPrinter.DrawRectangle(DrawPen, 129.3f, 14f, 8.7f, 4f);
			oPrinter.DrawRectangle(DrawPen, 129.3f, 14f, 8.7f, 4f);
			oPrinter.DrawString("7 COV", LabelFont, PaintBrush, 129.3f, 14f);
			oPrinter.DrawRectangle(DrawPen, 138f, 14, 12f, 4f);
			oPrinter.DrawRectangle(DrawPen, 138f, 18, 12f, 4f);
			oPrinter.DrawString("8 N-CD.", LabelFont, PaintBrush, 138f, 14f);
			oPrinter.DrawRectangle(DrawPen, 150f, 14, 9f, 4f);
			oPrinter.DrawRectangle(DrawPen, 150f, 18, 9f, 4f);
			oPrinter.DrawString("9 C-I.D.", LabelFont, PaintBrush, 150f, 14f);
			oPrinter.DrawRectangle(DrawPen, 159f, 14, 10.5f, 4f);
			oPrinter.DrawString("10 L-RD.", LabelFont, PaintBrush, 159f, 14f);
			oPrinter.DrawRectangle(DrawPen, 169.5f, 14f, 34.5f, 8f);
			oPrinter.DrawString("11", LabelFont, PaintBrush, 170f, 14f);

			oPrinter.DrawRectangle(DrawPen, 7, 22, 75f, 7f);
			oPrinter.DrawString("12 Patient Name", LabelFont, PaintBrush, 9f, 22f);
			oPrinter.DrawRectangle(DrawPen, 82f, 22, 122f, 7f);
			oPrinter.DrawString("13 Patient Address", LabelFont, PaintBrush, 83f, 22f);
			// 14-19
			oPrinter.DrawRectangle(DrawPen, 7f, 29, 21f, 5f);
			oPrinter.DrawRectangle(DrawPen, 7f, 34, 21f, 4.5f);
			oPrinter.DrawString("14 Birthdate", LabelFont, PaintBrush, 9f, 29f);
			oPrinter.DrawRectangle(DrawPen, 28f, 29, 6f, 5f);
			oPrinter.DrawRectangle(DrawPen, 28f, 34, 6f, 4.5f);
			oPrinter.DrawString("Sex", LabelFont, PaintBrush, 28.5f, 29f); // UB92 Sex
			oPrinter.DrawString("15", LabelFont2, PaintBrush, 30f, 31.5f); // UB92 Sex
			oPrinter.DrawRectangle(DrawPen, 34f, 29, 6f, 5f);
			oPrinter.DrawRectangle(DrawPen, 34f, 34f, 6f, 4.5f);
			oPrinter.DrawString("MS", LabelFont, PaintBrush, 35f, 29f);
			oPrinter.DrawString("16", LabelFont2, PaintBrush, 36, 31.5f);
			oPrinter.DrawRectangle(DrawPen, 40f, 29, 39f, 5f);
			oPrinter.DrawRectangle(DrawPen, 40f, 34, 18f, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 58f, 34f, 8f, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 66f, 34f, 7f, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 73f, 34f, 6f, 4.5f);
			oPrinter.DrawString("Admission", LabelFont, PaintBrush, 53f, 29f);
			oPrinter.DrawString("17 Date", LabelFont2, PaintBrush, 45f, 31.5f);
			oPrinter.DrawString("18 HR", LabelFont2, PaintBrush, 59f, 31.5f);
			oPrinter.DrawString("19 Type", LabelFont2, PaintBrush, 65.5f, 31.5f);
			oPrinter.DrawString("20 Src", LabelFont2, PaintBrush, 73.1f, 31.5f);
			oPrinter.DrawRectangle(DrawPen, 79f,29,7f,5f);
			oPrinter.DrawRectangle(DrawPen, 79f,34,7f,4.5f);
			oPrinter.DrawString("D Hr",LabelFont, PaintBrush, 79.5f, 29f);
			oPrinter.DrawString("21",LabelFont2, PaintBrush, 81.5f, 31.5f);
			//22
			oPrinter.DrawRectangle(DrawPen, 86f,29,8f,5f);
			oPrinter.DrawRectangle(DrawPen, 86f,34,8f,4.5f);
			oPrinter.DrawString("22", LabelFont2, PaintBrush, 88f, 31.5f);
			oPrinter.DrawString("STAT", LabelFont, PaintBrush, 87f, 29);

			// 23
			oPrinter.DrawRectangle(DrawPen, 94f, 29, 41f, 5f);
			oPrinter.DrawRectangle(DrawPen, 94f, 34, 41f, 4.5f);
			oPrinter.DrawString("23 Medical Record No.", LabelFont, PaintBrush, 100f, 29f);
			// 24-30
			short i = 0;
			// Eight iterations (i = 0..7) draw dividers at x = 135, 142.5, ... 187.5 and labels 24
			// through 31 to form the condition-code cells. WriteHeader fills seven of them at x =
			// 136 + 7.5i.
			while (i <= 7)
			{
				oPrinter.DrawLine(DrawPen, 135f + i * 7.5f, 31.3f, 135f + i * 7.5f, 38.5f);
				oPrinter.DrawString(Convert.ToString(24 + i), LabelFont, PaintBrush, 137f + i * 7.5f, 31.3f);
				i+=1;
			}
			oPrinter.DrawString("Condition Codes", LabelFont, PaintBrush, 162, 29);
			oPrinter.DrawRectangle(DrawPen,135f,34f,69f,4.5f);
			
			oPrinter.DrawRectangle(DrawPen, 187.5f, 29, 16.5f, 5f);

			oPrinter.DrawRectangle(DrawPen, 135f, 34f, 69f, 4.5f);

			i = 0;
			// Four occurrence blocks labelled 32 to 35, each 24 wide, starting at x = 7, 31, 55
			// and 79. The last one ends at x = 103, where the box 36 occurrence span begins.
			while (i <= 3)
			{
				oPrinter.DrawRectangle(DrawPen, 7 + i * 24, 38.5f, 24f, 4f);
				oPrinter.DrawRectangle(DrawPen, 7 + i * 24, 42.5f, 24f, 7.5f);
				oPrinter.DrawLine(DrawPen, 13 + i * 24, 42.5f, 13 + i * 24, 50f);
				oPrinter.DrawString(string.Format("{0}      Occurrence", 32 + i), LabelFont2, PaintBrush, 8 + 24 * i, 38.5f);
				oPrinter.DrawString("Code         Date", LabelFont2, PaintBrush, 7.2f + 24 * i, 40.2f);
				i+=1;
			}
			// DrawPen is shared state, so its DashStyle is switched to DashDot only for these
			// separator lines and set back to Solid right after. If the reset were missing, every
			// later box would be drawn dashed.
			DrawPen.DashStyle = DashStyle.DashDot;
			oPrinter.DrawLine(DrawPen, 7, 46, 204, 46);
			oPrinter.DrawLine(DrawPen, 145, 42.5f, 204, 42.5f);
			oPrinter.DrawLine(DrawPen, 111, 57.75f, 204, 57.75f);
			oPrinter.DrawLine(DrawPen, 111, 61.5f, 204, 61.5f);
			oPrinter.DrawLine(DrawPen, 111, 65.25f, 204, 65.25f);
			DrawPen.DashStyle = DashStyle.Solid;

			// Occurrence-span box 36, with vertical dividers at x = 111 and 126 separating the
			// code, From and Through columns that WriteHeader fills at x = 104, 111.5 and 127.5.
			oPrinter.DrawRectangle(DrawPen, 103, 38.5f, 39.5f, 11.5f);
			oPrinter.DrawRectangle(DrawPen, 103, 42.5f, 39.5f, 7.5f);
			oPrinter.DrawString("36            Occurrence Span", LabelFont2, PaintBrush, 104.5f, 38.5f);
			oPrinter.DrawString("Code         From               Through", LabelFont2, PaintBrush, 104f, 40.2f);
			oPrinter.DrawLine(DrawPen, 111, 42.5f, 111, 50f);
			oPrinter.DrawLine(DrawPen, 126, 42.5f, 126, 50f);
			oPrinter.DrawRectangle(DrawPen, 142.5f, 38.5f, 61.5f, 11.5f);
			oPrinter.DrawLine(DrawPen, 145.4f, 40f, 145.4f, 50f);
			oPrinter.DrawString("37", this.LabelFont2, PaintBrush, 143.5f, 38.5f);			
			oPrinter.DrawString("A", this.LabelFont3, PaintBrush, 143.5f, 40.5f);
			oPrinter.DrawString("B", this.LabelFont3, PaintBrush, 143.5f, 43.5f);
			oPrinter.DrawString("C", this.LabelFont3, PaintBrush, 143.5f, 46.5f);
			// A-C
			oPrinter.DrawString("A", LabelFont3, PaintBrush, 204f, 40.5f);
			oPrinter.DrawString("B", LabelFont3, PaintBrush, 204f, 43.5f);
			oPrinter.DrawString("C", LabelFont3, PaintBrush, 204f, 46.5f);
			// a-b
			oPrinter.DrawString("a", LabelFont3, PaintBrush, 4f, 43f);
			oPrinter.DrawString("b", LabelFont3, PaintBrush, 4f, 47f);

			//38
			oPrinter.DrawString("38", LabelFont, PaintBrush, 8f, 52f);
			// Box 38, the responsible-party block. WriteHeader writes three lines into it at y =
			// 55, 59 and 63.
			oPrinter.DrawRectangle(DrawPen, 7f, 50, 102, 19);
			oPrinter.DrawRectangle(DrawPen, 109f, 50f, 2f, 19);

			// 39-41
			i = 0;
			// Three value-code blocks labelled 39 to 41, each 31 wide, at x = 111, 142 and 173, so
			// the last one ends at the right edge, x = 204.
			while (i <= 2)
			{
				oPrinter.DrawRectangle(DrawPen, 111 + i * 31, 50, 31, 19);
				oPrinter.DrawRectangle(DrawPen, 111 + i * 31, 54, 31, 15);
				oPrinter.DrawLine(DrawPen, 117 + 31 * i, 52.5f, 117 + 31 * i, 69f);
				oPrinter.DrawString(string.Format("{0}          Value Codes", 39 + i), LabelFont2, PaintBrush, 112 + i * 32, 50f);
				oPrinter.DrawString("Code               Amount", LabelFont2, PaintBrush, 111.6f + i * 31, 51.6f);
				i+=1;
			};

			i = 0;
			// Prints row letters a to d (character codes 97 to 100) in both margins beside the
			// four value-code rows at y = 54, 58, 62 and 66.
			while (i <= 3)
			{
				oPrinter.DrawString(Convert.ToChar(97 + i).ToString(), LabelFont3, PaintBrush, 109f, 54 + i * 4);
				oPrinter.DrawString(Convert.ToChar(97 + i).ToString(), LabelFont3, PaintBrush, 204f, 54 + i * 4);
				i+=1;
			}
			// 42-49
			oPrinter.DrawRectangle(DrawPen, 7f, 69, 12, 4);
			// The columns for boxes 42 to 48 and Repriced all start at y = 73 and are 91 tall,
			// ending at y = 164. That is 23 rows of 3.956 each (23 × 3.956 ≈ 91).
			oPrinter.DrawRectangle(DrawPen, 7f, 73, 12, 91);
			oPrinter.DrawString("42 Rev.Cd", LabelFont2, PaintBrush, 7.3f, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 19, 69, 59f, 4);
			oPrinter.DrawRectangle(DrawPen, 19, 73, 59f, 91);
			oPrinter.DrawString("43 Description", LabelFont2, PaintBrush, 20f, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 78, 69, 24, 4);
			oPrinter.DrawRectangle(DrawPen, 78, 73, 24, 91);
			oPrinter.DrawString("44 HCPCS/Rates", LabelFont2, PaintBrush, 81, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 102, 69, 17, 4);
			oPrinter.DrawRectangle(DrawPen, 102, 73, 17, 91);
			oPrinter.DrawString("45 Serv.Dates", LabelFont2, PaintBrush, 103f, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 119f, 69, 19, 4);
			oPrinter.DrawRectangle(DrawPen, 119f, 73, 19, 91);
			oPrinter.DrawString("46 Serv.Units", LabelFont2, PaintBrush, 120f, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 138f, 69, 27, 4);
			oPrinter.DrawRectangle(DrawPen, 138f, 73, 27, 91);
			oPrinter.DrawString("47 Total Charges", LabelFont2, PaintBrush, 139f, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 165f, 69, 27, 4);
			oPrinter.DrawRectangle(DrawPen, 165f, 73, 27, 91);
			oPrinter.DrawString("48 Non-Cov Charg", LabelFont2, PaintBrush, 167f, 69.5f);
			oPrinter.DrawRectangle(DrawPen, 192, 69, 12, 4);
			oPrinter.DrawRectangle(DrawPen, 192, 73, 12, 91);
			oPrinter.DrawString("Repriced", LabelFont2, PaintBrush, 193f, 69.5f);
			// Dotted row separators. For i = 1..23 the line is at 73 + 3.956i, so row 23's line
			// falls at about 164, the bottom of the columns. Row numbers are printed in both
			// margins. ExtractDetail uses the same 3.956 pitch to place each service line.
			DrawPen.DashStyle = DashStyle.Dot;
			i = 1;
			while (i <= 23)
			{
				oPrinter.DrawString(i.ToString(), LabelFont3, PaintBrush, 3.5f, 70 + 3.956f * i);
				oPrinter.DrawString(i.ToString(), LabelFont3, PaintBrush, 204f, 70 + i * 3.956f);
				oPrinter.DrawLine(DrawPen, 7, 73 + i * 3.956f, 204, 73 + i * 3.956f);
				i+=1;
			}
			DrawPen.DashStyle = DashStyle.Solid;

			oPrinter.DrawRectangle(DrawPen, 7, 164, 62, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 7, 168.5f, 62, 12);
			oPrinter.DrawString("50 Payer", this.LabelFont2, this.PaintBrush, 8f, 164);
			// 51-61
			oPrinter.DrawRectangle(DrawPen, 69, 164, 33, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 69, 168.5f, 33, 12);
			oPrinter.DrawString("51 Provider No.", this.LabelFont2, this.PaintBrush, 72f, 164);
			// Boxes 52 and 53 share a filled header cell with white captions. The two vertical
			// lines below split their entry area.
			oPrinter.FillRectangle(this.PaintBrush, 102, 164, 12, 4.5f);
			oPrinter.DrawLine(DrawPen, 107f, 168.5f, 107f, 180.5f);
			oPrinter.DrawLine(DrawPen, 110f, 168.5f, 110f, 180.5f);
			oPrinter.DrawString("52Rel  53Asg", LabelFont2, Brushes.White, 102.3f, 164f);
			oPrinter.DrawString("Info      Ben", LabelFont2, Brushes.White, 103.5f, 166.2f);
			oPrinter.DrawRectangle(DrawPen, 114, 164, 27, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 114, 168.5f, 27, 12);
			oPrinter.DrawString("54 Prior Payments", LabelFont2, PaintBrush, 115, 164);
			oPrinter.DrawRectangle(DrawPen, 141, 164, 26, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 141, 168.5f, 26, 12);
			oPrinter.DrawString("55 Est.Amount Due", LabelFont2, PaintBrush, 142f, 164f);
			oPrinter.DrawRectangle(DrawPen, 167, 164, 37, 21 );
			oPrinter.DrawString("56 Submitted DRG Code", LabelFont2, PaintBrush, 168, 164);
			DrawPen.DashStyle = DashStyle.Dot;

			// One loop covers the three A/B/C row groups: payer rows from y = 168.5 at a pitch of
			// 4, insured rows from y = 193 at a pitch of 4, and treatment rows from y = 205 at a
			// pitch of 3.6666. Three rows × 3.6666 ≈ 11 fills the 11-tall boxes at y = 205. The
			// letters are character codes 65 to 67.
			i = 0;
			while (i <= 2 )
			{
				oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 4f, 169 + i * 4);
				oPrinter.DrawLine(DrawPen, 7, 168.5f + 4 * i, 167, 168.5f + 4 * i);
				oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 4f, 190 + i * 4);
				oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 204f, 190 + i * 4);
				oPrinter.DrawLine(DrawPen, 7, 193 + 4 * i, 204, 193 + 4 * i);
				oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 4f, 206f + i * 3.6666f);
				oPrinter.DrawString(Convert.ToChar(65 + i).ToString(), LabelFont3, PaintBrush, 204f, 206f + i * 3.6666f);
				oPrinter.DrawLine(DrawPen, 7, 205 + 3.6666f * i, 204, 205f + 3.6666f * i);
				i+=1;
			}
			DrawPen.DashStyle = DashStyle.Solid;

			oPrinter.DrawRectangle(DrawPen, 7, 180.5f, 68, 4.5f);
			// Filled bar that carries the white "Due From Patient" caption. WriteHeader prints the
			// box 57 amount on this row at y = 180.5.
			oPrinter.FillRectangle(PaintBrush, 75, 180.5f, 39f, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 114, 180.5f, 27, 4.5f);
			oPrinter.DrawRectangle(DrawPen, 141, 180.5f, 26, 4.5f);
			oPrinter.DrawString("Due From Patient", LabelFont4, Brushes.White, 76f, 180.5f);
			oPrinter.DrawString("57", LabelFont, PaintBrush, 8f, 181f);

			oPrinter.DrawRectangle(DrawPen, 7, 185, 62, 4);
			oPrinter.DrawRectangle(DrawPen, 7, 189, 62, 12);
			oPrinter.DrawString("58 Insured's Name.", LabelFont, PaintBrush, 8f, 186f);
			oPrinter.DrawRectangle(DrawPen, 69, 185, 9, 4);
			oPrinter.DrawRectangle(DrawPen, 69, 189, 9, 12);
			oPrinter.DrawString("P.Rel.", LabelFont, PaintBrush, 70f, 186f);
			oPrinter.DrawRectangle(DrawPen, 78, 185, 45, 4);
			oPrinter.DrawRectangle(DrawPen, 78, 189, 45, 12);
			oPrinter.DrawString("60 Cert. SSN  HIC ID No.", LabelFont, PaintBrush, 79f, 186f);
			oPrinter.DrawRectangle(DrawPen, 123, 185, 36.5f, 4);
			oPrinter.DrawRectangle(DrawPen, 123, 189, 36.5f, 12);
			oPrinter.DrawString("61 Group Name", LabelFont, PaintBrush, 125f, 186f);
			oPrinter.DrawRectangle(DrawPen, 159.5f, 185, 44.5f, 4);
			oPrinter.DrawRectangle(DrawPen, 159.5f, 189, 44.5f, 12);
			oPrinter.DrawString("62 Insurance Group No.", LabelFont, PaintBrush, 164f, 186f);

			oPrinter.DrawRectangle(DrawPen, 7, 201, 44.5f, 4);
			oPrinter.DrawRectangle(DrawPen, 7, 205, 44.5f , 11);
			oPrinter.DrawString("63 Treatment Auth Codes", LabelFont, PaintBrush, 8f, 201f);
			oPrinter.DrawRectangle(DrawPen, 51.5f, 201, 6.5f, 4);
			oPrinter.DrawRectangle(DrawPen, 51.5f, 205, 6.5f, 11);
			oPrinter.DrawString("ESC", LabelFont, PaintBrush, 52f, 201f);
			oPrinter.DrawRectangle(DrawPen, 58, 201, 59.5f, 4);
			oPrinter.DrawRectangle(DrawPen, 58, 205, 59.5f, 11);
			oPrinter.DrawString("65 Employer Name.", LabelFont, PaintBrush, 59f, 201f);
			oPrinter.DrawRectangle(DrawPen, 117.5f, 201, 86.5f, 4 );
			oPrinter.DrawRectangle(DrawPen, 117.5f, 205, 86.5f, 11);
			oPrinter.DrawString("66 Employer Location", LabelFont, PaintBrush, 121f, 201f);

			oPrinter.DrawRectangle(DrawPen, 7, 216, 17, 4 );
			oPrinter.DrawRectangle(DrawPen, 7, 220, 17, 4 );
			oPrinter.DrawString("67 Pri.Diag.Cd", LabelFont, PaintBrush, 7.5f, 216f);
			oPrinter.DrawRectangle(DrawPen, 24, 216, 136, 4 );
			oPrinter.DrawRectangle(DrawPen, 24, 220, 136, 4);
			oPrinter.DrawString("Other Diagnosis Codes", LabelFont2, PaintBrush, 73f, 215.7f);

			// For i = 1..8, dividers at x = 41, 58, ... 160 split the 136-wide box into eight
			// 17-wide cells labelled 68 to 75. WriteHeader writes each code at x = 25 + 17i, just
			// right of each divider.
			i = 1;
			while (i <= 8)
			{
				oPrinter.DrawLine(DrawPen, 24 + i * 17, 218, 24 + i * 17, 224);
				oPrinter.DrawString(string.Format("{0}  Code", 67 + i), LabelFont2, PaintBrush, 27 + (i - 1) * 17, 217.5f);
				i++;
			}

			oPrinter.DrawRectangle(DrawPen, 162, 216, 15, 4 );
			oPrinter.DrawRectangle(DrawPen, 162, 220, 15, 4 );
			oPrinter.DrawString("76 Adm.Diag", LabelFont, PaintBrush, 161.8f, 216f);
			oPrinter.DrawRectangle(DrawPen, 177, 216, 15, 4 );
			oPrinter.DrawRectangle(DrawPen, 177, 220, 15, 4 );
			oPrinter.DrawString("77 E-Code", LabelFont, PaintBrush, 177.2f, 216f);
			oPrinter.DrawRectangle(DrawPen, 192, 216, 12, 4 );
			oPrinter.DrawRectangle(DrawPen, 192, 220, 12, 4 );
			oPrinter.DrawString("78", LabelFont, PaintBrush, 193, 216);

			// 80,81
			oPrinter.DrawRectangle(DrawPen, 7, 224, 7.5f, 4 );
			oPrinter.DrawRectangle(DrawPen, 7, 228, 7.5f, 5);
			oPrinter.DrawString("79 P.C", this.LabelFont2, PaintBrush, 7f, 224.4f);
			oPrinter.DrawRectangle(DrawPen, 12, 228, 2.5f, 5 );
			oPrinter.DrawRectangle(DrawPen, 7, 233, 7.5f, 8 );
			// A 2 × 3 grid of 36-wide procedure cells starting at x = 14.5. Row j = 0 is 9 tall at
			// y = 224, and row j = 1 is 8 tall at y = 233 (9 − j), so the grid ends at y = 241
			// where Remarks begins. Only the first cell gets the "80" caption; the other five say
			// "81".
			for (short j=0; j<=1; j++)
			{	// Procedure Codes
				for (i=0; i<=2; i++)
				{
					oPrinter.DrawRectangle(DrawPen, 14.5f + i * 36, 224 + 9 * j, 36, 9 - j);
					if (i == 0 && j == 0)
						oPrinter.DrawString("80 Pri. Procedure", LabelFont5, PaintBrush, 24 + i * 36, 223.9f + j * 8 + j);
					else
						oPrinter.DrawString("81 Other Procedure", LabelFont5, PaintBrush, 24 + i * 36, 223.9f + j * 8 + j);
					oPrinter.DrawString(" Code                 Date", LabelFont5, PaintBrush, 20 + i * 36, 225.7f + j * 8 + j);
					// The j * 8 + j offsets equal 9j, moving each row's inner lines down to match
					// its row start.
					oPrinter.DrawLine(DrawPen, 14.5f + i * 36, 228 + j * 8 + j, 50.5f + i * 36, 228 + j * 8 + j);
					oPrinter.DrawLine(DrawPen, 33 + i * 36, 226 + j * 8 + j, 33 + i * 36, 232 + j * 8 +j);
				}
			}

			// Eight stacked 4-tall strips at x = 125, spaced 4.15 apart, for the physician IDs and
			// the provider representative/date lines captioned next.
			for (i=0; i<=7; i++)
				oPrinter.DrawRectangle(DrawPen, 125f, 224f + i * 4.15f, 79f,4f);

			oPrinter.DrawString("82 Attending Physician ID", LabelFont, PaintBrush, 126f, 224f);
			oPrinter.DrawString("83 Other Physician ID", LabelFont, PaintBrush, 126f, 233f);
			oPrinter.DrawString("   Other Physician ID", LabelFont, PaintBrush, 126f, 241f);
			oPrinter.DrawString("85 Provider Representative                                86 Date", LabelFont, PaintBrush, 126f, 249.5f);
			oPrinter.DrawRectangle(DrawPen, 7, 241, 118, 16.1f);
			oPrinter.DrawString("84 Remarks", LabelFont, PaintBrush, 7f, 241f);
			// Letters a to d beside the Remarks box, 3.5 apart from y = 242.
			for (i=0; i<=3; i++)				
				oPrinter.DrawString(Convert.ToChar(97 + i).ToString(), LabelFont3, PaintBrush, 4.5f, 242 + i * 3.5f);
		}

		/// <summary>
		/// Prints the claim-level data. It reads fields of ClaimItem by number and often finds an
		/// entry in one multi-valued field, then reads the same position in a parallel field. It
		/// creates two bold fonts per call and disposes them at the end. Claim totals come from a
		/// Claim built and calculated from the same record.
		/// </summary>
		public override void WriteHeader(DynamicArray ClaimItem)
		{
			int i, j;
			string tempstr = "";
			Font tempfont;
			float x,y;

			Font BigFont = new Font("Arial", 8.7f, FontStyle.Bold);
			Font BigFont2 = new Font("Arial", 8f, FontStyle.Bold);
			// Calculate runs before any total is read. PatientPaid, Payers, PayersPayment and
			// Benefit are read later in the payer loop.
			Claim c = new Claim(ClaimItem);
			c.Calculate();

			int nFld;
			// Field 134 is searched for "D9", then "9A". Either hit writes its caption and takes
			// the value of field 135 at the position found. If neither is found, tempstr stays
			// empty and an empty string is drawn.
			if (ClaimItem.Field(134).Locate("D9", out nFld, "AL"))
			{
				oPrinter.DrawString("Clearing House ID:", LabelFont5, PaintBrush, 71f, 9.5f);
				tempstr = ClaimItem.Value(135, nFld).StringValue;
			}
			else
				if (ClaimItem.Field(134).Locate("9A", out nFld, "AL"))
			{
				oPrinter.DrawString("Repricer's ID:", LabelFont5, PaintBrush, 71f, 9.5f);
				tempstr = ClaimItem.Value(135, nFld).StringValue;
			}
			// Values of 26 characters or more switch to a 7pt temporary font that starts slightly
			// further left, so long IDs stay inside box 2.
			if (tempstr.Length < 26)
			{ tempfont = BigFont; x = 94f; y = 9f; }
			else
			{ tempfont = new Font("Arial", 7f, FontStyle.Bold); x = 92.5f; y = 9.5f; }
			oPrinter.DrawString(tempstr, tempfont, Brushes.Black, x, y);
			// Only the temporary font is disposed here. BigFont is still needed and is disposed at
			// the end of the method.
			if (tempfont != BigFont)
				tempfont.Dispose();
			// Same search pattern for the claim number shown above the header: "9C" first, falling
			// back to "9A", both read from field 135 at the position found.
			if (ClaimItem.Field(134).Locate("9C", out nFld, "AL"))
			{
				oPrinter.DrawString("Adj. Repriced Claim No: ", LabelFont5, PaintBrush, 126, 3f);
				oPrinter.DrawString(ClaimItem.Value(135, nFld).StringValue, BigFont, Brushes.Black, 150, 2.2f);
			}
			else
				if (ClaimItem.Field(134).Locate("9A", out nFld, "AL"))
			{
				oPrinter.DrawString("Repricer's Claim No: ", LabelFont5, PaintBrush, 126, 3f);
				oPrinter.DrawString(ClaimItem.Value(135, nFld).StringValue, BigFont, Brushes.Black, 150, 2.2f);
			}
			oPrinter.DrawString(ClaimItem.Value(1, 1).StringValue, BigFont, Brushes.Black, 94f, 5.5f);
			// Fields 18 to 21 are joined as "a, b c d", then leading and trailing spaces and
			// commas are trimmed. With only field 18 set to "ACME", the string "ACME,   " becomes
			// "ACME", so no stray comma is left.
			tempstr = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue;
			tempstr = tempstr.Trim(' ', ',');
			
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 10f, 6f);
			oPrinter.DrawString(ClaimItem.Value(24, 1).StringValue + ClaimItem.Value(24, 2).StringValue, BigFont, Brushes.Black, 10f, 9f);
			// If fields 25 and 26 and the zip are all empty, the result is ",  ". Trimming that
			// gives "," and the line is blanked.
			tempstr = ClaimItem.Field(25).StringValue + ", " + ClaimItem.Field(26).StringValue + " " + StringFunc.Zip(ClaimItem.Value(27, 1).StringValue);
			if (tempstr.Trim() == ",")
				tempstr = "";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 10f, 12f);
			oPrinter.DrawString(ClaimItem.Field(30).StringValue, BigFont, Brushes.Black, 10f, 15f);
			tempstr = "";
			// Telephone and fax numbers are looked up in field 31 and read from field 32 at the
			// same position, each formatted as "(@@@) @@@-@@@@". The fax part has leading spaces
			// even when there is no telephone.
			if (ClaimItem.Field(31).Locate("TE", out nFld, "AL"))
				tempstr = "Tel: " + StringFunc.Format((string)ClaimItem.Value(32, nFld), "(@@@) @@@-@@@@");
			if (ClaimItem.Field(31).Locate("FX", out nFld, "AL"))
				tempstr += "  Fax: " + StringFunc.Format((string)ClaimItem.Value(32, nFld), "(@@@) @@@-@@@@");
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 10f, 18f);
			
			oPrinter.DrawString(ClaimItem.Field(110).StringValue, BigFont, Brushes.Black, 144f, 10f);
			oPrinter.DrawString(ClaimItem.Value(112, 1).StringValue + "  " + ClaimItem.Value(112, 3).StringValue, BigFont, Brushes.Black, 195.3f, 10f);


			// Chooses the federal tax number. First, value 1 of field 40 is used when value 1 of
			// field 39 is "24" or "34", and a box is checked at (56,228) or (51,228) respectively.
			// Otherwise "SY", then "EI", is searched in value 1 of field 45, and the number is
			// read from field 46. If field 40 is empty or none of these matches, skip sends the
			// lookup to the fallback block below.
			bool skip = false;
			string federalTaxId = "";
			if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
			{
				if (ClaimItem.Value(39, 1).StringValue == "24")
				{
					federalTaxId = ClaimItem.Value(40, 1).StringValue;
					CheckedBox(56, 228);
				}
				else if (ClaimItem.Value(39, 1).StringValue == "34")
				{
					federalTaxId = ClaimItem.Value(40, 1).StringValue;
					CheckedBox(51, 228);
				}
				else if (ClaimItem.Value(45, 1).Locate("SY", out nFld, "AL"))
					federalTaxId = ClaimItem.SubValue(46, 1, nFld).StringValue;
				else if (ClaimItem.Value(45, 1).Locate("EI", out nFld, "AL"))
					federalTaxId = ClaimItem.SubValue(46, 1, nFld).StringValue;
				else
					skip = true;
			}
			else
				skip = true;
			// The fallback repeats the same order on fields 22/23 and 28/29 without checking
			// boxes. If nothing matches, the literal "No ID given" is printed.
			if (skip)
			{
				if (ClaimItem.Field(22).StringValue == "24")
					federalTaxId = ClaimItem.Field(23).StringValue;
				else if (ClaimItem.Field(22).StringValue == "34")
					federalTaxId = ClaimItem.Field(23).StringValue;
				else
					if (ClaimItem.Field(28).Locate("SY", out nFld, "AL"))
					federalTaxId = ClaimItem.Value(29, nFld).StringValue;
				else
					federalTaxId = ClaimItem.Field(28).Locate("EI", out nFld, "AL") ? ClaimItem.Value(29, nFld).StringValue : "No ID given";
			}
			oPrinter.DrawString(federalTaxId, BigFont, Brushes.Black, 71f, 18f);


			// Code "434" in field 122 selects the statement period. The date is built by
			// StringFunc.DateFormat from fields 124 and 123 at that position, and StringFunc.Range
			// with 1 and 2 on "-" supplies the From and Thru pieces.
			if (ClaimItem.Field(122).Locate("434", out nFld, "AL"))
			{
				tempfont = BigFont2;
				tempstr = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, nFld).StringValue, ClaimItem.Value(123, nFld).StringValue), 1, "-");
				oPrinter.DrawString(tempstr, tempfont, Brushes.Black, 97.5f, 18f);
				tempstr = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, nFld).StringValue, ClaimItem.Value(123, nFld).StringValue), 2, "-");
				oPrinter.DrawString(tempstr, tempfont, Brushes.Black, 113.5f, 18f);
			}
			y = 18f;
			// Fields 200, 203, 201 and 202 go into boxes 7 to 10 in that order. The fields are not
			// in x order.
			oPrinter.DrawString(ClaimItem.Field(200).StringValue, BigFont, Brushes.Black, 131f, y);
			oPrinter.DrawString(ClaimItem.Field(203).StringValue, BigFont, Brushes.Black, 138.5f, y);
			oPrinter.DrawString(ClaimItem.Field(201).StringValue, BigFont, Brushes.Black, 150.5f, y);			
			oPrinter.DrawString(ClaimItem.Field(202).StringValue, BigFont, Brushes.Black, 159.5f, y);

			// The patient name uses value 1 of fields 90 to 93. The address city line replaces
			// Unidata.SVM delimiters in value 1 of field 99 with spaces so it prints on one line.
			tempstr = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
			if (tempstr.Trim() == ",")
				tempstr = "";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 8f, 25f);
			oPrinter.DrawString(ClaimItem.Value(96, 1).StringValue + ClaimItem.Value(96, 2).StringValue, BigFont, Brushes.Black, 109f, 22f);
			tempstr = ClaimItem.Field(97).StringValue + ", " + ClaimItem.Field(98).StringValue + " " + ClaimItem.Value(99, 1).StringValue.Replace(Unidata.SVM, " ");
			if (tempstr.Trim() == ",")
				tempstr = "";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 109f, 25f);

			y = 34.5f;
			// Birthdate from field 102, converted with the "D4/" Oconv code, followed by field 103
			// in the Sex box.
			oPrinter.DrawString(ClaimItem.Oconv("D4/",102), BigFont, Brushes.Black, 8f, y);
			oPrinter.DrawString(ClaimItem.Field(103).StringValue, BigFont, Brushes.Black, 29f, y);
			// Code "435" in field 122 gives the admission date. The two "-" pieces of the
			// formatted date go into the Date and HR boxes.
			if (ClaimItem.Field(122).Locate("435", out nFld, "AL"))
			{
				tempstr = StringFunc.DateFormat(ClaimItem.Value(124, nFld).StringValue, ClaimItem.Value(123, nFld).StringValue);
				oPrinter.DrawString(StringFunc.Range(tempstr, 1, "-"), BigFont2, Brushes.Black, 40.5f, y);
				oPrinter.DrawString(StringFunc.Range(tempstr, 2, "-"), BigFont2, Brushes.Black, 58.5f, y);
			}
			
			oPrinter.DrawString(ClaimItem.Field(125).StringValue, BigFont2, Brushes.Black, 68f, y);
			oPrinter.DrawString(ClaimItem.Field(126).StringValue, BigFont2, Brushes.Black, 73.5f, y);
			tempstr = "";
			// Code "096" in field 122 gives the date-formatted value printed in the D Hr box. If
			// the code is absent, tempstr was reset to empty above so nothing stale prints.
			if (ClaimItem.Field(122).Locate("096", out nFld, "AL"))
				tempstr = StringFunc.DateFormat(ClaimItem.Value(124, nFld).StringValue, ClaimItem.Value(123, nFld).StringValue);
			oPrinter.DrawString(tempstr, BigFont2, Brushes.Black, 79f, y);
			oPrinter.DrawString(ClaimItem.Field(127).StringValue, BigFont2, Brushes.Black, 88f, y);
			
			// The entry for "EA" in field 134 goes into box 23, or nothing if absent.
			tempstr = ClaimItem.Field(134).Locate("EA", out nFld, "AL") ? ClaimItem.Value(135, nFld).StringValue : "";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 95f, y);
			// Seven condition codes from values 1 to 7 of field 196, stepping 7.5 to the right
			// along the cells drawn in PaintForm.
			i = 0;
			while (i <= 6)
			{
				oPrinter.DrawString(ClaimItem.Value(196, i + 1).StringValue, BigFont, Brushes.Black, 136 + i * 7.5f, y);
				i++;
			}
			short k;
			k = 0;
			// Two rows × four occurrence blocks. Value index i + 1 + 4k walks values 1 to 8 of
			// fields 192 (code) and 193 (date). For example, k = 1 and i = 2 reads value 7 and
			// prints it at x = 56, y = 45.5.
			while (k <= 1 )
			{
				i=0;
				while (i <= 3)
				{
					y = 42.5f + k*3;
					oPrinter.DrawString(ClaimItem.Value(192, i + 1 + k * 4).StringValue, BigFont2, Brushes.Black, 8f + i * 24, y);
					oPrinter.DrawString(ClaimItem.Oconv("D4/", 193, i + 1 + k * 4), BigFont2, Brushes.Black, 14f + i * 24, y);
					i++;
				}
				k++;
			}

			// Two occurrence spans from values 1 and 2 of fields 189 (code), 190 (from) and 191
			// (through), each converted with "D4/".
			i = 0;
			while (i <= 1)
			{
				y = 42.5f + i * 3.5f;
				oPrinter.DrawString(ClaimItem.Value(189, i + 1).StringValue, BigFont2, Brushes.Black, 104f, y);
				oPrinter.DrawString(ClaimItem.Oconv("D4/", 190, i + 1), BigFont2, Brushes.Black, 111.5f, y);
				oPrinter.DrawString(ClaimItem.Oconv("D4/", 191, i + 1), BigFont2, Brushes.Black, 127.5f, y);
				i++;
			}

			tempstr = ClaimItem.Field(134).Locate("F8", out nFld, "AL") ? ClaimItem.Value(135, nFld).StringValue : "";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 147f, 38.5f);

			x = 8f;
			// Box 38 uses fields 265 to 272 when field 266 is filled. Otherwise it falls back to
			// the first insured's name and address from value 1 of fields 60 to 69. In both
			// branches a lone "," left by empty city/state is blanked.
			if (!string.IsNullOrEmpty(ClaimItem.Field(266).StringValue))
			{
				oPrinter.DrawString(ClaimItem.Field(266).StringValue + ", " + ClaimItem.Field(265).StringValue.Replace(Unidata.VM, " "), BigFont, Brushes.Black, x, 55f);
				oPrinter.DrawString(ClaimItem.Value(269, 1).StringValue + ClaimItem.Value(269, 2).StringValue, BigFont, Brushes.Black, x, 59f);
				tempstr = ClaimItem.Field(270).StringValue+", "+ClaimItem.Field(271).StringValue+" "+ClaimItem.Field(272).StringValue;
				if (tempstr.Trim() == ",")
					tempstr = "";
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, x, 63f);
			}
			else
			{
				tempstr = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue).Trim();
				
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, x, 55f);
				oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue + ClaimItem.SubValue(66, 1, 2).StringValue, BigFont, Brushes.Black, x, 59f);
				tempstr = ClaimItem.Value(67, 1).StringValue + ", " + ClaimItem.Value(68, 1).StringValue + " " + ClaimItem.Value(69, 1).StringValue.Replace(Unidata.SVM, " ");
				if (tempstr.Trim() == ",")
					tempstr = "";
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, x, 63f);
			}

			// Twelve value codes: three blocks (k) × four rows (i). i is incremented before the
			// amount is read, so i + k*4 after the increment is the same 1-based index as i + 1 +
			// k*4 used for the code in field 194.
			k=0;
			while (k <= 2)
			{
				i = 0;
				while (i <= 3)
				{
					y = 54f + i * 3.75f;
					tempstr = (string)ClaimItem.Value(194, i + 1 + k * 4);
					oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 112 + k * 31, y);
					i++;
					// For code "54" the "MR2" amount is shown with " gram". Any other amount that
					// parses as a double is shown as currency with two decimals in the current
					// culture.
					if (tempstr == "54")
						tempstr = ClaimItem.Oconv("MR2", 195, i + k * 4) + " gram";
					else
					{
						tempstr = ClaimItem.Oconv("MR2", 195, i + k * 4);
						double nTemp;
						if (double.TryParse(tempstr, out nTemp))
							tempstr = nTemp.ToString("C2");
					}
					// The amount is shifted left by its character count as a rough
					// right-alignment. For example, "$1,234.50" (9 characters) in block 0 starts
					// at x = 122.
					oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 131 + k * 31  - tempstr.Length, y);
				}
				k++;
			}

			// Fills up to three payer rows; the break stops it after i = 2. Each pass writes row i
			// in three sections: payer and provider at y = 168.5 + 4i, insured at y = 189.5 + 4i,
			// and treatment authorization at y = 205 + 4i.
			i = 0;
			while ( i <= ClaimItem.Field(50).count)
			{
				if (i > 2)
					break;
				y = 168.5f + i * 4;
				tempstr = ClaimItem.Value(80, i + 1).StringValue;
				if (tempstr.Length > 35)
					tempstr = tempstr.Substring(0, 35);
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 8f, y);
				// When field 22 is "XX", field 23 is printed on every payer row. Otherwise each
				// row prints its own value of field 29, if present.
				if (ClaimItem.Field(22).StringValue != "XX")
				{
					if (!string.IsNullOrEmpty(ClaimItem.Value(29, i + 1).StringValue))
					{
						oPrinter.DrawString(ClaimItem.Value(29, i + 1).StringValue, BigFont, Brushes.Black, 70f, y);
					}
				}
				else
					oPrinter.DrawString(ClaimItem.Field(23).StringValue, BigFont, Brushes.Black, 70f, y);
				oPrinter.DrawString(ClaimItem.Value(116, i + 1).StringValue, BigFont, Brushes.Black, 103f, y);
				oPrinter.DrawString(ClaimItem.Value(115, i + 1).StringValue, BigFont, Brushes.Black, 111f, y);
				tempstr = "";
				// Prior payments: row 0 shows c.PatientPaid, but only if "F5" is in field 132.
				// Rows 1 and 2 show c.PayersPayment(1) and (2) only when c.Payers is greater than
				// the row index. Each amount goes through "MR2" and FormatC.
				if (i == 0)
				{
					if (ClaimItem.Field(132).Locate("F5", out nFld, "AL"))
						tempstr = StringFunc.FormatC(DynamicArray.OconvStr(c.PatientPaid.ToString(), "MR2"));
				}
				else
					if (i == 1 && c.Payers > i )
					tempstr = StringFunc.FormatC(DynamicArray.OconvStr(c.PayersPayment(1).ToString(), "MR2"));
				else
					if (i == 2 && c.Payers > i)
					tempstr = StringFunc.FormatC(DynamicArray.OconvStr(c.PayersPayment(2).ToString(), "MR2"));
				
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 135 - tempstr.Length, y);

				// The estimated amount due, c.Benefit, is prepared only for row 0 and printed only
				// when PageNumber equals MaxPage, so it appears once, on the last page.
				tempstr = i == 0 ? StringFunc.FormatC(DynamicArray.OconvStr(c.Benefit.ToString(), "MR2")) : "";
				
				if (PageNumber == base.MaxPage)
					oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 160.5f - tempstr.Length, y);

				y = 189.5f + i * 4;
				tempstr = ClaimItem.Value(60, i + 1).StringValue + ", " + ClaimItem.Value(61, i + 1).StringValue + " " + ClaimItem.Value(62, i + 1).StringValue + " " + ClaimItem.Value(63, i + 1).StringValue;
				if (tempstr.Trim() == ",")
					tempstr = "";
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 8f, y);
				
				oPrinter.DrawString(ClaimItem.Value(54, i + 1).StringValue, BigFont, Brushes.Black, 70f, y);
				oPrinter.DrawString(ClaimItem.Value(65, i + 1).StringValue, BigFont, Brushes.Black, 79f, y);
				x = 124f;
				tempstr = ClaimItem.Value(52, i + 1).StringValue;
				// Insured IDs of 17 characters or more use a smaller 6.5pt font. That font is
				// created per row and disposed right after use.
				Font idFont = tempstr.Length < 17 ? BigFont : new Font("Arial", 6.5f, FontStyle.Bold);
				oPrinter.DrawString(tempstr, idFont, Brushes.Black, x, y);
				if (idFont != BigFont)
					idFont.Dispose();
				oPrinter.DrawString(ClaimItem.Value(51, i + 1).StringValue, BigFont, Brushes.Black, 160.5f, y);
				x = 8f;
				y = 205 + i * 4;
				// Row 0 takes its authorization from the "G1" entry of field 134/135. Later rows
				// search value i + 1 of field 88 for "G1" and read the matching subvalue of field
				// 89.
				if (i == 0)
				{
					if (ClaimItem.Field(134).Locate("G1", out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.Value(135, nFld).StringValue, BigFont, Brushes.Black, x, y);
				}
				else
				{
					if (ClaimItem.Value(88, i + 1).Locate("G1", out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.SubValue(89, i + 1, nFld).StringValue, BigFont, Brushes.Black, x, y);
				}
				i++;
			}

			// The "F3" amount from field 132/133 is printed on the Due From Patient row, shifted
			// left by its length.
			tempstr = ClaimItem.Field(132).Locate("F3", out nFld, "AL") ? StringFunc.FormatC(ClaimItem.Oconv("MR2",133, nFld)) : "";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 134 - tempstr.Length, 180.5f);
			oPrinter.DrawString(ClaimItem.Field(183).StringValue, BigFont, Brushes.Black, 169f, 168.5f);
			// The repriced amount and organization, values 2 and 4 of field 142, are printed in
			// box 56 only when value 2 is not empty.
			if (!string.IsNullOrEmpty(ClaimItem.Value(142,2).StringValue))
			{
				oPrinter.DrawString("Repriced Amt: ", this.LabelFont5, this.PaintBrush, 168f, 178f);
				oPrinter.DrawString(StringFunc.FormatC(ClaimItem.Value(142,2).StringValue), BigFont, Brushes.Black, 184f, 177.5f);
				oPrinter.DrawString("Organization: ", this.LabelFont5, this.PaintBrush, 168f, 181.5f);
				oPrinter.DrawString(ClaimItem.Value(142,4).StringValue, BigFont, Brushes.Black, 184f, 181f);
			}
			y = 220f;
			// The principal diagnosis prints values 1 and 2 of field 180 separated by four spaces.
			// The loop below does the same with subvalues 1 and 2 of field 184 for the eight
			// other-diagnosis cells.
			oPrinter.DrawString(ClaimItem.Value(180,1).StringValue+"    "+ClaimItem.Value(180,2).StringValue, BigFont, Brushes.Black, 8f, y);
			i=0;
			while (i <= 7)
			{
				oPrinter.DrawString(ClaimItem.SubValue(184, i + 1, 1).StringValue+"    "+ ClaimItem.SubValue(184, i + 1,2).StringValue, 
					BigFont, Brushes.Black, 25 + i * 17, y);
				i++;
			}
			oPrinter.DrawString(ClaimItem.SubValue(181, 1, 1).StringValue, BigFont, Brushes.Black, 163.5f, y);
			oPrinter.DrawString(ClaimItem.SubValue(182,1,1).StringValue + "    " + ClaimItem.SubValue(182,1,2).StringValue,
				BigFont, Brushes.Black, 179f, y);

			x = 8f;
			y= 229f;
			// Subvalue 2 of field 185 value 1 selects the single character printed in box 79: "9"
			// for "BR", "5" for "BP", and nothing otherwise.
			if (ClaimItem.SubValue(185,1,2).StringValue == "BR")
				oPrinter.DrawString("9", BigFont, Brushes.Black, x, y);
			else if (ClaimItem.SubValue(185,1,2).StringValue == "BP")
				oPrinter.DrawString("5", BigFont, Brushes.Black, x, y);
			// The first procedure cell reads fields 185/186. The other five read fields 187/188 at
			// value index i + 3j, which gives 1 and 2 on the top row and 3, 4 and 5 on the bottom
			// row. Each date is built from subvalues 1 and 2.
			for (j=0; j<=1; j++)
			{
				for (i=0; i<=2; i++)
				{
					y = 229 + j * 8;
					if (i == 0 && j == 0)
					{
						oPrinter.DrawString(ClaimItem.SubValue(185,1,1).StringValue, BigFont, 
							Brushes.Black, 16 + i * 36, y);
						oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.SubValue(186,1,1).StringValue, ClaimItem.SubValue(186,1,2).StringValue),
							BigFont2, 
							Brushes.Black, 34 + i * 36, y);
					}
					else
					{
						oPrinter.DrawString(ClaimItem.SubValue(187,i + 3* j,1).StringValue, BigFont, Brushes.Black, 16 + i * 36, y);
						oPrinter.DrawString(StringFunc.DateFormat(ClaimItem.SubValue(188,i + 3* j,1).StringValue, ClaimItem.SubValue(188,i + 3*j,2).StringValue),
							BigFont2, Brushes.Black, 34 + i * 36,y);
					}
				}
			}

			// Physician blocks: "71", "72", and "73" or "ZZ" are searched in value 1 of field 220,
			// and nFld1 marks the entry. If part 7 of that entry in field 221 is not "XX", the ID
			// is taken from field 228 at the position of "1G", then "0B", in field 227. Otherwise,
			// or when neither is found, part 8 of field 221 is used.
			int nFld1;
			if (ClaimItem.Value(220,1).Locate("71", out nFld1, "AL"))
			{
				x = 160f;
				y = 224f;
				if (ClaimItem.TextValue(221, 1, nFld1, 7).StringValue != "XX")
				{
					if (ClaimItem.SubValue(227, 1, nFld1).Locate("1G", out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.TextValue(228, 1, nFld1, nFld).StringValue, BigFont, Brushes.Black, x, y);
					else if (ClaimItem.SubValue(227, 1, nFld1).Locate("0B", out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.TextValue(228, 1, nFld1, nFld).StringValue, BigFont, Brushes.Black, x, y);
					else oPrinter.DrawString(ClaimItem.TextValue(221, 1, nFld1, 8).StringValue, BigFont, Brushes.Black, x, y);
				}
				else
					oPrinter.DrawString(ClaimItem.TextValue(221, 1, nFld1, 8).StringValue, BigFont, Brushes.Black, x, y);
				// The name joins parts 2, 3, 4 and 6 of the field 221 entry with spaces and trims
				// the ends. It prints on the second strip of the block.
				tempstr= (ClaimItem.TextValue(221, 1, nFld1, 2).StringValue + " " + ClaimItem.TextValue(221, 1, nFld1, 3).StringValue + " " + 
					ClaimItem.TextValue(221, 1, nFld1, 4).StringValue + " " + ClaimItem.TextValue(221, 1, nFld1, 6).StringValue).Trim();
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 129f, 228.25f);
			}
			if (ClaimItem.Value(220,1).Locate("72", out nFld1, "AL"))
			{
				x = 160f;
				y = 232.5f;
				if (ClaimItem.TextValue(221, 1, nFld1, 7).StringValue != "XX")
				{
					if (ClaimItem.SubValue(227,1, nFld1).Locate("1G",out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.TextValue(228, 1, nFld1, nFld).StringValue, BigFont, Brushes.Black, x, y);
					else if (ClaimItem.SubValue(227,1, nFld1).Locate("0B",out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.TextValue(228, 1, nFld1, nFld).StringValue, BigFont, Brushes.Black, x, y);
					else oPrinter.DrawString(ClaimItem.TextValue(221, 1, nFld1, 8).StringValue, BigFont, Brushes.Black, x, y);
				}
				else
					oPrinter.DrawString(ClaimItem.TextValue(221, 1, nFld1, 8).StringValue, BigFont, Brushes.Black, x, y);
				tempstr= (ClaimItem.TextValue(221, 1, nFld1, 2).StringValue + " " + ClaimItem.TextValue(221, 1, nFld1, 3).StringValue + " " + 
					ClaimItem.TextValue(221, 1, nFld1, 4).StringValue + " " + ClaimItem.TextValue(221, 1, nFld1, 6).StringValue).Trim();
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 129f, 236.75f);
			}
			// Because of ||, "ZZ" is searched only when "73" is absent, and nFld1 then holds the
			// "ZZ" position.
			if (ClaimItem.Value(220,1).Locate("73", out nFld1, "AL") || ClaimItem.Value(220,1).Locate("ZZ", out nFld1, "AL"))
			{
				x = 160f;
				y = 241f;
				if (ClaimItem.TextValue(221, 1, nFld1, 7).StringValue != "XX")
				{
					if (ClaimItem.SubValue(227, 1, nFld1).Locate("1G", out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.TextValue(228, 1, nFld1, nFld).StringValue, BigFont, Brushes.Black, x, y);
					else if (ClaimItem.SubValue(227, 1, nFld1).Locate("0B", out nFld, "AL"))
						oPrinter.DrawString(ClaimItem.TextValue(228, 1, nFld1, nFld).StringValue, BigFont, Brushes.Black, x, y);
					else oPrinter.DrawString(ClaimItem.TextValue(221, 1, nFld1, 8).StringValue, BigFont, Brushes.Black, x, y);
				}
				else
					oPrinter.DrawString(ClaimItem.TextValue(221, 1, nFld1, 8).StringValue, BigFont, Brushes.Black, x, y);
				tempstr= (ClaimItem.TextValue(221, 1, nFld1, 2).StringValue + " " + ClaimItem.TextValue(221, 1, nFld1, 3).StringValue + " " + 
					ClaimItem.TextValue(221, 1, nFld1, 4).StringValue + " " + ClaimItem.TextValue(221, 1, nFld1, 6).StringValue).Trim();
				oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 129f, 245.25f);
			}

			// Remarks show up to four entries of field 136 as "subvalue 1: subvalue 2", at y =
			// 243.3 to 252.3. Without field 136, the "F8" and "9A" references are printed instead.
			if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
			{ // Index
				for (nFld = 1; nFld <= ClaimItem.Field(136).count; nFld++)
				{
					if (nFld > 4)
						break;
					oPrinter.DrawString(ClaimItem.SubValue(136, nFld, 1).StringValue + ": " + ClaimItem.SubValue(136, nFld, 2).StringValue, BigFont2, Brushes.Black, 
						9f, 240.3f + nFld * 3);
				}
			}
			else
			{
				y = 0f;	// use as a flag between ref# and repriced claim #
				if (ClaimItem.Field(134).Locate("F8", out nFld, "AL"))
				{
					// Setting y to 5 moves the repriced-claim line to y = 250 so it does not
					// overwrite the reference line at y = 245.
					y = 5f;
					oPrinter.DrawString("Orig Ref #: " + ClaimItem.Value(135, nFld).StringValue, BigFont, Brushes.Black, 9f, 245f);
				}
				if (ClaimItem.Field(134).Locate("9A", out nFld, "AL"))
					oPrinter.DrawString("Repriced Claim #: " + ClaimItem.Value(135, nFld).StringValue, BigFont, Brushes.Black, 9f, 245f + y);
			}
			// Value 1 of field 3, converted with "D4/", goes into box 86.
			oPrinter.DrawString(ClaimItem.Oconv("D4/", 3, 1), BigFont, Brushes.Black, 185, 253.5f);
			// When field 12 is "T", a 14pt "TEST CLAIM" stamp is printed below the form. The using
			// block disposes its font.
			if (ClaimItem.Field(12).StringValue == "T")
				using (Font stampFont = new Font("Arial",14,FontStyle.Bold))
					oPrinter.DrawString("TEST CLAIM", stampFont, Brushes.Black, 94f, 260f);

			// The page number is printed with BigFont before the two fonts are disposed, because
			// it still needs BigFont.
			PrintPageNumber(84f, 2f, BigFont);
			BigFont.Dispose();
			BigFont2.Dispose();
		}
		/// <summary>
		/// Prints service line detailNumber, a 1-based value index into fields 297 to 342, on its
		/// row of the current page. It creates and disposes its own two fonts on each call.
		/// </summary>
		public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
		{
			Font BigFont = new Font("Arial", 9f, FontStyle.Bold);
			Font BigFont2 = new Font("Arial", 8f, FontStyle.Bold);
			// The row is (detailNumber − 1) mod 23, computed with integer division, and the pitch
			// matches PaintForm's grid. For example, detailNumber 25 gives 24 − 23 = 1, so y = 73
			// + 3.956 = 76.956, the second row of its page.
			float y = 73 + (detailNumber - 1 - (detailNumber - 1) / 23 * 23) * 3.956f;
			
			oPrinter.DrawString(ClaimItem.Value(297, detailNumber).StringValue, BigFont, Brushes.Black, 8f, y);
			
			// The description is looked up from the numeric value of the revenue code, or from
			// subvalue 2 of field 298 when that value is empty. It is cut to 28 characters to fit
			// box 43.
			string tempstr = StringFunc.Val(ClaimItem.Value(297, detailNumber).StringValue);
			if (string.IsNullOrEmpty(tempstr))
				tempstr = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
			tempstr = DatabaseWrapper.CodeLookup(tempstr);
			if (tempstr.Length > 28)
				tempstr = tempstr.Substring(0, 28);
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 20f, y);
			// Box 44 is built from subvalue 2 of field 298, plus "-" and subvalue 3 when present,
			// plus subvalue 4 with no separator. A rate from field 302, when present, is added as
			// "  $" followed by its "MR2" form.
			tempstr = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
			if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 3).StringValue))
				tempstr += "-" + ClaimItem.SubValue(298, detailNumber, 3).StringValue;
			if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 4).StringValue))
				tempstr += ClaimItem.SubValue(298, detailNumber, 4).StringValue;
			if (!string.IsNullOrEmpty(ClaimItem.Value(302, detailNumber).StringValue))
				tempstr += "  $" + ClaimItem.Oconv("MR2", 302, detailNumber);
			oPrinter.DrawString(tempstr, BigFont2, Brushes.Black, 78f, y);

			int nFld;
			// Code "472" in field 306 gives the service date, printed as the first "-" piece of
			// the date built from fields 308 and 307.
			if (ClaimItem.Value(306, detailNumber).Locate("472", out nFld, "AL"))
			{
				tempstr = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, nFld).StringValue, ClaimItem.SubValue(307, detailNumber, nFld).StringValue), 1, "-");
				oPrinter.DrawString(tempstr, BigFont2, Brushes.Black, 103f, y);
			}				
			// Units from field 301, followed by field 300 in parentheses when that is not empty.
			tempstr = ClaimItem.Value(301, detailNumber).StringValue;
			if (!string.IsNullOrEmpty(ClaimItem.Value(300, detailNumber).StringValue))
				tempstr += " (" + ClaimItem.Value(300, detailNumber).StringValue + ")";
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, 120f, y);
			// Each charge is laid out in a 27-wide rectangle matching its column in PaintForm,
			// using the base class's formatNum.
			RectangleF r1 = new RectangleF(new PointF(138, y), new SizeF(27, 3.756f));
			tempstr = StringFunc.FormatC(ClaimItem.Oconv("MR2", 299, detailNumber));
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, r1, formatNum);
			r1 = new RectangleF(new PointF(165, y), new SizeF(27, 3.756f));
			tempstr = StringFunc.FormatC(ClaimItem.Oconv("MR2", 303, detailNumber));
			oPrinter.DrawString(tempstr, BigFont, Brushes.Black, r1, formatNum);
			// Subvalue 2 of field 342 goes into the Repriced column, shifted left by its length
			// from x = 201.
			tempstr = ClaimItem.SubValue(342, detailNumber, 2).StringValue;
			oPrinter.DrawString(tempstr, BigFont2, Brushes.Black, 201 - tempstr.Length, y);
			BigFont.Dispose();
			BigFont2.Dispose();

		}

	}
}
