/*
 * GetDelimiters builds a new DelimitersRegistry on each call, so values are read fresh every time
 * rather than from a long-lived cache. Each of the four delimiters is read through Value, which
 * falls back to its X12 default when the setting is empty.
 */
using System.Windows.Forms;

namespace HIPAAUtilities.CreateFiles
{
    /// <summary>
    /// The EDI delimiters used when files are created. They are kept under the "Delimiters"
    /// registry key; unset ones take the X12 defaults * : ~ ^.
    /// </summary>
    public partial class FrmDelimiters : Form
    {
        public static void GetDelimiters(out string elementDelimiter, out string subElementDelimiter,
            out string segmentTerminator, out string repetitionSeparator)
        {
            var reg = new DelimitersRegistry();
            elementDelimiter = Value(reg, "ElementDelimiter", "*");
            subElementDelimiter = Value(reg, "SubElementDelimiter", ":");
            segmentTerminator = Value(reg, "SegmentTerminator", "~");
            repetitionSeparator = Value(reg, "RepetitionSeparator", "^");
        }

        /// <summary>
        /// Registering the four keys in group "Settings" makes reads go to
        /// HKEY_CURRENT_USER\Software\HIPAASuite\Delimiters\Settings instead of the hive root.
        /// </summary>
        private sealed class DelimitersRegistry : RegistryUtil
        {
            public DelimitersRegistry() : base("Delimiters")
            {
                foreach (var key in new[] { "ElementDelimiter", "SubElementDelimiter", "SegmentTerminator", "RepetitionSeparator" })
                    AddItem(key, "Settings", null);
            }
        }

        private static string Value(RegistryUtil reg, string name, string defaultValue)
        {
            // RegistryValue gives "" for an absent value, so a stored empty string also takes the
            // default.
            string value = reg.RegistryValue(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
