// EPPlus 4.5.3.3 (kept: 5 and newer are non-commercial) has no licence context; Program sets one
// as EPPlus 5 wants. This lets that line compile: the value is kept and nothing reads it.
namespace OfficeOpenXml
{
    public enum LicenseContext { Commercial, NonCommercial }

    internal static class ExcelPackageLicenseContext
    {
        private static LicenseContext _context;

        extension(ExcelPackage)
        {
            public static LicenseContext LicenseContext { get => _context; set => _context = value; }
        }
    }
}
