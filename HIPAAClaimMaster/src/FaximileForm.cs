/*
 * Base for forms drawn on a page laid out as a grid of cells, where positions and sizes are given
 * in cell units and converted to drawing units. Its helpers draw labels, data text, boxes, shaded
 * areas, check boxes and lines through oPrinter, so _cellWidth, _cellHeight and _pageLeftMargin
 * must hold their values before any drawing. DetermineShading picks from registry settings whether
 * areas are filled or outlined, and SumWithoutDot turns amounts into digit strings for printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    internal abstract class FaximileForm : HIPPAForms
    {
        #region Protected Fields

        protected enum TextVPosition { Top, Center, Bottom };
        protected enum TextNearCheckbox { Left, Right, Above };

        /// <summary>
        /// _dataFont is the default font for DrawString; labels default to LabelFont.
        /// </summary>
        protected Font _dataFont;
        /// <summary>
        /// _fillBrush paints areas in FillRectangle when _useShading is set.
        /// </summary>
        protected Brush _fillBrush;
        protected Font _labelItalicFont;
        /// <summary>
        /// Size of one grid cell in drawing units; every cell-based position and size is multiplied
        /// by these.
        /// </summary>
        protected float _cellHeight, _cellWidth;
        protected float _pageLeftMargin;
        /// <summary>
        /// Horizontal text inset added after conversion, so it is in drawing units, not cells.
        /// </summary>
        protected const float _textHOffset = 0.5f;
        protected readonly System.Globalization.CultureInfo _engCulture = StringFunc.EngCulture;
        /// <summary>
        /// Currency format with no symbol and no group separator, used by SumWithoutDot.
        /// </summary>
        protected System.Globalization.NumberFormatInfo sumFormatInfo;
        protected bool _useShading;

        #endregion

        #region Protected constructors

        protected FaximileForm(Graphics gr) : base(gr)
        {
            Initialize();
        }

        protected FaximileForm()
        {
            Initialize();
        }

        private void Initialize()
        {
            // Cloning gives a writable copy, so the changes below leave the shared culture's
            // format untouched.
            sumFormatInfo = (System.Globalization.NumberFormatInfo)_engCulture.NumberFormat.Clone();
            sumFormatInfo.CurrencyGroupSeparator = "";
            sumFormatInfo.CurrencySymbol = "";
        }

        #endregion

        #region Protected methods

        protected void DetermineShading()
        {
            // OutputMode "Printer" reads ShadingPaper, "Image" reads Shading, and any other or
            // missing value reads ShadingScreen.
            switch (reg.RegistryValue("OutputMode"))
            {
                case "Printer":
                    _useShading = reg.BooleanValueWithDefaultTrue("ShadingPaper");
                    break;
                case "Image":
                    _useShading = reg.BooleanValueWithDefaultTrue("Shading");
                    break;
                default:
                    _useShading = reg.BooleanValueWithDefaultTrue("ShadingScreen");
                    break;
            }
        }

        /// <summary>
        /// Action coordinates from cells to pixels
        /// </summary>
        protected PointF GetCoordinates(float xCell, float yCell)
        {
            return new PointF(CoordinatesX(xCell), CoordinatesY(yCell));
        }

        /// <summary>
        /// X adds the left margin: with _cellWidth 10 and _pageLeftMargin 20, cell 3 maps to 50. Y
        /// has no top margin, so cell 0 is the top of the drawing area.
        /// </summary>
        protected float CoordinatesX(float xCell)
        {
            return xCell * _cellWidth + _pageLeftMargin;
        }
        
        protected float CoordinatesY(float yCell)
        {
            return yCell * _cellHeight;
        }

        /// <summary>
        /// Converts a rectangle given in cells: the position goes through GetCoordinates and the
        /// size is scaled by the cell width and height.
        /// </summary>
        private RectangleF GetRect(RectangleF rect)
        {
            return new RectangleF(GetCoordinates(rect.X, rect.Y), new SizeF(rect.Width * _cellWidth,
                                                                rect.Height * _cellHeight));
        }

        /// <summary>
        /// Vertical text offsets in drawing units, added to Y: 0.3 near the top of a cell, 0.8
        /// centered, 1.3 near the bottom.
        /// </summary>
        protected static float GetOffset(TextVPosition textPos)
        {
            switch (textPos)
            {
                case TextVPosition.Top:
                    return 0.3f;
                case TextVPosition.Center:
                    return 0.8f;
                case TextVPosition.Bottom:
                    return 1.3f;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Every DrawLabel overload ends in the one taking a float offset, which draws with
        /// PaintBrush; the DrawString and DrawText methods draw in black.
        /// </summary>
        protected void DrawLabel(string text, Font font, float xCell, float yCell,
          TextVPosition textPos = TextVPosition.Center, float textOffset = _textHOffset)
        {
            PointF coord = GetCoordinates(xCell, yCell);
            coord.X += textOffset;
            DrawLabel(text, font, coord, GetOffset(textPos));
        }

        protected void DrawLabel(string text, float xCell, float yCell,
          TextVPosition textPos = TextVPosition.Center, float textOffset = _textHOffset)
        {
            DrawLabel(text, LabelFont, xCell, yCell, textPos, textOffset);
        }

        protected void DrawLabel(string text, PointF coord, TextVPosition textPos = TextVPosition.Center)
        {
            DrawLabel(text, LabelFont, coord, GetOffset(textPos));
        }

        protected void DrawLabel(string text, Font font, PointF coord, TextVPosition textPos = TextVPosition.Center)
        {
            DrawLabel(text, font, coord, GetOffset(textPos));
        }

        protected void DrawLabel(string text, Font font, PointF coord, float offset)
        {
            oPrinter.DrawString(text, font, PaintBrush, coord.X, coord.Y + offset);
        }

        /// <summary>
        /// Null or empty text draws nothing; textVOffset is in drawing units and is added after
        /// conversion.
        /// </summary>
        protected void DrawString(string text, Font font, float xCell, float yCell, float textVOffset = 0)
        {
            if (string.IsNullOrEmpty(text)) return;
            PointF coord = GetCoordinates(xCell, yCell);
            coord.Y += textVOffset;
            DrawText(text, font, coord);
        }

        protected void DrawString(string text, float xCell, float yCell)
        {
            DrawString(text, _dataFont, xCell, yCell);
        }

        protected void DrawString(string text, RectangleF rect, StringFormat textPos)
        {
            DrawString(text, _dataFont, rect, textPos);
        }

        /// <summary>
        /// The rectangle is in cells and is converted by GetRect; the StringFormat sets the
        /// alignment inside it.
        /// </summary>
        protected void DrawString(string text, Font font, RectangleF rect, StringFormat textPos)
        {
            oPrinter.DrawString(text, font, Brushes.Black, GetRect(rect), textPos);
        }

        protected void DrawText(string text, Font font, PointF coord)
        {
            oPrinter.DrawString(text, font, Brushes.Black, coord.X, coord.Y);
        }

        protected void DrawRectangle(float xCell, float yCell, float width, float height)
        {
            PointF coord = GetCoordinates(xCell, yCell);
            DrawRectangle(coord, width, height);
        }

        /// <summary>
        /// The position is already in drawing units, but width and height are still in cells.
        /// </summary>
        protected void DrawRectangle(PointF coord, float width, float height)
        {
            oPrinter.DrawRectangle(DrawPen, coord.X, coord.Y, width * _cellWidth, height * _cellHeight);
        }

        protected void DrawRectangle(Pen pen, PointF coord, float width, float height)
        {
            oPrinter.DrawRectangle(pen, coord.X, coord.Y, width * _cellWidth, height * _cellHeight);
        }

        /// <summary>
        /// With shading on the area is filled; with it off only an outline is drawn, and an area
        /// under 2 cells wide, such as 1.5, draws nothing.
        /// </summary>
        protected void FillRectangle(float xCell, float yCell, float width, float height)
        {
            PointF coord = GetCoordinates(xCell, yCell);
            if (_useShading)
            {
                oPrinter.FillRectangle(_fillBrush, coord.X, coord.Y, width * _cellWidth, height * _cellHeight);
            }
            else
            {
                if (width < 2) return;
                DrawRectangle(coord, width, height);
            }
        }

        /// <summary>
        /// The box outline is drawn first; the head line then starts at the box corner, shifted by
        /// _textHOffset unless useTextOffset is false, and is placed vertically by textPos.
        /// </summary>
        protected void InfoBox(float xCell, float yCell, float width, float height, string headLine = null,
            TextVPosition textPos = TextVPosition.Center, bool useTextOffset = true)
        {
            PointF coord = GetCoordinates(xCell, yCell);
            DrawRectangle(coord, width, height);
            if (useTextOffset) coord.X += _textHOffset;
            if (string.IsNullOrEmpty(headLine)) return;
            DrawLabel(headLine, coord, textPos);
        }

        private static float MessureString(string text)
        {
            float sumWidth = 0;
            foreach (var t in text)
            {
                switch (t)
                {
                    case 'i':
                    case 'l':
                    case 't':
                    case 'f':
                    case 'I':
                        sumWidth += 0.5f;
                        break;
                    default:
                        sumWidth++;
                        break;
                }
            }
            return sumWidth;
        }

        protected void CheckBox(float xCell, float yCell, string text = "",
            TextNearCheckbox position = TextNearCheckbox.Right, bool useItalic = false)
        {
            PointF coord = GetCoordinates(xCell, yCell);
            // The box side is the cell height less 0.3, and the box is drawn 0.3 right of the
            // point, so it stays within the row.
            float side = _cellHeight - 0.3f;
            oPrinter.DrawRectangle(DrawPen, coord.X + 0.3f, coord.Y, side, side);
            if (string.IsNullOrEmpty(text)) return;
            // Right moves the text two cells to the right; Left moves it left by 1 plus the
            // MessureString estimate, so 4 for "Yes"; Above moves it up one cell.
            switch (position)
            {
                case TextNearCheckbox.Right:
                    coord.X += _cellWidth * 2f;
                    break;
                case TextNearCheckbox.Left:
                    coord.X -= 1 + MessureString(text);
                    break;
                case TextNearCheckbox.Above:
                    coord.Y -= _cellHeight;
                    break;
            }
            if (useItalic)
                DrawLabel(text, _labelItalicFont, coord);
            else
                DrawLabel(text, coord);
        }

        /// <summary>
        /// Both end points are in cells and are converted separately.
        /// </summary>
        protected void DrawLine(Pen pen, float xCell1, float yCell1, float xCell2, float yCell2)
        {
            PointF coord1 = GetCoordinates(xCell1, yCell1);
            PointF coord2 = GetCoordinates(xCell2, yCell2);
            oPrinter.DrawLine(pen, coord1.X, coord1.Y, coord2.X, coord2.Y);
        }
        
        /// <summary>
        /// Draws 85x66 web of gray (== used only for debug purposes)
        /// </summary>
        /// <param name="showBoldLines">bold lines show 10 cells</param>
        protected void DrawGrid(bool showBoldLines = true)
        {
            // The grid is 85 by 66 cells, so 86 vertical and 67 horizontal lines are drawn; every
            // tenth line is thicker. It starts at the page margin, as the cells do.
            var pen = new Pen(Color.Gainsboro, 0.1F);
            var thickerPen = new Pen(Color.Gainsboro, 0.5F);
            for (int i = 0; i < 86; i++)
            {
                float xPos = _pageLeftMargin + i * _cellWidth;
                Pen usePen = showBoldLines && i % 10 == 0 ? thickerPen : pen;
                oPrinter.DrawLine(usePen, xPos, 0, xPos, 67 * _cellHeight);
            }

            for (int i = 0; i < 67; i++)
            {
                float yPos = 0 + i * _cellHeight;
                Pen usePen = showBoldLines && i % 10 == 0 ? thickerPen : pen;
                oPrinter.DrawLine(usePen, _pageLeftMargin, yPos, _pageLeftMargin + 86 * _cellWidth, yPos);
            }
            // The pens are created on each call, so they are disposed here.
            pen.Dispose();
            thickerPen.Dispose();
        }

        /// <summary>
        /// Parses with the English culture, allowing decimals and thousands separators, then
        /// formats with two decimals and removes the decimal separator: "1,234.5" becomes "1234.50"
        /// and then "123450". Text that does not parse gives an empty string.
        /// </summary>
        protected string SumWithoutDot(string sum)
        {
            double val;
            return double.TryParse(sum, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, _engCulture, out val)
                ? val.ToString("C2", sumFormatInfo).Replace(sumFormatInfo.CurrencyDecimalSeparator, "")
                : "";
        }

        /// <summary>
        /// Grows the size by 0.2 in both directions and keeps x and y; the values are in cells when
        /// the result is passed to the rectangle DrawString overloads.
        /// </summary>
        protected static RectangleF NumRectangle(float x, float y, float width, float height)
        {
            const float wAddition = 0.2f;
            const float hAddition = 0.2f;
            return new RectangleF(x, y, width + wAddition, height + hAddition);
        }

        #endregion
    }
}
