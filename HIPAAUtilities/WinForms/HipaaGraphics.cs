using System;
using System.Drawing;
using PdfSharp.Drawing;

namespace HIPAAUtilities
{
    /// <summary>
    /// The surface a form draws on: a System.Drawing Graphics (screen, printer, TIFF page) or a
    /// PDFsharp XGraphics (PDF page). Coordinates are in millimetres (PrintForms sets the Graphics
    /// page unit; on a PDF page they are turned into points here, font sizes staying in points).
    /// AddToX shifts every x coordinate.
    /// </summary>
    public partial class HipaaGraphics
    {
        private const float PointsInMm = 72f / 25.4f;
        private readonly Graphics _gr;
        private readonly XGraphics _xgr;
        private readonly float _unit = 1f;

        public HipaaGraphics(Graphics gr)
        {
            _gr = gr;
        }

        public HipaaGraphics(XGraphics gr)
        {
            FontResolver.Install();
            _xgr = gr;
            _unit = PointsInMm;
        }

        public float AddToX { get; set; }

        public GraphicsUnit PageUnit
        {
            set
            {
                if (_gr != null)
                    _gr.PageUnit = value;
            }
        }

        private double X(float x) => (x + AddToX) * _unit;
        private double Y(float y) => y * _unit;

        public void DrawString(string s, Font font, Brush brush, float x, float y)
        {
            if (string.IsNullOrEmpty(s))
                return;
            if (_gr != null)
                DrawText(s, font, brush, new RectangleF(x + AddToX, y, 0, 0), null);
            else
                _xgr.DrawString(s, ToXFont(font), ToXBrush(brush), X(x), Y(y), XStringFormats.TopLeft);
        }

        /// <summary>Text in a box, aligned as format says.</summary>
        public void DrawString(string s, Font font, Brush brush, RectangleF box, StringFormat format)
        {
            if (string.IsNullOrEmpty(s))
                return;
            if (_gr != null)
            {
                box.X += AddToX;
                DrawText(s, font, brush, box, format);
            }
            else
            {
                var xformat = new XStringFormat
                {
                    Alignment = format.Alignment == StringAlignment.Far ? XStringAlignment.Far
                        : format.Alignment == StringAlignment.Center ? XStringAlignment.Center : XStringAlignment.Near,
                    LineAlignment = format.LineAlignment == StringAlignment.Far ? XLineAlignment.Far
                        : format.LineAlignment == StringAlignment.Center ? XLineAlignment.Center : XLineAlignment.Near
                };
                _xgr.DrawString(s, ToXFont(font), ToXBrush(brush), new XRect(X(box.X), Y(box.Y), box.Width * _unit, box.Height * _unit), xformat);
            }
        }

        /// <summary>
        /// Text at the place the millimetre page gives: libgdiplus (Mono) puts text at device
        /// coordinates whatever the page unit, while lines follow it, and sizes fonts as on a 96 dpi
        /// screen. The device unit is the pixel, on a printer's page (PostScript, which libgdiplus
        /// gives no visible clip) the point, where fonts are brought back to their size. A box
        /// without size draws at its corner.
        /// </summary>
        private void DrawText(string s, Font font, Brush brush, RectangleF box, StringFormat format)
        {
            var unit = _gr.PageUnit;
            var printer = _gr.IsVisibleClipEmpty;
            float dpiX = printer ? 72 : _gr.DpiX, dpiY = printer ? 72 : _gr.DpiY;
            if (unit == GraphicsUnit.Millimeter)
                box = new RectangleF(box.X * dpiX / 25.4f, box.Y * dpiY / 25.4f, box.Width * dpiX / 25.4f, box.Height * dpiY / 25.4f);
            _gr.PageUnit = printer ? GraphicsUnit.Point : GraphicsUnit.Pixel;
            using (var printFont = printer ? new Font(font.FontFamily, font.SizeInPoints * 72 / 96, font.Style) : null)
                if (format == null)
                    _gr.DrawString(s, printFont ?? font, brush, box.Location);
                else
                    _gr.DrawString(s, printFont ?? font, brush, box, format);
            _gr.PageUnit = unit;
        }

        public void DrawRectangle(Pen pen, float x, float y, float width, float height)
        {
            if (_gr != null)
                _gr.DrawRectangle(pen, x + AddToX, y, width, height);
            else
                _xgr.DrawRectangle(ToXPen(pen), X(x), Y(y), width * _unit, height * _unit);
        }

        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
        {
            if (_gr != null)
                _gr.DrawLine(pen, x1 + AddToX, y1, x2 + AddToX, y2);
            else
                _xgr.DrawLine(ToXPen(pen), X(x1), Y(y1), X(x2), Y(y2));
        }

        public void FillRectangle(Brush brush, float x, float y, float width, float height)
        {
            if (_gr != null)
                _gr.FillRectangle(brush, x + AddToX, y, width, height);
            else
                _xgr.DrawRectangle(ToXBrush(brush), X(x), Y(y), width * _unit, height * _unit);
        }

        public void DrawImage(Image image, float x, float y, float width, float height)
        {
            if (_gr != null)
                _gr.DrawImage(image, x + AddToX, y, width, height);
            else
                using (var stream = new System.IO.MemoryStream())
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    stream.Position = 0;
                    using (var ximage = XImage.FromStream(stream))
                        _xgr.DrawImage(ximage, X(x), Y(y), width * _unit, height * _unit);
                }
        }

        public void ScaleTransform(float sx, float sy)
        {
            if (_gr != null)
                _gr.ScaleTransform(sx, sy);
            else
                _xgr.ScaleTransform(sx, sy);
        }

        /// <summary>
        /// The colour moved towards white: each channel below lightness is raised to it (or, with
        /// full, the colour is mixed half and half with the lightness grey).
        /// </summary>
        public static Color GetLightColor(Color color, int lightness, bool full = false)
        {
            int Light(int c) => full ? (c + lightness) / 2 : Math.Max(c, lightness);
            return Color.FromArgb(color.A, Light(color.R), Light(color.G), Light(color.B));
        }

        private static XFont ToXFont(Font font)
        {
            var style = (font.Bold ? XFontStyle.Bold : 0) | (font.Italic ? XFontStyle.Italic : 0);
            return new XFont(font.FontFamily.Name, font.SizeInPoints, style);
        }

        /// <summary>A solid brush in its colour; a hatch (the forms' shading) in the mix of its two colours.</summary>
        private static XBrush ToXBrush(Brush brush)
        {
            var hatch = brush as System.Drawing.Drawing2D.HatchBrush;
            int Mix(Func<Color, int> part) => (part(hatch.ForegroundColor) + part(hatch.BackgroundColor)) / 2;
            var color = hatch != null ? Color.FromArgb(Mix(c => c.A), Mix(c => c.R), Mix(c => c.G), Mix(c => c.B)) : (brush as SolidBrush)?.Color ?? Color.Black;
            return new XSolidBrush(XColor.FromArgb(color.ToArgb()));
        }

        private XPen ToXPen(Pen pen) =>
            new XPen(XColor.FromArgb(pen.Color.ToArgb()), Math.Max(pen.Width * _unit, 0.1));
    }
}
