/*
 * Tests HipaaGraphics on its own with ImageSharp images. The Ink helper draws onto one of two
 * same-sized images and returns the bounding box of the changed pixels. Other tests check one
 * pixel at a time. The tests cover text alignment within a layout box, skipping of blank text, a
 * scale set partway through drawing, and an X offset.
 */
using StringAlignment = System.Drawing.StringAlignment;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Drawing.Processing;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using Color = SixLabors.ImageSharp.Color;
using RectangleF = SixLabors.ImageSharp.RectangleF;
using Rectangle = SixLabors.ImageSharp.Rectangle;

namespace HIPAAPrinter.Tests
{
    public class HipaaGraphicsTests
    {
        /// <summary>
        /// The size uses the same factor as the form tests' fonts.
        /// </summary>
        private static readonly SixLabors.Fonts.Font Font = PrintForms.Arial.CreateFont(10 * 3.6f, FontStyle.Bold);
        private static readonly IBrush Black = new SolidBrush(Color.Black);

        /// <summary>
        /// Both images are 1000 by 500 and both go through DoMutations, so any background it paints
        /// is the same on both. Only pixels changed by the drawing count as ink.
        /// </summary>
        private static Rectangle Ink(System.Action<HipaaGraphics> draw)
        {
            using var blank = new Image<Rgba32>(1000, 500);
            using var page = new Image<Rgba32>(1000, 500);
            new HipaaGraphics(blank).DoMutations();
            var g = new HipaaGraphics(page);
            draw(g);
            g.DoMutations();
            return Pages.Difference(blank, page);
        }

        [Theory]
        [InlineData(StringAlignment.Near, 10, 35)]
        [InlineData(StringAlignment.Center, 35, 65)]
        [InlineData(StringAlignment.Far, 65, 90)]
        public void DrawString_AlignsTextInItsLayoutBox(StringAlignment alignment, float from, float to)
        {
            // The layout box runs from 10 to 90 across. Near, Center and Far must put the ink in
            // its left, middle and right part, and the vertical center keeps it between 10 and 30.
            var ink = Ink(g => g.DrawString("1234", Font, Black, new RectangleF(10, 10, 80, 20),
                new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Center }));

            Assert.True(Pages.Inside(ink, from, 10, to, 30), ink.ToString());
        }

        [Fact]
        public void DrawString_SkipsBlankText()
        {
            // Whitespace-only and null text must draw nothing and must not throw.
            Assert.True(Ink(g => { g.DrawString("  ", Font, Black, 10, 10); g.DrawString(null, Font, Black, 10, 10); }).IsEmpty);
        }

        [Fact]
        public void ScaleTransform_ShrinksTheWholeDrawingNotThePage()
        {
            using var page = new Image<Rgba32>(1000, 500);
            var g = new HipaaGraphics(page);
            // This box is drawn before the scale is set, yet the checks below expect it scaled
            // too. The scale must apply to all drawing that DoMutations carries out.
            g.FillRectangle(Black, 40, 20, 40, 20);   // before the scale is set, as the form's boxes
            g.ScaleTransform(0.5f, 0.5f);
            g.FillRectangle(Black, 80, 20, 10, 10);   // after it, as the claim data
            g.DoMutations();

            Assert.Equal((1000, 500), (page.Width, page.Height));
            // Each pixel check picks a point inside one box's expected scaled area, then one point
            // where the boxes would lie unscaled.
            Assert.Equal(Color.Black.ToPixel<Rgba32>(), page[300, 150]);   // first box, halved: 200..400, 100..200
            Assert.Equal(Color.Black.ToPixel<Rgba32>(), page[420, 120]);   // second box, halved: 400..450, 100..150
            Assert.Equal(Color.White.ToPixel<Rgba32>(), page[700, 250]);   // where the unscaled boxes were
        }

        [Fact]
        public void AddToX_ShiftsWhatIsDrawn()
        {
            // A 20-unit square at 10 with a 2-wide pen, shifted by 30, must land between 40 and 60
            // plus half the pen on each side.
            var ink = Ink(g => { g.AddToX = 30; g.DrawRectangle(new Pen(Color.Black, 2), 10, 10, 20, 20); });

            Assert.True(Pages.Inside(ink, 39.8f, 9.8f, 60.2f, 30.2f) && ink.Left < 401, ink.ToString());
        }
    }
}
