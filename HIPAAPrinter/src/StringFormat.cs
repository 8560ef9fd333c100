using System;
using System.Drawing;

namespace HIPAAPrinter
{
    /// <summary>
    /// Text layout for HipaaGraphics.DrawString: System.Drawing.StringFormat starts GDI+, which does not run
    /// on Linux, so the forms carry their alignment in this class instead.
    /// </summary>
    public class StringFormat : IDisposable
    {
        public StringFormat()
        {
        }

        public StringFormat(StringFormatFlags options)
        {
            FormatFlags = options;
        }

        public StringFormat(StringFormat format)
        {
            FormatFlags = format.FormatFlags;
            Alignment = format.Alignment;
            LineAlignment = format.LineAlignment;
            Trimming = format.Trimming;
        }

        public StringFormatFlags FormatFlags { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public StringTrimming Trimming { get; set; } = StringTrimming.Character;

        public void Dispose()
        {
        }
    }
}
