// Stand-in for SixLabors.ImageSharp.Drawing (not served): fills closed polygons (non-zero winding,
// 4 sub-scanlines of anti-aliasing) with a colour blended over an ImageSharp image.
using System;
using System.Collections.Generic;
using System.Numerics;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing.Processors;

namespace SixLabors.ImageSharp.Drawing
{
    public class FillPolygonsProcessor : IImageProcessor
    {
        /// <summary>
        /// Four sub-scanlines per pixel row give coarser edges than ImageSharp, whose
        /// GraphicsOptions.AntialiasSubpixelDepth defaults to 16; GraphicsOptions are not read here
        /// at all, so antialiasing cannot be turned off and blending is always plain source-over.
        /// </summary>
        private const int SubRows = 4;
        private readonly List<Vector2[]> _polygons;
        private readonly Vector4 _color;

        public FillPolygonsProcessor(List<Vector2[]> polygons, Color color)
        {
            _polygons = polygons;
            _color = color.ToPixel<RgbaVector>().ToVector4();
        }

        public IImageProcessor<TPixel> CreatePixelSpecificProcessor<TPixel>(Configuration configuration, Image<TPixel> source, Rectangle sourceRectangle)
            where TPixel : unmanaged, IPixel<TPixel>
            => new Worker<TPixel>(this, source);

        private class Worker<TPixel> : IImageProcessor<TPixel> where TPixel : unmanaged, IPixel<TPixel>
        {
            private readonly FillPolygonsProcessor _owner;
            private readonly Image<TPixel> _image;

            public Worker(FillPolygonsProcessor owner, Image<TPixel> image) { _owner = owner; _image = image; }

            public void Dispose() { }

            public void Execute()
            {
                var polygons = _owner._polygons;
                if (polygons.Count == 0 || _owner._color.W <= 0) return;
                float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
                foreach (var poly in polygons)
                    foreach (var p in poly)
                    {
                        minX = Math.Min(minX, p.X); maxX = Math.Max(maxX, p.X);
                        minY = Math.Min(minY, p.Y); maxY = Math.Max(maxY, p.Y);
                    }
                int x0 = Math.Max(0, (int)Math.Floor(minX)), x1 = Math.Min(_image.Width, (int)Math.Ceiling(maxX));
                int y0 = Math.Max(0, (int)Math.Floor(minY)), y1 = Math.Min(_image.Height, (int)Math.Ceiling(maxY));
                if (x0 >= x1 || y0 >= y1) return;

                int w = x1 - x0;
                var coverage = new float[w];
                var crossings = new List<(float X, int Dir)>();
                for (int y = y0; y < y1; y++)
                {
                    Array.Clear(coverage, 0, w);
                    bool any = false;
                    for (int s = 0; s < SubRows; s++)
                    {
                        float sy = y + (s + 0.5f) / SubRows;
                        crossings.Clear();
                        foreach (var poly in polygons)
                            for (int i = 0; i < poly.Length; i++)
                            {
                                Vector2 a = poly[i], b = poly[(i + 1) % poly.Length];
                                if ((a.Y <= sy) == (b.Y <= sy)) continue;
                                float x = a.X + (sy - a.Y) * (b.X - a.X) / (b.Y - a.Y);
                                crossings.Add((x, b.Y > a.Y ? 1 : -1));
                            }
                        if (crossings.Count < 2) continue;
                        crossings.Sort((p, q) => p.X.CompareTo(q.X));
                        int winding = 0;
                        for (int i = 0; i < crossings.Count - 1; i++)
                        {
                            winding += crossings[i].Dir;
                            if (winding != 0)
                            {
                                AddSpan(coverage, crossings[i].X - x0, crossings[i + 1].X - x0, 1f / SubRows);
                                any = true;
                            }
                        }
                    }
                    if (any) Blend(y, x0, coverage);
                }
            }

            private static void AddSpan(float[] coverage, float from, float to, float weight)
            {
                from = Math.Max(0, from);
                to = Math.Min(coverage.Length, to);
                if (to <= from) return;
                int first = (int)from, last = (int)Math.Ceiling(to) - 1;
                for (int px = first; px <= last; px++)
                {
                    float covered = Math.Min(to, px + 1) - Math.Max(from, px);
                    coverage[px] += covered * weight;
                }
            }

            private void Blend(int y, int x0, float[] coverage)
            {
                Vector4 color = _owner._color;
                for (int i = 0; i < coverage.Length; i++)
                {
                    float a = Math.Min(1f, coverage[i]) * color.W;
                    if (a <= 0) continue;
                    TPixel pixel = _image[x0 + i, y];
                    Vector4 dst = pixel.ToVector4();
                    float outA = a + dst.W * (1 - a);
                    Vector4 rgb = (new Vector4(color.X, color.Y, color.Z, 0) * a + new Vector4(dst.X, dst.Y, dst.Z, 0) * dst.W * (1 - a)) / outA;
                    rgb.W = outA;
                    pixel.FromVector4(rgb);
                    _image[x0 + i, y] = pixel;
                }
            }
        }
    }
}
