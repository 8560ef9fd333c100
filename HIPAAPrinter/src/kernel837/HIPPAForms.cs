/*
 * Abstract base for claim-form painters that draw onto an ImageSharp image through the drawing
 * surface inherited from PrintForms. Both constructors run Initialize after the base constructor,
 * so fonts and string formats exist before any helper draws. Subclasses supply PaintForm,
 * WriteHeader and ExtractDetail, and may override the empty PrepareToPrintForm and EndPrintForm
 * hooks. The helpers draw boxes, check marks and page labels with the shared fonts and brushes.
 */
using DynamicArrayNamespace;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.Processing;
using SixLabors.Fonts;
using System;
using SixLabors.ImageSharp.Drawing;
using DynamicArray = DynamicArrayNamespace.DynamicArray;
using System.Drawing;
using Font = SixLabors.Fonts.Font;
using FontStyle = SixLabors.Fonts.FontStyle;

namespace HIPAAPrinter.kernel837
{
	public enum PrintColor
	{
		Red,
		Black
	};

	public enum TypeOfHiCodes
	{
		ECodes,
		ConditionCodes,
		ConditionCodesProf,
		OccurenceCodes,
		OccurenceSpanCodes,
		ValueCodes
	};

	public abstract class HIPPAForms : PrintForms
	{
		public int nLinesPerPage;
		public Font HeaderFont;
		public Font LabelFont;
		public StringFormat formatNum;
		public StringFormat formatText;

		public HIPPAForms(PrintColor printColor)
			: base(printColor, 1.68f, 2.000f)
		{
			Initialize();
		}

		public HIPPAForms(Image<SixLabors.ImageSharp.PixelFormats.Rgba32> gr, PrintColor printColor)
			: base(gr, printColor, 1.68f, 2.000f)
		{
			Initialize();
		}

		public int LinesPerPage
		{
			get { return nLinesPerPage; }
		}

		public void Initialize()
		{
			// Each size is a base size times three, so the label font is exactly half the header
			// font (19.8 against 39.6).
			HeaderFont = Arial.CreateFont(13.2f * 3f, FontStyle.Bold);
			LabelFont = Arial.CreateFont(6.6f * 3f, FontStyle.Regular);

			// Starts at one, and LinesPerPage returns this field.
			nLinesPerPage = 1;

			// Numbers sit at the bottom-right of their layout box and are neither wrapped nor
			// clipped, while formatText sits at the top-left and trims at word boundaries.
			formatNum = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip)
			{
				LineAlignment = StringAlignment.Far,
				Alignment = StringAlignment.Far,
				Trimming = StringTrimming.None
			};

			formatText = new StringFormat()
			{
				LineAlignment = StringAlignment.Near,
				Alignment = StringAlignment.Near,
				Trimming = StringTrimming.Word
			};


		}

		public int ServiseLines { get; set; }

		public virtual void PrepareToPrintForm(DynamicArray ClaimItem)
		{

		}

		public abstract void PaintForm(bool NoForm, float Scale);

		public virtual void EndPrintForm()
		{
		}

		public abstract void WriteHeader(DynamicArray ClaimItem);

		public abstract void ExtractDetail(DynamicArray ClaimItem, int detailNumber);

		public void ScaleImage(float defaultScale = 1.000f)
		{
			// Scales under 0.01, including zero and negatives, are ignored rather than applied.
			if (defaultScale < 0.01)
			{
				return;
			}

			// Values within 0.001 of one skip the transform, so 1.0005 leaves the surface
			// untouched while 0.5 halves both axes.
			if (Math.Abs(defaultScale - 1.000f) > 0.001)
			{
				oPrinter.ScaleTransform(defaultScale, defaultScale);
			}
		}


		public void CheckBox(float x, float y, string text = "", string position = "")
		{
			oPrinter.DrawRectangle(DrawPen, x, y, 3, 3);

			if (!String.IsNullOrEmpty(text))
			{   // align to right

				// The match ignores case; with "Yes" the label starts at x - 1 - 3.3 = x - 4.3,
				// allowing 1.1 units per character.
				if (position.ToLower() == "left")
				{
					oPrinter.DrawString(text, LabelFont, PaintBrush, x - 1 - (text.Length * 1.1f), y + 0.5f);
				}
				else
					if (position.ToLower() == "above")
				{
					oPrinter.DrawString(text, LabelFont, PaintBrush, x - 1.1f, y - 3.5f);
				}
				else
				{
					// Any other position, including empty, puts the label just right of the 3-unit
					// box.
					oPrinter.DrawString(text, LabelFont, PaintBrush, x + 3.5f, y + 0.5f);
				}

			}
		}

		public void InfoBox(float x1, float y1, float x2, float y2, string headLine)
		{
			oPrinter.DrawString(headLine, LabelFont, PaintBrush, x1 + 1.2f, y1 + 0.5f);
			oPrinter.DrawRectangle(DrawPen, x1, y1, (x2 - x1), (y2 - y1));
		}

		public void CheckedBox(float x, float y)
		{
			oPrinter.DrawString("X", HeaderFont, BlackBrush, x, y);
		}

		public void PrintPageNumber(float x, float y, Font font = null)
		{
			if (font == null)
			{
				font = HeaderFont;
			}

			// Single-page documents get no label.
			if (MaxPage > 1)
			{
				oPrinter.DrawString("Multi-Page Document Part " + PageNumber.ToString(), font, BlackBrush, x, y);
			}
		}
	}    // class HIPPAForms

}    // namespace HIPAAPrinter.kernel837
