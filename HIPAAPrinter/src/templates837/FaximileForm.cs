/*
 * Provides a grid-based drawing layer for form templates: callers give positions and sizes in cell
 * units, and the helpers turn them into page coordinates with _cellWidth, _cellHeight and
 * _pageLeftMargin before passing them to the base's oPrinter. Labels are drawn with LabelFont or a
 * given font and PaintBrush, data text with _dataFont or a given font and BlackBrush, and outlines
 * with DrawPen. The cell sizes and margin must be set before anything is drawn, because every
 * conversion multiplies by them. DetermineShading switches FillRectangle from outlines to a
 * translucent fill, and SumWithoutDot turns amounts into digit-only text using the number format
 * built in Initialize.
 */
using HIPAAUtilities;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Globalization;
using static HIPAAPrinter.kernel837.PrintColor;

namespace HIPAAPrinter.templates837
{
	/// <summary>
	/// The three overrides at the end have empty bodies, so this class paints no form of its own;
	/// its members are cell-based drawing helpers.
	/// </summary>
	public class FaximileForm : kernel837.HIPPAForms
	{
		public enum TextVPosition { Top, Center, Bottom };
		public enum TextNearCheckbox { Left, Right, Above };
		/// <summary>
		/// Nullable, yet the short DrawString overloads pass it straight on, so it has to be
		/// assigned before they are called.
		/// </summary>
		public Font? _dataFont;
		public readonly CultureInfo _engCulture = StringFunc.EngCulture;
		public IBrush _fillBrush;
		public Font _labelItalicFont;
		/// <summary>
		/// Size of one grid cell in page units. With _cellWidth 10 and _pageLeftMargin 20, cell
		/// column 3 starts at x = 3 * 10 + 20 = 50.
		/// </summary>
		public float _cellHeight;
		public float _cellWidth;
		public float _pageLeftMargin;
		/// <summary>
		/// Added to X after the cell conversion, so it is in page units rather than cells, and it
		/// keeps labels just inside a box's left border.
		/// </summary>
		public const float _textHOffset = 0.5f;
		public NumberFormatInfo sumFormatInfo;
		/// <summary>
		/// Read only by FillRectangle; once DetermineShading sets it, nothing in this class clears
		/// it.
		/// </summary>
		public bool _useShading = false;
		public FaximileForm(kernel837.PrintColor printColor) : base(printColor)
		{
			Initialize();
		}
		public FaximileForm(Image<Rgba32> gr, kernel837.PrintColor printColor) : base(gr, printColor)
		{
			Initialize();
		}
		public void Initialize()
		{
			// The clone is needed because a culture's NumberFormatInfo can be read-only, and
			// assigning its properties would then throw.
			sumFormatInfo = (NumberFormatInfo)_engCulture.NumberFormat.Clone();
			// An empty group separator and an empty currency symbol make "C2" produce plain text
			// such as 1234.50, which SumWithoutDot depends on.
			sumFormatInfo.CurrencyGroupSeparator = "";
			sumFormatInfo.CurrencySymbol = "";
			// Red with alpha 30 of 255, so shaded areas stay translucent over what is already
			// drawn.
			_fillBrush = new SolidBrush(Color.FromRgba(255, 0, 0, 30));
		}
		public void DetermineShading()
		{
			_useShading = true;           
        }
		public PointF GetCoordinates(float xCell, float yCell)
		{
			return new PointF(CoordinatesX(xCell), CoordinatesY(yCell));
		}
		public float CoordinatesX(float xCell)
		{
			// Only X gets the left margin; CoordinatesY has no top offset, so cell row 0 is the
			// top edge of the page.
			return xCell * _cellWidth + _pageLeftMargin;
		}
		public float CoordinatesY(float yCell)
		{
			return yCell * _cellHeight;
		}
		public RectangleF GetRect(RectangleF rect)
		{
			// Both position and size are scaled from cells to page units, so the rectangle passed
			// in must be in cells throughout.
			return new RectangleF(GetCoordinates(rect.X, rect.Y), new SizeF(rect.Width * _cellWidth, rect.Height * _cellHeight));
		}

		// position of text inside < y-size of cell > or checkbox
		public static float GetOffset(TextVPosition textPos) =>
			textPos switch { TextVPosition.Top => 0.3f, TextVPosition.Center => 0.8f, TextVPosition.Bottom => 1.3f, _ => 0 };
		
		/// <summary>
		/// The horizontal offset is added after conversion, in page units, and the vertical one
		/// comes from GetOffset; at cell (2, 5) with Center, the text starts at CoordinatesX(2) +
		/// 0.5 and CoordinatesY(5) + 0.8.
		/// </summary>
		public void DrawLabel(string text, Font font, float xCell, float yCell, TextVPosition textPos = TextVPosition.Center, float textOffset = _textHOffset)
		{
			var coord = GetCoordinates(xCell, yCell);
			coord.X += textOffset;
			DrawLabel(text, font, coord, GetOffset(textPos));
		}
		public void DrawLabel(string text, float xCell, float yCell, TextVPosition textPos = TextVPosition.Center, float textOffset = _textHOffset)
		{
			DrawLabel(text, LabelFont, xCell, yCell, textPos, textOffset);
		}
		public void DrawLabel(string text, PointF coord, TextVPosition textPos = TextVPosition.Center)
		{
			DrawLabel(text, LabelFont, coord, GetOffset(textPos));
		}
		public void DrawLabel(string text, Font font, PointF coord, TextVPosition textPos = TextVPosition.Center)
		{
			DrawLabel(text, font, coord, GetOffset(textPos));
		}
		/// <summary>
		/// The other DrawLabel overloads end up here; the offset only moves the text down.
		/// </summary>
		public void DrawLabel(string text, Font font, PointF coord, float offset)
		{
			oPrinter.DrawString(text, font, PaintBrush, coord.X, coord.Y + offset);
		}
		public void DrawString(string text, Font font, float xCell, float yCell, float textVOffset = 0f)
		{
			// Null or empty text is skipped, so callers can pass missing fields without checking
			// them first.
			if (!string.IsNullOrEmpty(text))
			{
				PointF coord = GetCoordinates(xCell, yCell);
				coord.Y += textVOffset;
				DrawText(text, font, coord);
			}
		}
		public void DrawString(string text, float xCell, float yCell)
		{
			DrawString(text, _dataFont, xCell, yCell);
		}
		public void DrawString(string text, RectangleF rect, StringFormat textPos)
		{
			DrawString(text, _dataFont, rect, textPos);
		}
		public void DrawString(string text, Font font, RectangleF rect, StringFormat textPos)
		{
			// The rectangle is given in cells and converted by GetRect; the StringFormat decides
			// alignment inside it.
			oPrinter.DrawString(text, font, BlackBrush, GetRect(rect), textPos);
		}
		public void DrawText(string text, Font font, PointF coord)
		{
			// Nudges the text 1 page unit to the right of the point it is given.
			oPrinter.DrawString(text, font, BlackBrush, coord.X + 1f, coord.Y);
		}
		public void DrawRectangle(float xCell, float yCell, float width, float height)
		{
			PointF coord = GetCoordinates(xCell, yCell);
			DrawRectangle(coord, width, height);
		}
		public void DrawRectangle(PointF coord, float width, float height)
		{
			// The point is already in page units while width and height are still in cells, so
			// only the size is scaled here.
			oPrinter.DrawRectangle(DrawPen, coord.X, coord.Y, width * _cellWidth, height * _cellHeight);
		}
		public void DrawRectangle(Pen pen, PointF coord, float width, float height)
		{
			oPrinter.DrawRectangle(pen, coord.X, coord.Y, width * _cellWidth, height * _cellHeight);
		}
		public void FillRectangle(float xCell, float yCell, float width, float height)
		{
			PointF coord = GetCoordinates(xCell, yCell);
			// With shading on, the whole area is filled; otherwise only areas at least 2 cells
			// wide get an outline, and a narrower area draws nothing at all.
			if (_useShading)
			{
				oPrinter.FillRectangle(_fillBrush, coord.X, coord.Y, width * _cellWidth, height * _cellHeight);
			}
			else if (width >= 2f)
			{
				DrawRectangle(coord, width, height);
			}
		}
		public void InfoBox(float xCell, float yCell, float width, float height, string? headLine = null, TextVPosition textPos = TextVPosition.Center, bool useTextOffset = true)
		{
			PointF coord = GetCoordinates(xCell, yCell);
			DrawRectangle(coord, width, height);
			
			// Moves the heading 0.5 page units right of the box's left border; the outline itself
			// has already been drawn from the unshifted point.
			if (useTextOffset)
			{
				coord.X += 0.5f;
			}
			if (!string.IsNullOrEmpty(headLine))
				DrawLabel(headLine, coord, textPos);
		}
		/// <summary>
		/// Gives a rough width in character units: 'i', 'l', 't', 'f' and 'I' count 0.5 and every
		/// other character counts 1, so "Self" measures 1 + 1 + 0.5 + 0.5 = 3.
		/// </summary>
		public static float MessureString(string text)
		{
			float length = 0;
			foreach (char c in text)
			{
				if (c == 'i' || c == 'l' || c == 't' || c == 'f' || c == 'I')
				{
					length += 0.5f;
				}
				else
				{
					length += 1f;
				}
			}
			return length;
		}
		public void CheckBox(float xCell, float yCell, string text = "", TextNearCheckbox position = TextNearCheckbox.Right, bool useItalic = false)
		{
			var coord = GetCoordinates(xCell, yCell);
			// The square's side is the cell height less 0.3, and it is drawn 0.3 to the right of
			// the cell's left edge.
			float diam = _cellHeight - 0.3f;
			oPrinter.DrawRectangle(DrawPen, coord.X + 0.3f, coord.Y, diam, diam);
			if (!string.IsNullOrEmpty(text))
			{
				switch (position)
				{
					case TextNearCheckbox.Right:
						coord.X += _cellWidth * 2f;
						break;
					case TextNearCheckbox.Left:
						// Moves the label left by 1 plus the estimated text length, both in page
						// units; for "Self" that is a shift of 4.
						coord.X -= 1f + MessureString(text);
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
		}
		public void DrawLine(Pen pen, float xCell1, float yCell1, float xCell2, float yCell2)
		{
			var coord1 = GetCoordinates(xCell1, yCell1);
			var coord2 = GetCoordinates(xCell2, yCell2);
			oPrinter.DrawLine(pen, coord1.X, coord1.Y, coord2.X, coord2.Y);
		}
		/// <summary>
		/// Draws 86 vertical and 67 horizontal light grey lines one cell apart, starting at index
		/// 0, with every tenth line thicker when showBoldLines is true; the lines run to 86 cells
		/// wide and 67 cells tall.
		/// </summary>
		public void DrawGrid(bool showBoldLines = true)
		{
			Pen thinPen = new Pen(Color.Gainsboro, 0.1f);
			Pen boldPen = new Pen(Color.Gainsboro, 0.5f);
			float top = 0;
			float left = _pageLeftMargin;
			float right = left + 86 * _cellWidth;
			float bottom = 67 * _cellHeight;
			for (int xItem = 0; xItem < 86; xItem++)
			{
				float x = left + xItem * _cellWidth;
				Pen p = showBoldLines && xItem % 10 == 0 ? boldPen : thinPen;
				oPrinter.DrawLine(p, x, top, x, bottom);
			}
			for (int yItem = 0; yItem < 67; yItem++)
			{
				float y = top + yItem * _cellHeight;
				Pen p = showBoldLines && yItem % 10 == 0 ? boldPen : thinPen;
				oPrinter.DrawLine(p, left, y, right, y);
			}
		}
		public string SumWithoutDot(string sum)
		{
			// Parses with the English culture, accepting thousands separators, then removes the
			// decimal separator: "1,234.5" becomes 1234.5, then "1234.50", then "123450". Text
			// that cannot be parsed returns an empty string.
			if (double.TryParse(sum, NumberStyles.Float | NumberStyles.AllowThousands, _engCulture, out double res))
			{
				return res.ToString("C2", sumFormatInfo).Replace(sumFormatInfo.CurrencyDecimalSeparator, "");
			}
			return "";
		}
		public static RectangleF NumRectangle(float x, float y, float width, float height)
		{
			// Only widens and heightens the rectangle by 0.2; its position is left unchanged.
			return new RectangleF(x, y, width + 0.2f, height + 0.2f);
		}
        public override void PaintForm(bool NoForm, float Scale)
        {
        }

        public override void WriteHeader(DynamicArrayNamespace.DynamicArray ClaimItem)
        {
        }

        public override void ExtractDetail(DynamicArrayNamespace.DynamicArray ClaimItem, int detailNumber)
        {
        }
    }
}
