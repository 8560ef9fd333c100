/*
 * Reads the 837 autoprocess options of each claim type from the settings, with keys formed from a
 * type prefix and an option name. AutoProcessSettings837 fills one settings object per type
 * through Read, then IsSet decides whether anything is to be done.
 */
namespace EDI_Exchange.Classes
{
    public class AutoprocessSettings
    {
        public bool NeedToCreateImage;
        public bool NeedToExportToDb;
        public bool NeedToExportToExcel;
        public bool NeedToPrintForm;
        public string PrinterName;
    }

    public static class EdiAutoprocess
    {
        /// <summary>
        /// Reads the 837 autoprocess options of each claim type. Returns false when no option is
        /// set for any type.
        /// </summary>
        public static bool AutoProcessSettings837(out AutoprocessSettings prof, out AutoprocessSettings inst,
            out AutoprocessSettings dent, out AutoprocessSettings report)
        {
            prof = Read("Prof");
            inst = Read("Inst");
            dent = Read("Dent");
            report = Read("Report");
            // All four types are read even when an earlier one is set, so every out value is
            // filled. Example: only "InstExportToExcel" set gives true.
            return IsSet(prof) || IsSet(inst) || IsSet(dent) || IsSet(report);
        }

        private static AutoprocessSettings Read(string type)
        {
            var reg = Registry.GetRegistryWrapper();
            // Keys join the type and option, e.g. "Dent" gives "DentExportToDb".
            return new AutoprocessSettings
            {
                NeedToCreateImage = reg.BooleanValue(type + "CreateImage"),
                NeedToExportToDb = reg.BooleanValue(type + "ExportToDb"),
                NeedToExportToExcel = reg.BooleanValue(type + "ExportToExcel"),
                NeedToPrintForm = reg.BooleanValue(type + "PrintForm"),
                PrinterName = reg.RegistryValue(type + "PrinterName")
            };
        }

        /// <summary>
        /// PrinterName is not checked, so a printer name alone counts as unset.
        /// </summary>
        private static bool IsSet(AutoprocessSettings s) =>
            s.NeedToCreateImage || s.NeedToExportToDb || s.NeedToExportToExcel || s.NeedToPrintForm;
    }
}
