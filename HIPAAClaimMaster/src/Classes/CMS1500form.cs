/*
 * Prints a professional health insurance claim form and fills it from one claim held in a
 * DynamicArray, whose fields are read as ClaimItem[field, value] with deeper subvalue and text
 * parts. PaintForm draws the empty grid of numbered boxes and labels, WriteHeader writes the
 * claim-level data into those boxes, and ExtractDetail writes one service line into one of the six
 * rows, picking the row from the detail number. PaintForm sets the YearFormat that WriteHeader
 * uses for dates, and WriteHeader sets the strRendering choice that ExtractDetail uses for line
 * provider IDs, so for each claim the calls need to run in that order. Registry options read
 * through reg turn parts of the layout on or off. The coordinates in all three methods are tied
 * together, so a box moved in PaintForm needs its data positions moved as well.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using HIPAAClaimMaster.Classes;

using System.IO;
using HIPAAUtilities;
using DynamicArrayNamespace;
using HIPAAClaimEntry;
using HIPAAClaimMasterBase;
using StringFunction = HIPAAUtilities.StringFunc;
using HIPAAClaimMaster;
namespace HIPAAClaimMaster.Classes
{
	internal class CMS1500form : HIPPAForms
	{
		
		/// <summary>
		/// Used only for the "1500" title inside the small frame at the top left. The label fonts
		/// LabelFont and HeaderFont are not declared here and come from the base class.
		/// </summary>
		private Font TitleFont;
		/// <summary>
		/// Bold 7 pt font, used only for the two footer notes printed just under the closing bar at
		/// Y 253.
		/// </summary>
		private Font SubheaderFont;
		/// <summary>
		/// Main 10.25 pt bold font for claim data. The box 26 font sizing in WriteHeader starts
		/// from this same 10.25 size, and ExtractDetail swaps it for DataFont2 when any of its
		/// extra-text options is on.
		/// </summary>
		private Font DataFont;
		/// <summary>
		/// Smaller 9 pt bold font for tight spots: the sender number and references at the top, the
		/// provider blocks in boxes 31 to 33, and the provider IDs in columns 24I and 24J.
		/// </summary>
		private Font DataFont2;
		/// <summary>
		/// Chooses YES or NO in box 20. It is set once at construction, so one instance prints
		/// every claim with the same answer.
		/// </summary>
		private bool IndependantLabFlag;
		
		/// <summary>
		/// Set by every WriteHeader call to "Rendering", "Billing" or "PayTo" and kept on the
		/// object. The ExtractDetail calls that follow for the same claim therefore pick their
		/// claim-level provider ID from the same source. It is null until WriteHeader first runs.
		/// </summary>
		private string strRendering;
		
		/// <summary>
		/// Conversion code handed to ClaimItem.Oconv for each printed date: "D4/" when the UseYYYY
		/// setting is on, otherwise "D2/". It is null until PaintForm runs.
		/// </summary>
		private string YearFormat;
		
		
		
		/// <summary>
		/// Shared by both constructors, so the flag, the fonts and the row count are set the same
		/// way whichever constructor creates the form.
		/// </summary>
		private void Initialize(bool indLabFl)
		{
			IndependantLabFlag = indLabFl;
			TitleFont = new Font("Times", 13, FontStyle.Regular);
			SubheaderFont = new Font("Arial", 7, FontStyle.Bold);
			DataFont = new Font("Arial", 10.25F, FontStyle.Bold);
			DataFont2 = new Font("Arial", 9, FontStyle.Bold);
			// Must match the six rows drawn in PaintForm, since ExtractDetail uses LinesPerPage to
			// place each line on its page.
			nLinesPerPage = 6;
		}
		
		/// <summary>
		/// Passes the drawing surface to the base class, then sets up the fonts and the lab flag.
		/// </summary>
		public CMS1500form(Graphics gr, bool indLabFl) : base(gr)
		{
			Initialize(indLabFl);
		}
		
		/// <summary>
		/// Chains to the base class's parameterless constructor, so no Graphics is supplied here.
		/// Initialize still runs, so the fonts and the lab flag are ready.
		/// </summary>
		public CMS1500form(bool indLabFl)
		{
			Initialize(indLabFl);
		}
		
		/// <summary>
		/// Draws the empty form. Every box sits at fixed coordinates, and WriteHeader and
		/// ExtractDetail print their data at positions laid out against these boxes, so moving or
		/// resizing a box here means moving the matching data draws too. All drawing uses the base
		/// class's oPrinter, DrawPen and PaintBrush.
		/// </summary>
		public override void PaintForm()
		{
			// The year format is read from the registry on every paint, and WriteHeader uses it
			// afterwards for all dates.
			YearFormat = reg.BooleanValue("UseYYYY")?@"D4/":@"D2/";
			ScaleImage("ProfScale", 1);
			// With this setting on, the scale is applied but no form is drawn, so data prints onto
			// pre-printed paper.
			if (Convert.ToBoolean(reg["ProfessionalNoForm"]))
			{
				return;
			}
			// DrawRectangle takes a corner plus a width and height, so this frame covers X 8 to 20
			// and Y 16 to 20.5 around the title text.
			oPrinter.DrawRectangle(DrawPen, 8, 16, 12, 4.5f);
			oPrinter.DrawString("1500", TitleFont, PaintBrush, 9, 16);

            oPrinter.DrawString("HEALTH INSURANCE CLAIM FORM", HeaderFont, PaintBrush, 8, 22);
			oPrinter.DrawString("Create Date: ", LabelFont, PaintBrush, 8, 6);

            oPrinter.DrawString("Sender's EDI No: ", LabelFont, PaintBrush, 125, 6);
			oPrinter.DrawString("APPROVED BY NATIONAL UNIFORM BILLING COMMISION 08/05", LabelFont, PaintBrush, 8, 26);


            // Two groups of three 2.2 by 3 boxes, one near each side edge just above box 1. Within
            // each group, every box starts where the previous one ends: 9, 11.2 and 13.4 on the
            // left, and 190.4, 192.6 and 194.8 on the right.
            oPrinter.DrawRectangle(DrawPen, 9, 30, 2.2f, 3);
			oPrinter.DrawRectangle(DrawPen, 11.2f, 30, 2.2f, 3);
			oPrinter.DrawRectangle(DrawPen, 13.4f, 30, 2.2f, 3);
			oPrinter.DrawRectangle(DrawPen, 190.4f, 30, 2.2f, 3);
			oPrinter.DrawRectangle(DrawPen, 192.6f, 30, 2.2f, 3);
			oPrinter.DrawRectangle(DrawPen, 194.8f, 30, 2.2f, 3);

            // Unlike DrawRectangle, InfoBox takes two corners: left, top, right, bottom. The box
            // 1a call below shows this, because it starts at X 125 where this box ends and both
            // span Y 33 to 41.
            InfoBox(8, 33, 125, 41, "1.  MEDICARE");
			// The seven payer-type boxes sit at X 8.3, 25, 42, 62.5, 79, 98 and 113.5. WriteHeader
			// checks them with CheckedBox at slightly smaller X values (8, 24.7, 41.7, 62, 78.8,
			// 97.6 and 113), so the two lists have to move together.
			CheckBox(8.3F, 37, "(Medicare #)");

            CheckBox(25, 37, "(Medicaid #)");
			CheckBox(42, 37, "(Sponsor's SSN)");
			CheckBox(62.5F, 37, "(Member ID#)");
			CheckBox(79, 37, "(SSN or ID)");
			CheckBox(98, 37, "(SSN)");
			CheckBox(113.5F, 37, "(ID)");
			oPrinter.DrawString("MEDICAID", LabelFont, PaintBrush, 29.5F, 33.5F);
			oPrinter.DrawString("TRICARE", LabelFont, PaintBrush, 48, 33.5F);
			oPrinter.DrawString("CHAMPUS", LabelFont, PaintBrush, 48, 35.5F);
			oPrinter.DrawString("CHAMPVA", LabelFont, PaintBrush, 67, 33.5F);
			oPrinter.DrawString("GROUP", LabelFont, PaintBrush, 84, 33.5F);
			oPrinter.DrawString("HEALTH PLAN", LabelFont, PaintBrush, 84, 35.5F);
			oPrinter.DrawString("FECA", LabelFont, PaintBrush, 102, 33.5F);
			oPrinter.DrawString("BLK LUNG", LabelFont, PaintBrush, 102, 35.5F);
			oPrinter.DrawString("OTHER", LabelFont, PaintBrush, 115, 33.5F);
			InfoBox(125, 33, 197, 41, "1a. INSURED'S I.D. NUMBER                           (For Program in Item 1)");
			InfoBox(8, 41, 76, 49, "2. PATIENT'S NAME (Last Name,First Name, Middle Initial)");
			InfoBox(76, 41, 125, 49, "3. PATIENT'S BIRTH DATE          SEX");
			CheckBox(106, 45, "M", "Left");
			CheckBox(118, 45, "F", "Left");
			InfoBox(125, 41, 197, 49, "4. INSURED'S NAME(Last Name,First Name ,Middle Initial)");
			InfoBox(8, 49, 76, 57, "5. PATIENT'S ADDRESS (No.,Street)");
			InfoBox(8, 57, 68, 65, "CITY");
			InfoBox(68, 57, 76, 65, "STATE");
			InfoBox(8, 65, 39, 73, "ZIP CODE");
			InfoBox(39, 65, 76, 73, "TELEPHONE");
			InfoBox(76, 49, 125, 57, "6. PATIENT'S RELATIONSHIP TO INSURED");
			CheckBox(84, 53, "Self", "Left");
			CheckBox(96, 53, "Spouse", "Left");
			CheckBox(106, 53, "Child", "Left");
			CheckBox(118, 53, "Other", "Left");
			InfoBox(125, 49, 197, 57, "7. INSURED'S ADDRESS (No.,Street)");
			InfoBox(125, 57, 181, 65, "CITY");
			InfoBox(181, 57, 197, 65, "STATE");
			InfoBox(125, 65, 156, 73, "ZIP CODE");
			InfoBox(156, 65, 197, 73, "TELEPHONE");
			InfoBox(76, 57, 125, 73, "8. PATIENT'S STATUS");
			CheckBox(89, 61, "Single", "Left");
			CheckBox(103.5F, 61, "Married", "Left");
			CheckBox(118, 61, "Other", "Left");
			CheckBox(89, 69, "Employed", "Left");
			oPrinter.DrawString("Full Time", LabelFont, PaintBrush, 92.9F, 68);
			oPrinter.DrawString("Student", LabelFont, PaintBrush, 92.9F, 70);
			// The boxes at 103.5 and 118 get empty labels because their two-line student text is
			// drawn separately with DrawString at Y 68 and 70.
			CheckBox(103.5F, 69, "");
			oPrinter.DrawString("Part Time", LabelFont, PaintBrush, 103.5F + 3.8F, 68);
			oPrinter.DrawString("Student", LabelFont, PaintBrush, 103.5F + 3.8F, 70);
			CheckBox(118, 69, "");
			InfoBox(8, 73, 76, 81, "9. OTHER INSURED'S NAME (Last,First, Middle Initial)");
			InfoBox(8, 81, 76, 89, "a. OTHER INSURED'S POLICY OR GROUP NUMBER");
			InfoBox(8, 89, 76, 97, "b. OTHER INSURED'S DATE OF BIRTH               SEX");
			CheckBox(48, 92.8F, "M", "Left");
			CheckBox(62, 92.8F, "F", "Left");
			InfoBox(8, 97, 76, 105, "c. EMPLOYER'S NAME OR SCHOOL NAME");
			InfoBox(76, 73, 125, 105, "10. IS PATIENT'S CONDITION RELATED TO:");
			oPrinter.DrawString("a. EMPLOYMENT? (Current or Previous)", LabelFont, PaintBrush, 80, 81);
			CheckBox(89, 84.3F, "YES");
			CheckBox(103.5F, 84.3F, "NO");
			oPrinter.DrawString("b. AUTO ACCIDENT              PLACE (State)", LabelFont, PaintBrush, 80, 89);
			CheckBox(89, 92.3F, "YES");
			CheckBox(103.5F, 92.3F, "NO");
			// Draws the slot for the accident state. WriteHeader prints value 4 of field 118
			// inside it, at X 114, Y 92.
			oPrinter.DrawString("|_____|", LabelFont, PaintBrush, 114, 93.5F);
			oPrinter.DrawString("c. OTHER ACCIDENT", LabelFont, PaintBrush, 80, 97);
			CheckBox(89, 100.3F, "YES");
			CheckBox(103.5F, 100.3F, "NO");
			InfoBox(76, 105, 125, 113, "10d. RESERVED FOR LOCAL USE");
			InfoBox(125, 73, 197, 81, "11. INSURED'S POLICY GROUP OR FECA NUMBER");
			InfoBox(125, 81, 197, 89, "a. INSURED'S DATE OF BIRTH                      SEX");
			CheckBox(168, 84.3F, "M", "Left");
			CheckBox(185, 84.3F, "F", "Left");
			InfoBox(125, 89, 197, 97, "b. EMPLOYER'S NAME OR SCHOOL NAME");
			InfoBox(125, 97, 197, 105, "c. INSURANCE PLAN NAME OR PROGRAM NAME");
			InfoBox(8, 105, 76, 113, "d. INSURANCE PLAN NAME OR PROGRAM NAME");
			InfoBox(125, 105, 197, 113, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?");
			CheckBox(130, 109.3F, "YES");
			CheckBox(142, 109.3F, "NO       If yes,return to and complete item 9 a-d");
			InfoBox(8, 113, 125, 128, "12. PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE");
			oPrinter.DrawString("I authorize the release of any medical or other info necessary", LabelFont, PaintBrush, 68, 113.5F);
			oPrinter.DrawString("to process this claim. I also request payment of government benefits either to myself or to the party who accepts assignment", LabelFont, PaintBrush, 12, 115.5F);
			oPrinter.DrawString("below", LabelFont, PaintBrush, 12, 117.5F);

            InfoBox(125, 113, 197, 128, "13. INSURED'S OR AUTHORIZED PERSON'S SIGNATURE");
			oPrinter.DrawString("I authorize", LabelFont, PaintBrush, 182, 113.5F);
			oPrinter.DrawString("payment of medical benefits to the undersigned physician or supplier for", LabelFont, PaintBrush, 129, 115.5F);
			oPrinter.DrawString("services described below.", LabelFont, PaintBrush, 129, 117.5F);
			// A 0.5 mm filled bar across the full width (X 8 plus 189 reaches 197) that separates
			// boxes 1 to 13 from the section below. The same bar closes the form at Y 252.
			oPrinter.FillRectangle(PaintBrush, 8, 128, 189, 0.5F);
			InfoBox(8, 128.5F, 72, 136.5F, "14. DATE OF CURRENT ");
			oPrinter.DrawString("ILLNESS (First Symtom) OR", LabelFont, PaintBrush, 45, 129);
			oPrinter.DrawString("INJURY (Accident) OR", LabelFont, PaintBrush, 45, 131);
			oPrinter.DrawString("PREGNANCY (LMP)", LabelFont, PaintBrush, 45, 133);

            InfoBox(72, 128.5F, 125, 136.5F, "15.IF PATIENT HAS HAD SAME OR SIMILAR ILLNESS");
			oPrinter.DrawString("GIVE FIRST DATE", LabelFont, PaintBrush, 79, 132);

            InfoBox(125, 128.5F, 197, 136.5F, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION");
			oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 134);
			InfoBox(8, 136.5F, 72, 144.5F, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE");
			InfoBox(72, 136.5F, 125, 144.5F, "17a.");
			oPrinter.DrawString("17b.   NPI", LabelFont, PaintBrush, 73, 141);
			// These two vertical lines split box 17a/17b into a qualifier column from 77.5 to 82.5
			// and an ID column. WriteHeader draws the referring NPI at X 83.5, Y 141 in the lower
			// half, and any qualifier plus other ID from X 78 at Y 137 in the upper half, above
			// the dashed line at 140.5.
			oPrinter.DrawLine(DrawPen, 77.5F, 136.5F, 77.5F, 144.5F);
			oPrinter.DrawLine(DrawPen, 82.5F, 136.5F, 82.5F, 144.5F);
			// The shared pen switches to dashed just for this line and goes back to solid at once,
			// because later boxes use the same pen.
			DrawPen.DashStyle = DashStyle.Dash;
			oPrinter.DrawLine(DrawPen, 72, 140.5F, 125, 140.5F);
			DrawPen.DashStyle = DashStyle.Solid;
			InfoBox(125, 136.5F, 197, 144.5F, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES");
			oPrinter.DrawString("FROM                                                     TO", LabelFont, PaintBrush, 129, 142);
			InfoBox(8, 144.5F, 125, 152.5F, "19. RESERVED FOR LOCAL USE");

            InfoBox(125, 144.5F, 197, 152.5F, "20. OUTSIDE LAB?                          $ CHARGES");
			CheckBox(129.5F, 148.2F, "YES");
			CheckBox(141.5F, 148.2F, "NO");
			InfoBox(8, 152.5F, 125, 168.5F, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY (Relate Items 1,2,3 or 4 to Item 24e by Line)");
			// Only labels 1 to 4 are printed on the blank form. WriteHeader adds labels 5 to 8 at
			// X 44 and 106, and only when those diagnoses exist.
			oPrinter.DrawString("1...", LabelFont, PaintBrush, 11, 159);
			oPrinter.DrawString("2...", LabelFont, PaintBrush, 11, 166);
			oPrinter.DrawString("4...", LabelFont, PaintBrush, 77, 166);
			oPrinter.DrawString("3...", LabelFont, PaintBrush, 77, 159);
			InfoBox(125, 152.5F, 197, 160.5F, "22. MEDICAID RESUBMISSION");
			oPrinter.DrawString("CODE                  ", LabelFont, PaintBrush, 132, 155);

            oPrinter.DrawString("|  ORIGINAL REF. NO.", LabelFont, PaintBrush, 164, 154);

            InfoBox(125, 160.5F, 197, 168.5F, "23. PRIOR AUTHORIZATION NUMBER");

            // The headers for columns A to J share their left and right edges with the row
            // rectangles drawn in the loop below. For example, column D runs from 66 to 108 in
            // both.
            InfoBox(8, 168.5F, 51, 176.5F, "A.   DATE(S) OF SERVICE");
			InfoBox(51, 168.5F, 58.5F, 176.5F, "  B.");
			InfoBox(58.5F, 168.5F, 66, 176.5F, "   C.");
			InfoBox(66, 168.5F, 108, 176.5F, "D. PROCEDURES,SERVICES OR SUPPLY");
			InfoBox(108, 168.5F, 125, 176.5F, "          E.");
			InfoBox(125, 168.5F, 149, 176.5F, "           F.");
			InfoBox(149, 168.5F, 156, 176.5F, "   G.");
			InfoBox(156, 168.5F, 161.5F, 176.5F, " H.");
			InfoBox(161.5F, 168.5F, 167, 176.5F, " I.");
			InfoBox(167, 168.5F, 197, 176.5F, "                  J.");
			oPrinter.DrawString("PLACE", LabelFont, PaintBrush, 51.3F, 171);
			oPrinter.DrawString("EMG", LabelFont, PaintBrush, 59.5F, 173);
			oPrinter.DrawString("DIAGNOSIS", LabelFont, PaintBrush, 112, 171);
			oPrinter.DrawString("DAYS", LabelFont, PaintBrush, 149.5F, 171);
			oPrinter.DrawString("EPS", LabelFont, PaintBrush, 157, 171);
			oPrinter.DrawString("RENDERING", LabelFont, PaintBrush, 175, 171);
			oPrinter.DrawString("FROM                              TO", LabelFont, PaintBrush, 16, 172);
			oPrinter.DrawString("CPT/HCPCS                    MODIFIER", LabelFont, PaintBrush, 68, 173);
			oPrinter.DrawString("POINTER", LabelFont, PaintBrush, 113, 173);
			oPrinter.DrawString("$ CHARGES", LabelFont, PaintBrush, 131, 173);
			oPrinter.DrawString("UNITS", LabelFont, PaintBrush, 149.1F, 174.2F);
			oPrinter.DrawString("ID.", LabelFont, PaintBrush, 163, 172);
			oPrinter.DrawString("QUAL", LabelFont, PaintBrush, 161.5F, 174.2F);
			oPrinter.DrawString("PROVIDER ID. #", LabelFont, PaintBrush, 172, 173);
			
			// Six service rows, 7.92 mm each from 176.5, matching the six lines per page set in
			// Initialize.
			for (short X = 0; X <= 5; X++)
			{
				// With X from 0 to 5, the last row ends at 176.5 plus 6 times 7.92, which is
				// 224.02. That meets the top of boxes 25 to 30 at 224.
				oPrinter.DrawRectangle(DrawPen, 8, 176.5F + X * 7.92F, 43, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 51, 176.5F + X * 7.92F, 7.5F, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 58.5F, 176.5F + X * 7.92F, 7.5F, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 66, 176.5F + X * 7.92F, 42, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 108, 176.5F + X * 7.92F, 17, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 125, 176.5F + X * 7.92F, 24, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 149, 176.5F + X * 7.92F, 7, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 156, 176.5F + X * 7.92F, 5.5F, 7.92F);
				oPrinter.DrawRectangle(DrawPen, 161.5F, 176.5F + X * 7.92F, 5.5F, 7.92F);
				DrawPen.DashStyle = DashStyle.Dash;
				oPrinter.DrawLine(DrawPen, 161.5F, 176.5F + X * 7.92F + 4, 197, 176.5F + X * 7.92F + 4);
				DrawPen.DashStyle = DashStyle.Solid;
				oPrinter.DrawString("NPI", LabelFont, PaintBrush, 163, 176.5F + X * 7.92F + 5.5F);
				oPrinter.DrawRectangle(DrawPen, 167, 176.5F + X * 7.92F, 30, 7.92F);
			}
			
			InfoBox(8, 224, 61, 232, "25. FEDERAL TAX I.D. NUMBER");
			// The SSN and EIN boxes at 46.5 and 51.5 pair with the CheckedBox X values in
			// WriteHeader: 46.1 for SSN and 51 for EIN.
			CheckBox(46.5F, 228.3F, "SSN", "Above");
			CheckBox(51.5F, 228.3F, "EIN", "Above");
			InfoBox(61, 224, 96, 232, "26. PATIENT'S ACCOUNT NO.");
			InfoBox(96, 224, 125, 232, "27. ACCEPT ASSIGNMENT?");
			// YES at 97 and NO at 108.5 pair with the 96.6 and 108.1 that WriteHeader checks from
			// field 114.
			CheckBox(97, 228.3F, "YES");
			CheckBox(108.5F, 228.3F, "NO");
			// Boxes 28, 29 and 30 span X 125 to 154, 154 to 177 and 177 to 197. WriteHeader
			// right-aligns the totals into RectangleF areas built from these same edges, for
			// example 125, 224, width 29, height 8 for box 28.
			InfoBox(125, 224, 154, 232, "28. TOTAL CHARGE");

            InfoBox(154, 224, 177, 232, "29. AMOUNT PAID");
			InfoBox(177, 224, 197, 232, "30. BALANCE DUE");
			InfoBox(8, 232, 61, 252, "31. RENDERING PROVIDER");

            oPrinter.DrawString("On File                                Date", LabelFont, PaintBrush, 16, 241);

            InfoBox(61, 232, 125, 252, "32. SERVICE FACILITY LOCATION INFORMATION");
			// The a and b sub-boxes hold the NPI and the other ID. ShowProvider prints them at
			// posX plus 2 and posX plus 27. With posX 62 that gives 64 and 89, inside 61 to 87 and
			// 87 to 125.
			InfoBox(61, 248, 87, 252, "a.");
			InfoBox(87, 248, 125, 252, "b.");

            InfoBox(125, 232, 197, 252, "33. BILLING PROVIDER'S INFO & PH #");
			InfoBox(125, 248, 150, 252, "a.");
			InfoBox(150, 248, 197, 252, "b.");
			// Closing bar under the provider boxes. The footer texts, the claim frequency line and
			// the TEST CLAIM banner from WriteHeader all print below it.
			oPrinter.FillRectangle(PaintBrush, 8, 252, 189, 0.5F);
			oPrinter.DrawString("NUCC Instruction Manual available at: www.nucc.org", SubheaderFont, PaintBrush, 8, 253);
			oPrinter.DrawString("For Illustration purposes only. Not for Claim Submission", SubheaderFont, PaintBrush, 127, 253);
        }

        /// <summary>
        /// Writes all claim-level data into boxes 1 to 33 and the top margin. Values are read as
        /// ClaimItem[field, value], with SubValue and TextValue reaching deeper parts. Locate finds
        /// the position of a qualifier code so the matching value of a related field can be read.
        /// Totals in boxes 28 to 30 print only on the last page. The method also sets strRendering
        /// for the ExtractDetail calls that follow, and it draws the page number last.
        /// </summary>
        public override void WriteHeader(DynamicArray ClaimItem)
        {

            int i;
            double amt;
            long chargeTotal = 0L;


            // Value 4 of field 2 decides the post-adjudicated banner, drawn at X 90, Y 22 beside
            // the form title. Its font is disposed as soon as the banner is drawn.
            if (Handlers837.PostAdjudicatedClaim(ClaimItem[2, 4].StringValue))
            {
                using (Font postAdjudicatedFont = new Font("Arial", 13, FontStyle.Bold))
                {
                    oPrinter.DrawString("Post Adjudicated Claim", postAdjudicatedFont, Brushes.Black, 90, 22);
                }
            }

            // Two local fonts: 8 pt bold for text squeezed into narrow boxes, and 6 pt for the box
            // 19 notes. Both are disposed at the very end of the method.
            Font DataFontBoldSmall = new Font("Arial", 8, FontStyle.Bold);
            Font DataFontSmall = new Font("Arial", 6, FontStyle.Regular);
            // Calculate runs here, before the box 29 and box 30 blocks read PaymentsByOthers,
            // PatientPaid and Benefit from this object.
            Claim claim = new Claim(ClaimItem);
            claim.Calculate();

            // The same lookup fills lineNum, which the box 31 block reads later only when
            // strRendering is "Rendering". In every other case lineNum is unused.
            if (ClaimItem[220, 1].Locate("82", out var lineNum, "AL"))
            {
                // Because strRendering is a field, this choice carries over to every ExtractDetail
                // call for the claim, where it picks the fallback ID for column 24J.
                strRendering = "Rendering";
            }
            else if (ClaimItem[17, 1].StringValue == "BI")
            {
                strRendering = "Billing";
            }
            else
            {
                // Entity code "PT" picks pay-to. Any other code, or an empty one, falls back to
                // billing, the same as "BI".
                strRendering = ClaimItem[17, 1].StringValue == "PT" ? "PayTo" : "Billing";
            }

            // Everything after this point draws in millimetres, which matches the coordinates used
            // for the form layout.
            oPrinter.PageUnit = GraphicsUnit.Millimeter;

            // Value 1 of field 1 prints at X 145, just right of the "Sender's EDI No:" label that
            // PaintForm draws at 125.
            oPrinter.DrawString(ClaimItem[1, 1].StringValue, DataFont2, Brushes.Black, 145, 5.5F);
            // The create date from field 3, value 1, prints under its label at X 8, using the
            // YearFormat code set in PaintForm.
            oPrinter.DrawString(ClaimItem.Oconv(YearFormat, 3, 1), DataFont2, Brushes.Black, 8, 8);
            // refYPos starts at 6 and steps 3 mm for each matching reference, so three matches
            // print at 6, 9 and 12. Labels go at X 35 and values at X 60, half a millimetre
            // higher.
            float refYPos = 6;
            for (i = 1; i <= ClaimItem.Count(134); i++)
            {
                // The substring test alone would also match partial text such as "9" or "C 9". The
                // switch below only draws a label for an exact code, but the value still prints
                // and the row still advances for a partial match.
                if ("D9 9C 9A X4".Contains(ClaimItem[134, i].StringValue) && !string.IsNullOrEmpty(ClaimItem[134, i].StringValue))
                {
                    switch (ClaimItem[134, i].StringValue)
                    {
                        case "D9":
                            oPrinter.DrawString("Clearing House ID: ", LabelFont, PaintBrush, 35, refYPos);
                            break;
                        case "9C":
                            oPrinter.DrawString("Adj. Repriced Claim No: ", LabelFont, PaintBrush, 35, refYPos);
                            break;
                        case "9A":
                            oPrinter.DrawString("Repricer's Claim No: ", LabelFont, PaintBrush, 35, refYPos);
                            break;
                        case "X4":
                            oPrinter.DrawString("CLIA Number", LabelFont, PaintBrush, 35, refYPos);
                            break;
                    }

                    oPrinter.DrawString(ClaimItem[135, i].StringValue, DataFont2, Brushes.Black, 60, refYPos - 0.5F);
                    refYPos += 3;
                }
            }

            if (!reg.BooleanValue("RemoveHeader"))
            {
                // Three lines at X 110, 4 mm apart at Y 10, 14 and 18: the value of field 80, the
                // field 83 text with spaces in place of subvalue marks, and the line built from
                // fields 84 to 86.
                oPrinter.DrawString(ClaimItem[80, 1].StringValue, DataFont, Brushes.Black, 110, 10);
                oPrinter.DrawString(ClaimItem[83, 1].StringValue.Replace("" + HIPAAUtilities.Unidata.SVM, " "), DataFont, Brushes.Black, 110, 14);
                // Trim strips both spaces and commas from the ends. With fields 84 and 86 empty
                // and field 85 holding "AB", the text ", AB " becomes "AB".
                oPrinter.DrawString((ClaimItem[84, 1].StringValue + ", " + ClaimItem[85, 1].StringValue + " " + ClaimItem[86, 1].StringValue).Trim(' ', ','), DataFont, Brushes.Black, 110, 18);
            }


            // The value is used as an X coordinate, not a Y coordinate. It picks the payer-type
            // checkbox in box 1. Unknown codes go to OTHER at 113.
            switch (ClaimItem[53, 1].StringValue)
            {
                case "MB":
                    refYPos = 8;
                    break;
                case "MC":
                    refYPos = 24.7F;
                    break;
                case "CH":
                    refYPos = 41.7F;
                    break;
                case "VA":
                    refYPos = 62;
                    break;
                case "09":
                case "BL":
                case "CI":
                case "HM":
                    refYPos = 78.8F;
                    break;
                default:
                    refYPos = 113;
                    break;
            }

            // refYPos here holds the X chosen by the payer-type switch. 36 is the row of the box 1
            // checkboxes, which PaintForm draws at Y 37.
            CheckedBox(refYPos, 36);


            // Code "41" marks FECA and "12" marks group health plan. Either one adds a second
            // check alongside the payer type.
            if (ClaimItem[137, 1].StringValue == "41")
            {
                CheckedBox(97.6F, 36);
            }
            else if (ClaimItem[137, 1].StringValue == "12")
            {
                CheckedBox(78.8F, 36);
            }


            // Value 1 of field 65 fills box 1a.
            oPrinter.DrawString(ClaimItem[65, 1].StringValue, DataFont, Brushes.Black, 129, 36);

            // Builds the box 2 name from value 1 of fields 90 to 93 as "a, b c d". For example,
            // "LAST", "FIRST", "M" and an empty fourth part give "LAST, FIRST M" once Trim removes
            // the trailing spaces.
            string tmp = (ClaimItem[90, 1].StringValue + ", " + ClaimItem[91, 1].StringValue + " " + ClaimItem[92, 1].StringValue + " " + ClaimItem[93, 1].StringValue).Trim();
            // After Trim, a name with every part empty reduces to just ",", which is cleared here
            // so the comma does not print.
            if (tmp.Trim() == ",")
            {
                tmp = "";
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 11, 44);
            // Birth date from field 102, converted with YearFormat, printed in the box 3 date area
            // at X 80.
            oPrinter.DrawString(ClaimItem.Oconv(YearFormat, 102, 1), DataFont, Brushes.Black, 80, 44);
            refYPos = 44;
            // The whole of field 103 is compared, so only a field holding exactly "M" or "F" gets
            // a check. Any other value leaves both boxes empty.
            switch (ClaimItem.Field(103).StringValue)
            {
                case "M":
                    CheckedBox(105.6F, refYPos);
                    break;
                case "F":
                    CheckedBox(117.6F, refYPos);
                    break;
            }

            // Value 1 of fields 60 to 63 is the insured for box 4. Value 2 of the same fields is
            // printed further down as the other insured in box 9.
            tmp = (ClaimItem[60, 1].StringValue + ", " + ClaimItem[61, 1].StringValue + " " + ClaimItem[62, 1].StringValue + " " + ClaimItem[63, 1].StringValue).Trim();
            if (tmp.Trim() == ",")
            {
                tmp = "";
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 129, 44);
            // Addresses under 36 characters print on one line at full size. Longer ones split into
            // two lines in the 8 pt font, using the second value when there is one, otherwise
            // cutting at character 36.
            if (ClaimItem.Field(96).StringValue.Length < 36)
            {
                // Value marks inside field 96 become spaces, so a two-value address prints as one
                // line.
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace("" + HIPAAUtilities.Unidata.VM, " "), DataFont, Brushes.Black, 11, 52);
            }
            else if (!string.IsNullOrEmpty(ClaimItem[96, 2].StringValue))
            {
                oPrinter.DrawString(ClaimItem[96, 1].StringValue, DataFontBoldSmall, Brushes.Black, 11, 51);
                oPrinter.DrawString(ClaimItem[96, 2].StringValue, DataFontBoldSmall, Brushes.Black, 11, 53.5f);
            }
            else
            {
                // Replacing each value mark with one space keeps the length the same, so after the
                // 36-character check both Substring(0, 36) and Substring(36) stay in range. For a
                // 50-character address, the second line holds the last 14 characters.
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace("" + HIPAAUtilities.Unidata.VM, " ").Substring(0, 36), DataFontBoldSmall, Brushes.Black, 11, 51);
                oPrinter.DrawString(ClaimItem.Field(96).StringValue.Replace("" + HIPAAUtilities.Unidata.VM, " ").Substring(36), DataFontBoldSmall, Brushes.Black, 11, 53.5f);
            }

            // Same three-way split for the insured address. Its parts are the subvalues of field
            // 66, value 1, rather than the values of a field, so SVM marks are replaced instead of
            // VM.
            if (ClaimItem[66, 1].StringValue.Length < 36)
            {
                oPrinter.DrawString(ClaimItem[66, 1].StringValue.Replace("" + HIPAAUtilities.Unidata.SVM, " "), DataFont, Brushes.Black, 129, 52);
            }
            else if (!string.IsNullOrEmpty(ClaimItem.SubValue(66, 1, 2).StringValue))
            {
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 1).StringValue, DataFontBoldSmall, Brushes.Black, 129, 51);
                oPrinter.DrawString(ClaimItem.SubValue(66, 1, 2).StringValue, DataFontBoldSmall, Brushes.Black, 129, 53.6f);
            }
            else
            {
                oPrinter.DrawString(ClaimItem[66, 1].StringValue.Replace("" + HIPAAUtilities.Unidata.SVM, " ").Substring(0, 36), DataFontBoldSmall, Brushes.Black, 129, 51);
                oPrinter.DrawString(ClaimItem[66, 1].StringValue.Replace("" + HIPAAUtilities.Unidata.SVM, " ").Substring(36), DataFontBoldSmall, Brushes.Black, 129, 53.6f);
            }

            float refXPos = 117.5F;
            // Relationship codes: "18" is self, "01" is spouse, "19" is child. Any other code
            // checks Other.
            switch (ClaimItem[54, 1].StringValue)
            {
                case "18":
                    refXPos = 83.5F;
                    break;
                case "01":
                    refXPos = 95.5F;
                    break;
                case "19":
                    refXPos = 105.5F;
                    break;
            }

            CheckedBox(refXPos, 52.6F);
            // City and state for both addresses line up with the CITY and STATE boxes, all at Y
            // 60: the patient at X 11 and 69, the insured at X 129 and 182.
            oPrinter.DrawString(ClaimItem.Field(97).StringValue, DataFont, Brushes.Black, 11, 60);
            oPrinter.DrawString(ClaimItem[67, 1].StringValue, DataFont, Brushes.Black, 129, 60);
            oPrinter.DrawString(ClaimItem.Field(98).StringValue, DataFont, Brushes.Black, 69, 60);
            oPrinter.DrawString(ClaimItem[68, 1].StringValue, DataFont, Brushes.Black, 182, 60);
            // Only the first subvalue of fields 99 and 69 is passed to StringFunc.Zip for the ZIP
            // CODE boxes.
            oPrinter.DrawString(StringFunction.Zip(ClaimItem.SubValue(99, 1, 1).StringValue), DataFont, Brushes.Black, 11, 68);
            oPrinter.DrawString(StringFunction.Zip(ClaimItem.SubValue(69, 1, 1).StringValue), DataFont, Brushes.Black, 129, 68);
            tmp = (ClaimItem[60, 2].StringValue + ", " + ClaimItem[61, 2].StringValue + " " + ClaimItem[62, 2].StringValue + " " + ClaimItem[63, 2].StringValue).Trim();
            if (tmp.Trim() == ",")
            {
                tmp = "";
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 11, 76);
            // Box 9a joins value 2 of fields 51 and 65 with a space. Either part may be empty.
            oPrinter.DrawString(ClaimItem[51, 2].StringValue + " " + ClaimItem[65, 2].StringValue, DataFont, Brushes.Black, 11, 84);
            // Box 9b takes the other insured's birth date and sex from value 2 of fields 70 and
            // 71, to match the value-2 name above.
            oPrinter.DrawString(ClaimItem.Oconv(YearFormat, 70, 2), DataFont, Brushes.Black, 11, 92);
            refYPos = 92.3F;
            switch (ClaimItem[71, 2].StringValue)
            {
                case "M":
                    CheckedBox(47.8F, refYPos);
                    break;
                case "F":
                    CheckedBox(61.7F, refYPos);
                    break;
            }

            // Box 9d prints value 2 of field 52, or value 2 of field 80 when that is empty.
            tmp = ClaimItem[52, 2].StringValue;
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = ClaimItem[80, 2].StringValue;
            }

            // Names over 26 characters switch to the 8 pt font so they fit the narrower left-hand
            // box 11d area.
            if (tmp.Length > 26)
            {
                oPrinter.DrawString(tmp, DataFontBoldSmall, Brushes.Black, 11, 108);
            }
            else
            {
                oPrinter.DrawString(tmp, DataFont, Brushes.Black, 11, 108);
            }

            // Box 11 uses value 1 of field 51 and falls back to value 1 of field 52. When field 51
            // is empty, the same text also prints in box 11c below, which reads field 52, value 1
            // first.
            tmp = ClaimItem[51, 1].StringValue;
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = ClaimItem[52, 1].StringValue;
            }

            // Over 40 characters, the text wraps to a second line at character 40 in the 8 pt
            // font.
            if (tmp.Length > 40)
            {
                oPrinter.DrawString(tmp.Substring(0, 40), DataFontBoldSmall, Brushes.Black, 129, 75.2f);
                oPrinter.DrawString(tmp.Substring(40), DataFontBoldSmall, Brushes.Black, 129, 77.8f);
            }
            else
            {
                oPrinter.DrawString(tmp, DataFont, Brushes.Black, 129, 76);
            }

            // refXPos holds a Y value here (83.8). The X is 129 plus an offset, giving 167.5 for M
            // and 184.6 for F, next to the checkboxes drawn at 168 and 185.
            oPrinter.DrawString(ClaimItem.Oconv(YearFormat, 70, 1), DataFont, Brushes.Black, 129, 84);
            refXPos = 83.8F;
            switch ((string)ClaimItem[71, 1])
            {
                case "M":
                    CheckedBox(129 + 38.5F, refXPos);
                    break;
                case "F":
                    CheckedBox(129 + 55.6F, refXPos);
                    break;
            }


            // Box 11c: value 1 of field 52, or of field 80 when that is empty. It wraps at 40
            // characters in the same way as box 11.
            tmp = ClaimItem[52, 1].StringValue;
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = ClaimItem[80, 1].StringValue;
            }

            if (tmp.Length > 40)
            {
                oPrinter.DrawString(tmp.Substring(0, 40), DataFontBoldSmall, Brushes.Black, 129, 99.2f);
                oPrinter.DrawString(tmp.Substring(40), DataFontBoldSmall, Brushes.Black, 129, 101.8f);
            }
            else
            {
                oPrinter.DrawString(tmp, DataFont, Brushes.Black, 129, 100);
            }

            // Y for the box 11d YES and NO checks, next to the boxes PaintForm draws at 109.3.
            refYPos = 108.8F;

            // An empty field 60 value 2 means there is no second insured, so NO is checked in 11d.
            // Otherwise YES is checked.
            if (string.IsNullOrEmpty((string)ClaimItem[60, 2]))
            {
                CheckedBox(141.5F, refYPos);
            }
            else
            {
                CheckedBox(129.5F, refYPos);
            }


            bool flag_1 = false;
            bool flag_2 = false;
            bool flag_3 = false;
            // A related-cause code checks YES at X 88.6. Every question without a matching code
            // gets NO at X 103.1, so each of 10a-c always shows exactly one check. The Y offsets
            // from 103.1 select employment (-19.3), auto (-11.3) or other (-3.3).
            refXPos = 88.6F;
            // Every value of field 118 is checked, and any value that is not one of the three
            // codes is skipped. The Y values come to 83.8 for employment, 91.8 for auto and 99.8
            // for other, each just above the PaintForm checkboxes at 84.3, 92.3 and 100.3.
            for (i = 1; i <= ClaimItem.Count(118); i++)
            {
                switch (ClaimItem[118, i].StringValue)
                {
                    case "AA":
                        {
                            CheckedBox(refXPos, 103.1F - 11.3F);
                            flag_1 = true;
                            break;
                        }

                    case "EM":
                        {
                            CheckedBox(refXPos, 103.1F - 19.3F);
                            flag_2 = true;
                            break;
                        }

                    case "OA":
                        {
                            CheckedBox(refXPos, 103.1F - 3.3F);
                            flag_3 = true;
                            break;
                        }
                }
            }

            refXPos = 103.1F;
            if (!flag_1)
            {
                CheckedBox(refXPos, 103.1F - 11.3F);
            }

            if (!flag_2)
            {
                CheckedBox(refXPos, 103.1F - 19.3F);
            }

            if (!flag_3)
            {
                CheckedBox(refXPos, 103.1F - 3.3F);
            }

            // This reads value 4 of field 118 as the auto accident state, drawn in the PLACE slot.
            oPrinter.DrawString(ClaimItem[118, 4].StringValue, DataFont, Brushes.Black, 114, 92);
            // Value 1 of field 117 chooses the box 12 text printed at X 12, Y 120.
            tmp = ClaimItem[117, 1].StringValue;
            switch (tmp)
            {
                // Code "B" also prints the signature text in box 13. The other listed codes only
                // set the box 12 text, and any unlisted code prints its raw value.
                case "B":
                    {
                        tmp = "Signed Forms on File";
                        oPrinter.DrawString(tmp, DataFont, Brushes.Black, 129, 120);
                        break;
                    }

                case "C":
                case "M":
                case "S":
                    {
                        tmp = "Signed Forms on File";
                        break;
                    }

                case "P":
                    {
                        tmp = "Signature generated By Provider";
                        break;
                    }
            }

            // For code "B" this is the second time "Signed Forms on File" is drawn: once in box 13
            // above, and once here in box 12.
            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 12, 120);
            // Value 1 of field 116 sets the second box 12 line at Y 124. Any code not listed
            // prints nothing.
            switch (ClaimItem[116, 1].StringValue)
            {
                case "A":
                    {
                        tmp = "Release of Information on File";
                        break;
                    }

                case "I":
                    {
                        tmp = "Informed Consent to Release Information";
                        break;
                    }

                case "M":
                    {
                        tmp = "Limited or Restricted Ability";
                        break;
                    }

                case "N":
                    {
                        tmp = "No, Provider is Not Allowed to Release Data";
                        break;
                    }

                case "O":
                    {
                        tmp = "On file at Payor or at Plan Sponsor";
                        break;
                    }

                case "Y":
                    {
                        tmp = "Signature on File";
                        break;
                    }

                default:
                    {
                        tmp = "";
                        break;
                    }
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 12, 124);
            // Value 1 of field 115 sets the box 13 line at X 129, Y 124. Only "Y" and "N" have
            // text.
            switch (ClaimItem[115, 1].StringValue)
            {
                case "Y":
                    {
                        tmp = "Signature on File";
                        break;
                    }

                case "N":
                    {
                        tmp = "No , Benefits are not assigned";
                        break;
                    }

                default:
                    {
                        tmp = "";
                        break;
                    }
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 129, 124);
            tmp = "";
            int refLineNum;
            // Locate returns the position of qualifier "431" inside field 122. That position picks
            // the matching values of fields 123 and 124, which DateFormat turns into the box 14
            // date. If the qualifier is missing, tmp stays empty and an empty string is drawn.
            if (ClaimItem.Field(122).Locate("431", out refLineNum, "AL"))
            {
                tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 11, 132);

            tmp = "";
            // Qualifier "438" fills box 15 at X 100 through the same lookup.
            if (ClaimItem.Field(122).Locate("438", out refLineNum, "AL"))
            {
                tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 100, 132);

            tmp = "";
            if (ClaimItem.Field(122).Locate("314", out refLineNum, "AL"))
            {
                tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
                // Qualifier 314 holds a from-to range. Range splits it on "-" into the 16 FROM and
                // TO columns. Otherwise separate start and end qualifiers are tried.
                oPrinter.DrawString(StringFunction.Range(tmp, 1, "-"), DataFont, Brushes.Black, 144, 132);
                oPrinter.DrawString(StringFunction.Range(tmp, 2, "-"), DataFont, Brushes.Black, 176, 132);
            }
            else
            {
                tmp = "";
                // The || stops at the first qualifier found. When "297" exists, "360" is never
                // looked up, and refLineNum points at the "297" entry.
                if (ClaimItem.Field(122).Locate("297", out refLineNum, "AL") || ClaimItem.Field(122).Locate("360", out refLineNum, "AL"))
                {
                    tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
                }

                oPrinter.DrawString(tmp, DataFont, Brushes.Black, 144, 132);

                tmp = "";
                if (ClaimItem.Field(122).Locate("296", out refLineNum, "AL") || ClaimItem.Field(122).Locate("361", out refLineNum, "AL"))
                {
                    tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
                }

                oPrinter.DrawString(tmp, DataFont, Brushes.Black, 176, 132);
            }


            // The first of "DN" or "P3" found in field 220, value 1 supplies the referring
            // provider for box 17. Parts 2, 3, 4 and 6 of the matching field 221 entry form the
            // name, and Trim(' ', ',') drops the comma when parts are missing.
            if (ClaimItem.Value(220, 1).Locate("DN", out refLineNum, "AL") || ClaimItem.Value(220, 1).Locate("P3", out refLineNum, "AL"))
            {
                tmp = (ClaimItem.TextValue(221, 1, refLineNum, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, refLineNum, 3).StringValue + " " + ClaimItem.TextValue(221, 1, refLineNum, 4).StringValue + " " + ClaimItem.TextValue(221, 1, refLineNum, 6).StringValue).Trim(' ', ',');
                oPrinter.DrawString(tmp, DataFont, Brushes.Black, 11, 140);

                // When part 8 holds an ID, qualifier "XX" puts that ID in the 17b NPI slot and any
                // secondary ID from fields 227 and 228 in 17a. Any other qualifier prints the
                // qualifier and ID together in 17a. Without an ID, only the field 227 and 228 pair
                // prints, in the larger font.
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, refLineNum, 8).StringValue))
                {
                    if (ClaimItem.TextValue(221, 1, refLineNum, 7).StringValue == "XX")
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, refLineNum, 8).StringValue, DataFontBoldSmall, Brushes.Black, 83.5f, 141);
                        if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, refLineNum, 1).StringValue))
                        {
                            oPrinter.DrawString(ClaimItem.TextValue(227, 1, refLineNum, 1).StringValue + "   " + ClaimItem.TextValue(228, 1, refLineNum, 1).StringValue, DataFontBoldSmall, Brushes.Black, 78.5f, 137);
                        }
                    }
                    else
                    {
                        oPrinter.DrawString(ClaimItem.TextValue(221, 1, refLineNum, 7).StringValue + "  " + ClaimItem.TextValue(221, 1, refLineNum, 8).StringValue, DataFontBoldSmall, Brushes.Black, 78, 137);
                    }
                }
                else if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, refLineNum, 1).StringValue))
                {
                    oPrinter.DrawString(ClaimItem.TextValue(227, 1, refLineNum, 1).StringValue + "  " + ClaimItem.TextValue(228, 1, refLineNum, 1).StringValue, DataFont, Brushes.Black, 78, 137);
                }
            }

            tmp = "";
            // The box 18 FROM and TO dates come from qualifiers "435" and "096". They are not
            // split as a range the way box 16 is.
            if (ClaimItem.Field(122).Locate("435", out refLineNum, "AL"))
            {
                tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 144, 140);
            tmp = "";
            if (ClaimItem.Field(122).Locate("096", out refLineNum, "AL"))
            {
                tmp = StringFunction.DateFormat(ClaimItem[124, refLineNum].StringValue, ClaimItem[123, refLineNum].StringValue);
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 176, 140);
            int NTELines = 0;
            // Checking the whole field first skips the loop when field 136 is empty. Subvalue
            // marks inside each note become ": " before printing.
            if (!string.IsNullOrEmpty((string)ClaimItem.Field(136)))
            {
                for (i = 1; i <= ClaimItem.Count(136); i++)
                {
                    // Only four note lines fit between boxes 17 and 19. Each one steps 2 mm
                    // starting at 144.3.
                    if (i > 4)
                    {
                        break;
                    }           // there is only space for 4 NTE lines up top

                    oPrinter.DrawString(ClaimItem[136, i].StringValue.Replace("" + HIPAAUtilities.Unidata.SVM, ": "), DataFontSmall, Brushes.Black, 42, 142.3F + 2 * i);
                }
            }


            refYPos = 147.7F;
            // Box 20 gets YES when the form is built as an independent lab, otherwise NO.
            CheckedBox(IndependantLabFlag ? 129 : 141, refYPos);

            if (!string.IsNullOrEmpty((string)ClaimItem.Field(327)))
            {
                for (i = 1; i <= ClaimItem.Count(327); i++)
                {
                    if (!string.IsNullOrEmpty(ClaimItem[327, i].StringValue))
                    {
                        // Line charges are stored as integer cents. MR2 scales the sum by 100, so
                        // 12345 becomes 123.45 and prints as currency. A non-numeric entry throws
                        // here.
                        chargeTotal += Convert.ToInt64(ClaimItem[327, i].StringValue);
                    }
                }


                // The MR2 output is parsed back to a double and shown in the current culture's
                // currency format. If the parse fails, the box 20 charge stays blank. For line
                // values 12345 and 500, the total 12845 prints as 128.45 in currency form.
                if (double.TryParse(DynamicArray.OconvStr(chargeTotal.ToString(), "MR2"), out amt))
                {
                    oPrinter.DrawString(amt.ToString("C2"), DataFont, Brushes.Black, 172, 148);
                }
            }


            // Diagnosis 1 is value 1 of field 180. Diagnoses 2, 3 and 4 are the first subvalues of
            // values 1, 2 and 3 of field 184. Value n of field 184 is therefore diagnosis n plus
            // 1, which is why value 4 below gets the "5..." label.
            oPrinter.DrawString(ClaimItem[180, 1].StringValue, DataFont, Brushes.Black, 18, 158);

            oPrinter.DrawString(ClaimItem.SubValue(184, 1, 1).StringValue, DataFont, Brushes.Black, 18, 164);
            oPrinter.DrawString(ClaimItem.SubValue(184, 2, 1).StringValue, DataFont, Brushes.Black, 86, 158);
            oPrinter.DrawString(ClaimItem.SubValue(184, 3, 1).StringValue, DataFont, Brushes.Black, 86, 164);
            // Diagnosis pointers 5 to 8 get their own labels drawn only when a value exists,
            // squeezed between the printed 1-4 columns.
            if (!string.IsNullOrEmpty(ClaimItem[184, 4].StringValue))
            {
                oPrinter.DrawString("5...", LabelFont, PaintBrush, 44, 159);
                oPrinter.DrawString(ClaimItem.SubValue(184, 4, 1).StringValue, DataFont, Brushes.Black, 51, 158);
            }

            if (!string.IsNullOrEmpty(ClaimItem[184, 5].StringValue))
            {
                oPrinter.DrawString("6...", LabelFont, PaintBrush, 44, 166);
                oPrinter.DrawString(ClaimItem.SubValue(184, 5, 1).StringValue, DataFont, Brushes.Black, 51, 164);
            }

            if (!string.IsNullOrEmpty(ClaimItem[184, 6].StringValue))
            {
                oPrinter.DrawString("7...", LabelFont, PaintBrush, 106, 159);
                oPrinter.DrawString(ClaimItem.SubValue(184, 6, 1).StringValue, DataFont, Brushes.Black, 113, 158);
            }

            if (!string.IsNullOrEmpty(ClaimItem[184, 7].StringValue))
            {
                oPrinter.DrawString("8...", LabelFont, PaintBrush, 106, 166);
                oPrinter.DrawString(ClaimItem.SubValue(184, 7, 1).StringValue, DataFont, Brushes.Black, 113, 164);
            }

            // The reference with qualifier "F8" goes to box 22 at X 166. Over 15 characters, it
            // uses the 8 pt font.
            if (ClaimItem.Field(134).Locate("F8", out refLineNum, "AL"))
            {
                tmp = ClaimItem[135, refLineNum].StringValue;
                oPrinter.DrawString(tmp, tmp.Length > 15 ? DataFontBoldSmall : DataFont, Brushes.Black, 166, 156.5f);
            }

            // Box 23 takes the value for "G1", or the value for "X4" when there is no "G1". An
            // "X4" value also appears in the top reference list drawn earlier.
            if (ClaimItem.Field(134).Locate("G1", out refLineNum, "AL") || ClaimItem.Field(134).Locate("X4", out refLineNum, "AL"))
            {
                oPrinter.DrawString(ClaimItem[135, refLineNum].StringValue, DataFont, Brushes.Black, 129, 164);
            }

            refYPos = 227.8F;
            refXPos = 51;
            // The pay-to provider tax ID takes priority. "24" is EIN and "34" is SSN. With an "XX"
            // or empty qualifier, the ID is looked up in the secondary qualifiers instead.
            if (!string.IsNullOrEmpty(ClaimItem[40, 1].StringValue) || !string.IsNullOrEmpty(ClaimItem[46, 1].StringValue))
            {
                // Inside the pay-to branch, a qualifier other than "24", "34", "XX" or empty
                // prints nothing in box 25. The billing fields below are not tried either, because
                // this else-if chain has already been entered.
                if (ClaimItem[39, 1].StringValue == "24")
                {
                    oPrinter.DrawString(ClaimItem[40, 1].StringValue, DataFont, Brushes.Black, 11, 228);
                    CheckedBox(refXPos, refYPos);
                }
                else if (ClaimItem[39, 1].StringValue == "34")
                {
                    oPrinter.DrawString(ClaimItem[40, 1].StringValue, DataFont, Brushes.Black, 11, 228);
                    CheckedBox(46.1F, refYPos);
                }
                else if (ClaimItem[39, 1].StringValue == "XX" || string.IsNullOrEmpty(ClaimItem[39, 1].StringValue))
                {
                    if (ClaimItem[45, 1].Locate("SY", out refLineNum, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, refLineNum).StringValue, DataFont, Brushes.Black, 11, 228);
                        CheckedBox(46.1F, refYPos);
                    }
                    else if (ClaimItem[45, 1].Locate("EI", out refLineNum, "AL"))
                    {
                        oPrinter.DrawString(ClaimItem.SubValue(46, 1, refLineNum).StringValue, DataFont, Brushes.Black, 11, 228);
                        CheckedBox(refXPos, refYPos);
                    }
                    else
                    {
                        oPrinter.DrawString("No Tax ID given", DataFont, Brushes.Black, 11, 228);
                    }
                }
            }
            else if (ClaimItem.Field(22).StringValue == "24")
            {
                // Billing fallback, used when pay-to fields 40 and 46 are both empty. Field 22
                // gives the qualifier and field 23 the ID. When the qualifier is "XX" or empty,
                // fields 28 and 29 are searched for "SY" or "EI" instead.
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 11, 228);
                CheckedBox(refXPos, refYPos);
            }
            else if (ClaimItem.Field(22).StringValue == "34")
            {
                oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont, Brushes.Black, 11, 228);
                CheckedBox(46.1F, refYPos);
            }
            else if (ClaimItem.Field(22).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
            {
                if (ClaimItem.Field(28).Locate("SY", out refLineNum, "AL"))
                {
                    oPrinter.DrawString(ClaimItem[29, refLineNum].StringValue, DataFont, Brushes.Black, 11, 228);
                    CheckedBox(46.1F, refYPos);
                }
                else if (ClaimItem.Field(28).Locate("EI", out refLineNum, "AL"))
                {
                    oPrinter.DrawString(ClaimItem[29, refLineNum].StringValue, DataFont, Brushes.Black, 11, 228);
                    CheckedBox(refXPos, refYPos);
                }
                else
                {
                    oPrinter.DrawString("No Tax ID given", DataFont, Brushes.Black, 11, 228);
                }
            }

            refYPos = 227.8F;
            tmp = ClaimItem.Field(110).StringValue;
            float fontSize;
            if (tmp.Length < 16)
            {
                fontSize = 10.25F;
            }
            else
            {
                // Above 15 characters, the font shrinks 0.75 pt per extra character, with a 7 pt
                // floor. For example, 20 characters gives 10.25 - 3 = 7.25 pt.
                fontSize = (float)(10.25F - (tmp.Length - 16) * 0.75F);
                if (fontSize < 7)
                {
                    fontSize = 7;
                }
            }

            using (Font accountFont = new Font("Arial", fontSize, FontStyle.Bold))
            {
                oPrinter.DrawString(tmp, accountFont, Brushes.Black, 62.5F, refYPos);
            }
            // Field 114: "A" or "B" checks YES and "C" checks NO in box 27. Anything else leaves
            // both unchecked.
            switch (ClaimItem.Field(114).StringValue)
            {
                case "A":
                case "B":
                    CheckedBox(96.6F, refYPos);
                    break;
                case "C":
                    CheckedBox(108.1F, refYPos);
                    break;
            }

            // Totals print only on the last page so a multi-page claim shows them once.
            if (base.PageNumber == base.MaxPage && double.TryParse(ClaimItem.Oconv("MR2", 111), out amt))
            {
                // formatNum is applied inside the same rectangle as box 28, so the total stays
                // within X 125 to 154 and Y 224 to 232.
                oPrinter.DrawString(amt.ToString("C2"), DataFont, Brushes.Black, new RectangleF(125, 224, 29, 8), formatNum);
            }

            // reg may hold no value for this key, and the null check then leaves the default
            // false. A value that Convert.ToBoolean cannot read as a boolean would throw.
            bool noCalcBalance = false;
            if (reg["NoCalculatedValues"] != null)
            {
                noCalcBalance = Convert.ToBoolean(reg["NoCalculatedValues"]);
            }

            // this and next item should only print on the last page.
            if (base.PageNumber == base.MaxPage)
            {
                tmp = "";
                if (!noCalcBalance)
                {
                    if (claim.PaymentsByOthers > 0 || claim.PatientPaid > 0)
                    {
                        // With calculated values on, box 29 is the sum of other payments and
                        // patient payments. With them off, it comes from the F5 amount, if one
                        // exists.
                        tmp = DynamicArray.OconvStr((claim.PaymentsByOthers + claim.PatientPaid).ToString(), "MR2");

                        // For example, PaymentsByOthers 2500 and PatientPaid 1000 give 3500, which
                        // MR2 turns into 35.00 and C2 into a currency string. When neither amount
                        // is above zero, tmp stays empty and box 29 prints nothing.
                        if (double.TryParse(tmp, out amt))
                        {
                            tmp = amt.ToString("C2");
                        }
                        else
                        {
                            tmp = "";
                        }
                    }
                }
                else if (ClaimItem.Field(132).Locate("F5", out refLineNum, "AL"))
                {
                    // The F5 amount from field 133 is printed exactly as MR2 returns it, without
                    // the currency formatting used for the calculated amount.
                    tmp = ClaimItem.Oconv("MR2", 133, refLineNum);
                }

                oPrinter.DrawString(tmp, DataFont, Brushes.Black, new RectangleF(154, 224, 23, 8), formatNum);
            }

            if (base.PageNumber == base.MaxPage)
            {
                if (!noCalcBalance)
                {
                    // With calculated values on, box 30 prefers value 2 of field 142 and falls
                    // back to the claim's Benefit. With them off, box 30 shows the field 111 total
                    // charge, the same amount as box 28.
                    tmp = ClaimItem[142, 2].StringValue;
                    if (string.IsNullOrEmpty(tmp))
                    {
                        tmp = DynamicArray.OconvStr(claim.Benefit.ToString(), "MR2");
                    }
                }
                else
                {
                    tmp = ClaimItem.Oconv("MR2", 111);
                }

                if (!string.IsNullOrEmpty(tmp) && double.TryParse(tmp, out amt))
                {
                    // In a culture that formats currency as $1,234.56, that string has 9
                    // characters and stays right-aligned. $12,345.67 has 10 characters and is
                    // left-aligned.
                    tmp = amt.ToString("C2");
                    // A currency string longer than 9 characters would overflow the right-aligned
                    // balance box, so it is left-aligned instead.
                    if (tmp.Length <= 9)
                    {
                        oPrinter.DrawString(tmp, DataFont, Brushes.Black, new RectangleF(177, 224, 21, 8), formatNum);
                    }
                    else
                    {
                        using (StringFormat formatNumLeft = new StringFormat(formatNum))
                        {
                            formatNumLeft.Alignment = StringAlignment.Near;
                            oPrinter.DrawString(tmp, DataFont, Brushes.Black, new RectangleF(177, 224, 21, 8), formatNumLeft);
                        }
                    }
                }
            }

            // Box 31 for a rendering provider. The name comes from parts 2, 3, 4 and 6 of the
            // field 221 entry found at the start of the method, and the specialty line prints only
            // when part 3 of field 224 has a value.
            if (strRendering == "Rendering")
            {
                tmp = (ClaimItem.TextValue(221, 1, lineNum, 2).StringValue + ", " + ClaimItem.TextValue(221, 1, lineNum, 3).StringValue + " " + ClaimItem.TextValue(221, 1, lineNum, 4).StringValue + " " + ClaimItem.TextValue(221, 1, lineNum, 6).StringValue).Trim(',', ' ');
                if (tmp.Trim() == ",")
                {
                    tmp = "";
                }

                oPrinter.DrawString(tmp, DataFont2, Brushes.Black, 8.5F, 234.5F);
                if (!string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, lineNum, 3).StringValue))
                {
                    oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
                    oPrinter.DrawString(ClaimItem.TextValue(224, 1, lineNum, 3).StringValue, DataFont2, Brushes.Black, 25, 237.5F);
                }
            }
            else
            {
                // Otherwise, the box 31 name comes from billing fields 18 to 20 for "BI", from
                // value 1 of pay-to fields 35 to 37 for "PT", and is empty for any other code, in
                // which case nothing prints. When a name does print, the "Specialty" label and
                // value 3 of field 17 print with it, even if that value is empty.
                if (ClaimItem.Value(17, 1).StringValue == "BI")
                {
                    tmp = ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue;
                }
                else
                {
                    tmp = ClaimItem.Value(17, 1).StringValue == "PT" ? (ClaimItem.Value(35, 1).StringValue + ", " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue) : "";
                }

                if (tmp.Trim() == ",")
                {
                    tmp = "";
                }

                if (!string.IsNullOrEmpty(tmp))
                {
                    oPrinter.DrawString(tmp, DataFont2, Brushes.Black, 8.5F, 234.5F);
                    oPrinter.DrawString("Specialty", LabelFont, PaintBrush, 10, 238);
                    oPrinter.DrawString(ClaimItem.Value(17, 3).StringValue, DataFont2, Brushes.Black, 25, 237.5F);
                }
            }


            // The date under box 31 is field 3, value 1, the same date shown at the top of the
            // form. It prints only when that value is present.
            if (!string.IsNullOrEmpty(ClaimItem.Value(3, 1).StringValue))
            {
                oPrinter.DrawString(ClaimItem.Oconv(YearFormat, 3, 1), DataFont, Brushes.Black, 41, 246);
            }

            // Field 113 shows as "Yes" for "Y" and as its raw text otherwise, under the "On File"
            // label.
            tmp = ClaimItem.Field(113).StringValue;
            if (tmp == "Y")
            {
                tmp = "Yes";
            }

            oPrinter.DrawString(tmp, DataFont, Brushes.Black, 11, 246);
            // The box 33 data is gathered in these locals and drawn once by ShowProvider at X 126.
            // noPayToName stays true unless a pay-to record with a name is found, and while it is
            // true the billing provider is used below.
            string providerName = "";
            string providerAddress = "";
            string csz = "";
            string NPI = "";
            string OtherID = "";
            bool noPayToName = true;
            bool useSmallFont = false;
            // NTELines is reused here as the index of the pay-to provider record. The pay-to
            // provider fills box 33 unless the registry disables that.
            if (!reg.BooleanValue("NoPayToProviderInBox33CMS") && ClaimItem.Field(34).Locate("87", out NTELines, "AL")) // see if pay to provider
            {
                if (!string.IsNullOrEmpty(ClaimItem[35, NTELines].StringValue))
                {
                    providerName = (ClaimItem[35, NTELines].StringValue + ", " + ClaimItem[36, NTELines].StringValue + " " + ClaimItem[37, NTELines].StringValue + " " + ClaimItem[38, NTELines].StringValue).Trim(' ', ',');
                    noPayToName = false;
                }

                // Address line built from subvalues 1 and 2 of field 41 at the pay-to position,
                // joined by a space.
                providerAddress = ClaimItem.SubValue(41, NTELines, 1).StringValue + " " + ClaimItem.SubValue(41, NTELines, 2).StringValue;
                // Trailing commas on the city are trimmed before ", " is added, so a city stored
                // as "TOWN," does not print as "TOWN,,".
                csz = ClaimItem[42, NTELines].StringValue.Trim(',') + ", " + ClaimItem[43, NTELines].StringValue + " " + ClaimItem[44, NTELines].StringValue;
                if (csz.Trim() == ",")
                {
                    csz = "";
                }

                // The NPI is taken from the pay-to record only when it has a name. Otherwise its
                // ID prints as qualifier plus value, and the billing NPI below may replace it.
                if (!noPayToName && ClaimItem[39, NTELines].StringValue == "XX")
                {
                    NPI = ClaimItem[40, NTELines].StringValue;
                    if (!string.IsNullOrEmpty(ClaimItem.SubValue(46, NTELines, 1).StringValue))
                    {
                        OtherID = "(" + ClaimItem.SubValue(45, NTELines, 1).StringValue + ") " + ClaimItem.SubValue(46, NTELines, 1).StringValue;
                    }
                }
                else if (!string.IsNullOrEmpty(ClaimItem[40, NTELines].StringValue))
                {
                    OtherID = "(" + ClaimItem[39, NTELines].StringValue + ") " + ClaimItem[40, NTELines].StringValue;
                }
            }

            // Without a pay-to name, the billing provider name is used. Its address is used only
            // when no pay-to address was gathered, which is why the pay-to address can appear
            // under the billing name.
            if (noPayToName)
            {
                // Billing name from fields 18 to 21, trimmed of spaces and commas at both ends.
                providerName = (ClaimItem.Field(18).StringValue + ", " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ', ',');
                if (string.IsNullOrEmpty(providerAddress))
                {
                    providerAddress = ClaimItem[24, 1].StringValue + " " + ClaimItem[24, 2].StringValue;
                    csz = ClaimItem.Field(25).StringValue.Trim(',') + ", " + ClaimItem.Field(26).StringValue + " " + ClaimItem[27, 1].StringValue;
                    if (csz.Trim() == ",")
                    {
                        csz = "";
                    }
                }

                tmp = "";
                // The phone is found by qualifier "TE" in field 31 and printed from field 32 at X
                // 165, Y 232, in the box 33 heading. This happens only in the billing branch, so
                // no phone prints when a named pay-to provider is used.
                if (ClaimItem.Field(31).Locate("TE", out NTELines, "AL"))
                {
                    tmp = StringFunction.Format(ClaimItem[32, NTELines].StringValue, "(@@@) @@@-@@@@");
                }

                oPrinter.DrawString(tmp, DataFont2, Brushes.Black, 165, 232);
                // Billing IDs: qualifier "XX" in field 22 makes field 23 the NPI, with the field
                // 28 and 29 pair as the other ID. Any other non-empty qualifier prints qualifier
                // and ID together as the other ID.
                if (ClaimItem.Field(22).StringValue == "XX")
                {
                    NPI = ClaimItem.Field(23).StringValue;
                    if (!string.IsNullOrEmpty(ClaimItem[29, 1].StringValue))
                    {
                        OtherID = "(" + ClaimItem[28, 1].StringValue + ") " + ClaimItem[29, 1].StringValue;
                    }
                }
                else if (!string.IsNullOrEmpty(ClaimItem.Field(23).StringValue))
                {
                    OtherID = "(" + ClaimItem.Field(22).StringValue + ") " + ClaimItem.Field(23).StringValue;
                }
            }


            // The returned flag keeps box 32 in the small font whenever box 33 needed it, so both
            // boxes match.
            useSmallFont = ShowProvider(providerName, providerAddress, useSmallFont, csz, NPI, OtherID, 126);


            // Facility entity codes are tried in order: FA, 77, LI, TL. The first one found fills
            // box 32.
            if (ClaimItem.Value(220, 1).Locate("FA", out var testNum, "AL") || ClaimItem.Value(220, 1).Locate("77", out testNum, "AL") || ClaimItem.Value(220, 1).Locate("LI", out testNum, "AL") || ClaimItem.Value(220, 1).Locate("TL", out testNum, "AL"))
            {
                // The located entry gives the facility name from part 2 of field 221 and the
                // street from field 222, with text marks turned into spaces.
                tmp = ClaimItem.TextValue(221, 1, testNum, 2).StringValue;
                string csz2 = ClaimItem.SubValue(222, 1, testNum).StringValue.Replace(HIPAAUtilities.Unidata.TM, " ");
                // useSmallFont came back from ShowProvider, so when box 33 needed the small font,
                // box 32 uses it too, even if its own text is short. The small layout steps 2.5 mm
                // from Y 234.5 to 244.5.
                if (tmp.Length > 31 || csz2.Length > 31 || useSmallFont)
                {
                    var DataFontBoldTiny = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
                    string[] strArray = HIPAAUtilities.StringFunc.Split(tmp, 34);
                    if (strArray.Length != 0)
                    {
                        oPrinter.DrawString(strArray[0], DataFontBoldTiny, System.Drawing.Brushes.Black, 62, 234.5F);
                    }
                    if (strArray.Length > 1)
                    {
                        oPrinter.DrawString(strArray[1], DataFontBoldTiny, System.Drawing.Brushes.Black, 62, 237.0F);
                    }
                    strArray = HIPAAUtilities.StringFunc.Split(csz2, 34);
                    if (strArray.Length != 0)
                    {
                        oPrinter.DrawString(strArray[0], DataFontBoldTiny, System.Drawing.Brushes.Black, 62, 239.5F);
                    }
                    if (strArray.Length > 1)
                    {
                        oPrinter.DrawString(strArray[1], DataFontBoldTiny, System.Drawing.Brushes.Black, 62, 242.0F);
                    }
                    // City line from parts 1 to 3 of field 223. A line with every part empty
                    // reduces to "," and is cleared.
                    tmp = ClaimItem.TextValue(223, 1, testNum, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, testNum, 2).StringValue + " " + ClaimItem.TextValue(223, 1, testNum, 3).StringValue;
                    if (tmp.Trim() == ",")
                    {
                        tmp = "";
                    }
                    oPrinter.DrawString(tmp, DataFontBoldTiny, System.Drawing.Brushes.Black, 62, 244.5F);
                }
                else
                {
                    oPrinter.DrawString(tmp, DataFont2, System.Drawing.Brushes.Black, 62, 236.5F);
                    oPrinter.DrawString(csz2, DataFont2, System.Drawing.Brushes.Black, 62, 240.0F);
                    tmp = ClaimItem.TextValue(223, 1, testNum, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, testNum, 2).StringValue + " " + ClaimItem.TextValue(223, 1, testNum, 3).StringValue;
                    if (tmp.Trim() == ",")
                    {
                        tmp = "";
                    }
                    oPrinter.DrawString(tmp, DataFont2, System.Drawing.Brushes.Black, 62, 243.5F);
                }

                // Qualifier "XX" in part 7 puts the facility NPI in 32a at X 64 and any secondary
                // ID from fields 227 and 228 in 32b at X 91. Any other qualifier prints with its
                // ID in 32b.
                if (ClaimItem.TextValue(221, 1, testNum, 7).StringValue == "XX")
                {
                    oPrinter.DrawString(ClaimItem.TextValue(221, 1, testNum, 8).StringValue, DataFont2, System.Drawing.Brushes.Black, 64, 248);
                    if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, testNum, 1).StringValue))
                    {
                        oPrinter.DrawString("(" + ClaimItem.TextValue(227, 1, testNum, 1).StringValue + ") " + ClaimItem.TextValue(228, 1, testNum, 1).StringValue, DataFont2, System.Drawing.Brushes.Black, 91, 248);
                    }
                }
                else if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, testNum, 8).StringValue))
                {
                    oPrinter.DrawString("(" + ClaimItem.TextValue(221, 1, testNum, 7).StringValue + ") " + ClaimItem.TextValue(221, 1, testNum, 8).StringValue, DataFont2, System.Drawing.Brushes.Black, 91, 248);
                }
            }
            else if (reg.BooleanValue("CopyBillProvToFacilityCMS"))
            {
                // When there is no facility record, this option copies the box 33 provider into
                // box 32 at X 62.
                ShowProvider(providerName, providerAddress, useSmallFont, csz, NPI, OtherID, 62);
            }
            else if (reg.BooleanValue("ShowLoctionInBox32CMS"))
            {
                var fontSmall = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Bold);
                // Lines step 2.5 mm through the pre-increment. With both records present, the FROM
                // pair prints at 235 and 237.5, the 2 mm gap moves Y to 239.5, and the TO pair
                // prints at 242 and 244.5. Without a "PW" record, the TO pair starts at 237.
                float FacilityLocationY = 232.5f;
                int FacilityLocationLen = 34;
                int FacilityLocationX = 62;

                if (ClaimItem.Value(220, 1).Locate("PW", out testNum, "AL"))
                {
                    tmp = ClaimItem.SubValue(222, 1, testNum).StringValue.Replace(HIPAAUtilities.Unidata.TM, " ");
                    csz = ClaimItem.TextValue(223, 1, testNum, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, testNum, 2).StringValue + " " + ClaimItem.TextValue(223, 1, testNum, 3).StringValue;
                    if (csz.Trim() == ",")
                    {
                        csz = "";
                    }

                    if (tmp.Length > 0)
                    {
                        // The cut to 34 characters includes the seven-character "FROM:  " prefix,
                        // so 27 characters of the address remain.
                        tmp = "FROM:  " + tmp;
                        if (tmp.Length > FacilityLocationLen)
                        {
                            tmp = tmp.Substring(0, FacilityLocationLen);
                        }
                        // The pre-increment moves each printed line 2.5 mm down from 232.5.
                        oPrinter.DrawString(tmp, fontSmall, System.Drawing.Brushes.Black, FacilityLocationX, FacilityLocationY += 2.5f);
                        if (!string.IsNullOrEmpty(csz))
                        {
                            oPrinter.DrawString(csz, fontSmall, System.Drawing.Brushes.Black, FacilityLocationX, FacilityLocationY += 2.5f);
                        }
                    }
                }
                FacilityLocationY += 2;

                if (ClaimItem.Value(220, 1).Locate("45", out testNum, "AL"))
                {
                    tmp = ClaimItem.SubValue(222, 1, testNum).StringValue.Replace(HIPAAUtilities.Unidata.TM, " ");
                    csz = ClaimItem.TextValue(223, 1, testNum, 1).StringValue + ", " + ClaimItem.TextValue(223, 1, testNum, 2).StringValue + " " + ClaimItem.TextValue(223, 1, testNum, 3).StringValue;
                    if (csz.Trim() == ",")
                    {
                        csz = "";
                    }
                    if (tmp.Length > 0)
                    {
                        tmp = "TO:  " + tmp;
                        if (tmp.Length > FacilityLocationLen)
                        {
                            tmp = tmp.Substring(0, FacilityLocationLen);
                        }
                        oPrinter.DrawString(tmp, fontSmall, System.Drawing.Brushes.Black, FacilityLocationX, FacilityLocationY += 2.5f);
                        if (!string.IsNullOrEmpty(csz))
                        {
                            // This is the last line drawn, so the Y position is not advanced.
                            oPrinter.DrawString(csz, fontSmall, System.Drawing.Brushes.Black, FacilityLocationX, FacilityLocationY + 2.5f);
                        }
                    }
                }
            }

            // Field 12 equal to "T" adds a TEST CLAIM banner at Y 260, below the closing bar.
            if (ClaimItem.Field(12).StringValue == "T")
            {
                using (Font testClaimFont = new Font("Arial", 14, FontStyle.Bold))
                {
                    oPrinter.DrawString("TEST CLAIM", testClaimFont, Brushes.Black, 90, 260);
                }
            }

            if (!reg.BooleanValue("DoNotShowClaimFrequencyType"))
            {
                // Value 3 of field 112 prints followed by "- " and its FilingCode dictionary text,
                // in the 8 pt font.
                tmp = ClaimItem[112, 3].StringValue;
                tmp = tmp + "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, tmp);
                oPrinter.DrawString(tmp, DataFontBoldSmall, Brushes.Black, 150, 256);
            }

            // Drawn after all the data, through the base class's page numbering, at X 28, Y 16
            // beside the title frame.
            PrintPageNumber(28, 16);
            DataFontBoldSmall.Dispose();
            DataFontSmall.Dispose();
        }
        /// <summary>
        /// Draws a provider block in box 32 or 33 starting at posX. Names or addresses over 31
        /// characters switch to the 8 pt font, wrapped at 34 characters over two lines each.
        /// Returns true when the small font was used, or when it was passed in as true.
        /// </summary>
        private bool ShowProvider(string name, string address, bool useSmallFont, string csz, string NPI, string OtherID, int posX) {
			int posX2 = posX + 2;

            // Only the lengths of name and address decide the layout here. A true useSmallFont
            // passed in is returned unchanged but does not on its own select the small font in
            // this method. For example, a 40-character name takes this branch.
            if (name.Length > 31 || address.Length > 31)
			{
				useSmallFont = true;

                Font DataFontBoldSmall = new Font("Arial", 8, FontStyle.Bold);
				string[] wline = StringFunction.Split(name, 34);
				if (wline.Length != 0)
				{
					oPrinter.DrawString(wline[0], DataFontBoldSmall, Brushes.Black, posX, 234.5F);
				}

                if (wline.Length > 1)
				{
					oPrinter.DrawString(wline[1], DataFontBoldSmall, Brushes.Black, posX, 237);
				}

                wline = StringFunction.Split(address, 34);
				if (wline.Length != 0)
				{
					oPrinter.DrawString(wline[0], DataFontBoldSmall, Brushes.Black, posX, 239.5F);
				}

                if (wline.Length > 1)
				{
					oPrinter.DrawString(wline[1], DataFontBoldSmall, Brushes.Black, posX, 242);
				}

                // In the small layout, the city line prints at 244.5, the fifth 2.5 mm step from
                // 234.5, whatever its length.
                oPrinter.DrawString(csz, DataFontBoldSmall, Brushes.Black, posX, 244.5F);
                DataFontBoldSmall.Dispose();
			}
			else
			{
                oPrinter.DrawString(name, DataFont2, Brushes.Black, posX2, 236.5F);
				oPrinter.DrawString(address, DataFont2, Brushes.Black, posX2, 240);
				oPrinter.DrawString(csz, DataFont2, Brushes.Black, posX2, 243.5F);
            }

			// The NPI and other ID print at Y 248 in either layout, and each only when it is not
			// empty.
			if (!string.IsNullOrEmpty(NPI))
			{
                oPrinter.DrawString(NPI, DataFont2, Brushes.Black, posX2, 248);
			}

			if (!string.IsNullOrEmpty(OtherID))
			{
				oPrinter.DrawString(OtherID, DataFont2, Brushes.Black, posX + 27, 248);
			}

			return useSmallFont;
		}
		
		public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
			{
			int RENDERING;
			// Row offset within the current page: (detailNumber - 1) mod LinesPerPage, times 8 mm
			// from a base of 179. With six lines per page, detail 7 is (6 - 6) = 0, so it prints
			// on the first row of page two at 179, and detail 8 prints at 187.
			float LINEYPOS = 179 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;
			// Set once a line-level rendering provider is found in field 346. It then ends the
			// method before the claim-level fallback runs.
			bool flag = false;
            
            // ----------ROW NUMBER----------
			oPrinter.DrawString(detailNumber.ToString(), HeaderFont, System.Drawing.Brushes.Black, 3, LINEYPOS);

			// ----------BOX 24A AREA----------
			bool BOX24A_MediCalNDC_format = reg.BooleanValue("MediCalNDC");
			// All three registry options are read again on every call.
			bool BOX24A_printNTE_format = reg.BooleanValue("PrintNTEinCMS");
			bool BOX24A_printProcDesc_format = reg.BooleanValue("PrintProcDescCMS");
			System.Drawing.Font BOX24A_format;
			// Captured before the 1.6 mm shift. For detail 1 the extra text row sits at 176.6, and
			// with any option on, the line data drops from 179 to 180.6.
			float Y_LINE_POS_FOR_SINGLE_FONT_FORMAT = LINEYPOS - 2.4F;
			// Each of these options adds text above the service line, so the line data moves 1.6
			// mm down and switches to the 9 pt font to leave room. The note or description row
			// stays at the original LINEYPOS - 2.4 position.
			if (BOX24A_MediCalNDC_format | BOX24A_printNTE_format | BOX24A_printProcDesc_format) {
				BOX24A_format = DataFont2;
				LINEYPOS += 1.6F;
			}
			else {
				BOX24A_format = DataFont;
			}

            // Print NTE
            string NTE = "";
			// Area for the note or the procedure description. It spans X 66 to 156, across columns
			// D to G, is 4 mm tall, and is drawn with the base class's formatText.
			RectangleF rect = new RectangleF(66, Y_LINE_POS_FOR_SINGLE_FONT_FORMAT, 90, 4);
			int i;
			if (BOX24A_printNTE_format) {
				// Only the first ADD note for the line is taken because of the break below, so the
				// "; " separator is never reached in this loop.
				for (i = 1; i <= ClaimItem.Value(345, detailNumber).count; i++) {
					// Each subvalue of field 345 for this line is checked. Part 1 is the note type
					// and part 2 its text.
					if (ClaimItem.TextValue(345, detailNumber, i, 1).StringValue == "ADD") {
						if (!string.IsNullOrEmpty(NTE)) {
							NTE += "; ";
						}
						NTE += ClaimItem.TextValue(345, detailNumber, i, 2).StringValue;
						break;
					}
				}

				if (!string.IsNullOrEmpty(NTE)) {
					oPrinter.DrawString(NTE, BOX24A_format, System.Drawing.Brushes.Black, rect, formatText);
				}
			}

            // Print Procedure Name if its available
			if (BOX24A_printProcDesc_format && string.IsNullOrEmpty(NTE)) {
				// A description stored in subvalue 7 of field 298 is used first. This block runs
				// only when no note was printed, because both would share the same rectangle.
				string procName = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
				// for regular HCPCS and CPT codes, get it from code tables
				if (string.IsNullOrEmpty(procName) && HIPAAClaimMaster.Program.License.DatabaseIsLicensed) {
					var code = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
					if (!string.IsNullOrEmpty(code)) {
						// The lookup runs only when the database is licensed and the line has a
						// procedure code in subvalue 2.
						procName = DatabaseWrapper.CodeLookup(code);
						// A lookup that returns the code itself means no description was found,
						// and printing the code twice here would duplicate 24D.
						if (procName == code) {
							procName = "";
						}
					}
				}

				if (!string.IsNullOrEmpty(procName)) {
					oPrinter.DrawString(procName, BOX24A_format, System.Drawing.Brushes.Black, rect, formatText);
				}
			}

			// ----------24A and int 24E LINE AREA----------
			RectangleF rect24F;
            // MediCalNDC option with data in field 352: parts 2 and 1 are joined with no separator
            // at X 8 on the upper text row. When part 2 of field 353 has a value, part 3 plus the
            // number-formatted part 2 are right-aligned in X 40 to 51.5, at the right end of
            // column A.
            if (BOX24A_MediCalNDC_format && !string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue)) {
				oPrinter.DrawString(ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue, DataFont2, System.Drawing.Brushes.Black, 8, Y_LINE_POS_FOR_SINGLE_FONT_FORMAT);
				if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue)) {
					var Units = $"{ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue} {StringFunction.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue)}";
					rect24F = new RectangleF(40, Y_LINE_POS_FOR_SINGLE_FONT_FORMAT, 11.5F, 4);
					oPrinter.DrawString(Units, BOX24A_format, System.Drawing.Brushes.Black, rect24F, formatNum);
				}
			}

			// ----------24A LINE AREA----------
			// FIRST DATE
			if (ClaimItem.Value(306, detailNumber).Locate("472", out i, "AL")) {
				// The "472" qualifier in field 306 picks the matching subvalues of fields 307 and
				// 308. The DateFormat result is split on "-": part 1 prints as FROM at X 9, and
				// part 2 as TO at X 31.
				string fromDate = StringFunction.Range(StringFunction.DateFormat(ClaimItem.SubValue(308, detailNumber, i).StringValue, ClaimItem.SubValue(307, detailNumber, i).StringValue), 1, "-");
				oPrinter.DrawString(fromDate, BOX24A_format, System.Drawing.Brushes.Black, 9, LINEYPOS);
				fromDate = StringFunction.Range(StringFunction.DateFormat(ClaimItem.SubValue(308, detailNumber, i).StringValue, ClaimItem.SubValue(307, detailNumber, i).StringValue), 2, "-");
				oPrinter.DrawString(fromDate, BOX24A_format, System.Drawing.Brushes.Black, 31, LINEYPOS);
			}

			// ----------24BCD AREA----------
			string tmp = ClaimItem.Value(296, detailNumber).StringValue;
			// An empty line-level place of service falls back to the claim-level value in field
			// 112.
			if (string.IsNullOrEmpty(tmp)) {
				tmp = ClaimItem.Value(112, 1).StringValue;
			}
			// Place of service goes in column B at X 52, and value 294 follows in column C at X
			// 60.
			oPrinter.DrawString(tmp, BOX24A_format, System.Drawing.Brushes.Black, 52, LINEYPOS);
            oPrinter.DrawString(ClaimItem.Value(294, detailNumber).StringValue, BOX24A_format, System.Drawing.Brushes.Black, 60, LINEYPOS);

			tmp = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
			// The procedure code is cut to 24 characters, because the modifiers are drawn at fixed
			// X positions from 86 mm onward.
			if (tmp.Length > 24) {
				tmp = tmp.Substring(0, 24);
			}
			oPrinter.DrawString(tmp, BOX24A_format, System.Drawing.Brushes.Black, 67, LINEYPOS);
			// Subvalues 3 to 6 of field 298 fill the four modifier slots, 5 mm apart at X 86, 91,
			// 96 and 101.
			oPrinter.DrawString(ClaimItem.SubValue(298,detailNumber, 3).StringValue, BOX24A_format, System.Drawing.Brushes.Black, 86, LINEYPOS);
			oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue, BOX24A_format, System.Drawing.Brushes.Black, 91, LINEYPOS);
			oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 5).StringValue, BOX24A_format, System.Drawing.Brushes.Black, 96, LINEYPOS);
			oPrinter.DrawString(ClaimItem.SubValue(298, detailNumber, 6).StringValue, BOX24A_format, System.Drawing.Brushes.Black, 101, LINEYPOS);
			// Diagnosis pointers for column E: subvalue marks become commas, so pointers 1 and 3
			// print as "1,3".
			oPrinter.DrawString(ClaimItem.Value(295, detailNumber).StringValue.Replace("" + HIPAAUtilities.Unidata.SVM, ","), BOX24A_format, System.Drawing.Brushes.Black, 109, LINEYPOS);

            // F-CHARGES
            double amt;
			// Line charge from field 299, converted with MR2. A value that does not parse leaves
			// column F blank.
			tmp = ClaimItem.Oconv("MR2", 299, detailNumber);
			if (double.TryParse(tmp, out amt)) {
				RectangleF rectCharges = new RectangleF(125, LINEYPOS, 24, 5);
				using (StringFormat sfRightline = new StringFormat(formatNum))
				{
					// A copy of formatNum is changed so the amount sits at the top of its 5 mm
					// rectangle, in line with the other text at LINEYPOS. The shared formatNum
					// stays as it was.
					sfRightline.LineAlignment = StringAlignment.Near;
					oPrinter.DrawString(amt.ToString("C2"), BOX24A_format, System.Drawing.Brushes.Black, rectCharges, sfRightline);
				}
			}

			// G-DAYS OR UNITS
			oPrinter.DrawString(ClaimItem.Value(301, detailNumber).StringValue, BOX24A_format, System.Drawing.Brushes.Black, 150, LINEYPOS);

			// H-EPSDT
			tmp = ClaimItem.Value(293, detailNumber).StringValue;
			// An empty EPSDT indicator prints "Y" when the claim-level field 119 is "01".
			if (string.IsNullOrEmpty(tmp) && ClaimItem.Field(119).StringValue == "01") {
				tmp = "Y";
			}

			// EPSDT goes in column H at X 157, taken from value 293 or from the "Y" fallback.
			oPrinter.DrawString(tmp, BOX24A_format, System.Drawing.Brushes.Black, 157, LINEYPOS);

            // --- End of 24A LINE AREA-----------------
            // ----------- START OF 24J and 24E BOX-------
			float Y_LINE_POS_FOR_24J = 181 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;
			// Base of 177 puts the qualifier and other ID in the upper, shaded half of 24I/24J.
			// For detail 2 this gives 185.
			float Y_LINE_POS_FOR_24E = 177 + (detailNumber - 1 - (detailNumber - 1) / LinesPerPage * LinesPerPage) * 8;

            // -----------Looking for Box 24J ----------
            for (i = 1; i <= ClaimItem.Value(346, detailNumber).count; i++) {
                // OK then we need to parse the line
				string[] arr = ClaimItem.SubValue(346, detailNumber, i).StringValue.Split(Convert.ToChar(Unidata.TM));
				// Each subvalue of field 346 is split on text marks. Part 0 "82" marks a
				// line-level rendering provider, part 7 holds its qualifier and part 8 its ID. An
				// entry with fewer than 9 parts prints nothing but still sets flag, so the
				// claim-level fallback is skipped for that line as well.
				if (arr[0] == "82") {
                    //---------- 24J Rendering -----------
					if (arr.Length >= 9) {
						// These Y positions ignore the 1.6 mm shift. For detail 1, the NPI at Y
						// 181 falls below the dashed divider at 180.5, and the upper-half text at
						// Y 177 sits above it. A qualifier other than "XX" shares the upper half
						// with its ID at X 163.
						if (arr[7] == "XX") {
							oPrinter.DrawString(arr[8], DataFont2, System.Drawing.Brushes.Black, 168, Y_LINE_POS_FOR_24J);
							// Character 0xFA inside the field 351 value is replaced with spaces so
							// its parts print as separate columns.
							oPrinter.DrawString(ClaimItem.TextValue(351, detailNumber, i, 1).StringValue.Replace(Convert.ToChar(0xfa).ToString(), "    "), DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
						}
						else {
							oPrinter.DrawString(arr[7] + "   " + arr[8], DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
						}
					}

					// Once a line-level rendering provider has been printed, the claim-level
					// provider fallback below is skipped.
					flag = true;     // DONE!
				}
			}

			// we are done if we already have it pulled out
			if (flag) {
				return;
			}

			// With this setting on, 24J is left blank for lines that have no line-level provider
			// of their own.
			if (reg.BooleanValue("OnlyDifferentLineProviders")) {
				return;
			}

            // We are not done, so start to loop 24D's type code
			switch (strRendering)
            {
                // strRendering comes from the last WriteHeader call. If WriteHeader has not run,
                // it is null, no case matches, and 24I/24J stay blank.
                case "Rendering":
                    //---------- Type code - Rendering -----------
                    if (ClaimItem.Value(220, 1).Locate("82", out RENDERING, "AL"))
                    {
                        // Qualifier "XX" in part 7 of the field 221 entry puts part 8 in the NPI
                        // half at X 168. Any other non-blank qualifier prints with part 8 in the
                        // upper half.
                        if (ClaimItem.TextValue(221, 1, RENDERING, 7).StringValue == "XX")
                        {
                            oPrinter.DrawString(ClaimItem.TextValue(221, 1, RENDERING, 8).StringValue, DataFont2, System.Drawing.Brushes.Black, 168, Y_LINE_POS_FOR_24J);
                            bool taxonomyIn24J = reg.BooleanValue("TaxonomyIn24J");
                            // When the rendering provider has its own secondary ID, that ID wins
                            // over the taxonomy, so the taxonomy prints only when both the
                            // TaxonomyIn24J option is on and no secondary ID exists.
                            if (!String.IsNullOrWhiteSpace(ClaimItem.TextValue(227, 1, RENDERING, 1).StringValue))
                                oPrinter.DrawString(ClaimItem.TextValue(227, 1, RENDERING, 1).StringValue + "   " + ClaimItem.TextValue(228, 1, RENDERING, 1).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
                            else if (taxonomyIn24J && !String.IsNullOrWhiteSpace(ClaimItem.TextValue(224, 1, RENDERING, 3).StringValue))
                            {
                                oPrinter.DrawString("ZZ   " + ClaimItem.TextValue(224, 1, RENDERING, 3).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
                            }
                        }
                        else if (!String.IsNullOrWhiteSpace(ClaimItem.TextValue(221, 1, RENDERING, 7).StringValue))
                        {
                            oPrinter.DrawString(ClaimItem.TextValue(221, 1, RENDERING, 7).StringValue + "   " + ClaimItem.TextValue(221, 1, RENDERING, 8).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
                        }
                    }
                    break;
                // The Billing case prints the same claim-level IDs on every line. When field 22 is
                // "XX", field 23 is the NPI and the value 1 pair from fields 28 and 29 goes above
                // it. Otherwise fields 22 and 23 print together.
                case "Billing":
					//---------- Type code - Billing -----------
					if (ClaimItem.Field(22).StringValue == "XX") {
						oPrinter.DrawString(ClaimItem.Field(23).StringValue, DataFont2, System.Drawing.Brushes.Black, 168, Y_LINE_POS_FOR_24J);
						// The non-short-circuit & means both comparisons always run. The secondary
						// ID qualifier comes from field 28, value 1.
						if (ClaimItem.Value(28, 1).StringValue != null & ClaimItem.Value(28, 1).StringValue != "") {
							oPrinter.DrawString(ClaimItem.Value(28, 1).StringValue + "   " + ClaimItem.Value(29, 1).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
						}
					}
					else if (!string.IsNullOrEmpty(ClaimItem.Field(22).StringValue)) {
						oPrinter.DrawString(ClaimItem.Field(22).StringValue + "   " + ClaimItem.Field(23).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
					}

					break;

                // PayTo works like Billing but reads fields 39 and 40, with the value 1 pair from
                // fields 45 and 46 above.
                case "PayTo":
					//---------- Type code - PayTo -----------
					if (ClaimItem.Field(39).StringValue == "XX") {
						oPrinter.DrawString(ClaimItem.Field(40).StringValue, DataFont2, System.Drawing.Brushes.Black, 168, Y_LINE_POS_FOR_24J);
						if (ClaimItem.Value(45, 1).StringValue != null & ClaimItem.Value(45, 1).StringValue != "") {
							oPrinter.DrawString(ClaimItem.Value(45, 1).StringValue + "   " + ClaimItem.Value(46, 1).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
						}
					}
					else if (!string.IsNullOrEmpty(ClaimItem.Field(39).StringValue)) {
						oPrinter.DrawString(ClaimItem.Field(39).StringValue + "   " + ClaimItem.Field(40).StringValue, DataFont2, System.Drawing.Brushes.Black, 163, Y_LINE_POS_FOR_24E);
					}
					
					break;
            }
        }
	}
}
