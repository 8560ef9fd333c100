/*
 * Builds an OpenDocument spreadsheet in memory and writes it as a zip archive. Each sheet keeps
 * its rows as finished table XML strings and its column widths in inches. SaveOdsFile then puts
 * these into content.xml, together with a bold cell style and one column style per width.
 * OpenOdsFile must run first, because it creates the sheets that every other method writes to.
 * When only one sheet exists, calls aimed at the second sheet go to the first. On saving, the
 * first two rows of the first sheet are replaced with the file name and record count, so callers
 * need to reserve those rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using HIPAAClaimMaster.Classes;

namespace HIPAAUtilities
{
    /// <summary>
    /// Writes an OpenDocument spreadsheet (.ods): one sheet "Claim Data", or with multiple sheets
    /// "Claim Header" and "Claim Details" (the second sheet flag of each call).
    /// </summary>
    public class OdsWriter
    {
        /// <summary>
        /// Rows are kept in the order they were added, and each width applies to the next column in
        /// turn.
        /// </summary>
        private class Sheet
        {
            public string Name;
            public readonly List<string> Rows = new List<string>();
            public readonly List<float> ColumnWidths = new List<float>();
        }

        /// <summary>
        /// Index 0 is the first sheet; index 1 stays null when OpenOdsFile gets false.
        /// </summary>
        private readonly Sheet[] _sheets = new Sheet[2];
        private string _fileName = "", _recordCount = "";

        /// <summary>
        /// Calling this again discards every row and width added so far.
        /// </summary>
        public void OpenOdsFile(bool isMultipleSheet)
        {
            _sheets[0] = new Sheet { Name = isMultipleSheet ? "Claim Header" : "Claim Data" };
            _sheets[1] = isMultipleSheet ? new Sheet { Name = "Claim Details" } : null;
        }

        /// <summary>
        /// Before OpenOdsFile this returns null, and the caller then throws NullReferenceException.
        /// </summary>
        private Sheet Get(bool secondSheet) => secondSheet && _sheets[1] != null ? _sheets[1] : _sheets[0];

        /// <summary>Width in inches of the next column.</summary>
        public void SetColumnWidth(float width, bool secondSheet)
        {
            Get(secondSheet).ColumnWidths.Add(width);
        }

        public void AddBlankRow(bool secondSheet)
        {
            // A single empty cell; it also reserves a row that Cell can overwrite later.
            Get(secondSheet).Rows.Add("<table:table-row><table:table-cell/></table:table-row>");
        }

        /// <summary>
        /// Adds a row; a value spanning several cells is merged across them (0 counts as one cell). With clearValues the
        /// values are emptied afterwards, so the array can take the next row.
        /// </summary>
        public void SaveRow(RowValue[] values, bool clearValues, CellFormat format, bool secondSheet)
        {
            var row = new StringBuilder("<table:table-row>");
            // Any format other than CellFormat.Row uses the Bold style that Content declares.
            string style = format == CellFormat.Row ? "" : " table:style-name=\"Bold\"";
            for (int i = 0; i < values.Length; i++)
            {
                // Zero or negative counts become 1. For example, Cells = 3 writes one cell with
                // number-columns-spanned="3" plus two covered cells, so the next value lands in
                // the fourth column.
                int span = Math.Max(values[i].Cells, 1);
                string text = values[i].Value;
                row.Append("<table:table-cell office:value-type=\"string\"").Append(style);
                if (span > 1)
                    row.Append(" table:number-columns-spanned=\"").Append(span).Append('"');
                // Escape turns XML special characters into entities; a null value gives an empty
                // paragraph.
                row.Append("><text:p>").Append(SecurityElement.Escape(text ?? "")).Append("</text:p></table:table-cell>");
                for (int j = 1; j < span; j++)
                    row.Append("<table:covered-table-cell/>");
                // The value is cleared only after it has been appended, so the written row keeps
                // its text.
                if (clearValues)
                    values[i].Value = null;
            }
            Get(secondSheet).Rows.Add(row.Append("</table:table-row>").ToString());
        }

        /// <summary>Written into the first two rows of the first sheet when the file is saved.</summary>
        public void SaveFileNameAndRecordCount(string fileName, string recordCount)
        {
            _fileName = fileName;
            _recordCount = recordCount;
        }

        public void SaveOdsFile(string path)
        {
            // If the first sheet has fewer rows, Cell writes nothing, and the labels are missing
            // from the file.
            Cell(0, "File Name", _fileName);
            Cell(1, "Number of Records", _recordCount);
            // ZipArchiveMode.Create opens the file as a new file and throws if it already exists.
            if (File.Exists(path))
                File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // ODF expects mimetype as the first entry, stored uncompressed, so readers can
                // identify the package.
                Entry(zip, "mimetype", "application/vnd.oasis.opendocument.spreadsheet", CompressionLevel.NoCompression);
                Entry(zip, "META-INF/manifest.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?><manifest:manifest xmlns:manifest=\"urn:oasis:names:tc:opendocument:xmlns:manifest:1.0\" manifest:version=\"1.2\">" +
                    "<manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"application/vnd.oasis.opendocument.spreadsheet\"/>" +
                    "<manifest:file-entry manifest:full-path=\"content.xml\" manifest:media-type=\"text/xml\"/></manifest:manifest>",
                    CompressionLevel.Optimal);
                Entry(zip, "content.xml", Content(), CompressionLevel.Optimal);
            }
        }

        private void Cell(int row, string label, string value)
        {
            // Builds a bold label cell followed by a plain value cell.
            if (_sheets[0].Rows.Count > row)
                _sheets[0].Rows[row] = "<table:table-row><table:table-cell office:value-type=\"string\" table:style-name=\"Bold\"><text:p>" +
                    SecurityElement.Escape(label) + "</text:p></table:table-cell><table:table-cell office:value-type=\"string\"><text:p>" +
                    SecurityElement.Escape(value) + "</text:p></table:table-cell></table:table-row>";
        }

        private string Content()
        {
            var content = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                "<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" " +
                "xmlns:style=\"urn:oasis:names:tc:opendocument:xmlns:style:1.0\" xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" " +
                "xmlns:table=\"urn:oasis:names:tc:opendocument:xmlns:table:1.0\" xmlns:fo=\"urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0\" office:version=\"1.2\">" +
                "<office:automatic-styles><style:style style:name=\"Bold\" style:family=\"table-cell\"><style:text-properties fo:font-weight=\"bold\"/></style:style>");
            // Style names combine the sheet and column index; for example, co1_2 is the third
            // column of the second sheet. The invariant culture keeps 1.5 as "1.5in" rather than
            // "1,5in".
            for (int s = 0; s < 2; s++)
                for (int c = 0; _sheets[s] != null && c < _sheets[s].ColumnWidths.Count; c++)
                    content.Append("<style:style style:name=\"co").Append(s).Append('_').Append(c).Append("\" style:family=\"table-column\"><style:table-column-properties style:column-width=\"")
                        .Append(_sheets[s].ColumnWidths[c].ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("in\"/></style:style>");
            content.Append("</office:automatic-styles><office:body><office:spreadsheet>");
            for (int s = 0; s < 2; s++)
            {
                if (_sheets[s] == null)
                    continue;
                content.Append("<table:table table:name=\"").Append(SecurityElement.Escape(_sheets[s].Name)).Append("\">");
                for (int c = 0; c < _sheets[s].ColumnWidths.Count; c++)
                    content.Append("<table:table-column table:style-name=\"co").Append(s).Append('_').Append(c).Append("\"/>");
                // A sheet with no widths still gets one default column element.
                if (_sheets[s].ColumnWidths.Count == 0)
                    content.Append("<table:table-column/>");
                foreach (var row in _sheets[s].Rows)
                    content.Append(row);
                content.Append("</table:table>");
            }
            return content.Append("</office:spreadsheet></office:body></office:document-content>").ToString();
        }

        /// <summary>
        /// UTF8Encoding(false) writes no byte-order mark, so the mimetype entry holds exactly the
        /// media-type text.
        /// </summary>
        private static void Entry(ZipArchive zip, string name, string text, CompressionLevel level)
        {
            // Disposing the writer closes the entry stream before the next CreateEntry call,
            // because a Create-mode archive allows only one open entry at a time.
            using (var writer = new StreamWriter(zip.CreateEntry(name, level).Open(), new UTF8Encoding(false)))
                writer.Write(text);
        }
    }
}
