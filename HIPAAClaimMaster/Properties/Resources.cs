// The images the forms and classes name. The original art is not in the sources: each one is a
// blank placeholder of the size the controls show.
using System.Drawing;

namespace HIPAAClaimMaster.Properties
{
    internal static class Resources
    {
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        internal static Bitmap Info => Blank(16);
        internal static Bitmap Forward => Blank(16);
        internal static Bitmap OpenEDI => Blank(16);
        internal static Bitmap Tools => Blank(16);
        internal static Bitmap help => Blank(16);
        internal static Bitmap Delete => Blank(16);
        internal static Bitmap Run => Blank(16);
        internal static Bitmap OpenSmall => Blank(16);
        internal static Bitmap OpenEdiSmall => Blank(16);
        internal static Bitmap pdf_icon_small => Blank(16);
        internal static Bitmap Minus2 => Blank(16);
        internal static Bitmap Plus2 => Blank(16);
        internal static Bitmap Excel => Blank(16);
        internal static Bitmap ToRight => Blank(16);
        internal static Bitmap ToLeft => Blank(16);
        internal static Bitmap CMS_QR_code => Blank(64);
    }
}
