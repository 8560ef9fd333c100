// Stand-in for SixLabors.ImageSharp.Drawing (not served): pens, brushes and the four drawing calls
// HIPAAPrinter's HipaaGraphics makes (DrawLines, Draw, Fill, DrawText). The shapes are filled for real
// on ImageSharp images by FillPolygonsProcessor; text outlines come from SixLabors.Fonts.
using System;
using System.Collections.Generic;
using System.Numerics;
using SixLabors.Fonts;
using SixLabors.ImageSharp.Drawing;
using SixLabors.ImageSharp.Processing;

namespace SixLabors.ImageSharp.Drawing.Processing
{
    public interface IBrush
    {
        Color Color { get; }
    }

    public class SolidBrush : IBrush
    {
        public SolidBrush(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class Pen
    {
        public Pen(Color color, float width) : this(new SolidBrush(color), width) { }
        public Pen(IBrush brush, float width) : this(brush, width, Array.Empty<float>()) { }
        public Pen(IBrush brush, float width, float[] pattern)
        {
            Brush = brush;
            Width = width;
            Pattern = pattern;
        }
        public IBrush Brush { get; }
        public float Width { get; }
        /// <summary>Dash pattern: on/off lengths in multiples of the width; empty = solid.</summary>
        public float[] Pattern { get; }
    }

    public static class Pens
    {
        public static Pen Dash(Color color, float width) => new Pen(new SolidBrush(color), width, new[] { 3f, 1f });
    }

    public static class DrawingExtensions
    {
        public static IImageProcessingContext DrawLines(this IImageProcessingContext ctx, Pen pen, params PointF[] points)
        {
            var polygons = new List<Vector2[]>();
            for (int i = 1; i < points.Length; i++)
                AddLine(polygons, pen, points[i - 1], points[i]);
            return ctx.ApplyProcessor(new FillPolygonsProcessor(polygons, pen.Brush.Color));
        }

        public static IImageProcessingContext Draw(this IImageProcessingContext ctx, Pen pen, RectangleF rect)
        {
            var polygons = new List<Vector2[]>();
            float h = pen.Width / 2;
            if (pen.Pattern.Length == 0)
            {
                polygons.Add(Box(rect.Left - h, rect.Top - h, rect.Right + h, rect.Bottom + h, false));
                if (rect.Width > pen.Width && rect.Height > pen.Width)
                    polygons.Add(Box(rect.Left + h, rect.Top + h, rect.Right - h, rect.Bottom - h, true));
            }
            else
            {
                var c = new[] { new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) };
                for (int i = 0; i < 4; i++)
                    AddLine(polygons, pen, c[i], c[(i + 1) % 4]);
            }
            return ctx.ApplyProcessor(new FillPolygonsProcessor(polygons, pen.Brush.Color));
        }

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, IBrush brush, RectangleF rect)
        {
            var polygons = new List<Vector2[]> { Box(rect.Left, rect.Top, rect.Right, rect.Bottom, false) };
            return ctx.ApplyProcessor(new FillPolygonsProcessor(polygons, brush.Color));
        }

        /// <summary>Draws text with its layout box's top-left corner at location.</summary>
        public static IImageProcessingContext DrawText(this IImageProcessingContext ctx, string text, Font font, IBrush brush, PointF location)
        {
            var outlines = new GlyphOutlines();
            TextRenderer.RenderTextTo(outlines, text, new TextOptions(font) { Origin = new Vector2(location.X, location.Y) });
            return ctx.ApplyProcessor(new FillPolygonsProcessor(outlines.Polygons, brush.Color));
        }

        private static Vector2[] Box(float l, float t, float r, float b, bool reversed) =>
            reversed ? new[] { new Vector2(l, t), new Vector2(l, b), new Vector2(r, b), new Vector2(r, t) }
                     : new[] { new Vector2(l, t), new Vector2(r, t), new Vector2(r, b), new Vector2(l, b) };

        /// <summary>
        /// Each line becomes its own rectangle, and a dash pattern restarts at each line's start;
        /// ImageSharp strokes a polyline as one path, so it joins the corners and carries the
        /// pattern on through them. The corners of DrawLines and of a dashed Draw are left unjoined
        /// here.
        /// </summary>
        private static void AddLine(List<Vector2[]> polygons, Pen pen, PointF from, PointF to)
        {
            Vector2 a = new Vector2(from.X, from.Y), b = new Vector2(to.X, to.Y);
            float length = Vector2.Distance(a, b);
            if (length <= 0 || pen.Width <= 0) return;
            Vector2 dir = (b - a) / length;
            if (pen.Pattern.Length == 0)
            {
                polygons.Add(Segment(a, b, dir, pen.Width));
                return;
            }
            float pos = 0;
            for (int i = 0; pos < length; i = (i + 1) % pen.Pattern.Length)
            {
                float step = pen.Pattern[i] * pen.Width;
                if (i % 2 == 0)
                    polygons.Add(Segment(a + dir * pos, a + dir * Math.Min(pos + step, length), dir, pen.Width));
                pos += step;
            }
        }

        private static Vector2[] Segment(Vector2 a, Vector2 b, Vector2 dir, float width)
        {
            Vector2 n = new Vector2(-dir.Y, dir.X) * (width / 2);
            return new[] { a + n, b + n, b - n, a - n };
        }

        /// <summary>Collects the glyph outlines of rendered text as flattened polygons.</summary>
        private class GlyphOutlines : IGlyphRenderer
        {
            public readonly List<Vector2[]> Polygons = new List<Vector2[]>();
            private readonly List<Vector2> _figure = new List<Vector2>();
            private Vector2 _last;
            private const int CurveSteps = 8;

            public void BeginFigure() => _figure.Clear();
            public void MoveTo(Vector2 point) { _figure.Clear(); _figure.Add(point); _last = point; }
            public void LineTo(Vector2 point) { _figure.Add(point); _last = point; }
            public void QuadraticBezierTo(Vector2 c, Vector2 point)
            {
                Vector2 p0 = _last;
                for (int i = 1; i <= CurveSteps; i++)
                {
                    float t = i / (float)CurveSteps, u = 1 - t;
                    _figure.Add(u * u * p0 + 2 * u * t * c + t * t * point);
                }
                _last = point;
            }
            public void CubicBezierTo(Vector2 c1, Vector2 c2, Vector2 point)
            {
                Vector2 p0 = _last;
                for (int i = 1; i <= CurveSteps; i++)
                {
                    float t = i / (float)CurveSteps, u = 1 - t;
                    _figure.Add(u * u * u * p0 + 3 * u * u * t * c1 + 3 * u * t * t * c2 + t * t * t * point);
                }
                _last = point;
            }
            public void EndFigure()
            {
                if (_figure.Count > 2) Polygons.Add(_figure.ToArray());
                _figure.Clear();
            }
            public bool BeginGlyph(in FontRectangle bounds, in GlyphRendererParameters parameters) => true;
            public void EndGlyph() { }
            public void BeginText(in FontRectangle bounds) { }
            public void EndText() { }
            public TextDecorations EnabledDecorations() => TextDecorations.None;
            public void SetDecoration(TextDecorations textDecorations, Vector2 start, Vector2 end, float thickness) { }
        }
    }
}
