/*
 * Turns one multivalued claim record into a single spreadsheet header row, calling
 * WriteInHeaderCell once per named column in a fixed order: interchange data, then billing and
 * pay-to parties, subscriber, patient, claim-level providers, payers, other payers, dates,
 * diagnoses, procedures, references, codes, conditions and repricing. Most columns are direct
 * reads of a field, value, subvalue or fourth-level position. Qualifier lists are searched with
 * Locate, and the position found indexes a parallel field that holds the data. Coded values are
 * looked up in the shared Dictionaries and DictionariesEntry tables, and outside compatible mode
 * they are written as code plus description. Reference numbers go through Write2300REF, and the
 * SuppressProcICD setting is read from the main RegistryWrapper instance.
 */
using DynamicArrayNamespace;
using HIPAABase;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using System;
using System.Linq;

namespace HIPAAClaimMaster.Classes
{
    public abstract partial class Spreadsheet837
    {
        /// <summary>
        /// Writes one spreadsheet header row for a single claim, one named cell per call to
        /// WriteInHeaderCell. In compatible mode, coded values are written as the bare code;
        /// otherwise a known code is written as "code - description". The claim record is a
        /// multivalued record: Field(n) is attribute n, Value(n, v) is value v, SubValue(n, v, s)
        /// is subvalue s, and TextValue adds a fourth level.
        /// </summary>
        protected void WriteHeaderRow(DynamicArray _itemClaim, string transactionType, bool isCompatibleMode = false, int id = 0)
        {
            // f holds the position returned by the latest qualifier Locate, and g the position of
            // an entity code in value 1 of field 220. Both are reused by many blocks, so every
            // read of f or g must follow the Locate that set it in the same block.
            int f, g;
            // qual starts empty and is set by each branch of the federal tax ID search before it
            // is written.
            string qual = string.Empty;
            string id1;
            // key is a scratch value reused for almost every code lookup. Each block assigns it
            // before testing the dictionaries, so it never carries a value from one block to the
            // next by design.
            string key = string.Empty;
            // key2 is used only inside the condition loop, where key already holds the column
            // infix.
            string key2;
            // tPaid carries the formatted paid amount for one other payer at a time. It is cleared
            // between the first and second other payer.
            string tPaid;
            string itemType;
            // value accumulates the ":"-joined adjustment amounts. It is reset to empty before
            // each payer's loop.
            string value;

            // The row ID comes from the caller's id argument, which defaults to 0; it is not read
            // from the claim record.
            WriteInHeaderCell("ID", id.ToString());
            // Field(n).StringValue returns the whole attribute, which can contain value marks, as
            // the TypeOfBill column shows when it replaces them.
            WriteInHeaderCell("ClaimNo", _itemClaim.Field(110).StringValue);
            // The total charge is field 111 through MR2. For example, a stored 150000 is written
            // as "1500.00".
            WriteInHeaderCell("Amount", _itemClaim.Oconv("MR2", 111));
            // Fields 132 and 133 are parallel lists. Locate finds the position of a qualifier in
            // 132, and the amount is read from the same position in 133. MR2 writes a stored
            // integer with two implied decimals, so 12345 is written as "123.45".
            if (_itemClaim.Field(132).Locate("C5", out f, "AL"))
            {
                WriteInHeaderCell("EstimatedAmountDue", _itemClaim.Oconv("MR2", 133, f));
            }
            else
            {
                // Writing a blank when C5 is missing means this column gets a value on every row,
                // unlike columns that are written only when their qualifier is found.
                WriteInHeaderCell("EstimatedAmountDue", "");
            }
            // F3 selects the patient's estimated amount from the same 132/133 pair. The search
            // starts fresh and overwrites f.
            if (_itemClaim.Field(132).Locate("F3", out f, "AL"))
            {
                WriteInHeaderCell("PatientEstimatedAmountDue", _itemClaim.Oconv("MR2", 133, f));
            }
            else
            {
                WriteInHeaderCell("PatientEstimatedAmountDue", "");
            }    
            // Field 11 holds the source file name, and field 12 the test or production flag.
            WriteInHeaderCell("Filename", _itemClaim.Field(11).StringValue);
            // Value 4 of field 2 is the version text. The same value decides which subvalue
            // OrthodonticYesNo reads further down, depending on whether it contains "4010".
            WriteInHeaderCell("Version", _itemClaim.Value(2, 4).StringValue);
            // Values 1 and 2 of field 13 hold the image path and the image file name.
            WriteInHeaderCell("ImageFilePath", _itemClaim.Value(13, 1).StringValue);
            WriteInHeaderCell("ImageFilename", _itemClaim.Value(13, 2).StringValue);
            WriteInHeaderCell("Test_Prod", _itemClaim.Field(12).StringValue);
            // The trading partner ID type is read from value 2 of field 1 and the ID from value 1,
            // so the two columns are written in the opposite order from storage.
            WriteInHeaderCell("TradingPartnerIDType", _itemClaim.Value(1, 2).StringValue);
            WriteInHeaderCell("TradingPartnerID", _itemClaim.Value(1, 1).StringValue);

            // D4/ formats the stored date with a four-digit year and slashes. An empty result
            // writes a blank cell. A non-empty result is written only if DateTime.TryParse accepts
            // it, so a value that will not parse leaves the cell unwritten rather than blank.
            if (string.IsNullOrEmpty(_itemClaim.Oconv("D4/", 3, 1)))
            {
                WriteInHeaderCell("TransactionDate", "");
            }
            else
            {
                // This parse passes StringFunc.EngCulture. The receive date and the occurrence
                // span dates further down call TryParse without a culture, so their acceptance
                // follows the machine's current culture.
                if(DateTime.TryParse(_itemClaim.Oconv("D4/", 3, 1), StringFunc.EngCulture, System.Globalization.DateTimeStyles.None, out DateTime date))
                {
                    // Oconv is called a third time for the write. The cell holds the D4/ text
                    // itself, not a reformatted version of the parsed DateTime.
                    WriteInHeaderCell("TransactionDate", _itemClaim.Oconv("D4/", 3, 1));
                }
            }

            // MT formats the stored time. The rule is the same as for the date above: blank when
            // empty, written only when DateTime.TryParse accepts it.
            if (string.IsNullOrEmpty(_itemClaim.Oconv("MT", 3, 2)))
            {
                WriteInHeaderCell("TransactionTime", "");
            }
            else
            {
                // No culture is passed here, so whether a given MT time string is accepted depends
                // on the current culture of the machine.
                if (DateTime.TryParse(_itemClaim.Oconv("MT", 3, 2), out DateTime time))
                {
                    WriteInHeaderCell("TransactionTime", _itemClaim.Oconv("MT", 3, 2));
                }
            }

            // The receive date follows the same blank-or-parseable rule as the transaction date.
            if (string.IsNullOrEmpty(_itemClaim.Oconv("D4/", 4)))
            {
                // An empty D4/ result for field 4 writes a blank cell.
                WriteInHeaderCell("ReceiveDate", "");
            }
            else
            {
                // Current-culture parse, as for the transaction time. An unparseable result leaves
                // ReceiveDate unwritten.
                if (DateTime.TryParse(_itemClaim.Oconv("D4/", 4), out DateTime date))
                {
                    WriteInHeaderCell("ReceiveDate", _itemClaim.Oconv("D4/", 4));
                }
            }

            // Value 1 of field 2 holds the submitter name segment split into subvalues: subvalue 3
            // is the name and subvalue 9 the ID. Value 2 holds the contact segment, with the
            // contact name in subvalue 3.
            WriteInHeaderCell("SubmitterName", _itemClaim.SubValue(2, 1, 3).StringValue);
            WriteInHeaderCell("SubmitterID", _itemClaim.SubValue(2, 1, 9).StringValue);
            WriteInHeaderCell("SubmitterContact", _itemClaim.SubValue(2, 2, 3).StringValue);
            // In the submitter contact value, each communication qualifier is followed by its
            // number in the next subvalue, so the number is read at f + 1. For example, "TE" at
            // position 4 means the phone number is at position 5. A cell is written only when the
            // qualifier is present.
            if (_itemClaim.Value(2, 2).Locate("TE", out f, "AL"))
            {
                WriteInHeaderCell("SubmitterTel", _itemClaim.SubValue(2, 2, f + 1).StringValue);
            }
            if (_itemClaim.Value(2, 2).Locate("EX", out f, "AL"))
            {
                WriteInHeaderCell("SubmitterTelExt", _itemClaim.SubValue(2, 2, f + 1).StringValue);
            }
            if (_itemClaim.Value(2, 2).Locate("FX", out f, "AL"))
            {
                WriteInHeaderCell("SubmitterFax", _itemClaim.SubValue(2, 2, f + 1).StringValue);
            }
            if (_itemClaim.Value(2, 2).Locate("EM", out f, "AL"))
            {
                WriteInHeaderCell("SubmitterEmail", _itemClaim.SubValue(2, 2, f + 1).StringValue);
            }
            // Value 3 of field 2 follows the same subvalue layout as the submitter in value 1: 3
            // for the name and 9 for the ID.
            WriteInHeaderCell("ReceiverName", _itemClaim.SubValue(2, 3, 3).StringValue);
            WriteInHeaderCell("ReceiverID", _itemClaim.SubValue(2, 3, 9).StringValue);
            // Value 6 of field 15 feeds TransactionType and value 3 feeds OrigAppTransactionID.
            // The transactionType parameter is not used for this column.
            WriteInHeaderCell("TransactionType", _itemClaim.Value(15, 6).StringValue);
            WriteInHeaderCell("OrigAppTransactionID", _itemClaim.Value(15, 3).StringValue);
            // Values 3 to 10, 13 and 14 of field 1 are copied in order into the authorization,
            // security, receiver, date, time, control number and acknowledgement columns. Values
            // 11 and 12 are not written.
            WriteInHeaderCell("AuthInfoType", _itemClaim.Value(1, 3).StringValue);
            WriteInHeaderCell("AuthInfo", _itemClaim.Value(1, 4).StringValue);
            WriteInHeaderCell("SecurityInfoType", _itemClaim.Value(1, 5).StringValue);
            WriteInHeaderCell("SecurityInfo", _itemClaim.Value(1, 6).StringValue);
            WriteInHeaderCell("InterchangeReceiverIDType", _itemClaim.Value(1, 7).StringValue);
            WriteInHeaderCell("InterchangeReceiverID", _itemClaim.Value(1, 8).StringValue);
            WriteInHeaderCell("InterchangeDate", _itemClaim.Value(1, 9).StringValue);
            WriteInHeaderCell("InterchangeTime", _itemClaim.Value(1, 10).StringValue);
            WriteInHeaderCell("InterchangeControlNo", _itemClaim.Value(1, 13).StringValue);
            WriteInHeaderCell("AckRequested", _itemClaim.Value(1, 14).StringValue);
            // Value 5 of field 2 holds the group header parts as subvalues 1 to 5: sender code,
            // receiver code, creation date, creation time and control number, all written raw.
            WriteInHeaderCell("AppSenderCode", _itemClaim.SubValue(2, 5, 1).StringValue);
            WriteInHeaderCell("AppRecieverCode", _itemClaim.SubValue(2, 5, 2).StringValue);
            WriteInHeaderCell("GroupCreationDate", _itemClaim.SubValue(2, 5, 3).StringValue);
            WriteInHeaderCell("GroupCreationTime", _itemClaim.SubValue(2, 5, 4).StringValue);
            WriteInHeaderCell("GroupControlNo", _itemClaim.SubValue(2, 5, 5).StringValue);
            // The transaction set control number is the whole of value 6 of field 2.
            WriteInHeaderCell("TransactionSetControlNo", _itemClaim.Value(2, 6).StringValue);

            // EI is preferred over SY when both qualifiers exist. When neither is present, the
            // literal text "No ID given" is written instead of a blank.
            if (_itemClaim.Field(28).Locate("EI", out f, "AL"))
            {
                // Fields 28 and 29 are parallel lists: the qualifier's position in 28 gives the
                // tax ID's position in 29.
                qual = "EI";
                id1 = _itemClaim.Value(29, f).StringValue;
            }
            else if (_itemClaim.Field(28).Locate("SY", out f, "AL"))
            {
                qual = "SY";
                id1 = _itemClaim.Value(29, f).StringValue;
            }
            else
            {
                qual = "";
                id1 = "No ID given";
            }
            // Both columns are written whichever branch ran, so FedTaxID is never left unwritten.
            WriteInHeaderCell("FedTaxIDQual", qual);
            WriteInHeaderCell("FedTaxID", id1);

            // The NPI column is written only when the billing provider ID type is XX. The raw type
            // and ID are written below regardless.
            if (_itemClaim.Field(22).StringValue == "XX")
            {
                WriteInHeaderCell("BillProvNPI", _itemClaim.Field(23).StringValue);
            }

            // Fields 18 to 23 are whole attributes for the billing provider's name parts, ID type
            // and ID.
            WriteInHeaderCell("BillProvIDType", _itemClaim.Field(22).StringValue);
            WriteInHeaderCell("BillProvID", _itemClaim.Field(23).StringValue);
            WriteInHeaderCell("BillProvLast", _itemClaim.Field(18).StringValue);
            WriteInHeaderCell("BillProvFirst", _itemClaim.Field(19).StringValue);
            WriteInHeaderCell("BillProvMiddle", _itemClaim.Field(20).StringValue);
            WriteInHeaderCell("BillProvSuffix", _itemClaim.Field(21).StringValue);
            // The address lines are values 1 and 2 of field 24. ZIP, country and subdivision are
            // values 1 to 3 of field 27, and city and state are whole fields 25 and 26.
            WriteInHeaderCell("BillProvAddress", _itemClaim.Value(24, 1).StringValue);
            WriteInHeaderCell("BillProvAddress2", _itemClaim.Value(24, 2).StringValue);
            WriteInHeaderCell("BillProvCity", _itemClaim.Field(25).StringValue);
            WriteInHeaderCell("BillProvState", _itemClaim.Field(26).StringValue);
            WriteInHeaderCell("BillProvZip", _itemClaim.Value(27, 1).StringValue);
            WriteInHeaderCell("BillProvCountry", _itemClaim.Value(27, 2).StringValue);
            WriteInHeaderCell("BillProvSubdivision", _itemClaim.Value(27, 3).StringValue);
            // Field 30 holds the billing provider's contact name. The contact's numbers come from
            // the qualifier lists that follow.
            WriteInHeaderCell("BillProvContact", _itemClaim.Field(30).StringValue);
            // Fields 31 and 32 are parallel lists: the qualifier position in 31 gives the number's
            // position in 32. This differs from the submitter layout, where the number follows the
            // qualifier.
            if (_itemClaim.Field(31).Locate("TE", out f, "AL"))
            {
                WriteInHeaderCell("BillProvTel", _itemClaim.Value(32, f).StringValue);
            }
            if (_itemClaim.Field(31).Locate("EX", out f, "AL"))
            {
                WriteInHeaderCell("BillProvTelExt", _itemClaim.Value(32, f).StringValue);
            }
            if (_itemClaim.Field(31).Locate("FX", out f, "AL"))
            {
                WriteInHeaderCell("BillProvFax", _itemClaim.Value(32, f).StringValue);
            }
            if (_itemClaim.Field(31).Locate("EM", out f, "AL"))
            {
                WriteInHeaderCell("BillProvEmail", _itemClaim.Value(32, f).StringValue);
            }
            // An empty specialty always writes a blank. A code that is not in the taxonomy table
            // is written as the bare code.
            if (!string.IsNullOrEmpty(_itemClaim.Value(17, 3).StringValue))
            {
                // The specialty code is value 3 of field 17. The same value is reused for
                // PayToProvSpecialty when value 1 of field 17 is PT.
                key = _itemClaim.Value(17, 3).StringValue;
                if (Dictionaries.ProviderTaxonomy.ContainsKey(key) && !isCompatibleMode)
                {
                    // The entry is fetched by scanning with Where and FirstOrDefault, not through
                    // the indexer. The ContainsKey test before it guards the lookup, and
                    // Convert.ToString turns the stored description into text.
                    var data = Dictionaries.ProviderTaxonomy.Where(m => m.Key == key).FirstOrDefault();
                    string val = Convert.ToString(data.Value);
                    WriteInHeaderCell("BillProvSpecialty", key + " - " + val);
                }
                else
                {
                    WriteInHeaderCell("BillProvSpecialty", key);
                }
            }
            else
            {
                WriteInHeaderCell("BillProvSpecialty", string.Empty);
            }
            // Exactly five qualifier/ID pairs are always written, BillProvOtherIDQual1..5 with
            // their IDs. Missing entries come out blank, so the column set does not depend on the
            // data.
            int qualIndex = 1;
            for (int i = 1; i <= 5; i++)
            {
                // Qualifiers come from values 1 to 5 of field 28 and IDs from the same values of
                // field 29. These are the same lists that supplied FedTaxID, so an EI or SY entry
                // also appears here as an other ID.
                key = _itemClaim.Value(28, i).StringValue;
                if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                {
                    // Outside compatible mode, a known qualifier is written as "code -
                    // description". The ID cell gets the same value in both branches.
                    WriteInHeaderCell("BillProvOtherIDQual" + qualIndex.ToString(), key +  " - " + Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault().Value);
                    WriteInHeaderCell("BillProvOtherID" + (qualIndex).ToString(), _itemClaim.Value(29, i).StringValue);
                }
                else
                {
                    WriteInHeaderCell("BillProvOtherIDQual" + qualIndex.ToString(), key);
                    WriteInHeaderCell("BillProvOtherID" + qualIndex.ToString(), _itemClaim.Value(29, i).StringValue);
                }
                // qualIndex advances in step with i, so column n always pairs with value n of
                // fields 28 and 29.
                qualIndex++;
            }
            // PayToProvSpecialty reuses value 3 of field 17, the billing specialty. It is written
            // raw, with no taxonomy lookup, and only when value 1 of field 17 is PT.
            if (_itemClaim.Value(17, 1).StringValue == "PT")
            {
                WriteInHeaderCell("PayToProvSpecialty", _itemClaim.Value(17, 3).StringValue);
            }
            // Value 1 of fields 35 to 46 feeds the PayToProv columns. The pay-to payer further
            // down reads the value position where PE sits in field 34.
            WriteInHeaderCell("PayToProvIDType", _itemClaim.Value(39, 1).StringValue);
            WriteInHeaderCell("PayToProvID", _itemClaim.Value(40, 1).StringValue);

            // The pay-to tax ID depends on the ID type in value 1 of field 39. For XX, the SY
            // qualifier is searched first and then EI, in field 45, and the ID is read from field
            // 46 at the found position. For 24 or 34, the ID itself is the tax ID. Any other type
            // writes a blank cell. Nothing is written when the pay-to ID is empty.
            int taxPos = 0;
            if (!string.IsNullOrEmpty(_itemClaim.Value(40, 1).StringValue))
            {
                var tax = string.Empty;
                switch (_itemClaim.Value(39, 1).StringValue)
                {
                    case "XX":
                        // Value 1 of field 45 lists the qualifiers and value 1 of field 46 the
                        // matching IDs, at the same subvalue position.
                        if (_itemClaim.Value(45, 1).Locate("SY", out taxPos, "AL"))
                        {
                            tax = _itemClaim.SubValue(46, 1, taxPos).StringValue;
                        }
                        else
                        {
                            if (_itemClaim.Value(45, 1).Locate("EI", out taxPos, "AL"))
                            {
                                tax = _itemClaim.SubValue(46, 1, taxPos).StringValue;
                            }
                        }
                        break;
                    case "24":
                        tax = _itemClaim.Value(40, 1).StringValue;
                        break;
                    case "34":
                        tax = _itemClaim.Value(40, 1).StringValue;
                        break;
                    default:
                        break;
                }
                // tax stays empty when the type is XX and neither SY nor EI is present, and when
                // the type is anything other than XX, 24 or 34.
                WriteInHeaderCell("PayToProvTaxID", tax);
            }
            // The NPI repeats the pay-to ID when its type is XX. For other types, and for an empty
            // ID, the column is left unwritten rather than blank.
            if (!string.IsNullOrEmpty(_itemClaim.Value(40, 1).StringValue) && _itemClaim.Value(39, 1).StringValue == "XX")
            {
                WriteInHeaderCell("PayToProvNPI", _itemClaim.Value(40, 1).StringValue);
            }

            // The pay-to name parts are value 1 of fields 35 to 38, and city, state and ZIP are
            // value 1 of fields 42 to 44.
            WriteInHeaderCell("PayToProvLast", _itemClaim.Value(35, 1).StringValue);
            WriteInHeaderCell("PayToProvFirst", _itemClaim.Value(36, 1).StringValue);
            WriteInHeaderCell("PayToProvMiddle", _itemClaim.Value(37, 1).StringValue);
            WriteInHeaderCell("PayToProvSuffix", _itemClaim.Value(38, 1).StringValue);
            // The address lines are subvalues 1 and 2 of value 1 of field 41.
            WriteInHeaderCell("PayToProvAddress", _itemClaim.SubValue(41, 1, 1).StringValue);
            WriteInHeaderCell("PayToProvAddress2", _itemClaim.SubValue(41, 1, 2).StringValue);
            WriteInHeaderCell("PayToProvCity", _itemClaim.Value(42, 1).StringValue);
            WriteInHeaderCell("PayToProvState", _itemClaim.Value(43, 1).StringValue);
            WriteInHeaderCell("PayToProvZip", _itemClaim.Value(44, 1).StringValue);

            int payerPos = 0;
            // The "PE" entry position in field 34 indexes the same value position in fields 35 to
            // 46. All pay-to payer cells are skipped when there is no PE entry.
            if (_itemClaim.Field(34).Locate("PE", out payerPos, "AL"))
            {
                WriteInHeaderCell("PayToPayerLast", _itemClaim.Value(35, payerPos).StringValue);
                WriteInHeaderCell("PayToPayerFirst", _itemClaim.Value(36, payerPos).StringValue);
                WriteInHeaderCell("PayToPayerMiddle", _itemClaim.Value(37, payerPos).StringValue);
                WriteInHeaderCell("PayToPayerSuffix", _itemClaim.Value(38, payerPos).StringValue);
                // The payer ID type is read at payerPos too, so it belongs to the same PE entry as
                // the name.
                key = _itemClaim.Value(39, payerPos).StringValue;
                if (!string.IsNullOrEmpty(key))
                {
                    // Outside compatible mode, "PI" (compared case-insensitively) is labelled
                    // Payor ID, and every other non-empty qualifier is labelled Plan ID.
                    if(isCompatibleMode)
                    {
                        // In compatible mode the raw qualifier is written, whatever its case.
                        WriteInHeaderCell("PayToPayerIDType", key);
                    }
                    else if (key.ToUpper() == "PI")
                    {
                        // For example, "pi" is written as "pi - Payor ID", because only the
                        // comparison is upper-cased; the key itself keeps its original case.
                        WriteInHeaderCell("PayToPayerIDType", key + " - Payor ID");
                    }
                    else
                    {
                        WriteInHeaderCell("PayToPayerIDType", key + " - Plan ID");
                    }

                }
                else
                {
                    // An empty qualifier writes a blank cell, not " - Plan ID".
                    WriteInHeaderCell("PayToPayerIDType", string.Empty);
                }
                // ID, address, city, state and ZIP all use the PE position. The address lines are
                // subvalues 1 and 2 of field 41 at that value.
                WriteInHeaderCell("PayToPayerID", _itemClaim.Value(40, payerPos).StringValue);
                WriteInHeaderCell("PayToPayerAddress", _itemClaim.SubValue(41, payerPos, 1).StringValue);
                WriteInHeaderCell("PayToPayerAddress2", _itemClaim.SubValue(41, payerPos, 2).StringValue);
                WriteInHeaderCell("PayToPayerCity", _itemClaim.Value(42, payerPos).StringValue);
                WriteInHeaderCell("PayToPayerState", _itemClaim.Value(43, payerPos).StringValue);
                WriteInHeaderCell("PayToPayerZip", _itemClaim.Value(44, payerPos).StringValue);
                int i = 0;
                // EI in value payerPos of field 45 marks the payer's tax ID, and its position i
                // selects the same subvalue of field 46. When EI is absent, no tax ID cell is
                // written.
                if (_itemClaim.Value(45, payerPos).Locate("EI", out i, "AL"))
                {
                    WriteInHeaderCell("PayToPayerTaxID", _itemClaim.SubValue(46, payerPos, i).StringValue);
                }
                // Every qualifier other than EI writes to the same two column names. When several
                // exist, the last one in subvalue order is what the cells end up holding, provided
                // a later write replaces an earlier one.
                for (int x = 1; x <= _itemClaim.Value(45, payerPos).count; x++)
                {
                    if (_itemClaim.SubValue(45, payerPos, x).StringValue != "EI")
                    {
                        WriteInHeaderCell("PayToPayerOtherIDQual", _itemClaim.SubValue(45, payerPos, x).StringValue);
                        WriteInHeaderCell("PayToPayerOtherID", _itemClaim.SubValue(46, payerPos, x).StringValue);
                    }
                }
            }

            // Value 1 of fields 60 to 73 is the subscriber. Values 2 and 3 of the same fields feed
            // the OtherInsured and OtherInsured2 columns later.
            WriteInHeaderCell("SubscriberLast", _itemClaim.Value(60, 1).StringValue);
            WriteInHeaderCell("SubscriberFirst", _itemClaim.Value(61, 1).StringValue);
            WriteInHeaderCell("SubscriberMiddle", _itemClaim.Value(62, 1).StringValue);
            WriteInHeaderCell("SubscriberSuffix", _itemClaim.Value(63, 1).StringValue);
            key = _itemClaim.Value(64, 1).StringValue;
            // The subscriber ID type is described from the PatientType table, the same table used
            // for PatientIDType.
            if (Dictionaries.PatientType.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.PatientType.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("SubscriberIDType", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("SubscriberIDType", key);
            }
            WriteInHeaderCell("SubscriberID", _itemClaim.Value(65, 1).StringValue);
            WriteInHeaderCell("SubscriberAddress", _itemClaim.SubValue(66, 1, 1).StringValue);
            WriteInHeaderCell("SubscriberAddress2", _itemClaim.SubValue(66, 1, 2).StringValue);
            WriteInHeaderCell("SubscriberCity", _itemClaim.Value(67, 1).StringValue);
            WriteInHeaderCell("SubscriberState", _itemClaim.Value(68, 1).StringValue);
            // ZIP, country, subdivision and location are subvalues 1 to 4 of value 1 of field 69.
            WriteInHeaderCell("SubscriberZip", _itemClaim.SubValue(69, 1, 1).StringValue);
            WriteInHeaderCell("SubscriberCountry", _itemClaim.SubValue(69, 1, 2).StringValue);
            WriteInHeaderCell("SubscriberSubdivision", _itemClaim.SubValue(69, 1, 3).StringValue);
            WriteInHeaderCell("SubscriberLocation", _itemClaim.SubValue(69, 1, 4).StringValue);
            // D4/ converts the stored date into text with a four-digit year. Unlike the
            // transaction date, no TryParse check is made, so whatever Oconv returns is written.
            WriteInHeaderCell("SubscriberDOB", _itemClaim.Oconv("D4/", 70, 1));

            // Only M, F and U get a label, and only outside compatible mode. Any other value,
            // including empty, is written as it stands. The comparison is case-sensitive, so "m"
            // passes through unlabelled.
            key = _itemClaim.Value(71, 1).StringValue;
            if (isCompatibleMode)
            {
                WriteInHeaderCell("SubscriberSex", key);
            }
            else if (key == "M")
            {
                WriteInHeaderCell("SubscriberSex", "M - Male");
            }
            else if (key == "F")
            {
                WriteInHeaderCell("SubscriberSex", "F - Female");
            }
            else if (key == "U")
            {
                WriteInHeaderCell("SubscriberSex", "U - Unknow");
            }
            else
            {
                WriteInHeaderCell("SubscriberSex", key);
            }

            // The text-mark and subvalue delimiters are turned into ":" and "^" so that the
            // multi-part ethnicity fits in one readable cell.
            WriteInHeaderCell("SubscriberEthnicity", _itemClaim.Value(78, 1).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "^"));
            // Values 1 and 2 of field 106 hold the subscriber's marital status and collection
            // method, written raw.
            WriteInHeaderCell("SubscriberMaritalStatus", _itemClaim.Value(106, 1).StringValue);
            WriteInHeaderCell("SubscriberCollectionMethod", _itemClaim.Value(106, 2).StringValue);

            // Fields 72 and 73 are parallel at subvalue level: the qualifier position in 72 gives
            // the ID's position in 73. SSN and agency claim number write a blank when absent.
            // Member ID and personal ID write nothing when absent.
            if (_itemClaim.Value(72, 1).Locate("SY", out f, "AL"))
            {
                WriteInHeaderCell("SubscriberSSN", _itemClaim.SubValue(73, 1, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("SubscriberSSN", "");
            }
            if (_itemClaim.Value(72, 1).Locate("Y4", out f, "AL"))
            {
                WriteInHeaderCell("SubscriberAgencyClaimNo", _itemClaim.SubValue(73, 1, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("SubscriberAgencyClaimNo", "");
            }
            if (_itemClaim.Value(72, 1).Locate("1W", out f, "AL"))
            {
                // A missing 1W qualifier leaves SubscriberMemberID unwritten, while SSN and agency
                // claim number are written blank.
                WriteInHeaderCell("SubscriberMemberID", _itemClaim.SubValue(73, 1, f).StringValue);
            }
            if (_itemClaim.Value(72, 1).Locate("ABB", out f, "AL"))
            {
                WriteInHeaderCell("SubscriberPersonalID", _itemClaim.SubValue(73, 1, f).StringValue);
            }

            // In field 59, value 1 is the contact name. Each qualifier is followed by its number
            // in the next value, hence f + 1. The whole block is skipped when field 59 is empty.
            if (_itemClaim.Field(59).count > 0)
            {
                // Value 1 of field 59 is written as the contact name whenever field 59 has any
                // values.
                WriteInHeaderCell("SubscriberContact", _itemClaim.Value(59, 1).StringValue);
                if (_itemClaim.Field(59).Locate("TE", out f, "AL"))
                {
                    WriteInHeaderCell("SubscriberTel", _itemClaim.Value(59, f + 1).StringValue);
                }
                if (_itemClaim.Field(59).Locate("EX", out f, "AL"))
                {
                    WriteInHeaderCell("SubscriberTelExt", _itemClaim.Value(59, f + 1).StringValue);
                }

            }

            // Value 1 of field 137 is written raw here. The payer block further down writes the
            // same column name from the same value, that time through the InsuranceType table.
            WriteInHeaderCell("InsuranceType", _itemClaim.Value(137, 1).StringValue);
            // Group number and group name are value 1 of fields 51 and 52. Value 2 of the same
            // fields feeds the first other payer.
            WriteInHeaderCell("GroupNo", _itemClaim.Value(51, 1).StringValue);
            WriteInHeaderCell("GroupName", _itemClaim.Value(52, 1).StringValue);
            key = _itemClaim.Value(53, 1).StringValue;
            // The filing indicator is value 1 of field 53, described from the FillingIndicator
            // table outside compatible mode.
            if (Dictionaries.FillingIndicator.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.FillingIndicator.Where(m => m.Key == key).FirstOrDefault().Value;
                WriteInHeaderCell("FilingIndicator", key + " - " + data);
            }
            else
            {
                WriteInHeaderCell("FilingIndicator", _itemClaim.Value(53, 1).StringValue);
            }

            WriteInHeaderCell("COBIndicator", _itemClaim.Value(49, 1).StringValue);
            // The data receiver name is value 2 of field 74.
            WriteInHeaderCell("DataReceiverName", _itemClaim.Value(74, 2).StringValue);
            // Field 266 is the responsible party's last name. Values 1 to 3 of field 267 are the
            // first, middle and suffix, and values 1 and 2 of field 269 the address lines.
            WriteInHeaderCell("ResponsibleLast", _itemClaim.Field(266).StringValue);
            WriteInHeaderCell("ResponsibleFirst", _itemClaim.Value(267, 1).StringValue);
            WriteInHeaderCell("ResponsibleMiddle", _itemClaim.Value(267, 2).StringValue);
            WriteInHeaderCell("ResponsibleSuffix", _itemClaim.Value(267, 3).StringValue);
            WriteInHeaderCell("ResponsibleAddress", _itemClaim.Value(269, 1).StringValue);
            WriteInHeaderCell("ResponsibleAddress2", _itemClaim.Value(269, 2).StringValue);
            // City, state and ZIP are whole fields 270 to 272.
            WriteInHeaderCell("ResponsibleCity", _itemClaim.Field(270).StringValue);
            WriteInHeaderCell("ResponsibleState", _itemClaim.Field(271).StringValue);
            WriteInHeaderCell("ResponsibleZip", _itemClaim.Field(272).StringValue);
            WriteInHeaderCell("ResponsibleIDType", _itemClaim.Field(267).StringValue);
            WriteInHeaderCell("ResponsibleID", _itemClaim.Field(268).StringValue);
            // Value 1 of fields 90 to 101 is the patient. Values 2 and 3 feed the OtherPatient and
            // OtherPatient2 columns later.
            WriteInHeaderCell("PatientLast", _itemClaim.Value(90, 1).StringValue);
            WriteInHeaderCell("PatientFirst", _itemClaim.Value(91, 1).StringValue);
            WriteInHeaderCell("PatientMiddle", _itemClaim.Value(92, 1).StringValue);
            WriteInHeaderCell("PatientSuffix", _itemClaim.Value(93, 1).StringValue);
            // The address lines are subvalues 1 and 2 of value 1 of field 96. ZIP, country,
            // subdivision and location are subvalues 1 to 4 of value 1 of field 99.
            WriteInHeaderCell("PatientAddress", _itemClaim.SubValue(96, 1, 1).StringValue);
            WriteInHeaderCell("PatientAddress2", _itemClaim.SubValue(96, 1, 2).StringValue);
            WriteInHeaderCell("PatientCity", _itemClaim.Value(97, 1).StringValue);
            WriteInHeaderCell("PatientState", _itemClaim.Value(98, 1).StringValue);
            WriteInHeaderCell("PatientZip", _itemClaim.SubValue(99, 1, 1).StringValue);
            WriteInHeaderCell("PatientCountry", _itemClaim.SubValue(99, 1, 2).StringValue);
            WriteInHeaderCell("PatientSubdivision", _itemClaim.SubValue(99, 1, 3).StringValue);
            WriteInHeaderCell("PatientLocation", _itemClaim.SubValue(99, 1, 4).StringValue);
            // The patient ID type is value 1 of field 94, described through PatientType like the
            // subscriber's.
            key = _itemClaim.Value(94, 1).StringValue;
            if (Dictionaries.PatientType.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.PatientType.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data.Value);
                WriteInHeaderCell("PatientIDType", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("PatientIDType", key);
            }
            WriteInHeaderCell("PatientID", _itemClaim.Value(95, 1).StringValue);
            // Each ID is found by its qualifier in value 1 of field 100 and read from the same
            // subvalue position of field 101. Unlike the subscriber member and personal IDs, a
            // missing qualifier here writes a blank.
            WriteInHeaderCell("PatientSSN", _itemClaim.Value(100, 1).Locate("SY", out f, "AL") ? _itemClaim.SubValue(101, 1, f).StringValue : "");
            WriteInHeaderCell("PatientMemberID", _itemClaim.Value(100, 1).Locate("1W", out f, "AL") ? _itemClaim.SubValue(101, 1, f).StringValue : "");
            WriteInHeaderCell("PatientPersonalID", _itemClaim.Value(100, 1).Locate("ABB", out f, "AL") ? _itemClaim.SubValue(101, 1, f).StringValue : "");
            WriteInHeaderCell("PatientInsurancePolicy", _itemClaim.Value(100, 1).Locate("IG", out f, "AL") ? _itemClaim.SubValue(101, 1, f).StringValue : "");
            WriteInHeaderCell("PatientAgencyClaimNo", _itemClaim.Value(100, 1).Locate("Y4", out f, "AL") ? _itemClaim.SubValue(101, 1, f).StringValue : "");
            // The date of birth goes through D4/ with no parse check, so an invalid stored date is
            // written as Oconv returns it.
            WriteInHeaderCell("PatientDOB", _itemClaim.Oconv("D4/", 102, 1));
            // Patient sex is written raw, with none of the M, F and U labels applied to the
            // subscriber.
            WriteInHeaderCell("PatientSex", _itemClaim.Value(103, 1).StringValue);
            // Same delimiter replacement as the subscriber ethnicity: text marks become ":" and
            // subvalue marks "^".
            WriteInHeaderCell("PatientEthnicity", _itemClaim.Value(105, 1).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "^"));
            // Values 1 and 2 of field 107 hold the patient's marital status and collection method.
            WriteInHeaderCell("PatientMaritalStatus", _itemClaim.Value(107, 1).StringValue);
            WriteInHeaderCell("PatientCollectionMethod", _itemClaim.Value(107, 2).StringValue);
            // The relationship code is value 1 of field 54. Values 2 and 3 are used for the other
            // insureds.
            key = _itemClaim.Value(54, 1).StringValue;
            if (Dictionaries.RelationshipCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RelationshipCode.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("PatientRelationship", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("PatientRelationship", key);
            }

            // The birthweight is subvalue 1 of value 1 of field 55, and the pregnancy indicator
            // value 1 of field 56.
            WriteInHeaderCell("PatientBirthweight", _itemClaim.SubValue(55, 1, 1).StringValue);
            WriteInHeaderCell("PregnancyIndicator", _itemClaim.Value(56, 1).StringValue);
            // DateFormat is given the fixed qualifier "D8" here. The dates from field 122 take
            // their format qualifier from field 123 instead.
            WriteInHeaderCell("PatientDeathDate", _itemClaim.Value(57, 1).StringValue.DateFormat("D8"));
            // F5 in field 132 gives the patient-paid amount from field 133, converted with MR2.
            if (_itemClaim.Field(132).Locate("F5", out f, "AL"))
            {
                WriteInHeaderCell("PatientPaid", _itemClaim.Oconv("MR2", 133, f));
            }
            else
            {
                WriteInHeaderCell("PatientPaid", "");
            }

            // Value 1 of field 220 lists the entity codes of the claim-level provider loops. The
            // position g of a code selects subvalue g in fields 221 to 228 for that provider.
            // Fields 221 to 224 and 227 to 228 are read at a fourth level: 221 element 2, 3, 4 and
            // 6 give the last, first, middle and suffix name parts; element 7 is the ID type and
            // element 8 the ID. Element 3 of 224 is the specialty. Fields 227 and 228 hold the
            // qualifiers and IDs. Field 222 holds the address lines and field 223 the city, state
            // and ZIP.
            if (_itemClaim.Value(220, 1).Locate("82", out g, "AL"))
            {
                // Name elements 1 and 5 are not written. Elements 2, 3, 4 and 6 give the name
                // parts, and 7 and 8 the ID type and ID.
                WriteInHeaderCell("RendProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("RendProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("RendProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("RendProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("RendProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("RendProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                id1 = "";
                // For ID type 24 or 34, the provider ID itself is the tax ID. Otherwise the EI
                // qualifier is tried first and then SY, and the tax ID is read from 228 at the
                // matching position.
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    id1 = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("RendProvTaxID", id1);

                // The NPI cell is always written, and stays blank unless the ID type is XX.
                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("RendProvNPI", id1);
                // key is reused for the specialty lookup, while the else branch reads element 3 of
                // field 224 again instead of using key.
                key = _itemClaim.TextValue(224, 1, g, 3).StringValue;
                if (Dictionaries.ProviderTaxonomy.ContainsKey(key) && !isCompatibleMode)
                {
                    var data3 = Dictionaries.ProviderTaxonomy.Where(m => m.Key == key).FirstOrDefault();
                    WriteInHeaderCell("RendProvSpecialty", key + " - " + data3.Value);
                }
                else
                {
                    WriteInHeaderCell("RendProvSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);
                }
                // Three qualifier/ID pairs are always written, blank when missing.
                for (int p = 1; p <= 3; p++)
                {
                    // Elements p of fields 227 and 228 at g pair by position, so qualifier p
                    // always matches ID p.
                    key = _itemClaim.TextValue(227, 1, g, p).StringValue;
                    if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                    {
                        var data = Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault();
                        // This label uses " -" with no space after the dash, while the facility,
                        // referring, primary care and supervising loops use " - ".
                        WriteInHeaderCell("RendProvOtherIDQual" + p.ToString(), key + " -" + data.Value);
                        WriteInHeaderCell("RendProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                    else
                    {
                        WriteInHeaderCell("RendProvOtherIDQual" + p.ToString(), _itemClaim.TextValue(227, 1, g, p).StringValue);
                        WriteInHeaderCell("RendProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }

                }
            }
            // The attending, operating and other providers follow the rendering layout, but write
            // a single raw qualifier/ID pair with no description lookup.
            if (_itemClaim.Value(220, 1).Locate("71", out g, "AL"))
            {
                WriteInHeaderCell("AttendProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("AttendProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("AttendProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("AttendProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("AttendProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("AttendProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                id1 = "";
                // ID type 24 or 34 makes the provider ID itself the tax ID. Otherwise EI, then SY,
                // is searched in element g of field 227.
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    id1 = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("AttendProvTaxID", id1);

                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("AttendProvNPI", id1);

                //Qualifier 1
                WriteInHeaderCell("AttendProvOtherIDQual1", _itemClaim.TextValue(227, 1, g, 1).StringValue);
                WriteInHeaderCell("AttendProvOtherID1", _itemClaim.TextValue(228, 1, g, 1).StringValue);
                WriteInHeaderCell("AttendProvSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);
            }
            // Entity code 72 selects the operating provider. The block follows the attending
            // provider's layout exactly, with a single raw qualifier/ID pair.
            if (_itemClaim.Value(220, 1).Locate("72", out g, "AL"))
            {
                WriteInHeaderCell("OperatingProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("OperatingProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("OperatingProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("OperatingProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("OperatingProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("OperatingProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    id1 = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("OperatingProvTaxID", id1);

                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("OperatingProvNPI", id1);

                WriteInHeaderCell("OperatingProvOtherIDQual1", _itemClaim.TextValue(227, 1, g, 1).StringValue);
                WriteInHeaderCell("OperatingProvOtherID1", _itemClaim.TextValue(228, 1, g, 1).StringValue);
                WriteInHeaderCell("OperatingProvSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);
            }
            // The first of 73 or ZZ that is found decides the position g, so a claim with both
            // writes only the 73 provider.
            if (_itemClaim.Value(220, 1).Locate("73", out g, "AL") || _itemClaim.Value(220, 1).Locate("ZZ", out g, "AL"))
            {
                // g comes from whichever of 73 or ZZ was found first, so all these cells describe
                // the same entity position.
                WriteInHeaderCell("OtherProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("OtherProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("OtherProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("OtherProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("OtherProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("OtherProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);

                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    id1 = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("OtherProvTaxID", id1);

                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("OtherProvNPI", id1);

                //Qualifier1
                WriteInHeaderCell("OtherProvOtherIDQual1", _itemClaim.TextValue(227, 1, g, 1).StringValue);
                WriteInHeaderCell("OtherProvOtherID1", _itemClaim.TextValue(228, 1, g, 1).StringValue);
                WriteInHeaderCell("OtherProvSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);
            }
            // The codes 77, FA, LI and TL are tried in that order, and the first one found selects
            // the facility. Outside compatible mode, the code is suffixed with " -
            // Service_Location".
            if (_itemClaim.Value(220, 1).Locate("77", out g, "AL") || _itemClaim.Value(220, 1).Locate("FA", out g, "AL") || _itemClaim.Value(220, 1).Locate("LI", out g, "AL") || _itemClaim.Value(220, 1).Locate("TL", out g, "AL"))
            {
                // For example, a facility entity "77" is written as "77 - Service_Location"
                // outside compatible mode and as "77" in it.
                WriteInHeaderCell("FacilityType", isCompatibleMode ? _itemClaim.SubValue(220, 1, g).StringValue : _itemClaim.SubValue(220, 1, g).StringValue + " - Service_Location");
                // The facility's ID type and ID are elements 7 and 8 of field 221 at g, as for the
                // providers.
                WriteInHeaderCell("FacilityIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("FacilityID", _itemClaim.TextValue(221, 1, g, 8).StringValue);

                var taxID = string.Empty;
                int h = 0;
                // The facility's tax ID uses the TJ qualifier, where other providers use EI or SY.
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    taxID = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("TJ", out h, "AL"))
                {
                    // h holds the TJ position within element g of field 227, and the same position
                    // in field 228 is the tax ID.
                    taxID = _itemClaim.TextValue(228, 1, g, h).StringValue;
                }
                WriteInHeaderCell("FacilityTaxID", taxID);

                taxID = "";
                // The NPI cell is always written, and stays blank unless the ID type is XX.
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    taxID = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("FacilityNPI", taxID);

                // Three facility qualifier/ID pairs are always written from elements 1 to 3, with
                // a description outside compatible mode.
                for (int a = 1; a <= 3; a++)
                {
                    key = _itemClaim.TextValue(227, 1, g, a).StringValue;
                    if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                    {
                        var data = Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault();
                        WriteInHeaderCell("FacilityOtherIDQual" + a.ToString(), key + " - " + data.Value);
                        WriteInHeaderCell("FacilityOtherID" + a.ToString(), _itemClaim.TextValue(228, 1, g, a).StringValue);
                    }
                    else
                    {
                        WriteInHeaderCell("FacilityOtherIDQual" + a.ToString(), _itemClaim.TextValue(227, 1, g, a).StringValue);
                        WriteInHeaderCell("FacilityOtherID" + a.ToString(), _itemClaim.TextValue(228, 1, g, a).StringValue);
                    }
                }

                // The facility name joins name elements 2, 3, 4 and 6 with spaces and trims the
                // result. Missing parts can still leave doubled inner spaces; only the ends are
                // trimmed.
                var name = (_itemClaim.TextValue(221, 1, g, 2).StringValue + " " + _itemClaim.TextValue(221, 1, g, 3).StringValue + " " + _itemClaim.TextValue(221, 1, g, 4).StringValue + " " + _itemClaim.TextValue(221, 1, g, 6).StringValue).Trim();
                WriteInHeaderCell("FacilityName", name);
                // Address lines are elements 1 and 2 of field 222 at g. City, state and ZIP are
                // elements 1 to 3 of field 223 at g.
                WriteInHeaderCell("FacilityAddress", _itemClaim.TextValue(222, 1, g, 1).StringValue);
                WriteInHeaderCell("FacilityAddress2", _itemClaim.TextValue(222, 1, g, 2).StringValue);
                WriteInHeaderCell("FacilityCity", _itemClaim.TextValue(223, 1, g, 1).StringValue);
                WriteInHeaderCell("FacilityState", _itemClaim.TextValue(223, 1, g, 2).StringValue);
                WriteInHeaderCell("FacilityZip", _itemClaim.TextValue(223, 1, g, 3).StringValue);
                WriteInHeaderCell("FacilitySpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);

                // Facility contact data is read from fields 225, 226 and 229 at position g. The
                // block is skipped when the facility has no contact name or qualifiers.
                if (!string.IsNullOrEmpty(_itemClaim.SubValue(229, 1, g).StringValue) || !string.IsNullOrEmpty(_itemClaim.SubValue(225, 1, g).StringValue))
                {
                    
                    WriteInHeaderCell("FacilityContact", _itemClaim.SubValue(229, 1, g).StringValue);
                    // A TE or EX position in element g of field 225 selects the matching element
                    // of field 226. A missing qualifier leaves its cell unwritten.
                    if (_itemClaim.SubValue(225, 1, g).Locate("TE", out h, "AL"))
                    {
                        WriteInHeaderCell("FacilityTel", _itemClaim.TextValue(226, 1, g, h).StringValue);
                    }
                    if (_itemClaim.SubValue(225, 1, g).Locate("EX", out h, "AL"))
                    {
                        WriteInHeaderCell("FacilityTelExt", _itemClaim.TextValue(226, 1, g, h).StringValue);
                    }
                }
            }
            // DN selects the referring provider. It uses the rendering provider's tax ID and NPI
            // rules, and three described qualifier pairs.
            if (_itemClaim.Value(220, 1).Locate("DN", out g, "AL"))
            {
                WriteInHeaderCell("RefProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("RefProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("RefProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("RefProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("RefProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("RefProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                var refID = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    refID = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    refID = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("RefProvTaxID", refID);

                refID = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    refID = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("RefProvNPI", refID);

                for (int p = 1; p <= 3; p++)
                {
                    key = _itemClaim.TextValue(227, 1, g, p).StringValue;
                    if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                    {
                        var data = Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault();
                        WriteInHeaderCell("RefProvOtherIDQual" + p.ToString(), key + " - " + data.Value);
                        WriteInHeaderCell("RefProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                    else
                    {
                        // key already holds element p of field 227, so the raw qualifier equals
                        // what the described branch would prefix.
                        WriteInHeaderCell("RefProvOtherIDQual" + p.ToString(), key);
                        WriteInHeaderCell("RefProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                }
                WriteInHeaderCell("RefProvSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);
            }
            // P3 selects the primary care provider. No tax ID or NPI column is written for it,
            // only its name, ID, specialty and three qualifier pairs.
            if (_itemClaim.Value(220, 1).Locate("P3", out g, "AL"))
            {
                WriteInHeaderCell("PCProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("PCProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("PCProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("PCProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("PCProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("PCProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                WriteInHeaderCell("PCProvSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);

                for (int p = 1; p <= 3; p++)
                {
                    key = _itemClaim.TextValue(227, 1, g, p).StringValue;
                    if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                    {
                        var data = Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault();
                        WriteInHeaderCell("PCProvOtherIDQual" + p.ToString(), key + " - " + data.Value);
                        WriteInHeaderCell("PCProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                    else
                    {
                        WriteInHeaderCell("PCProvOtherIDQual" + p.ToString(), key);
                        WriteInHeaderCell("PCProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                }
            }
            // DQ selects the supervising provider, which uses the rendering provider's tax ID and
            // NPI rules.
            if (_itemClaim.Value(220, 1).Locate("DQ", out g, "AL"))
            {
                WriteInHeaderCell("SupervProvLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("SupervProvFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("SupervProvMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("SupervProvSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("SupervProvIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("SupervProvID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    id1 = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("SupervProvTaxID", id1);

                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("SupervProvNPI", id1);
                // Four qualifier/ID pairs are written for the supervising provider, against three
                // for the other providers.
                for (int p = 1; p <= 4; p++)
                {
                    key = _itemClaim.TextValue(227, 1, g, p).StringValue;
                    if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                    {
                        var data = Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault();
                        WriteInHeaderCell("SupervProvOtherIDQual" + p.ToString(), key + " - " + data.Value);
                        WriteInHeaderCell("SupervProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                    else
                    {
                        WriteInHeaderCell("SupervProvOtherIDQual" + p.ToString(), _itemClaim.TextValue(227, 1, g, p).StringValue);
                        WriteInHeaderCell("SupervProvOtherID" + p.ToString(), _itemClaim.TextValue(228, 1, g, p).StringValue);
                    }
                }
            }
            // DD selects the assistant surgeon. It gets the tax ID and NPI rules and a single raw
            // qualifier/ID pair from element 1.
            if (_itemClaim.Value(220, 1).Locate("DD", out g, "AL"))
            {
                WriteInHeaderCell("AssistSurgLast", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("AssistSurgFirst", _itemClaim.TextValue(221, 1, g, 3).StringValue);
                WriteInHeaderCell("AssistSurgMiddle", _itemClaim.TextValue(221, 1, g, 4).StringValue);
                WriteInHeaderCell("AssistSurgSuffix", _itemClaim.TextValue(221, 1, g, 6).StringValue);
                WriteInHeaderCell("AssistSurgIDType", _itemClaim.TextValue(221, 1, g, 7).StringValue);
                WriteInHeaderCell("AssistSurgID", _itemClaim.TextValue(221, 1, g, 8).StringValue);
                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "24" || _itemClaim.TextValue(221, 1, g, 7).StringValue == "34")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                else if (_itemClaim.SubValue(227, 1, g).Locate("EI", out f, "AL") || _itemClaim.SubValue(227, 1, g).Locate("SY", out f, "AL"))
                {
                    id1 = _itemClaim.TextValue(228, 1, g, f).StringValue;
                }
                WriteInHeaderCell("AssistSurgTaxID", id1);

                id1 = "";
                if (_itemClaim.TextValue(221, 1, g, 7).StringValue == "XX")
                {
                    id1 = _itemClaim.TextValue(221, 1, g, 8).StringValue;
                }
                WriteInHeaderCell("AssistSurgNPI", id1);
                WriteInHeaderCell("AssistSurgSpecialty", _itemClaim.TextValue(224, 1, g, 3).StringValue);
                WriteInHeaderCell("AssistSurgOtherIDQual1", _itemClaim.TextValue(227, 1, g, 1).StringValue);
                WriteInHeaderCell("AssistSurgOtherID1", _itemClaim.TextValue(228, 1, g, 1).StringValue);
            }


            // The pick-up cells are written only when a PW entity is found.
            if (_itemClaim.Value(220, 1).Locate("PW", out g, "AL"))
            {
                // Only the address parts are written for the pick-up location, from fields 222 and
                // 223 at g.
                WriteInHeaderCell("PickUpAddress", _itemClaim.TextValue(222, 1, g, 1).StringValue);
                WriteInHeaderCell("PickUpAddress2", _itemClaim.TextValue(222, 1, g, 2).StringValue);
                WriteInHeaderCell("PickUpCity", _itemClaim.TextValue(223, 1, g, 1).StringValue);
                WriteInHeaderCell("PickUpState", _itemClaim.TextValue(223, 1, g, 2).StringValue);
                WriteInHeaderCell("PickUpZip", _itemClaim.TextValue(223, 1, g, 3).StringValue);
            }

            // The drop-off cells are likewise written only when a 45 entity is found. Only
            // name element 2 is used for the name.
            if (_itemClaim.Value(220, 1).Locate("45", out g, "AL"))
            {
                WriteInHeaderCell("DropOffName", _itemClaim.TextValue(221, 1, g, 2).StringValue);
                WriteInHeaderCell("DropOffAddress", _itemClaim.TextValue(222, 1, g, 1).StringValue);
                WriteInHeaderCell("DropOffAddress2", _itemClaim.TextValue(222, 1, g, 2).StringValue);
                WriteInHeaderCell("DropOffCity", _itemClaim.TextValue(223, 1, g, 1).StringValue);
                WriteInHeaderCell("DropOffState", _itemClaim.TextValue(223, 1, g, 2).StringValue);
                WriteInHeaderCell("DropOffZip", _itemClaim.TextValue(223, 1, g, 3).StringValue);
            }


            // The key is value 1 of field 50. It is read from the record again on each use instead
            // of being stored in key.
            if (Dictionaries.PayerResponsibility.ContainsKey(_itemClaim.Value(50, 1).StringValue) && !isCompatibleMode)
            {
                var data = Dictionaries.PayerResponsibility.Where(m => m.Key == _itemClaim.Value(50, 1).StringValue).FirstOrDefault();
                WriteInHeaderCell("PayerResponsibility", _itemClaim.Value(50, 1).StringValue + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("PayerResponsibility", _itemClaim.Value(50, 1).StringValue);
            }
            
            // Value 1 of fields 80 to 88 is the primary payer. Values 2 and 3 feed OtherPayer and
            // OtherPayer2.
            WriteInHeaderCell("PayerName", _itemClaim.Value(80, 1).StringValue);
            key = _itemClaim.Value(81, 1).StringValue;
            // PayerIDType is described through the PatientIdQualifier table, as are both
            // other-payer ID qualifiers.
            if (Dictionaries.PatientIdQualifier.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.PatientIdQualifier.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("PayerIDType", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("PayerIDType", _itemClaim.Value(81, 1).StringValue);
            }
            WriteInHeaderCell("PayerID", _itemClaim.Value(82, 1).StringValue);
            // The address lines are subvalues 1 and 2 of value 1 of field 83. City, state and ZIP
            // are value 1 of fields 84 to 86.
            WriteInHeaderCell("PayerAddress", _itemClaim.SubValue(83, 1, 1).StringValue);
            WriteInHeaderCell("PayerAddress2", _itemClaim.SubValue(83, 1, 2).StringValue);
            WriteInHeaderCell("PayerCity", _itemClaim.Value(84, 1).StringValue);
            WriteInHeaderCell("PayerState", _itemClaim.Value(85, 1).StringValue);
            WriteInHeaderCell("PayerZip", _itemClaim.Value(86, 1).StringValue);

            // Three payer qualifier/ID pairs come from fields 87 and 88, which are parallel at
            // subvalue level.
            for (int p = 1; p <= 3; p++)
            {
                // Value 1 of fields 87 and 88 pair at subvalue level, so qualifier p and ID p come
                // from the same subvalue position.
                key = _itemClaim.SubValue(87, 1, p).StringValue;
                if (Dictionaries.REFCode.ContainsKey(key) && !isCompatibleMode)
                {
                    var data = Dictionaries.REFCode.Where(m => m.Key == key).FirstOrDefault();
                    WriteInHeaderCell("PayerOtherIDQual" + p.ToString(), key + " - " + data.Value);
                    WriteInHeaderCell("PayerOtherID" + p.ToString(), _itemClaim.SubValue(88, 1, p).StringValue);
                }
                else
                {
                    WriteInHeaderCell("PayerOtherIDQual" + p.ToString(), _itemClaim.SubValue(87, 1, p).StringValue);
                    WriteInHeaderCell("PayerOtherID" + p.ToString(), _itemClaim.SubValue(88, 1, p).StringValue);
                }
            }
            // InsuranceType is written again from value 1 of field 137, this time described
            // through the InsuranceType table outside compatible mode.
            key = _itemClaim.Value(137, 1).StringValue;
            if (Dictionaries.InsuranceType.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.InsuranceType.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("InsuranceType", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("InsuranceType", _itemClaim.Value(137, 1).StringValue);
            }
            // GroupNo, GroupName, FilingIndicator and COBIndicator are written again from the same
            // sources and in the same form as in their earlier writes.
            WriteInHeaderCell("GroupNo", _itemClaim.Value(51, 1).StringValue);
            WriteInHeaderCell("GroupName", _itemClaim.Value(52, 1).StringValue);
            key = _itemClaim.Value(53, 1).StringValue;
            if (Dictionaries.FillingIndicator.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.FillingIndicator.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("FilingIndicator", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("FilingIndicator", _itemClaim.Value(53, 1).StringValue);
            }
            WriteInHeaderCell("COBIndicator", _itemClaim.Value(49, 1).StringValue);
            // Value 2 of the insured and payer fields belongs to the first other payer. Names,
            // qualifiers and IDs come from fields 60 to 65 and 72 to 73.
            WriteInHeaderCell("OtherInsuredLast", _itemClaim.Value(60, 2).StringValue);
            WriteInHeaderCell("OtherInsuredFirst", _itemClaim.Value(61, 2).StringValue);
            WriteInHeaderCell("OtherInsuredMiddle", _itemClaim.Value(62, 2).StringValue);
            WriteInHeaderCell("OtherInsuredSuffix", _itemClaim.Value(63, 2).StringValue);
            WriteInHeaderCell("OtherInsuredIDQual", _itemClaim.Value(64, 2).StringValue);
            WriteInHeaderCell("OtherInsuredID", _itemClaim.Value(65, 2).StringValue);
            // The address lines are subvalues 1 and 2 of value 2 of field 66. ZIP, country and
            // subdivision are subvalues 1 to 3 of value 2 of field 69.
            WriteInHeaderCell("OtherInsuredAddress", _itemClaim.SubValue(66, 2, 1).StringValue);
            WriteInHeaderCell("OtherInsuredAddress2", _itemClaim.SubValue(66, 2, 2).StringValue);
            WriteInHeaderCell("OtherInsuredCity", _itemClaim.Value(67, 2).StringValue);
            WriteInHeaderCell("OtherInsuredState", _itemClaim.Value(68, 2).StringValue);
            WriteInHeaderCell("OtherInsuredZip", _itemClaim.SubValue(69, 2, 1).StringValue);
            WriteInHeaderCell("OtherInsuredCountry", _itemClaim.SubValue(69, 2, 2).StringValue);
            WriteInHeaderCell("OtherInsuredSubdivision", _itemClaim.SubValue(69, 2, 3).StringValue);
            // The policy number is value 2 of field 51, the same value written later as
            // OtherPayerGroupNo.
            WriteInHeaderCell("OtherInsuredPolicy", _itemClaim.Value(51, 2).StringValue);
            // The DOB goes through D4/ without a parse check; sex is written raw.
            WriteInHeaderCell("OtherInsuredDOB", _itemClaim.Oconv("D4/", 70, 2));
            WriteInHeaderCell("OtherInsuredSex", _itemClaim.Value(71, 2).StringValue);
            key = _itemClaim.Value(54, 2).StringValue;
            if (Dictionaries.RelationshipCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RelationshipCode.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherInsuredRelationship", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherInsuredRelationship", key);
            }
            // The qualifiers and IDs come from subvalues 1 to 3 of value 2 of fields 72 and 73,
            // always written raw in this loop.
            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderCell("OtherInsuredOtherIDQual" + i.ToString(), _itemClaim.SubValue(72, 2, i).StringValue);
                WriteInHeaderCell("OtherInsuredOtherID" + i.ToString(), _itemClaim.SubValue(73, 2, i).StringValue);
            }
            if (Dictionaries.PayerResponsibility.ContainsKey(_itemClaim.Value(50, 2).StringValue))
            {

                WriteInHeaderCell("OtherPayerResponsibility", _itemClaim.Value(50, 2).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPayerResponsibility", _itemClaim.Value(50, 2).StringValue);
            }
            
            // The first other payer's name, ID qualifier, ID and address come from value 2 of
            // fields 80 to 86.
            WriteInHeaderCell("OtherPayerName", _itemClaim.Value(80, 2).StringValue);
            key = _itemClaim.Value(81, 2).StringValue;
            if (Dictionaries.PatientIdQualifier.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.PatientIdQualifier.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayerIDQual", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayerIDQual", _itemClaim.Value(81, 2).StringValue);
            }
            
            WriteInHeaderCell("OtherPayerID", _itemClaim.Value(82, 2).StringValue);
            WriteInHeaderCell("OtherPayerAddress1", _itemClaim.SubValue(83, 2, 1).StringValue);
            WriteInHeaderCell("OtherPayerAddress2", _itemClaim.SubValue(83, 2, 2).StringValue);
            WriteInHeaderCell("OtherPayerCity", _itemClaim.Value(84, 2).StringValue);
            WriteInHeaderCell("OtherPayerState", _itemClaim.Value(85, 2).StringValue);
            WriteInHeaderCell("OtherPayerZip", _itemClaim.Value(86, 2).StringValue);

            // transType is read once from field 130. It decides whether C4 counts as a paid
            // qualifier and which date qualifiers feed the service date columns.
            var transType = _itemClaim.Field(130).StringValue;
            WriteInHeaderCell("ClaimType", _itemClaim.Field(130).StringValue);

            // Value 2 of the amount fields belongs to the first other payer, and value 3 to the
            // second. The paid amount uses qualifier D. When neither branch matches, the cell is
            // written blank.
            if (_itemClaim.Value(284, 2).Locate("D", out f, "AL"))
            {
                // Oconv with four arguments reads subvalue f of value 2 of field 285. For example,
                // a stored 5000 found at D is written as "50.00".
                tPaid = _itemClaim.Oconv("MR2", 285, 2, f);
            }
            else if (transType == "I" && _itemClaim.Value(284, 2).Locate("C4", out f, "AL"))
            {
                tPaid = _itemClaim.Oconv("MR2", 285, 2, f);
            }
            else
            {
                tPaid = "";
            }
            WriteInHeaderCell("OtherPayerPaid", tPaid);
            // EAF gives the amount owed and A8 the noncovered amount, from the same 284/285 pair.
            // Each is written blank when absent.
            if (_itemClaim.Value(284, 2).Locate("EAF", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayerAmountOwed", _itemClaim.Oconv("MR2", 285, 2, f));
            }
            else
            {
                WriteInHeaderCell("OtherPayerAmountOwed", "");
            }
            if (_itemClaim.Value(284, 2).Locate("A8", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayerNoncoveredAmount", _itemClaim.Oconv("MR2", 285, 2, f));
            }
            else
            {
                WriteInHeaderCell("OtherPayerNoncoveredAmount", "");
            }
            // tPaid is cleared because the second other payer's paid block has no else branch.
            // Without this, the first payer's paid amount would carry into OtherPayer2Paid when
            // neither D nor C4 is found.
            tPaid = "";
            // Group name and group number for the first other payer are value 2 of fields 52 and
            // 51.
            WriteInHeaderCell("OtherPayerGroupName", _itemClaim.Value(52, 2).StringValue);
            WriteInHeaderCell("OtherPayerGroupNo", _itemClaim.Value(51, 2).StringValue);
            // The insurance type and filing indicator for the first other payer are value 2 of
            // fields 137 and 53, described outside compatible mode.
            key = _itemClaim.Value(137, 2).StringValue;
            if (Dictionaries.InsuranceType.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.InsuranceType.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayerInsuranceType", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayerInsuranceType", _itemClaim.Value(137, 2).StringValue);
            }

            key = _itemClaim.Value(53, 2).StringValue;
            if (Dictionaries.FillingIndicator.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.FillingIndicator.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayerFilingIndicator", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayerFilingIndicator", _itemClaim.Value(53, 2).StringValue);
            }
            WriteInHeaderCell("OtherPayerCOBIndicator", _itemClaim.Value(49, 2).StringValue);
            // The reason groups and reasons keep each subvalue, joined with ":" in one cell.
            WriteInHeaderCell("OtherPayerAdjustmentReasonGroup", _itemClaim.Value(210, 2).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderCell("OtherPayerAdjustmentReason", _itemClaim.Value(211, 2).StringValue.Replace(Unidata.SVM, ":"));
            value = "";
            // The adjustment amounts are joined with ":" after the MR2 conversion. For example,
            // stored 1000 and 250 become "10.00:2.50". No amounts give an empty cell.
            for (int n = 1; n <= _itemClaim.Value(212, 2).count; n++)
            {
                value = value + (n == 1 ? "" : ":") + _itemClaim.Oconv("MR2", 212, 2, n);
            }
            WriteInHeaderCell("OtherPayerAdjustmentAmount", value);
            // The adjustment quantities are joined with ":" as text, without MR2, unlike the
            // adjustment amounts.
            WriteInHeaderCell("OtherPayerAdjustmentQuantity", _itemClaim.Value(213, 2).StringValue.Replace(Unidata.SVM, ":"));
            // The paid date is value 2 of field 89, written raw with no date conversion.
            WriteInHeaderCell("OtherPayerPaidDate", _itemClaim.Value(89, 2).StringValue);
            if (Dictionaries.PayerResponsibility.ContainsKey(_itemClaim.Value(50, 3).StringValue))
            {
                WriteInHeaderCell("OtherPayer2Responsibility", _itemClaim.Value(50, 3).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2Responsibility", _itemClaim.Value(50, 3).StringValue);
            }
           
            // Value 3 of fields 80 to 86 gives the second other payer's name, ID and address.
            WriteInHeaderCell("OtherPayer2Name", _itemClaim.Value(80, 3).StringValue);
            key = _itemClaim.Value(81, 3).StringValue;
            if (Dictionaries.PatientIdQualifier.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.PatientIdQualifier.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayer2IDQual", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2IDQual", _itemClaim.Value(81, 3).StringValue);
            }
            WriteInHeaderCell("OtherPayer2ID", _itemClaim.Value(82, 3).StringValue);
            WriteInHeaderCell("OtherPayer2Address1", _itemClaim.SubValue(83, 3, 1).StringValue);
            WriteInHeaderCell("OtherPayer2Address2", _itemClaim.SubValue(83, 3, 2).StringValue);
            WriteInHeaderCell("OtherPayer2City", _itemClaim.Value(84, 3).StringValue);
            WriteInHeaderCell("OtherPayer2State", _itemClaim.Value(85, 3).StringValue);
            WriteInHeaderCell("OtherPayer2Zip", _itemClaim.Value(86, 3).StringValue);

            // As for the first other payer, D is tried first, then C4 when transType is I. tPaid
            // stays empty when neither is found, because of the clear above.
            if (_itemClaim.Value(284, 3).Locate("D", out f, "AL"))
            {
                tPaid = _itemClaim.Oconv("MR2", 285, 3, f);

            }
            else if (transType == "I" && _itemClaim.Value(284, 3).Locate("C4", out f, "AL"))
            {
                tPaid = _itemClaim.Oconv("MR2", 285, 3, f);
            }
            WriteInHeaderCell("OtherPayer2Paid", tPaid);
            if (_itemClaim.Value(284, 3).Locate("EAF", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayer2AmountOwed", _itemClaim.Oconv("MR2", 285, 3, f));
            }
            else
            {
                WriteInHeaderCell("OtherPayer2AmountOwed", "");
            }
            if (_itemClaim.Value(284, 3).Locate("A8", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayer2NoncoveredAmount", _itemClaim.Oconv("MR2", 285, 3, f));
            }
            else
            {
                WriteInHeaderCell("OtherPayer2NoncoveredAmount", "");
            }
            // Group name and number for the second other payer are value 3 of fields 52 and 51.
            WriteInHeaderCell("OtherPayer2GroupName", _itemClaim.Value(52, 3).StringValue);
            WriteInHeaderCell("OtherPayer2GroupNo", _itemClaim.Value(51, 3).StringValue);
            key = _itemClaim.Value(137, 3).StringValue;
            if (Dictionaries.InsuranceType.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.InsuranceType.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayer2InsuranceType", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2InsuranceType", _itemClaim.Value(137, 3).StringValue);
            }
            key = _itemClaim.Value(53, 3).StringValue;
            if (Dictionaries.FillingIndicator.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.FillingIndicator.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayer2FilingIndicator", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2FilingIndicator", _itemClaim.Value(53, 3).StringValue);
            }
            WriteInHeaderCell("OtherPayer2COBIndicator", _itemClaim.Value(49, 3).StringValue);
            // Same ":" joining of subvalues for the second payer's reason groups and reasons.
            WriteInHeaderCell("OtherPayer2AdjustmentReasonGroup", _itemClaim.Value(210, 3).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderCell("OtherPayer2AdjustmentReason", _itemClaim.Value(211, 3).StringValue.Replace(Unidata.SVM, ":"));
            WriteInHeaderCell("OtherPayer2PaidDate", _itemClaim.Value(89, 3).StringValue);
            // Assignment, release and signature codes for the first other payer are value 2 of
            // fields 115 to 117. The claim's own codes, value 1, are written further down.
            key = _itemClaim.Value(115, 2).StringValue;
            if (Dictionaries.AssignmentOfBenefit.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.AssignmentOfBenefit.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayerBenefitAssign", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayerBenefitAssign", key);
            }
            key = _itemClaim.Value(116, 2).StringValue;
            // This column uses the InfoReleaseCode table. The claim-level InfoReleaseCode column
            // further down uses ReleaseOfPatientInformation instead.
            if (Dictionaries.InfoReleaseCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.InfoReleaseCode.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayerInfoRelease", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayerInfoRelease", key);
            }
            key = _itemClaim.Value(117, 2).StringValue;
            if (Dictionaries.SignatureSource.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.SignatureSource.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data.Value);
                WriteInHeaderCell("OtherPayerSignatureSource", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayerSignatureSource", key);
            }

            // The second payer's adjustment amounts are joined the same way, from value 3 of field
            // 212. For example, stored 500 alone gives "5.00".
            value = "";
            for (int n = 1; n <= _itemClaim.Value(212, 3).count; n++)
            {
                value = value + (n == 1 ? "" : ":") + _itemClaim.Oconv("MR2", 212, 3, n);
            }
            WriteInHeaderCell("OtherPayer2AdjustmentAmount", value);
            WriteInHeaderCell("OtherPayer2AdjustmentQuantity", _itemClaim.Value(213, 3).StringValue.Replace(Unidata.SVM, ":"));
            // Value 2 of fields 87 and 88 pair at subvalue level. G1 gives the prior authorization
            // and F8 the document control number, each written blank when absent.
            if (_itemClaim.Value(87, 2).Locate("G1", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayerPriorAuth", _itemClaim.SubValue(88, 2, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPayerPriorAuth", "");
            }
            if (_itemClaim.Value(87, 2).Locate("F8", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayerDocControlNo", _itemClaim.SubValue(88, 2, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPayerDocControlNo", "");
            }
            // Up to three other IDs are written, skipping G1 and F8, which have their own columns.
            // The test is a substring check against "G1 F8", so empty qualifiers and fragments
            // such as "G", "1" or "F8" pieces are skipped too. q counts the IDs written, so the
            // numbering stays dense: Qual1, Qual2, Qual3.
            int q = 1;
            for (int s = 1; s <= _itemClaim.Value(87, 2).count; s++)
            {
                if (q > 3)
                {
                    break;
                }
                string oqual = _itemClaim.SubValue(87, 2, s).StringValue;
                // For example, qualifiers G1, 0B, F8, LU, 2U give Qual1 = 0B, Qual2 = LU and Qual3
                // = 2U. G1 and F8 are skipped, and the loop stops when q reaches 4.
                if (!"G1 F8".Contains(oqual))
                {
                    WriteInHeaderCell("OtherPayerOtherIDQual" + q.ToString(), oqual);
                    WriteInHeaderCell("OtherPayerOtherID" + q.ToString(), _itemClaim.SubValue(88, 2, s).StringValue);
                    q++;
                }
            }
            // MOA data for the first other payer are subvalues of value 2 of field 145: 1 the
            // rate, 2 the HCPCS payable amount, 3 to 7 remarks, 8 the ESRD amount and 9 the
            // nonpayable professional amount.
            WriteInHeaderCell("OtherPayerMOAReimbursementRate", _itemClaim.SubValue(145, 2, 1).StringValue);
            WriteInHeaderCell("OtherPayerMOAHCPCSPayableAmt", _itemClaim.SubValue(145, 2, 2).StringValue);
            // Subvalues 3 to 7 of the MOA value become Remark1 to Remark5, numbered r - 2.
            for (int r = 3; r <= 7; r++)
            {
                key = _itemClaim.SubValue(145, 2, r).StringValue;
                if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
                {
                    var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                    var value1 = Convert.ToString(data1.Value);
                    WriteInHeaderCell("OtherPayerMOARemark" + (r - 2).ToString(), key + " - " + value1);
                }
                else
                {
                    WriteInHeaderCell("OtherPayerMOARemark" + (r - 2).ToString(), key);
                }
            }
            WriteInHeaderCell("OtherPayerMOAESRDPaidAmt", _itemClaim.SubValue(145, 2, 8).StringValue);
            WriteInHeaderCell("OtherPayerNonPayableProfessionalBilledAmt", _itemClaim.SubValue(145, 2, 9).StringValue);
            // The second other payer's MOA data use the same subvalue layout in value 3 of field
            // 145.
            WriteInHeaderCell("OtherPayer2MOAReimbursementRate", _itemClaim.SubValue(145, 3, 1).StringValue);
            WriteInHeaderCell("OtherPayer2MOAHCPCSPayableAmt", _itemClaim.SubValue(145, 3, 2).StringValue);
            for (int r = 3; r <= 7; r++)
            {
                key = _itemClaim.SubValue(145, 3, r).StringValue;
                if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
                {
                    var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                    var value1 = Convert.ToString(data1.Value);
                    WriteInHeaderCell("OtherPayer2MOARemark" + (r - 2).ToString(), key + " - " + value1);
                }
                else
                {
                    WriteInHeaderCell("OtherPayer2MOARemark" + (r - 2).ToString(), key);
                }
            }
            WriteInHeaderCell("OtherPayer2MOAESRDPaidAmt", _itemClaim.SubValue(145, 3, 8).StringValue);
            WriteInHeaderCell("OtherPayer2NonPayableProfessionalBilledAmt", _itemClaim.SubValue(145, 3, 9).StringValue);



            // These are positions within the MIA value for the first other payer. Remarks come
            // from subvalues 5, 20, 21, 22 and 23.
            WriteInHeaderCell("OtherPayerMIACoveredDaysOrVisitsCount", _itemClaim.SubValue(146, 2, 1).StringValue);
            WriteInHeaderCell("OtherPayerMIALifeTimePsychiatricDaysCount", _itemClaim.SubValue(146, 2, 3).StringValue);
            WriteInHeaderCell("OtherPayerMIACostReportDayCount", _itemClaim.SubValue(146, 2, 15).StringValue);
            // Subvalue 5 of value 2 of field 146 is the first MIA remark, described through
            // RemarkCodes outside compatible mode.
            key = _itemClaim.SubValue(146, 2, 5).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayerMIARemark1", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayerMIARemark1", key);
            }
            key = _itemClaim.SubValue(146, 2, 20).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayerMIARemark2", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayerMIARemark2", key);
            }
            key = _itemClaim.SubValue(146, 2, 21).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayerMIARemark3", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayerMIARemark3", key);
            }
            key = _itemClaim.SubValue(146, 2, 22).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayerMIARemark4", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayerMIARemark4", key);
            }
            key = _itemClaim.SubValue(146, 2, 23).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayerMIARemark5", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayerMIARemark5", key);
            }

            // The second other payer's MIA counts and remarks use the same subvalue positions in
            // value 3 of field 146.
            WriteInHeaderCell("OtherPayer2MIACoveredDaysOrVisitsCount", _itemClaim.SubValue(146, 3, 1).StringValue);
            WriteInHeaderCell("OtherPayer2MIALifeTimePsychiatricDaysCount", _itemClaim.SubValue(146, 3, 3).StringValue);
            WriteInHeaderCell("OtherPayer2MIACostReportDayCount", _itemClaim.SubValue(146, 3, 15).StringValue);
            // The first MIA remark for the second payer is subvalue 5 of value 3 of field 146.
            key = _itemClaim.SubValue(146, 3, 5).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2MIARemark1", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2MIARemark1", key);
            }

            key = _itemClaim.SubValue(146, 3, 5).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2MIARemark1", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2MIARemark1", key);
            }

            // Remarks 2 to 5 for the second payer come from subvalues 20 to 23, as for the first
            // payer.
            key = _itemClaim.SubValue(146, 3, 20).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2MIARemark2", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2MIARemark2", key);
            }
            key = _itemClaim.SubValue(146, 3, 21).StringValue; 
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2MIARemark3", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2MIARemark3", key);
            }
            key = _itemClaim.SubValue(146, 3, 22).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2MIARemark4", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2MIARemark4", key);
            }
            key = _itemClaim.SubValue(146, 3, 23).StringValue;
            if (Dictionaries.RemarkCodes.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RemarkCodes.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2MIARemark5", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2MIARemark5", key);
            }

            // The remaining MIA subvalues, 4, 6 to 14, 16 to 19 and 24, are amounts written raw,
            // without MR2 conversion.
            WriteInHeaderCell("OtherPayerClaim_DRG_Amount", _itemClaim.SubValue(146, 2, 4).StringValue);
            WriteInHeaderCell("OtherPayerClaim_Disproportionate_Share_Amount", _itemClaim.SubValue(146, 2, 6).StringValue);
            WriteInHeaderCell("OtherPayerClaim_MSP_Pass_through_Amount", _itemClaim.SubValue(146, 2, 7).StringValue);
            WriteInHeaderCell("OtherPayerClaim_PPS_Capital_Amount", _itemClaim.SubValue(146, 2, 8).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Capital_FSP_DRG_Amount", _itemClaim.SubValue(146, 2, 9).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Capital_HSP_DRG_Amount", _itemClaim.SubValue(146, 2, 10).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Capital_DSH_DRG_Amount", _itemClaim.SubValue(146, 2, 11).StringValue);
            WriteInHeaderCell("OtherPayerOld_Capital_Amount", _itemClaim.SubValue(146, 2, 12).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Capital_IME_Amount", _itemClaim.SubValue(146, 2, 13).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Operating_Hospital_Specific_DRG_Amount", _itemClaim.SubValue(146, 2, 14).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Operating_Federal_Specific_DRG_Amount", _itemClaim.SubValue(146, 2, 16).StringValue);
            WriteInHeaderCell("OtherPayerClaim_PPS_Capital_Outlier_Amount", _itemClaim.SubValue(146, 2, 17).StringValue);
            WriteInHeaderCell("OtherPayerClaim_Indirect_Teaching_Amount", _itemClaim.SubValue(146, 2, 18).StringValue);
            WriteInHeaderCell("OtherPayerNon_Payable_Professional_Component_Billed_Amount", _itemClaim.SubValue(146, 2, 19).StringValue);
            WriteInHeaderCell("OtherPayerPPS_Capital_Exception_Amount", _itemClaim.SubValue(146, 2, 24).StringValue);
            // The other patient's name and ID come from value 2 of fields 90 to 95.
            WriteInHeaderCell("OtherPatientLast", _itemClaim.Value(90, 2).StringValue);
            WriteInHeaderCell("OtherPatientFirst", _itemClaim.Value(91, 2).StringValue);
            WriteInHeaderCell("OtherPatientMiddle", _itemClaim.Value(92, 2).StringValue);
            WriteInHeaderCell("OtherPatientSuffix", _itemClaim.Value(93, 2).StringValue);
            WriteInHeaderCell("OtherPatientIDQual", _itemClaim.Value(94, 2).StringValue);
            WriteInHeaderCell("OtherPatientID", _itemClaim.Value(95, 2).StringValue);
            // The other patient's address uses fields 356 and 357, not fields 96 to 99 used for
            // the main patient. Field 357 carries city, state, ZIP, country and subdivision as
            // subvalues 1 to 5.
            WriteInHeaderCell("OtherPatientAddress", _itemClaim.SubValue(356, 2, 1).StringValue);
            WriteInHeaderCell("OtherPatientAddress2", _itemClaim.SubValue(356, 2, 2).StringValue);
            WriteInHeaderCell("OtherPatientCity", _itemClaim.SubValue(357, 2, 1).StringValue);
            WriteInHeaderCell("OtherPatientState", _itemClaim.SubValue(357, 2, 2).StringValue);
            WriteInHeaderCell("OtherPatientZip", _itemClaim.SubValue(357, 2, 3).StringValue);
            WriteInHeaderCell("OtherPatientCountry", _itemClaim.SubValue(357, 2, 4).StringValue);
            WriteInHeaderCell("OtherPatientSubdivision", _itemClaim.SubValue(357, 2, 5).StringValue);
            // SY in value 2 of field 100 selects the other patient's SSN from the same subvalue of
            // field 101. A blank is written when SY is absent.
            if (_itemClaim.Value(100, 2).Locate("SY", out f, "AL"))
            {
                WriteInHeaderCell("OtherPatientSSN", _itemClaim.SubValue(101, 2, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPatientSSN", "");
            }
            // Value 3 of the insured fields gives the second other insured, with the same layout
            // as value 2.
            WriteInHeaderCell("OtherInsured2Last", _itemClaim.Value(60, 3).StringValue);
            WriteInHeaderCell("OtherInsured2First", _itemClaim.Value(61, 3).StringValue);
            WriteInHeaderCell("OtherInsured2Middle", _itemClaim.Value(62, 3).StringValue);
            WriteInHeaderCell("OtherInsured2Suffix", _itemClaim.Value(63, 3).StringValue);
            WriteInHeaderCell("OtherInsured2IDQual", _itemClaim.Value(64, 3).StringValue);
            WriteInHeaderCell("OtherInsured2ID", _itemClaim.Value(65, 3).StringValue);
            WriteInHeaderCell("OtherInsured2Address", _itemClaim.SubValue(66, 3, 1).StringValue);
            WriteInHeaderCell("OtherInsured2Address2", _itemClaim.SubValue(66, 3, 2).StringValue);
            WriteInHeaderCell("OtherInsured2City", _itemClaim.Value(67, 3).StringValue);
            WriteInHeaderCell("OtherInsured2State", _itemClaim.Value(68, 3).StringValue);
            WriteInHeaderCell("OtherInsured2Zip", _itemClaim.SubValue(69, 3, 1).StringValue);
            WriteInHeaderCell("OtherInsured2Country", _itemClaim.SubValue(69, 3, 2).StringValue);
            WriteInHeaderCell("OtherInsured2Subdivision", _itemClaim.SubValue(69, 3, 3).StringValue);
            WriteInHeaderCell("OtherInsured2Policy", _itemClaim.Value(51, 3).StringValue);
            WriteInHeaderCell("OtherInsured2DOB", _itemClaim.Oconv("D4/", 70, 3));
            WriteInHeaderCell("OtherInsured2Sex", _itemClaim.Value(71, 3).StringValue);
            key = _itemClaim.Value(54, 3).StringValue;
            if (Dictionaries.RelationshipCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RelationshipCode.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherInsured2Relationship", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherInsured2Relationship", key);
            }
            // Three raw qualifier/ID pairs come from subvalues 1 to 3 of value 3 of fields 72 and
            // 73.
            for (int i = 1; i <= 3; i++)
            {
                WriteInHeaderCell("OtherInsured2OtherIDQual" + i.ToString(), _itemClaim.SubValue(72, 3, i).StringValue);
                WriteInHeaderCell("OtherInsured2OtherID" + i.ToString(), _itemClaim.SubValue(73, 3, i).StringValue);
            }
            // Value 3 of fields 115 to 117 gives the second other payer's assignment, release and
            // signature codes.
            key = _itemClaim.Value(115, 3).StringValue;
            if (Dictionaries.AssignmentOfBenefit.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.AssignmentOfBenefit.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayer2BenefitAssign", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2BenefitAssign", key);
            }
            key = _itemClaim.Value(116, 3).StringValue;
            if (Dictionaries.InfoReleaseCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.InfoReleaseCode.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("OtherPayer2InfoRelease", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2InfoRelease", key);
            }
            key = _itemClaim.Value(117, 3).StringValue;
            if (Dictionaries.SignatureSource.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.SignatureSource.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("OtherPayer2SignatureSource", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2SignatureSource", key);
            }
            // Value 3 of fields 87 and 88 gives the second payer's prior authorization (G1) and
            // document control number (F8).
            if (_itemClaim.Value(87, 3).Locate("G1", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayer2PriorAuth", _itemClaim.SubValue(88, 3, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2PriorAuth", "");
            }
            if (_itemClaim.Value(87, 3).Locate("F8", out f, "AL"))
            {
                WriteInHeaderCell("OtherPayer2DocControlNo", _itemClaim.SubValue(88, 3, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPayer2DocControlNo", "");
            }
            // This counter starts at 0 and the column number is q + 1. The result is the same
            // dense 1..3 numbering as the first other payer's loop, which starts at 1.
            q = 0;
            for (int s = 1; s <= _itemClaim.Value(87, 3).count; s++)
            {
                if (q >= 3)
                {
                    break;
                }
                string oqual = _itemClaim.SubValue(87, 3, s).StringValue;
                if (!"G1 F8".Contains(oqual))
                {
                    WriteInHeaderCell("OtherPayer2OtherIDQual" + (q + 1).ToString(), oqual);
                    WriteInHeaderCell("OtherPayer2OtherID" + (q + 1).ToString(), _itemClaim.SubValue(88, 3, s).StringValue);
                    q++;
                }
            }
            // The second payer's MIA amounts use the same subvalue positions in value 3 of field
            // 146, written raw.
            WriteInHeaderCell("OtherPayer2Claim_DRG_Amount", _itemClaim.SubValue(146, 3, 4).StringValue);
            WriteInHeaderCell("OtherPayer2Claim_Disproportionate_Share_Amount", _itemClaim.SubValue(146, 3, 6).StringValue);
            WriteInHeaderCell("OtherPayer2Claim_MSP_Pass_through_Amount", _itemClaim.SubValue(146, 3, 7).StringValue);
            WriteInHeaderCell("OtherPayer2Claim_PPS_Capital_Amount", _itemClaim.SubValue(146, 3, 8).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Capital_FSP_DRG_Amount", _itemClaim.SubValue(146, 3, 9).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Capital_HSP_DRG_Amount", _itemClaim.SubValue(146, 3, 10).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Capital_DSH_DRG_Amount", _itemClaim.SubValue(146, 3, 11).StringValue);
            WriteInHeaderCell("OtherPayer2Old_Capital_Amount", _itemClaim.SubValue(146, 3, 12).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Capital_IME_Amount", _itemClaim.SubValue(146, 3, 13).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Operating_Hospital_Specific_DRG_Amount", _itemClaim.SubValue(146, 3, 14).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Operating_Federal_Specific_DRG_Amount", _itemClaim.SubValue(146, 3, 16).StringValue);
            WriteInHeaderCell("OtherPayer2Claim_PPS_Capital_Outlier_Amount", _itemClaim.SubValue(146, 3, 17).StringValue);
            WriteInHeaderCell("OtherPayer2Claim_Indirect_Teaching_Amount", _itemClaim.SubValue(146, 3, 18).StringValue);
            WriteInHeaderCell("OtherPayer2Non_Payable_Professional_Component_Billed_Amount", _itemClaim.SubValue(146, 3, 19).StringValue);
            WriteInHeaderCell("OtherPayer2PPS_Capital_Exception_Amount", _itemClaim.SubValue(146, 3, 24).StringValue);
            // Value 3 of fields 90 to 95 and 356 to 357 gives the second other patient, in the
            // same layout as value 2.
            WriteInHeaderCell("OtherPatient2Last", _itemClaim.Value(90, 3).StringValue);
            WriteInHeaderCell("OtherPatient2First", _itemClaim.Value(91, 3).StringValue);
            WriteInHeaderCell("OtherPatient2Middle", _itemClaim.Value(92, 3).StringValue);
            WriteInHeaderCell("OtherPatient2Suffix", _itemClaim.Value(93, 3).StringValue);
            WriteInHeaderCell("OtherPatient2IDQual", _itemClaim.Value(94, 3).StringValue);
            WriteInHeaderCell("OtherPatient2ID", _itemClaim.Value(95, 3).StringValue);
            WriteInHeaderCell("OtherPatient2Address", _itemClaim.SubValue(356, 3, 1).StringValue);
            WriteInHeaderCell("OtherPatient2Address2", _itemClaim.SubValue(356, 3, 2).StringValue);
            WriteInHeaderCell("OtherPatient2City", _itemClaim.SubValue(357, 3, 1).StringValue);
            WriteInHeaderCell("OtherPatient2State", _itemClaim.SubValue(357, 3, 2).StringValue);
            WriteInHeaderCell("OtherPatient2Zip", _itemClaim.SubValue(357, 3, 3).StringValue);
            WriteInHeaderCell("OtherPatient2Country", _itemClaim.SubValue(357, 3, 4).StringValue);
            WriteInHeaderCell("OtherPatient2Subdivision", _itemClaim.SubValue(357, 3, 5).StringValue);
            if (_itemClaim.Value(100, 3).Locate("SY", out f, "AL"))
            {
                WriteInHeaderCell("OtherPatient2SSN", _itemClaim.SubValue(101, 3, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("OtherPatient2SSN", "");
            }

            // The claim's own assignment, release and signature codes are value 1 of fields 115 to
            // 117.
            key = _itemClaim.Value(115, 1).StringValue;
            if (Dictionaries.AssignmentOfBenefit.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.AssignmentOfBenefit.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("BenefitAssignment", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("BenefitAssignment", key);
            }
            key = _itemClaim.Value(116, 1).StringValue;
            // The claim-level release code is described from ReleaseOfPatientInformation, not from
            // the InfoReleaseCode table used for other payers.
            if (Dictionaries.ReleaseOfPatientInformation.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.ReleaseOfPatientInformation.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("InfoReleaseCode", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("InfoReleaseCode", key);
            }

            // Outside compatible mode, anything other than "Y" (compared case-insensitively),
            // including an empty value, is written as "No".
            key = _itemClaim.Field(113).StringValue;
            if (isCompatibleMode)
            {
                WriteInHeaderCell("ProviderSignature", key);
            }
            else if (key.ToUpper() == "Y")
            {
                // For example, "y" and "Y" both give "Yes", and an empty field gives "No".
                WriteInHeaderCell("ProviderSignature", "Yes");
            }
            else
            {
                WriteInHeaderCell("ProviderSignature", "No");
            }
            // Field 114 holds the provider's assignment acceptance code.
            key = _itemClaim.Field(114).StringValue;
            if (Dictionaries.ProviderAcceptsAssignment.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.ProviderAcceptsAssignment.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("ProviderAcceptsAssignment", key + " - " + data1.Value);
            }
            else
            {
                WriteInHeaderCell("ProviderAcceptsAssignment", key);
            }
            // Field 109 is the submit reason. The same field is written raw again as
            // Predetermination further down.
            key = _itemClaim.Field(109).StringValue;
            if (Dictionaries.SubmitReason.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.SubmitReason.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("SubmitReason", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("SubmitReason", key);
            }
          
            // Field 112 holds the place of service in value 1 and the frequency in value 3. The
            // whole field is written again later as TypeOfBill.
            WriteInHeaderCell("PlaceOfService", _itemClaim.Value(112, 1).StringValue);
            key = _itemClaim.Value(112, 3).StringValue;
            // Only frequency codes 1, 6, 7 and 8 get a description. Other codes pass through
            // unchanged.
            if (isCompatibleMode)
            {
                WriteInHeaderCell("ClaimFrequency", key);
            }
            else if (key == "1")
            {
                WriteInHeaderCell("ClaimFrequency", "1 - Original");
            }
            else if (key == "7")
            {
                WriteInHeaderCell("ClaimFrequency", "7 - Replacement");
            }
            else if (key == "8")
            {
                WriteInHeaderCell("ClaimFrequency", "8 - Void");
            }
            else if (key == "6")
            {
                WriteInHeaderCell("ClaimFrequency", "6 - Corrected");
            }
            else
            {
                WriteInHeaderCell("ClaimFrequency", key);
            }
            // The patient signature code is value 1 of field 117, described from
            // PatientSignatureCode.
            key = _itemClaim.Value(117, 1).StringValue;
            if (Dictionaries.PatientSignatureCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.PatientSignatureCode.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("PatientSignatureCode", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("PatientSignatureCode", key);
            }
            // Values 1, 2, 4 and 5 of field 118 give the related causes, state and country. Value
            // 3 is not written.
            WriteInHeaderCell("RelatedCauses", _itemClaim.Value(118, 1).StringValue);
            WriteInHeaderCell("RelatedCauses2", _itemClaim.Value(118, 2).StringValue);
            WriteInHeaderCell("RelatedCausesState", _itemClaim.Value(118, 4).StringValue);
            WriteInHeaderCell("RelatedCausesCountry", _itemClaim.Value(118, 5).StringValue);
            // The special program code is value 1 of field 119.
            key = _itemClaim.Value(119, 1).StringValue;
            if (Dictionaries.SpecialProgramCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data = Dictionaries.SpecialProgramCode.Where(m => m.Key == key).FirstOrDefault();
                WriteInHeaderCell("SpecialProgramCode", key + " - " + data.Value);
            }
            else
            {
                WriteInHeaderCell("SpecialProgramCode", key);
            }
            // The participation code is value 1 of field 108, and the EOB indicator the whole of
            // field 120.
            WriteInHeaderCell("ProviderParticipation", _itemClaim.Value(108, 1).StringValue);
            WriteInHeaderCell("EOBIndicator", _itemClaim.Field(120).StringValue);
            key = _itemClaim.Field(121).StringValue;
            // Delay reason codes 1 to 11 get a description. Any other value, including empty,
            // passes through.
            if (isCompatibleMode)
            {
                WriteInHeaderCell("DelayReasonCode", key);
            }
            else if (key == "1")
            {
                WriteInHeaderCell("DelayReasonCode", "1 - Proof of Eligibility Unknown or Unavailable");
            }
            else if (key == "2")
            {
                WriteInHeaderCell("DelayReasonCode", "2 - Litigation");
            }
            else if (key == "3")
            {
                WriteInHeaderCell("DelayReasonCode", "3 - Authorization Delays");
            }
            else if (key == "4")
            {
                WriteInHeaderCell("DelayReasonCode", "4 - Delay in Certifying Provider");
            }
            else if (key == "5")
            {
                WriteInHeaderCell("DelayReasonCode", "5 - Delay in Supplying Billng Forms");
            }
            else if (key == "6")
            {
                WriteInHeaderCell("DelayReasonCode", "6 - Delay in Delivery of Custom");
            }
            else if (key == "7")
            {
                WriteInHeaderCell("DelayReasonCode", "7 - Third Party ProcessingDelay");
            }
            else if (key == "8")
            {
                WriteInHeaderCell("DelayReasonCode", "8 - Delay in Eligibility Determination");
            }
            else if (key == "9")
            {
                WriteInHeaderCell("DelayReasonCode", "9 - Original Claim Rejected");
            }
            else if (key == "10")
            {
                WriteInHeaderCell("DelayReasonCode", "10 - Administration Delay in the Prior Approval Process");
            }
            else if (key == "11")
            {
                WriteInHeaderCell("DelayReasonCode", "11 - Other");
            }
            else
            {
                WriteInHeaderCell("DelayReasonCode", key);
            }

            if(transType == "P" || transType == "D")
            {
                if (_itemClaim.Field(122).Locate("435", out f, "AL"))
                {
                    // Field 123 at the same position f holds the format qualifier that tells
                    // DateFormat how to render the date in field 124.
                    WriteInHeaderCell("HospitalizationBegin", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
                }
                else
                {
                    // A missing 435 or 096 writes a blank hospitalization date, but a missing 472
                    // leaves both service date columns unwritten.
                    WriteInHeaderCell("HospitalizationBegin", "");
                }

                if (_itemClaim.Field(122).Locate("096", out f, "AL"))
                {
                    WriteInHeaderCell("HospitalizationEnd", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
                }
                else
                {
                    WriteInHeaderCell("HospitalizationEnd", "");
                }

                if (_itemClaim.Field(122).Locate("472", out f, "AL"))
                {
                    // Field 124 holds the date and field 123 its format qualifier, at the position
                    // of the date qualifier found in field 122. A range date is split on "-" into
                    // its from and to parts.
                    WriteInHeaderCell("ServiceDateFrom", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue).Range(1, "-"));
                    WriteInHeaderCell("ServiceDateTo", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue).Range(2, "-"));
                }
            }
            else if(transType == "I" || transType == "R")
            {
                // The 435 and 096 qualifiers are read again further down for AdmissionDate,
                // AdmissionHour and DischargeHour, for every claim type.
                if (_itemClaim.Field(122).Locate("434", out f, "AL"))
                {
                    WriteInHeaderCell("ServiceDateFrom", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue).Range(1, "-"));
                    WriteInHeaderCell("ServiceDateTo", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue).Range(2, "-"));
                }
            }
            // Each of these dates writes a blank when its qualifier is absent. The exceptions are
            // disability and appliance placement, which write nothing when absent.
            if (_itemClaim.Field(122).Locate("431", out f, "AL"))
            {
                // Each of these single dates is read from field 124 at the qualifier's position in
                // field 122 and formatted with the qualifier in field 123 at that position.
                WriteInHeaderCell("OnsetDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("OnsetDate", "");
            }

            if (_itemClaim.Field(122).Locate("454", out f, "AL"))
            {
                WriteInHeaderCell("InitialTreatmentDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("InitialTreatmentDate", "");
            }

            if (_itemClaim.Field(122).Locate("304", out f, "AL"))
            {
                WriteInHeaderCell("LastSeenDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("LastSeenDate", "");
            }

            if (_itemClaim.Field(122).Locate("453", out f, "AL"))
            {
                WriteInHeaderCell("AcuteManifestationDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("AcuteManifestationDate", "");
            }

            if (_itemClaim.Field(122).Locate("438", out f, "AL"))
            {
                WriteInHeaderCell("SimilarSymptomsDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("SimilarSymptomsDate", "");
            }

            if (_itemClaim.Field(122).Locate("297", out f, "AL"))
            {
                WriteInHeaderCell("LastDateWorked", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("LastDateWorked", "");
            }

            if (_itemClaim.Field(122).Locate("296", out f, "AL"))
            {
                WriteInHeaderCell("ReturnToWorkDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("ReturnToWorkDate", "");
            }

            if (_itemClaim.Field(122).Locate("314", out f, "AL"))
            {
                // The formatted range is computed once and split twice.
                var data = _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue);
                // The disability date is a range. Part 1 of the "-" split is the begin date and
                // part 2 is the end date.
                WriteInHeaderCell("DisabilityBegin", data.Range(1, "-"));
                WriteInHeaderCell("DisabilityEnd", data.Range(2, "-"));
            }

            if (_itemClaim.Field(122).Locate("439", out f, "AL"))
            {
                WriteInHeaderCell("AccidentDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("AccidentDate", "");
            }

            if (_itemClaim.Field(122).Locate("484", out f, "AL"))
            {
                WriteInHeaderCell("LastMenstrualPeriod", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("LastMenstrualPeriod", "");
            }

            if (_itemClaim.Field(122).Locate("455", out f, "AL"))
            {
                WriteInHeaderCell("LastXRayDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("LastXRayDate", "");
            }

            if (_itemClaim.Field(122).Locate("471", out f, "AL"))
            {
                WriteInHeaderCell("PrescriptionDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("PrescriptionDate", "");
            }

            if (_itemClaim.Field(122).Locate("090", out f, "AL"))
            {
                WriteInHeaderCell("AssumedCareDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("AssumedCareDate", "");
            }

            if (_itemClaim.Field(122).Locate("091", out f, "AL"))
            {
                WriteInHeaderCell("RelinquishedCareDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("RelinquishedCareDate", "");
            }
            
            if (_itemClaim.Field(122).Locate("444", out f, "AL"))
            {
                WriteInHeaderCell("FirstVisitDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("FirstVisitDate", "");
            }
            
            if (_itemClaim.Field(122).Locate("050", out f, "AL"))
            {
                WriteInHeaderCell("RepricerReceivedDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            else
            {
                WriteInHeaderCell("RepricerReceivedDate", "");
            }

            // Admission type, source and patient status are whole fields 125 to 127, written raw.
            WriteInHeaderCell("AdmissionType", _itemClaim.Field(125).StringValue);
            WriteInHeaderCell("AdmissionSource", _itemClaim.Field(126).StringValue);
            WriteInHeaderCell("PatientStatus", _itemClaim.Field(127).StringValue);

            // Qualifier 435 is read again here. Part 1 of the "-" split is the admission date and
            // part 2 the hour. In compatible mode, only the time is kept, via ExtractTime.
            if (_itemClaim.Field(122).Locate("435", out f, "AL"))
            {
                // For example, if the formatted 435 value is a date joined by "-" to an hour, part
                // 1 goes to AdmissionDate and part 2 to AdmissionHour.
                WriteInHeaderCell("AdmissionDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue).Range(1, "-"));
                var data = _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue).Range(2, "-");
                WriteInHeaderCell("AdmissionHour", isCompatibleMode ? ExtractTime(data) : data);
            }

            // NonCoveredDays comes from field 203 and COBDays from field 201, so the columns do
            // not follow field order.
            WriteInHeaderCell("CoveredDays", _itemClaim.Field(200).StringValue);
            WriteInHeaderCell("NonCoveredDays", _itemClaim.Field(203).StringValue);
            WriteInHeaderCell("COBDays", _itemClaim.Field(201).StringValue);
            WriteInHeaderCell("LifeTimeReserveDays", _itemClaim.Field(202).StringValue);

            // The discharge cell writes the whole formatted 096 value. In compatible mode it is
            // reduced to the time via ExtractTime.
            if (_itemClaim.Field(122).Locate("096", out f, "AL"))
            {
                var data = _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue);
                WriteInHeaderCell("DischargeHour", isCompatibleMode ? ExtractTime(data) : data);
            }

            key = _itemClaim.Value(138, 1).StringValue;
            // Only contract types 02 to 06 and 09 get a description. Others pass through.
            if (isCompatibleMode)
            {
                WriteInHeaderCell("ContractType", key);
            }
            else if (key == "02")
            {
                WriteInHeaderCell("ContractType", "02 - Per Diem");
            }
            else if (key == "03")
            {
                WriteInHeaderCell("ContractType", "03 - Variable Per Diem");
            }
            else if (key == "04")
            {
                WriteInHeaderCell("ContractType", "04 - Flat");
            }
            else if (key == "05")
            {
                WriteInHeaderCell("ContractType", "05 - Capitated");
            }
            else if (key == "06")
            {
                WriteInHeaderCell("ContractType", "06 - Percent");
            }
            else if (key == "09")
            {
                WriteInHeaderCell("ContractType", "09 - Other");
            }
            else
            {
                WriteInHeaderCell("ContractType", key);
            }
            // Values 2 to 6 of field 138 hold the contract amount, percentage, code, terms
            // discount and version ID, all written raw.
            WriteInHeaderCell("ContractAmount", _itemClaim.Value(138, 2).StringValue);
            WriteInHeaderCell("ContractPercentage", _itemClaim.Value(138, 3).StringValue);
            WriteInHeaderCell("ContractCode", _itemClaim.Value(138, 4).StringValue);
            WriteInHeaderCell("TermsDiscountPercentage", _itemClaim.Value(138, 5).StringValue);
            WriteInHeaderCell("ContractVersionID", _itemClaim.Value(138, 6).StringValue);
            // Predetermination reads the same field 109 as SubmitReason, written raw without
            // lookup.
            WriteInHeaderCell("Predetermination", _itemClaim.Field(109).StringValue);
            // Values 1 and 2 of field 161 give the orthodontic total and remaining counts.
            WriteInHeaderCell("OrthodonticTotal", _itemClaim.Value(161, 1).StringValue);

            WriteInHeaderCell("OrthodonticRemaining", _itemClaim.Value(161, 2).StringValue);
            // When the version string in value 4 of field 2 contains "4010", the orthodontic flag
            // is read from subvalue 3. Otherwise it is read from subvalue 4.
            WriteInHeaderCell("OrthodonticYesNo", _itemClaim.Value(2, 4).StringValue.Contains("4010") ? _itemClaim.Value(161, 3).StringValue : _itemClaim.Value(161, 4).StringValue);

            // Subvalues are joined with ":" and values with a tab, so each tooth entry keeps its
            // parts together in a single cell.
            WriteInHeaderCell("ToothStatus", _itemClaim.Field(162).StringValue.Replace(Unidata.SVM, ":").Replace(Unidata.VM, "\t"));
            if (_itemClaim.Field(122).Locate("452", out f, "AL"))
            {
                WriteInHeaderCell("AppliancePlacementDate", _itemClaim.Value(124, f).StringValue.DateFormat(_itemClaim.Value(123, f).StringValue));
            }
            // The admit diagnosis is subvalue 1 of value 1 of field 181. Values 2 to 4 of the same
            // field hold the reasons for visit.
            WriteInHeaderCell("AdmitDiagnosis", _itemClaim.SubValue(181, 1, 1).StringValue);
            // The columns are ECode, then ECode2 to ECode12. The first column has no number, and
            // EngCulture keeps the digits culture-independent.
            for (int i = 1; i <= 12; i++)
            {
                // Value i of field 182 supplies ECode column i, subvalue 1 only. After the loop,
                // id1 holds the code from value 12.
                id1 = _itemClaim.SubValue(182, i, 1).StringValue;
                WriteInHeaderCell("ECode" + (i == 1 ? "" : i.ToString(StringFunc.EngCulture)), id1);
            }
            WriteInHeaderCell("ReasonForVisit", id1);
            // The columns are ReasonForVisit, ReasonForVisit2 and ReasonForVisit3, read from
            // values 2 to 4 of field 181.
            for (int i = 2; i <= 4; i++)
            {
                // k is empty for i = 2, "2" for i = 3 and "3" for i = 4, so value 2 feeds
                // ReasonForVisit and value 4 feeds ReasonForVisit3.
                string k = i == 2 ? "" : (i - 1).ToString();
                id1 = _itemClaim.SubValue(181, i, 1).StringValue;
                WriteInHeaderCell("ReasonForVisit" + k, id1);
            }
            // The principal diagnosis is the whole of value 1 of field 180, including any
            // subvalues it holds.
            id1 = _itemClaim.Value(180, 1).StringValue;
            WriteInHeaderCell("PrincipalDiagnosis", id1);

            // Other diagnoses fill Diag2 onward, and the remaining columns up to Diag25 are padded
            // blank. For example, 3 diagnoses fill Diag2 to Diag4 and blank Diag5 to Diag25. More
            // than 24 diagnoses write columns past Diag25.
            int diagCount = 25;
            if (_itemClaim.Field(184).count > 0)
            {
                for (int i = 1; i <= _itemClaim.Field(184).count; i++)
                {
                    id1 = _itemClaim.SubValue(184, i, 1).StringValue;
                    // Value i of field 184 goes to column Diag(i + 1), subvalue 1 only.
                    WriteInHeaderCell("Diag" + (i + 1).ToString(), id1);
                }
                int dcount = _itemClaim.Field(184).count;
                if (diagCount > dcount)
                {
                    for (int i = dcount + 1; i < diagCount; i++)
                    {
                        WriteInHeaderCell("Diag" + (i + 1).ToString(), "");
                    }
                }
            }
            else
            {
                // With no other diagnoses, i runs 1 to 24 and writes Diag2 to Diag25 blank.
                for (int i = 1; i < diagCount; i++)
                {
                    WriteInHeaderCell("Diag" + (i + 1).ToString(), "");
                }
            }

            // The DRG is the whole of field 183.
            WriteInHeaderCell("DRG", _itemClaim.Field(183).StringValue);

            // When the SuppressProcICD registry flag is set, only the code subvalue is written.
            // Otherwise the whole value is written, with its subvalues joined by ":".
            var suppressProcICD = RegistryWrapper.GetRegistryWrapper().BooleanValue("SuppressProcICD");
            // For example, a value with subvalues A, B and C is written as "A:B:C", or as "A"
            // alone when SuppressProcICD is set.
            itemType = suppressProcICD ? _itemClaim.SubValue(185, 1, 1).StringValue : _itemClaim.Value(185, 1).StringValue.Replace(Unidata.SVM, ":");
            WriteInHeaderCell("PrincipalProcedure", itemType);
            // The principal procedure date is subvalue 1 of value 1 of field 186, formatted by the
            // qualifier in subvalue 2.
            WriteInHeaderCell("PrincipalProcedureDate", _itemClaim.SubValue(186, 1, 1).StringValue.DateFormat(_itemClaim.SubValue(186, 1, 2).StringValue));
            // Proc2 to Proc25 come from values 1 to 24 of fields 187 and 188. Subvalue 1 of 188 is
            // the date and subvalue 2 its format.
            for (int i = 2; i <= 25; i++)
            {
                // Column Proc i reads value i - 1, so Proc2 is value 1 and Proc25 is value 24. All
                // 24 code and date pairs are written even when empty.
                itemType = suppressProcICD ? _itemClaim.SubValue(187, i - 1, 1).StringValue : _itemClaim.Value(187, i - 1).StringValue.Replace(Unidata.SVM, ":");
                WriteInHeaderCell("Proc" + i.ToString(), itemType);
                WriteInHeaderCell("Proc" + i.ToString() + "Date", _itemClaim.SubValue(188, i - 1, 1).StringValue.DateFormat(_itemClaim.SubValue(188, i - 1, 2).StringValue));
            }



            if (_itemClaim.Field(134).Locate("G1", out f, "AL"))
            {
                WriteInHeaderCell("PriorAuthorization", _itemClaim.Value(135, f).StringValue);
            }
            else
            {
                WriteInHeaderCell("PriorAuthorization", "");
            }
            Write2300REF("G1", "PriorAuthorization", _itemClaim);
            // F8 feeds both PayerClaimControlNumber and OrigRefNo, so the two columns always
            // receive the same value.
            Write2300REF("F8", "PayerClaimControlNumber", _itemClaim);
            Write2300REF("F8", "OrigRefNo", _itemClaim);
            // Each call searches field 134 for the given code and, when it is found, writes the
            // value at the same position of field 135.
            Write2300REF("EA", "MedicalRecordNumber", _itemClaim);
            Write2300REF("MRN", "MothersMedicalRecordNumber", _itemClaim);
            Write2300REF("D9", "ClearingHouseID", _itemClaim);
            Write2300REF("4N", "ServiceAuthorizationException", _itemClaim);
            Write2300REF("9F", "ReferralNumber", _itemClaim);
            Write2300REF("9A", "RepricedClaimNumber", _itemClaim);
            Write2300REF("9C", "AdjustedRepricedClaimNumber", _itemClaim);
            Write2300REF("LU", "AutoAccidentState", _itemClaim);
            Write2300REF("F5", "MedicareCrossoverIndicator", _itemClaim);
            Write2300REF("EW", "MammographyCertID", _itemClaim);
            Write2300REF("X4", "CLIA", _itemClaim);
            Write2300REF("LX", "InvestDeviceExemptionNo", _itemClaim);
            Write2300REF("P4", "DemonstrationProjectID", _itemClaim);
            Write2300REF("1J", "CarePlanOversight", _itemClaim);
            Write2300REF("G4", "PROApprovalNo", _itemClaim);
            Write2300REF("G3", "PredeterminationID", _itemClaim);
            // The values of field 112 are joined with ":", so the place of service and frequency
            // written earlier also appear inside TypeOfBill.
            WriteInHeaderCell("TypeOfBill", _itemClaim.Field(112).StringValue.Replace(Unidata.VM, ":"));
            // Each remark cell joins subvalues 1 and 2 with ":". A remark is written blank only
            // when the whole value is empty.
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 1).StringValue))
            {
                // For example, subvalues X and Y in value 1 of field 136 give "X:Y". A value with
                // only subvalue 1 still gets the trailing ":".
                WriteInHeaderCell("Remark1", _itemClaim.SubValue(136, 1, 1).StringValue + ":" + _itemClaim.SubValue(136, 1, 2).StringValue);
            }
            else
            {
                WriteInHeaderCell("Remark1", "");
            }
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 2).StringValue))
            {
                WriteInHeaderCell("Remark2", _itemClaim.SubValue(136, 2, 1).StringValue + ":" + _itemClaim.SubValue(136, 2, 2).StringValue);
            }
            else
            {
                WriteInHeaderCell("Remark2", "");
            }
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 3).StringValue))
            {
                WriteInHeaderCell("Remark3", _itemClaim.SubValue(136, 3, 1).StringValue + ":" + _itemClaim.SubValue(136, 3, 2).StringValue);
            }
            else
            {
                WriteInHeaderCell("Remark3", "");
            }
            if (!string.IsNullOrEmpty(_itemClaim.Value(136, 4).StringValue))
            {
                WriteInHeaderCell("Remark4", _itemClaim.SubValue(136, 4, 1).StringValue + ":" + _itemClaim.SubValue(136, 4, 2).StringValue);
            }
            else
            {
                WriteInHeaderCell("Remark4", "");
            }
            // OutsideLab and LabCharge are written only when data exists. There is no blank cell
            // otherwise.
            if (!string.IsNullOrEmpty(_itemClaim.Value(149, 1).StringValue))
            {
                WriteInHeaderCell("OutsideLab", "Y");
            }
            if (_itemClaim.Field(132).Locate("NE", out f, "AL"))
            {
                WriteInHeaderCell("LabCharge", _itemClaim.Oconv("MR2", 133, f));
            }
            if (!string.IsNullOrEmpty(_itemClaim.Field(160).StringValue))
            {
                // One K3_n column is written per value of field 160, so the number of K3 columns
                // varies from claim to claim.
                for (int k = 1; k <= _itemClaim.Field(160).count; k++)
                {
                    WriteInHeaderCell("K3_" + k.ToString(), _itemClaim.Value(160, k).StringValue);
                }
            }
            for (int j =1; j <=2; j++)
            {
                // Subvalues 1, 2 and 6 of value j of field 128 give the report type, transmission
                // code and attachment control number, for attachments 1 and 2.
                key = _itemClaim.SubValue(128, j, 1).StringValue;
                // DictionariesEntry.ReportTypeCode is checked for null before the lookup, so a
                // missing table falls back to the bare code instead of throwing.
                if (DictionariesEntry.ReportTypeCode != null && DictionariesEntry.ReportTypeCode.ContainsKey(key) && !isCompatibleMode)
                {
                    var data = DictionariesEntry.ReportTypeCode.Where(m => m.Key == key).FirstOrDefault();
                    WriteInHeaderCell("ReportTypeCode" + j.ToString(), key + " - " + data.Value);
                }
                else
                {
                    WriteInHeaderCell("ReportTypeCode" + j.ToString(), key);
                }
                key = _itemClaim.SubValue(128, j, 2).StringValue;
                if (Dictionaries.ReportTransmissionCode.ContainsKey(key) && !isCompatibleMode)
                {
                    var data = Dictionaries.ReportTransmissionCode.Where(m => m.Key == key).FirstOrDefault();
                    WriteInHeaderCell("ReportTransmissionCode" + j.ToString(), key + " - " + data.Value);
                }
                else
                {
                    WriteInHeaderCell("ReportTransmissionCode" + j.ToString(), key);
                }
                // The control number is always written raw, blank when value j is empty.
                WriteInHeaderCell("AttachmentControlNumber" + j.ToString(), _itemClaim.SubValue(128, j, 6).StringValue);
            }
            
            
            // Twenty-four value code/amount pairs are always written. Amounts go through MR2, so
            // stored cents are written with two decimals.
            for (int j = 1; j <= 24; j++)
            {
                // Values 1 to 24 of fields 194 and 195 pair by position. The amount goes through
                // MR2, so an empty stored amount gives whatever Oconv returns for empty.
                WriteInHeaderCell("ValueCode" + j.ToString(), _itemClaim.Value(194, j).StringValue);
                WriteInHeaderCell("ValueAmount" + j.ToString(), _itemClaim.Oconv("MR2", 195, j));
            }
            for (int j = 1; j <= 24; j++)
            {
                // Condition codes come from values 1 to 24 of field 196.
                key = _itemClaim.Value(196, j).StringValue;
                // ConditionCodes gets the same null guard as ReportTypeCode.
                if (DictionariesEntry.ConditionCodes != null && DictionariesEntry.ConditionCodes.ContainsKey(key) && !isCompatibleMode)
                {
                    var data = DictionariesEntry.ConditionCodes.Where(m => m.Key == key).FirstOrDefault();
                    WriteInHeaderCell("ConditionCode" + j.ToString(), key + " - " + data.Value);
                }
                else
                {
                    WriteInHeaderCell("ConditionCode" + j.ToString(), key);
                }
            }
            for (int i = 1; i <= 24; i++)
            {

                // Occurrence codes and dates pair by value position in fields 192 and 193. The
                // date goes through D4/ with no parse check, unlike the span dates.
                WriteInHeaderCell("OccurranceCode" + i.ToString(), _itemClaim.Value(192, i).StringValue);
                WriteInHeaderCell("OccurranceDate" + i.ToString(), _itemClaim.Oconv("D4/",193, i));
            }
            // Each of the four spans writes its own indexed code, from and to columns, and an
            // unparseable date skips the write.
            for (int j = 1; j <= 4; j++)
            {
                WriteInHeaderCell("OccurranceSpanCode" + j.ToString(), _itemClaim.Value(189, j).StringValue);
                // Span j reads value j of fields 189, 190 and 191.
                id1 = _itemClaim.Oconv("D4/", 190, j);
                if (string.IsNullOrEmpty(id1))
                {
                    WriteInHeaderCell("OccurranceSpanFrom" + j.ToString(), "");
                }
                else
                {
                    // This parse uses the current culture, like the receive date, so an
                    // unparseable date leaves the column unwritten.
                    if (DateTime.TryParse(id1, out DateTime date))
                    {
                        WriteInHeaderCell("OccurranceSpanFrom" + j.ToString(), id1);
                    }
                }

                id1 = _itemClaim.Oconv("D4/", 191, j);
                if (string.IsNullOrEmpty(id1))
                {
                    WriteInHeaderCell("OccurranceSpanTo" + j.ToString(), "");
                }
                else
                {
                    if (DateTime.TryParse(id1, out DateTime date))
                    {
                        WriteInHeaderCell("OccurranceSpanTo" + j.ToString(), id1);
                    }
                }
            }
            // Field 139 holds the transport data by value position: 2 the weight, 3 and 4 the
            // transport and reason codes, 6 the distance, and 9 and 10 the descriptions.
            WriteInHeaderCell("PatientWeight", _itemClaim.Value(139, 2).StringValue);
            key = _itemClaim.Value(139, 3).StringValue;
            if (Dictionaries.TransportReasonCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.TransportReasonCode.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("AmbulanceTransportCode", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("AmbulanceTransportCode", key);
            }
            key = _itemClaim.Value(139, 4).StringValue;
            // Value 4 of field 139 is looked up in AmbulanceTransportReasonCode, while value 3
            // used TransportReasonCode.
            if (Dictionaries.AmbulanceTransportReasonCode.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.AmbulanceTransportReasonCode.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("AmbulanceTransportReasonCode", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("AmbulanceTransportReasonCode", key);
            }
            WriteInHeaderCell("TransportDistance", _itemClaim.Value(139, 6).StringValue);
            WriteInHeaderCell("RoundTripPurposeDescription", _itemClaim.Value(139, 9).StringValue);
            WriteInHeaderCell("StretcherPurposeDescription", _itemClaim.Value(139, 10).StringValue);
            // The spinal manipulation condition code is value 8 of field 140, and its two
            // descriptions are values 10 and 11.
            key = _itemClaim.Value(140, 8).StringValue;
            if (isCompatibleMode)
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", key);
            }
            else if (key == "A")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "A - Acute Condition");
            }
            else if (key == "C")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "C - Chronic Condition");
            }
            else if (key == "D")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "D - Non - acute");
            }
            else if (key == "E")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "E - Non - Life Treatening");
            }
            else if (key == "F")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "F - Routine");
            }
            else if (key == "G")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "G - Symptomatic");
            }
            else if (key == "M")
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", "M - Acute Manifestation of a Chronic Condition");
            }
            else
            {
                WriteInHeaderCell("SpinalManipulationPatCondCode", key);
            }
            WriteInHeaderCell("SpinalManipulationPatCondDesc1", _itemClaim.Value(140, 10).StringValue);
            WriteInHeaderCell("SpinalManipulationPatCondDesc2", _itemClaim.Value(140, 11).StringValue);

            // condIndex stays 1 throughout this method, so key is always empty and every 07 entry
            // writes the same unnamed Ambulance columns.
            int condIndex = 1;
            // The first subvalue of each value in field 141 is its category code, and subvalues 2
            // to 7 hold the indicator and condition codes. A category not listed writes nothing.
            for (int i = 1; i <= _itemClaim.Field(141).count; i++)
            {
                // Each value i of field 141 is one condition group. Its category code in subvalue
                // 1 chooses which column family receives subvalues 2 to 7.
                switch (_itemClaim.SubValue(141, i, 1).StringValue)
                {
                    case "07":
                        // The ambulance column infix is empty while condIndex is 1, which gives
                        // names like AmbulanceConditionIndicator.
                        key = condIndex == 1 ? "" : condIndex.ToString();
                        // Subvalue 2 goes to the ConditionIndicator column and subvalues 3 to 7 to
                        // ConditionIndicator1 to ConditionIndicator5.
                        key2 = _itemClaim.SubValue(141, i, 2).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 3).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator1", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator1", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 4).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator2", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator2", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 5).StringValue;
                        
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator3", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator3", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 6).StringValue;
                        
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator4", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator4", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 7).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator5", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("Ambulance" + key + "ConditionIndicator5", key2);
                        }
                        break;
                    // The vision categories E1 to E3 look up their codes in the ambulance
                    // condition table too.
                    case "E1":
                        // The E1 indicator in subvalue 2 is written raw. Only the codes in
                        // subvalues 3 to 7 are described.
                        WriteInHeaderCell("SpectacleLensesCondIndicator", _itemClaim.SubValue(141, i, 2).StringValue);
                        key2 = _itemClaim.SubValue(141, i, 3).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleLensesCondCode1", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleLensesCondCode1", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 4).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleLensesCondCode2", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleLensesCondCode2", key2);
                        }
                         
                        key2 = _itemClaim.SubValue(141, i, 5).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleLensesCondCode3", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleLensesCondCode3", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 6).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleLensesCondCode4", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleLensesCondCode4", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 7).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleLensesCondCode5", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleLensesCondCode5", key2);
                        }
                        break;
                    case "E2":
                        // E2 follows the E1 layout: a raw indicator in subvalue 2 and described
                        // codes in subvalues 3 to 7.
                        WriteInHeaderCell("ContactLensesCondIndicator", _itemClaim.SubValue(141, i, 2).StringValue);
                        key2 = _itemClaim.SubValue(141, i, 3).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("ContactLensesCondCode1", key2 + " - " + value1);
                        } 
                        else
                        {
                            WriteInHeaderCell("ContactLensesCondCode1", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 4).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("ContactLensesCondCode2", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("ContactLensesCondCode2", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 5).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("ContactLensesCondCode3", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("ContactLensesCondCode3", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 6).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("ContactLensesCondCode4", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("ContactLensesCondCode4", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 7).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("ContactLensesCondCode5", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("ContactLensesCondCode5", key2);
                        }
                        break;
                    case "E3":
                        // E3 follows the same layout as E1 and E2.
                        WriteInHeaderCell("SpectacleFramesCondIndicator", _itemClaim.SubValue(141, i, 2).StringValue);
                        key2 = _itemClaim.SubValue(141, i, 3).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleFramesCondCode1", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleFramesCondCode1", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 4).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleFramesCondCode2", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleFramesCondCode2", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 5).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleFramesCondCode3", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleFramesCondCode3", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 6).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleFramesCondCode4", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleFramesCondCode4", key2);
                        }
                        key2 = _itemClaim.SubValue(141, i, 7).StringValue;

                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("SpectacleFramesCondCode5", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("SpectacleFramesCondCode5", key2);
                        }
                        break;
                    // The homebound category uses only subvalue 3.
                    case "75":
                        key2 = _itemClaim.SubValue(141, i, 3).StringValue;

                        if (Dictionaries.HomeBoundCondition.ContainsKey(key2) && !isCompatibleMode)
                        {
                            var data1 = Dictionaries.HomeBoundCondition.Where(m => m.Key == key2).FirstOrDefault();
                            var value1 = Convert.ToString(data1.Value);
                            WriteInHeaderCell("HomeboundConditionIndicator", key2 + " - " + value1);
                        }
                        else
                        {
                            WriteInHeaderCell("HomeboundConditionIndicator", key2);
                        }
                        break;
                    case "ZZ":
                        // The ZZ group writes subvalues 2 to 5 raw, with no table lookups.
                        WriteInHeaderCell("EPSDTReferralCondIndicator", _itemClaim.SubValue(141, i, 2).StringValue);
                        WriteInHeaderCell("EPSDTReferralCondCode1", _itemClaim.SubValue(141, i, 3).StringValue);
                        WriteInHeaderCell("EPSDTReferralCondCode2", _itemClaim.SubValue(141, i, 4).StringValue);
                        WriteInHeaderCell("EPSDTReferralCondCode3", _itemClaim.SubValue(141, i, 5).StringValue);
                        break;
                    // Categories other than 07, E1, E2, E3, 75 and ZZ write no columns.
                    default:
                        break;
                }
            }

            if (_itemClaim.Field(134).Locate("9A", out f, "AL"))
            {
                WriteInHeaderCell("RepricedClaimNumber", _itemClaim.Value(135, f).StringValue);
            }

            // Field 142 holds the repricing details by value position. Values 2 to 8 and 10 are
            // written raw; values 11, 13, 14 and 15 are looked up in their tables.
            key = _itemClaim.Value(142, 1).StringValue;
            if (Dictionaries.PricingMethodology.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.PricingMethodology.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("RepricingMethodology", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("RepricingMethodology", key);
            }
            // Values 2 to 8 and 10 of field 142 are written raw. Value 9 is not written.
            WriteInHeaderCell("RepricedAmount", _itemClaim.Value(142, 2).StringValue);
            WriteInHeaderCell("SavingsAmount", _itemClaim.Value(142, 3).StringValue);
            WriteInHeaderCell("RepricerID", _itemClaim.Value(142, 4).StringValue);
            WriteInHeaderCell("RepricingRate", _itemClaim.Value(142, 5).StringValue);
            WriteInHeaderCell("APG_Code", _itemClaim.Value(142, 6).StringValue);
            WriteInHeaderCell("APG_Amount", _itemClaim.Value(142, 7).StringValue);
            WriteInHeaderCell("ApprovedRevenueCode", _itemClaim.Value(142, 8).StringValue);
            WriteInHeaderCell("ApprovedProcedureCode", _itemClaim.Value(142, 10).StringValue);
            key = _itemClaim.Value(142, 11).StringValue;
            // Value 11 of field 142 is the unit qualifier and value 12 the approved units count.
            if (Dictionaries.UnitQualifier.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.UnitQualifier.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("ApprovedUnitCode", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("ApprovedUnitCode", key);
            }
            WriteInHeaderCell("ApprovedUnits", _itemClaim.Value(142, 12).StringValue);
            key = _itemClaim.Value(142, 13).StringValue;
            // Values 13 to 15 of field 142 are the reject reason, compliance and exception codes,
            // each looked up in its own table outside compatible mode.
            if (Dictionaries.RejectionReason.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.RejectionReason.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("RejectReason", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("RejectReason", key);
            }
            key = _itemClaim.Value(142, 14).StringValue;
            if (Dictionaries.PolicyCompliance.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.PolicyCompliance.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("ComplianceCode", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("ComplianceCode", key);
            }
            key = _itemClaim.Value(142, 15).StringValue;
            if (Dictionaries.Exception.ContainsKey(key) && !isCompatibleMode)
            {
                var data1 = Dictionaries.Exception.Where(m => m.Key == key).FirstOrDefault();
                var value1 = Convert.ToString(data1.Value);
                WriteInHeaderCell("ExceptionCode", key + " - " + value1);
            }
            else
            {
                WriteInHeaderCell("ExceptionCode", key);
            }
            // Status category and status pairs come from values 1 to 3 of fields 6 and 7, written
            // raw.
            WriteInHeaderCell("ClaimStatusCategory", _itemClaim.Value(6, 1).StringValue);
            WriteInHeaderCell("ClaimStatus", _itemClaim.Value(7, 1).StringValue);
            WriteInHeaderCell("ClaimStatusCategory2", _itemClaim.Value(6, 2).StringValue);
            WriteInHeaderCell("ClaimStatus2", _itemClaim.Value(7, 2).StringValue);
            WriteInHeaderCell("ClaimStatusCategory3", _itemClaim.Value(6, 3).StringValue);
            WriteInHeaderCell("ClaimStatus3", _itemClaim.Value(7, 3).StringValue);
            // Every header row written here is marked ClaimWithNoChanges.
            WriteInHeaderCell("ClaimAction", ClaimActions.ClaimWithNoChanges.ToString());
        }
    }
}
