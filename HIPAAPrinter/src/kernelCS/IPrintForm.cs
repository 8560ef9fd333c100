/*
 * Contract for a form printer that is driven either by System.Drawing print events or by the
 * parameterless BeginPrint, PrintPage and EndPrint calls, drawing to a System.Drawing Graphics or
 * a PdfSharp XGraphics chosen through SetGraphics.
 */
using DynamicArrayNamespace;
using HIPAAUtilities.Print;
using PdfSharp.Drawing;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace HIPAAPrinter.kernelCS
{
	public interface IPrintForm
	{
		DynamicArray CurrentRecord { get; }
		void BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e);
		void EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e);
		void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e);
		void SetGraphics(Graphics gr);
		void SetGraphics(XGraphics gr);
		void BeginPrint();
		bool PrintPage();
		void EndPrint();
		event EventHandler<RecordPrintedEventArgs> RecordIsPrinted;
	} // public interface IPrintForm
}
