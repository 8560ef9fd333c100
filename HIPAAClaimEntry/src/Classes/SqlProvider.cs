/*
 * Copies provider records between DynamicArray claim data and rows of the StoredProvider table by
 * way of the SqlEntities base. It handles four array layouts: a billing provider in fields 17–44,
 * a pay-to provider at a chosen position in fields 34–46, a provider at a position inside the
 * field 220–229 block, and an SL layout in fields 1–6. Public save methods build a ProviderID
 * condition and pass the base SaveEntity a private writer that fills a DataRow. Public load
 * methods build an ID/name condition and pass LoadEntity a reader that fills a new DynamicArray.
 * Public methods set the shared ProvPos before the base calls back into the private methods.
 */
using DynamicArrayNamespace;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace HIPAAClaimEntry.Classes {
    /// <summary>
    /// Provider mapper bound to the StoredProvider table. Public entry points catch every
    /// exception, log it through _log, and return false or null instead of throwing.
    /// </summary>
    internal class SqlProvider : SqlEntities {
        /// <summary>
        /// Sequence name handed to the base constructor together with the table name.
        /// </summary>
        public static string SequenceName = "StoredProvider_seq";
        private readonly LogEntry _log = new LogEntry();
        /// <summary>
        /// Position (1-based) of the provider being saved or loaded. Each public method stores it,
        /// and the writer or reader it triggers reads it. Because it lives on the instance, a
        /// second call made before the first callback finishes would change the slot that callback
        /// uses.
        /// </summary>
        private int ProvPos;
        /// <summary>
        /// Allowed entity codes from the last LoadEntity call. LoadProviderFromDB reads them to
        /// replace a loaded entity code that is not in the list.
        /// </summary>
        private string[] _entityTypes;

        /// <summary>
        /// Passes a LogEntry of its own to the base, separate from _log, and sets the column names
        /// that the condition builders below rely on.
        /// </summary>
        public SqlProvider(DatabaseUtil db) :
            base(db, "StoredProvider", SequenceName, new LogEntry())
        {
            // Both condition builders put this column in the WHERE text, so it must match the
            // ProviderID column the writers fill.
            this._idField = "ProviderID";
            // Used only by SetConditionsForLoading when a provider name is given.
            this._nameField = "ProviderName";
            this.AskAboutUpdate = false;
            this.EntityName = "Provider";
        }

        #region "Public Methods"

        /// <summary>
        /// Saves the billing provider, which is keyed by the ID in field 23. Returns the base
        /// SaveEntity result, or false on an empty ID or an exception.
        /// </summary>
        public bool SaveBillingEntity(DynamicArray request)
        {
            try
            {
                // When provider saving is switched off, this reports success without touching the
                // database.
                if (!ClaimEntrySettings.SaveProviders)
                    return true;
                // An empty provider ID gives no usable key, so nothing is saved and false is
                // returned.
                if (request.Field(23).StringValue=="")
                    return false;
                // EscapeValue doubles any single quote in the ID, so "O'Brien" becomes
                // ProviderID='O''Brien' in the condition text.
                return this.SaveEntity(this.SaveBillingProvider, request, this._idField + "='" + EscapeValue(request.Field(23).StringValue) + "'");
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Saves the pay-to provider stored at position pos of fields 34–46, keyed by the ID in
        /// Value(40, pos).
        /// </summary>
        public bool SavePayToEntity(DynamicArray request, int pos)
        {
            try
            {
                // Same settings switch as SaveBillingEntity: disabled saving counts as success.
                if (!ClaimEntrySettings.SaveProviders)
                    return true;
                if (request.Value(40, pos).StringValue=="")
                    return false;
                // ProvPos has to be set before SaveEntity runs, because SavePayToProvider reads
                // every value at this position.
                this.ProvPos = pos;
                return this.SaveEntity(this.SavePayToProvider, request, this._idField + "='" + EscapeValue(request.Value(40, pos).StringValue) + "'");
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }
        
        /// <summary>
        /// Saves the provider at position pos of the 220–229 block, keyed by the ID in text slot 8
        /// of field 221.
        /// </summary>
        public bool SaveEntity(DynamicArray request, int pos)
        {
            try
            {
                // The key comes from sub-value pos, text position 8 of field 221, which is the
                // slot where SaveProviderRows reads ProviderID.
                if (request.TextValue(221, 1, pos, 8).StringValue=="")
                    return false;
                // SaveProviderRows reads ProvPos when the base calls it back, so it must be
                // assigned first.
                this.ProvPos = pos;
                return this.SaveEntity(this.SaveProviderRows, request, this._idField + "='" + EscapeValue(request.TextValue(221, 1, pos, 8).StringValue) + "'");
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Saves an SL-layout provider, keyed by the ID in Value(1, 9). This method has no empty-ID
        /// check and no settings check.
        /// </summary>
        public bool SaveEntitySL(DynamicArray request)
        {
            try
            {
                return this.SaveEntity(this.SaveProviderSLRows, request, this._idField + "='" + EscapeValue(request.Value(1, 9).StringValue) + "'");
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Loads a billing provider by ID and/or name into a new array in the billing layout.
        /// Returns null when both arguments are empty or on an exception.
        /// </summary>
        public DynamicArray LoadBillingEntity(string ProviderID, string ProviderName)
        {
            this.ProvPos = 1;
            return LoadUniqueEntity(this.LoadBillingProviderFromDB, ProviderID, ProviderName);
        }

        /// <summary>
        /// Loads a pay-to provider into position pos of fields 34–46 of a new array.
        /// </summary>
        public DynamicArray LoadPayToEntity(string ProviderID, string ProviderName, int pos)
        {
            // LoadPayToProviderFromDB writes every value at ProvPos, so the position must be
            // stored before the load starts.
            this.ProvPos = pos;
            return LoadUniqueEntity(this.LoadPayToProviderFromDB, ProviderID, ProviderName);
        }

        /// <summary>
        /// Shared path for the billing and pay-to loads. It rejects a call where both keys are null
        /// or empty, builds the condition, and lets the base LoadEntity run the given row reader.
        /// </summary>
        private DynamicArray LoadUniqueEntity(Func<DataRow, DynamicArray> loadEntityFromDb, string ProviderID, string ProviderName)
        {
            try
            {
                // With neither ID nor name there is no condition to search on, so null is returned
                // without a query.
                if (string.IsNullOrEmpty(ProviderID) && string.IsNullOrEmpty(ProviderName))
                    return null;
                string condiciones = this.SetConditionsForLoading(ProviderID, ProviderName);
                return this.LoadEntity(loadEntityFromDb, condiciones);
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads a provider into position pos of the 220–229 block. entityCodes lists the entity
        /// codes allowed there, and pos -1 asks for the slot after the current claim's existing
        /// providers.
        /// </summary>
        public DynamicArray LoadEntity(string ProviderID, string ProviderName, string[] entityCodes, int pos)
        {
            try
            {
                if (string.IsNullOrEmpty(ProviderID) && string.IsNullOrEmpty(ProviderName))
                    return null;
                // Stored here, not passed along, because the row reader LoadProviderFromDB only
                // receives the DataRow.
                this._entityTypes = entityCodes;
                // The entity codes are passed as the params argument. The condition text built
                // from them holds only the ID and name clauses.
                string condiciones = this.SetConditionsForLoading(ProviderID, ProviderName, entityCodes);
                this.ProvPos = pos;
                return this.LoadEntity(this.LoadProviderFromDB, condiciones);
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads a provider into a new array in the SL layout. ProvPos is not assigned here.
        /// </summary>
        public DynamicArray LoadEntitySL(string ProviderID, string ProviderName)
        {
            try
            {
                if (string.IsNullOrEmpty(ProviderID) && string.IsNullOrEmpty(ProviderName))
                    return null;
                string condiciones = this.SetConditionsForLoading(ProviderID, ProviderName);
                return this.LoadEntity(this.LoadProviderSLFromDB, condiciones);
            }
            catch (Exception ex)
            {
                _log.ErrorMessage(ex);
                return null;
            }
        }

        #endregion "Public Methods"

        #region "Private Methods"

        /// <summary>
        /// Builds a billing-layout array from one row. Names and ID go in fields 18–23, reference
        /// numbers in the 28/29 pairs, address in 24–27, contact name in 30, contact methods in the
        /// 31/32 pairs, code and taxonomy in 17, and the pay-to address in slot 1 of fields 41–44.
        /// </summary>
        private DynamicArray LoadBillingProviderFromDB(DataRow row)
        {
            DynamicArray request = new DynamicArray();
            this.GetCellValue(row, "ProviderName", request.Field(18));
            this.GetCellValue(row, "ProviderFirstName", request.Field(19));
            this.GetCellValue(row, "ProviderMiddleName", request.Field(20));
            this.GetCellValue(row, "ProviderSuffix", request.Field(21));
            this.GetCellValue(row, "ProviderIDQual", request.Field(22));
            this.GetCellValue(row, "ProviderID", request.Field(23));
            // Reference slots are filled in a fixed qualifier order, and each present column takes
            // the next free slot. If only EIN and SSN have values, slot 1 gets "EI", slot 2 gets
            // "SY", and the running count ends at 3.
            int count = 1;
            count = this.GetBillingREF(row, request, count, "StateLicense", "0B");
            count = this.GetBillingREF(row, request, count, "ProviderUPIN", "1G");
            count = this.GetBillingREF(row, request, count, "EIN", "EI");
            count = this.GetBillingREF(row, request, count, "SSN", "SY");
            count = this.GetBillingREF(row, request, count, "ProviderCommercialNo", "G2");
            count = this.GetBillingREF(row, request, count, "LocationNo", "LU");
            count = this.GetBillingREF(row, request, count, "PayerID", "2U");
            count = this.GetBillingREF(row, request, count, "ClaimOfficeNo", "FY");
            // The last call's return value is dropped because no later entry needs the next free
            // slot.
            this.GetBillingREF(row, request, count, "NAICCode", "NF");
            this.GetCellValue(row, "ProviderAddress1", request.Value(24, 1));
            this.GetCellValue(row, "ProviderAddress2", request.Value(24, 2));
            this.GetCellValue(row, "ProviderCity", request.Field(25));
            this.GetCellValue(row, "ProviderState", request.Field(26));
            this.GetCellValue(row, "ProviderZip", request.Value(27, 1));
            this.GetCellValue(row, "ProviderCountry", request.Value(27, 2));
            this.GetCellValue(row, "ProviderSubdivision", request.Value(27, 3));
            this.GetCellValue(row, "ProviderContact", request.Field(30));
            // Contact slots restart at 1 and use the same packing as the reference slots.
            count = 1;
            count = this.GetBillingContact(row, request, count, "ProviderTelephone", "TE");
            count = this.GetBillingContact(row, request, count, "ProviderExtension", "EX");
            count = this.GetBillingContact(row, request, count, "ProviderFax", "FX");
            count = this.GetBillingContact(row, request, count, "ProviderEmail", "EM");
            this.GetBillingContact(row, request, count, "ProviderURL", "UR");
            this.GetCellValue(row, "ProviderCode", request.Value(17, 1));
            this.GetCellValue(row, "ProviderTaxonomy", request.Value(17, 3));
            // Field 34 slot 1 is set to a fixed code rather than read from the row.
            request.Value(34, 1).StringValue="87";
            // The billing record also carries a pay-to address, which is placed in slot 1 of
            // fields 41–44 as SavePayToProvider would expect it.
            this.GetCellValue(row, "PayToAddress1", request.SubValue(41, 1, 1));
            this.GetCellValue(row, "PayToAddress2", request.SubValue(41, 1, 2));
            this.GetCellValue(row, "PayToCity", request.Value(42, 1));
            this.GetCellValue(row, "PayToState", request.Value(43, 1));
            this.GetCellValue(row, "PayToZip", request.Value(44, 1));
            return request;
        }

        /// <summary>
        /// Reads one reference column into Value(29, count). Only when GetCellValue reports true
        /// does it write the qualifier into Value(28, count) and advance the count, so absent
        /// columns leave no gaps.
        /// </summary>
        private int GetBillingREF(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.Value(29, count)))
            {
                request.Value(28, count).StringValue = qualifier;
                count = count + 1;
            }
            return count;
        }

        /// <summary>
        /// Same packing as GetBillingREF, but for contact methods: the value goes in field 32 and
        /// the qualifier in field 31.
        /// </summary>
        private int GetBillingContact(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.Value(32, count)))
            {
                request.Value(31, count).StringValue = qualifier;
                count = count + 1;
            }
            return count;
        }

        /// <summary>
        /// Writes a billing-layout array into a DataRow. It is the inverse of
        /// LoadBillingProviderFromDB, except that the entity ID column always receives a fixed code
        /// here.
        /// </summary>
        private void SaveBillingProvider(DataRow row, DynamicArray request)
        {
            // The entity ID column gets a constant, not a value from the array.
            this.WriteInCell(row, "ProviderEntityID", "85");
            this.WriteInCell(row, "ProviderName", request.Field(18).StringValue);
            this.WriteInCell(row, "ProviderFirstName", request.Field(19).StringValue);
            this.WriteInCell(row, "ProviderMiddleName", request.Field(20).StringValue);
            this.WriteInCell(row, "ProviderSuffix", request.Field(21).StringValue);
            this.WriteInCell(row, "ProviderIDQual", request.Field(22).StringValue);
            this.WriteInCell(row, "ProviderID", request.Field(23).StringValue);
            // The loop runs over however many qualifiers field 28 holds, so it follows the packed
            // order the reader produced and not a fixed slot per qualifier.
            int countREF = request.Field(28).count;
            for (int i = 1; i <= countREF; i++)
            {
                string value=request.Value(29, i).StringValue;
                // Each qualifier picks its own column. An unknown qualifier matches no case and is
                // skipped. If a qualifier appears twice, the later slot is written last. Columns
                // whose qualifier is absent are not written by this loop.
                switch (request.Value(28, i).StringValue)
                {
                    case "0B" :
                        this.WriteInCell(row, "StateLicense", value);
                        break;
                    case "1G" :
                        this.WriteInCell(row, "ProviderUPIN", value);
                        break;
                    case "EI":
                        this.WriteInCell(row, "EIN", value);
                        break;
                    case "SY" :
                        this.WriteInCell(row, "SSN", value);
                        break;
                    case "G2" :
                        this.WriteInCell(row, "ProviderCommercialNo", value);
                        break;
                    case "LU" :
                        this.WriteInCell(row, "LocationNo", value);
                        break;
                    case "2U" :
                        this.WriteInCell(row, "PayerID", value);
                        break;
                    case "FY" :
                        this.WriteInCell(row, "ClaimOfficeNo", value);
                        break;
                    case "NF" :
                        this.WriteInCell(row, "NAICCode", value);
                        break;
                }
            }
            // The address layout mirrors the reader: lines in field 24 values 1–2, city 25, state
            // 26, and zip/country/subdivision in field 27 values 1, 2 and 3.
            this.WriteInCell(row, "ProviderAddress1", request.Value(24, 1).StringValue);
            this.WriteInCell(row, "ProviderAddress2", request.Value(24, 2).StringValue);
            this.WriteInCell(row, "ProviderCity", request.Field(25).StringValue);
            this.WriteInCell(row, "ProviderState", request.Field(26).StringValue);
            this.WriteInCell(row, "ProviderZip", request.Value(27, 1).StringValue);
            this.WriteInCell(row, "ProviderCountry", request.Value(27, 2).StringValue);
            this.WriteInCell(row, "ProviderSubdivision", request.Value(27, 3).StringValue);
            this.WriteInCell(row, "ProviderContact", request.Field(30).StringValue);
            // The variable is reused to count the contact qualifiers in field 31, whose values sit
            // in field 32.
            countREF = request.Field(31).count;
            for (int i = 1; i <= countREF; i++)
            {
                string value = request.Value(32, i).StringValue;
                switch (request.Value(31, i).StringValue)
                {
                    case "TE":
                        this.WriteInCell(row, "ProviderTelephone", value);
                        break;
                    case "EX":
                        this.WriteInCell(row, "ProviderExtension", value);
                        break;
                    case "FX":
                        this.WriteInCell(row, "ProviderFax", value);
                        break;
                    case "EM":
                        this.WriteInCell(row, "ProviderEmail", value);
                        break;
                    case "UR":
                        this.WriteInCell(row, "ProviderURL", value);
                        break;
                }
            }
            // Code and taxonomy use values 1 and 3 of field 17. Value 2 is not mapped.
            this.WriteInCell(row, "ProviderCode", request.Value(17, 1).StringValue);
            this.WriteInCell(row, "ProviderTaxonomy", request.Value(17, 3).StringValue);
            // The pay-to address always comes from slot 1, matching where
            // LoadBillingProviderFromDB places it.
            this.WriteInCell(row, "PayToAddress1", request.SubValue(41, 1, 1).StringValue);
            this.WriteInCell(row, "PayToAddress2", request.SubValue(41, 1, 2).StringValue);
            this.WriteInCell(row, "PayToCity", request.Value(42, 1).StringValue);
            this.WriteInCell(row, "PayToState", request.Value(43, 1).StringValue);
            this.WriteInCell(row, "PayToZip", request.Value(44, 1).StringValue);
        }

        /// <summary>
        /// Builds a pay-to-layout array from one row. Every value lands at ProvPos, so several
        /// pay-to providers can share one array shape at different positions.
        /// </summary>
        private DynamicArray LoadPayToProviderFromDB(DataRow row)
        {
            DynamicArray request = new DynamicArray();
            // Unlike the billing reader, this one loads the stored entity ID, into field 34.
            this.GetCellValue(row, "ProviderEntityID", request.Value(34, this.ProvPos));
            this.GetCellValue(row, "ProviderName", request.Value(35, this.ProvPos));
            this.GetCellValue(row, "ProviderFirstName", request.Value(36, this.ProvPos));
            this.GetCellValue(row, "ProviderMiddleName", request.Value(37, this.ProvPos));
            this.GetCellValue(row, "ProviderSuffix", request.Value(38, this.ProvPos));
            this.GetCellValue(row, "ProviderIDQual", request.Value(39, this.ProvPos));
            this.GetCellValue(row, "ProviderID", request.Value(40, this.ProvPos));
            // References are packed as sub-values of fields 45/46 at ProvPos, in the same
            // qualifier order as the billing reader.
            int count = 1;
            count = this.GetPayToREF(row, request, count, "StateLicense", "0B");
            count = this.GetPayToREF(row, request, count, "ProviderUPIN", "1G");
            count = this.GetPayToREF(row, request, count, "EIN", "EI");
            count = this.GetPayToREF(row, request, count, "SSN", "SY");
            count = this.GetPayToREF(row, request, count, "ProviderCommercialNo", "G2");
            count = this.GetPayToREF(row, request, count, "LocationNo", "LU");
            count = this.GetPayToREF(row, request, count, "PayerID", "2U");
            count = this.GetPayToREF(row, request, count, "ClaimOfficeNo", "FY");
            this.GetPayToREF(row, request, count, "NAICCode", "NF");
            // Address lines are sub-values 1 and 2 of field 41 at ProvPos. City, state and zip are
            // single values in fields 42–44.
            this.GetCellValue(row, "ProviderAddress1", request.SubValue(41, this.ProvPos, 1));
            this.GetCellValue(row, "ProviderAddress2", request.SubValue(41, this.ProvPos, 2));
            this.GetCellValue(row, "ProviderCity", request.Value(42, this.ProvPos));
            this.GetCellValue(row, "ProviderState", request.Value(43, this.ProvPos));
            this.GetCellValue(row, "ProviderZip", request.Value(44, this.ProvPos));
            return request;
        }

        /// <summary>
        /// Pay-to version of the reference packing: the value goes to SubValue(46, ProvPos, count),
        /// and only on success is the qualifier set in SubValue(45, ProvPos, count) and the count
        /// advanced.
        /// </summary>
        private int GetPayToREF(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.SubValue(46, this.ProvPos, count)))
            {
                request.SubValue(45, this.ProvPos, count).StringValue = qualifier;
                count = count + 1;
            }
            return count;
        }

        /// <summary>
        /// Writes the pay-to provider at ProvPos into a DataRow. It is the inverse of
        /// LoadPayToProviderFromDB. It has no contact or taxonomy columns.
        /// </summary>
        private void SavePayToProvider(DataRow row, DynamicArray request)
        {
            this.WriteInCell(row, "ProviderEntityID", request.Value(34, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderName", request.Value(35, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderFirstName", request.Value(36, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderMiddleName", request.Value(37, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderSuffix", request.Value(38, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderIDQual", request.Value(39, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderID", request.Value(40, this.ProvPos).StringValue);
            // The qualifier count is taken at ProvPos in field 45, so each position keeps its own
            // list of reference numbers.
            int countREF = request.Value(45, this.ProvPos).count;
            for (int i = 1; i <= countREF; i++)
            {
                string value = request.SubValue(46, this.ProvPos, i).StringValue;
                switch (request.SubValue(45, this.ProvPos, i).StringValue)
                {
                    case "0B":
                        this.WriteInCell(row, "StateLicense", value);
                        break;
                    case "1G":
                        this.WriteInCell(row, "ProviderUPIN", value);
                        break;
                    case "EI":
                        this.WriteInCell(row, "EIN", value);
                        break;
                    case "SY":
                        this.WriteInCell(row, "SSN", value);
                        break;
                    case "G2":
                        this.WriteInCell(row, "ProviderCommercialNo", value);
                        break;
                    case "LU":
                        this.WriteInCell(row, "LocationNo", value);
                        break;
                    case "2U":
                        this.WriteInCell(row, "PayerID", value);
                        break;
                    case "FY":
                        this.WriteInCell(row, "ClaimOfficeNo", value);
                        break;
                    case "NF":
                        this.WriteInCell(row, "NAICCode", value);
                        break;
                }
            }
            this.WriteInCell(row, "ProviderAddress1", request.SubValue(41, this.ProvPos, 1).StringValue);
            this.WriteInCell(row, "ProviderAddress2", request.SubValue(41, this.ProvPos, 2).StringValue);
            this.WriteInCell(row, "ProviderCity", request.Value(42, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderState", request.Value(43, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderZip", request.Value(44, this.ProvPos).StringValue);
        }

        /// <summary>
        /// Builds an array holding one provider in the 220–229 block at ProvPos. Text positions
        /// inside field 221 carry name parts and the ID. The reference pairs are in 227/228, the
        /// contact pairs in 225/226, the address in 222/223, and code/taxonomy in 224.
        /// </summary>
        private DynamicArray LoadProviderFromDB(DataRow row)
        {
            DynamicArray request = new DynamicArray();
            // -1 means "append": the provider goes in the slot after those the current claim
            // already has in field 220 value 1. With two existing entries the slot is 3. That slot
            // then stays in ProvPos until the next public call sets it.
            if (this.ProvPos==-1)
            {
                this.ProvPos = ClaimEntry.ItemClaim.Value(220, 1).count + 1;
            }
            this.GetCellValue(row, "ProviderName", request.TextValue(221, 1, this.ProvPos, 2));
            this.GetCellValue(row, "ProviderFirstName", request.TextValue(221, 1, this.ProvPos, 3));
            this.GetCellValue(row, "ProviderMiddleName", request.TextValue(221, 1, this.ProvPos, 4));
            this.GetCellValue(row, "ProviderSuffix", request.TextValue(221, 1, this.ProvPos, 6));
            this.GetCellValue(row, "ProviderIDQual", request.TextValue(221, 1, this.ProvPos, 7));
            this.GetCellValue(row, "ProviderID", request.TextValue(221, 1, this.ProvPos, 8));
            // The entity code is loaded before the check below so the stored value can be compared
            // with the allowed list.
            this.GetCellValue(row, "ProviderEntityID", request.SubValue(220, 1, this.ProvPos));
            // If allowed codes were given and the stored code is not among them, the first allowed
            // code is used. For example, with allowed {"A","B"} and a stored "C", the slot becomes
            // "A". A null or empty list keeps the stored code.
            if (this._entityTypes != null && this._entityTypes.Length>0 && !this._entityTypes.Contains((string)request.SubValue(220, 1, this.ProvPos)))
            {
                request.SubValue(220, 1, this.ProvPos).StringValue = this._entityTypes[0];
            }
            // References are packed at text positions 1, 2 and so on under field 228, with the
            // qualifiers placed under field 227 at the same positions.
            int count = 1;            
            count = this.GetREF(row, request, count, this.ProvPos, "StateLicense", "0B");
            count = this.GetREF(row, request, count, this.ProvPos, "ProviderUPIN", "1G");
            count = this.GetREF(row, request, count, this.ProvPos, "EIN", "EI");
            count = this.GetREF(row, request, count, this.ProvPos, "SSN", "SY");
            count = this.GetREF(row, request, count, this.ProvPos, "ProviderCommercialNo", "G2");
            count = this.GetREF(row, request, count, this.ProvPos, "LocationNo", "LU");
            count = this.GetREF(row, request, count, this.ProvPos, "PayerID", "2U");
            count = this.GetREF(row, request, count, this.ProvPos, "ClaimOfficeNo", "FY");
            this.GetREF(row, request, count, this.ProvPos, "NAICCode", "NF");
            // Address lines go in text positions 1–2 of field 222. City, state, zip, country and
            // subdivision use positions 1, 2, 3, 4 and 7 of field 223.
            this.GetCellValue(row, "ProviderAddress1", request.TextValue(222, 1, this.ProvPos, 1));
            this.GetCellValue(row, "ProviderAddress2", request.TextValue(222, 1, this.ProvPos, 2));
            this.GetCellValue(row, "ProviderCity", request.TextValue(223, 1, this.ProvPos, 1));
            this.GetCellValue(row, "ProviderState", request.TextValue(223, 1, this.ProvPos, 2));
            this.GetCellValue(row, "ProviderZip", request.TextValue(223, 1, this.ProvPos, 3));
            this.GetCellValue(row, "ProviderCountry", request.TextValue(223, 1, this.ProvPos, 4));
            this.GetCellValue(row, "ProviderSubdivision", request.TextValue(223, 1, this.ProvPos, 7));
            // The contact name is a sub-value of field 229. The contact methods are packed under
            // fields 225/226 below.
            this.GetCellValue(row, "ProviderContact", request.SubValue(229, 1, this.ProvPos));
            count = 1;
            count = this.GetContact(row, request, count, this.ProvPos, "ProviderTelephone", "TE");
            count = this.GetContact(row, request, count, this.ProvPos, "ProviderExtension", "EX");
            count = this.GetContact(row, request, count, this.ProvPos, "ProviderFax", "FX");
            count = this.GetContact(row, request, count, this.ProvPos, "ProviderEmail", "EM");
            this.GetContact(row, request, count, this.ProvPos, "ProviderURL", "UR");
            // Code and taxonomy use text positions 1 and 3 of field 224, like values 1 and 3 of
            // field 17 in the billing layout.
            this.GetCellValue(row, "ProviderCode", request.TextValue(224, 1, this.ProvPos, 1));
            this.GetCellValue(row, "ProviderTaxonomy", request.TextValue(224, 1, this.ProvPos, 3));
            return request;
        }

        /// <summary>
        /// Reads a reference column into TextValue(228, 1, i, count). Only when that succeeds does
        /// it set the qualifier at field 227 and advance the count.
        /// </summary>
        private int GetREF(DataRow row, DynamicArray request, int count, int i, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.TextValue(228, 1, i, count)))
            {
                request.TextValue(227, 1, i, count).StringValue = qualifier;
                count = count + 1;
            }
            return count;
        }

        /// <summary>
        /// Contact-method version of GetREF: the value goes in field 226 and the qualifier in field
        /// 225, at position i, slot count.
        /// </summary>
        private int GetContact(DataRow row, DynamicArray request, int count, int i, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.TextValue(226, 1, i, count)))
            {
                request.TextValue(225, 1, i, count).StringValue = qualifier;
                count = count + 1;
            }
            return count;
        }

        /// <summary>
        /// Writes the provider at ProvPos of the 220–229 block into a DataRow. It is the inverse of
        /// LoadProviderFromDB.
        /// </summary>
        private void SaveProviderRows(DataRow row, DynamicArray request)
        {
            //If required values are missing it doesn't record this row            
            if (request.SubValue(220, 1, this.ProvPos).StringValue == "" || request.TextValue(221, 1, this.ProvPos, 8).StringValue == "")
                return;
            // Only reached when both the entity code and the ID are non-empty, so the row always
            // gets both.
            this.WriteInCell(row, "ProviderEntityID", request.SubValue(220, 1, this.ProvPos).StringValue);
            this.WriteInCell(row, "ProviderName", request.TextValue(221, 1, this.ProvPos, 2).StringValue);
            this.WriteInCell(row, "ProviderFirstName", request.TextValue(221, 1, this.ProvPos, 3).StringValue);
            this.WriteInCell(row, "ProviderMiddleName", request.TextValue(221, 1, this.ProvPos, 4).StringValue);
            this.WriteInCell(row, "ProviderSuffix", request.TextValue(221, 1, this.ProvPos, 6).StringValue);
            this.WriteInCell(row, "ProviderIDQual", request.TextValue(221, 1, this.ProvPos, 7).StringValue);
            this.WriteInCell(row, "ProviderID", request.TextValue(221, 1, this.ProvPos, 8).StringValue);
            // The reference count is read from field 227 at ProvPos, so the loop visits exactly
            // the qualifier slots that provider has.
            int countREF = request.SubValue(227, 1, this.ProvPos).count;
            for (int i = 1; i <= countREF; i++)
            {
                string value = request.TextValue(228, 1, this.ProvPos, i).StringValue;
                switch (request.TextValue(227, 1, this.ProvPos, i).StringValue)
                {
                    case "0B" :
                        this.WriteInCell(row, "StateLicense", value);
                        break;
                    case "1G":
                        this.WriteInCell(row, "ProviderUPIN", value);
                        break;
                    case "EI":
                        this.WriteInCell(row, "EIN", value);
                        break;
                    case "SY":
                        this.WriteInCell(row, "SSN", value);
                        break;
                    case "G2":
                        this.WriteInCell(row, "ProviderCommercialNo", value);
                        break;
                    case "LU":
                        this.WriteInCell(row, "LocationNo", value);
                        break;
                    case "2U":
                        this.WriteInCell(row, "PayerID", value);
                        break;
                    case "FY":
                        this.WriteInCell(row, "ClaimOfficeNo", value);
                        break;
                    case "NF":
                        this.WriteInCell(row, "NAICCode", value);
                        break;
                }
            }
            this.WriteInCell(row, "ProviderAddress1", request.TextValue(222, 1, this.ProvPos, 1).StringValue);
            this.WriteInCell(row, "ProviderAddress2", request.TextValue(222, 1, this.ProvPos, 2).StringValue);
            this.WriteInCell(row, "ProviderCity", request.TextValue(223, 1, this.ProvPos, 1).StringValue);
            this.WriteInCell(row, "ProviderState", request.TextValue(223, 1, this.ProvPos, 2).StringValue);
            this.WriteInCell(row, "ProviderZip", request.TextValue(223, 1, this.ProvPos, 3).StringValue);
            this.WriteInCell(row, "ProviderCountry", request.TextValue(223, 1, this.ProvPos, 4).StringValue);
            this.WriteInCell(row, "ProviderSubdivision", request.TextValue(223, 1, this.ProvPos, 7).StringValue);
            this.WriteInCell(row, "ProviderContact", request.SubValue(229, 1, this.ProvPos).StringValue);
            // Contact qualifiers for this provider are counted in field 225, and their values come
            // from field 226 at the same positions.
            countREF = request.SubValue(225, 1, this.ProvPos).count;
            for (int i = 1; i <= countREF; i++)
            {
                string value = request.TextValue(226, 1, this.ProvPos, i).StringValue;
                switch (request.TextValue(225, 1, this.ProvPos, i).StringValue)
                {
                    case "TE" :
                        this.WriteInCell(row, "ProviderTelephone", value);
                        break;
                    case "EX" :
                        this.WriteInCell(row, "ProviderExtension", value);
                        break;
                    case "FX":
                        this.WriteInCell(row, "ProviderFax", value);
                        break;
                    case "EM":
                        this.WriteInCell(row, "ProviderEmail", value);
                        break;
                    case "UR":
                        this.WriteInCell(row, "ProviderURL", value);
                        break;
                }
            }
            this.WriteInCell(row, "ProviderCode", request.TextValue(224, 1, this.ProvPos, 1).StringValue);
            this.WriteInCell(row, "ProviderTaxonomy", request.TextValue(224, 1, this.ProvPos, 3).StringValue);
        }

        /// <summary>
        /// Writes an SL-layout array into a DataRow. Field 1 holds the entity code, name parts and
        /// ID. Field 4 holds qualifier/value pairs as sub-values 1 and 2. Fields 2, 3 and 5 hold
        /// the address, city-line and code data. Field 6 holds the contact name and contact pairs.
        /// </summary>
        private void SaveProviderSLRows(DataRow row, DynamicArray request) {
            this.WriteInCell(row, "ProviderEntityID", request.Value(1, 1).StringValue);
            this.WriteInCell(row, "ProviderName", request.Value(1, 3).StringValue);
            this.WriteInCell(row, "ProviderFirstName", request.Value(1, 4).StringValue);
            this.WriteInCell(row, "ProviderMiddleName", request.Value(1, 5).StringValue);
            this.WriteInCell(row, "ProviderSuffix", request.Value(1, 7).StringValue);
            this.WriteInCell(row, "ProviderIDQual", request.Value(1, 8).StringValue);
            this.WriteInCell(row, "ProviderID", request.Value(1, 9).StringValue);
            // Each value of field 4 is one reference entry: sub-value 1 is the qualifier and
            // sub-value 2 is the number.
            int countREF = request.Field(4).count;
            for (int i = 1; i <= countREF; i++)
            {
                string value = request.SubValue(4, i, 2).StringValue;
                switch (request.SubValue(4, i, 1).StringValue)
                {
                    case "0B":
                        this.WriteInCell(row, "StateLicense", value);
                        break;
                    case "1G":
                        this.WriteInCell(row, "ProviderUPIN", value);
                        break;
                    case "EI":
                        this.WriteInCell(row, "EIN", value);
                        break;
                    case "SY":
                        this.WriteInCell(row, "SSN", value);
                        break;
                    case "G2":
                        this.WriteInCell(row, "ProviderCommercialNo", value);
                        break;
                    case "LU":
                        this.WriteInCell(row, "LocationNo", value);
                        break;
                    case "2U":
                        this.WriteInCell(row, "PayerID", value);
                        break;
                    case "FY":
                        this.WriteInCell(row, "ClaimOfficeNo", value);
                        break;
                    case "NF":
                        this.WriteInCell(row, "NAICCode", value);
                        break;
                }
            }
            this.WriteInCell(row, "ProviderAddress1", request.Value(2, 1).StringValue);
            this.WriteInCell(row, "ProviderAddress2", request.Value(2, 2).StringValue);
            this.WriteInCell(row, "ProviderCity", request.Value(3, 1).StringValue);
            this.WriteInCell(row, "ProviderState", request.Value(3, 2).StringValue);
            this.WriteInCell(row, "ProviderZip", request.Value(3, 3).StringValue);
            this.WriteInCell(row, "ProviderCountry", request.Value(3, 4).StringValue);
            this.WriteInCell(row, "ProviderSubdivision", request.Value(3, 7).StringValue);
            // Field 6 value 2 is the contact name. Value 1 holds the code that
            // LoadProviderSLFromDB sets, and it is not written back.
            this.WriteInCell(row, "ProviderContact", request.Value(6, 2).StringValue);
            // In field 6, contact pairs start at value 3 as qualifier then value. With a count of
            // 6, the loop reads pairs (3,4) and (5,6).
            countREF = request.Field(6).count;
            for (int i = 3; i <= countREF; i += 2)
            {
                string value = request.Value(6, i + 1).StringValue;
                switch (request.Value(6, i).StringValue)
                {
                    case "TE":
                        this.WriteInCell(row, "ProviderTelephone", value);
                        break;
                    case "EX":
                        this.WriteInCell(row, "ProviderExtension", value);
                        break;
                    case "FX":
                        this.WriteInCell(row, "ProviderFax", value);
                        break;
                    case "EM":
                        this.WriteInCell(row, "ProviderEmail", value);
                        break;
                    case "UR":
                        this.WriteInCell(row, "ProviderURL", value);
                        break;
                }
            }
            this.WriteInCell(row, "ProviderCode", request.Value(5, 1).StringValue);
            this.WriteInCell(row, "ProviderTaxonomy", request.Value(5, 3).StringValue);
        }

        /// <summary>
        /// Builds an SL-layout array from one row. It is the inverse of SaveProviderSLRows.
        /// </summary>
        private DynamicArray LoadProviderSLFromDB(DataRow row)
        {
            DynamicArray request = new DynamicArray();
            this.GetCellValue(row, "ProviderName", request.Value(1, 3));
            this.GetCellValue(row, "ProviderFirstName", request.Value(1, 4));
            this.GetCellValue(row, "ProviderMiddleName", request.Value(1, 5));
            this.GetCellValue(row, "ProviderSuffix", request.Value(1, 7));
            this.GetCellValue(row, "ProviderIDQual", request.Value(1, 8));
            this.GetCellValue(row, "ProviderID", request.Value(1, 9));
            // The entity code is loaded into value 1 of field 1.
            this.GetCellValue(row, "ProviderEntityID", request.Value(1, 1));
            int count = 1;
            count = this.GetREF_SL(row, request, count, this.ProvPos, "StateLicense", "0B");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "ProviderUPIN", "1G");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "EIN", "EI");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "SSN", "SY");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "ProviderCommercialNo", "G2");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "LocationNo", "LU");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "PayerID", "2U");
            count = this.GetREF_SL(row, request, count, this.ProvPos, "ClaimOfficeNo", "FY");
            this.GetREF_SL(row, request, count, this.ProvPos, "NAICCode", "NF");
            this.GetCellValue(row, "ProviderAddress1", request.Value(2, 1));
            this.GetCellValue(row, "ProviderAddress2", request.Value(2, 2));
            this.GetCellValue(row, "ProviderCity", request.Value(3, 1));
            this.GetCellValue(row, "ProviderState", request.Value(3, 2));
            this.GetCellValue(row, "ProviderZip", request.Value(3, 3));
            this.GetCellValue(row, "ProviderCountry", request.Value(3, 4));
            this.GetCellValue(row, "ProviderSubdivision", request.Value(3, 7));
            // Contact pairs in field 6 start at value 3 and take two values each. Values 1 and 2
            // are kept for the header filled below.
            count = 3;
            count = this.GetContactSL(row, request, count, "ProviderTelephone", "TE");
            count = this.GetContactSL(row, request, count, "ProviderExtension", "EX");
            count = this.GetContactSL(row, request, count, "ProviderFax", "FX");
            count = this.GetContactSL(row, request, count, "ProviderEmail", "EM");
            count = this.GetContactSL(row, request, count, "ProviderURL", "UR");
            // The header code and contact name are filled only when at least one contact method
            // was found. With telephone and email present, count goes 3→5→7, and values 1–2 get
            // the header. With no methods, field 6 stays empty, contact name included.
            if (count > 3)
            {
                request.Value(6, 1).StringValue = "IC";
                this.GetCellValue(row, "ProviderContact", request.Value(6, 2));
            }
            this.GetCellValue(row, "ProviderCode", request.Value(5, 1));
            this.GetCellValue(row, "ProviderTaxonomy", request.Value(5, 3));
            // Sets the base class's _loadedArray flag. Of the readers here, only the SL one does
            // this.
            this._loadedArray = true;
            return request;
        }

        /// <summary>
        /// Packs a reference into field 4: the number goes to SubValue(4, count, 2) and, on
        /// success, the qualifier to SubValue(4, count, 1). Each entry therefore occupies its own
        /// value of field 4.
        /// </summary>
        private int GetREF_SL(DataRow row, DynamicArray request, int count, int i, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.SubValue(4, count, 2))) {
                request.SubValue(4, count, 1).StringValue = qualifier;
                count = count + 1;
            }
            return count;
        }

        /// <summary>
        /// Stores a contact method as two consecutive values of field 6: the qualifier at count and
        /// the number at count + 1. It returns count + 2 when the column had a value.
        /// </summary>
        private int GetContactSL(DataRow row, DynamicArray request, int count, string fieldName, string qualifier)
        {
            if (this.GetCellValue(row, fieldName, request.Value(6, count + 1)))
            {
                request.Value(6, count).StringValue = qualifier;
                count = count + 2;
            }
            return count;
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so "a'b" becomes "a''b". Null
        /// stays null.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion "Private Methods"

        /// <summary>
        /// Builds the WHERE text used to load a provider. The result is "ID='x'", "Name='y'", both
        /// joined by " AND ", or "" when both inputs are empty. The entityType values are not
        /// included in the text.
        /// </summary>
        protected string SetConditionsForLoading(string entityID, string entityName, params string[] entityType)
        {
            string conditions = "";
            // A non-empty ID becomes the first clause. The ID column is the one set in the
            // constructor.
            if (entityID != "")
            {
                conditions = conditions + this._idField + "='" + EscapeValue(entityID) + "'";
            }
            // The name clause is added after the ID clause, with " AND " between them only when an
            // ID clause already exists.
            if (entityName != "")
            {
                if (conditions.Length > 0)
                {
                    conditions = conditions + " AND ";
                }
                conditions = conditions + this._nameField + "='" + EscapeValue(entityName) + "'";
            }
            return conditions;
        }
    }
}
