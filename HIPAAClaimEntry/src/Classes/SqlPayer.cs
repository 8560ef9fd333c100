/*
 * Maps payer records between a DynamicArray claim layout and the StoredPayer table, with each
 * payer sitting at a value position in fields 80–88. LoadPayer and SavePayer record the position
 * in _index and then pass LoadPayerFromDB or SavePayerInDb to the base class's LoadEntity or
 * SaveEntity, which use that position. Reference numbers go into fields 87 (qualifier) and 88
 * (value), and a fixed qualifier-to-column table links them to four columns. The autocomplete
 * helpers build condition strings for SourceForTextBox.
 */
using System;
using System.Data;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System.Windows.Forms;

namespace HIPAAClaimEntry.Classes
{
    class SqlPayer : SqlEntities
    {
        public static string SequenceName = "StoredPayer_seq";
        /// <summary>
        /// Payer position that the row mappers read. It is set only by LoadPayer and SavePayer.
        /// </summary>
        private int _index;
        private readonly LogEntry _log = new LogEntry();

        public SqlPayer(DatabaseUtil db)
            : base(db, "StoredPayer", SequenceName, new LogEntry())
        {
            _idField = "PayerID";
            _nameField = "PayerName";
            EntityName = "Payer";
        }

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals; null stays null.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns null without touching _index when both arguments are null or empty. Otherwise it
        /// records the position and maps the first result of LoadEntity.
        /// </summary>
        public DynamicArray LoadPayer(string entityID, string entityName, int index = 1)
        {
            try
            {
                if (string.IsNullOrEmpty(entityID) && string.IsNullOrEmpty(entityName)) return null;
                _index = index;
                string conditions = SetConditionsForLoading(entityID, entityName);
                return LoadEntity(LoadPayerFromDB, conditions);
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the unmapped row; it does not use _index.
        /// </summary>
        public DataRow LoadPayerRow(string entityID, string entityName)
        {
            try
            {
                if (string.IsNullOrEmpty(entityID) && string.IsNullOrEmpty(entityName)) return null;
                string conditions = SetConditionsForLoading(entityID, entityName);
                return LoadEntity(conditions);
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return null;
            }
        }

        /// <summary>
        /// Fills position _index. The reference numbers are packed without gaps: count starts at 1
        /// and rises only when a column yields a value, so a payer with only NAICCode gets it at
        /// sub-position 1 with qualifier NF.
        /// </summary>
        public DynamicArray LoadPayerFromDB(DataRow row)
        {
            DynamicArray payer = new DynamicArray();
            GetCellValue(row, "PayerName", payer.Value(80, _index));
            GetCellValue(row, "PayerIDQual", payer.Value(81, _index));
            GetCellValue(row, "PayerID", payer.Value(82, _index));
            GetCellValue(row, "PayerAddress1", payer.SubValue(83, _index, 1));
            GetCellValue(row, "PayerAddress2", payer.SubValue(83, _index, 2));
            GetCellValue(row, "PayerCity", payer.Value(84, _index));
            GetCellValue(row, "PayerState", payer.Value(85, _index));
            GetCellValue(row, "PayerZip", payer.Value(86, _index));
            int count = 1;
            count = GetREF(row, payer, count, "PayerIDNo", "2U");
            count = GetREF(row, payer, count, "ClaimOfficeNo", "FY");
            count = GetREF(row, payer, count, "NAICCode", "NF");
            GetREF(row, payer, count, "FederalTaxID", "TJ");
            return payer;
        }

        /// <summary>
        /// Saves the payer at position index, keyed on PayerID from field 82 at that position.
        /// Exceptions are logged and reported as false.
        /// </summary>
        public bool SavePayer(DynamicArray entity, int index)
        {
            try
            {
                _index = index;
                string id = entity.Value(82, index).StringValue;
                return SaveEntity(SavePayerInDb, entity, _idField + "='" + Escape(id) + "'");
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return false;
            }
        }

        private void SavePayerInDb(DataRow row, DynamicArray request)
        {
            WriteInCell(row, "PayerName", request.Value(80, _index).StringValue);
            WriteInCell(row, "PayerIDQual", request.Value(81, _index).StringValue);
            WriteInCell(row, "PayerID", request.Value(82, _index).StringValue);
            // The loop bound comes from the value field 88, whereas the subscriber save in
            // SqlPatient counts the qualifier field.
            int count = request.Value(88, _index).count;
            for (int i = 1; i <= count; i++)
            {
                string columnName;
                switch (request.SubValue(87, _index, i).StringValue)
                {
                    case "2U":
                        columnName = "PayerIDNo";
                        break;
                    case "FY":
                        columnName = "ClaimOfficeNo";
                        break;
                    case "NF":
                        columnName = "NAICCode";
                        break;
                    case "TJ":
                        columnName = "FederalTaxID";
                        break;
                    default:
                        // Qualifiers outside the four known codes are skipped.
                        continue;
                }
                WriteInCell(row, columnName, request.SubValue(88, _index, i).StringValue);
            }
            WriteInCell(row, "PayerAddress1", request.SubValue(83, _index, 1).StringValue);
            WriteInCell(row, "PayerAddress2", request.SubValue(83, _index, 2).StringValue);
            WriteInCell(row, "PayerCity", request.Value(84, _index).StringValue);
            WriteInCell(row, "PayerState", request.Value(85, _index).StringValue);
            WriteInCell(row, "PayerZip", request.Value(86, _index).StringValue);
        }

        /// <summary>
        /// Writes the column into field 88 at sub-position count. If GetCellValue reports success,
        /// it sets the matching qualifier in field 87 and returns count + 1.
        /// </summary>
        private int GetREF(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (GetCellValue(row, fieldName, request.SubValue(88, _index, count)))
            {
                request.SubValue(87, _index, count).StringValue = qualifier;
                count++;
            }
            return count;
        }

        public AutoCompleteStringCollection SourceForIDTextBox(string payerID = "")
        {
            // A non-empty payerID narrows the list to rows with that exact PayerID; an empty one
            // passes no condition.
            string conditions = payerID != "" ? " WHERE " + _idField + "='" + Escape(payerID) + "'" : "";
            return SourceForTextBox(_idField, conditions);
        }

        public AutoCompleteStringCollection SourceForNameTextBox(string payerID = "")
        {
            // Filters on PayerID, not on name, but returns PayerName values.
            string conditions = payerID != "" ? " WHERE " + _idField + "='" + Escape(payerID) + "'" : "";
            return SourceForTextBox(_nameField, conditions);
        }
    }
}
