using System.IO;
using PdfSharp.Fonts;

namespace HIPAAUtilities
{
    /// <summary>
    /// Gives PDFsharp the font files where it can't read them from Windows (e.g. under Mono): the
    /// Liberation fonts stand in for Arial, Arial Narrow, Courier New and Times. Where they are not
    /// installed, the platform resolves the font.
    /// </summary>
    internal class FontResolver : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/liberation/";

        public static void Install()
        {
            if (GlobalFontSettings.FontResolver == null && Directory.Exists(Folder))
                GlobalFontSettings.FontResolver = new FontResolver();
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            var name = familyName.ToLowerInvariant();
            var family = name.Contains("narrow") ? "LiberationSansNarrow"
                : name.Contains("courier") || name.Contains("mono") ? "LiberationMono"
                : name.Contains("times") || name.Contains("serif") ? "LiberationSerif"
                : "LiberationSans";
            var style = isBold && isItalic ? "BoldItalic" : isBold ? "Bold" : isItalic ? "Italic" : "Regular";
            return new FontResolverInfo(family + "-" + style);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(Folder + faceName + ".ttf");
    }
}
