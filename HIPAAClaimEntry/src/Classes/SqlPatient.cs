/*
 * Maps patient records between a DynamicArray claim layout and rows of the StoredPatient table.
 * Subscribers and dependents share one table. A subscriber's data sits at a chosen value position
 * in one set of fields (60–73), and a dependent's data sits at position 1 in another set (90–104).
 * The public Save and Load methods build an SQL condition string and pass it, along with one of
 * the private row mappers, to SaveEntity or LoadEntity on the base class. The mappers read the
 * shared _index field, so every entry point that uses them sets _index first.
 */
using System;
using System.Data;
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System.Windows.Forms;

namespace HIPAAClaimEntry.Classes
{
    class SqlPatient : SqlEntities
    {
        /// <summary>
        /// Sequence name handed to the base constructor; public and static, so every SqlPatient
        /// shares the same value.
        /// </summary>
        public static string SequenceName = "StoredPatient_seq";
        /// <summary>
        /// Column on a dependent row holding its subscriber's ID. It is what separates dependents
        /// from subscribers in the lookups and autocomplete queries below.
        /// </summary>
        private readonly string _subIDField;
        /// <summary>
        /// Value position inside the subscriber fields that the row mappers read and write.
        /// SaveSubscriber and LoadSubscriber set it before handing a mapper to the base class, so a
        /// call that skips that step works on whatever position was set last.
        /// </summary>
        private int _index;
        /// <summary>
        /// Logger for this class's own catch blocks; the constructor gives the base class a
        /// different LogEntry instance.
        /// </summary>
        private readonly LogEntry _log = new LogEntry();

        public SqlPatient(DatabaseUtil db)
            : base(db, "StoredPatient", SequenceName, new LogEntry())
        {
            _idField = "PatientID";
            _subIDField = "PolicyHolderID";
            _nameField = "PatientLastName";
            EntityName = "Patient";
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the subscriber stored at value position index, using PatientID from field 65 at
        /// that position as the row key. Any exception is logged and reported as false.
        /// </summary>
        public bool SaveSubscriber(DynamicArray entity, int index)
        {
            try
            {
                // Must be set before SaveEntity runs, because SaveSubscriberInDb reads _index to
                // pick the position.
                _index = index;
                string id = entity.Value(65, _index).StringValue;
                return SaveEntity(SaveSubscriberInDb, entity, _idField + "='" + Escape(id) + "'");
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return false;
            }
        }

        /// <summary>
        /// Saves the dependent held at position 1 of fields 90–104 and links it to the subscriber
        /// ID from field 65. Exceptions are logged and turned into false.
        /// </summary>
        public bool SaveDependent(DynamicArray entity)
        {
            try
            {
                // A dependent is keyed by its own last and first names plus the subscriber ID from
                // field 65, value 1, not by its own ID in field 95. Two dependents with the same last
                // name under one subscriber are told apart by their first names.
                string name = entity.Value(90, 1).StringValue;
                string id = entity.Value(65, 1).StringValue;
                return SaveEntity(SaveDependentInDb, entity, _nameField + "='" + Escape(name) + "' AND PatientFirstName='" + Escape(entity.Value(91, 1).StringValue) + "' AND " + _subIDField + "='" + Escape(id) + "'");
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return false;
            }
        }

        /// <summary>
        /// Loads a subscriber row into a new DynamicArray at value position index. It returns null
        /// when both arguments are null or empty, when an exception is thrown, or whenever
        /// LoadEntity returns null.
        /// </summary>
        public DynamicArray LoadSubscriber(string entityID, string entityName, int index = 1)
        {
            try
            {
                // Set even on the early-null path, so later callbacks keep this position.
                _index = index;
                if (string.IsNullOrEmpty(entityID) && string.IsNullOrEmpty(entityName)) return null;
                string conditions = SetConditionsForLoading(entityID, entityName);
                return LoadEntity(LoadSubscriberFromDB, conditions);
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the matching raw row without mapping it, so _index is neither needed nor
        /// changed.
        /// </summary>
        public DataRow LoadSubscriberRow(string entityID, string entityName)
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
        /// Finds a dependent by its subscriber's ID and/or its last name (see
        /// SetConditionsForLoadingDep) and maps it into fields 90–104 and 54–57.
        /// </summary>
        public DynamicArray LoadDependent(string entityID, string depName)
        {
            try
            {
                if (string.IsNullOrEmpty(entityID) && string.IsNullOrEmpty(depName)) return null;
                string conditions = SetConditionsForLoadingDep(entityID, depName);
                return LoadEntity(LoadDependentFromDB, conditions);
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return null;
            }
        }

        /// <summary>
        /// Row-only variant of LoadDependent that uses the same conditions.
        /// </summary>
        public DataRow LoadDependentRow(string entityID, string depName)
        {
            try
            {
                if (string.IsNullOrEmpty(entityID) && string.IsNullOrEmpty(depName)) return null;
                string conditions = SetConditionsForLoadingDep(entityID, depName);
                return LoadEntity(conditions);
            }
            catch (Exception e)
            {
                _log.ErrorMessage(e);
                return null;
            }
        }

        /// <summary>
        /// Builds a WHERE-style condition from whichever arguments are not empty strings and joins
        /// them with AND. The ID argument is compared to the subscriber-link column, not to
        /// PatientID. For example, ("S1", "O'Neil") gives PolicyHolderID='S1' AND
        /// PatientLastName='O''Neil'.
        /// </summary>
        protected string SetConditionsForLoadingDep(string entityID, string entityName)
        {
            string conditions = "";
            if (entityID != "")
                conditions = conditions + _subIDField + "='" + Escape(entityID) + "'";
            if (entityName != "")
            {
                if (conditions.Length > 0) conditions = conditions + " AND ";
                conditions = conditions + _nameField + "='" + Escape(entityName) + "'";
            }

            return conditions;
        }

        public AutoCompleteStringCollection SourceForIDTextBox(string subscriberID = "")
        {
            // With a subscriber ID, the list offers only that subscriber's dependents. Without
            // one, it offers rows whose link column is NULL or empty, which is how subscriber rows
            // are stored, since SaveSubscriberInDb does not write PolicyHolderID.
            string conditions = subscriberID != "" ? " WHERE " + _subIDField + "='" + Escape(subscriberID) + "'" : " WHERE " + _subIDField + " IS NULL OR " + _subIDField + "=''";
            return SourceForTextBox(_idField, conditions);
        }

        /// <summary>
        /// Same filtering as SourceForIDTextBox, but it supplies last names instead of IDs.
        /// </summary>
        public AutoCompleteStringCollection SourceForNameTextBox(string subscriberID = "")
        {
            string conditions = subscriberID != "" ? " WHERE " + _subIDField + "='" + Escape(subscriberID) + "'" : " WHERE " + _subIDField + " IS NULL OR " + _subIDField + "=''";
            return SourceForTextBox(_nameField, conditions);
        }

        /// <summary>
        /// Maps one row into a fresh DynamicArray at value position _index. Fields 55, 56, 57 and
        /// 59 hold single values rather than per-position values, so they are filled only for
        /// position 1.
        /// </summary>
        public DynamicArray LoadSubscriberFromDB(DataRow row)
        {
            DynamicArray subscriber = new DynamicArray();
            if (_index == 1)
            {
                // The stored date text is run through Iconv with code D. SaveSubscriberInDb writes
                // it back with Oconv D4/, so the two codes must stay paired.
                if (GetCellValueStr(row, "DateOfDeath", out string dateOfDeath))
                    subscriber.Iconv(dateOfDeath, "D", new[] { 57, 1 });
                GetCellValue(row, "NewBornWeight", subscriber.SubValue(55, 1, 1));
                GetCellValue(row, "IsPregnant", subscriber.Value(56, 1));
            }
            GetCellValue(row, "PatientLastName", subscriber.Value(60, _index));
            GetCellValue(row, "PatientFirstName", subscriber.Value(61, _index));
            GetCellValue(row, "PatientMiddleName", subscriber.Value(62, _index));
            GetCellValue(row, "PatientSuffix", subscriber.Value(63, _index));
            GetCellValue(row, "PatientIDQual", subscriber.Value(64, _index));
            GetCellValue(row, "PatientID", subscriber.Value(65, _index));
            // Packs the optional reference numbers into fields 72 and 73 without gaps. count
            // advances only when GetCellValue reports a value. For example, if MemberNo is empty
            // and ClientNo is present, ClientNo takes sub-position 1 with qualifier 23, and
            // PolicyNo, if present, takes 2.
            int count = 1;
            count = GetREF(row, subscriber, count, "MemberNo", "1W");
            count = GetREF(row, subscriber, count, "ClientNo", "23");
            count = GetREF(row, subscriber, count, "PolicyNo", "1G");
            count = GetREF(row, subscriber, count, "SSN", "SY");
            // The returned count is not needed after the last reference column.
            GetREF(row, subscriber, count, "PropertyCasualtyNo", "Y4");
            GetCellValue(row, "PatientAddress1", subscriber.SubValue(66, _index, 1));
            GetCellValue(row, "PatientAddress2", subscriber.SubValue(66, _index, 2));
            GetCellValue(row, "PatientCity", subscriber.Value(67, _index));
            GetCellValue(row, "PatientState", subscriber.Value(68, _index));
            GetCellValue(row, "PatientZip", subscriber.SubValue(69, _index, 1));
            GetCellValue(row, "PatientCountry", subscriber.SubValue(69, _index, 2));
            GetCellValue(row, "PatientSubdivision", subscriber.SubValue(69, _index, 3));
            GetCellValue(row, "MemberSex", subscriber.Value(71, _index));
            string cellValue;
            if (GetCellValueStr(row, "PatientBirthDate", out cellValue))
                subscriber.Iconv(cellValue, "D", new[] { 70, _index });
            // The contact name, phone and extension go to sub-positions 1, 3 and 5 of field 59,
            // and only for position 1, the same as on save.
            if (_index == 1)
            {
                GetCellValue(row, "ContactName", subscriber.Value(59, 1));
                GetCellValue(row, "ContactPhone", subscriber.Value(59, 3));
                GetCellValue(row, "ContactExt", subscriber.Value(59, 5));
            }

            return subscriber;
        }

        /// <summary>
        /// Maps one row into the dependent layout. Its own data always goes to position 1 of fields
        /// 90–104. It also fills the shared fields 54–57, which the subscriber path fills only for
        /// position 1.
        /// </summary>
        public DynamicArray LoadDependentFromDB(DataRow row)
        {
            DynamicArray dependent = new DynamicArray();
            GetCellValue(row, "PatientLastName", dependent.Value(90, 1));
            GetCellValue(row, "PatientFirstName", dependent.Value(91, 1));
            GetCellValue(row, "PatientMiddleName", dependent.Value(92, 1));
            GetCellValue(row, "PatientSuffix", dependent.Value(93, 1));
            GetCellValue(row, "PatientIDQual", dependent.Value(94, 1));
            GetCellValue(row, "PatientID", dependent.Value(95, 1));
            // The same gap-free packing as in the subscriber loader, but into fields 100
            // (qualifier) and 101 (value).
            int count = 1;
            count = GetREFDep(row, dependent, count, "MemberNo", "1W");
            count = GetREFDep(row, dependent, count, "ClientNo", "23");
            count = GetREFDep(row, dependent, count, "PolicyNo", "1G");
            count = GetREFDep(row, dependent, count, "SSN", "SY");
            count = GetREFDep(row, dependent, count, "PropertyCasualtyNo", "Y4");
            GetCellValue(row, "PatientAddress1", dependent.Value(96, 1));
            GetCellValue(row, "PatientAddress2", dependent.Value(96, 2));
            GetCellValue(row, "PatientCity", dependent.Value(97, 1));
            GetCellValue(row, "PatientState", dependent.Value(98, 1));
            GetCellValue(row, "PatientZip", dependent.SubValue(99, 1, 1));
            GetCellValue(row, "PatientCountry", dependent.SubValue(99, 1, 2));
            GetCellValue(row, "PatientSubdivision", dependent.SubValue(99, 1, 3));
			GetCellValue(row, "MemberSex", dependent.Value(103, 1));
            string cellValue;
            if (GetCellValueStr(row, "PatientBirthDate", out cellValue))
                dependent.Iconv(cellValue, "D", new[] { 102, 1 });

            // The relationship to the subscriber is stored only for dependents; SaveDependentInDb
            // writes it back from the same field.
            GetCellValue(row, "RelationshipToSubscriber", dependent.Value(54, 1));
            if (GetCellValueStr(row, "DateOfDeath", out cellValue))
                dependent.Iconv(cellValue, "D", new[] { 57, 1 });
            GetCellValue(row, "NewBornWeight", dependent.SubValue(55, 1, 1));
            GetCellValue(row, "IsPregnant", dependent.Value(56, 1));
            GetCellValue(row, "ContactName", dependent.Value(104, 1));
            GetCellValue(row, "ContactPhone", dependent.Value(104, 3));
            GetCellValue(row, "ContactExt", dependent.Value(104, 5));

            return dependent;
        }

        /// <summary>
        /// Writes the column value into field 73 at sub-position count. If GetCellValue reports
        /// success, it puts the qualifier at the same sub-position of field 72 and returns count +
        /// 1; otherwise it returns count unchanged.
        /// </summary>
        private int GetREF(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (GetCellValue(row, fieldName, request.SubValue(73, _index, count)))
            {
                request.SubValue(72, _index, count).StringValue = qualifier;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Dependent counterpart of GetREF; it uses fields 101 and 100 at value 1 instead of 73 and
        /// 72 at _index.
        /// </summary>
        private int GetREFDep(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (GetCellValue(row, fieldName, request.SubValue(101, 1, count)))
            {
                request.SubValue(100, 1, count).StringValue = qualifier;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Reverse of LoadSubscriberFromDB for position _index. The reference numbers are routed by
        /// their qualifier rather than by their sub-position, so the order on the array does not
        /// matter.
        /// </summary>
        private void SaveSubscriberInDb(DataRow row, DynamicArray request)
        {
            WriteInCell(row, "PatientLastName", request.Value(60, _index).StringValue);
            WriteInCell(row, "PatientFirstName", request.Value(61, _index).StringValue);
            WriteInCell(row, "PatientMiddleName", request.Value(62, _index).StringValue);
            WriteInCell(row, "PatientSuffix", request.Value(63, _index).StringValue);
            WriteInCell(row, "PatientIDQual", request.Value(64, _index).StringValue);
            WriteInCell(row, "PatientID", request.Value(65, _index).StringValue);
            // The loop bound is the number of entries in the qualifier field 72 at this position.
            int count = request.Value(72, _index).count;
            for (int i = 1; i <= count; i++)
            {
                string columnName;
                switch (request.SubValue(72, _index, i).StringValue)
                {
                    case "1W":
                        columnName = "MemberNo";
                        break;
                    case "23":
                        columnName = "ClientNo";
                        break;
                    case "1G":
                        columnName = "PolicyNo";
                        break;
                    case "SY":
                        columnName = "SSN";
                        break;
                    case "Y4":
                        columnName = "PropertyCasualtyNo";
                        break;
                    default:
                        // An unrecognised qualifier skips its value instead of writing it to any
                        // column.
                        continue;
                }
                WriteInCell(row, columnName, request.SubValue(73, _index, i).StringValue);
            }
            WriteInCell(row, "PatientAddress1", request.SubValue(66, _index, 1).StringValue);
            WriteInCell(row, "PatientAddress2", request.SubValue(66, _index, 2).StringValue);
            WriteInCell(row, "PatientCity", request.Value(67, _index).StringValue);
            WriteInCell(row, "PatientState", request.Value(68, _index).StringValue);
            WriteInCell(row, "PatientZip", request.SubValue(69, _index, 1).StringValue);
            WriteInCell(row, "PatientCountry", request.SubValue(69, _index, 2).StringValue);
            WriteInCell(row, "PatientSubdivision", request.SubValue(69, _index, 3).StringValue);
            WriteInCell(row, "MemberSex", request.Value(71, _index).StringValue);
            WriteInCell(row, "PatientBirthDate", request.Oconv("D4/", new[] { 70, _index }));
            // Position 1 also owns the single-value fields, mirroring the loader's condition.
            if (_index == 1)
            {
                WriteInCell(row, "NewBornWeight", request.SubValue(55, 1, 1).StringValue);
                WriteInCell(row, "IsPregnant", request.Value(56, 1).StringValue);
                WriteInCell(row, "DateOfDeath", request.Oconv("D4/", new[] { 57, 1 }));
                WriteInCell(row, "ContactName", request.Value(59, 1).StringValue);
                WriteInCell(row, "ContactPhone", request.Value(59, 3).StringValue);
                WriteInCell(row, "ContactExt", request.Value(59, 5).StringValue);
            }
        }

        /// <summary>
        /// Reverse of LoadDependentFromDB. It also writes PolicyHolderID from subscriber field 65
        /// value 1, which ties the dependent row to its subscriber and matches the key used in
        /// SaveDependent.
        /// </summary>
        private void SaveDependentInDb(DataRow row, DynamicArray request)
        {
            WriteInCell(row, "PatientLastName", request.Value(90, 1).StringValue);
            WriteInCell(row, "PatientFirstName", request.Value(91, 1).StringValue);
            WriteInCell(row, "PatientMiddleName", request.Value(92, 1).StringValue);
            WriteInCell(row, "PatientSuffix", request.Value(93, 1).StringValue);
            WriteInCell(row, "PatientIDQual", request.Value(94, 1).StringValue);
            WriteInCell(row, "PatientID", request.Value(95, 1).StringValue);
            WriteInCell(row, "PolicyHolderID", request.Value(65, 1).StringValue);
            // The loop is bounded by the dependent qualifier field 100 and routes values from
            // field 101 in the same way as the subscriber save.
            int count = request.Value(100, 1).count;
            for (int i = 1; i <= count; i++)
            {
                string columnName;
                switch (request.SubValue(100, 1, i).StringValue)
                {
                    case "1W":
                        columnName = "MemberNo";
                        break;
                    case "23":
                        columnName = "ClientNo";
                        break;
                    case "1G":
                        columnName = "PolicyNo";
                        break;
                    case "SY":
                        columnName = "SSN";
                        break;
                    case "Y4":
                        columnName = "PropertyCasualtyNo";
                        break;
                    default:
                        continue;
                }
                WriteInCell(row, columnName, request.SubValue(101, 1, i).StringValue);
            }
            WriteInCell(row, "PatientAddress1", request.Value(96, 1).StringValue);
            WriteInCell(row, "PatientAddress2", request.Value(96, 2).StringValue);
            WriteInCell(row, "PatientCity", request.Value(97, 1).StringValue);
            WriteInCell(row, "PatientState", request.Value(98, 1).StringValue);
            WriteInCell(row, "PatientZip", request.SubValue(99, 1, 1).StringValue);
            WriteInCell(row, "PatientCountry", request.SubValue(99, 1, 2).StringValue);
            WriteInCell(row, "PatientSubdivision", request.SubValue(99, 1, 3).StringValue);
			WriteInCell(row, "MemberSex", request.Value(103, 1).StringValue);
			WriteInCell(row, "PatientBirthDate", request.Oconv("D4/", new[] { 102, 1 }));

            WriteInCell(row, "RelationshipToSubscriber", request.Value(54, 1).StringValue);
            WriteInCell(row, "NewBornWeight", request.SubValue(55, 1, 1).StringValue);
            WriteInCell(row, "IsPregnant", request.Value(56, 1).StringValue);
            WriteInCell(row, "DateOfDeath", request.Oconv("D4/", new[] { 57, 1 }));
            WriteInCell(row, "ContactName", request.Value(104, 1).StringValue);
            WriteInCell(row, "ContactPhone", request.Value(104, 3).StringValue);
            WriteInCell(row, "ContactExt", request.Value(104, 5).StringValue);
        }
    }
}
