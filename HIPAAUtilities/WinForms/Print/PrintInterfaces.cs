using System;
using System.Drawing;
using System.Drawing.Printing;
using DynamicArrayNamespace;
using PdfSharp.Drawing;

namespace HIPAAUtilities.Print
{
    /// <summary>A form that prints records page by page, on a printer or on a given surface.</summary>
    public interface IPrintForm
    {
        DynamicArray CurrentRecord { get; }
        void BeginPrint(object sender, PrintEventArgs e);
        void EndPrint(object sender, PrintEventArgs e);
        void PrintPage(object sender, PrintPageEventArgs e);
        void SetGraphics(Graphics gr);
        void SetGraphics(XGraphics gr);
        void BeginPrint();
        bool PrintPage();
        void EndPrint();
        event EventHandler<RecordPrintedEventArgs> RecordIsPrinted;
    }
}
