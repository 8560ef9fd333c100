/*
 * Draws a red-line facsimile of the NUCC 02/12 health insurance claim form onto an ImageSharp
 * image, then prints one claim's data over it. PaintForm paints the blank template in a fixed
 * order: header, boxes 1-13, boxes 14-23, the six-row service grid, boxes 25-33 and the footer,
 * and then scales the image. WriteHeader fills the claim-level boxes from a DynamicArray claim
 * record, and ExtractDetail fills one service line per call. Positions are in form cells on a
 * 79-column grid and go through the drawing helpers inherited from FaximileForm. WriteHeader
 * stores the provider source in _strRendering, and ExtractDetail reads it later for its box 24J
 * fallback.
 */
using System;
using System.IO;

using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.PixelFormats;
using HIPAAUtilities;
using System.Drawing;
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using SixLabors.Fonts;
using static SixLabors.Fonts.SystemFonts;
using Font = SixLabors.Fonts.Font;
using FontStyle = SixLabors.Fonts.FontStyle;
using Pen = SixLabors.ImageSharp.Drawing.Processing.Pen;
using Pens = SixLabors.ImageSharp.Drawing.Processing.Pens;
using Color = SixLabors.ImageSharp.Color;
using RectangleF = SixLabors.ImageSharp.RectangleF;
using hc837 = HIPAAPrinter.kernel837;

namespace HIPAAPrinter.templates837
{
	/// <summary>
	/// Claim-form template built on FaximileForm. The four public flags and the four private
	/// display options are set once in a constructor and only read after that. They choose what
	/// goes into box 32, box 33, box 29 and the shaded upper row of each service line.
	/// </summary>
	public class CMS1500_0212form : FaximileForm
	{
		/// <summary>
		/// Smaller bold data font (9 pt × 3.6). It is used where text must fit a narrow box or is
		/// longer than the normal data font allows.
		/// </summary>
		public Font _dataFont2;
		/// <summary>
		/// Regular 8 pt × 3.6 font, used only for the footer lines in PaintBottom.
		/// </summary>
		public Font _subheaderFont;
		/// <summary>
		/// Set to DrawPen in PrepareToPrint. It is used for the heavy separators between form
		/// sections.
		/// </summary>
		public Pen _boldPen;
		/// <summary>
		/// Red 1.5-width dash pen for the dotted dividers inside boxes 15, 17, 21 and the service
		/// grid. PrepareToPrint recreates it on every call.
		/// </summary>
		public Pen _dashedPen;
		/// <summary>
		/// When true and no FA/77/LI/TL entity is found, FillBoxes25_33 copies the box 33 provider
		/// text into box 32 at column 22.
		/// </summary>
		public bool CopyBillProvToFacilityCMS { get; }
		/// <summary>
		/// When true, box 32 lists the PW and 45 entity addresses as FROM/TO lines. This is checked
		/// only after the rendering-entity and copy-billing cases have not already returned.
		/// </summary>
		public bool ShowLoctionInBox32CMS { get; }
		/// <summary>
		/// Chooses the box 29 amount: MedClaim's computed payment totals when true, otherwise the
		/// F5 amount from the claim record.
		/// </summary>
		public bool UseCalculatedValues { get; }
		/// <summary>
		/// When true, FillBoxes25_33 skips the lookup of entity 87 in field 34, so box 33 always
		/// falls back to billing-provider fields 18-27.
		/// </summary>
		public bool NoPayToProviderInBox33CMS { get; }
		/// <summary>
		/// Selects which box 20 checkbox is ticked: YES at column 51 when true, NO at column 56
		/// when false.
		/// </summary>
		public bool _independantLabFlag;
		/// <summary>
		/// Holds "Rendering", "Billing" or "PayTo" as set by WriteHeader. FillBoxes25_33 uses it
		/// for the box 31 name, and ExtractDetail uses it for the claim-level box 24J fallback.
		/// </summary>
		public string _strRendering;
		/// <summary>
		/// When true, ExtractDetail prints the drug code and quantity from fields 352/353 in the
		/// shaded row and switches line text to the smaller font.
		/// </summary>
		private readonly bool MedicalNDC;
		/// <summary>
		/// When true, ExtractDetail prints the first "ADD" note of field 345 across the shaded row
		/// of the line.
		/// </summary>
		private readonly bool ShowNTE;
		/// <summary>
		/// When true and no note was printed, ExtractDetail prints sub-value 7 of field 298 in the
		/// shaded row.
		/// </summary>
		private readonly bool showProcDesc;
		/// <summary>
		/// When true, box 24J stays blank on lines without their own "82" provider, instead of
		/// falling back to the claim-level provider.
		/// </summary>
		private readonly bool OnlyDifferentLineProviders;

		/// <summary>
		/// Sets the cell grid, fonts and lines-per-page, then prepares the pens. The constructors
		/// call it before they assign their flags; nothing here reads those flags, so that order is
		/// harmless.
		/// </summary>
		public void Initialize(bool indLabFl)
		{
			_cellHeight = 4.233f;//measured value = 40point font cell height
			_cellWidth = 2.54f;//measured value = 40.0 point font cell width
			// The left margin is three cells: 3 × 2.54 = 7.62 in the same units as the cell width.
			_pageLeftMargin = 3 * _cellWidth;

			// Every font size is multiplied by 3.6. For example, the data font is 10.25 × 3.6 =
			// 36.9 and the label font is 5.5 × 3.6 = 19.8.
			float scale = 3.6f;

			_independantLabFlag = indLabFl;

			_dataFont = PrintForms.Arial.CreateFont(10.25f * scale, FontStyle.Bold);
			_dataFont2 = PrintForms.Arial.CreateFont(9 * scale, FontStyle.Bold);
			HeaderFont = PrintForms.Arial.CreateFont(11f * scale, FontStyle.Bold);
			LabelFont = PrintForms.Arial.CreateFont(5.5f * scale, FontStyle.Regular);
			_subheaderFont = PrintForms.Helvetica.CreateFont(8f * scale, FontStyle.Regular);
			_labelItalicFont = PrintForms.Arial.CreateFont(5.5f * scale, FontStyle.Italic);
			// Six service lines per page. PaintDetails draws them two rows apart from row 44, so
			// the last one ends at row 56, where box 25 begins.
			nLinesPerPage = 6;

			// The pens must exist before any Paint method runs, so they are created here as well
			// as at the start of DrawHeader.
			PrepareToPrint();
		}

		/// <summary>
		/// Refreshes the shading state and the pens. DrawHeader calls it again, so a change to the
		/// base class's colour settings between pages takes effect on the next paint.
		/// </summary>
		public void PrepareToPrint()
		{
			// Runs before _boldPen is copied, so _boldPen takes whatever DrawPen is after the
			// shading is decided.
			DetermineShading();

			// _boldPen refers to the same Pen instance as DrawPen at this moment; a later
			// replacement of DrawPen is not seen until PrepareToPrint runs again.
			_boldPen = DrawPen;
			_dashedPen = Pens.Dash(Color.Red, 1.5f);
		}



		/// <summary>
		/// Maps a colour component of 0 to 220 and returns any other value unchanged. For example,
		/// FillColor(0) is 220 and FillColor(15) is 15.
		/// </summary>
		public static int FillColor(int color)
		{
			if (color == 0)
			{
				return 220;
			}
			return color;
		}



		/// <summary>
		/// Builds a form with no image argument for the base class. The other constructor takes an
		/// existing image; apart from that, both set up the same state.
		/// </summary>
		public CMS1500_0212form(bool indLabFl, PrintColor printColor, bool CopyBillProvToFacilityCMS, bool ShowLoctionInBox32CMS, bool useCalculatedValues, bool NoPayToProviderInBox33CMS, bool MedicalNDC, bool ShowNTE, bool showProcDesc, bool OnlyDifferentLineProviders)
			: base(printColor)
		{
			Initialize(indLabFl);
			this.CopyBillProvToFacilityCMS = CopyBillProvToFacilityCMS;
			this.ShowLoctionInBox32CMS = ShowLoctionInBox32CMS;
			this.UseCalculatedValues = useCalculatedValues;
			this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
			this.MedicalNDC = MedicalNDC;
			this.ShowNTE = ShowNTE;
			this.showProcDesc = showProcDesc;
			this.OnlyDifferentLineProviders = OnlyDifferentLineProviders;
		}
		/// <summary>
		/// Same setup as the first constructor, but passes an existing Rgba32 image to the base
		/// class to draw on.
		/// </summary>
		public CMS1500_0212form(Image<Rgba32> gr, bool indLabFl, PrintColor printColor, bool CopyBillProvToFacilityCMS, bool ShowLoctionInBox32CMS, bool useCalculatedValues, bool NoPayToProviderInBox33CMS, bool MedicalNDC, bool ShowNTE, bool showProcDesc, bool OnlyDifferentLineProviders)
			: base(gr, printColor)
		{
			Initialize(indLabFl);
			this.CopyBillProvToFacilityCMS = CopyBillProvToFacilityCMS;
			this.ShowLoctionInBox32CMS = ShowLoctionInBox32CMS;
			this.UseCalculatedValues = useCalculatedValues;
			this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
			this.MedicalNDC = MedicalNDC;
			this.ShowNTE = ShowNTE;
			this.showProcDesc = showProcDesc;
			this.OnlyDifferentLineProviders = OnlyDifferentLineProviders;
		}


		/// <summary>
		/// Paints the page title block: the create-date and EDI captions, the form title, and the
		/// two PICA triplets at the top corners. It ends with a heavy rule at row 8.
		/// </summary>
		public void DrawHeader()
		{
			PrepareToPrint();

			DrawLabel("Create Date: ", 9f, 2f, FaximileForm.TextVPosition.Center, 0.0f);
			DrawLabel("Sender's EDI No: ", 48f, 2f, FaximileForm.TextVPosition.Center, 0.0f);

			DrawLabel("HEALTH INSURANCE CLAIM FORM", HeaderFont, 0.0f, 5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("APPROVED BY NATIONAL UNIFORM CLAIM COMMITTEE (NUCC) 02/12", 0.0f, 6f, FaximileForm.TextVPosition.Center, 0.5f);
			float cx = _pageLeftMargin;
			// The PICA boxes are drawn straight on oPrinter in page units, not through the cell
			// helpers. For example, cy = 7 × 4.233 + 0.2 = 29.831, and the height is shortened by
			// 0.2 so the boxes stay inside row 7.
			float cy = 7 * _cellHeight + 0.2f;

			// Three adjoining one-cell squares start at the left margin.
			for (int i = 0; i < 3; i++)
			{
				oPrinter.DrawRectangle(DrawPen, cx + i * _cellWidth, cy, _cellWidth, _cellHeight - 0.2f);
			}

			DrawLabel("PICA", 3f, 7f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("PICA", 74f, 7f, FaximileForm.TextVPosition.Center, 0.0f);

			// Moves 76 cells to the right for the second triplet: 7.62 + 76 × 2.54 = 200.66.
			cx += _cellWidth * 76;

			for (int i = 0; i < 3; i++)
			{
				oPrinter.DrawRectangle(DrawPen, cx + i * _cellWidth, cy, _cellWidth, _cellHeight - 0.2f);
			}

			DrawLine(_boldPen, 0f, 8f, 79.0f, 8f);
		}


		/// <summary>
		/// Paints the labels, boxes and checkboxes of items 1 through 13 in rows 8-32. The checkbox
		/// columns used here must match the x positions that FillBoxes1_13 passes to CheckedBox, or
		/// the X marks will miss their boxes.
		/// </summary>
		public void PaintBoxes1_13()
		{

			//medicare
			//********************************************************

			//box 1		Type of health plan; Program plan box
			InfoBox(0f, 8f, 49f, 2f, "1.  MEDICARE", FaximileForm.TextVPosition.Center, true);
			// The MEDICARE caption belongs to the InfoBox above. The other plan names sit in the
			// same row, over the checkboxes drawn at columns 0, 7, 14, 23, 30, 38 and 44 in row 9.
			DrawLabel("MEDICAID", 9f, 8f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("TRICARE", 16f, 8f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("CHAMPVA", 25f, 8f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("GROUP", 32f, 8f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("HEALTH PLAN", 32f, 8.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("FECA", 40f, 8f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("BLK LUNG", 40f, 8.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("OTHER", 45.8f, 8f, FaximileForm.TextVPosition.Center, 0.5f);

			//type box
			CheckBox(0f, 9f, "(Medicare#)", FaximileForm.TextNearCheckbox.Right, true);
			// These checkbox columns are the x values chosen in FillBoxes1_13's switch on the plan
			// type.
			CheckBox(7f, 9f, "(Medicaid#)", FaximileForm.TextNearCheckbox.Right, true);
			CheckBox(14f, 9f, "(ID#/DoD#)", FaximileForm.TextNearCheckbox.Right, true);
			CheckBox(23f, 9f, "(Member ID#)", FaximileForm.TextNearCheckbox.Right, true);
			CheckBox(30f, 9f, "(ID#)", FaximileForm.TextNearCheckbox.Right, true);
			CheckBox(38f, 9f, "(ID#)", FaximileForm.TextNearCheckbox.Right, true);
			CheckBox(44f, 9f, "(ID#)", FaximileForm.TextNearCheckbox.Right, true);

			//box 1a		Insureds I.D.Number program in box 1
			InfoBox(49f, 8f, 30f, 2f, "1a. INSURED'S I.D. NUMBER                           (For Program in Item 1)", FaximileForm.TextVPosition.Center, true);

			//box 2			PATIENT'S NAME
			InfoBox(0f, 10f, 29f, 2f, "2. PATIENT'S NAME (Last Name,First Name, Middle Initial)", FaximileForm.TextVPosition.Center, true);
			InfoBox(29f, 10f, 20f, 2f, "3. PATIENT'S BIRTH DATE", FaximileForm.TextVPosition.Center, true);
			DrawLabel("SEX", 43f, 10f, FaximileForm.TextVPosition.Center, 0.5f);
			CheckBox(41f, 11f, "M", FaximileForm.TextNearCheckbox.Left, false);
			CheckBox(46f, 11f, "F", FaximileForm.TextNearCheckbox.Left, false);
			InfoBox(49f, 10f, 30f, 2f, "4. INSURED'S NAME(Last Name,First Name ,Middle Initial)", FaximileForm.TextVPosition.Center, true);


			InfoBox(0f, 12f, 29f, 2f, "5. PATIENT'S ADDRESS (No.,Street)", FaximileForm.TextVPosition.Center, true);
			InfoBox(0f, 14f, 25f, 2f, "CITY", FaximileForm.TextVPosition.Center, true);
			InfoBox(25f, 14f, 4f, 2f, "STATE", FaximileForm.TextVPosition.Center, true);
			InfoBox(0f, 16f, 12f, 2f, "ZIP CODE", FaximileForm.TextVPosition.Center, true);
			InfoBox(12f, 16f, 17f, 2f, "TELEPHONE (Include Area Code)", FaximileForm.TextVPosition.Center, true);

			//box 2, 6
			InfoBox(29f, 12f, 20f, 2f, "6. PATIENT'S RELATIONSHIP TO INSURED", FaximileForm.TextVPosition.Center, true);
			// Relationship checkboxes at columns 32/37/41/46. FillBoxes1_13 ticks one of these for
			// codes 18, 01, 19 or any other value.
			CheckBox(32f, 13f, "Self", FaximileForm.TextNearCheckbox.Left, false);
			CheckBox(37f, 13f, "Spouse", FaximileForm.TextNearCheckbox.Left, false);
			CheckBox(41f, 13f, "Child", FaximileForm.TextNearCheckbox.Left, false);
			CheckBox(46f, 13f, "Other", FaximileForm.TextNearCheckbox.Left, false);


			//Insureds Address
			InfoBox(49f, 12f, 30f, 2f, "7. INSURED'S ADDRESS (No.,Street)", FaximileForm.TextVPosition.Center, true);
			InfoBox(49f, 14f, 24f, 2f, "CITY", FaximileForm.TextVPosition.Center, true);
			InfoBox(73f, 14f, 6f, 2f, "STATE", FaximileForm.TextVPosition.Center, true);
			InfoBox(49f, 16f, 13f, 2f, "ZIP CODE", FaximileForm.TextVPosition.Center, true);
			InfoBox(62f, 16f, 17f, 2f, "TELEPHONE (Include Area Code)", FaximileForm.TextVPosition.Center, true);


			// box 8 space
			InfoBox(29f, 14f, 20f, 4f, "8. RESERVED FOR NUCC USE", FaximileForm.TextVPosition.Center, true);

			//Other Insured
			InfoBox(0f, 18f, 29f, 2f, "9. OTHER INSURED'S NAME (Last,First, Middle Initial)", FaximileForm.TextVPosition.Center, true);
			InfoBox(0f, 20f, 29f, 2f, "a. OTHER INSURED'S POLICY OR GROUP NUMBER", FaximileForm.TextVPosition.Center, true);
			InfoBox(0f, 22f, 29f, 2f, "b. RESERVED FOR NUCC USE", FaximileForm.TextVPosition.Center, true);
			InfoBox(0f, 24f, 29f, 2f, "c. RESERVED FOR NUCC USE", FaximileForm.TextVPosition.Center, true);
			InfoBox(0f, 26f, 29f, 2f, "d. INSURANCE PLAN NAME OR PROGRAM NAME", FaximileForm.TextVPosition.Center, true);

			//Box 10 Patient Condition
			InfoBox(29f, 18f, 20f, 8f, "10. IS PATIENT'S CONDITION RELATED TO:", FaximileForm.TextVPosition.Center, true);
			DrawLabel("a. EMPLOYMENT? (Current or Previous)", 29f, 20f, FaximileForm.TextVPosition.Center, 0.5f);
			CheckBox(34f, 21f, "YES", FaximileForm.TextNearCheckbox.Right, false);
			CheckBox(40f, 21f, "NO", FaximileForm.TextNearCheckbox.Right, false);
			DrawLabel("b. AUTO ACCIDENT?", 29f, 22f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("PLACE (State)", 43f, 22f, FaximileForm.TextVPosition.Center, 0.5f);
			CheckBox(34f, 23f, "YES", FaximileForm.TextNearCheckbox.Right, false);
			CheckBox(40f, 23f, "NO", FaximileForm.TextNearCheckbox.Right, false);
			// Three lines form the small open box under PLACE (State). FillBoxes1_13 prints the
			// fourth value of field 118 there at column 44, row 23.
			DrawLine(DrawPen, 44f, 23.5f, 44f, 24.0f);
			DrawLine(DrawPen, 47f, 23.5f, 47f, 24.0f);
			DrawLine(DrawPen, 44f, 24.0f, 47f, 24.0f);
			DrawLabel("c. OTHER ACCIDENT?", 29f, 24f, FaximileForm.TextVPosition.Center, 0.5f);
			CheckBox(34f, 25f, "YES", FaximileForm.TextNearCheckbox.Right, false);
			CheckBox(40f, 25f, "NO", FaximileForm.TextNearCheckbox.Right, false);
			InfoBox(29f, 26f, 20f, 2f, "10d. CLAIM CODES (Designated by NUCC)", FaximileForm.TextVPosition.Center, true);

			// Insureds policy number, Date of birth
			InfoBox(49f, 18f, 30f, 2f, "11. INSURED'S POLICY GROUP OR FECA NUMBER", FaximileForm.TextVPosition.Center, true);
			InfoBox(49f, 20f, 30f, 2f, "a. INSURED'S DATE OF BIRTH", FaximileForm.TextVPosition.Center, true);
			DrawLabel("SEX", 70f, 20f, FaximileForm.TextVPosition.Center, 0.5f);
			CheckBox(67f, 21f, "M", FaximileForm.TextNearCheckbox.Left, false);
			CheckBox(74f, 21f, "F", FaximileForm.TextNearCheckbox.Left, false);
			InfoBox(49f, 22f, 30f, 2f, "b. OTHER CLAIM ID (Designated by NUCC)", FaximileForm.TextVPosition.Center, true);
			InfoBox(49f, 24f, 30f, 2f, "c. INSURANCE PLAN NAME OR PROGRAM NAME", FaximileForm.TextVPosition.Center, true);

			//box 11d
			InfoBox(49f, 26f, 30f, 2f, "d. IS THERE ANOTHER HEALTH BENEFIT PLAN?", FaximileForm.TextVPosition.Center, true);
			CheckBox(51f, 27f, "YES", FaximileForm.TextNearCheckbox.Right, false);
			// The YES/NO columns 51 and 56 are reused by FillBoxes1_13 (box 11d) and
			// FillBoxes14_23 (box 20).
			CheckBox(56f, 27f, "NO       If yes,complete items 9, 9a and 9d.", FaximileForm.TextNearCheckbox.Right, false);


			//box 12
			InfoBox(0f, 28f, 49f, 4f, "12.", FaximileForm.TextVPosition.Center, true);
			DrawLabel("PATIENT'S OR AUTHORIZED PERSON'S SIGNATURE I authorize the release of any medical or other info necessary", 2f, 28f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("to process this claim. I also request payment of government benefits either to myself or to the party who accepts assignment", 2f, 28.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("below.", 2f, 29f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("SIGNED", 2f, 31f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("DATE", 33f, 31f, FaximileForm.TextVPosition.Center, 0.5f);

			//box 13
			InfoBox(49f, 28f, 30f, 4f, "13.", FaximileForm.TextVPosition.Center, true);
			DrawLabel("INSURED'S OR AUTHORIZED PERSON'S SIGNATURE I authorize", 50.5f, 28f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("payment of medical benefits to the undersigned physician or supplier for", 50.5f, 28.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("services described below.", 50.5f, 29f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("SIGNED", 51f, 31f, FaximileForm.TextVPosition.Center, 0.5f);

			// A heavy rule at row 32 closes the top section; PaintBoxes14_23 starts on that row.
			DrawLine(_boldPen, 0f, 32f, 79.0f, 32.0f);
		}
		/// <summary>
		/// Paints items 14-23 in rows 32-42, including the twelve diagnosis slots A-L of box 21 in
		/// three rows of four.
		/// </summary>
		public void PaintBoxes14_23()
		{
			InfoBox(0f, 32f, 27f, 2f, "14. DATE OF CURRENT ILLNESS, INJURY, or PREGNANCY (LMP)", FaximileForm.TextVPosition.Center, true);
			DrawLabel("QUAL", 12f, 33f, FaximileForm.TextVPosition.Center, 0.5f);
			// This short solid divider, unlike the dashed ones in box 15, sets off the QUAL area
			// where FillBoxes14_23 prints the box 14 qualifier at column 15.
			DrawLine(_boldPen, 15f, 33f, 15.0f, 34.0f);
			InfoBox(27f, 32f, 22f, 2f, "15. OTHER DATE", FaximileForm.TextVPosition.Center, true);
			DrawLabel("QUAL", 27f, 33f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLine(_dashedPen, 30f, 33f, 30f, 34.0f);
			DrawLine(_dashedPen, 33.5f, 33f, 33.5f, 34.0f);
			InfoBox(49f, 32, 30f, 2f, "16. DATES PATIENT UNABLE TO WORK IN CURRENT OCCUPATION", FaximileForm.TextVPosition.Center, true);
			DrawLabel("FROM                                                     TO", 50.5f, 33f, FaximileForm.TextVPosition.Center, 0.5f);

			//box 17 reffering
			InfoBox(0f, 34f, 27f, 2f, "17. NAME OF REFERRING PROVIDER OR OTHER SOURCE", FaximileForm.TextVPosition.Center, true);
			DrawLine(_dashedPen, 3f, 35f, 3f, 36.0f);
			InfoBox(27f, 34f, 22f, 2f, "17a.", FaximileForm.TextVPosition.Center, true);
			DrawLabel("17b.", 27f, 35f, FaximileForm.TextVPosition.Center, 0.5f);
			// A two-cell box at column 29 holds the 17a qualifier. The dashed line at row 35
			// separates the upper 17a row from the NPI (17b) row.
			DrawRectangle(29f, 34f, 2f, 2f);
			DrawLine(_dashedPen, 27f, 35f, 49f, 35.0f);
			DrawLabel("NPI", 29f, 35f, FaximileForm.TextVPosition.Center, 0.5f);
			InfoBox(49f, 34f, 30f, 2f, "18. HOSPITALIZATION DATES RELATED TO CURRENT SERVICES", FaximileForm.TextVPosition.Center, true);
			DrawLabel("FROM                                                     TO", 50.5f, 35f, FaximileForm.TextVPosition.Center, 0.5f);

			InfoBox(0f, 36f, 49f, 2f, "19. ADDITIONAL CLAIM INFORMATION (Designated by NUCC)", FaximileForm.TextVPosition.Center, true);
			InfoBox(49f, 36f, 30f, 2f, "20. OUTSIDE LAB?                          $ CHARGES", FaximileForm.TextVPosition.Center, true);
			CheckBox(51f, 37f, "YES", FaximileForm.TextNearCheckbox.Right, false);
			CheckBox(56f, 37f, "NO", FaximileForm.TextNearCheckbox.Right, false);

			//box 21
			InfoBox(0f, 38f, 49f, 4f, "21. DIAGNOSIS OR NATURE OF ILLNESS OR INJURY Relate A-L to service line below (24E)", FaximileForm.TextVPosition.Center, true);
			DrawLabel("ICD Ind.", 37.5f, 38.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLine(_dashedPen, 41f, 38f, 41f, 39.0f);
			DrawLine(_dashedPen, 43f, 38f, 43f, 39.0f);
			// Each slot is 13 columns wide (0, 13, 26, 39). FillBoxes14_23 prints codes 2.1
			// columns right of each start.
			DrawStringWithLine("A.", 0f, 39f);
			DrawStringWithLine("B.", 13f, 39f);
			DrawStringWithLine("C.", 26f, 39f);
			DrawStringWithLine("D.", 39f, 39f);
			DrawStringWithLine("E.", 0f, 40f);
			DrawStringWithLine("F.", 13f, 40f);
			DrawStringWithLine("G.", 26f, 40f);
			DrawStringWithLine("H.", 39f, 40f);
			DrawStringWithLine("I.", 0f, 41f);
			DrawStringWithLine("J.", 13f, 41f);
			DrawStringWithLine("K.", 26f, 41f);
			DrawStringWithLine("L.", 39f, 41f);

			//box 22 resubmission
			InfoBox(49f, 38f, 30f, 2f, "22. RESUBMISSION", FaximileForm.TextVPosition.Center, true);
			DrawLabel("CODE", 50.5f, 38.5f, FaximileForm.TextVPosition.Center, 0.5f);
			// Splits box 22 into the CODE part and the ORIGINAL REF. NO. part at column 61.
			DrawLine(DrawPen, 61f, 39f, 61f, 40.0f);
			DrawLabel("ORIGINAL REF. NO.", 62f, 38.3f, FaximileForm.TextVPosition.Center, 0.5f);

			// box 23 prior authorization
			InfoBox(49f, 40f, 30f, 2f, "23. PRIOR AUTHORIZATION NUMBER", FaximileForm.TextVPosition.Center, true);
		}
		/// <summary>
		/// Draws a diagnosis slot letter with an L-shaped underline. For example, "B." at (13, 39)
		/// puts the label at (13.5, 39.2), a short upright line at column 15 from 39.3 to 39.8, and
		/// a 7-cell line from column 15 to 22 at row 39.8.
		/// </summary>
		public void DrawStringWithLine(string text, float xCell, float yCell)
		{
			xCell += 0.5f;
			yCell += 0.2f;
			DrawLabel(text, xCell, yCell, FaximileForm.TextVPosition.Center, 0.5f);

			// The shift of 1.5 columns and 0.6 rows places the tick just after the letter and the
			// underline near the bottom of its row.
			xCell += 1.5f;
			yCell += 0.6f;
			DrawLine(DrawPen, xCell, yCell - 0.5f, xCell, yCell);
			DrawLine(DrawPen, xCell, yCell, xCell + 7f, yCell);
		}




		/// <summary>
		/// Paints the box 24 column headers in rows 42-44, then one two-row grid cell for each of
		/// the nLinesPerPage service lines. Each line's upper row is shaded for supplemental text
		/// and its lower row holds the service data.
		/// </summary>
		public void PaintDetails()
		{
			// A narrow variant at the label size lets the long captions (PLACE OF SERVICE, EPSDT
			// Family Plan) fit their 2-3 column boxes.
			Font font = PrintForms.ArialNarrow.CreateFont(LabelFont.Size, FontStyle.Regular);

			// box 24 header
			InfoBox(0f, 42f, 17.8f, 2f, "24. A.", FaximileForm.TextVPosition.Top, true);
			DrawLabel("DATE(S) OF SERVICE", 5f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel(" From", 3f, 43f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("To", 13f, 43f, FaximileForm.TextVPosition.Top, 0.5f);

			InfoBox(17.8f, 42f, 3.2f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("B.", 19f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("PLACE OF", font, 17.8f, 42.5f, FaximileForm.TextVPosition.Center, 0.0f);
			DrawLabel("SERVICE", font, 17.8f, 43.2f, FaximileForm.TextVPosition.Top, 0.0f);
			InfoBox(21f, 42f, 3f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("C.", 22f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("EMG", 21.5f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			InfoBox(24f, 42f, 20f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("D. PROCEDURES,SERVICES OR SUPPLIES", 25f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("(Explain Unusual Circumstances)", 27f, 42.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("CPT/HCPCS", 25f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLine(DrawPen, 31f, 43.3f, 31f, 44.0f);
			DrawLabel("MODIFIER", 35f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			InfoBox(44f, 42f, 5f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("E.", 46f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("DIAGNOSIS", 44.2f, 42.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("POINTER", 44.7f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			InfoBox(49f, 42f, 9f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("F.", 53f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("$ CHARGES", 51f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			InfoBox(58.0f, 42f, 3.8f, 2f, "     G.", FaximileForm.TextVPosition.Top, true);
			DrawLabel("DAYS OR", 58f, 42.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("UNITS", 58.5f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			InfoBox(61.8f, 42f, 2.2f, 2f, " H.", FaximileForm.TextVPosition.Top, true);
			DrawLabel("EPSDT", font, 61.8f, 42.4f, FaximileForm.TextVPosition.Top, 0.0f);
			DrawLabel("Family", font, 61.9f, 42.9f, FaximileForm.TextVPosition.Top, 0.0f);
			DrawLabel("Plan", font, 62.2f, 43.4f, FaximileForm.TextVPosition.Top, 0.0f);
			InfoBox(64f, 42f, 3f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("I.", 65.2f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("ID", 65f, 42.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("QUAL", 64.5f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);
			InfoBox(67f, 42f, 12f, 2f, null, FaximileForm.TextVPosition.Center, true);
			DrawLabel("J.", 72.5f, 42f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("RENDERING", 70.5f, 42.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("PROVIDER ID. #", 70f, 43.3f, FaximileForm.TextVPosition.Top, 0.5f);


			// box 24 detail boxes
			for (short i = 0; i < nLinesPerPage; i++)
			{
				// first line 
				int cy = 44 + i * 2;
				// Shades the whole upper row of line i. For example, i = 0 shades row 44 and i = 5
				// shades row 54.
				FillRectangle(0, cy, 79, 1);
				// The outline up to column 64 and the two boxes for columns 64-67 and 67-79 each
				// cover both rows of the line.
				DrawRectangle(0, cy, 64, 2);
				DrawRectangle(64, cy, 3, 2);
				DrawRectangle(67, cy, 12, 2);
				// cy now points at the lower row, where ExtractDetail prints the service data (for
				// example, 45.1 for the first line).
				cy++;
				DrawLabel("NPI", 64.8f, cy, FaximileForm.TextVPosition.Center, 0.5f);
				// A dashed line across the 24I/24J columns splits the qualifier row from the NPI
				// row at the start of the lower row.
				DrawLine(_dashedPen, 64, cy, 79, cy);

				//vertical lines
				//first line
				int yy = cy + 1;
				DrawLine(DrawPen, 9, cy, 9, yy);
				DrawLine(DrawPen, 17.8f, cy, 17.8f, yy);
				DrawLine(DrawPen, 21, cy, 21, yy);
				// These one-cell fills at 23.5, 30.5 and 48.5 shade small end cells in the lower
				// row, next to the column dividers.
				FillRectangle(23.5f, cy, 1, 1);
				DrawLine(DrawPen, 24, cy, 24, yy);
				FillRectangle(30.5f, cy, 1, 1);
				DrawLine(DrawPen, 31, cy, 31, yy);
				// The dashed dividers at 34.8, 37.8 and 40.8 separate the four modifier slots,
				// which ExtractDetail fills at columns 35, 38 and 41.
				DrawLine(_dashedPen, 34.8f, cy, 34.8f, yy);
				DrawLine(_dashedPen, 37.8f, cy, 37.8f, yy);
				DrawLine(_dashedPen, 40.8f, cy, 40.8f, yy);
				DrawLine(DrawPen, 44, cy, 44, yy);
				FillRectangle(48.5f, cy, 1, 1);
				DrawLine(DrawPen, 49, cy, 49, yy);
				DrawLine(DrawPen, 58, cy, 58, yy);
				DrawLine(DrawPen, 61.8f, cy, 61.8f, yy);
			}
		}

		/// <summary>
		/// Paints items 25-33 in rows 56-63. The positions here (SSN/EIN at 16/18, YES/NO at 37/42,
		/// sub-boxes a and b) are the ones FillBoxes25_33 and ShowProvider write to.
		/// </summary>
		public void PaintBoxes25_33()
		{
			InfoBox(0f, 56f, 22f, 2f, "25. FEDERAL TAX I.D. NUMBER", FaximileForm.TextVPosition.Center, true);
			// SSN sits at column 16 and EIN at column 18. FillBoxes25_33 ticks these by position.
			CheckBox(16f, 57f, "SSN", FaximileForm.TextNearCheckbox.Above, false);
			CheckBox(18f, 57f, "EIN", FaximileForm.TextNearCheckbox.Above, false);
			InfoBox(22f, 56f, 14.5f, 2f, "26. PATIENT'S ACCOUNT NO.", FaximileForm.TextVPosition.Center, true);
			InfoBox(36.5f, 56f, 12.5f, 2f, "27. ACCEPT ASSIGNMENT?", FaximileForm.TextVPosition.Center, true);
			CheckBox(37f, 57f, "YES", FaximileForm.TextNearCheckbox.Right, false);
			CheckBox(42f, 57f, "NO", FaximileForm.TextNearCheckbox.Right, false);

			InfoBox(49f, 56f, 11f, 2f, "28. TOTAL CHARGE", FaximileForm.TextVPosition.Center, true);
			InfoBox(60f, 56f, 9.5f, 2f, "29. AMOUNT PAID", FaximileForm.TextVPosition.Center, true);
			InfoBox(69.5f, 56f, 9.5f, 2f, "30. Rsvd for NUCC Use", FaximileForm.TextVPosition.Center, true);

			InfoBox(0f, 58f, 22f, 5f, "31.", FaximileForm.TextVPosition.Center, true);
			DrawLabel("SIGNATURE OF PHYSICIAN OR SUPPLIER", 1.5f, 58f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("INCLUDING DEGREES OR CREDENTIALS", 1.5f, 58.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("(I certify that the statements on the reverse", 1.5f, 59f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("apply to this bill and are made a part thereof.)", 1.5f, 59.5f, FaximileForm.TextVPosition.Center, 0.5f);
			DrawLabel("SIGNED", 0f, 62f, FaximileForm.TextVPosition.Bottom, 0.5f);

			// box 31
			DrawLabel("DATE", 12f, 62f, FaximileForm.TextVPosition.Bottom, 0.5f);
			InfoBox(22f, 58f, 27f, 4f, "32. SERVICE FACILITY LOCATION INFORMATION", FaximileForm.TextVPosition.Center, true);
			InfoBox(22f, 62f, 11.5f, 1f, "a.", FaximileForm.TextVPosition.Center, true);
			// The shading is laid down before the b. box outline so the outline and label stay
			// visible on top of it. The same pattern is used for box 33b.
			FillRectangle(33.5f, 62, 15.5f, 1f);
			InfoBox(33.5f, 62f, 15.5f, 1f, "b.", FaximileForm.TextVPosition.Center, true);

			// box 33
			InfoBox(49f, 58f, 30f, 4f, "33. BILLING PROVIDER'S INFO & PH #", FaximileForm.TextVPosition.Center, true);
			InfoBox(49f, 62f, 11.5f, 1f, "a.", FaximileForm.TextVPosition.Center, true);
			FillRectangle(60.5f, 62f, 18.5f, 1f);
			InfoBox(60.5f, 62f, 18.5f, 1f, "b.", FaximileForm.TextVPosition.Center, true);
		}
		/// <summary>
		/// Closes the form with a heavy rule at row 63 and two footer captions in the subheader
		/// font.
		/// </summary>
		public void PaintBottom()
		{
			DrawLine(_boldPen, 0f, 63f, 79f, 63f);
			DrawLabel("NUCC Instruction Manual available at: www.nucc.org", _subheaderFont, 0f, 63f, FaximileForm.TextVPosition.Top, 0.5f);
			DrawLabel("OMB APPROVAL PENDING", _subheaderFont, 65f, 63, FaximileForm.TextVPosition.Top, 0.5f);
		}


		/// <summary>
		/// Paints the blank template. When ProfessionalNoForm is true it returns at once, so
		/// nothing is drawn and ScaleImage is not applied either.
		/// </summary>
		public override void PaintForm(bool ProfessionalNoForm, float ProfScale)
		{
			if (ProfessionalNoForm)
			{ return; }

			// header
			DrawHeader();

			// 1-13

			PaintBoxes1_13();

			// 14-23

			PaintBoxes14_23();


			// 24

			PaintDetails();


			// 25-33

			PaintBoxes25_33();

			// bottom 

			PaintBottom();

			// Scaling comes after all painting, so every element drawn above is resized together
			// by ProfScale.
			ScaleImage(ProfScale);
		}


		/// <summary>
		/// Fills the claim-level boxes for one claim record. It first decides the provider source
		/// in _strRendering, then fills the header, boxes 1-13, 14-23 and 25-33 in that order. It
		/// ends with the test banner, the filing-code line and the page number.
		/// </summary>
		public override void WriteHeader(DynamicArray ClaimItem)
		{
			float scale = 3.6f;
			string Version = ClaimItem.Value(2, 4).StringValue;
			// The banner is drawn only when the version value in field 2, value 4 contains "5010"
			// together with one of "298", "299" or "300".
			if (Version.Contains("5010") && (Version.Contains("298") || Version.Contains("299") || Version.Contains("300")))
			{
				DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(13f * scale, FontStyle.Bold), 30f, 5f, 0f);
			}

			Font font = PrintForms.Arial.CreateFont(8f * scale, FontStyle.Bold);
			Font font2 = PrintForms.Arial.CreateFont(6f * scale, FontStyle.Regular);

			// Calculate runs before FillBoxes25_33 reads PaymentsByOthers and PatientPaid from
			// this object for box 29.
			hc837.Claim MedClaim = new hc837.Claim(ClaimItem);
			MedClaim.Calculate();

			int posRendering;
			// The first match wins: an "82" entity in field 220 gives Rendering; otherwise "BI" or
			// "PT" in field 17 gives Billing or PayTo; anything else gives Billing. posRendering
			// is read only in the Rendering branch of FillBoxes25_33, which is reached only when
			// this Locate succeeded.
			if (ClaimItem.Value(220, 1).Locate("82", out posRendering, "AL"))
			{
				_strRendering = "Rendering";
			}
			else if (ClaimItem.Value(17, 1).StringValue == "BI")
			{
				_strRendering = "Billing";
			}
			else if (ClaimItem.Value(17, 1).StringValue == "PT")
			{
				_strRendering = "PayTo";
			}
			else
				_strRendering = "Billing";




			// These calls must follow the _strRendering assignment above, because FillBoxes25_33
			// branches on it.
			FillHeader(ClaimItem);
			FillBoxes1_13(ClaimItem, font);
			FillBoxes14_23(ClaimItem, font, font2);

			FillBoxes25_33(ClaimItem, MedClaim, posRendering);

			// Field 12 equal to "T" prints a TEST CLAIM banner in the footer row, at row 63.
			if (ClaimItem.Field(12).StringValue == "T")
			{
				DrawString("TEST CLAIM", PrintForms.Arial.CreateFont(14f * scale, FontStyle.Bold), 30f, 63f, 0f);
			}

			// Prints the third value of field 112, a dash and its FilingCode dictionary text, at
			// column 60 below the form.
			string billInfo = ClaimItem.Value(112, 3).StringValue;
			billInfo += "- " + DictionariesMethods.RefLookUpInDict(Dictionaries.FilingCode, billInfo);
			DrawString(billInfo, font, 60f, 64f, 0f);
			PrintPageNumber(28f, 16f, null);

		}



		/// <summary>
		/// Fills boxes 25-33: tax ID and SSN/EIN tick, account number, assignment, totals on the
		/// last page, the box 31 signer and date, the box 33 billing provider, and box 32. Box 32
		/// is filled by the first case that applies: a facility-type entity, a copy of box 33, or
		/// pickup and drop-off locations. The first two cases return early.
		/// </summary>
		public void FillBoxes25_33(DynamicArray ClaimItem, hc837.Claim MedClaim, int posRendering)
		{
			int Pos;
			bool eiFlag = false;
			bool ssnFlag = false;
			bool facilityFlag = false;
			bool isBillProv = false;
			string EIN = "";
			// Federal Tax ID
			if (ClaimItem.Field(22).StringValue == "24")
			// EI
			{
				EIN = ClaimItem.Field(23).StringValue;
				// The flag names are the reverse of the box labels: ssnFlag ticks column 18, which
				// PaintBoxes25_33 labels EIN, and eiFlag ticks column 16, labelled SSN. For
				// example, field 22 = "24" ends with an X in the EIN box.
				ssnFlag = true;
			}
			else if (ClaimItem.Field(22).StringValue == "34")
			// SSN
			{
				EIN = ClaimItem.Field(23).StringValue;
				eiFlag = true;
			}
			else if (ClaimItem.Field(22).StringValue == "XX" || string.IsNullOrEmpty(ClaimItem.Field(22).StringValue))
			{
				if (ClaimItem.Field(28).Locate("SY", out Pos, "AL"))
				{
					// isBillProv records that the tax ID came from the first entry of field 28.
					// The billing branch for box 33 then takes its secondary ID from entry 2
					// instead.
					isBillProv = Pos == 1;
					EIN = ClaimItem.Value(29, Pos).StringValue;
					eiFlag = true;
				}
				else if (ClaimItem.Field(28).Locate("EI", out Pos, "AL"))
				{
					isBillProv = Pos == 1;
					EIN = ClaimItem.Value(29, Pos).StringValue;
					ssnFlag = true;
				}
				else
				{
					// When no qualifier matches, this text is printed in box 25 in place of a
					// number, and neither checkbox is ticked.
					EIN = "No Tax ID given";
				}
			}
            // SSN
			float yyy = 57;
			if (eiFlag)
				CheckedBox(16, yyy);
			// EI
			else if (ssnFlag)
				CheckedBox(18, yyy);
			DrawString(EIN, 1f, yyy);
			EIN = ClaimItem.Field(110).StringValue; // Patient's account number
			// Account numbers of 16 characters or more switch to the smaller font so they fit the
			// 14.5-column box 26.
			DrawString(EIN, EIN.Length < 16 ? _dataFont : _dataFont2, 22f, yyy, 0f);

			// Accept Assignment
			var valAcceptAssignment = ClaimItem.Field(114).StringValue;
			// "A" and "B" tick YES at column 37, "C" ticks NO at column 42, and any other value
			// leaves box 27 unmarked.
			switch (valAcceptAssignment)
			{
				case "A":
				case "B":
					CheckedBox(37.0f, yyy);
					break;
				case "C":
					CheckedBox(42.0f, yyy);
					break;
			}

			// Box 28 Total Charge

			double charges;
			// Totals are printed only on the last page of a multi-page claim, so earlier pages
			// leave boxes 28 and 29 blank.
			if (PageNumber == MaxPage)
			{
				// Field 111 goes through the MR2 conversion and is printed as currency only if the
				// result parses as a double; otherwise box 28 stays empty.
				if (double.TryParse(ClaimItem.Oconv("MR2", new[] { 111 }), out charges))
					DrawString(charges.ToString("C2"), new RectangleF(49, yyy, 11, 1), formatNum);

				// Amount Paid box
				EIN = "";
				// The computed total prints only when at least one component is positive. For
				// example, PaymentsByOthers 0 and PatientPaid 0 leave box 29 blank, even though
				// the sum is also zero.
				if (UseCalculatedValues)
				{
					if (MedClaim.PaymentsByOthers > 0 || MedClaim.PatientPaid > 0)
					{
						EIN = DynamicArray.OconvStr((MedClaim.PaymentsByOthers + MedClaim.PatientPaid).ToString(), "MR2");
						EIN = double.TryParse(EIN, out charges) ? charges.ToString("C2") : "";
					}
				}
				else
				{
					// Without calculated values, the MR2-converted value at the position of the
					// "F5" qualifier in field 132 is printed as converted, with no currency
					// formatting.
					if (ClaimItem.Field(132).Locate("F5", out Pos, "AL"))
					{
						EIN = ClaimItem.Oconv("MR2", new[] { 133, Pos });
					}
				}
				DrawString(EIN, new RectangleF(60, yyy, 9.5f, 1), formatNum);
			}

			// Physician or Supplier Information
			if (_strRendering == "Rendering")
			{
				// The name is built as "part2, part3 part4 part6" from field 221 at the rendering
				// position. Leading and trailing commas and spaces are stripped, so an entity with
				// no name parts yields an empty string.
				EIN = (ClaimItem.TextValue(221, 1, posRendering, 2) + ", " +
					   ClaimItem.TextValue(221, 1, posRendering, 3) + " " +
					   ClaimItem.TextValue(221, 1, posRendering, 4) + " " +
					   ClaimItem.TextValue(221, 1, posRendering, 6)).Trim(new char[] { ',', ' ' });
				if (EIN.Trim() == ",")
					EIN = "";
				DrawString(EIN.TrimString(25), _dataFont2, 1f, 60.3f, 0f);
				// The specialty caption and value are drawn only when field 224 has a third text
				// value for the rendering entity.
				if (!string.IsNullOrEmpty(ClaimItem.TextValue(224, 1, posRendering, 3).ToString()))
				{
					DrawLabel("Specialty", 1.5f, 61.1f, FaximileForm.TextVPosition.Center, 0.5f); // Specialty
					DrawString(ClaimItem.TextValue(224, 1, posRendering, 3).ToString(), _dataFont2, 8f, 61.1f, 0f);
				}
			}
			else
			{
				// Outside the Rendering case the name comes from fields 18-20 for "BI" or from the
				// first values of fields 35-37 for "PT". Any other field 17 code prints nothing
				// here, even though WriteHeader still set _strRendering to Billing.
				if (ClaimItem.Value(17, 1).StringValue == "BI")
				{
					EIN = ClaimItem.Field(18) + ", " +
						  ClaimItem.Field(19) + " " +
						  ClaimItem.Field(20);
				}
				else if (ClaimItem.Value(17, 1).StringValue == "PT")
				{
					EIN = ClaimItem.Value(35, 1) + ", " +
						  ClaimItem.Value(36, 1) + " " +
						  ClaimItem.Value(37, 1);
				}
				else
					EIN = "";
				if (EIN.Trim() == ",")
					EIN = "";
				// Unlike the Rendering branch, the specialty caption is drawn whenever a name was
				// printed, even if Value(17, 3) is empty.
				if (!string.IsNullOrEmpty(EIN))
				{
					DrawString(EIN.TrimString(25), _dataFont2, 1f, 60.3f, 0f);
					DrawLabel("Specialty", 1.5f, 61.1f, FaximileForm.TextVPosition.Center, 0.5f); // Specialty
					DrawString(ClaimItem.Value(17, 3).ToString(), _dataFont2, 8f, 61.1f, 0f);
				}
			}

			// Box 31
			int count;
			// The box 31 date uses the same D4/ conversion and _engCulture parse as the header
			// create date. Text that cannot be parsed is printed unchanged.
			if (!string.IsNullOrEmpty(ClaimItem.Value(3, 1).ToString()))
			{
				DateTime signedDate;
				if (DateTime.TryParse(ClaimItem.Oconv("D4/", new[] { 3, 1 }), _engCulture, System.Globalization.DateTimeStyles.None, out signedDate))
					DrawString(signedDate.ToString("MM/dd/yy"), 14.5f, 62);
				else
					DrawString(ClaimItem.Oconv("D4/", new[] { 3, 1 }), 14.5f, 62);
			}

			EIN = ClaimItem.Field(113).StringValue;

			// Only "Y" is expanded; any other field 113 value is printed as it is next to SIGNED.
			if (EIN == "Y")
			{
				EIN = "Yes";
			}

			DrawString(EIN, 4f, 62);

			// Box 32
			string prov = "";
			// Despite their names, these five strings are passed to ShowProvider by position:
			// ProvNPI becomes the address lines, ProvOther the city/state/zip line, ProvOtherID
			// the 33a (or 32a) value, and ProvOtherQualifier the 33b (or 32b) value.
			string ProvNPI = "";
			string ProvOther = "";
			string ProvOtherID = "";
			string ProvOtherQualifier = "";
			bool useBillingProvider = true;
			bool ok = false;

			// 87 or PT
			if (!NoPayToProviderInBox33CMS)
			{
				if (ClaimItem.Field(34).Locate("87", out count, "AL"))
				{
					if (!string.IsNullOrEmpty(ClaimItem.Value(35, count).ToString()))
					{
						prov = (ClaimItem.Value(35, count) + ", " +
								ClaimItem.Value(36, count) + " " +
								ClaimItem.Value(37, count) + " " +
								ClaimItem.Value(38, count))
							.Trim(new[] { ' ', ',' });
						useBillingProvider = false;
					}

					// The two sub-values are joined with a space, so once an 87 entry is located
					// ProvNPI holds at least " " and is not empty. The billing fallback at the
					// IsNullOrEmpty check below is then skipped even when the 87 name itself was
					// empty.
					ProvNPI = ClaimItem.SubValue(41, count, 1) + " " + ClaimItem.SubValue(41, count, 2);
					ProvOther = ClaimItem.Value(42, count).StringValue.Trim(',') + ", " +
								ClaimItem.Value(43, count) + " " + ClaimItem.Value(44, count);
					if (ProvOther.Trim() == ",")
						ProvOther = "";

					// With an XX qualifier, value 40 fills box a and the sub-value 45/46 pair
					// fills box b as "(qualifier) id". With any other non-empty ID, the field
					// 39/40 pair goes into box b.
					if (!useBillingProvider && ClaimItem.Value(39, count).ToString() == "XX")
					{
						ProvOtherID = ClaimItem.Value(40, count).ToString();
						int ii = facilityFlag && count == 1 ? 2 : 1;
						if (!string.IsNullOrEmpty(ClaimItem.SubValue(46, count, ii).ToString()))
							ProvOtherQualifier = "(" + ClaimItem.SubValue(45, count, ii) + ") " +
												 ClaimItem.SubValue(46, count, ii);
					}
					else if (!string.IsNullOrEmpty(ClaimItem.Value(40, count).ToString()))
					{
						ProvOtherQualifier = "(" + ClaimItem.Value(39, count) + ") " +
											 ClaimItem.Value(40, count);
					}
				}
			}

			// True when no 87 entry was used, because it was absent, had no name, or the lookup
			// was turned off.
			if (useBillingProvider)
			{
				prov = (ClaimItem.Field(18) + ", " + ClaimItem.Field(19) + " " + ClaimItem.Field(20) + " " +
						ClaimItem.Field(21)).Trim(new[] { ' ', ',' });
				if (string.IsNullOrEmpty(ProvNPI))
				{
					// The billing address lines from field 24 are used only when no 87 address was
					// picked up above.
					ProvNPI = ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue;

					ProvOther = ClaimItem.Field(25).StringValue.Trim(',') +
										 ", " + ClaimItem.Field(26) + " " + ClaimItem.Value(27, 1);
					if (ProvOther.Trim() == ",")
						ProvOther = "";
				}

				string Phone = "";
				if (ClaimItem.Field(31).Locate("TE", out Pos, "AL"))
				{
					// The phone value after the first "TE" qualifier in field 31 is masked into
					// "(@@@) @@@-@@@@" and drawn at the right end of the box 33 caption row,
					// whatever the source of the name.
					Phone = StringFunc.Format(ClaimItem.Value(32, Pos).StringValue, "(@@@) @@@-@@@@");
				}

				DrawString(Phone, _dataFont2, 65f, 58.1f, 0f);
				if (ClaimItem.Field(22).ToString() == "XX")
				{
					ProvOtherID = ClaimItem.Field(23).StringValue;
					// With isBillProv set, the tax ID printed in box 25 came from entry 1 of
					// fields 28/29, so box b shows entry 2 instead. Otherwise it shows entry 1.
					int ii = isBillProv ? 2 : 1;
					if (!string.IsNullOrEmpty(ClaimItem.Value(29, ii).ToString()))
						ProvOtherQualifier = "(" + ClaimItem.Value(28, ii) + ") " +
											 ClaimItem.Value(29, ii);
				}
				else
				{
					if (!string.IsNullOrEmpty(ClaimItem.Field(23).ToString()))
						ProvOtherQualifier = "(" + ClaimItem.Field(22) + ") " +
											 ClaimItem.Field(23);
				}
			}

			// Box 33 at column 49. The returned flag only reports whether the long-text layout was
			// used. It is passed into the box 32 calls below but does not change how they draw.
			ok = ShowProvider(prov, ProvNPI, ok, ProvOther, ProvOtherID, ProvOtherQualifier, 49);

			// SHOW RENDERING IN BOX 32
			if (ClaimItem.Value(220, 1).Locate("FA", out Pos, "AL") ||
				ClaimItem.Value(220, 1).Locate("77", out Pos, "AL") ||
				ClaimItem.Value(220, 1).Locate("LI", out Pos, "AL") || ClaimItem.Value(220, 1).Locate("TL", out Pos, "AL"))
			{
				prov = ClaimItem.TextValue(221, 1, Pos, 2).StringValue;
				// The sub-values of field 222 for this entity are joined on the text mark into one
				// space-separated address string.
				ProvNPI = ClaimItem.SubValue(222, 1, Pos).StringValue.Replace(Unidata.TM, " ");
				ProvOther = ClaimItem.TextValue(223, 1, Pos, 1) + ", " + ClaimItem.TextValue(223, 1, Pos, 2) + " " +
									 ClaimItem.TextValue(223, 1, Pos, 3);
				if (ProvOther.Trim() == ",")
					ProvOther = "";
				ProvOtherID = "";
				ProvOtherQualifier = "";
				// The same XX rule as 24J: text 8 of field 221 is the box a value, and the field
				// 227/228 pair becomes the box b text. Without XX, the 221 pair goes to box b.
				if (ClaimItem.TextValue(221, 1, Pos, 7).StringValue == "XX")
				{
					ProvOtherID = ClaimItem.TextValue(221, 1, Pos, 8).StringValue;
					if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, Pos, 1).ToString()))
						ProvOtherQualifier = "(" + ClaimItem.TextValue(227, 1, Pos, 1) + ") " + ClaimItem.TextValue(228, 1, Pos, 1);
				}
				else
				{
					if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, Pos, 8).ToString()))
						ProvOtherQualifier = "(" + ClaimItem.TextValue(221, 1, Pos, 7) + ") " + ClaimItem.TextValue(221, 1, Pos, 8);
				}

				ShowProvider(prov, ProvNPI, ok, ProvOther, ProvOtherID, ProvOtherQualifier, 22);
				return;
			}


			// SHOW COPY OF BILLING FOR RENDERING IN BOX 32
			if (CopyBillProvToFacilityCMS)
			{
				ShowProvider(prov, ProvNPI, ok, ProvOther, ProvOtherID, ProvOtherQualifier, 22);
				return;
			}

			// SHOW PICKUP/DROPOFF LOCATIONS IF SHOW LOCATION IN 32
			if (ShowLoctionInBox32CMS)
			{
				// The pickup/dropoff text uses a fixed bold 8 × 3.6 font, and each line is cut to
				// 34 characters with its FROM or TO prefix included.
				Font boldFont = PrintForms.Arial.CreateFont(8f * 3.6f, FontStyle.Bold);
				float posy = 58.2f;
				int wid = 34;
				int posx = 22;

				Pos = 0;
				// posy starts at 58.2 and each drawn line adds 0.6. For example, with both entries
				// present the lines land at 58.8 (FROM) and 59.4 (its city line). After the 0.4
				// gap the TO line lands at 60.4 and its city line at 61.0.
				if (ClaimItem.Value(220, 1).Locate("PW", out Pos, "AL"))
				{
					ProvOther = ClaimItem.SubValue(222, 1, Pos).StringValue.Replace(Unidata.TM, " ");
					ProvOtherQualifier = ClaimItem.TextValue(223, 1, Pos, 1) + ", " + ClaimItem.TextValue(223, 1, Pos, 2) + " " +
										 ClaimItem.TextValue(223, 1, Pos, 3);
					if (ProvOtherQualifier.Trim() == ",")
						ProvOtherQualifier = "";
					if (ProvOther.Length > 0)
					{
						ProvOther = "FROM:  " + ProvOther;
						if (ProvOther.Length > wid)
							ProvOther = ProvOther.Substring(0, wid);
						DrawString(ProvOther, boldFont, posx, posy += 0.6f, 0f);
						if(!string.IsNullOrEmpty(ProvOtherQualifier))
							DrawString(ProvOtherQualifier, boldFont, posx, posy += 0.6f, 0f);
					}
				}
				// The gap is added whether or not a PW line was drawn. Without PW, the TO line
				// lands at 58.2 + 0.4 + 0.6 = 59.2.
				posy += .4f;
				Pos = 0;
				if (ClaimItem.Value(220, 1).Locate("45", out Pos, "AL"))
				{
					ProvOther = ClaimItem.SubValue(222, 1, Pos).StringValue.Replace(Unidata.TM, " ");
					ProvOtherQualifier = ClaimItem.TextValue(223, 1, Pos, 1) + ", " + ClaimItem.TextValue(223, 1, Pos, 2) + " " +
										 ClaimItem.TextValue(223, 1, Pos, 3);
					if (ProvOtherQualifier.Trim() == ",")
						ProvOtherQualifier = "";
					if (ProvOther.Length > 0)
					{
						ProvOther = "TO:  " + ProvOther;
						if (ProvOther.Length > wid)
							ProvOther = ProvOther.Substring(0, wid);
						DrawString(ProvOther, boldFont, posx, posy += 0.6f, 0f);
						if (!string.IsNullOrEmpty(ProvOtherQualifier))
							DrawString(ProvOtherQualifier , boldFont, posx, posy + 0.6f, 0f);
					}
				}
			}
		}

		/// <summary>
		/// Fills boxes 14 through 23: illness and other dates, unable-to-work and hospitalization
		/// ranges, the referring provider, additional info, outside lab and charges, diagnosis
		/// codes A-L, and the reference numbers. Dates are looked up by qualifier in field 122;
		/// field 124 holds the date and field 123 its format.
		/// </summary>
		public void FillBoxes14_23(DynamicArray ClaimItem, Font dataFont3, Font dataFont4)
		{
			DateTime date;
			// Box 14 Date of Current illness
			string Qualifier = "";

			// Box 14 takes the first qualifier found in the order 431, 439, 484. Pos stays at that
			// match for the date lookup below.
			if (ClaimItem.Field(122).Locate("431", out var Pos, "AL"))
				Qualifier = "431";
			else if (ClaimItem.Field(122).Locate("439", out Pos, "AL"))
				Qualifier = "439";
			else if (ClaimItem.Field(122).Locate("484", out Pos, "AL"))
				Qualifier = "484";

			string dt;
			if (!string.IsNullOrEmpty(Qualifier))
			{
				// StringFunc.DateFormat renders the raw date in its stated format. A result that
				// DateTime parses is reformatted as MM/dd/yy; otherwise the converted text is
				// printed as it is.
				dt = StringFunc.DateFormat(ClaimItem.Value(124, Pos).StringValue, ClaimItem.Value(123, Pos).StringValue);
				if (DateTime.TryParse(dt, out date))
					dt = date.ToString("MM/dd/yy");
				DrawString(dt, 1, 33f);
				DrawString(Qualifier, 15, 33f);
			}
			// Box 15 Similar Illness
			if (Qualifier != "439" && ClaimItem.Field(122).Locate("439", out Pos, "AL"))
			{
				dt = StringFunc.DateFormat(ClaimItem.Value(124, Pos).StringValue, ClaimItem.Value(123, Pos).StringValue);
				if (DateTime.TryParse(dt, out date))
					dt = date.ToString("MM/dd/yy");
				DrawString(ClaimItem.Value(122, Pos).StringValue, 30f, 33f);
				DrawString(dt, 36, 33f);
			}
			else
			{
				// The list is joined with value marks and tested with string Contains. The loop
				// stops after drawing the first matching entry, so box 15 never shows more than
				// one date.
				string vals = "454" + Unidata.VM + "304" + Unidata.VM + "453"
								 + Unidata.VM + "455" + Unidata.VM + "471"
								 + Unidata.VM + "090" + Unidata.VM + "091"
								 + Unidata.VM + "444";

				for (int i = 1; i <= ClaimItem.Field(122).count; i++)
				{
					if (!vals.Contains(ClaimItem.Value(122, i).StringValue))
						continue;
					dt = StringFunc.DateFormat(ClaimItem.Value(124, i).StringValue, ClaimItem.Value(123, i).StringValue);
					if (DateTime.TryParse(dt, out date))
						dt = date.ToString("MM/dd/yy");
					DrawString(ClaimItem.Value(122, i).StringValue, 30f, 33f);
					DrawString(dt, 36, 33f);
					break;
				}
			}
			// Box 16 Dates of unable to work
			if (ClaimItem.Field(122).Locate("297", out Pos, "AL"))
			{
				dt = StringFunc.DateFormat(ClaimItem.Value(124, Pos).StringValue, ClaimItem.Value(123, Pos).StringValue);
				if (DateTime.TryParse(dt, out date))
					dt = date.ToString("MM/dd/yy");
				DrawString(dt, 54f, 33f);
			}

			// Box 16 end date
			if (ClaimItem.Field(122).Locate("296", out Pos, "AL"))
			{
				dt = StringFunc.DateFormat(ClaimItem.Value(124, Pos).StringValue, ClaimItem.Value(123, Pos).StringValue);
				if (DateTime.TryParse(dt, out date))
					dt = date.ToString("MM/dd/yy");
				DrawString(dt, 68f, 33f);
			}

			// Box 17a Referring provider
			if (ClaimItem.Value(220, 1).Locate("DN", out Pos, "AL") || ClaimItem.Value(220, 1).Locate("P3", out Pos, "AL") ||
				ClaimItem.Value(220, 1).Locate("DK", out Pos, "AL") || ClaimItem.Value(220, 1).Locate("DQ", out Pos, "AL"))
			{
				// Box 17a
				DrawString(ClaimItem.SubValue(220, 1, Pos).StringValue, 0f, 35f);
				dt = (ClaimItem.TextValue(221, 1, Pos, 2) + ", " +
					  ClaimItem.TextValue(221, 1, Pos, 3) + " " +
					  ClaimItem.TextValue(221, 1, Pos, 4) + " " +
					  ClaimItem.TextValue(221, 1, Pos, 6)).Trim(new[] { ' ', ',' });
				DrawString(dt, 3, 35f);

				// 17b
				if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, Pos, 8).ToString()))
				{
					// With an XX qualifier, text 8 is the NPI in row 35 (17b), and the 227/228
					// qualifier and ID go into the upper 17a row. With another qualifier, that
					// pair goes into 17a and 17b stays empty.
					if (ClaimItem.TextValue(221, 1, Pos, 7).StringValue == "XX")
					{
						DrawString(ClaimItem.TextValue(221, 1, Pos, 8).StringValue, _dataFont2, 31.5F, 35.1f, 0f);
						if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, Pos, 1).ToString()))
						{
							DrawString(ClaimItem.TextValue(227, 1, Pos, 1).StringValue, _dataFont2, 29, 34.1f, 0f);
							DrawString(ClaimItem.TextValue(228, 1, Pos, 1).StringValue, _dataFont2, 31.5f, 34.1f, 0f);
						}
					}
					else
					{
						DrawString(ClaimItem.TextValue(221, 1, Pos, 7).StringValue, _dataFont2, 29, 34.1f, 0f);
						DrawString(ClaimItem.TextValue(221, 1, Pos, 8).StringValue, _dataFont2, 31.5f, 34.1f, 0f);
					}
				}
				else if (!string.IsNullOrEmpty(ClaimItem.TextValue(228, 1, Pos, 1).ToString()))
				{
					DrawString(ClaimItem.TextValue(227, 1, Pos, 1).StringValue, _dataFont2, 29, 34.1f, 0f);
					DrawString(ClaimItem.TextValue(228, 1, Pos, 1).StringValue, _dataFont2, 31.5f, 34.1f, 0f);
				}

			}

			// Box 18 - Hospitalization
			if (ClaimItem.Field(122).Locate("435", out Pos, "AL"))
			{
				dt = StringFunc.DateFormat(ClaimItem.Value(124, Pos).StringValue, ClaimItem.Value(123, Pos).StringValue);
				if (DateTime.TryParse(dt, out date))
					dt = date.ToString("MM/dd/yy");
				DrawString(dt, 54f, 35f);
			}

			// Box 18 - discharge
			if (ClaimItem.Field(122).Locate("096", out Pos, "AL"))
			{
				dt = StringFunc.DateFormat(ClaimItem.Value(124, Pos).StringValue, ClaimItem.Value(123, Pos).StringValue);
				if (DateTime.TryParse(dt, out date))
					dt = date.ToString("MM/dd/yy");
				DrawString(dt, 68f, 35f);
			}
			// Box 19 'Additional Info'
			if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
			{
				// At most four values of field 136 are printed; sub-value marks inside a value
				// become ": ".
				int n = Math.Min(4, ClaimItem.Count(136));

				for (int i = 1; i <= n; i++)
				{
					// With fewer than four lines they stack from 36.8 in half-row steps at column
					// 1. With four, the first is moved to column 23 and up to 36.1, beside the
					// caption, and the rest follow at 36.6, 37.1 and 37.6.
					float infoX = n >= 4 && i <= 1 ? 23f : 1f;
					float infoY = n < 4 ? 36.3F + 0.5F * i : 35.6F + 0.5F * i;
					DrawString(ClaimItem.Value(136, i).StringValue.Replace(Unidata.SVM, ": "), dataFont4, infoX, infoY, 0f);
				}
			}


			// box 20
			CheckedBox(_independantLabFlag ? 51 : 56, 37.0f);

			// Charges
			if (!string.IsNullOrEmpty(ClaimItem.Field(327).StringValue))
			{
				// Each non-empty value of field 327 is converted with Convert.ToInt64 and added
				// up. The total goes through the MR2 conversion and prints as currency in the $
				// CHARGES part of box 20. A non-numeric value makes Convert.ToInt64 throw.
				Int64 tot = 0;
				double dd;

				for (int i = 1; i <= ClaimItem.Count(327); i++)
				{
					if (!string.IsNullOrEmpty(ClaimItem.Value(327, i).StringValue))
						tot += Convert.ToInt64(ClaimItem.Value(327, i).StringValue);
				}
				if (double.TryParse((DynamicArray.OconvStr(tot.ToString(), "MR2")), out dd))
					DrawString(dd.ToString("C2"), 61, 37);
			}


			// box 21 diagnosis codes
			string s = ClaimItem.Value(180, 1).StringValue;
			if (!string.IsNullOrEmpty(s))
			{
				// The indicator printed in the ICD Ind. slot is "0" when the third value of field
				// 180 contains "A", and "9" when it is empty or lacks "A".
				string Ind = ClaimItem.Value(180, 3).StringValue;
				string indPtr;
				if (string.IsNullOrEmpty(Ind))
				{
					indPtr = "9";
				}
				else
				{
					indPtr = Ind.Contains("A") ? "0" : "9";
				}

				DrawString(indPtr, 41.1f, 37.9f);
				// Slot A comes from field 180, and slots B-L come from the first sub-value of
				// field 184 values 1-11, filled in row blocks.
				DrawString(s, 2.1f, 38.9f);
			}

			int diagnosisCount = ClaimItem.Field(184).count;
			// The row thresholds follow the slots: any code fills B-D, more than 3 also fills E-H,
			// more than 7 also fills I-L. For example, 5 codes print B through H; values 6 and 7
			// are read even though they were not counted.
			if (diagnosisCount > 0)
			{
				DrawString(ClaimItem.SubValue(184, 1, 1).ToString(), 15.1f, 38.9f);
				DrawString(ClaimItem.SubValue(184, 2, 1).ToString(), 28.1f, 38.9f);
				DrawString(ClaimItem.SubValue(184, 3, 1).ToString(), 41.1f, 38.9f);
			}
			if (diagnosisCount > 3)
			{
				DrawString(ClaimItem.SubValue(184, 4, 1).ToString(), 2.1f, 39.9f);
				DrawString(ClaimItem.SubValue(184, 5, 1).ToString(), 15.1f, 39.9f);
				DrawString(ClaimItem.SubValue(184, 6, 1).ToString(), 28.1f, 39.9f);
				DrawString(ClaimItem.SubValue(184, 7, 1).ToString(), 41.1f, 39.9f);
			}
			if (diagnosisCount > 7)
			{
				DrawString(ClaimItem.SubValue(184, 8, 1).ToString(), 2.1f, 40.9f);
				DrawString(ClaimItem.SubValue(184, 9, 1).ToString(), 15.1f, 40.9f);
				DrawString(ClaimItem.SubValue(184, 10, 1).ToString(), 28.1f, 40.9f);
				DrawString(ClaimItem.SubValue(184, 11, 1).ToString(), 41.1f, 40.9f);
			}

			// box 23
			// try CLIA number Box 23
			DrawString(ClaimItem.Value(112, 3).ToString(), 50.5f, 39f);


			// An F8 reference from field 135 prints at column 61 in box 22's ORIGINAL REF. NO.
			// part. It switches to dataFont3 when longer than 15 characters.
			if (ClaimItem.Field(134).Locate("F8", out Pos, "AL"))
			{
				s = ClaimItem.Value(135, Pos).ToString();
				DrawString(s, s.Length > 15 ? dataFont3 : _dataFont, 61, 39, 0f);
			}

			// A G1 reference prints in box 23 at row 41.
			if (ClaimItem.Field(134).Locate("G1", out Pos, "AL"))
				DrawString(ClaimItem.Value(135, Pos).ToString(), _dataFont, 49f, 41f, 0f);
		}
		/// <summary>
		/// Marks a checkbox by drawing a bold "X" in the header font at the given cell. Callers
		/// pass the box's column and row as painted by the Paint methods.
		/// </summary>
		public void CheckedBox(float x, float y)
		{
			DrawString("X", HeaderFont, x, y, 0f);
		}
		/// <summary>
		/// Fills boxes 1 through 13. Coded values from the claim record are mapped onto checkbox
		/// columns and captions, and names and addresses are assembled and wrapped to fit. Despite
		/// its name, yyy holds a column in the switches and a row elsewhere.
		/// </summary>
		public void FillBoxes1_13(DynamicArray ClaimItem, Font dataFont3)
		{
			DateTime date;
			int Pos;
			// medicare
			//********************************************************

			// box 1
			float yyy;
			// The plan code picks one box 1 column: MB 0, MC 7, CH 14, VA 23, 09/BL/CI/HM 30, and
			// anything else 44 (OTHER).
			switch (ClaimItem.Value(53, 1).StringValue)
			{
				case "MB":
					yyy = 0;
					break;
				case "MC":
					yyy = 7;
					break;
				case "CH":
					yyy = 14;
					break;
				case "VA":
					yyy = 23;
					break;
				case "09":
				case "BL": // added to show Blue Cross Blue Shield Association
				case "CI": // added to show FEP
				case "HM":
					yyy = 30;
					break;
				default:
					yyy = 44;
					break;
			}
			CheckedBox(yyy, 9);
			// Field 137 adds a second tick: "41" marks the FECA box at 38 and "12" the group box
			// at 30. For example, with field 137 = "12", a claim whose plan code already maps to
			// 30 gets a second X in the same box.
			switch (ClaimItem.Value(137, 1).StringValue)
			{
				case "41":
					CheckedBox(38f, 9);
					break;
				case "12":
					CheckedBox(30f, 9);
					break;
			}


			// box 1a
			DrawString(ClaimItem.Value(65, 1).StringValue, 49f, 9f);

			// box2
			string dt = (ClaimItem.Value(90, 1).StringValue + ", " + ClaimItem.Value(91, 1).StringValue + " " +
						ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
			if (dt.Trim() == ",")
				dt = "";
			// TrimString(32) is applied before drawing into the 29-column box 2.
			DrawString(dt.TrimString(32), 0f, 11f);

			// Box 3
			if (DateTime.TryParse(ClaimItem.Oconv("D4/", new[] { 102, 1 }), out date))
				DrawString(date.ToString("MM/dd/yy"), 30f, 11f);
			else
				DrawString(ClaimItem.Oconv("D4/", new[] { 102, 1 }), 30f, 11f);

			yyy = 11;
			switch (ClaimItem.Field(103).StringValue)
			{
				case "M":
					CheckedBox(41f, yyy);
					break;
				case "F":
					CheckedBox(46f, yyy);
					break;
			}

			// Box 4
			dt = (ClaimItem.Value(60, 1).StringValue + ", " + ClaimItem.Value(61, 1).StringValue + " " +
				  ClaimItem.Value(62, 1).StringValue + " " +
				  ClaimItem.Value(63, 1).StringValue).Trim();
			if (dt.Trim() == ",")
				dt = "";
			DrawString(dt.TrimString(32), 49f, 11f);

			// Box 5
			dt = ClaimItem.Field(96).StringValue;
			// Addresses shorter than 36 characters print on one line with value marks turned into
			// spaces. Longer ones are split on value marks, or into 36-character pieces, and the
			// first two lines print in the smaller font.
			if (dt.Length < 36)
			{
				DrawString(dt.Replace(Unidata.VM, " "), 0f, 13f);
			}
			else
			{
				string[] addr;
				addr = dt.Contains(Unidata.VM) ? dt.Split(Unidata.VM.ToCharArray()) : StringFunc.Split(dt, 36);


				if (addr.Length >= 2)
				{
					DrawString(addr[0], dataFont3, 0f, 12.7f, 0f);
					DrawString(addr[1], dataFont3, 0f, 13.4f, 0f);

				}

			}


			// Box 7
			dt = ClaimItem.Value(66, 1).StringValue;
			// Same wrapping as box 5, except the insured address in field 66 is split on sub-value
			// marks.
			if (dt.Length < 36)
			{
				DrawString(dt.Replace(Unidata.SVM, " "), 49f, 13f);
			}
			else
			{
				string[] addr;
				addr = dt.Contains(Unidata.SVM) ? dt.Split(Unidata.SVM.ToCharArray()) : StringFunc.Split(dt, 36);

				if (addr != null)
					if (addr.Length >= 2)
					{
						DrawString(addr[0], dataFont3, 49f, 12.7f, 0f);
						DrawString(addr[1], dataFont3, 49f, 13.4f, 0f);

					}
			}

			// Box 6 - PATIENT RELATIONSHIP TO INSURED
			switch (ClaimItem.Value(54, 1).StringValue)
			{
				case "18":
					yyy = 32;
					break;
				case "01":
					yyy = 37;
					break;
				case "19":
					yyy = 41;
					break;
				default:
					yyy = 46;
					break;
			}
			CheckedBox(yyy, 13);

			// Box 5 - patient city
			dt = ClaimItem.Field(97).StringValue;
			DrawString(dt, 0f, 15f);


			// state
			dt = ClaimItem.Field(98).StringValue;
			DrawString(dt, 25f, 15f);

			// box 7 city
			DrawString(ClaimItem.Value(67, 1).StringValue, 49f, 15f);

			// box 7 state
			DrawString(ClaimItem.Value(68, 1).StringValue, 73f, 15f);
			// ZIP codes come from the first sub-value of fields 99 and 69 and go through the Zip()
			// extension.
			DrawString(ClaimItem.SubValue(99, 1, 1).StringValue.Zip(), 0f, 17f);

			// box 7 zip
			DrawString(ClaimItem.SubValue(69, 1, 1).StringValue.Zip(), 49f, 17f);

			// Phone
			if (ClaimItem.Field(104).Locate("TE", out Pos, "AL"))
				DrawString(ClaimItem.Value(104, Pos + 1).StringValue.Phone(), 12f, 17f);
			if (ClaimItem.Field(59).Locate("TE", out Pos, "AL"))
				DrawString(ClaimItem.Value(59, Pos + 1).StringValue.Phone(), 62f, 17f);
			// Value 2 of fields 60-63 is used as the other insured's name in box 9. Box 11d below
			// also tests value 2 of field 60.
			dt = (ClaimItem.Value(60, 2).StringValue + ", " + ClaimItem.Value(61, 2).StringValue + " " +
				  ClaimItem.Value(62, 2).StringValue + " " +
				  ClaimItem.Value(63, 2).StringValue).Trim();


			if (dt.Trim() == ",")
				dt = "";
			DrawString(dt.TrimString(32), 0f, 19f);

			DrawString(ClaimItem.Value(51, 2).StringValue + " " + ClaimItem.Value(65, 2).StringValue, 0f, 21f);

			// The box 9d plan name falls back from field 52 to field 80, both at value 2. Names
			// over 35 characters use the smaller font.
			dt = ClaimItem.Value(52, 2).StringValue;
			if (string.IsNullOrEmpty(dt))
				dt = ClaimItem.Value(80, 2).StringValue;

			DrawString(dt, dt.Length > 35 ? dataFont3 : _dataFont, 0f, 27f, 0f);

			// Box 10
			bool emp = false, auto = false, other = false;
			//'EM' 'AA' 'OA'
			yyy = 34;
			// Each EM, AA or OA code in field 118 ticks YES (column 34) on rows 21, 23 and 25.
			// Every row without its code then gets NO at column 40, so each question ends up with
			// exactly one answer.
			for (int i = 1; i <= ClaimItem.Count(118); i++)
			{
				switch ((string)ClaimItem.Value(118, i))
				{
					case "EM":
						CheckedBox(yyy, 21);
						emp = true;
						break;
					case "AA":
						CheckedBox(yyy, 23);
						auto = true;
						break;
					case "OA":
						CheckedBox(yyy, 25);
						other = true;
						break;
				}
			}

			yyy = 40;
			if (!emp)
				CheckedBox(yyy, 21);
			if (!auto)
				CheckedBox(yyy, 23);
			if (!other)
				CheckedBox(yyy, 25);

			// The fourth value of field 118 is printed in the PLACE (State) box at column 44.
			DrawString(ClaimItem.Value(118, 4).StringValue, 44f, 23f);


			// Box 11
			dt = ClaimItem.Value(51, 1).StringValue;
			if (string.IsNullOrEmpty(dt))
			{
				dt = ClaimItem.Value(52, 1).StringValue;
			}

			if (dt.Length <= 40)
				DrawString(dt, 49f, 19f);
			else
			{
				string[] w = StringFunc.Split(dt, 40);
				if (w != null)
				{
					if (w.Length >= 1)
						DrawString(w[0], dataFont3, 49f, 18.7f, 0f);
					if (w.Length >= 2)
						DrawString(w[1], dataFont3, 49f, 19.4f, 0f);
				}
			}



			// Box 11a DOB
			yyy = 21;

			if (DateTime.TryParse(ClaimItem.Oconv("D4/", new[] { 70, 1 }), out date))
				DrawString(date.ToString("MM/dd/yy"), 49f, yyy);
			else
				DrawString(ClaimItem.Oconv("D4/", new[] { 70, 1 }), 49f, yyy);

			switch ((string)ClaimItem.Value(71, 1))
			{
				case "M":
					CheckedBox(67, yyy);
					break;
				case "F":
					CheckedBox(74, yyy);
					break;
			}

			// Box 11c
			dt = ClaimItem.Value(52, 1).StringValue;
			if (string.IsNullOrEmpty(dt))
			{
				dt = ClaimItem.Value(80, 1).StringValue;
			}
			if (dt.Length <= 40)
				DrawString(dt, 49f, 25f);
			else
			{
				string[] w = StringFunc.Split(dt, 40);
				if (w != null)
				{
					if (w.Length > 0)
						DrawString(w[0], dataFont3, 49f, 24.7f, 0f);
					if (w.Length > 1)
						DrawString(w[1], dataFont3, 49f, 25.4f, 0f);
				}
			}

			// Box 11d

			yyy = 27;
			// Box 11d is YES when a second insured name exists in field 60, value 2, and NO
			// otherwise.
			CheckedBox(string.IsNullOrEmpty(ClaimItem.Value(60, 2).ToString()) ? 56 : 51, yyy);

			// Box 12
			dt = ClaimItem.Value(117, 1).StringValue; //Signature source (Box 12 and 13)
			switch (dt)
			{
				case "B": // Signature on File
					dt = "Signed Forms on File";
					DrawString(dt, 55, 30);
					break;
				case "C": // Signature on File paper cliam
				case "M": // Ability to Release
				case "S": // Signed Statement
					dt = "Signed Forms on File";
					break;
				case "P": // Provider generated Signature on electronic claim
					dt = "Signature generated By Provider";
					break;
			}
			DrawString(dt, 6, 31);
			// Field 116 sets the release-of-information wording on row 30 of box 12; unknown codes
			// print nothing.
			switch (ClaimItem.Value(116, 1).StringValue)
			{ //Release of medical info (Box 12)
				case "A":
					dt = "Release of Information on File";
					break;
				case "I":
					dt = "Informed Consent to Release Information";
					break;
				case "M":
					dt = "Limited or Restricted Ability";
					break;
				case "N":
					dt = "No, Provider is Not Allowed to Release Data";
					break;
				case "O":
					dt = "On file at Payor or at Plan Sponsor";
					break;
				case "Y":
					dt = "Yes, Provider has a Signed Statement Permitting Release";
					break;
				default:
					dt = "";
					break;
			}
			DrawString(dt, 6, 30);

			// Box 13
			switch (ClaimItem.Value(115, 1).StringValue) //Assignment of benefits (Box 13)
			{
				case "Y":
					dt = "Yes, Benefits are Assigned";
					break;
				case "N":
					dt = "No , Benefits are not assigned";
					break;
				default:
					dt = "";
					break;
			}
			DrawString(dt, 55, 31);

		}
		/// <summary>
		/// Fills the area above the form: create date, sender value, up to four labelled reference
		/// IDs stacked from row 2, and a three-line name and address block at column 41.
		/// </summary>
		public void FillHeader(DynamicArray ClaimItem)
		{
			DateTime date;
			// The date is parsed with _engCulture and redrawn as MM/dd/yy; unparsable text prints
			// as converted.
			if (DateTime.TryParse(ClaimItem.Oconv("D4/", new[] { 3, 1 }), _engCulture, System.Globalization.DateTimeStyles.None, out date))
				DrawString(date.ToString("MM/dd/yy"), _dataFont2, 9, 3, 0f);
			else
				DrawString(ClaimItem.Oconv("D4/", new[] { 3, 1 }), _dataFont2, 9, 3, 0f);

			DrawString(ClaimItem.Value(1, 1).StringValue, _dataFont2, 55, 2f, 0f);

			// Info boxes detail
			string detail;
			float yPos = 2;
			for (int i = 1; i <= ClaimItem.Count(134); i++)
			{
				// Only D9, 9C, 9A and X4 get a caption. Other qualifiers hit continue, which moves
				// to the next value of the loop without using a row. For example, codes D9, G1, X4
				// print on rows 2 and 2.75.
				switch (ClaimItem.Value(134, i).StringValue)
				{
					case "D9":
						detail = "Clearing House ID:";
						break;
					case "9C":
						detail = "Adj. Repriced Claim No:";
						break;
					case "9A":
						detail = "Repricer's Claim No:";
						break;
					case "X4":
						detail = "CLIA Number:";
						break;
					default:
						continue;
				}

				DrawLabel(detail, 20, yPos, FaximileForm.TextVPosition.Center, 0.5f);
				DrawString(ClaimItem.Value(135, i).StringValue, _dataFont2, 29, yPos, 0f);
				yPos += 0.75f;
			}

			// Column 41 lines up this block with rows 4-6, below the create-date line.
			int ST = 41;

			DrawString(ClaimItem.Value(80, 1).StringValue, ST, 4);
			DrawString(ClaimItem.Value(83, 1).StringValue.Replace(Unidata.SVM, " "), ST, 5);
			// City, state and zip are joined as "city, state zip", and stray commas or spaces at
			// the ends are trimmed.
			DrawString(
				(ClaimItem.Value(84, 1).StringValue + ", " + ClaimItem.Value(85, 1).StringValue + " " +
				 ClaimItem.Value(86, 1).StringValue).Trim(new[] { ' ', ',' }), ST, 6);

		}



		/// <summary>
		/// Draws a provider block in box 32 or 33 at column posX: name, address and city line, then
		/// the two IDs in the a and b sub-boxes on row 62. The parameters are used by position;
		/// callers pass their own variables into them. It returns true when the long-text layout
		/// was used, or the useSmallFont value passed in otherwise.
		/// </summary>
		public bool ShowProvider(string name, string address, bool useSmallFont, string csz, string NPI, string OtherID,
			int posX)
		{
			// A name or address over 31 characters switches the whole block to a smaller font.
			// Name and address are each split into 34-character pieces of up to two lines, at rows
			// 58.8/59.4 and 60.0/60.6, and the city line goes at 61.2.
			if (name.Length > 31 || address.Length > 31)
			{
				useSmallFont = true;
				Font provFont = PrintForms.Arial.CreateFont(8f * 3.6f, FontStyle.Bold);
				string[] W = StringFunc.Split(name, 34);
				if (W.Length >= 1)
				{
					DrawString(W[0], provFont, posX, 58.8f, 0f);
				}

				if (W.Length >= 2)
				{
					DrawString(W[1], provFont, posX, 59.4f, 0f);
				}

				W = StringFunc.Split(address, 34);
				if (W.Length >= 1)
				{
					DrawString(W[0], provFont, posX, 60.0f, 0f);
				}

				if (W.Length >= 2)
				{
					DrawString(W[1], provFont, posX, 60.6f, 0f);
				}

				DrawString(csz, provFont, posX, 61.2f, 0f);
			}
			else
			{
				// Short text uses one line each at rows 59, 60 and 61.
				DrawString(name, _dataFont2, posX, 59, 0f);
				DrawString(address, _dataFont2, posX, 60, 0f);
				DrawString(csz, _dataFont2, posX, 61, 0f);
			}

			if (!string.IsNullOrEmpty(NPI))
			{
				// The a value is drawn one column into the block, and the b value 12.5 columns in.
				// For example, with posX 49 they land at 50 and 61.5, inside boxes 33a (49-60.5)
				// and 33b (60.5-79).
				DrawString(NPI, _dataFont2, posX + 1, 62, 0f);
			}

			if (!string.IsNullOrEmpty(OtherID))
				DrawString(OtherID, _dataFont2, posX + 12.5f, 62, 0f);
			return useSmallFont;
		}

		/// <summary>
		/// Fills one service line of box 24. detailNumber counts from 1 across the claim, and the
		/// modulo places it on the matching grid row of the current page. The shaded upper row
		/// (posy2) gets notes, descriptions, NDC data and 24I/24J qualifiers. The lower row (posy)
		/// gets the dates, codes, charges and the NPI.
		/// </summary>
		public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
		{
			// For example, with 6 lines per page, detail 8 gives (7 % 6) × 2 = 2, so posy = 47.1
			// and posy2 = 46.1, the second grid line.
			float posy = (float)(45.1 + ((detailNumber - 1) % LinesPerPage) * 2);
			float posy2 = posy - 1f;
			string temp;
			bool otherFlag = false;

			// print detail number
			DrawString(detailNumber.ToString(),
				HeaderFont,
				new RectangleF(-2, posy2, 2, 2),
				formatNum);

			Font detailFont;
			// Any supplemental option switches all line text to the smaller font, so the extra
			// text in the upper row and the data below share one size.
			if (MedicalNDC || ShowNTE || showProcDesc)
			{
				detailFont = _dataFont2;
			}
			else
			{
				detailFont = _dataFont;
			}

			string details = "";
			RectangleF rectNotes = new RectangleF(24, posy2, 40, 1);
			if (ShowNTE)
			{
				// The loop breaks at the first "ADD" note, so at most one note prints in the
				// 40-column rectangle from column 24.
				for (int j = 1; j <= ClaimItem.Value(345, detailNumber).count; j++)
				{
					if (ClaimItem.TextValue(345, detailNumber, j, 1).ToString() == "ADD")
					{
						if (!string.IsNullOrEmpty(details))
							details += "; ";
						details += ClaimItem.TextValue(345, detailNumber, j, 2);
						break;
					}
				}
				if (!string.IsNullOrEmpty(details))
					DrawString(details, detailFont, rectNotes, formatText);
			}
			// The procedure description is used only when no note was printed, so the two never
			// overlap in the same rectangle.
			if (showProcDesc && string.IsNullOrEmpty(details))
			{
				temp = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
				if (!string.IsNullOrEmpty(temp))
				{
					DrawString(temp, detailFont, rectNotes, formatText);
				}
			}
			if (MedicalNDC)
			{
				if (!string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
				{
					// The NDC line prints text 2 followed by text 1 of field 352 at the left edge
					// of the upper row. A quantity in field 353 is printed as "unit amount" in an
					// 8-column rectangle from column 25.
					DrawString(ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue, _dataFont2, 0, posy2, 0f);
					if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
					{
						details = string.Format("{0} {1}", ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue, StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
						RectangleF rectAmt = new RectangleF(25, posy2, 8, 1);
						DrawString(details, detailFont, rectAmt, formatNum);
					}
				}
			}
			// box 24A - date of service
			if (ClaimItem.Value(306, detailNumber).Locate("472", out var detailLinePos, "AL"))
			{
				DateTime date;
				// first DoS
				temp = StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, detailLinePos).StringValue, ClaimItem.SubValue(307, detailNumber, detailLinePos).StringValue);
				temp = StringFunc.Range(temp, 1, "-");

				if (DateTime.TryParse(temp, out date))
					DrawString(date.ToString("MM/dd/yy"), 0f, posy);
				else
					DrawString(temp, detailFont, 0f, posy, 0f);

				// last DoS - if there
				temp = StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, detailLinePos).StringValue, ClaimItem.SubValue(307, detailNumber, detailLinePos).StringValue);
				temp = StringFunc.Range(temp, 2, "-");
				if (DateTime.TryParse(temp, out date))
					DrawString(date.ToString("MM/dd/yy"), 9, posy);
				else
					DrawString(temp, detailFont, 9, posy, 0f);
			}

			// box 24B - other
			temp = ClaimItem.Value(296, detailNumber).StringValue;
			// The place of service falls back to the claim-level first value of field 112 when the
			// line has none.
			if (string.IsNullOrEmpty(temp))
				temp = ClaimItem.Value(112, 1).StringValue;
			DrawString(temp,
			detailFont,
			18,
				posy, 0f);

			// box 24c
			temp = ClaimItem.Value(294, detailNumber).StringValue;
			DrawString(temp,
			detailFont,
			21, posy, 0f);

			// box 24d
			// Mods
			temp = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
			// The procedure text is cut to 24 characters. Modifiers 1-4 fill columns 32, 35, 38
			// and 41, between the dashed dividers.
			if (temp.Length > 24)
				temp = temp.Substring(0, 24);
			DrawString(temp,
				detailFont,
				24, posy, 0f);

			DrawString(ClaimItem.SubValue(298, detailNumber, 3).StringValue,
				detailFont,
				32, posy, 0f);

			DrawString(ClaimItem.SubValue(298, detailNumber, 4).StringValue,
				detailFont,
				35, posy, 0f);

			DrawString(ClaimItem.SubValue(298, detailNumber, 5).StringValue,
				detailFont,
				38, posy, 0f);

			DrawString(ClaimItem.SubValue(298, detailNumber, 6).StringValue,
				detailFont,
				41, posy, 0f);

			// box 24E
			temp = "";
			// Diagnosis pointers are split on sub-value marks, and numeric pointers become letters
			// by adding 64. For example, "1" and "3" become "AC". Non-numeric tokens are copied
			// unchanged.
			string[] Tokens = ClaimItem.Value(295, detailNumber).ToString().Split(Unidata.SVM.ToCharArray());

			foreach (var t in Tokens)
			{
				if (int.TryParse(t, out var intVal))
					temp += System.Convert.ToChar(64 + intVal);
				else
					temp += t;
			}

			DrawString(temp,
				detailFont,
				44, posy, 0f);


			// box 24F
			// charges
			temp = ClaimItem.Oconv("MR2", new[] { 299, detailNumber });
			if (double.TryParse(temp, out var amount))
			{
				RectangleF rectTheBox = new RectangleF(49f, posy, 9, 1);
				StringFormat s = new StringFormat(formatNum) { LineAlignment = StringAlignment.Near };
				DrawString(amount.ToString("C2"), detailFont, rectTheBox, s);
			}

			// box 24G
			DrawString(
				ClaimItem.Value(301, detailNumber).StringValue,
				detailFont,
				59.5f, posy, 0f);

			// box 24H
			temp = ClaimItem.Value(293, detailNumber).StringValue;
			// Box 24H falls back to "Y" when the line has no value and field 119 is "01".
			if (string.IsNullOrEmpty(temp))
			{
				if (ClaimItem.Field(119).StringValue == "01")
					temp = "Y";
			}
			DrawString(temp,
				detailFont,
				62, posy, 0f);

			string Q = null;
			string Id = null;
			string Qualif = null;

			// box 24J - line level rendering provider
			int lineProviders = ClaimItem.Value(346, detailNumber).count;
			// Every "82" entry in field 346 sets otherFlag, so the claim-level fallback is
			// skipped. Only entries with at least nine text-mark parts fill the IDs, and a later
			// entry overwrites an earlier one. With XX, part 8 becomes the NPI, and the secondary
			// pair comes from field 351.
			for (int i = 1; i <= lineProviders; i++)
			{
				string[] pvdParms = ClaimItem.SubValue(346, detailNumber, i).StringValue.Split(Unidata.TM.ToCharArray());
				if (pvdParms[0] != "82") continue;
				if (pvdParms.Length >= 9)
				{
					if (pvdParms[7] == "XX")
					{
						Qualif = pvdParms[8];
						if (!string.IsNullOrEmpty(ClaimItem.TextValue(351, detailNumber, i, 1).StringValue))
						{
							Q = ClaimItem.SubTextValue(351, detailNumber, i, 1, 1).StringValue;
							Id = ClaimItem.SubTextValue(351, detailNumber, i, 1, 2).StringValue;
						}
					}
					else
					{
						Q = pvdParms[7];
						Id = pvdParms[8];
					}
				}

				otherFlag = true;
			}

			// box 24J - claim level provider
			if (!otherFlag && !OnlyDifferentLineProviders)
			{
				switch (_strRendering)
				{
					case "Rendering":
						if (ClaimItem.Value(220, 1).Locate("82", out int renderingPos, "AL"))
						{
							// Each source follows the same rule: with an XX qualifier, the ID is
							// the NPI in Qualif and a separate qualifier and ID pair fills Q/Id if
							// present. Otherwise the main qualifier and ID themselves go into
							// Q/Id.
							if (ClaimItem.TextValue(221, 1, renderingPos, 7).StringValue == "XX")
							{
								Qualif = ClaimItem.TextValue(221, 1, renderingPos, 8).StringValue;
								if (!string.IsNullOrEmpty(ClaimItem.TextValue(227, 1, renderingPos, 1).StringValue))
								{
									Q = ClaimItem.TextValue(227, 1, renderingPos, 1).StringValue;
									Id = ClaimItem.TextValue(228, 1, renderingPos, 1).StringValue;
								}
							}
							else if (!string.IsNullOrEmpty(ClaimItem.TextValue(221, 1, renderingPos, 7).StringValue))
							{
								Q = ClaimItem.TextValue(221, 1, renderingPos, 7).StringValue;
								Id = ClaimItem.TextValue(221, 1, renderingPos, 8).StringValue;
							}
						}
						break;
					case "Billing":
						if (ClaimItem.Field(22).ToString() == "XX")
						{
							Qualif = ClaimItem.Field(23).ToString();
							if (!string.IsNullOrEmpty(ClaimItem.Value(28, 1).ToString()))
							{
								Q = ClaimItem.Value(28, 1).ToString();
								Id = ClaimItem.Value(29, 1).ToString();
							}
						}
						else if (!string.IsNullOrEmpty(ClaimItem.Field(22).ToString()))
						{
							Q = ClaimItem.Field(22).ToString();
							Id = ClaimItem.Field(23).ToString();
						}

						break;
					case "PayTo":
						if (ClaimItem.Field(39).ToString() == "XX")
						{
							Qualif = ClaimItem.Field(40).ToString();
							if (!string.IsNullOrEmpty(ClaimItem.Value(45, 1).ToString()))
							{
								Q = ClaimItem.Value(45, 1).ToString();
								Id = ClaimItem.Value(46, 1).ToString();
							}
						}
						else if (!string.IsNullOrEmpty(ClaimItem.Field(39).ToString()))
						{
							Q = ClaimItem.Field(39).ToString();
							Id = ClaimItem.Field(40).ToString();
						}

						break;
				}
			}

			// Despite its name, Qualif holds the NPI and prints on the lower row at column 67,
			// beside the NPI caption PaintDetails puts at 64.8.
			if (!string.IsNullOrEmpty(Qualif))
			{
				DrawString(Qualif,
				_dataFont2,
				67f, posy, 0f);
			}

			// The other-ID pair goes on the shaded upper row: the qualifier in the 24I column at
			// 64 and the ID in 24J at 67.
			if (!string.IsNullOrEmpty(Q))
			{
				DrawString(Q,
				_dataFont2,
				64f, posy2, 0f);
				DrawString(Id,
				_dataFont2,
				67f, posy2, 0f);
			}
		}
	}
}
