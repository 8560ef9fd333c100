/*
 * Holds a rectangle's position, size and edges; nothing checks that they agree, for example that
 * Right equals X plus Width.
 */
namespace ReportBuilderTool.Data.InternalObjects
{
    public class BoundingClientRect
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double Left { get; set; }
    }
}
