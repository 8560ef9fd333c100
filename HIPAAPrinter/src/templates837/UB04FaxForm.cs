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
  public class UB04FaxForm : FaximileForm
  {
    public Font MicroFont;
    public Font SummaryFont;
    public Font LabelFontNarrow;
    public Font MiniFontNarrow;
    public Font DataFontMicro;
    public Pen _lightPen;
    public Pen _dashedPen;
    public Claim _medClaim;

    public bool NoCalculatedValues { get; }

    private bool useCalculatedValues;
    private bool MediCalNDC;
    private bool ShowRevenueCodeDesc;
    private bool UB04ShowProcedureCodeDesc;

    public override void PrepareToPrintForm(DynamicArray ClaimItem)
    {
      _medClaim = new Claim(ClaimItem);
      _medClaim.Calculate();
    }

    public void Initialize()
    {
      _cellHeight = 4.17f;
      _cellWidth = 2.5f;
      _pageLeftMargin = 2f * _cellWidth;
      const float scale = 3.4f;
      LabelFont = PrintForms.Arial.CreateFont((float)(5f * scale), FontStyle.Regular);
      LabelFontNarrow = PrintForms.ArialNarrow.CreateFont((float)(5f * scale), FontStyle.Regular);
      MicroFont = PrintForms.Arial.CreateFont((float)(4f * scale), FontStyle.Bold);
      MiniFontNarrow = PrintForms.ArialNarrow.CreateFont((float)(4.7f * scale), FontStyle.Regular);
      SummaryFont = PrintForms.Arial.CreateFont((float)(8.5f * scale), FontStyle.BoldItalic);
      _dataFont = PrintForms.CourierNew.CreateFont((float)(11.2f * scale), FontStyle.Bold);
      DataFontMicro = PrintForms.CourierNew.CreateFont((float)(6.5f * scale), FontStyle.Bold);
      PreparePens();
      nLinesPerPage = 22;
    }

    public UB04FaxForm(PrintColor printColor, bool NoCalculatedValues, bool MediCalNDC, bool ShowRevenueCodeDesc, bool UB04ShowProcedureCodeDesc)
        : base(printColor)
    {
      Initialize();
      this.NoCalculatedValues = NoCalculatedValues;
      this.MediCalNDC = MediCalNDC;
      this.ShowRevenueCodeDesc = ShowRevenueCodeDesc;
      this.UB04ShowProcedureCodeDesc = UB04ShowProcedureCodeDesc;
    }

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
      _fillBrush = new SolidBrush(new Color(new Argb32(System.Drawing.Color.Red.R, System.Drawing.Color.Red.G, System.Drawing.Color.Red.B, (byte)20)));
      _dashedPen = new Pen(new Color(new Argb32(System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B, System.Drawing.Color.Black.A)), 0.1f);
    }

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

      if (pFont == null)
        pFont = LabelFont;

      if (!string.IsNullOrEmpty(headLine)) {
        float xOff = string.IsNullOrEmpty(secondLine) ? GetOffset(position) : GetOffset(TextVPosition.Top);
        oPrinter.DrawString(headLine, pFont, paintBrush, point.X + 0.3f, point.Y + xOff);
      }

      if (!string.IsNullOrEmpty(secondLine))
        oPrinter.DrawString(secondLine, pFont, paintBrush, point.X + 0.3f, point.Y + GetOffset(TextVPosition.Bottom));
    }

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

    public void DrawLabel(string text, Font font, float xCell, float yCell, TextVPosition textPos = TextVPosition.Center, float textOffset = 0)
    {
      PointF point = GetCoordinates(xCell, yCell);
      point.X += textOffset;

      base.DrawLabel(text, font, point, GetOffset(textPos));
    }

    public void DrawLabel(string text, float xCell, float yCell, TextVPosition textPos = TextVPosition.Center, float textOffset = 0)
    {
      DrawLabel(text, LabelFont, xCell, yCell, textPos, textOffset);
    }

    public override void PaintForm(bool InstitutionalNoForm, float scale = 0.95f)
    {
      if (InstitutionalNoForm)
        return;

      InfoBox(0f, 1f, 25f, 4f, "1");
      InfoBox(25f, 1f, 25f, 4f, "2");
      InfoBox(50f, 1f, 3f, 1f, "3a PAT.", "CNTL #", pFont: LabelFontNarrow);
      InfoBox(53f, 1f, 24f, 1f);

      const string fColor = "4   TYPE";
      const string lColor = "   OF BILL";
      InfoBox(77f, 1f, 5f, 1f, fColor, lColor, true);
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

      FillRectangle(12f, 7f, 15f, 1f);
      FillRectangle(23.5f, 8f, 1f, 1f);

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

      FillRectangle(0f, 9f, 82f, 1f);
      FillRectangle(0f, 11f, 82f, 1f);

      InfoBox(0f, 9f, 10f, 1f, "31     OCCURRENCE", " CODE             DATE");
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

      DrawLabel("a", MicroFont, -0.5f, 10f);
      DrawLabel("a", MicroFont, 82f, 10f, textOffset: 0.1f);
      DrawLabel("b", MicroFont, -0.5f, 11f);
      DrawLabel("b", MicroFont, 82f, 11f, textOffset: 0.1f);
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

      InfoBox(0f, 12f, 42f, 5f, "38");
      InfoBox(42f, 12f, 1f, 5f);
      DrawLabel("a", MicroFont, 42f, 13f, textOffset: 0.2f);
      DrawLabel("b", MicroFont, 42f, 14f, textOffset: 0.2f);
      DrawLabel("c", MicroFont, 42f, 15f, textOffset: 0.2f);
      DrawLabel("d", MicroFont, 42f, 16f, textOffset: 0.2f);
      FillRectangle(43f, 12f, 39f, 1f);
      FillRectangle(43f, 14f, 39f, 1f);
      FillRectangle(43f, 16f, 39f, 1f);
      InfoBox(43f, 12f, 13f, 1f, "39              VALUE CODES", " CODE             AMOUNT");
      InfoBox(56f, 12f, 13f, 1f, "40              VALUE CODES", " CODE             AMOUNT", true);
      InfoBox(69f, 12f, 13f, 1f, "41              VALUE CODES", " CODE             AMOUNT");
      DrawLine(_dashedPen, 54f, 13f, 54f, 17f);
      DrawLine(_dashedPen, 67f, 13f, 67f, 17f);
      DrawLine(_dashedPen, 80f, 13f, 80f, 17f);

      InfoBox(43f, 13f, 3f, 4f);
      InfoBox(46f, 13f, 10f, 4f);
      InfoBox(56f, 13f, 3f, 4f);
      InfoBox(59f, 13f, 10f, 4f);
      InfoBox(69f, 13f, 3f, 4f);
      InfoBox(72f, 13f, 10f, 4f);

      InfoBox(0f, 17f, 4.5f, 1f, "42 REV.CD.");
      InfoBox(4.5f, 17f, 25f, 1f, "43 DESCRIPTION");
      InfoBox(29.5f, 17f, 15f, 1f, "44 HCPCS/RATE/HIPPS CODE");
      InfoBox(44.5f, 17f, 7f, 1f, "45 SERV. DATE");
      InfoBox(51.5f, 17f, 8f, 1f, "46 SERV. UNITS");
      InfoBox(59.5f, 17f, 10f, 1f, "47 TOTAL CHARGES");
      InfoBox(69.5f, 17f, 10f, 1f, "48 NON-COV'ED CHARGES");
      InfoBox(79.5f, 17f, 2.5f, 1f, "49");


      for (int nRow = 1; nRow <= 23; nRow++)
      {
        float y = (nRow + 17f);

        if ((nRow % 2) == 0)
          FillRectangle(0f, y, 82f, 1f);

        float xOffset = nRow > 9 ? -0.8f : -0.5f;
        DrawLabel(nRow.ToString(_engCulture), MicroFont, xOffset, y);
        DrawLabel(nRow.ToString(_engCulture), MicroFont, 82f, y);
      }

      DrawLine(_dashedPen, 67f, 18f, 67f, 41f);
      DrawLine(_dashedPen, 77f, 18f, 77f, 41f);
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
      DrawLabel("PAGE", SummaryFont, 5f, 40f, TextVPosition.Top);
      DrawLabel("OF", SummaryFont, 12.5f, 40f, TextVPosition.Top);
      float nY = 40.85f;
      DrawLine(DrawPen, 9f, nY, 12f, nY);
      DrawLine(DrawPen, 15f, nY, 18f, nY);
      DrawLabel("CREATION DATE", SummaryFont, 22f, 40f, TextVPosition.Top);

      InfoBox(44.5f, 40f, 7f, 1f);
      InfoBox(51.5f, 40f, 8f, 1f, "TOTALS -->", "", true, SummaryFont, TextVPosition.Top);
      InfoBox(59.5f, 40f, 10f, 1f);
      InfoBox(69.5f, 40f, 10f, 1f);

      FillRectangle(0f, 41f, 67f, 1f);
      FillRectangle(0f, 43f, 40f, 1f);
      FillRectangle(41f, 43f, 23f, 1f);
      FillRectangle(40f, 41f, 1f, 4f);
      FillRectangle(67f, 43f, 15f, 1f);

      InfoBox(0f, 41f, 23f, 1f, " 50 PAYER NAME");
      InfoBox(23f, 41f, 15f, 1f, " 51 HEALTH PLAN ID");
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
        string num = Convert.ToChar(23 + nRow1).ToString(_engCulture);

        DrawLabel(num, MicroFont, x, nRow1);
        DrawLabel(num, MicroFont, 82f, nRow1);
      }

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
        string num = Convert.ToChar(19 + nRow2).ToString(_engCulture);

        DrawLabel(num, MicroFont, x, nRow2);
        DrawLabel(num, MicroFont, 82f, nRow2);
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
        string num = Convert.ToChar(15 + nRow3).ToString(_engCulture);

        DrawLabel(num, MicroFont, x, nRow3);
        DrawLabel(num, MicroFont, 82f, nRow3);
      }

      InfoBox(0f, 50f, 31f, 3f);
      InfoBox(31f, 50f, 26f, 3f);
      InfoBox(57f, 50f, 25f, 3f);
      FillRectangle(0f, 53f, 1f, 1f);

      for (int nVertical = 1; nVertical <= 9; nVertical++)
        FillRectangle(8 * nVertical, 53f, 1f, 2f);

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

      FillRectangle(0f, 56f, 15f, 1f);
      FillRectangle(30f, 56f, 15f, 1f);
      InfoBox(0f, 56f, 15f, 1f, "74          PRINCIPAL PROCEDURE", "          CODE                       DATE");
      InfoBox(15f, 56f, 15f, 1f, "a.           OTHER PROCEDURE", "          CODE                       DATE", true);
      InfoBox(30f, 56f, 15f, 1f, "b.           OTHER PROCEDURE", "          CODE                       DATE");
      InfoBox(45f, 56f, 5f, 4f, "75", TextVPosition.Top, true);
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
      DrawLabel("UB-04 CMS-1450", 0f, 64f, TextVPosition.Top);

      ScaleImage(scale);
    }

    public override void WriteHeader(DynamicArray ClaimItem)
    {
      useCalculatedValues = !NoCalculatedValues;

      DrawLabel("Sender's EDI Number:", 0f, 0f, TextVPosition.Bottom);
      DrawString(ClaimItem.Value(1, 1).StringValue, DataFontMicro, 8f, 0f, 1.6f);
      if (ClaimItem.Field(134).Locate("D9", out int index1, "AL"))
      {
        DrawLabel("Clearing House ID:", 25f, 0f, TextVPosition.Bottom);
        DrawString(ClaimItem.Value(135, index1).StringValue, DataFontMicro, 31.5f, 0f, 1.6f);
      }
      else if (ClaimItem.Field(134).Locate("9A", out int index2, "AL"))
      {
        DrawLabel("Repricer's Claim ID:", 25f, 0f, TextVPosition.Bottom);
        DrawString(ClaimItem.Value(135, index2).StringValue, DataFontMicro, 32f, 0f, 1.6f);
      }

      string str;
      string s = "";
      int index;

      string field18 = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ');
      string field29 = (ClaimItem.Value(24, 1).StringValue + " " + ClaimItem.Value(24, 2).StringValue).Trim();
      string field35 = ClaimItem.Field(25).StringValue + " " + ClaimItem.Field(26).StringValue + " " + ClaimItem.Value(27, 1).StringValue;
      if (field35.Trim() == ",")
        field35 = "";

      string telephone = "";
      string fax = "";

      if (ClaimItem.Field(31).Locate("TE", out int index3, "AL"))
        telephone = ClaimItem.Value(32, index3).StringValue;
      if (ClaimItem.Field(31).Locate("FX", out int index4, "AL"))
        fax = "Fax:" + ClaimItem.Value(32, index4).StringValue;

      DrawString(StringFunc.TrimString(field18, 24), 1f, 1f);
      DrawString(StringFunc.TrimString(field29, 25), 0f, 2f);
      DrawString(StringFunc.TrimString(field35, 25), 0f, 3f);
      DrawString(telephone + " " + fax, 0f, 4f);


      string field36 = (ClaimItem.Value(35, 1).StringValue + " " + ClaimItem.Value(36, 1).StringValue + " " + ClaimItem.Value(37, 1).StringValue + " " + ClaimItem.Value(38, 1).StringValue).Trim(' ');
      string field42 = (ClaimItem.SubValue(41, 1, 1).StringValue + " " + ClaimItem.SubValue(41, 1, 2).StringValue).Trim();
      string field47 = ClaimItem.Value(42, 1).StringValue + " " + ClaimItem.Value(43, 1).StringValue + " " + ClaimItem.Value(44, 1).StringValue;

      if (field47.Trim() == ",")
        field47 = "";

      if (string.IsNullOrEmpty(field36) && !string.IsNullOrEmpty(field42))
        field36 = (ClaimItem.Field(18).StringValue + " " + ClaimItem.Field(19).StringValue + " " + ClaimItem.Field(20).StringValue + " " + ClaimItem.Field(21).StringValue).Trim(' ');

      string field50 =  StringFunc.TrimString(field36, 24);
      DrawString(field50, 26f, 1f);
      DrawString(StringFunc.TrimString(field42, 25), 25f, 2f);
      DrawString(StringFunc.TrimString(field47, 25), 25f, 3f);

      DrawString(ClaimItem.Field(110).StringValue, 53f, 1f);

      if (ClaimItem.Field(134).Locate("EA", out index, "AL"))
        DrawString(ClaimItem.Value(135, index).StringValue, 53f, 2f);

      DrawString("0" + ClaimItem.Value(112, 1).StringValue + ClaimItem.Value(112, 3).StringValue, 77f, 2f);

      bool flag = false;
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
          flag = true;
      }
      else
        flag = true;
      if (flag)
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

      str = "MMddyy";
      if (ClaimItem.Field(122).Locate("434", out int index5, "AL"))
      {
        string sFormatted1 = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, index5).StringValue, ClaimItem.Value(123, index5).StringValue), 1, "-");
        if (DateTime.TryParse(sFormatted1, _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime result))
        {
          sFormatted1 = result.ToString(str, StringFunc.EngCulture);
          DrawString(sFormatted1, 60f, 4f);
        }

        string sFormatted2 = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, index5).StringValue, ClaimItem.Value(123, index5).StringValue), 2, "-");
        if (DateTime.TryParse(sFormatted2, _engCulture, DateTimeStyles.AllowWhiteSpaces, out result))
        {
          sFormatted2 = result.ToString(str, StringFunc.EngCulture);
          DrawString(sFormatted2, 67f, 4f);
        }
      }
      const int num = 75;
      if (!string.IsNullOrEmpty(ClaimItem.Field(200).StringValue))
      {
        DrawLabel("Covered Days:", num, 3f, TextVPosition.Top);
        DrawString(ClaimItem.Field(200).StringValue, 74f, 4f);
      }
      else if (!string.IsNullOrEmpty(ClaimItem.Field(203).StringValue))
      {
        DrawLabel("Non-Covered Days:", num, 3f, TextVPosition.Top);
        DrawString(ClaimItem.Field(203).StringValue, 74f, 4f);
      }
      else if (!string.IsNullOrEmpty(ClaimItem.Field(201).StringValue))
      {
        DrawLabel("COB Days:", num, 3f, TextVPosition.Top);
        DrawString(ClaimItem.Field(201).StringValue, 74f, 4f);
      }
      else if (!string.IsNullOrEmpty(ClaimItem.Field(202).StringValue))
      {
        DrawLabel("Lifetime Reserve", num, 3f, TextVPosition.Top);
        DrawLabel("Days:", num, 3f, TextVPosition.Bottom);
        DrawString(ClaimItem.Field(202).StringValue, 74f, 4f);
      }




      int index6;
      if (ClaimItem.Value(65, 1).StringValue != ClaimItem.Value(95, 1).StringValue)
        DrawString(StringFunc.TrimString(ClaimItem.Value(95, 1).StringValue, 19), 11f, 5f);
      s = (ClaimItem.Value(90, 1).StringValue + " " + ClaimItem.Value(91, 1).StringValue + " " + ClaimItem.Value(92, 1).StringValue + " " + ClaimItem.Value(93, 1).StringValue).Trim();
      if (s.Trim() == ",")
        s = "";
      DrawString(StringFunc.TrimString(s, 29), 1f, 6f);
      DrawString(StringFunc.TrimString(ClaimItem.Value(96, 1).StringValue + ClaimItem.Value(96, 2).StringValue, 41), 41f, 5f);
      DrawString(StringFunc.TrimString(ClaimItem.Field(97).StringValue, 32), 31f, 6f);
      DrawString(ClaimItem.Field(98).StringValue, 64f, 6f);
      DrawString(ClaimItem.SubValue(99, 1, 1).StringValue, 68f, 6f);
      DrawString(ClaimItem.SubValue(99, 1, 2).StringValue, 79f, 6f);
      DrawString(ClaimItem.Oconv("D4/", 102).Replace("/", ""), 0f, 8f);
      DrawString(ClaimItem.Field(103).StringValue, 10f, 8f);
      if (ClaimItem.Field(122).Locate("435", out int index7, "AL"))
      {
        s = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, index7).StringValue, ClaimItem.Value(123, index7).StringValue), 1, "-");
        if (DateTime.TryParse(s, _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime result))
        {
          s = result.ToString(str, StringFunc.EngCulture);
          DrawString(s, _dataFont, 12f, 8f, 0.0f);
        }

        s = StringFunc.Range(StringFunc.DateFormat(ClaimItem.Value(124, index7).StringValue, ClaimItem.Value(123, index7).StringValue), 2, "-");
        if (s.Length > 2)
          DrawString(s.Substring(0, 2), _dataFont, 18.5f, 8f, 0.0f);
      }
      DrawString(ClaimItem.Field(125).StringValue, _dataFont, 21f, 8f, 0.0f);
      DrawString(ClaimItem.Field(126).StringValue, _dataFont, 24.5f, 8f, 0.0f);
      if (ClaimItem.Field(122).Locate("096", out index6, "AL"))
      {
        s = StringFunc.DateFormat(ClaimItem.Value(124, index6).StringValue, ClaimItem.Value(123, index6).StringValue);
        if (s.Length > 2)
          DrawString(s.Substring(0, 2), 27f, 8f);
      }
      DrawString(ClaimItem.Field(127).StringValue, 30f, 8f);

      for (int index8 = 0; index8 < ClaimItem.Field(196).count; ++index8)
      {
        if (index8 == 11)
          break;
        DrawString(ClaimItem.Value(196, index8 + 1).StringValue, 33 + index8 * 3, 8f);
      }
      DrawString(ClaimItem.Value(118, 4).StringValue, 66f, 8f);

      for (int index9 = 0; index9 <= 1; ++index9)
      {
        for (int index10 = 0; index10 <= 3; ++index10)
        {
          int num1 = index10 * 10;
          int num2 = index10 + 1 + index9 * 4;
          DrawString(ClaimItem.Value(192, num2).StringValue, num1, 10 + index9);
          DrawString(ClaimItem.Oconv("D2/", 193, num2).Replace("/", ""), 3 + num1, 10 + index9);
        }
      }

      for (int index11 = 1; index11 <= ClaimItem.Field(189).count; ++index11)
      {
        if (index11 > 4)
          break;
        int spanOffset = index11 % 2 == 0 ? 17 : 0;
        int index12 = 10 + index11 / 3;
        DrawString(ClaimItem.Value(189, index11).StringValue, 40 + spanOffset, index12);
        DrawString(ClaimItem.Oconv("D2/", 190, index11).Replace("/", ""), 43 + spanOffset, index12);
        DrawString(ClaimItem.Oconv("D2/", 191, index11).Replace("/", ""), 50 + spanOffset, index12);
      }

      if (!string.IsNullOrEmpty(ClaimItem.Field(266).StringValue))
      {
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

      int index13;
      int index14;
      for (index13 = 0; index13 <= 3; ++index13)
      {
        for (index14 = 0; index14 <= 2; ++index14)
        {
          int index15 = index13 * 3 + index14 + 1;
          DrawString(ClaimItem.Value(194, index15).StringValue, 43 + index14 * 13, 13 + index13);
          s = ClaimItem.Oconv("MR2", 195, index15);
          DrawString(SumWithoutDot(s), NumRectangle(46 + index14 * 13, 13 + index13, 10f, 1f), formatNum);
        }
      }

      Font font = _dataFont;
      int index16 = 0;
      string[] strArray = new string[4]{"P", "S", "T", ""};
      var intList = new List<int>();

      for (int index17 = 1; index17 <= 3; ++index17)
      {
        if (ClaimItem.Field(50).count < index17)
          break;

        int pageTemp = 41 + index17;
        bool flag2 = false;
        while (!flag2)
        {
          int index18 = 1;
          while (index18 <= ClaimItem.Field(50).count)
          {
            if (!intList.Contains(index18))
            {
              if (string.IsNullOrEmpty(strArray[index16]) || ClaimItem.Value(50, index18).StringValue == strArray[index16])
              {
                index13 = index18;
                intList.Add(index18);
                flag2 = true;
                break;
              }
            }
            ++index18;
          }
          if (!flag2)
          {
            ++index16;
            if (index16 > 3)
              break;
          }
        }
        if (!flag2)
          break;

        s = ClaimItem.Value(80, index13).StringValue;
        DrawString(StringFunc.TrimString(s, 23), 0f, pageTemp);
        DrawString(StringFunc.TrimString(ClaimItem.Value(82, index13).StringValue, 15), 23f, pageTemp);
        DrawString(ClaimItem.Value(116, index13).StringValue, 38f, pageTemp);
        DrawString(ClaimItem.Value(115, index13).StringValue, 41f, pageTemp);

        s = "";
        if (useCalculatedValues)
        {
          if (index13 == 1)
          {
            if (ClaimItem.Field(132).Locate("F5", out index14, "AL"))
              s = DynamicArray.OconvStr(_medClaim.PatientPaid.ToString(_engCulture), "MR2");
          }
          else if (index13 == 2 && _medClaim.Payers >= index13)
            s = DynamicArray.OconvStr(_medClaim.PayersPayment(1).ToString(_engCulture), "MR2");
          else if (index13 == 3 && _medClaim.Payers >= index13)
            s = DynamicArray.OconvStr(_medClaim.PayersPayment(2).ToString(_engCulture), "MR2");
          DrawString(SumWithoutDot(s), NumRectangle(43f, pageTemp, 10f, 1f), formatNum);
        }

        if (index13 == 1)
        {
          if (useCalculatedValues)
            s = DynamicArray.OconvStr(_medClaim.Benefit.ToString(_engCulture), "MR2");
          else
          {
            if (ClaimItem.Field(132).Locate("C5", out index14, "AL"))
              s = ClaimItem.Oconv("MR2", 133, index14);
            else
              s = ClaimItem.Oconv("MR2", 111);
          }
        }
        else
        {
          if (ClaimItem.Value(284, index13).Locate("EAF", out index14, "AL"))
            s = ClaimItem.Oconv("MR2", 285, index13, index14);
        }

        if (!string.IsNullOrEmpty(s))
        {
          if (PageNumber == MaxPage)
            DrawString(SumWithoutDot(s), NumRectangle(53f, pageTemp, 11f, 1f), formatNum);
        }

        string field60 = ClaimItem.Value(60, index13).StringValue + " " + ClaimItem.Value(61, index13).StringValue + " " + ClaimItem.Value(62, index13).StringValue + " " + ClaimItem.Value(63, index13).StringValue;
        if (field60.Trim() == ",")
          field60 = "";

        pageTemp += 4;
        DrawString(StringFunc.TrimString(field60, 26), 0f, pageTemp);
        DrawString(ClaimItem.Value(54, index13).StringValue, 26f, pageTemp);
        DrawString(StringFunc.TrimString(ClaimItem.Value(65, index13).StringValue, 20), 29f, pageTemp); 
        DrawString(StringFunc.TrimString(ClaimItem.Value(52, index13).StringValue, 15), font, 49f, pageTemp, 0.0f);
        DrawString(StringFunc.TrimString(ClaimItem.Value(51, index13).StringValue, 18), 64f, pageTemp);

        pageTemp += 4;
        if (index13 == 1)
        {
          if (ClaimItem.Field(134).Locate("G1", out index14, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.Value(135, index14).StringValue, 31), 0f, pageTemp);
          if (ClaimItem.Field(134).Locate("F8", out index14, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.Value(135, index14).StringValue, 28), 31f, pageTemp);
        }
        else
        {
          if (ClaimItem.Value(87, index13).Locate("G1", out index14, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.SubValue(88, index13, index14).StringValue, 31), 0f, pageTemp);
          if (ClaimItem.Value(87, index13).Locate("F8", out index14, "AL"))
            DrawString(StringFunc.TrimString(ClaimItem.SubValue(88, index13, index14).StringValue, 28), 31f, pageTemp);
        }
      }

      int num3 = !(string.IsNullOrEmpty(ClaimItem.Value(35, 1).StringValue) || ClaimItem.Value(17, 1).StringValue != "PT") ? 17 : 0;
      if (ClaimItem.Field(22 + num3).StringValue == "XX")
        DrawString(StringFunc.TrimString(ClaimItem.Field(23 + num3).StringValue, 15), 67f, 41f);
      else if (!string.IsNullOrEmpty(ClaimItem.Field(23 + num3).StringValue))
      {
        if (!string.IsNullOrEmpty(ClaimItem.Field(22 + num3).StringValue))
          DrawString("(" + ClaimItem.Field(22 + num3).StringValue + ") " + ClaimItem.Field(23 + num3).StringValue, 67f, 41f);
        else
          DrawString(ClaimItem.Field(23 + num3).StringValue, 67f, 41f);
        for (int index19 = 1; index19 <= ClaimItem.Field(28 + num3).count && index19 != 3; ++index19)
        {
          if (!string.IsNullOrEmpty(ClaimItem.Value(28 + num3, index19).StringValue))
            DrawString("(" + ClaimItem.Value(28 + num3, index19).StringValue + ") " + ClaimItem.Value(29 + num3, index19).StringValue, 67f, 41 + index19);
          else
            DrawString(ClaimItem.Value(29 + num3, index19).StringValue, 67f, 41 + index19);
        }
      }

      str = ClaimItem.Value(180, 1).StringValue.Replace(".", "");
      if (!string.IsNullOrEmpty(str))
      {
        string s1;
        string str2 = ClaimItem.Value(180, 3).StringValue;
        if (string.IsNullOrEmpty(str2))
          s1 = "9";
        else
          s1 = !str2.Contains("A") ? "9" : "0";
        DrawString(s1, 0f, 54f);
        DrawString(str, 1f, 53f);
      }

      if (!string.IsNullOrEmpty(ClaimItem.Value(180, 2).StringValue))
        DrawString(ClaimItem.Value(180, 2).StringValue, 7.9f, 53f);

      index3 = ClaimItem.Field(184).count;
      for (int index20 = 1; index20 <= 8; ++index20)
      {
        if (index20 <= index3)
        {
          DrawString(ClaimItem.SubValue(184, index20, 1).StringValue.Replace(".", ""), 1 + index20 * 8, 53f);
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(184, index20, 2).StringValue))
            DrawString(ClaimItem.SubValue(184, index20, 2).StringValue, 7.9f + index20 * 8, 53f);
        }
        else
          break;
      }

      for (int index21 = 9; index21 <= 17; ++index21)
      {
        if (index21 <= index3)
        {
          int index22 = index21 - 9;
          DrawString(ClaimItem.SubValue(184, index21, 1).StringValue.Replace(".", ""), 1 + index22 * 8, 54f);
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(184, index21, 2).StringValue))
            DrawString(ClaimItem.SubValue(184, index21, 2).StringValue, 7.9f + index22 * 8, 54f);
        }
        else
          break;
      }

      if (!string.IsNullOrEmpty(ClaimItem.SubValue(181, 1, 2).StringValue))
        DrawString(ClaimItem.SubValue(181, 1, 1).StringValue.Replace(".", ""), 4f, 55f);

      index3 = ClaimItem.Field(181).count;
      for (int index23 = 2; index23 <= 4; ++index23)
      {
        if (index23 <= index3)
        {
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(181, index23, 2).StringValue))
            DrawString(ClaimItem.SubValue(181, index23, 1).StringValue.Replace(".", ""), 16 + 7 * (index23 - 2), 55f);
        }
        else
          break;
      }

      DrawString(ClaimItem.Field(183).StringValue, 41f, 55f);

      index3 = ClaimItem.Field(182).count;
      for (int index24 = 1; index24 <= 3; ++index24)
      {
        if (index24 <= index3)
        {
          DrawString(ClaimItem.SubValue(182, index24, 1).StringValue.Replace(".", ""), 48 + (index24 - 1) * 8, 55f);
          if (!string.IsNullOrEmpty(ClaimItem.SubValue(182, index24, 2).StringValue))
            DrawString(ClaimItem.SubValue(182, index24, 2).StringValue, 54.8f + (index24 - 1) * 8, 55f);
        }
        else
          break;
      }

      for (int index25 = 0; index25 <= 1; ++index25)
      {
        for (int index26 = 0; index26 <= 2; ++index26)
        {
          if (index26 == 0 && index25 == 0)
          {
            DrawString(ClaimItem.SubValue(185, 1, 1).StringValue, 0f, 57f);
            DrawString(StringFunc.DateFormat(ClaimItem.SubValue(186, 1, 1).StringValue, "D8->D6").Replace("/", ""), 8f, 57f);
          }
          else
          {
            int num4 = index26 * 15;
            DrawString(ClaimItem.SubValue(187, index26 + 3 * index25, 1).StringValue, num4, 57 + index25 * 2);
            DrawString(StringFunc.DateFormat(ClaimItem.SubValue(188, index26 + 3 * index25, 1).StringValue, "D8->D6").Replace("/", ""), 8 + num4, 57 + index25 * 2);
          }
        }
      }

      if (ClaimItem.Value(220, 1).Locate("71", out index13, "AL"))
        DrawProvider(ClaimItem, index13, 56);
      if (ClaimItem.Value(220, 1).Locate("72", out index13, "AL"))
        DrawProvider(ClaimItem, index13, 58);
      if (ClaimItem.Value(220, 1).Locate("73", out index13, "AL") || ClaimItem.Value(220, 1).Locate("ZZ", out index13, "AL"))
        DrawProvider(ClaimItem, index13, 60);

      if (!string.IsNullOrEmpty(ClaimItem.Field(136).StringValue))
      {
        s = "";
        int count = ClaimItem.Field(136).count;
        for (int index27 = 1; index27 <= count && index27 <= 4; ++index27)
        {
          s = s + index27.ToString() + " " + ClaimItem.SubValue(136, index27, 1).StringValue + ": " + ClaimItem.SubValue(136, index27, 2).StringValue;
          if (index27 < count && index27 != 4)
            s += "***";
        }
        for (int index28 = 0; !string.IsNullOrEmpty(s); ++index28)
        {
          int lenSrc = index28 == 0 ? 19 : 24;
          string str3 = StringFunc.TrimString(s, lenSrc);
          DrawString(str3, index28 == 0 ? 5 : 0, 60 + index28);
          if (index28 == 3)
            break;
          s = s.Length > lenSrc ? s.Substring(lenSrc) : "";
        }
      }

      DrawString(PageNumber.ToString(_engCulture), NumRectangle(9f, 40f, 3f, 1f), formatNum);
      DrawString(MaxPage.ToString(_engCulture), NumRectangle(15f, 40f, 3f, 1f), formatNum);
      if (DateTime.TryParse(ClaimItem.Oconv("D4/", 3, 1), _engCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime result1))
        DrawString(result1.ToString("MM/dd/yy"), 34f, 40f);
      else
        DrawString(ClaimItem.Oconv("D4/", 3, 1), 34f, 40f);
      if (PageNumber == MaxPage)
      {
        DrawString(SumWithoutDot(ClaimItem.Oconv("MR2", 111)), NumRectangle(60f, 40f, 9f, 1f), formatNum);
        if (_medClaim.NonCoveredCharges > 0.0)
          DrawString(SumWithoutDot(_medClaim.NonCoveredCharges.ToString(StringFunc.EngCulture)), NumRectangle(70f, 40f, 9f, 1f), formatNum);
      }


      //PostAdjudication Indicator
      string tFHeader = ClaimItem.Value(2, 4).StringValue;
      if (tFHeader.Contains("5010") && (tFHeader.Contains("298") || tFHeader.Contains("299") || tFHeader.Contains("300")))
        DrawString("Post Adjudicated Claim", PrintForms.Arial.CreateFont(13 * 3.4f, FontStyle.Bold), 26f, 64f, 0.0f);

    }

    public void DrawProvider(DynamicArray ClaimItem, int pintTemp, int firstLine)
    {
      int num = firstLine + 1;
      if (ClaimItem.TextValue(221, 1, pintTemp, 7).StringValue == "XX")
      {
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, pintTemp, 8).StringValue, 11), 58f, firstLine);
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(227, 1, pintTemp, 1).StringValue, 2), 70.8f, firstLine);
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(228, 1, pintTemp, 1).StringValue, 9), 73f, firstLine);
      }
      else
      {
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, pintTemp, 7).StringValue, 2), 70.8f, firstLine);
        DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, pintTemp, 8).StringValue, 9), 73f, firstLine);
      }
      DrawString(StringFunc.TrimString(ClaimItem.TextValue(221, 1, pintTemp, 2).StringValue, 16), 52f, num);
      string s = (ClaimItem.TextValue(221, 1, pintTemp, 3).StringValue + " " + ClaimItem.TextValue(221, 1, pintTemp, 4).StringValue + " " + ClaimItem.TextValue(221, 1, pintTemp, 6).StringValue).Trim();
      DrawString(StringFunc.TrimString(s, 12), _dataFont, 70f, num, 0.0f);
    }

    public override void ExtractDetail(DynamicArray ClaimItem, int detailNumber)
    {
      string ndc;
      int i = 17 + detailNumber;
      while (i > 39)
        i -= 22;

      DrawString(ClaimItem.Value(297, detailNumber).StringValue, 0f, i);

      if (MediCalNDC && !string.IsNullOrEmpty(ClaimItem.Value(352, detailNumber).StringValue))
      {
        ndc = ClaimItem.TextValue(352, detailNumber, 1, 2).StringValue + ClaimItem.TextValue(352, detailNumber, 1, 1).StringValue;
        if (!string.IsNullOrEmpty(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue))
          ndc += string.Format("  {0} {1}", ClaimItem.TextValue(353, detailNumber, 1, 3).StringValue, StringFunc.NumberFormat(ClaimItem.TextValue(353, detailNumber, 1, 2).StringValue));
        DrawString(ndc, 5f, i);
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(ClaimItem.SubValue(298, detailNumber, 7).StringValue))
          ndc = ClaimItem.SubValue(298, detailNumber, 7).StringValue;
        
        ndc = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
        if (UB04ShowProcedureCodeDesc)
        {
          if (!string.IsNullOrEmpty(ndc))
            ndc = DictionariesWithCodeSets.RefLookUpInDict(ndc, Dictionaries.ProcedureCodes, false);
          else if (ShowRevenueCodeDesc)
            ndc = FormatRevCode(ClaimItem, detailNumber);
        }
        else
          ndc = FormatRevCode(ClaimItem, detailNumber);
        
        DrawString(StringFunc.TrimString(ndc, 24), 5f, i);
      }

      ndc = ClaimItem.SubValue(298, detailNumber, 2).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 3).StringValue))
        ndc += ClaimItem.SubValue(298, detailNumber, 3).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 4).StringValue))
        ndc += ClaimItem.SubValue(298, detailNumber, 4).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 5).StringValue))
        ndc += ClaimItem.SubValue(298, detailNumber, 5).StringValue;
      if (!string.IsNullOrEmpty(ClaimItem.SubValue(298, detailNumber, 6).StringValue))
        ndc += ClaimItem.SubValue(298, detailNumber, 6).StringValue;

      if (!string.IsNullOrEmpty(ClaimItem.Value(302, detailNumber).StringValue))
        ndc = ndc + " " + ClaimItem.Oconv("MR2", 302, detailNumber);
      if (ndc.Length > 24)
        ndc = ndc.Substring(0, 24);
      //this row picks up the CPT4 code and the drug pricing
      DrawString(StringFunc.TrimString(ndc, 14), 30f, i);

      if (ClaimItem.Value(306, detailNumber).Locate("472", out int index, "AL"))
      {
        ndc = StringFunc.Range(StringFunc.DateFormat(ClaimItem.SubValue(308, detailNumber, index).StringValue, ClaimItem.SubValue(307, detailNumber, index).StringValue), 1, "-");
        if (DateTime.TryParse(ndc, out DateTime result))
        {
          ndc = result.ToString("MMddyy", StringFunc.EngCulture);
          DrawString(ndc, 45f, i);
        }
      }

      ndc = ClaimItem.Value(301, detailNumber).StringValue;
      DrawString(ndc, NumRectangle(52f, i, 7f, 1f), formatNum);
      ndc = ClaimItem.Oconv("MR2", 299, detailNumber);
      DrawString(SumWithoutDot(ndc), NumRectangle(60f, i, 9f, 1f), formatNum);
      ndc = ClaimItem.Oconv("MR2", 303, detailNumber);
      DrawString(SumWithoutDot(ndc), NumRectangle(70f, i, 9f, 1f), formatNum);
    }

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
