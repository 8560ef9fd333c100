/*
 * Draws claim forms onto an ImageSharp image using millimetre coordinates, queueing each drawing
 * step instead of painting it at once. HipaaGraphics turns each Draw or Fill call into an action
 * in Mutations; when the call is made, it converts millimetres to pixels and adds the current
 * horizontal offset. DoMutations then replays the queue in one Mutate, clears the queue and
 * applies any pending scale. PrintForms is the base for form printers: it owns a HipaaGraphics,
 * static brushes, fonts and sizes, and the pen and brush for the chosen print colour. Nothing
 * appears on the image until DoMutations runs.
 */
using System;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Drawing.Processing;
using StringFormat = HIPAAPrinter.StringFormat;
using StringAlignment = System.Drawing.StringAlignment;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.PixelFormats;
using System.Collections.Generic;

namespace HIPAAPrinter
{
    #region HipaaGraphics strings
    /// <summary>
    /// Holds a queue of drawing actions against one image. Call order matters: actions run in the
    /// order they were added, and ScaleTransform takes effect only at the next DoMutations.
    /// </summary>
    public class HipaaGraphics : IDisposable
    {
        public SixLabors.ImageSharp.Image<Rgba32> _gr;
        /// <summary>
        /// Horizontal shift in millimetres added to the x of each later draw call. Each call reads
        /// it when made, so changing it does not move steps that are already queued.
        /// </summary>
        public float _addToX;
        private float _scaleX = 1F, _scaleY = 1F;
        /// <summary>
        /// Pending drawing steps. The list starts with a white-background and brightness step, so
        /// that step runs first on every flush.
        /// </summary>
        public List<Action<IImageProcessingContext>> Mutations;

        /// <summary>
        /// Pixels per millimetre for every coordinate and size: an x of 25 mm becomes 250 pixels.
        /// </summary>
        public const float POINTS_IN_MM = 10;

        public HipaaGraphics(SixLabors.ImageSharp.Image<Rgba32> gr)
        {
            _gr = gr;
            Mutations = new List<Action<IImageProcessingContext>>
            {
                x => x.BackgroundColor(Color.White).Brightness(2)
            };
            _addToX = 0;
        }
        public void DoMutations()
        {
            // All queued steps run in one Mutate pass, in the order they were added.
            _gr.Mutate(x =>
            {
                foreach (var oMutation in Mutations)
                {
                    oMutation(x);
                }
            });
            // Resetting to the single background step makes the next batch start fresh, so the
            // same steps are not replayed.
            Mutations = new List<Action<IImageProcessingContext>>
            {
                x => x.BackgroundColor(Color.White).Brightness(2)
            };
            // Scaling is applied after drawing, to the whole image, including anything drawn
            // before. With 0.5 on a 2000x3000 page, a 1000x1500 copy is drawn at the top-left and
            // the rest is filled white.
            if (_scaleX != 1F || _scaleY != 1F)
            {
                // as GDI's ScaleTransform: the whole drawing (form and data) shrinks, the page keeps its size
                using (var page = _gr.Clone(x => x.Resize(Convert.ToInt32(_gr.Width * _scaleX), Convert.ToInt32(_gr.Height * _scaleY))))
                {
                    _gr.Mutate(x => x.Fill(new SolidBrush(Color.White), new RectangleF(0, 0, _gr.Width, _gr.Height)).DrawImage(page, new Point(0, 0), 1F));
                }
                // The scale applies once; a later flush draws at full size unless ScaleTransform
                // is called again.
                _scaleX = _scaleY = 1F;
            }
        }
        public float AddToX
        {
            set { _addToX = value; }
        }
        /// <summary>
        /// For example, 12.5 mm gives 125 pixels; MmToPointF computes the same value.
        /// </summary>
        public static float MmToPoint(float x)
        {
            return x * POINTS_IN_MM;
            
        }
 

        public static float MmToPointF(float x)
        {
            return x * POINTS_IN_MM;
        }
        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
        {
            // The offset is copied into a local so that the queued action keeps the offset in
            // force now, not its value when DoMutations runs.
            float addToX = _addToX;
            Mutations.Add(x => x.DrawLines(pen, new PointF(MmToPoint(x1 + addToX), MmToPoint(y1)), new PointF(MmToPoint(x2 + addToX), MmToPoint(y2))));
        }
        public void DrawRectangle(Pen pen, float x, float y, float width, float height)
        {
            float addToX = _addToX;
            Mutations.Add(z => z.Draw(pen, new RectangleF(MmToPoint(x + addToX), MmToPoint(y), MmToPoint(width), MmToPoint(height))));
        }
        public void FillRectangle(IBrush brush, float x, float y, float width, float height)
        {
            float addToX = _addToX;
            Mutations.Add(z => z.Fill(brush, new RectangleF(MmToPoint(x + addToX), MmToPoint(y), MmToPoint(width), MmToPoint(height))));
        }
        public void DrawString(string s, Font font, IBrush brush, float x, float y)
        {
            // Null or whitespace-only text queues nothing.
            if (s != null && s.Trim().Length > 0)
            {
                float addToX = _addToX;
                Mutations.Add(z =>
                {
                    z.DrawText(s, font, brush, new PointF(MmToPoint(x + addToX), MmToPoint(y)));
                });
            }
        }

        /// <summary>
        /// Positions text inside a millimetre rectangle by measuring the text now. The text is
        /// placed at a single point and is neither wrapped nor clipped to the rectangle.
        /// </summary>
        public void DrawString(string s, Font font, IBrush brush, RectangleF layoutRectangle, StringFormat format)
        {
            float x = 0;
            float y = 0;

            if (s == null || s.Trim().Length == 0) return;
            // The measured size comes from TextMeasurer with default options and drives both
            // alignment switches below.
            FontRectangle textSize = TextMeasurer.MeasureSize(s, new TextOptions(font));

            RectangleF layoutRect = new RectangleF(MmToPointF(layoutRectangle.X + _addToX), MmToPointF(layoutRectangle.Y), MmToPointF(layoutRectangle.Width), MmToPointF(layoutRectangle.Height));

            switch (format.Alignment)
            {
                case StringAlignment.Center:
                    // For example, a box 50 mm wide at x 10 mm spans 100 to 600 pixels, so text
                    // 120 pixels wide starts at 100 + 250 - 60 = 290.
                    x = layoutRect.X + layoutRect.Width / 2 - textSize.Width / 2;
                    break;
                case StringAlignment.Far:
                    // Far and Near keep a margin of 1% of the box width from the right or left
                    // edge.
                    x = layoutRect.X + (layoutRect.Width - textSize.Width) - layoutRect.Width * 1 / 100;
                    break;
                case StringAlignment.Near:
                    x = layoutRect.X + layoutRect.Width * 1 / 100; 
                    break;
            }

            switch (format.LineAlignment)
            {
                case StringAlignment.Center:
                    // Vertical centring subtracts 60% of the text height rather than half, which
                    // places the text slightly above the exact middle.
                    y = layoutRect.Y + layoutRect.Height / 2 - textSize.Height * 6 / 10;
                    break;
                case StringAlignment.Far:
                    // Far leaves a gap of 10% of the box height above the bottom edge; Near lowers
                    // the text by 10% of its own height below the top edge.
                    y = layoutRect.Y + (layoutRect.Height - textSize.Height) - layoutRect.Height * 10F / 100;
                    break;
                case StringAlignment.Near:
                    y = layoutRect.Y + (textSize.Height * 10F / 100);
                    break;
            }

            Mutations.Add(IM => IM.DrawText(s, font, brush, new PointF(x, y)));
        }

        public void DrawImage(Image image, float x, float y, float width, float height)
        {
            // Position and size are converted when the call is made, and the image is resized
            // then, truncating to whole pixels. The queued step draws that resized copy.
            x = MmToPointF(x + _addToX);
            y = MmToPointF(y);
            width = MmToPointF(width);
            height = MmToPointF(height);
            
            var resized = image.Clone(z => z.Resize((int)width, (int)height));

            var point = new Point((int)x, (int)y);
            Mutations.Add(z => z.DrawImage(resized, point, 1F));
        }
        public void ScaleTransform(float sx, float sy)
        {
            // This only stores the factors; DoMutations applies them after drawing the queue and
            // then resets them to 1.
            _scaleX = sx;
            _scaleY = sy;
        }

        public void Dispose()
        {
            // Disposes the image given to the constructor, so the caller must not use that image
            // afterwards.
            _gr?.Dispose();
        }
    }
    #endregion HIPAA Graphics strings

    /// <summary>
    /// Base for form printers. A subclass draws through oPrinter, which exists only once an image
    /// is supplied, either by the image constructor or by SetGraphics.
    /// </summary>
    public abstract class PrintForms : IDisposable
    {
        public HipaaGraphics oPrinter;

        /// <summary>
        /// Each family is looked up as Arial through FindFont when PrintForms is first used, so all
        /// six fields hold the same family.
        /// </summary>
        public static FontFamily Arial = FindFont("Arial");
        public static FontFamily ArialNarrow = FindFont("Arial");
        public static FontFamily Castellar = FindFont("Arial");
        public static FontFamily Times = FindFont("Arial");
        public static FontFamily CourierNew = FindFont("Arial");
        public static FontFamily Helvetica = FindFont("Arial");

        public Pen DrawPen;
        public IBrush PaintBrush;
        public IBrush PaintBrushdached;

        protected string _shortFileName;
        /// <summary>
        /// These brushes are static and shared by every PrintForms instance; each Initialize call,
        /// and so each construction, reassigns them.
        /// </summary>
        public static IBrush BlackBrush;
        public static IBrush GrayBrush;
        public static IBrush LightGrayBrush;
        public static IBrush WhiteBrush;

        /// <summary>
        /// These widths are static, so every constructor overwrites them for all instances. DrawPen
        /// takes its width from DrawPenWidth when DetermineColor runs.
        /// </summary>
        public static float CharWidth = 1.68F;
        public static float DrawPenWidth = 2F;

        public int MaxPage { get; set; }
        public int PageNumber { get; set; }

        public Font _headerFont;
        public Font _labelFont;
        public Font _dataFont;
        public Font _Arial16Font;

        public void InitializePrinter(SixLabors.ImageSharp.Image<Rgba32> gr, HIPAAPrinter.kernel837.PrintColor printColor)
        {
            oPrinter = new HipaaGraphics(gr);
            DetermineColor(printColor);
        }
        public void Initialize()
        {
            // Each System.Drawing colour is copied component by component into an ImageSharp
            // colour.
            BlackBrush = new SolidBrush(new Color(new Argb32(System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B, System.Drawing.Color.Black.A)));
            GrayBrush = new SolidBrush(new Color(new Argb32(System.Drawing.Color.Gray.R, System.Drawing.Color.Gray.G, System.Drawing.Color.Gray.B, System.Drawing.Color.Gray.A)));
            WhiteBrush = new SolidBrush(new Color(new Argb32(System.Drawing.Color.White.R, System.Drawing.Color.White.G, System.Drawing.Color.White.B, System.Drawing.Color.White.A)));
            LightGrayBrush = new SolidBrush(new Color(new Argb32(System.Drawing.Color.LightGray.R, System.Drawing.Color.LightGray.G, System.Drawing.Color.LightGray.B, System.Drawing.Color.LightGray.A)));

            PageNumber = 1;
            this.MaxPage = 1;
        }

        /// <summary>
        /// This constructor creates no HipaaGraphics, so SetGraphics must be called before drawing
        /// through oPrinter.
        /// </summary>
        public PrintForms(HIPAAPrinter.kernel837.PrintColor printColor, float CharWidth = 1.68f, float DrawPenWidth = 2F)
        {
            PrintForms.CharWidth = CharWidth;
            PrintForms.DrawPenWidth = DrawPenWidth;
            Initialize();
            DetermineColor(printColor);
        }

        public PrintForms(SixLabors.ImageSharp.Image<Rgba32> gr, HIPAAPrinter.kernel837.PrintColor printColor, float CharWidth = 1.68f, float DrawPenWidth = 2F)
        {
            PrintForms.CharWidth = CharWidth;
            PrintForms.DrawPenWidth = DrawPenWidth;
            Initialize();
            InitializePrinter(gr, printColor);
        }

        /// <summary>
        /// The installed family of that name, else Liberation Sans (Debian's fonts-liberation, with Arial's
        /// metrics), else the first installed family.
        /// </summary>
        public static FontFamily FindFont(string name)
        {
            // The lookup tries the requested name, then Liberation Sans, then the first installed
            // family; when no fonts are installed, it throws.
            if (SystemFonts.TryGet(name, out FontFamily family) || SystemFonts.TryGet("Liberation Sans", out family)) return family;
            foreach (FontFamily installed in SystemFonts.Families) return installed;
            throw new FontFamilyNotFoundException(name);
        }

        public static float CountTextPos(string labelText, float startPos)
        {
            // Estimates the x position after a label: "Name" at 10 mm gives 10 + 4 x 1.68 = 16.72
            // mm with the default CharWidth.
            return startPos + labelText.Length * CharWidth;
        }

        public void SetGraphics(SixLabors.ImageSharp.Image<Rgba32> gr, HIPAAPrinter.kernel837.PrintColor printColor)
        {
            InitializePrinter(gr, printColor);
        }
        public void DetermineColor(HIPAAPrinter.kernel837.PrintColor printColor)
        {
            // Every PrintColor other than Black draws in red.
            var clr = printColor == HIPAAPrinter.kernel837.PrintColor.Black ? Color.Black : Color.Red;
            DrawPen = new Pen(clr, DrawPenWidth);
            PaintBrush = new SolidBrush(clr);
        }
        public virtual void Dispose()
        {
        }
    }
}
