/*
 * Builds the schema used for validation from embedded resources: SQL CREATE TABLE scripts supply
 * tables, columns, types, nullability and primary keys, allowed-values files attach value lists to
 * columns, and a relations file links tables. GetSqlTableStructure first loads every
 * allowed-values file into a lookup keyed by table name, then parses each script, then reads
 * relation lines, and finally hands each table the relations it takes part in. The result is a
 * DataSetStructure holding the tables and the full relation list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EmbeddedResourcesHandler;
using System.IO;
using System.Reflection;

namespace SolneVio
{
    public class TableStructure
    {
        public string TableName { get; set; }
        public List<ColumnStructure> columnStructures { get; set; }

        /// <summary>
        /// The Primary key column of this table
        /// </summary>
        public ColumnStructure PrimaryKey { get; set; }

        /// <summary>
        /// List of table relations where this table is the primary or the secondary table
        /// </summary>
        public List<TableRelation> Relations { get; set; }
        /// <summary>
        /// Private, so within this class only GetSqlTableStructure creates instances, and it always
        /// sets columnStructures, which ToString relies on.
        /// </summary>
        private TableStructure() { }

        public static DataSetStructure GetSqlTableStructure(List<string> SQLScripts, List<string> AllowedValuesFiles, string relationFile)
        {
            EmbeddedResourcesServices embeddedResourcesServices = new EmbeddedResourcesServices(Assembly.GetExecutingAssembly());

            var AllowedValues = new Dictionary<string, Dictionary<string, List<string>>>();

            foreach (var allowedValuesFile in AllowedValuesFiles)
            {
                //read all values from the file (should be a csv)
                // the first col is always the column name
                // from the second col the allowed values of the column are shown
                var lines = embeddedResourcesServices.GetFileLines(allowedValuesFile).Where(f => !string.IsNullOrWhiteSpace(f));
                var columnAllowedValues = new Dictionary<string, List<string>>();
                foreach (var line in lines)
                {
                    // The column name ends at the first space, and lines with no space or a
                    // leading space give index -1 or 0 and are skipped. Example: Status,
                    // "Open","Closed" splits at index 7 into column Status (trailing comma
                    // trimmed) and the values Open and Closed.
                    int index = line.IndexOf(" ", StringComparison.Ordinal);
                    if (index > 0)
                    {
                        var col = line.Substring(0, index).Trim(',');
                        if (!string.IsNullOrWhiteSpace(col))
                        {
                            var AllowedVal = line.Substring(index).Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim('"').Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
                            columnAllowedValues[col] = AllowedVal;
                        }

                    }
                }
                // Keyed by the last dot-separated segment of the file name without extension, e.g.
                // Resources.Orders.csv gives Orders, which must equal a parsed table name; a
                // second file ending in the same segment makes Add throw.
                AllowedValues.Add(Path.GetFileNameWithoutExtension(allowedValuesFile).Substring(Path.GetFileNameWithoutExtension(allowedValuesFile).LastIndexOf('.') + 1), columnAllowedValues);
            }


            var structure = new List<TableStructure>();
            foreach (var SQLScript in SQLScripts)
            {
                TableStructure table = new TableStructure();

                //load the table script
                table.TableName = Path.GetFileNameWithoutExtension(SQLScript);
                table.columnStructures = new List<ColumnStructure>();
                string fileContents = embeddedResourcesServices.GetFileString(Path.GetFileName(SQLScript));
                // Replaces the file-based name with the one in CREATE TABLE, with or without a
                // [dbo]. prefix, so the relation and allowed-values lookups use the script's name.
                table.TableName = Regex.Match(fileContents, @"CREATE TABLE (\[dbo\]\.)?\[(.*?)\]").Groups[2].Value;

                //the identity column (this will be the primary key column)
                foreach (Match m in Regex.Matches(fileContents, @"^\s*\[(\w+)\]\s+\[?(\w+)\]?(\(\d+(,\s*\d+)?\))?\s+IDENTITY\s*\(\s*(\d+,\s*\d+)\s*\)\s+(\w+\s+\w+|\w+)\s*(?:,|\r?\n|$)", RegexOptions.Multiline))
                {
                    // Pattern groups: 1 is the name, 2 the type, 3 an optional (p) or (p,s), 5 the
                    // seed and increment. For [Id] [int] IDENTITY(1,1) NOT NULL this gives a
                    // non-nullable column Id of type int.
                    var identityColumn = new ColumnStructure
                    {
                        Name = m.Groups[1].Value,
                        SqlType = SQLType.GetType(m.Groups[2].Value.ToLower(), m?.Groups[3]?.Value?.Trim('(', ')')?.ToLower()?.Replace(" ", "")?.Split(',')?.ToArray()),
                        Nullable = false
                    };
                    table.columnStructures.Add(identityColumn);

                    //this is the primary key column :)
                    if (m.Groups[0].Value.Contains("IDENTITY"))
                    {
                        // Every match of the identity pattern contains IDENTITY, so each identity
                        // column is assigned here and the last one in the script is kept.
                        table.PrimaryKey = identityColumn;
                    }
                }

                //rest of the columns
                foreach (Match m in Regex.Matches(fileContents, @"^[^-#C]{0,5}\[(.*?)\] \[(.*?)\]( )?(\((.*?)\))?( default)? (NULL|NOT NULL)((,)|(, )|(,\t)|$)?", RegexOptions.Multiline))
                {
                    // The line may start with at most five characters other than '-', '#' or 'C'
                    // before the name bracket, which excludes lines beginning with dashes and
                    // CONSTRAINT or CREATE lines. For [Price] [decimal](18, 2) NOT NULL the type
                    // parameters become 18 and 2, FixedLength is -1 because "18, 2" is not an int,
                    // and Nullable is false; [Code] [nchar](3) NULL gives FixedLength 3.
                    ColumnStructure columnStructure = new ColumnStructure
                    {
                        Name = m.Groups[1].Value,
                        SqlType = SQLType.GetType(m.Groups[2].Value.ToLower(), m?.Groups[5]?.Value?.ToLower()?.Replace(" ", "")?.Split(',')?.ToArray()),
                        FixedLength = int.TryParse(m.Groups[5].Value, out int i) ? i : -1,
                        Nullable = m.Groups[7].Value.ToLower() == "null"
                    };

                    //check if this column has pre-defined allowed values
                    if (AllowedValues.ContainsKey(table.TableName) && AllowedValues[table.TableName].ContainsKey(columnStructure.Name))
                    {
                        // Applied only when an allowed-values file key equals the parsed table
                        // name and the column name matches exactly.
                        columnStructure.AllowedValues = AllowedValues[table.TableName][columnStructure.Name];
                    }

                    table.columnStructures.Add(columnStructure);
                }

                //look for the primary key column
                if (table.PrimaryKey == null)
                {
                    // Used only when no identity column was found. From CONSTRAINT [PK_Orders]
                    // PRIMARY KEY CLUSTERED ([OrderId] ASC), group 3 is OrderId; a composite key
                    // yields only its first column, and a name that is not among the parsed
                    // columns leaves PrimaryKey null.
                    string pkCol = Regex.Match(fileContents, @"CONSTRAINT \[(.*?)\] PRIMARY KEY (.*?) \(\[(.*?)\](.*?)\)").Groups[3].Value;

                    if (!string.IsNullOrEmpty(pkCol))
                    { table.PrimaryKey = table.columnStructures.FirstOrDefault(c => c.Name == pkCol); }
                }

                structure.Add(table);
            }

            //now let's read the relations between the tables
            var Relations = new List<TableRelation>();
            // Each line reads Secondary.FkColumn,Primary.PkColumn; e.g. Orders.CustomerId,
            // Customers.Id makes Customers the primary and Orders the secondary of a one-to-many
            // relation. Table names match case-insensitively, and lines that are blank, lack a
            // comma or dot, or name an unknown table are skipped without error.
            foreach (var relationLine in embeddedResourcesServices.GetFileLines(relationFile))
            {
                if (!string.IsNullOrWhiteSpace(relationLine))
                {
                    var parts = relationLine.Split(',');
                    if (parts.Length >= 2)
                    {
                        var secondaryPart = parts[0].Trim();
                        var primaryPart = parts[1].Trim();

                        var secondaryParts = secondaryPart.Split('.');
                        var primaryParts = primaryPart.Split('.');

                        if (secondaryParts.Length >= 2 && primaryParts.Length >= 2)
                        {
                            var primaryTable = structure.FirstOrDefault(t => string.Equals(t.TableName, primaryParts[0], StringComparison.OrdinalIgnoreCase));
                            var secondaryTable = structure.FirstOrDefault(t => string.Equals(t.TableName, secondaryParts[0], StringComparison.OrdinalIgnoreCase));

                            if (primaryTable != null && secondaryTable != null)
                            {
                                var relation = new TableRelation(
                                    primaryTable,
                                    secondaryTable,
                                    TableRelation.RelationType.OneToMany,
                                    primaryParts[1],
                                    secondaryParts[1]
                                );
                                Relations.Add(relation);
                            }
                        }
                    }
                }
            }

            // Assign relations to each table
            foreach (var table in structure)
            {
                // Each table gets every relation in which it is the primary or the secondary side,
                // compared by reference, so one TableRelation object appears in both tables'
                // lists.
                table.Relations = Relations.Where(r => r.SecondaryTable == table || r.PrimaryTable == table)?.ToList();
            }

            return new DataSetStructure
            {
                Tables = structure,
                AllRelations = Relations
            };
        }

        public override string ToString()
        {
            return $"{TableName} : {columnStructures.Count} Columns";
        }
    }
}
