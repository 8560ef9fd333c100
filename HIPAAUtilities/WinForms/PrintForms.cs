using System;
using System.Drawing;
using PdfSharp.Drawing;

namespace HIPAAUtilities
{
    /// <summary>
    /// Base of the printed forms: the drawing surface (oPrinter), the pen and brush in the form
    /// colour (setting "Print": "Black", otherwise red), the page count and the settings and log.
    /// </summary>
    public abstract partial class PrintForms : IDisposable
    {
        public HipaaGraphics oPrinter;
        public Pen DrawPen;
        public Brush PaintBrush;
        public int MaxPage { get; set; }
        /// <summary>The page being drawn, from 1 (PrintVariant837 sets it back to 1 after the last page).</summary>
        public int PageNumber { get; set; } = 1;
        protected RegistryUtil reg;
        protected LogUtil log;
        /// <summary>A y position the forms keep while drawing.</summary>
        protected float nPtY;

        protected PrintForms(RegistryUtil registry, LogUtil logUtil)
        {
            reg = registry;
            log = logUtil;
            var color = Convert.ToString(reg["Print"]) == "Black" ? Color.Black : Color.Red;
            DrawPen = new Pen(color, 0.1f);
            PaintBrush = new SolidBrush(color);
        }

        protected PrintForms(Graphics gr, RegistryUtil registry, LogUtil logUtil) : this(registry, logUtil)
        {
            SetGraphics(gr);
        }

        /// <summary>Draws on gr from now on, in millimetres.</summary>
        public void SetGraphics(Graphics gr)
        {
            gr.PageUnit = GraphicsUnit.Millimeter;
            oPrinter = new HipaaGraphics(gr);
        }

        public void SetGraphics(XGraphics gr)
        {
            oPrinter = new HipaaGraphics(gr);
        }

        public virtual void Dispose()
        {
            DrawPen?.Dispose();
            PaintBrush?.Dispose();
        }
    }
}
