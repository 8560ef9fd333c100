using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CALMEZO.UI
{
    /// <summary>
    /// Configuration for Excel import.
    /// </summary>
    /// <remarks>
    ///  Configuration:
    ///  <para>
    ///  CleanSampleFileStream and ErrorSampleFileStream can be used to provide samples for the user,
    ///  to see how source files must be and which errors may occure if not
    ///  </para>
    ///  <para>
    ///  ErrorSampleFileStream: Sample file that produce errors for the user to see which issues exist
    ///  </para>
    ///  <para>
    ///  DocumentationStream: Pdf or doc file to show to the user to explain the import.
    ///   Use null to disable.
    ///  </para>
    ///  <para>
    ///  Schema: Must be a form inherited from ExcelImporterSchema
    ///  </para>
    /// </remarks>
    public class ImportExcelSettings
    {
        /// <summary>
        /// Sample file that contains no errors.
        /// </summary>
        /// <remarks>
        /// Use null to disable
        /// </remarks>
        public Stream CleanSampleFileStream { get; private set; }

        /// <summary>
        /// Sample file that contains errors.
        /// </summary>
        /// <remarks>
        /// Use null to disable.
        /// </remarks>
        public Stream ErrorSampleFileStream { get; private set; }

        /// <summary>
        /// Pdf or doc file to show to the user to explain the import.
        /// </summary>
        /// <remarks>
        /// Use null to disable.
        /// </remarks>
        public Stream DocumentationStream { get; private set; }

        /// <summary>
        /// List of key values to show as acceptable values in validators.
        /// </summary>
        public Dictionary<string,Stream> AllowedValues { get; private set; }

        /// <summary>
        /// Form inherited from ExcelImporterSchema.
        /// </summary>
        public Form Schema { get; private set; }

        /// <summary>
        /// List of additional tables to join.
        /// 
        /// Allow importing relations.
        /// </summary>
        /// <remarks>
        /// Use null to disable.
        /// </remarks>
        public Dictionary<string, Stream> TablesRelations { get; private set; }

        /// <summary>
        /// Excel file containing the import template to download.
        /// </summary>
        public Stream ExcelTemplate { get; private set; }
        /// <summary>
        /// Csv file containing the import template to download.
        /// </summary>
        public Stream CSVTemplate { get; private set; }

        /// <summary>
        /// Stores every argument as given, with no null checks or copies. The caller keeps
        /// ownership of the streams and dictionaries, and later changes to them show through these
        /// properties, since the setters are private and nothing here replaces them.
        /// </summary>
        public ImportExcelSettings(
            Stream CleanSampleFileStream,
            Stream ErrorSampleFileStream,
            Stream DocumentationStream,
            Dictionary<string, Stream> AllowedValues,
            Form Schema,
            Dictionary<string, Stream> TablesRelations,
            Stream ExcelTemplate,
            Stream CSVTemplate
            )
        {
            // Each parameter has the same name as its property, so the "this." prefix is required.
            // Without it, each line would assign the parameter to itself and leave the property
            // null.
            this.CleanSampleFileStream = CleanSampleFileStream;
            this.ErrorSampleFileStream = ErrorSampleFileStream;
            this.DocumentationStream = DocumentationStream;
            // The type is only checked as Form. Deriving from ExcelImporterSchema is not enforced
            // here, so a plain Form is accepted.
            this.Schema = Schema;
            this.TablesRelations = TablesRelations;
            this.ExcelTemplate = ExcelTemplate;
            this.CSVTemplate = CSVTemplate;
            // AllowedValues is set last, but the order has no effect because no assignment depends
            // on another. The dictionary is not required to be non-null.
            this.AllowedValues = AllowedValues;
        }
    }
}
