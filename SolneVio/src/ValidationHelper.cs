/*
 * Checks a loaded DataSet against a DataSetStructure and returns every finding as a
 * ValidationError rather than stopping at the first one. Validate runs two passes in order: a
 * schema pass over relation tables, key columns and unexpected columns, and then a cell pass that
 * normalizes Hour columns and checks foreign keys, emptiness, length, type limits and allowed
 * values for each cell. The cell pass writes back into the DataSet rows, so callers see the
 * rewritten Hour values afterwards. ValidateOnBackgroundThread wraps the whole run in a
 * thread-pool task that lets no exception escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SolneVio;
using System.Threading.Tasks;

namespace SolneVio
{
    public class ValidationError
    {
        /// <summary>
        /// A 1-based index of the row within its DataTable; it stays 0 for schema-level errors that
        /// are not tied to a row.
        /// </summary>
        public int RowNumber { get; set; }
        public ColumnStructure Column { get; set; }
        public string CellValue { get; set; }
        public string ErrorMessage { get; set; }
        public ErrorType ErrorType { get; set; }
        /// <summary>
        /// Error related table
        /// </summary>
        public TableStructure table { get; set;}
        public override string ToString()
        {
            return ErrorMessage;
        }
    }


    /// <summary>
    /// Provides helper methods for validating data sets against a defined structure.
    /// </summary>
    /// <remarks>The ValidationHelper class is typically used to perform validation on data loaded from
    /// external sources, such as spreadsheets or databases, to ensure data integrity and compliance with expected table
    /// relationships. All methods are static. Validation operations may be performed on background
    /// threads to avoid blocking the main thread during long-running validations.</remarks>
    public static class ValidationHelper
    {

        /// <summary>
        /// Validate the dataset in background thread to avoid hanging on long validations
        /// </summary>
        public static void ValidateOnBackgroundThread(DataSet ds, DataSetStructure structure, Action<string, int> ReportProgress, Action<List<ValidationError>> OnFinish)
        {
            // Returns at once. OnFinish and ReportProgress are called on the pool thread, not the
            // caller's thread.
            Task.Run(() =>
            {
                List<ValidationError> errors;
                try
                {
                    // A no-op finish callback is passed so that OnFinish fires only once, from
                    // below, with either the results or the failure error.
                    errors = Validate(ds, structure, ReportProgress, _ => { });
                }
                catch (Exception ex)
                {
                    // Any exception, including one thrown by ReportProgress or by a type
                    // validator, is reduced to one DataStructure error carrying its message, so
                    // OnFinish always receives a list.
                    errors = new List<ValidationError>
    {
        new ValidationError
        {
            ErrorType = ErrorType.DataStructure,
            ErrorMessage = "Validation failed unexpectedly: " + ex.Message
        }
    };
                }

                OnFinish?.Invoke(errors);
            });
        }
        /// <summary>
        /// Runs synchronously on the calling thread, with schema errors placed before cell errors.
        /// Onfinish receives the same list that is then returned.
        /// </summary>
        public static List<ValidationError> Validate(DataSet ds, DataSetStructure structure, Action<string, int> ReportProgress, Action<List<ValidationError>> Onfinish)
        {
            List<ValidationError> ValidationErrors = new List<ValidationError>();

            // Each stage is announced with progress 0, and ValidateValue then reports its own
            // percentages.
            ReportProgress.Invoke("Validating Tables Relations", 0);
            //validate the tables and it's relations
            ValidationErrors.AddRange(ValidateTableRelations(ds, structure));

            ReportProgress.Invoke("Validating Data", 0);
            //validate the structure and data types
            ValidationErrors.AddRange(ValidateValue(ds, structure, ReportProgress));
            Onfinish.Invoke(ValidationErrors);
            return ValidationErrors;
        }

        /// <summary>
        /// Validate if the file the user provided have all the tables setup and if they have the correct foreign keys and primary keys
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="structure"></param>
        /// <returns></returns>
        private static List<ValidationError> ValidateTableRelations(DataSet ds, DataSetStructure structure)
        {
            List<ValidationError> errors = new List<ValidationError>();

            // Each relation is checked on its own, so a table missing from the DataSet is reported
            // once for every relation that references it.
            foreach (TableRelation relation in structure.AllRelations)
            {

                var PrimaryTableExists = ds.Tables.Contains(relation.PrimaryTable.TableName);
                var SecondaryTableExists = ds.Tables.Contains(relation.SecondaryTable.TableName);

                if (!PrimaryTableExists)
                {
                    errors.Add(new ValidationError
                    {
                        ErrorType = ErrorType.TableRelations,
                        ErrorMessage = "Failed to pass tables relations validation, Primary table " + relation.PrimaryTable.TableName + " Wasn't found"
                    });
                }

                if (!SecondaryTableExists)
                {
                    errors.Add(new ValidationError
                    {
                        ErrorType = ErrorType.TableRelations,
                        ErrorMessage = "Failed to pass tables relations validation, Secondary table " + relation.SecondaryTable.TableName + " Wasn't found"
                    });
                }

                // Key columns are looked up only in tables that exist, so a missing table yields
                // just the table error and no key error.
                if (PrimaryTableExists)
                {
                    //validate if the primary key exists on the primary table
                    if (!ds.Tables[relation.PrimaryTable.TableName].Columns.Contains(relation.PK.Name))
                    {
                        errors.Add(new ValidationError
                        {
                            Column = relation.PK,
                            ErrorType = ErrorType.TableRelations,
                            ErrorMessage = "Failed to pass tables relations validation, Primary table " + relation.PrimaryTable.TableName + "." + relation.PK.Name + " Primary Key Wasn't found"
                        });
                    }
                }

                if (SecondaryTableExists)
                {
                    //validate if the foreign key exists on the secondary table
                    if (!ds.Tables[relation.SecondaryTable.TableName].Columns.Contains(relation.FK.Name))
                    {
                        errors.Add(new ValidationError
                        {
                            Column = relation.FK,
                            ErrorType = ErrorType.TableRelations,
                            ErrorMessage = "Failed to pass tables relations validation, Secondary table " + relation.SecondaryTable.TableName + "." + relation.FK.Name + " Forgin Key Wasn't found"
                        });
                    }
                }
            }

            //check for additionals columns that shouldn't be in the table and dosen't exists in the structure
            foreach (TableStructure table in structure.Tables.Where(ts => ds.Tables.Contains(ts.TableName)))
            {
                // Only tables present in both the structure and the DataSet are compared. The ==
                // test is exact and case-sensitive, unlike the column lookup in ValidateValue, so
                // a header that differs only in case is reported here yet still validated there.
                foreach (var col in ds.Tables[table.TableName].Columns.Cast<DataColumn>().Select(s => s.ColumnName))
                {
                    if (!table.columnStructures.Any(cs => cs.Name == col))
                    {
                        errors.Add(new ValidationError
                        {
                            table = table,
                            ErrorType = ErrorType.TableRelations,
                            ErrorMessage = $"Failed to find an excel column in the structure with the name \"{col}\". Please note names are case senstive!"
                        });
                    }
                }
            }

            return errors;
        }

        //validate if the column data type is in the correct format
        private static List<ValidationError> ValidateValue(DataSet ds, DataSetStructure structure, Action<string, int> ReportProgress)
        {
            // Counts cells across all DataSet tables, including ones later skipped as unknown, and
            // is kept at least 1 for use as the progress denominator.
            int totalCells = Math.Max(1, ds.Tables.Cast<DataTable>().Sum(dt => dt.Rows.Count * dt.Columns.Count));
            int processedCells = 0;

            // Collect existing PK values from the dataset per relation
            var PrimaryTablesColumnValues = new Dictionary<string, List<string>>();
            // Creates one list per distinct "PrimaryTable.PkColumn" key, so several relations to
            // the same key share a list.
            foreach (var relation in structure.AllRelations)
            {
                var key = $"{relation.PrimaryTable.TableName}.{relation.PK.Name}";
                if (!PrimaryTablesColumnValues.ContainsKey(key))
                    PrimaryTablesColumnValues[key] = new List<string>();
            }

            foreach (var primaryTableColumn in PrimaryTablesColumnValues)
            {
                // The key is split back on '.' and its first two segments are used as table and
                // column. A missing table or column leaves the list empty, so every value in a
                // matching FK column is then reported as an orphan.
                var parts = primaryTableColumn.Key.Split('.');
                if (parts.Length >= 2)
                {
                    var tableName = parts[0];
                    var columnName = parts[1];
                    if (ds.Tables.Contains(tableName))
                    {
                        var dt = ds.Tables[tableName];
                        if (dt.Columns.Contains(columnName))
                        {
                            // Values are read before any Hour rewriting below and are stored as
                            // strings, with DBNull becoming an empty string.
                            primaryTableColumn.Value.AddRange(dt.Rows.Cast<DataRow>().Select(r => r[columnName].ToString()).ToList());
                        }
                    }
                }
            }

            List<ValidationError> errors = new List<ValidationError>();

            foreach (DataTable dt in ds.Tables)
            {
                // The structure lookup is exact and case-sensitive; an unmatched DataTable gets
                // one error and none of its cells are checked.
                var table = structure.Tables.FirstOrDefault(t => t.TableName == dt.TableName);
                if (table == null)
                {
                    errors.Add(new ValidationError
                    {
                        ErrorType = ErrorType.TableRelations,
                        ErrorMessage = "Failed to pass tables relations validation, table " + dt.TableName + " Wasn't found in structure"
                    });
                    continue;
                }

                // Build FK -> "PrimaryTable.PrimaryKey" mapping only for this secondary table
                var fkMap = new Dictionary<string, string>();
                // Only relations in which this table is the secondary side contribute, and if two
                // relations share an FK column, the first one listed wins.
                if (table.Relations != null)
                {
                    foreach (var r in table.Relations.Where(r => r.SecondaryTable.TableName == dt.TableName))
                    {
                        if (!fkMap.ContainsKey(r.FK.Name))
                            fkMap.Add(r.FK.Name, $"{r.PrimaryTable.TableName}.{r.PK.Name}");
                    }
                }

                //validate the different cells to see that it's value is in the correct format
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    int rowNumber = i + 1;

                    for (int colIndex = 0; colIndex < row.ItemArray.Length; colIndex++)
                    {
                        processedCells++;
                        // Progress is reported only on every 100th cell, e.g. cell 300 of 1200
                        // reports 25, so a DataSet with fewer than 100 cells reports nothing from
                        // this pass.
                        int progress = (int)(processedCells / (double)totalCells * 100);
                        if (processedCells % 100 == 0)
                        {
                            ReportProgress.Invoke($"Validating data {processedCells}/{totalCells}", progress);
                        }
                        var cellValue = row[colIndex]?.ToString() ?? string.Empty;

                        //Excel sometimes convert hour format (24h) into a regular datetime value, this converts it back so it won't fail with the validation
                        if (dt.Columns[colIndex].ColumnName.Contains("Hour") && cellValue.Contains("/"))
                        {
                            // Example: "30/12/1899 14:30:00" parses under the current culture to a
                            // TimeOfDay of 14:30:00 and is stored as '14:30:00'. If parsing fails,
                            // the second space-separated token is used, and values without a space
                            // are left unchanged.
                            var DatetimePart = cellValue.Split(' ');
                            if(DatetimePart.Length > 1)
                            {
                                row[colIndex] = DateTime.TryParse(cellValue, out DateTime parsedDate) ? $"'{parsedDate.TimeOfDay}'" : $"'{DatetimePart[1]}'";
                            }
                        }

                        // Re-read because the step above may have rewritten the cell. A quoted
                        // value that parses as a TimeSpan, whether produced above or typed as
                        // '14:30:00', is stored as hh:mm, e.g. 14:30, which drops the seconds.
                        cellValue = row[colIndex]?.ToString() ?? string.Empty;
                        if (dt.Columns[colIndex].ColumnName.Contains("Hour") && cellValue.StartsWith("'") && cellValue.EndsWith("'") && TimeSpan.TryParse(cellValue.Trim('\''), out TimeSpan hour))
                        {
                            row[colIndex] = hour.ToString(@"hh\:mm");
                        }

                        // This possibly rewritten text is what every later check uses. The
                        // structure column is found case-insensitively, and columns without a
                        // match are skipped here.
                        string value = row.ItemArray[colIndex]?.ToString() ?? string.Empty;
                        var columnStructure = table.columnStructures.FirstOrDefault(c => string.Equals(c.Name, dt.Columns[colIndex].ColumnName, StringComparison.OrdinalIgnoreCase));

                        if (columnStructure == null)
                            continue;

                        // FK validation
                        if (fkMap.TryGetValue(columnStructure.Name, out var fkRef) && PrimaryTablesColumnValues.TryGetValue(fkRef, out var allowedPkValues))
                        {
                            // The comparison is exact and ordinal against the collected PK
                            // strings, and an empty cell is checked like any other value, so an
                            // empty FK matches only an empty PK cell.
                            if (!allowedPkValues.Contains(value))
                            {
                                errors.Add(new ValidationError
                                {
                                    ErrorType = ErrorType.TableRelations,
                                    CellValue = value,
                                    RowNumber = rowNumber,
                                    Column = columnStructure,
                                    table = table,
                                    ErrorMessage = $"Orphan record detect, FK {table.TableName}.{columnStructure.Name} with value \"{value}\" was not found as PK {fkRef}"
                                });
                            }
                        }

                        // Type / boundaries / null / length checks
                        var (isValid, errorType) = columnStructure.SqlType.Validate(value, columnStructure);

                        //check for null values
                        if (!columnStructure.Nullable && string.IsNullOrEmpty(value))
                        {
                            // Empty means null, DBNull or an empty string after ToString;
                            // whitespace-only values pass this check.
                            var message = $"Failed to pass values validation, Non nullable column {table.TableName}.{columnStructure.Name} Can't have empty value!";
                            errors.IncorrectOrMissingValueError(columnStructure, value, table, rowNumber, message);
                        }

                        //check fixed lenght
                        if (columnStructure.FixedLength > 0 && value.Length > columnStructure.FixedLength)
                        {
                            // FixedLength is -1 when the script declared no single-number size,
                            // which turns this check off; with nchar(3), the value "ABCD" of
                            // length 4 fails.
                            var message = $"Failed to pass values validation, value \"{value}\" of length \"{value.Length}\" Column {table.TableName}.{columnStructure.Name} Can't have a value of more than {columnStructure.FixedLength} characters!";
                            errors.IncorrectOrMissingValueError(columnStructure, value, table, rowNumber, message);
                        }

                        // The type check result was computed before the empty and length checks.
                        // One cell can gather several errors, added in the order orphan, empty,
                        // length, type, disallowed, and an invalid result adds an error only when
                        // it carries an ErrorType.
                        if (!isValid && errorType.HasValue)
                        {
                            errors.DataStructureError(errorType.Value, columnStructure, value, table, rowNumber);
                        }

                        // disallowed values
                        if (!string.IsNullOrEmpty(value) && columnStructure.AllowedValues != null)
                        {
                            // handle multiple values separated by colon
                            var splittedVals = value.Split(':');
                            // Each colon-separated part must be in the list, compared
                            // case-sensitively. With Open and Closed allowed, "Open:Closed"
                            // passes, "Open:open" fails, and "Open::Closed" fails because the
                            // empty part is never in the list.
                            if (splittedVals.Length > 0 && !splittedVals.All(v => columnStructure.AllowedValues.Contains(v)))
                            {
                                errors.ValueNotAllowedError(columnStructure, value, table, rowNumber);
                            }
                        }
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Adds a validation error for an incorrect or missing value to the specified error collection.
        /// </summary>
        private static void IncorrectOrMissingValueError(this List<ValidationError> errors, ColumnStructure columnStructure, string cellvalue, TableStructure tableStructure, int rowNumber, string message)
        {
            // Shared by the empty-value and length checks. The caller supplies the message, so the
            // ErrorType alone does not tell which of the two checks failed.
            errors.Add(new ValidationError
            {
                ErrorType = ErrorType.IncorrectOrMissingValue,
                Column = columnStructure,
                CellValue = cellvalue,
                RowNumber = rowNumber,
                table = tableStructure,
                ErrorMessage = message
            });
        }

        /// <summary>
        /// Adds a validation error to the error collection for a specific column value in a table structure context.
        /// </summary>
        private static void DataStructureError(this List<ValidationError> errors, ErrorType errorType, ColumnStructure columnStructure, string cellvalue, TableStructure tableStructure, int rowNumber)
        {
            // Only DataStructure and boundaries get a message; any other ErrorType from a
            // validator produces an error with an empty ErrorMessage, which is also what ToString
            // returns.
            string strErrorMessage = string.Empty;
            switch (errorType)
            {
                case ErrorType.DataStructure:
                    strErrorMessage = "Failed to pass structure validation, Value \"" + cellvalue + "\" in " + tableStructure.TableName + "." + columnStructure.Name + " Isn't in a correct format!";
                    break;
                case ErrorType.boundaries:
                    // The limits text comes from the column's own SqlType, so it matches the type
                    // that rejected the value.
                    strErrorMessage = "Failed to pass type boundaries validation, Value \"" + cellvalue + "\" in " + tableStructure.TableName + "." + columnStructure.Name + " exceed the allowed limit, " + columnStructure.SqlType.PrintBoundaries() + "!";
                    break;
            }
            errors.Add(new ValidationError
            {
                ErrorType = errorType,
                Column = columnStructure,
                CellValue = cellvalue,
                RowNumber = rowNumber,
                table = tableStructure,
                ErrorMessage = strErrorMessage
            });
        }


        /// <summary>
        /// Adds a validation error to the collection when a specified value is not allowed for a given column.
        /// </summary>
        private static void ValueNotAllowedError(this List<ValidationError> errors, ColumnStructure columnStructure, string cellvalue, TableStructure tableStructure, int rowNumber)
        {
            // The message lists every allowed value, joined with commas, so a long list produces a
            // long message.
            errors.Add(new ValidationError
            {
                ErrorType = ErrorType.ValueNotAllowed,
                Column = columnStructure,
                CellValue = cellvalue,
                RowNumber = rowNumber,
                table = tableStructure,
                ErrorMessage = "Failed to pass values validation, Value \"" + cellvalue + "\" in " + tableStructure.TableName + "." + columnStructure.Name + " Isn't allowed, can only be: (" + string.Join(", ", columnStructure.AllowedValues) + ")!"
            });
        }

    }
}
