/*
 * Abstract base for printed claim forms built on PrintForms: it builds the fonts and string
 * formats, then offers drawing helpers (label boxes, check boxes, check marks, page labels,
 * registry-driven scaling) that derived forms call while painting. Derived classes supply
 * PaintForm, WriteHeader and ExtractDetail, while PrepareToPrintForm and EndPrintForm are optional
 * hooks with empty defaults. Both constructors run Initialize after the base constructor, so fonts
 * and formats are ready before any helper runs.
 */
using System;
using System.Drawing;
using HIPAAUtilities;
using HIPAAStrings;
using DynamicArrayNamespace;
using CALMEZO.UI.WinForms;

namespace HIPAAClaimMaster.Classes
{
	public abstract class HIPPAForms : PrintForms
	{
		protected int nLinesPerPage;
		protected Font HeaderFont;
		protected Font LabelFont;
		protected StringFormat formatNum;
		protected StringFormat formatText;

		public int ServiseLines { get; set; }

		public abstract void PaintForm();

		public abstract void WriteHeader(DynamicArray ClaimItem);

		public abstract void ExtractDetail(DynamicArray ClaimItem, int detailNumber);

		public virtual void PrepareToPrintForm(DynamicArray ClaimItem) { }

		public virtual void EndPrintForm() { }

		//===================================================================

		private void Initialize()
		{
			HeaderFont = new Font("Arial", 11, FontStyle.Bold);
			LabelFont = new Font("Arial", 5.5F, FontStyle.Regular);
			// Starts at one line per page; LinesPerPage only reads this field, so derived forms
			// set it themselves.
			nLinesPerPage = 1;
			// Numbers align to the bottom-right of their layout box without wrapping or clipping;
			// formatText below aligns text to the top-left and trims at word boundaries.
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

		public HIPPAForms(Graphics gr) : base(gr, RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
		{
			Initialize();
		}

		public HIPPAForms() : base(RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
		{
			Initialize();
		}

		//====================================================================

		public int LinesPerPage
		{
			get
			{
				return nLinesPerPage;
			}
		}

		//=====================================================================

		protected void ScaleImage(string regScaleName, float defaultScale = 1)
		{
			float printScale = defaultScale;
			// The registry holds a percentage, so "90" becomes 0.9; a failed float.TryParse leaves
			// 0, which the next check rejects.
			string Temp = reg.RegistryValue(regScaleName);
			if (!string.IsNullOrEmpty(Temp))
			{
				if (StringFunc.IsNumeric(Temp))
				{
					if (float.TryParse(Temp, out printScale))
						printScale = printScale / 100;
				}
			}
			// Scales below 0.01, including a stored "0", leave the transform unchanged.
			if (printScale < 0.01) return;

			// A scale within 0.001 of 1 is skipped, so the default of 1 never touches the
			// transform.
			if (Math.Abs(printScale - 1) > 0.001f)
				oPrinter.ScaleTransform(printScale, printScale);
		}


		//==================================================================
		protected void CheckBox(float x, float y, string text = "", string position = "")
		{
			oPrinter.DrawRectangle(DrawPen, x, y, 3, 3);
			if (!string.IsNullOrEmpty(text))
			{
				// "left" shifts the label by about 1.1 units per character plus 1, so "Yes" starts
				// at x - 4.3; any other position puts it right of the 3x3 box.
				if (position.ToLower() == "left")
					oPrinter.DrawString(text, LabelFont, PaintBrush, (float)(x - 1.0 - text.Length * 1.1), (float)(y + 0.5));
				else if (position.ToLower() == "above")
					oPrinter.DrawString(text, LabelFont, PaintBrush, (float)(x - 1.1), (float)(y - 3.5));
				else
					oPrinter.DrawString(text, LabelFont, PaintBrush, (float)(x + 3.5), (float)(y + 0.5));
			}
		}
		//==================================================================
		protected void InfoBox(float x1, float y1, float x2, float y2, string headLine)
		{
			oPrinter.DrawString(headLine, LabelFont, PaintBrush, (float)(x1 + 1.2), (float)(y1 + 0.5));
			oPrinter.DrawRectangle(DrawPen, x1, y1, x2 - x1, y2 - y1);
		}
		//==================================================================
		protected void CheckedBox(float x, float y)
		{
			// Draws only the mark, so the box itself comes from CheckBox.
			oPrinter.DrawString("X", HeaderFont, Brushes.Black, x, y);
		}


		protected void PrintPageNumber(float x, float y, Font font = null)
		{
			if (font == null)
				font = HeaderFont;
			// The part label appears only when the document has more than one page.
			if (this.MaxPage > 1)
				oPrinter.DrawString("Multi-Page Document Part " + this.PageNumber.ToString(), font, Brushes.Black, x, y);
		}
	}
}
