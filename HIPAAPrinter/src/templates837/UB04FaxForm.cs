/*
 * Renders a UB-04 institutional claim onto an image laid out as a grid of cells. PaintForm draws
 * the empty form, WriteHeader fills the claim-level boxes for the current page, and ExtractDetail
 * writes one service line per call into rows 18 to 39. PrepareToPrintForm wraps the claim's
 * DynamicArray in a Claim and runs its calculation. WriteHeader later reads that Claim for prior
 * payments, the estimated amount due and non-covered charges, so PrepareToPrintForm has to run
 * first for each claim. Data is read from numbered fields, often as parallel lists: Locate finds a
 * qualifier's position in one field, and the value is read at that position in the next.
 */
using CodeSets;
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using HIPAAUtilities;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace HIPAAPrinter.templates837
{
  /// <summary>
  /// Supplies the UB-04 layout on top of FaximileForm, which provides oPrinter, GetCoordinates,
  /// DrawString, NumRectangle, PageNumber, MaxPage and the other drawing helpers used here.
  /// </summary>
  public class UB04FaxForm : FaximileForm
  {
    /// <summary>
    /// Small bold Arial used for the row numbers and row letters drawn just outside the left and
    /// right edges of the grid.
    /// </summary>
    public Font MicroFont;
    /// <summary>
    /// Bold italic font for the PAGE, OF, CREATION DATE and TOTALS captions on row 40.
    /// </summary>
    public Font SummaryFont;
    /// <summary>
    /// Narrow caption font for boxes too small for LabelFont, such as 3a, 3b, 17, 29, 59 and 66.
    /// </summary>
    public Font LabelFontNarrow;
    /// <summary>
    /// Narrow small font for the NPI, QUAL, LAST and FIRST captions in provider boxes 76 to 79.
    /// </summary>
    public Font MiniFontNarrow;
    /// <summary>
    /// Smaller data font for the sender and clearing-house identifiers printed above the grid on
    /// row 0.
    /// </summary>
    public Font DataFontMicro;
    /// <summary>
    /// Thin black pen that outlines FillRectangle areas when shading is off.
    /// </summary>
    public Pen _lightPen;
    /// <summary>
    /// Pen for the vertical lines inside the amount columns; PreparePens builds it with the same
    /// color and width as _lightPen.
    /// </summary>
    public Pen _dashedPen;
    /// <summary>
    /// Calculated claim built by PrepareToPrintForm. WriteHeader reads its payments, benefit and
    /// non-covered charges, so it is null until PrepareToPrintForm has run.
    /// </summary>
    public Claim _medClaim;

    /// <summary>
    /// Set once by the constructor. WriteHeader turns it into useCalculatedValues, so a value of
    /// true suppresses the computed prior payments and makes the estimated amount due come from
    /// stored fields.
    /// </summary>
    public bool NoCalculatedValues { get; }

    /// <summary>
    /// Negation of NoCalculatedValues, refreshed at the start of every WriteHeader call.
    /// </summary>
    private bool useCalculatedValues;
    /// <summary>
    /// When true and a line has data in field 352, ExtractDetail prints that data in the
    /// description column instead of a code description.
    /// </summary>
    private bool MediCalNDC;
    /// <summary>
    /// These two flags steer the description column in ExtractDetail. ShowRevenueCodeDesc only
    /// matters when UB04ShowProcedureCodeDesc is true and the line has no procedure code.
    /// </summary>
    private bool ShowRevenueCodeDesc;
    private bool UB04ShowProcedureCodeDesc;

    /// <summary>
    /// Call this for each claim before WriteHeader, because WriteHeader reads _medClaim.
    /// </summary>
    public override void PrepareToPrintForm(DynamicArray ClaimItem)
    {
      _medClaim = new Claim(ClaimItem);
      _medClaim.Calculate();
    }

    public void Initialize()
    {
      // Widths and heights in cells are multiplied by these values; for example, a 10-cell-wide
      // box is 25 units wide and a one-row box is 4.17 units high.
      _cellHeight = 4.17f;
      _cellWidth = 2.5f;
      _pageLeftMargin = 2f * _cellWidth;
      // Each font size below is a nominal size times 3.4, so LabelFont is 17 and the data font is
      // 38.08.
      const float scale = 3.4f;
      LabelFont = PrintForms.Arial.CreateFont(5f * scale, FontStyle.Regular);
      LabelFontNarrow = PrintForms.ArialNarrow.CreateFont(5f * scale, FontStyle.Regular);
      MicroFont = PrintForms.Arial.CreateFont(4f * scale, FontStyle.Bold);
      MiniFontNarrow = PrintForms.ArialNarrow.CreateFont(4.7f * scale, FontStyle.Regular);
      SummaryFont = PrintForms.Arial.CreateFont(8.5f * scale, FontStyle.BoldItalic);
      _dataFont = PrintForms.CourierNew.CreateFont(11.2f * scale, FontStyle.Bold);
      DataFontMicro = PrintForms.CourierNew.CreateFont(6.5f * scale, FontStyle.Bold);
      // DetermineShading runs inside PreparePens before the brush is built; FillRectangle later
      // branches on _useShading.
      PreparePens();
      // Twenty-two lines per page matches ExtractDetail, which folds every detail number onto rows
      // 18 through 39.
      nLinesPerPage = 22;
    }

    /// <summary>
    /// Initialize reads none of the flags, so storing them after it is harmless.
    /// </summary>
    public UB04FaxForm(PrintColor printColor, bool NoCalculatedValues, bool MediCalNDC, bool ShowRevenueCodeDesc, bool UB04ShowProcedureCodeDesc)
        : base(printColor)
    {
      Initialize();
      this.NoCalculatedValues = NoCalculatedValues;
      this.MediCalNDC = MediCalNDC;
      this.ShowRevenueCodeDesc = ShowRevenueCodeDesc;
      this.UB04ShowProcedureCodeDesc = UB04ShowProcedureCodeDesc;
    }

    /// <summary>
    /// Same as the other constructor, but the base class is given an existing image to draw on.
    /// </summary>
    public UB04FaxForm(Image<Rgba32> gr, PrintColor printColor, bool NoCalculatedValues, bool MediCalNDC, bool ShowRevenueCodeDesc, bool UB04ShowProcedureCodeDesc)
        : base(gr, printColor)
    {
      Initialize();
      this.NoCalculatedValues = NoCalculatedValues;
      this.MediCalNDC = MediCalNDC;
      this.ShowRevenueCodeDesc = ShowRevenueCodeDesc;
      this.UB04ShowProcedureCodeDesc = UB04ShowProcedureCodeDesc;
    }

    public void PreparePens()
    {
      DetermineShading();
      _lightPen = new Pen(new Color(new Argb32(System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B, System.Drawing.Color.Black.A)), 0.1f);
      // Red at alpha 20 out of 255, so shaded areas get a faint translucent tint rather than
      // covering lines or text.
      _fillBrush = new SolidBrush(new Color(new Argb32(System.Drawing.Color.Red.R, System.Drawing.Color.Red.G, System.Drawing.Color.Red.B, (byte)20)));
      _dashedPen = new Pen(new Color(new Argb32(System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B, System.Drawing.Color.Black.A)), 0.1f);
    }

    /// <summary>
    /// Marks a shaded area in cell units. With shading on, it fills the area with _fillBrush. With
    /// shading off, it draws a thin outline instead, but only for areas at least two cells wide.
    /// The one-cell stripes beside row letters and the bands at row 53 therefore draw nothing when
    /// shading is off.
    /// </summary>
    public void FillRectangle(float xCell, float yCell, float width, float height)
    {
      PointF point = GetCoordinates(xCell, yCell);
      if (_useShading)
        oPrinter.FillRectangle(_fillBrush, point.X, point.Y, (width * _cellWidth), height * _cellHeight);
      else
      {
        if (width < 2)
          return;
        DrawRectangle(_lightPen, point, width, height);
      }
    }

    /// <summary>
    /// Draws a box in cell units, with up to two caption lines near its top-left corner. Inverse
    /// boxes are filled with PaintBrush and captioned in white; other boxes are outlined and
    /// captioned with PaintBrush. A box with no text returns right after drawing, which is how
    /// PaintForm lays out the empty data cells.
    /// </summary>
    public void InfoBox(float xCell, float yCell, float width, float height, string headLine = "", string secondLine = "", bool Inverse = false, Font pFont = null, TextVPosition position = TextVPosition.Center)
    {
      PointF point = GetCoordinates(xCell, yCell);
      IBrush paintBrush;
      if (Inverse)
      {
        oPrinter.FillRectangle(PaintBrush, point.X, point.Y, width * _cellWidth, height * _cellHeight);
        paintBrush = PrintForms.WhiteBrush;
      }
      else
      {
        DrawRectangle(point, width, height);
        paintBrush = PaintBrush;
      }

      if (string.IsNullOrEmpty(headLine) && string.IsNullOrEmpty(secondLine))
        return;

      // A null font falls back to LabelFont.
      if (pFont == null)
        pFont = LabelFont;

      if (!string.IsNullOrEmpty(headLine)) {
        // A lone headline uses the requested position. When there is a second line, the headline
        // moves to the Top offset (0.3) and the second line to the Bottom offset (2.1), so both
        // fit in the box.
        float xOff = string.IsNullOrEmpty(secondLine) ? GetOffset(position) : GetOffset(TextVPosition.Top);
        oPrinter.DrawString(headLine, pFont, paintBrush, point.X + 0.3f, point.Y + xOff);
      }

      if (!string.IsNullOrEmpty(secondLine))
        oPrinter.DrawString(secondLine, pFont, paintBrush, point.X + 0.3f, point.Y + GetOffset(TextVPosition.Bottom));
    }

    /// <summary>
    /// Fixed vertical text offsets added to the Y of a cell's top-left point; any value other than
    /// the three named positions gets 0.
    /// </summary>
    public static float GetOffset(TextVPosition textPos)
    {
      switch (textPos)
      {
        case TextVPosition.Top:
          return 0.3f;
        case TextVPosition.Center:
          return 1f;
        case TextVPosition.Bottom:
          return 2.1f;
        default:
          return 0f;
      }
    }

    /// <summary>
    /// textOffset shifts the caption right in drawing units, after the cell position has been
    /// converted. The vertical offset for textPos is passed to the base DrawLabel.
    /// </summary>
    public void DrawLabel(string text, Font font, float xCell, float yCell, TextVPosition textPos = TextVPosition.Center, float textOffset = 0)
    {
      PointF point = GetCoordinates(xCell, yCell);
      point.X += textOffset;

      base.DrawLabel(text, font, point, GetOffset(textPos));
    }

    /// <summary>
    /// Same as the overload above, using LabelFont.
    /// </summary>
    public void DrawLabel(string text, float xCell, float yCell, TextVPosition textPos = TextVPosition.Center, float textOffset = 0)
    {
      DrawLabel(text, LabelFont, xCell, yCell, textPos, textOffset);
    }

    /// <summary>
    /// Draws the empty grid, box numbers and captions, then scales the image. Tint areas are drawn
    /// before the InfoBox outlines that cover them, so borders end up on top of the tint. When
    /// InstitutionalNoForm is true, nothing is drawn and ScaleImage is not called.
    /// </summary>
    public override void PaintForm(bool InstitutionalNoForm, float scale = 0.95f)
    {
      if (InstitutionalNoForm)
        return;

      // Rows 1 to 4 hold boxes 1 and 2, which WriteHeader fills from x 0 and x 25, and header
      // boxes 3a to 7 to their right.
      InfoBox(0f, 1f, 25f, 4f, "1");
      InfoBox(25f, 1f, 25f, 4f, "2");
      InfoBox(50f, 1f, 3f, 1f, "3a PAT.", "CNTL #", pFont: LabelFontNarrow);
      InfoBox(53f, 1f, 24f, 1f);

      // Box 4 is captioned inverse, white on a PaintBrush fill.
      InfoBox(77f, 1f, 5f, 1f, "4   TYPE", "   OF BILL", true);
      FillRectangle(50f, 2f, 27f, 1f);
      InfoBox(50f, 2f, 3f, 1f, "3b MED.", "REC. #", pFont: LabelFontNarrow);
      InfoBox(53f, 2f, 24f, 1f);
      InfoBox(77f, 2f, 5f, 1f);
      InfoBox(50f, 3f, 10f, 1f, "5. FED. TAX NO.");
      FillRectangle(60f, 3f, 14f, 1f);
      InfoBox(60f, 3f, 14f, 1f, "6    STATEMENT COVERS PERIOD", "         FROM                      THROUGH");
      InfoBox(74f, 3f, 8f, 2f, "7");
      InfoBox(50f, 4f, 10f, 1f);
      InfoBox(60f, 4f, 7f, 1f);
      InfoBox(67f, 4f, 7f, 1f);

      FillRectangle(0f, 5f, 11f, 1f);
      InfoBox(0f, 5f, 10f, 1f, "8 PATIENT NAME");
      InfoBox(10f, 5f, 1f, 1f, "a");
      InfoBox(11f, 5f, 19f, 1f);

      FillRectangle(30f, 5f, 11f, 1f);
      InfoBox(30f, 5f, 10f, 1f, "9 PATIENT ADDRESS");
      InfoBox(40f, 5f, 1f, 1f, "a");
      InfoBox(41f, 5f, 41f, 1f);

      FillRectangle(0f, 6f, 1f, 1f);
      InfoBox(0f, 6f, 1f, 1f, "b");
      InfoBox(1f, 6f, 29f, 1f);

      FillRectangle(30f, 6f, 1f, 1f);
      InfoBox(30f, 6f, 1f, 1f, "b");
      InfoBox(31f, 6f, 32f, 1f);

      FillRectangle(63f, 6f, 1f, 1f);
      InfoBox(63f, 6f, 1f, 1f, "c");
      InfoBox(64f, 6f, 3f, 1f);

      FillRectangle(67f, 6f, 1f, 1f);
      InfoBox(67f, 6f, 1f, 1f, "d");
      InfoBox(68f, 6f, 10f, 1f);

      FillRectangle(78f, 6f, 1f, 1f);
      InfoBox(78f, 6f, 1f, 1f, "e");
      InfoBox(79f, 6f, 3f, 1f);

      InfoBox(0f, 7f, 9f, 1f, "10 BIRTHDATE");
      InfoBox(9f, 7f, 3f, 1f, "11 SEX");

      // Tint for the admission block. The second area is one cell wide, so it only shows when
      // shading is on.
      FillRectangle(12f, 7f, 15f, 1f);
      FillRectangle(23.5f, 8f, 1f, 1f);

      // An empty headline with a second line prints only at the bottom offset, which leaves the
      // top free for the ADMISSION caption drawn next.
      InfoBox(12f, 7f, 15f, 1f, "", "12   DATE");
      DrawLabel("ADMISSION", 17f, 7f, TextVPosition.Top);
      DrawLabel("13 HR", 18f, 7f, TextVPosition.Bottom);
      DrawLabel("14 TYPE", 21f, 7f, TextVPosition.Bottom);
      DrawLabel("15 SRC", 24f, 7f, TextVPosition.Bottom, 0.3f);
      InfoBox(27f, 7f, 3f, 1f, "16 DHR");
      InfoBox(30f, 7f, 3f, 1f, "17 STAT", pFont: LabelFontNarrow);
      FillRectangle(33f, 7f, 49f, 1f);
      InfoBox(33f, 7f, 33f, 1f);
      DrawLabel("CONDITION CODES", 45f, 7f, TextVPosition.Top);
      // Condition code captions 18 to 28 sit three cells apart from x 34, above the eleven
      // three-cell data boxes starting at x 33 on row 8.
      DrawLabel("18", 34f, 7f, TextVPosition.Bottom);
      DrawLabel("19", 37f, 7f, TextVPosition.Bottom);
      DrawLabel("20", 40f, 7f, TextVPosition.Bottom);
      DrawLabel("21", 43f, 7f, TextVPosition.Bottom);
      DrawLabel("22", 46f, 7f, TextVPosition.Bottom);
      DrawLabel("23", 49f, 7f, TextVPosition.Bottom);
      DrawLabel("24", 52f, 7f, TextVPosition.Bottom);
      DrawLabel("25", 55f, 7f, TextVPosition.Bottom);
      DrawLabel("26", 58f, 7f, TextVPosition.Bottom);
      DrawLabel("27", 61f, 7f, TextVPosition.Bottom);
      DrawLabel("28", 64f, 7f, TextVPosition.Bottom);
      InfoBox(66f, 7f, 3f, 1f, "29 ACDT", " STATE", pFont: LabelFontNarrow);
      InfoBox(69f, 7f, 13f, 1f, "30", "", false, null, TextVPosition.Top);

      // Row 8 data cells: birthdate, sex, admission date, hour, type and source, discharge hour,
      // status, eleven condition codes and boxes 29 and 30. Their x positions match the ones
      // WriteHeader writes to.
      InfoBox(0f, 8f, 9f, 1f);
      InfoBox(9f, 8f, 3f, 1f);
      InfoBox(12f, 8f, 6f, 1f);
      InfoBox(18f, 8f, 3f, 1f);
      InfoBox(21f, 8f, 3f, 1f);
      InfoBox(24f, 8f, 3f, 1f);
      InfoBox(27f, 8f, 3f, 1f);
      InfoBox(30f, 8f, 3f, 1f);
      InfoBox(33f, 8f, 3f, 1f);
      InfoBox(36f, 8f, 3f, 1f);
      InfoBox(39f, 8f, 3f, 1f);
      InfoBox(42f, 8f, 3f, 1f);
      InfoBox(45f, 8f, 3f, 1f);
      InfoBox(48f, 8f, 3f, 1f);
      InfoBox(51f, 8f, 3f, 1f);
      InfoBox(54f, 8f, 3f, 1f);
      InfoBox(57f, 8f, 3f, 1f);
      InfoBox(60f, 8f, 3f, 1f);
      InfoBox(63f, 8f, 3f, 1f);
      InfoBox(66f, 8f, 3f, 1f);
      InfoBox(69f, 8f, 13f, 1f);

      // Full-width tint on rows 9 and 11, covering the occurrence captions and the second
      // occurrence data row.
      FillRectangle(0f, 9f, 82f, 1f);
      FillRectangle(0f, 11f, 82f, 1f);

      InfoBox(0f, 9f, 10f, 1f, "31     OCCURRENCE", " CODE             DATE");
      // Boxes 32 and 34 get inverse captions, alternating with 31 and 33.
      InfoBox(10f, 9f, 10f, 1f, "32     OCCURRENCE", " CODE             DATE", true);
      InfoBox(20f, 9f, 10f, 1f, "33     OCCURRENCE", " CODE             DATE");
      InfoBox(30f, 9f, 10f, 1f, "34     OCCURRENCE", " CODE             DATE", true);
      InfoBox(40f, 9f, 17f, 1f, "35          OCCURRENCE SPAN", " CODE");
      DrawLabel("FROM", 45f, 9f, TextVPosition.Bottom);
      DrawLabel("THROUGH", 52f, 9f, TextVPosition.Bottom);
      InfoBox(57f, 9f, 17f, 1f, "36          OCCURRENCE SPAN", " CODE");
      DrawLabel("FROM", 62.5f, 9f, TextVPosition.Bottom);
      DrawLabel("THROUGH", 69f, 9f, TextVPosition.Bottom);
      InfoBox(74f, 9f, 8f, 1f, "37", "", false, null, TextVPosition.Top);

      // Row letters a and b sit just outside the grid, at x -0.5 on the left and at x 82 on the
      // right.
      DrawLabel("a", MicroFont, -0.5f, 10f);
      DrawLabel("a", MicroFont, 82f, 10f, textOffset: 0.1f);
      DrawLabel("b", MicroFont, -0.5f, 11f);
      DrawLabel("b", MicroFont, 82f, 11f, textOffset: 0.1f);
      // Each occurrence box is a 3-cell code plus a 7-cell date, two rows high. Each span box is a
      // 3-cell code plus two 7-cell dates.
      InfoBox(0f, 10f, 3f, 2f);
      InfoBox(3f, 10f, 7f, 2f);
      InfoBox(10f, 10f, 3f, 2f);
      InfoBox(13f, 10f, 7f, 2f);
      InfoBox(20f, 10f, 3f, 2f);
      InfoBox(23f, 10f, 7f, 2f);
      InfoBox(30f, 10f, 3f, 2f);
      InfoBox(33f, 10f, 7f, 2f);
      InfoBox(40f, 10f, 3f, 2f);
      InfoBox(43f, 10f, 7f, 2f);
      InfoBox(50f, 10f, 7f, 2f);
      InfoBox(57f, 10f, 3f, 2f);
      InfoBox(60f, 10f, 7f, 2f);
      InfoBox(67f, 10f, 7f, 2f);
      InfoBox(74f, 10f, 8f, 2f);

      // Box 38 covers rows 12 to 16 over 42 cells; WriteHeader writes a name and address into rows
      // 12 to 14.
      InfoBox(0f, 12f, 42f, 5f, "38");
      InfoBox(42f, 12f, 1f, 5f);
      DrawLabel("a", MicroFont, 42f, 13f, textOffset: 0.2f);
      DrawLabel("b", MicroFont, 42f, 14f, textOffset: 0.2f);
      DrawLabel("c", MicroFont, 42f, 15f, textOffset: 0.2f);
      DrawLabel("d", MicroFont, 42f, 16f, textOffset: 0.2f);
      FillRectangle(43f, 12f, 39f, 1f);
      FillRectangle(43f, 14f, 39f, 1f);
      FillRectangle(43f, 16f, 39f, 1f);
      // Value-code columns 39 to 41 are 13 cells apart. Rows 13 to 16 give four code and amount
      // pairs per column, which holds the twelve value codes WriteHeader prints.
      InfoBox(43f, 12f, 13f, 1f, "39              VALUE CODES", " CODE             AMOUNT");
      InfoBox(56f, 12f, 13f, 1f, "40              VALUE CODES", " CODE             AMOUNT", true);
      InfoBox(69f, 12f, 13f, 1f, "41              VALUE CODES", " CODE             AMOUNT");
      // Each line sits two cells before the right edge of its 10-cell amount box: 46 + 10 = 56, so
      // the line is at 54.
      DrawLine(_dashedPen, 54f, 13f, 54f, 17f);
      DrawLine(_dashedPen, 67f, 13f, 67f, 17f);
      DrawLine(_dashedPen, 80f, 13f, 80f, 17f);

      InfoBox(43f, 13f, 3f, 4f);
      InfoBox(46f, 13f, 10f, 4f);
      InfoBox(56f, 13f, 3f, 4f);
      InfoBox(59f, 13f, 10f, 4f);
      InfoBox(69f, 13f, 3f, 4f);
      InfoBox(72f, 13f, 10f, 4f);

      // Column headings for the service-line table. ExtractDetail writes half a cell inside each
      // column: 5, 30, 45, 52, 60 and 70 against the column starts 4.5, 29.5, 44.5, 51.5, 59.5 and
      // 69.5.
      InfoBox(0f, 17f, 4.5f, 1f, "42 REV.CD.");
      InfoBox(4.5f, 17f, 25f, 1f, "43 DESCRIPTION");
      InfoBox(29.5f, 17f, 15f, 1f, "44 HCPCS/RATE/HIPPS CODE");
      InfoBox(44.5f, 17f, 7f, 1f, "45 SERV. DATE");
      InfoBox(51.5f, 17f, 8f, 1f, "46 SERV. UNITS");
      InfoBox(59.5f, 17f, 10f, 1f, "47 TOTAL CHARGES");
      InfoBox(69.5f, 17f, 10f, 1f, "48 NON-COV'ED CHARGES");
      InfoBox(79.5f, 17f, 2.5f, 1f, "49");


      // Numbers 23 rows, y 18 through 40, and tints every even row. The first 22 rows are detail
      // lines; row 40 is the page and totals row.
      for (int nRow = 1; nRow <= 23; nRow++)
      {
        float y = (nRow + 17f);

        if ((nRow % 2) == 0)
          FillRectangle(0f, y, 82f, 1f);

        // Two-digit numbers start 0.3 cells further left than one-digit ones.
        float xOffset = nRow > 9 ? -0.8f : -0.5f;
        DrawLabel(nRow.ToString(_engCulture), MicroFont, xOffset, y);
        DrawLabel(nRow.ToString(_engCulture), MicroFont, 82f, y);
      }

      // These lines fall 2.5 cells before the right edges of the total and non-covered charge
      // columns, over all detail rows.
      DrawLine(_dashedPen, 67f, 18f, 67f, 41f);
      DrawLine(_dashedPen, 77f, 18f, 77f, 41f);
      // Column outlines span 22 rows (18 to 39); box 49 is drawn 23 rows tall so that it also
      // covers row 40.
      InfoBox(0f, 18f, 4.5f, 22f);
      InfoBox(4.5f, 18f, 25f, 22f);
      InfoBox(29.5f, 18f, 15f, 22f);
      InfoBox(44.5f, 18f, 7f, 22f);
      InfoBox(51.5f, 18f, 8f, 22f);
      InfoBox(59.5f, 18f, 10f, 22f);
      InfoBox(69.5f, 18f, 10f, 22f);
      InfoBox(79.5f, 18f, 2.5f, 23f);
      InfoBox(0f, 40f, 4.5f, 1f);
      InfoBox(4.5f, 40f, 40f, 1f);
      // WriteHeader prints the page number and page count into the underlined 3-cell slots at x 9
      // and x 15, and the creation date at x 34.
      DrawLabel("PAGE", SummaryFont, 5f, 40f, TextVPosition.Top);
      DrawLabel("OF", SummaryFont, 12.5f, 40f, TextVPosition.Top);
      // The underlines sit 0.85 of a row down, near the bottom of row 40.
      float nY = 40.85f;
      DrawLine(DrawPen, 9f, nY, 12f, nY);
      DrawLine(DrawPen, 15f, nY, 18f, nY);
      DrawLabel("CREATION DATE", SummaryFont, 22f, 40f, TextVPosition.Top);

      InfoBox(44.5f, 40f, 7f, 1f);
      // Inverse TOTALS caption. WriteHeader fills total charges at x 60 and non-covered charges at
      // x 70, on the last page only.
      InfoBox(51.5f, 40f, 8f, 1f, "TOTALS -->", "", true, SummaryFont, TextVPosition.Top);
      InfoBox(59.5f, 40f, 10f, 1f);
      InfoBox(69.5f, 40f, 10f, 1f);

      // Row 41 tint, plus a one-cell band at x 40 over rows 41 to 44 between the narrow boxes 52
      // and 53.
      FillRectangle(0f, 41f, 67f, 1f);
      FillRectangle(0f, 43f, 40f, 1f);
      FillRectangle(41f, 43f, 23f, 1f);
      FillRectangle(40f, 41f, 1f, 4f);
      FillRectangle(67f, 43f, 15f, 1f);

      InfoBox(0f, 41f, 23f, 1f, " 50 PAYER NAME");
      InfoBox(23f, 41f, 15f, 1f, " 51 HEALTH PLAN ID");
      // A separate 15.3-size narrow font (4.5 × 3.4) for the two-cell captions 52 and 53.
      Font font = PrintForms.ArialNarrow.CreateFont(4.5f * 3.4f, FontStyle.Regular);
      InfoBox(38f, 41f, 2f, 1f, "52 REL.", "  INFO", pFont: font);
      InfoBox(40f, 41f, 1f, 1f);
      InfoBox(41f, 41f, 2f, 1f, "53 ASG.", "  BEN", pFont: font);
      InfoBox(43f, 41f, 10f, 1f, " 54 PRIOR PAYMENTS");
      InfoBox(53f, 41f, 11f, 1f, " 55 EST. AMOUNT DUE");
      DrawLine(_dashedPen, 51f, 42f, 51f, 45f);
      DrawLine(_dashedPen, 62f, 42f, 62f, 45f);
      InfoBox(64f, 41f, 3f, 1f, "56 NPI");
      DrawLabel("57", 64f, 42f);
      DrawLabel("OTHER", 64f, 43f);
      DrawLabel("PRV ID", 64f, 44f);
      InfoBox(67f, 41f, 15f, 1f);
      float x = -0.6f;
      for (int nRow1 = 42; nRow1 <= 44; nRow1++)
      {
        // The character code is 23 + row, giving 65, 66 and 67 for rows 42 to 44, so the payer
        // rows are lettered A, B and C.
        string letter = Convert.ToChar(23 + nRow1).ToString(_engCulture);

        DrawLabel(letter, MicroFont, x, nRow1);
        DrawLabel(letter, MicroFont, 82f, nRow1);
      }

      // Payer boxes, three rows tall, under captions 50 to 57; WriteHeader writes one payer per
      // row.
      InfoBox(0f, 42f, 23f, 3f);
      InfoBox(23f, 42f, 15f, 3f);
      InfoBox(38f, 42f, 2f, 3f);
      InfoBox(40f, 42f, 1f, 3f);
      InfoBox(41f, 42f, 2f, 3f);
      InfoBox(43f, 42f, 10f, 3f);
      InfoBox(53f, 42f, 11f, 3f);
      InfoBox(64f, 42f, 3f, 3f);
      InfoBox(67f, 42f, 15f, 3f);
      FillRectangle(0f, 45f, 82f, 1f);
      FillRectangle(0f, 47f, 82f, 1f);
      FillRectangle(0f, 49f, 82f, 1f);
      FillRectangle(0f, 51f, 82f, 1f);

      InfoBox(0f, 45f, 26f, 1f, "58 INSURED'S NAME");
      InfoBox(26f, 45f, 3f, 1f, "59 P.REL.", pFont: LabelFontNarrow);
      InfoBox(29f, 45f, 20f, 1f, "60 INSURED'S UNIQUE ID");
      InfoBox(49f, 45f, 15f, 1f, "61 GROUP NAME");
      InfoBox(64f, 45f, 18f, 1f, "62 INSURANCE GROUP NO.");
      x = -0.6f;
      for (int nRow2 = 46; nRow2 <= 48; nRow2++)
      {
        // Here 19 + 46 is 65, so the insured rows 46 to 48 are lettered from A again.
        string letter = Convert.ToChar(19 + nRow2).ToString(_engCulture);

        DrawLabel(letter, MicroFont, x, nRow2);
        DrawLabel(letter, MicroFont, 82f, nRow2);
      }

      InfoBox(0f, 46f, 26f, 3f);
      InfoBox(26f, 46f, 3f, 3f);
      InfoBox(29f, 46f, 20f, 3f);
      InfoBox(49f, 46f, 15f, 3f);
      InfoBox(64f, 46f, 18f, 3f);
      InfoBox(0f, 49f, 31f, 1f, "63 TREATMENT AUTHORIZATION CODES");
      InfoBox(31f, 49f, 26f, 1f, "64 DOCUMENT CONTROL NUMBER");
      InfoBox(57f, 49f, 25f, 1f, "65 EMPLOYER NAME");
      x = -0.6f;
      for (int nRow3 = 50; nRow3 <= 52; nRow3++)
      {
        // Here 15 + 50 is 65, so rows 50 to 52 restart at A as well.
        string letter = Convert.ToChar(15 + nRow3).ToString(_engCulture);

        DrawLabel(letter, MicroFont, x, nRow3);
        DrawLabel(letter, MicroFont, 82f, nRow3);
      }

      InfoBox(0f, 50f, 31f, 3f);
      InfoBox(31f, 50f, 26f, 3f);
      InfoBox(57f, 50f, 25f, 3f);
      FillRectangle(0f, 53f, 1f, 1f);

      // Stripes at x 8, 16, … 72 over rows 53 and 54 separate the diagnosis cells; being one cell
      // wide, they appear only with shading on.
      for (int nVertical = 1; nVertical <= 9; nVertical++)
        FillRectangle(8 * nVertical, 53f, 1f, 2f);

      // Diagnosis rows: a one-cell caption column, nine 8-cell code cells at x 1, 9, … 65 on rows
      // 53 and 54, then box 68 at x 73.
      InfoBox(0f, 53f, 1f, 1f, "66", "DX", pFont: LabelFontNarrow);
      InfoBox(1f, 53f, 8f, 1f);
      InfoBox(9f, 53f, 8f, 1f);
      InfoBox(17f, 53f, 8f, 1f);
      InfoBox(25f, 53f, 8f, 1f);
      InfoBox(33f, 53f, 8f, 1f);
      InfoBox(41f, 53f, 8f, 1f);
      InfoBox(49f, 53f, 8f, 1f);
      InfoBox(57f, 53f, 8f, 1f);
      InfoBox(65f, 53f, 8f, 1f);
      InfoBox(73f, 53f, 9f, 1f, "68", TextVPosition.Top, true);
      InfoBox(0f, 54f, 1f, 1f);
      InfoBox(1f, 54f, 8f, 1f);
      InfoBox(9f, 54f, 8f, 1f);
      InfoBox(17f, 54f, 8f, 1f);
      InfoBox(25f, 54f, 8f, 1f);
      InfoBox(33f, 54f, 8f, 1f);
      InfoBox(41f, 54f, 8f, 1f);
      InfoBox(49f, 54f, 8f, 1f);
      InfoBox(57f, 54f, 8f, 1f);
      InfoBox(65f, 54f, 8f, 1f);
      InfoBox(73f, 54f, 9f, 1f);

      // Row 55 holds admit, patient reason (three 7-cell cells from x 16), PPS and external cause
      // (three 8-cell cells from x 48), matching the positions WriteHeader uses.
      FillRectangle(0f, 55f, 4f, 1f);
      InfoBox(0f, 55f, 4f, 1f, "69 ADMIT", "    DX");
      InfoBox(4f, 55f, 7f, 1f);
      FillRectangle(11f, 55f, 5f, 1f);
      InfoBox(11f, 55f, 5f, 1f, "70 PATIENT", "REASON DX");
      InfoBox(16f, 55f, 7f, 1f);
      InfoBox(23f, 55f, 7f, 1f);
      InfoBox(30f, 55f, 7f, 1f);
      FillRectangle(37f, 55f, 4f, 1f);
      InfoBox(37f, 55f, 4f, 1f, "71 PPS", "  CODE");
      InfoBox(41f, 55f, 5f, 1f);
      FillRectangle(46f, 55f, 2f, 1f);
      FillRectangle(55f, 55f, 1f, 1f);
      FillRectangle(63f, 55f, 1f, 1f);
      FillRectangle(71f, 55f, 1f, 1f);
      InfoBox(46f, 55f, 2f, 1f, "72", "ECI");
      InfoBox(48f, 55f, 8f, 1f);
      InfoBox(56f, 55f, 8f, 1f);
      InfoBox(64f, 55f, 8f, 1f);
      InfoBox(72f, 55f, 10f, 1f, "73", TextVPosition.Top, true);

      // Each procedure box is an 8-cell code plus a 7-cell date. The principal procedure and a and
      // b are on rows 56 and 57; c, d and e are on rows 58 and 59.
      FillRectangle(0f, 56f, 15f, 1f);
      FillRectangle(30f, 56f, 15f, 1f);
      InfoBox(0f, 56f, 15f, 1f, "74          PRINCIPAL PROCEDURE", "          CODE                       DATE");
      InfoBox(15f, 56f, 15f, 1f, "a.           OTHER PROCEDURE", "          CODE                       DATE", true);
      InfoBox(30f, 56f, 15f, 1f, "b.           OTHER PROCEDURE", "          CODE                       DATE");
      InfoBox(45f, 56f, 5f, 4f, "75", TextVPosition.Top, true);
      // A 0.2-cell-wide, eight-row box is the divider between the procedure and remarks area and
      // the provider boxes.
      InfoBox(50f, 56f, 0.2f, 8f);
      InfoBox(0f, 57f, 8f, 1f);
      InfoBox(8f, 57f, 7f, 1f);
      InfoBox(15f, 57f, 8f, 1f);
      InfoBox(23f, 57f, 7f, 1f);
      InfoBox(30f, 57f, 8f, 1f);
      InfoBox(38f, 57f, 7f, 1f);

      FillRectangle(15f, 58f, 15f, 1f);
      InfoBox(0f, 58f, 15f, 1f, "c           OTHER PROCEDURE", "          CODE                        DATE", true);
      InfoBox(15f, 58f, 15f, 1f, "d.           OTHER PROCEDURE", "          CODE                       DATE");
      InfoBox(30f, 58f, 15f, 1f, "e.           OTHER PROCEDURE", "          CODE                       DATE", true);
      InfoBox(0f, 59f, 8f, 1f);
      InfoBox(8f, 59f, 7f, 1f);
      InfoBox(15f, 59f, 8f, 1f);
      InfoBox(23f, 59f, 7f, 1f);
      InfoBox(30f, 59f, 8f, 1f);
      InfoBox(38f, 59f, 7f, 1f);

      // Remarks box over rows 60 to 63, next to box 81 with four code rows a to d.
      InfoBox(0f, 60f, 24f, 4f, "80 REMARKS");
      InfoBox(24f, 60f, 2f, 1f, "81CC", "   a");
      InfoBox(26f, 60f, 2f, 1f);
      InfoBox(28f, 60f, 10f, 1f);
      InfoBox(38f, 60f, 12f, 1f);
      FillRectangle(24f, 61f, 26f, 1f);
      InfoBox(24f, 61f, 2f, 1f, "    b");
      InfoBox(26f, 61f, 2f, 1f);
      InfoBox(28f, 61f, 10f, 1f);
      InfoBox(38f, 61f, 12f, 1f);
      InfoBox(24f, 62f, 2f, 1f, "    c");
      InfoBox(26f, 62f, 2f, 1f);
      InfoBox(28f, 62f, 10f, 1f);
      InfoBox(38f, 62f, 12f, 1f);
      FillRectangle(24f, 63f, 26f, 1f);
      InfoBox(24f, 63f, 2f, 1f, "    d");
      InfoBox(26f, 63f, 2f, 1f);
      InfoBox(28f, 63f, 10f, 1f);
      InfoBox(38f, 63f, 12f, 1f);

      // Provider boxes 76 to 79 repeat a two-row pattern from row 56: NPI at x 57, QUAL at 69 and
      // IDs at 71 and 73, then LAST and FIRST on the next row. DrawProvider fills these at rows
      // 56, 58 and 60.
      FillRectangle(50.2f, 56f, 6.8f, 1f);
      InfoBox(50.2f, 56f, 6.8f, 1f, "76 ATTENDING");
      InfoBox(57f, 56f, 12f, 1f, "NPI", pFont: MiniFontNarrow);
      FillRectangle(69f, 56f, 2f, 1f);
      InfoBox(69f, 56f, 2f, 1f, "QUAL", pFont: MiniFontNarrow);
      InfoBox(71f, 56f, 2f, 1f);
      InfoBox(73f, 56f, 9f, 1f);
      InfoBox(50.2f, 57f, 17.8f, 1f, "LAST", pFont: MiniFontNarrow);
      InfoBox(68f, 57f, 14f, 1f, "FIRST", pFont: MiniFontNarrow);
      FillRectangle(50.2f, 58f, 6.8f, 1f);
      InfoBox(50.2f, 58f, 6.8f, 1f, "77 OPERATING");
      InfoBox(57f, 58f, 12f, 1f, "NPI", pFont: MiniFontNarrow);
      FillRectangle(69f, 58f, 2f, 1f);
      InfoBox(69f, 58f, 2f, 1f, "QUAL", pFont: MiniFontNarrow);
      InfoBox(71f, 58f, 2f, 1f);
      InfoBox(73f, 58f, 9f, 1f);
      InfoBox(50.2f, 59f, 17.8f, 1f, "LAST", pFont: MiniFontNarrow);
      InfoBox(68f, 59f, 14f, 1f, "FIRST", pFont: MiniFontNarrow);
      FillRectangle(50.2f, 60f, 6.8f, 1f);
      InfoBox(50.2f, 60f, 6.8f, 1f, "78 OTHER");
      InfoBox(57f, 60f, 12f, 1f, "NPI", pFont: MiniFontNarrow);
      FillRectangle(69f, 60f, 2f, 1f);
      InfoBox(69f, 60f, 2f, 1f, "QUAL", pFont: MiniFontNarrow);
      InfoBox(71f, 60f, 2f, 1f);
      InfoBox(73f, 60f, 9f, 1f);
      InfoBox(50.2f, 61f, 17.8f, 1f, "LAST", pFont: MiniFontNarrow);
      InfoBox(68f, 61f, 14f, 1f, "FIRST", pFont: MiniFontNarrow);
      FillRectangle(50.2f, 62f, 6.8f, 1f);
      InfoBox(50.2f, 62f, 6.8f, 1f, "79 OTHER");
      InfoBox(57f, 62f, 12f, 1f, "NPI", pFont: MiniFontNarrow);
      FillRectangle(69f, 62f, 2f, 1f);
      InfoBox(69f, 62f, 2f, 1f, "QUAL", pFont: MiniFontNarrow);
      InfoBox(71f, 62f, 2f, 1f);
      InfoBox(73f, 62f, 9f, 1f);
      InfoBox(50.2f, 63f, 17.8f, 1f, "LAST", pFont: MiniFontNarrow);
      InfoBox(68f, 63f, 14f, 1f, "FIRST", pFont: MiniFontNarrow);
      // Form caption at the foot of the grid.
      DrawLabel("UB-04 CMS-1450", 0f, 64f, TextVPosition.Top);

      // Scaling is applied only after every element is drawn, using 0.95 unless a scale is given.
      ScaleImage(scale);
    }

    /// <summary>
    /// Fills the claim-level boxes for the current page from numbered fields of the claim item.
    /// Most output is repeated on every page. The estimated amount due and the totals print only
    /// when PageNumber equals MaxPage.
    /// </summary>
    public override void WriteHeader(DynamicArray ClaimItem)
    {
      // Refreshed on each call so that the constructor flag applies to every page.
      useCalculatedValues = !NoCalculatedValues;

      DrawLabel("Sender's EDI Number:", 0f, 0f, TextVPosition.Bottom);
      DrawString(ClaimItem.Value(1, 1).StringValue, DataFontMicro, 8f, 0f, 1.6f);
      // Fields 134 and 135 are parallel lists: Locate finds a qualifier in 134, and the identifier
      // is read at the same position in 135. A D9 entry takes precedence over 9A.
      if (ClaimItem.Field(134).Locate("D9", out int clearingHouseIndex, "AL"))
      {
        DrawLabel("Clearing House ID:", 25f, 0f, TextVPosition.Bottom);
        DrawString(ClaimItem.Value(135, clearingHouseIndex).StringValue, DataFontMicro, 31.5f, 0f, 1.6f);
      }
      else if (ClaimItem.Field(134).Locate("9A", out int repricerIndex, "AL"))
      {
        DrawLabel("Repricer's Claim ID:", 25f, 0f, TextVPosition.Bottom);
        DrawString(ClaimItem.Value(135, repricerIndex).StringValue, DataFontMicro, 32f, 0f, 1.6f);
      }

      string dateFormat;
      string s = "";
      int index;

      // Billing provider name parts from fields 18 to 21, joined with single spaces and trimmed so
      // that empty parts leave no padding at the ends.
      string billingName = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ');
      string billingAddress = (ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue).Trim();
      string billingCityStateZip = ClaimItem.Field(25).StringValue + " " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
      // If the trimmed city line is a lone comma, nothing is printed for it.
      if (billingCityStateZip.Trim() == ",")
        billingCityStateZip = "";

      string telephone = "";
      string fax = "";

      // Telephone and fax share the qualifier list in field 31, with the numbers in field 32. The
      // fax gets a Fax: prefix, and both print together on row 4 of box 1.
      if (ClaimItem.Field(31).Locate("TE", out int telephoneIndex, "AL"))
        telephone = ClaimItem.Value(32, telephoneIndex).StringValue;
      if (ClaimItem.Field(31).Locate("FX", out int faxIndex, "AL"))
        fax = "Fax:" + ClaimItem.Value(32, faxIndex).StringValue;

      // Box 1 lines are limited with StringFunc.TrimString to 24 or 25 characters, so they fit the
      // 25-cell box.
      DrawString(StringFunc.TrimString(billingName, 24), 1f, 1f);
      DrawString(StringFunc.TrimString(billingAddress, 25), 0f, 2f);
      DrawString(StringFunc.TrimString(billingCityStateZip, 25), 0f, 3f);
      DrawString(telephone + " " + fax, 0f, 4f);


      string payToName = (ClaimItem.Value(35, 1).StringValue + " " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue).Trim(' ');
      string payToAddress = (ClaimItem.SubValue(41, 1, 1).StringValue + " " + ClaimItem.SubValue(41, 1, 2).StringValue).Trim();
      string payToCityStateZip = ClaimItem.Value(42, 1).StringValue + " " + ClaimItem.Value(43, 1).StringValue + " " + ClaimItem.Value(44, 1).StringValue;

      if (payToCityStateZip.Trim() == ",")
        payToCityStateZip = "";

      // A pay-to address with no pay-to name falls back to the billing provider name from fields
      // 18 to 21.
      if (string.IsNullOrEmpty(payToName) && !string.IsNullOrEmpty(payToAddress))
        payToName = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ');

      DrawString(StringFunc.TrimString(payToName, 24), 26f, 1f);
      DrawString(StringFunc.TrimString(payToAddress, 25), 25f, 2f);
      DrawString(StringFunc.TrimString(payToCityStateZip, 25), 25f, 3f);

      DrawString(ClaimItem.Field(110).StringValue, 53f, 1f);

      if (ClaimItem.Field(134).Locate("EA", out index, "AL"))
        DrawString(ClaimItem.Value(135, index).StringValue, 53f, 2f);

      // Type of bill: a leading 0 followed by the first and third values of field 112.
      DrawString("0" + ClaimItem.Value(112, 1).StringValue + ClaimItem.Value(112, 3).StringValue, 77f, 2f);

      // Federal tax number search. The pay-to identifier is tried first: field 40 when qualifier
      // 39 is 24 or 34, otherwise the SY or EI entry of the list in values 45 and 46. If field 40
      // is empty or no rule matches, the billing provider's fields 22/23 and 28/29 are searched
      // the same way. If that also fails, the text No ID given is printed.
      bool searchBillingProvider = false;
      if (!string.IsNullOrEmpty(ClaimItem.Value(40, 1).StringValue))
      {
        if (ClaimItem.Value(39, 1).StringValue == "24")
          s = ClaimItem.Value(40, 1).StringValue;
        else if (ClaimItem.Value(39, 1).StringValue == "34")
          s = ClaimItem.Value(40, 1).StringValue;
        else if (ClaimItem.Value(45, 1).Locate("SY", out index, "AL"))
          s = ClaimItem.SubValue(46, 1, index).StringValue;
        else if (ClaimItem.Value(45, 1).Locate("EI", out index, "AL"))
          s = ClaimItem.SubValue(46, 1, index).StringValue;
        else
          searchBillingProvider = true;
      }
      else
        searchBillingProvider = true;
      if (searchBillingProvider)
      {
        if (ClaimItem.Field(22).StringValue == "24")
          s = ClaimItem.Field(23).StringValue;
        else if (ClaimItem.Field(22).StringValue == "34")
          s = ClaimItem.Field(23).StringValue;
        else if (ClaimItem.Field(28).Locate("SY", out index, "AL"))
          s = ClaimItem.Value(29, index).StringValue;
        else if (ClaimItem.Field(28).Locate("EI", out index, "AL"))
          s = ClaimItem.Value(29, index).StringValue;
        else
          s = "No ID given";
      }

      DrawString(StringFunc.TrimString(s, 10), 50f, 4f);

      // Six digits with no separators; used for both the statement period and the admission date.
      dateFormat = "MMddyy";
      // Qualifier 434 in field 122 locates the statement period. Field 123 at that position is
      // passed to StringFunc.DateFormat with the value from 124, and StringFunc.Range takes part 1
      // or part 2 around the hyphen as the from and through dates. A part that DateTime.TryParse
      // rejects is left blank.
      if (ClaimItem.Field(122).Locate("434", out int statementPeriodIndex, "AL"))
      {
        string periodFrom = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, statementPeriodIndex).StringValue, ClaimItem.Value(123, statementPeriodIndex).StringValue), 1, "-");
        if (DateTime.TryParse(periodFrom, _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime result))
        {
          periodFrom = result.ToString(dateFormat, StringFunc.EngCulture);
          DrawString(periodFrom, 60f, 4f);
        }

        string periodThrough = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, statementPeriodIndex).StringValue, ClaimItem.Value(123, statementPeriodIndex).StringValue), 2, "-");
        if (DateTime.TryParse(periodThrough, _engCulture, DateTimeStyles.AllowWhiteSpaces, out result))
        {
          periodThrough = result.ToString(dateFormat, StringFunc.EngCulture);
          DrawString(periodThrough, 67f, 4f);
        }
      }
      // Only the first non-empty of fields 200, 203, 201 and 202 is printed, in that order, each
      // with its own caption in box 7.
      const int daysLabelX = 75;
      if (!string.IsNullOrEmpty(ClaimItem.Field(200).StringValue))
      {
        DrawLabel("Covered Days:", daysLabelX, 3f, TextVPosition.Top);
        DrawString(ClaimItem.Field(200).StringValue, 74f, 4f);
      }
      else if (!string.IsNullOrEmpty(ClaimItem.Field(203).StringValue))
      {
        DrawLabel("Non-Covered Days:", daysLabelX, 3f, TextVPosition.Top);
        DrawString(ClaimItem.Field(203).StringValue, 74f, 4f);
      }
      else if (!string.IsNullOrEmpty(ClaimItem.Field(201).StringValue))
      {
        DrawLabel("COB Days:", daysLabelX, 3f, TextVPosition.Top);
        DrawString(ClaimItem.Field(201).StringValue, 74f, 4f);
      }
      else if (!string.IsNullOrEmpty(ClaimItem.Field(202).StringValue))
      {
        DrawLabel("Lifetime Reserve", daysLabelX, 3f, TextVPosition.Top);
        DrawLabel("Days:", daysLabelX, 3f, TextVPosition.Bottom);
        DrawString(ClaimItem.Field(202).StringValue, 74f, 4f);
      }




      int dischargeHourIndex;
      // Value 95 is printed in the 8a area only when it differs from value 65, which box 60 prints
      // for the first insured.
      if (ClaimItem.Value(65, 1).StringValue != ClaimItem.Value(95, 1).StringValue)
        DrawString(StringFunc.TrimString(ClaimItem.Value(95, 1).StringValue, 19), 11f, 5f);
      // Patient name from the first values of fields 90 to 93, joined and trimmed.
      s = (ClaimItem.Value(90, 1).StringValue + " " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
      if (s.Trim() == ",")
        s = "";
      DrawString(StringFunc.TrimString(s, 29), 1f, 6f);
      // The two address values are joined with no separator.
      DrawString(StringFunc.TrimString(ClaimItem.Value(96, 1).StringValue + ClaimItem.Value(96, 2).StringValue, 41), 41f, 5f);
      DrawString(StringFunc.TrimString(ClaimItem.Field(97).StringValue, 32), 31f, 6f);
      DrawString(ClaimItem.Field(98).StringValue, 64f, 6f);
      DrawString(ClaimItem.SubValue(99, 1, 1).StringValue, 68f, 6f);
      DrawString(ClaimItem.SubValue(99, 1, 2).StringValue, 79f, 6f);
      // Birthdate through the D4/ conversion, with slashes stripped to leave digits only.
      DrawString(ClaimItem.Oconv("D4/", 102).Replace("/", ""), 0f, 8f);
      DrawString(ClaimItem.Field(103).StringValue, 10f, 8f);
      // Qualifier 435 gives the admission entry. Part 1 is reparsed into the six-digit date. The
      // first two characters of part 2 become the hour, but only when part 2 is longer than two
      // characters.
      if (ClaimItem.Field(122).Locate("435", out int admissionIndex, "AL"))
      {
        s = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, admissionIndex).StringValue, ClaimItem.Value(123, admissionIndex).StringValue), 1, "-");
        if (DateTime.TryParse(s, _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime result))
        {
          s = result.ToString(dateFormat, StringFunc.EngCulture);
          DrawString(s, _dataFont, 12f, 8f, 0.0f);
        }

        s = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, admissionIndex).StringValue, ClaimItem.Value(123, admissionIndex).StringValue), 2, "-");
        if (s.Length > 2)
          DrawString(s.Substring(0, 2), _dataFont, 18.5f, 8f, 0.0f);
      }
      DrawString(ClaimItem.Field(125).StringValue, _dataFont, 21f, 8f, 0.0f);
      DrawString(ClaimItem.Field(126).StringValue, _dataFont, 24.5f, 8f, 0.0f);
      // Discharge hour from qualifier 096: the first two characters of the converted text, printed
      // only when that text is longer than two characters.
      if (ClaimItem.Field(122).Locate("096", out dischargeHourIndex, "AL"))
      {
        s = StringFunc.DateFormat(ClaimItem.Value(124, dischargeHourIndex).StringValue, ClaimItem.Value(123, dischargeHourIndex).StringValue);
        if (s.Length > 2)
          DrawString(s.Substring(0, 2), 27f, 8f);
      }
      DrawString(ClaimItem.Field(127).StringValue, 30f, 8f);

      // At most eleven condition codes, three cells apart from x 33. Index 0 lands at x 33 and
      // index 10 at x 63, filling boxes 18 to 28.
      for (int conditionIndex = 0; conditionIndex < ClaimItem.Field(196).count; ++conditionIndex)
      {
        if (conditionIndex == 11)
          break;
        DrawString(ClaimItem.Value(196, conditionIndex + 1).StringValue, 33 + conditionIndex * 3, 8f);
      }
      // The fourth value of field 118 goes into box 29.
      DrawString(ClaimItem.Value(118, 4).StringValue, 66f, 8f);

      // Eight occurrence codes in a 2 × 4 grid, with index = column + 1 + row × 4. Row 0 takes 1
      // to 4 and row 1 takes 5 to 8. Codes go at x 0, 10, 20 and 30, with their D2/ dates three
      // cells to the right, on rows 10 and 11.
      for (int occurrenceRow = 0; occurrenceRow <= 1; ++occurrenceRow)
      {
        for (int occurrenceColumn = 0; occurrenceColumn <= 3; ++occurrenceColumn)
        {
          int columnX = occurrenceColumn * 10;
          int occurrenceIndex = occurrenceColumn + 1 + occurrenceRow * 4;
          DrawString(ClaimItem.Value(192, occurrenceIndex).StringValue, columnX, 10 + occurrenceRow);
          DrawString(ClaimItem.Oconv("D2/", 193, occurrenceIndex).Replace("/", ""), 3 + columnX, 10 + occurrenceRow);
        }
      }

      // Up to four occurrence spans. Odd indexes use box 35 and even indexes box 36, 17 cells to
      // the right. Integer division in 10 + index / 3 puts spans 1 and 2 on row 10 and spans 3 and
      // 4 on row 11.
      for (int spanIndex = 1; spanIndex <= ClaimItem.Field(189).count; ++spanIndex)
      {
        if (spanIndex > 4)
          break;
        int spanOffset = spanIndex % 2 == 0 ? 17 : 0;
        int spanRow = 10 + spanIndex / 3;
        DrawString(ClaimItem.Value(189, spanIndex).StringValue, 40 + spanOffset, spanRow);
        DrawString(ClaimItem.Oconv("D2/", 190, spanIndex).Replace("/", ""), 43 + spanOffset, spanRow);
        DrawString(ClaimItem.Oconv("D2/", 191, spanIndex).Replace("/", ""), 50 + spanOffset, spanRow);
      }

      // Box 38 shows the party from fields 265 to 272 when field 266 has data; otherwise it shows
      // the first insured's name and address from fields 60 to 69. The city line is built as city,
      // comma, state, zip, so an all-empty address trims to a lone comma, which is blanked.
      if (!string.IsNullOrEmpty(ClaimItem.Field(266).StringValue))
      {
        // Multivalue marks in field 265 become spaces, so every part prints on one line.
        DrawString(StringFunc.TrimString(ClaimItem.Field(266).StringValue + " " + ClaimItem.Field(265).StringValue.Replace(Unidata.VM, " "), 41), 1f, 12f);
        DrawString(StringFunc.TrimString(ClaimItem.Value(269, 1).StringValue + " " + ClaimItem.Value(269, 2).StringValue, 42), 0f, 13f);
        s = ClaimItem.Field(270).StringValue + ", " + ClaimItem.Field(271).StringValue + " " + ClaimItem.Field(272).StringValue;
        if (s.Trim() == ",")
          s = "";
        DrawString(StringFunc.TrimString(s, 42), 0f, 14f);
      }
      else
      {
        s = ClaimItem.Value(60, 1).StringValue + " " + ClaimItem.Value(61, 1).StringValue + " " + ClaimItem.Value(62, 1).StringValue + " " + ClaimItem.Value(63, 1).StringValue;
        DrawString(StringFunc.TrimString(s, 41), 1f, 12f);
        DrawString(StringFunc.TrimString(ClaimItem.SubValue(66, 1, 1).StringValue + " " + ClaimItem.SubValue(66, 1, 2).StringValue, 42), 0f, 13f);
        s = ClaimItem.Value(67, 1).StringValue + ", " + ClaimItem.Value(68, 1).StringValue + " " + ClaimItem.Value(69, 1).StringValue.Replace(Unidata.SVM, " ");
        if (s.Trim() == ",")
          s = "";
        DrawString(StringFunc.TrimString(s, 42), 0f, 14f);
      }

      int payerIndex = 0;
      int qualifierIndex;
      // Twelve value codes in a 4 × 3 grid, with index = row × 3 + column + 1. The code goes at x
      // 43 + 13 × column, and the MR2 amount from field 195 goes in a 10-cell rectangle three
      // cells to its right. For example, row 1, column 2 is index 6, with the code at x 69 and the
      // amount at x 72 on row 14.
      for (int row = 0; row <= 3; ++row)
      {
        for (int column = 0; column <= 2; ++column)
        {
          int valueCodeIndex = row * 3 + column + 1;
          DrawString(ClaimItem.Value(194, valueCodeIndex).StringValue, 43 + column * 13, 13 + row);
          s = ClaimItem.Oconv("MR2", 195, valueCodeIndex);
          DrawString(SumWithoutDot(s), NumRectangle(46 + column * 13, 13 + row, 10f, 1f), formatNum);
        }
      }

      int sequenceIndex = 0;
      string[] payerSequences = new string[4]{"P", "S", "T", ""};
      var printedPayers = new List<int>();

      for (int payerLine = 1; payerLine <= 3; ++payerLine)
      {
        // Stops once there are more lines than payers in field 50, so at most three payers are
        // printed.
        if (ClaimItem.Field(50).count < payerLine)
          break;

        int lineY = 41 + payerLine;
        bool payerFound = false;
        while (!payerFound)
        {
          int candidate = 1;
          while (candidate <= ClaimItem.Field(50).count)
          {
            if (!printedPayers.Contains(candidate))
            {
              if (string.IsNullOrEmpty(payerSequences[sequenceIndex]) || ClaimItem.Value(50, candidate).StringValue == payerSequences[sequenceIndex])
              {
                payerIndex = candidate;
                printedPayers.Add(candidate);
                payerFound = true;
                break;
              }
            }
            ++candidate;
          }
          // No unprinted payer carries this sequence letter, so the search advances to the next
          // one.
          if (!payerFound)
          {
            ++sequenceIndex;
            if (sequenceIndex > 3)
              break;
          }
        }
        if (!payerFound)
          break;

        // Payer name, health plan ID, and release and assignment codes go on payer rows 42 to 44.
        s = ClaimItem.Value(80, payerIndex).StringValue;
        DrawString(StringFunc.TrimString(s, 23), 0f, lineY);
        DrawString(StringFunc.TrimString(ClaimItem.Value(82, payerIndex).StringValue, 15), 23f, lineY);
        DrawString(ClaimItem.Value(116, payerIndex).StringValue, 38f, lineY);
        DrawString(ClaimItem.Value(115, payerIndex).StringValue, 41f, lineY);

        // Prior payments come only from the calculated Claim. Payer 1 shows PatientPaid when field
        // 132 holds an F5 qualifier. Payers 2 and 3 show PayersPayment(1) and PayersPayment(2)
        // when _medClaim.Payers covers them. With calculated values off, nothing is drawn in this
        // column.
        s = "";
        if (useCalculatedValues)
        {
          if (payerIndex == 1)
          {
            if (ClaimItem.Field(132).Locate("F5", out qualifierIndex, "AL"))
              s = DynamicArray.OconvStr(_medClaim.PatientPaid.ToString(_engCulture), "MR2");
          }
          else if (payerIndex == 2 && _medClaim.Payers >= payerIndex)
            s = DynamicArray.OconvStr(_medClaim.PayersPayment(1).ToString(_engCulture), "MR2");
          else if (payerIndex == 3 && _medClaim.Payers >= payerIndex)
            s = DynamicArray.OconvStr(_medClaim.PayersPayment(2).ToString(_engCulture), "MR2");
          DrawString(SumWithoutDot(s), NumRectangle(43f, lineY, 10f, 1f), formatNum);
        }

        // Estimated amount due. For payer 1, it is the calculated Benefit, or else the C5 amount
        // from field 133, or else field 111. For later payers, it is the EAF entry in that payer's
        // value of fields 284 and 285.
        if (payerIndex == 1)
        {
          if (useCalculatedValues)
            s = DynamicArray.OconvStr(_medClaim.Benefit.ToString(_engCulture), "MR2");
          else
          {
            if (ClaimItem.Field(132).Locate("C5", out qualifierIndex, "AL"))
              s = ClaimItem.Oconv("MR2", 133, qualifierIndex);
            else
              s = ClaimItem.Oconv("MR2", 111);
          }
        }
        else
        {
          if (ClaimItem.Value(284, payerIndex).Locate("EAF", out qualifierIndex, "AL"))
            s = ClaimItem.Oconv("MR2", 285, payerIndex, qualifierIndex);
        }

        // The amount is printed only on the last page.
        if (!string.IsNullOrEmpty(s))
        {
          if (PageNumber == MaxPage)
            DrawString(SumWithoutDot(s), NumRectangle(53f, lineY, 11f, 1f), formatNum);
        }

        string insuredName = ClaimItem.Value(60, payerIndex).StringValue + " " + ClaimItem.Value(61, payerIndex).StringValue + " " + ClaimItem.Value(62, payerIndex).StringValue + " " + ClaimItem.Value(63, payerIndex).StringValue;
        if (insuredName.Trim() == ",")
          insuredName = "";

        // Insured data sits four rows below the payer row, on rows 46 to 48.
        lineY += 4;
        DrawString(StringFunc.TrimString(insuredName, 26), 0f, lineY);
        DrawString(ClaimItem.Value(54, payerIndex).StringValue, 26f, lineY);
        DrawString(StringFunc.TrimString(ClaimItem.Value(65, payerIndex).StringValue, 20), 29f, lineY); 
        DrawString(StringFunc.TrimString(ClaimItem.Value(52, payerIndex).StringValue, 15), _dataFont, 49f, lineY, 0.0f);
        DrawString(StringFunc.TrimString(ClaimItem.Value(51, payerIndex).StringValue, 18), 64f, lineY);

        // Another four rows down (50 to 52) come the G1 and F8 entries. Payer 1 reads them from
        // fields 134 and 135; later payers read them from their own lists in fields 87 and 88.
        lineY += 4;
        if (payerIndex == 1)
        {
          if (ClaimItem.Field(134).Locate("G1", out qualifierIndex, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.Value(135, qualifierIndex).StringValue, 31), 0f, lineY);
          if (ClaimItem.Field(134).Locate("F8", out qualifierIndex, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.Value(135, qualifierIndex).StringValue, 28), 31f, lineY);
        }
        else
        {
          if (ClaimItem.Value(87, payerIndex).Locate("G1", out qualifierIndex, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.SubValue(88, payerIndex, qualifierIndex).StringValue, 31), 0f, lineY);
          if (ClaimItem.Value(87, payerIndex).Locate("F8", out qualifierIndex, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.SubValue(88, payerIndex, qualifierIndex).StringValue, 28), 31f, lineY);
        }
      }

      // An offset of 17 switches to the pay-to identifiers when value 35 is present and value 17
      // is PT. Fields 22, 23, 28 and 29 then become 39, 40, 45 and 46.
      int payToOffset = !(string.IsNullOrEmpty(ClaimItem.Value(35, 1).StringValue) || ClaimItem.Value(17, 1).StringValue != "PT") ? 17 : 0;
      // An XX identifier goes alone into box 56. Any other non-empty identifier is printed with
      // its qualifier in parentheses, followed by secondary IDs on rows 42 and 43.
      if (ClaimItem.Field(22 + payToOffset).StringValue == "XX")
        DrawString(StringFunc.TrimString(ClaimItem.Field(23 + payToOffset).StringValue, 15), 67f, 41f);
      else if (!string.IsNullOrEmpty(ClaimItem.Field(23 + payToOffset).StringValue))
      {
        if (!string.IsNullOrEmpty(ClaimItem.Field(22 + payToOffset).StringValue))
          DrawString("(" + ClaimItem.Field(22 + payToOffset).StringValue + ") " + ClaimItem.Field(23 + payToOffset).StringValue, 67f, 41f);
        else
          DrawString(ClaimItem.Field(23 + payToOffset).StringValue, 67f, 41f);
        // The loop stops before index 3, so at most two secondary IDs are printed.
        for (int otherIdIndex = 1; otherIdIndex <= ClaimItem.Field(28 + payToOffset).count && otherIdIndex != 3; ++otherIdIndex)
        {
          if (!string.IsNullOrEmpty(ClaimItem.Value(28 + payToOffset, otherIdIndex).StringValue))
            DrawString("(" + ClaimItem.Value(28 + payToOffset, otherIdIndex).StringValue + ") " + ClaimItem.Value(29 + payToOffset, otherIdIndex).StringValue, 67f, 41 + otherIdIndex);
          else
            DrawString(ClaimItem.Value(29 + payToOffset, otherIdIndex).StringValue, 67f, 41 + otherIdIndex);
        }
      }

      // The principal diagnosis goes at row 53, x 1, with dots removed. The qualifier printed
      // below it at row 54, x 0 is 0 when value 3 of field 180 contains an A, and 9 otherwise,
      // including when it is empty.
      string principalDiagnosis = ClaimItem.Value(180, 1).StringValue.Replace(".", "");
      if (!string.IsNullOrEmpty(principalDiagnosis))
      {
        string dxVersionQualifier;
        string dxCodeType = ClaimItem.Value(180, 3).StringValue;
        if (string.IsNullOrEmpty(dxCodeType))
          dxVersionQualifier = "9";
        else
          dxVersionQualifier = !dxCodeType.Contains("A") ? "9" : "0";
        DrawString(dxVersionQualifier, 0f, 54f);
        DrawString(principalDiagnosis, 1f, 53f);
      }

      // Value 2 of field 180 is printed at the right edge of the principal diagnosis cell.
      if (!string.IsNullOrEmpty(ClaimItem.Value(180, 2).StringValue))
        DrawString(ClaimItem.Value(180, 2).StringValue, 7.9f, 53f);

      // Other diagnoses fill the remaining cells. Entries 1 to 8 go on row 53 at x 1 + 8 × index
      // (9 to 65); entries 9 to 17 go on row 54 at x 1 + 8 × (index − 9) (1 to 65). Subvalue 2 of
      // each entry goes 6.9 cells to the right of its code. Each loop stops at the first index
      // beyond the count.
      int codeCount = ClaimItem.Field(184).count;
      for (int diagnosisIndex = 1; diagnosisIndex <= 8; ++diagnosisIndex)
      {
        if (diagnosisIndex <= codeCount)
        {
          DrawString(ClaimItem.SubValue(184, diagnosisIndex, 1).StringValue.Replace(".", ""), 1 + diagnosisIndex * 8, 53f);
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(184, diagnosisIndex, 2).StringValue))
            DrawString(ClaimItem.SubValue(184, diagnosisIndex, 2).StringValue, 7.9f + diagnosisIndex * 8, 53f);
        }
        else
          break;
      }

      for (int diagnosisIndex = 9; diagnosisIndex <= 17; ++diagnosisIndex)
      {
        if (diagnosisIndex <= codeCount)
        {
          int column = diagnosisIndex - 9;
          DrawString(ClaimItem.SubValue(184, diagnosisIndex, 1).StringValue.Replace(".", ""), 1 + column * 8, 54f);
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(184, diagnosisIndex, 2).StringValue))
            DrawString(ClaimItem.SubValue(184, diagnosisIndex, 2).StringValue, 7.9f + column * 8, 54f);
        }
        else
          break;
      }

      // Admit diagnosis: subvalue 1 of the first entry in field 181 is printed only when its
      // subvalue 2 is not empty.
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(181, 1, 2).StringValue))
        DrawString(ClaimItem.SubValue(181, 1, 1).StringValue.Replace(".", ""), 4f, 55f);

      // Entries 2 to 4 of field 181 fill the patient-reason cells at x 16, 23 and 30, again only
      // when subvalue 2 is not empty.
      codeCount = ClaimItem.Field(181).count;
      for (int reasonIndex = 2; reasonIndex <= 4; ++reasonIndex)
      {
        if (reasonIndex <= codeCount)
        {
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(181, reasonIndex, 2).StringValue))
            DrawString(ClaimItem.SubValue(181, reasonIndex, 1).StringValue.Replace(".", ""), 16 + 7 * (reasonIndex - 2), 55f);
        }
        else
          break;
      }

      DrawString(ClaimItem.Field(183).StringValue, 41f, 55f);

      // Up to three external cause codes at x 48, 56 and 64, with subvalue 2 of each 6.8 cells to
      // the right.
      codeCount = ClaimItem.Field(182).count;
      for (int causeIndex = 1; causeIndex <= 3; ++causeIndex)
      {
        if (causeIndex <= codeCount)
        {
          DrawString(ClaimItem.SubValue(182, causeIndex, 1).StringValue.Replace(".", ""), 48 + (causeIndex - 1) * 8, 55f);
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(182, causeIndex, 2).StringValue))
            DrawString(ClaimItem.SubValue(182, causeIndex, 2).StringValue, 54.8f + (causeIndex - 1) * 8, 55f);
        }
        else
          break;
      }

      // The principal procedure comes from fields 185 and 186, at row 57, x 0. The others use
      // index = column + 3 × row from fields 187 and 188: a and b are 1 and 2 on row 57 at x 15
      // and 30, and c, d and e are 3 to 5 on row 59 at x 0, 15 and 30. Dates are converted D8->D6
      // and stripped of slashes.
      for (int procedureRow = 0; procedureRow <= 1; ++procedureRow)
      {
        for (int procedureColumn = 0; procedureColumn <= 2; ++procedureColumn)
        {
          if (procedureColumn == 0 && procedureRow == 0)
          {
            DrawString(ClaimItem.SubValue(185, 1, 1).StringValue, 0f, 57f);
            DrawString(StringFunc.DateFormat(ClaimItem.SubValue(186, 1, 1).StringValue, "D8->D6").Replace("/", ""), 8f, 57f);
          }
          else
          {
            int columnX = procedureColumn * 15;
            DrawString(ClaimItem.SubValue(187, procedureColumn + 3 * procedureRow, 1).StringValue, columnX, 57 + procedureRow * 2);
            DrawString(StringFunc.DateFormat(ClaimItem.SubValue(188, procedureColumn + 3 * procedureRow, 1).StringValue, "D8->D6").Replace("/", ""), 8 + columnX, 57 + procedureRow * 2);
          }
        }
      }

      // Role codes in value 220/1 pick the box: 71 at row 56, 72 at row 58, and 73, or else ZZ, at
      // row 60.
      if (ClaimItem.Value(220, 1).Locate("71", out int providerIndex, "AL"))
        DrawProvider(ClaimItem, providerIndex, 56);
      if (ClaimItem.Value(220, 1).Locate("72", out providerIndex, "AL"))
        DrawProvider(ClaimItem, providerIndex, 58);
      if (ClaimItem.Value(220, 1).Locate("73", out providerIndex, "AL") || ClaimItem.Value(220, 1).Locate("ZZ", out providerIndex, "AL"))
        DrawProvider(ClaimItem, providerIndex, 60);

      // Up to four remarks are joined as "n code: text" separated by *** and then wrapped. The
      // first line takes 19 characters at x 5, after the caption; each later line takes 24 at x 0,
      // for at most four lines on rows 60 to 63. For example, a 50-character string prints as 19,
      // 24 and 7 characters.
      if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
      {
        s = "";
        int count = ClaimItem.Field(136).count;
        for (int remarkIndex = 1; remarkIndex <= count && remarkIndex <= 4; ++remarkIndex)
        {
          s = s + remarkIndex.ToString() + " " + ClaimItem.SubValue(136, remarkIndex, 1).StringValue + ": " + ClaimItem.SubValue(136, remarkIndex, 2).StringValue;
          if (remarkIndex < count && remarkIndex != 4)
            s += "***";
        }
        for (int remarkLine = 0; !string.IsNullOrEmpty(s); ++remarkLine)
        {
          int lenSrc = remarkLine == 0 ? 19 : 24;
          DrawString(StringFunc.TrimString(s, lenSrc), remarkLine == 0 ? 5 : 0, 60 + remarkLine);
          if (remarkLine == 3)
            break;
          s = s.Length > lenSrc ? s.Substring(lenSrc) : "";
        }
      }

      // Page number and page count go into the underlined slots of row 40.
      DrawString(PageNumber.ToString(_engCulture), NumRectangle(9f, 40f, 3f, 1f), formatNum);
      DrawString(MaxPage.ToString(_engCulture), NumRectangle(15f, 40f, 3f, 1f), formatNum);
      // Creation date from value 3/1: reformatted as MM/dd/yy when it parses, otherwise printed as
      // converted.
      if (DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime creationDate))
        DrawString(creationDate.ToString("MM/dd/yy"), 34f, 40f);
      else
        DrawString(ClaimItem.Oconv("D4/", 3, 1), 34f, 40f);
      // Totals appear only on the last page: total charges from field 111, and non-covered charges
      // from the calculated claim when above zero.
      if (PageNumber == MaxPage)
      {
        DrawString(SumWithoutDot(ClaimItem.Oconv("MR2", 111)), NumRectangle(60f, 40f, 9f, 1f), formatNum);
        if (_medClaim.NonCoveredCharges > 0.0)
          DrawString(SumWithoutDot(_medClaim.NonCoveredCharges.ToString(StringFunc.EngCulture)), NumRectangle(70f, 40f, 9f, 1f), formatNum);
      }


      //PostAdjudication Indicator
      string tFHeader = ClaimItem.Value(2, 4).StringValue;
      // The banner at the foot depends only on the text of value 2/4 containing 5010 plus one of
      // 298, 299 or 300.
      if (tFHeader.Contains("5010") && (tFHeader.Contains("298") || tFHeader.Contains("299") || tFHeader.Contains("300")))
        DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(13 * 3.4f, FontStyle.Bold), 26f, 64f, 0.0f);

    }

    /// <summary>
    /// Fills one provider box pair from the entries of field 221 at providerIndex. When element 7
    /// is XX, element 8 goes in the NPI slot and the secondary qualifier and ID come from fields
    /// 227 and 228. Otherwise elements 7 and 8 go straight into the QUAL and ID slots. The next row
    /// gets element 2 as the last name and elements 3, 4 and 6 joined as the first name.
    /// </summary>
    public void DrawProvider(DynamicArray ClaimItem, int providerIndex, int firstLine)
    {
      int nameLine = firstLine + 1;
      if (ClaimItem.TextValue(221, 1, providerIndex, 7).StringValue == "XX")
      {
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, providerIndex, 8).StringValue, 11), 58f, firstLine);
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(227, 1, providerIndex, 1).StringValue, 2), 70.8f, firstLine);
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(228, 1, providerIndex, 1).StringValue, 9), 73f, firstLine);
      }
      else
      {
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, providerIndex, 7).StringValue, 2), 70.8f, firstLine);
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, providerIndex, 8).StringValue, 9), 73f, firstLine);
      }
      DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, providerIndex, 2).StringValue, 16), 52f, nameLine);
      string s = (ClaimItem.TextValue(221, 1, providerIndex, 3).StringValue + " " + ClaimItem.TextValue(221, 1, providerIndex, 4).StringValue + " " + ClaimItem.TextValue(221, 1, providerIndex, 6).StringValue).Trim();
      DrawString(StringFunc.TrimString(s, 12), _dataFont, 70f, nameLine, 0.0f);
    }

    /// <summary>
    /// Writes one service line, from revenue code to non-covered charges, on the row for
    /// detailNumber.
    /// </summary>
    public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
    {
      string text;
      int i = 17 + detailNumber;
      while (i > 39)
        i -= 22;

      DrawString(ClaimItem.Value(297, detailNumber).StringValue, 0f, i);

      // Lines with field 352 data print it when MediCalNDC is set; otherwise a code description is
      // chosen.
      if (MediCalNDC && !string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
      {
        // Parts 2 and 1 of field 352 are joined. If part 2 of field 353 has a value, part 3 and
        // the formatted part 2 follow after two spaces.
        text = ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue;
        if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
          text += string.Format("  {0} {1}", ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue, StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
        DrawString(text, 5f, i);
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(ClaimItem.SubValue(298, detailNumber, 7).StringValue))
          text = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
        
        text = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
        // With procedure descriptions on, a procedure code in subvalue 2 is looked up in
        // ProcedureCodes. With no code, the revenue description is used only if
        // ShowRevenueCodeDesc is set; otherwise the text stays empty. With procedure descriptions
        // off, the revenue description is always used.
        if (UB04ShowProcedureCodeDesc)
        {
          if (!string.IsNullOrEmpty(text))
            text = DictionariesWithCodeSets.RefLookUpInDict(text, Dictionaries.ProcedureCodes, false);
          else if (ShowRevenueCodeDesc)
            text = FormatRevCode(ClaimItem, detailNumber);
        }
        else
          text = FormatRevCode(ClaimItem, detailNumber);
        
        DrawString(StringFunc.TrimString(text, 24), 5f, i);
      }

      // Subvalue 2 is followed directly by any of subvalues 3 to 6, then by a space and the MR2
      // rate from field 302 when present.
      text = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 3).StringValue))
        text += ClaimItem.SubValue(298, detailNumber, 3).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 4).StringValue))
        text += ClaimItem.SubValue(298, detailNumber, 4).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 5).StringValue))
        text += ClaimItem.SubValue(298, detailNumber, 5).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 6).StringValue))
        text += ClaimItem.SubValue(298, detailNumber, 6).StringValue;

      if (!string.IsNullOrEmpty(ClaimItem.Value(302, detailNumber).StringValue))
        text = text + " " + ClaimItem.Oconv("MR2", 302, detailNumber);
      // The combined code is cut to 24 characters and then limited to 14 with TrimString before
      // printing at x 30.
      if (text.Length > 24)
        text = text.Substring(0, 24);
      //this row picks up the CPT4 code and the drug pricing
      DrawString(StringFunc.TrimString(text, 14), 30f, i);

      // Service date from the 472 qualifier in value 306. It is parsed with DateTime.TryParse
      // using the current culture and printed as six digits.
      if (ClaimItem.Value(306, detailNumber).Locate("472", out int index, "AL"))
      {
        text = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, index).StringValue, ClaimItem.SubValue(307, detailNumber, index).StringValue), 1, "-");
        if (DateTime.TryParse(text, out DateTime result))
        {
          text = result.ToString("MMddyy", StringFunc.EngCulture);
          DrawString(text, 45f, i);
        }
      }

      // Units come from field 301 as stored; total and non-covered charges come from fields 299
      // and 303 in MR2 form.
      text = ClaimItem.Value(301, detailNumber).StringValue;
      DrawString(text, NumRectangle(52f, i, 7f, 1f), formatNum);
      text = ClaimItem.Oconv("MR2", 299, detailNumber);
      DrawString(SumWithoutDot(text), NumRectangle(60f, i, 9f, 1f), formatNum);
      text = ClaimItem.Oconv("MR2", 303, detailNumber);
      DrawString(SumWithoutDot(text), NumRectangle(70f, i, 9f, 1f), formatNum);
    }

    /// <summary>
    /// The revenue code is left-padded with zeros to four characters, so 250 becomes 0250, and
    /// looked up in RevenueCodes. If that finds nothing, the lookup is retried with StringFunc.Val
    /// of the raw code. The result may still be empty.
    /// </summary>
    private static string FormatRevCode(DynamicArray ClaimItem, int detailNumber)
    {
      string s=ClaimItem.Value(297, detailNumber).StringValue;
      if (s.Length < 4)
        s = s.PadLeft(4, '0');
      s = DictionariesWithCodeSets.RefLookUpInDict(s, Dictionaries.RevenueCodes, false);
      if (string.IsNullOrEmpty(s))
      {
        s = StringFunc.Val(ClaimItem.Value(297, detailNumber).StringValue);
        s = DictionariesWithCodeSets.RefLookUpInDict(s, Dictionaries.RevenueCodes, false);
      }

      return s;
    }
  }
}
