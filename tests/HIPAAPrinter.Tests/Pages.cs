using System;
using HIPAAPrinter;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace HIPAAPrinter.Tests
{
    /// <summary>Page images and the region where two drawings of a page differ.</summary>
    internal static class Pages
    {
        // Letter at the printer's 10 px/mm
        public const int Width = 2159, Height = 2794;

        public static Image<Rgba32> Blank() => new Image<Rgba32>(Width, Height);

        /// <summary>The bounding box (px) of the pixels that differ; empty when the pages are alike.</summary>
        public static Rectangle Difference(Image<Rgba32> a, Image<Rgba32> b)
        {
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = 0; y < a.Height; y++)
                for (int x = 0; x < a.Width; x++)
                {
                    Rgba32 p = a[x, y], q = b[x, y];
                    if (Math.Abs(p.R - q.R) + Math.Abs(p.G - q.G) + Math.Abs(p.B - q.B) < 60) continue;
                    left = Math.Min(left, x); right = Math.Max(right, x);
                    top = Math.Min(top, y); bottom = Math.Max(bottom, y);
                }
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        /// <summary>True when <paramref name="ink"/> lies inside the box given in mm (scaled as the page was).</summary>
        public static bool Inside(Rectangle ink, float x1, float y1, float x2, float y2, float scale = 1f)
        {
            float k = HipaaGraphics.POINTS_IN_MM * scale;
            return !ink.IsEmpty && ink.Left >= x1 * k && ink.Top >= y1 * k && ink.Right <= x2 * k && ink.Bottom <= y2 * k;
        }
    }
}
