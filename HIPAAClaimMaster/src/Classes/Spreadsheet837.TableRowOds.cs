/*
 * Writes one spreadsheet row for a single service line of a claim held in a DynamicArray, one
 * named cell at a time through WriteInTableCell, and adds one to _recordCount once the row is
 * done. The line index x picks the value position in every line-level field. Locate searches on
 * qualifier fields (306 for dates, 309 for amounts, 288 for reference numbers) give a position y,
 * which is then used to read the paired value fields. A coded value is written as "code -
 * description" when its lookup dictionary holds the code, and bare otherwise. The claim type in
 * field 130 and the presence of source data decide whether some cell groups are written at all, so
 * rows in one sheet do not all carry the same columns.
 */
using System;
using System.Data;
using System.Linq;

using DynamicArrayNamespace;
using CodeSets;

using HIPAAClaimEntry.Classes;

using HIPAAUtilities;

namespace HIPAAClaimMaster.Classes
{
    public abstract partial class Spreadsheet837
    {

        /// <summary>
        /// Each call fills one row from value position x of the line-level fields. parentId
        /// defaults to 0 when the caller passes none. Cells are written in a fixed order, but some
        /// groups are skipped entirely rather than written blank. A caller that needs every column
        /// name present in every row cannot rely on this method alone for that.
        /// </summary>
        protected void WriteTableRowOds(DynamicArray _itemClaim, int x, int parentId = 0)
        {
            // Scratch holder for each coded value that goes through a dictionary lookup. Every use
            // assigns it before reading it, so no value carries over from one column to the next.
            string currentValue = String.Empty;

            // ParentId and LineNumber are the only cells taken from the arguments rather than from
            // the claim data.
            WriteInTableCell("ParentId", parentId.ToString());
            WriteInTableCell("LineNumber", x.ToString());

            // Field 306 holds the date qualifiers of line x. Locate sets y to the matching
            // position, which then indexes the format qualifier in 307 and the date text in 308.
            // The out variable y declared here is reused by every later search, and each branch
            // reads y only after its own Locate has succeeded. When there is no 472 entry, neither
            // ServiceDateFrom nor ServiceDateTo is written at all, unlike the later date columns,
            // which still get an empty cell.
            if (_itemClaim.Value(306, x).Locate("472", out int y, "AL"))
            {
                // A "DT" format qualifier yields one formatted value, written to ServiceDateFrom
                // only. Any other qualifier is handled as a range, and ServiceDateTo is filled as
                // well.
                if (_itemClaim.SubValue(307, x, y).StringValue == "DT")
                {
                    WriteInTableCell("ServiceDateFrom", _itemClaim.SubValue(308, x, y).StringValue.DateFormat(_itemClaim.SubValue(307, x, y).StringValue));
                }
                else
                {
                    // Range takes the first and second pieces of the formatted text split at "-".
                    // If the formatted value reads A-B, ServiceDateFrom gets A and ServiceDateTo
                    // gets B.
                    WriteInTableCell("ServiceDateFrom", _itemClaim.SubValue(308, x, y).StringValue.DateFormat(_itemClaim.SubValue(307, x, y).StringValue).Range(1, "-"));
                    WriteInTableCell("ServiceDateTo", _itemClaim.SubValue(308, x, y).StringValue.DateFormat(_itemClaim.SubValue(307, x, y).StringValue).Range(2, "-"));
                }
            }

            // The assessment date is formatted with the qualifier found in 307 at the same
            // position, as the service date is. The date columns that follow force "D8" whatever
            // 307 holds.
            if (_itemClaim.Value(306, x).Locate("866", out y, "AL"))
            {
                WriteInTableCell("AssessmentDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat(_itemClaim.SubValue(307, x, y).StringValue));
            }
            else
            {
                WriteInTableCell("AssessmentDate", "");
            }

            // From here on, each date qualifier is located the same way and formatted with "D8". A
            // missing qualifier writes an empty cell, so these columns are present even when the
            // line has no such date.
            if (_itemClaim.Value(306, x).Locate("471", out y, "AL"))
            {
                WriteInTableCell("PrescriptionDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("PrescriptionDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("607", out y, "AL"))
            {
                WriteInTableCell("RecertificationDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("RecertificationDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("463", out y, "AL"))
            {
                WriteInTableCell("BeginTherapyDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("BeginTherapyDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("461", out y, "AL"))
            {
                WriteInTableCell("LastCertificationDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("LastCertificationDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("304", out y, "AL"))
            {
                WriteInTableCell("LastSeenDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("LastSeenDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("738", out y, "AL"))
            {
                WriteInTableCell("TestDateHemo", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("TestDateHemo", "");
            }

            if (_itemClaim.Value(306, x).Locate("739", out y, "AL"))
            {
                WriteInTableCell("TestDateCreatine", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("TestDateCreatine", "");
            }

            if (_itemClaim.Value(306, x).Locate("011", out y, "AL"))
            {
                WriteInTableCell("ShippedDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("ShippedDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("455", out y, "AL"))
            {
                WriteInTableCell("LastXrayDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("LastXrayDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("454", out y, "AL"))
            {
                WriteInTableCell("InitialTreatmentDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("InitialTreatmentDate", "");
            }

            // Facility code 77 is written with a fixed label appended. Every other value,
            // including an empty one, is written as stored.
            if (_itemClaim.Value(296, x).StringValue == "77")
            {
                WriteInTableCell("FacilityCode", "77 - Service_Location");
            }
            else
            {
                WriteInTableCell("FacilityCode", _itemClaim.Value(296, x).StringValue);
            }
            // Revenue codes go through RefLookUpInDictWithWarning instead of a ContainsKey test. A
            // result equal to the input counts as no description found, and the bare code is
            // written. Otherwise the code and the returned text are joined with " - ". The lookup
            // runs a second time in the else branch to build that text.
            currentValue = _itemClaim.Value(297, x).StringValue;
            if (DictionariesWithCodeSets.RefLookUpInDictWithWarning(currentValue, DictionariesEntry.RevenueCodes, true) == currentValue)
            {
                WriteInTableCell("RevenueCode", currentValue);
            }
            else
            {
                WriteInTableCell("RevenueCode", currentValue + " - " + DictionariesWithCodeSets.RefLookUpInDictWithWarning(currentValue, DictionariesEntry.RevenueCodes, true));
            }

            // Field 298 of the line is split by subvalue: 1 is the qualifier, 2 the procedure
            // code, 3 to 6 the modifiers and 7 the description, all read further down.
            currentValue = _itemClaim.SubValue(298, x, 1).StringValue;
            // This ContainsKey-then-Where pattern recurs throughout the method. ContainsKey
            // decides between the expanded and the bare form, and the Where scan fetches the same
            // entry again so its value can be passed through Convert.ToString. For a key "HC"
            // mapped to "Text", the cell becomes "HC - Text". A code the dictionary lacks is
            // written unchanged.
            if (Dictionaries.ProcedureCode.ContainsKey(currentValue))
            {
                var item = Dictionaries.ProcedureCode.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("ProcedureQual", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("ProcedureQual", currentValue);
            }

            WriteInTableCell("ProcedureCode", _itemClaim.SubValue(298, x, 2).StringValue);
            // Money fields go through Oconv with the "MR2" conversion code instead of being copied
            // as stored text. The same code is used for every amount in this row.
            WriteInTableCell("Amount", _itemClaim.Oconv("MR2",299,x));

            // Field 300 holds the unit qualifier, which is expanded through UnitCode. Quantity,
            // unit rate and non-covered amount come from fields 301 to 303.
            currentValue = _itemClaim.Value(300, x).StringValue;
            if (Dictionaries.UnitCode.ContainsKey(currentValue))
            {
                var item = Dictionaries.UnitCode.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("Unit", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("Unit", currentValue);
            }

            WriteInTableCell("Quantity", _itemClaim.Value(301, x).StringValue);
            WriteInTableCell("UnitRate", _itemClaim.Oconv("MR2", 302, x));
            WriteInTableCell("NonCovered", _itemClaim.Oconv("MR2", 303, x));

            // Place of service reads the same field 296 as FacilityCode. When the line value is
            // empty it falls back to value 1 of field 112, which does not depend on x, so every
            // line without its own value gets that same entry.
            currentValue = _itemClaim.Value(296, x).StringValue;
            if (String.IsNullOrEmpty(currentValue))
            {
                currentValue = _itemClaim.Value(112, 1).StringValue;
            }

            // This is the only dictionary that is null-checked before the lookup. A null
            // dictionary leads to the bare code being written.
            if (DictionariesEntry.PlaceOfService != null && DictionariesEntry.PlaceOfService.ContainsKey(currentValue))
            {
                var item = DictionariesEntry.PlaceOfService.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("PlaceOfService", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("PlaceOfService", currentValue);
            }

            // Modifiers and description come from subvalues 3 to 7 of field 298 and are written
            // for every line, whether empty or not.
            WriteInTableCell("Modifier1", _itemClaim.SubValue(298, x, 3).StringValue);
            WriteInTableCell("Modifier2", _itemClaim.SubValue(298, x, 4).StringValue);
            WriteInTableCell("Modifier3", _itemClaim.SubValue(298, x, 5).StringValue);
            WriteInTableCell("Modifier4", _itemClaim.SubValue(298, x, 6).StringValue);
            WriteInTableCell("ProcedureDescription", _itemClaim.SubValue(298, x, 7).StringValue);

            var UBox = _itemClaim.Field(130).StringValue;

            if (UBox == "M")
            {
                UBox = "P";
            }

            if (UBox == "H")
            {
                UBox = "I";
            }

            // For D rows, field 292 is read by subvalue as five oral cavity designations and 294
            // as prosthesis status. For P rows, the same fields carry family planning and
            // emergency indicators, so these positions mean different things by claim type.
            if (UBox == "D")
            {
                WriteInTableCell("OralCavityDesignation1", _itemClaim.SubValue(292, x, 1).StringValue);
                WriteInTableCell("OralCavityDesignation2", _itemClaim.SubValue(292, x, 2).StringValue);
                WriteInTableCell("OralCavityDesignation3", _itemClaim.SubValue(292, x, 3).StringValue);
                WriteInTableCell("OralCavityDesignation4", _itemClaim.SubValue(292, x, 4).StringValue);
                WriteInTableCell("OralCavityDesignation5", _itemClaim.SubValue(292, x, 5).StringValue);
                WriteInTableCell("ProsthesisPlacementStatus", _itemClaim.Value(294, x).StringValue);
            }

            // Diagnosis pointers come from subvalues 1 to 4 of field 295 and are written for every
            // claim type.
            WriteInTableCell("DiagPointer1", _itemClaim.SubValue(295, x, 1).StringValue);
            WriteInTableCell("DiagPointer2", _itemClaim.SubValue(295, x, 2).StringValue);
            WriteInTableCell("DiagPointer3", _itemClaim.SubValue(295, x, 3).StringValue);
            WriteInTableCell("DiagPointer4", _itemClaim.SubValue(295, x, 4).StringValue);

            // This branch covers rows whose type letter was M or P. It reads fields 291 to 294 as
            // whole values, whereas the D branch reads 292 by subvalue.
            if (UBox == "P")
            {
                WriteInTableCell("EmergencyIndicator", _itemClaim.Value(294, x).StringValue);
                WriteInTableCell("EPSDTIndicator", _itemClaim.Value(293, x).StringValue);
                WriteInTableCell("FamilyPlanningIndicator", _itemClaim.Value(292, x).StringValue);
                WriteInTableCell("CoPayStatus", _itemClaim.Value(291, x).StringValue);
            }

            // Subvalues 3 to 6 of field 355 carry the rental figures. Subvalue 6 is written as
            // DME_FrequencyCode but is looked up in PriceIndicator.
            WriteInTableCell("DME_Days", _itemClaim.SubValue(355, x, 3).StringValue);
            WriteInTableCell("DME_RentalPrice", _itemClaim.SubValue(355, x, 4).StringValue);
            WriteInTableCell("DME_PurchasePrice", _itemClaim.SubValue(355, x, 5).StringValue);

            currentValue = _itemClaim.SubValue(355, x, 6).StringValue;
            if (Dictionaries.PriceIndicator.ContainsKey(currentValue))
            {
                var item = Dictionaries.PriceIndicator.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("DME_FrequencyCode", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("DME_FrequencyCode", currentValue);
            }

            // Tooth number and surface come from text parts 2 and 3 of the first subvalue of field
            // 293, which P rows read as the EPSDT indicator. In the surface text, each character
            // 250 is replaced with ':'.
            if (UBox == "D")
            {
                WriteInTableCell("ToothNumber", _itemClaim.TextValue(293, x, 1, 2).StringValue);
                WriteInTableCell("Surface", _itemClaim.TextValue(293, x, 1, 3).StringValue.Replace(Convert.ToChar(250), ':'));
            }

            // Placement and treatment dates use the same field 306 search as the earlier dates.
            // They always write a cell, empty when the qualifier is absent.
            if (_itemClaim.Value(306, x).Locate("139", out y, "AL"))
            {
                WriteInTableCell("EstimatedPlacementDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("EstimatedPlacementDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("441", out y, "AL"))
            {
                WriteInTableCell("PriorPlacementDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("PriorPlacementDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("452", out y, "AL"))
            {
                WriteInTableCell("AppliancePlacementDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("AppliancePlacementDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("446", out y, "AL"))
            {
                WriteInTableCell("ReplacementDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("ReplacementDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("196", out y, "AL"))
            {
                WriteInTableCell("TreatmentStartDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("TreatmentStartDate", "");
            }

            if (_itemClaim.Value(306, x).Locate("198", out y, "AL"))
            {
                WriteInTableCell("TreatmentCompletionDate", _itemClaim.SubValue(308, x, y).StringValue.DateFormat("D8"));
            }
            else
            {
                WriteInTableCell("TreatmentCompletionDate", "");
            }

            // Field 309 holds the amount qualifiers of the line and 310 the amounts at matching
            // positions. The found y is passed to Oconv as the subvalue index, and a missing
            // qualifier gives an empty cell.
            if (_itemClaim.Value(309, x).Locate("GT", out y, "AL"))
            {
                WriteInTableCell("ServiceTax", _itemClaim.Oconv("MR2", 310, x, y));
            }
            else
            {
                WriteInTableCell("ServiceTax", "");
            }

            if (_itemClaim.Value(309, x).Locate("N8", out y, "AL"))
            {
                WriteInTableCell("FacilityTax", _itemClaim.Oconv("MR2", 310, x, y));
            }
            else
            {
                WriteInTableCell("FacilityTax", "");
            }

            if (_itemClaim.Value(309, x).Locate("AAE", out y, "AL"))
            {
                WriteInTableCell("ApprovedAmount", _itemClaim.Oconv("MR2", 310, x, y));
            }
            else
            {
                WriteInTableCell("ApprovedAmount", "");
            }

            if (_itemClaim.Value(309, x).Locate("T", out y, "AL"))
            {
                WriteInTableCell("SalesTax", _itemClaim.Oconv("MR2", 310, x, y));
            }
            else
            {
                WriteInTableCell("SalesTax", "");
            }

            if (_itemClaim.Value(309, x).Locate("F4", out y, "AL"))
            {
                WriteInTableCell("Postage", _itemClaim.Oconv("MR2", 310, x, y));
            }
            else
            {
                WriteInTableCell("Postage", "");
            }

            // Writes one cell per subvalue of field 333, numbered with two digits: the first is
            // LineK3_01 and the tenth LineK3_10. Nothing is written when the field is empty, and a
            // line with three entries adds only three such columns.
            if (!String.IsNullOrEmpty(_itemClaim.Value(333, x).StringValue))
            {
                for (int i = 1; i <= _itemClaim.Value(333, x).count; i++)
                {
                    WriteInTableCell("LineK3_" + i.ToString("00"), _itemClaim.SubValue(333, x, i));
                }
            }

            // The whole of field 345 goes into one cell. Text marks become ':' and subvalue marks
            // become "--", so A, B and C separated by a text mark and then a subvalue mark come
            // out as A:B--C.
            WriteInTableCell("Remark", _itemClaim.Value(345, x).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "--"));

            // Every value of field 344 whose first text part is "PT" writes its second part. With
            // no match the cell is not written; with several matches the same column is written
            // once per match.
            for (int i = 1; i <= _itemClaim.Value(344, x).count; i++)
            {
                if (_itemClaim.TextValue(344, x, i, 1).StringValue == "PT")
                {
                    WriteInTableCell("AmbulancePatientCount", _itemClaim.TextValue(344, x, i, 2).StringValue);
                }
            }

            // For reference numbers, field 288 holds the qualifiers, 289 the numbers, and text
            // part 2 of field 287 the other payer ID, all at the position y found in 288. Each
            // qualifier writes empty cells when absent, so these columns always appear.
            if (_itemClaim.Value(288, x).Locate("6R", out y, "AL"))
            {
                WriteInTableCell("LineID", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("LineID", "");
            }

            if (_itemClaim.Value(288, x).Locate("G3", out y, "AL"))
            {
                WriteInTableCell("PredeterminationOfBenefitsID", _itemClaim.SubValue(289, x, y).StringValue);
                // The other payer ID is read at the same y found for G3, so the payer stays paired
                // with the number it belongs to. The G1 and 9F blocks pair theirs the same way.
                WriteInTableCell("POB_OtherPayerID", _itemClaim.TextValue(287, x, y, 2).StringValue);
            }
            else
            {
                WriteInTableCell("PredeterminationOfBenefitsID", "");
                WriteInTableCell("POB_OtherPayerID", "");
            }

            if (_itemClaim.Value(288, x).Locate("G1", out y, "AL"))
            {
                WriteInTableCell("PriorAuthNo", _itemClaim.SubValue(289, x, y).StringValue);
                WriteInTableCell("PriorAuthOtherPayerID", _itemClaim.TextValue(287, x, y, 2).StringValue);
            }
            else
            {
                WriteInTableCell("PriorAuthNo", "");
                WriteInTableCell("PriorAuthOtherPayerID", "");
            }

            if (_itemClaim.Value(288, x).Locate("9A", out y, "AL"))
            {
                WriteInTableCell("RepricedClaimNo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("RepricedClaimNo", "");
            }

            if (_itemClaim.Value(288, x).Locate("9C", out y, "AL"))
            {
                WriteInTableCell("AdjustedRepricedClaimNo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("AdjustedRepricedClaimNo", "");
            }

            if (_itemClaim.Value(288, x).Locate("9F", out y, "AL"))
            {
                WriteInTableCell("ReferralNo", _itemClaim.SubValue(289, x, y).StringValue);
                WriteInTableCell("ReferralNoOtherPayerID", _itemClaim.TextValue(287, x, y, 2).StringValue);
            }
            else
            {
                WriteInTableCell("ReferralNo", "");
                WriteInTableCell("ReferralNoOtherPayerID", "");
            }

            if (_itemClaim.Value(288, x).Locate("9B", out y, "AL"))
            {
                WriteInTableCell("RepricedLineNo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("RepricedLineNo", "");
            }

            if (_itemClaim.Value(288, x).Locate("9D", out y, "AL"))
            {
                WriteInTableCell("AdjustedRepricedLineNo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("AdjustedRepricedLineNo", "");
            }

            if (_itemClaim.Value(288, x).Locate("EW", out y, "AL"))
            {
                WriteInTableCell("MammographyCertNo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("MammographyCertNo", "");
            }

            if (_itemClaim.Value(288, x).Locate("X4", out y, "AL"))
            {
                WriteInTableCell("CLIANo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("CLIANo", "");
            }

            // This "F4" is searched in reference field 288. It is unrelated to the "F4" amount
            // qualifier searched in field 309 above.
            if (_itemClaim.Value(288, x).Locate("F4", out y, "AL"))
            {
                WriteInTableCell("CLIAFacilityID", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("CLIAFacilityID", "");
            }

            if (_itemClaim.Value(288, x).Locate("BT", out y, "AL"))
            {
                WriteInTableCell("ImmunizationBatchNo", _itemClaim.SubValue(289, x, y).StringValue);
            }
            else
            {
                WriteInTableCell("ImmunizationBatchNo", "");
            }

            // Contract data is read by position from subvalues 1 to 6 of field 340 and written
            // unconditionally.
            WriteInTableCell("ContractType", _itemClaim.SubValue(340, x, 1).StringValue);
            WriteInTableCell("CN1_RepricedAmount", _itemClaim.SubValue(340, x, 2).StringValue);
            WriteInTableCell("ContractPercentage", _itemClaim.SubValue(340, x, 3).StringValue);
            WriteInTableCell("ContractCode", _itemClaim.SubValue(340, x, 4).StringValue);
            WriteInTableCell("TermsDiscountPercentage", _itemClaim.SubValue(340, x, 5).StringValue);
            WriteInTableCell("ContractVersionID", _itemClaim.SubValue(340, x, 6).StringValue);

            // Writes three attachment slots whether or not they hold data. Slot 1 uses the bare
            // column names, and slots 2 and 3 append their number, so i = 2 gives ReportType2,
            // ReportTransmission2 and AttachmentControlNumber2. Each slot reads subvalue i of
            // field 305, taking text parts 1, 2 and 6.
            for (int i = 1; i <= 3; i++)
            {
                string j = (i == 1) ? "" : i.ToString();

                currentValue = _itemClaim.TextValue(305, x, i, 1).StringValue;
                if (DictionariesEntry.ReportTypeCode.ContainsKey(currentValue))
                {
                    var item = DictionariesEntry.ReportTypeCode.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("ReportType" + j, currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("ReportType" + j, currentValue);
                }

                currentValue = _itemClaim.TextValue(305, x, i, 2).StringValue;
                if (Dictionaries.ReportTransmissionCode.ContainsKey(currentValue))
                {
                    var item = Dictionaries.ReportTransmissionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("ReportTransmission" + j, currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("ReportTransmission" + j, currentValue);
                }

                WriteInTableCell("AttachmentControlNumber" + j, _itemClaim.TextValue(305, x, i, 6).StringValue);
            }

            // The whole repricing group is skipped when field 342 is empty for this line, so its
            // columns are then absent from the row rather than blank. Subvalues 1 to 8 and 10 to
            // 15 are read; subvalue 9 is not written.
            if (!String.IsNullOrEmpty(_itemClaim.Value(342, x).StringValue))
            {
                currentValue = _itemClaim.SubValue(342, x, 1).StringValue;
                if (Dictionaries.PricingMethodology.ContainsKey(currentValue))
                {
                    var item = Dictionaries.PricingMethodology.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("RepricingMethodology", currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("RepricingMethodology", currentValue);
                }

                WriteInTableCell("RepricedAmount", _itemClaim.SubValue(342, x, 2).StringValue);
                WriteInTableCell("SavingsAmount", _itemClaim.SubValue(342, x, 3).StringValue);
                WriteInTableCell("RepricerID", _itemClaim.SubValue(342, x, 4).StringValue);
                WriteInTableCell("RepricingRate", _itemClaim.SubValue(342, x, 5).StringValue);
                WriteInTableCell("APG_Code", _itemClaim.SubValue(342, x, 6).StringValue);
                WriteInTableCell("APG_Amount", _itemClaim.SubValue(342, x, 7).StringValue);
                WriteInTableCell("ApprovedRevenueCode", _itemClaim.SubValue(342, x, 8).StringValue);
                WriteInTableCell("ApprovedProcedureCode", _itemClaim.SubValue(342, x, 10).StringValue);

                // Subvalues 11, 13, 14 and 15 are coded and each goes through its own dictionary.
                // The other repricing values are written as stored.
                currentValue = _itemClaim.SubValue(342, x, 11).StringValue;
                if (Dictionaries.UnitQualifier.ContainsKey(currentValue))
                {
                    var item = Dictionaries.UnitQualifier.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("ApprovedUnitCode", currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("ApprovedUnitCode", currentValue);
                }

                WriteInTableCell("ApprovedUnits", _itemClaim.SubValue(342, x, 12).StringValue);

                currentValue = _itemClaim.SubValue(342, x, 13).StringValue;
                if (Dictionaries.RejectionReason.ContainsKey(currentValue))
                {
                    var item = Dictionaries.RejectionReason.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("RejectReason", currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("RejectReason", currentValue);
                }

                currentValue = _itemClaim.SubValue(342, x, 14).StringValue;
                if (Dictionaries.PolicyCompliance.ContainsKey(currentValue))
                {
                    var item = Dictionaries.PolicyCompliance.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("ComplianceCode", currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("ComplianceCode", currentValue);
                }

                currentValue = _itemClaim.SubValue(342, x, 15).StringValue;
                if (Dictionaries.Exception.ContainsKey(currentValue))
                {
                    var item = Dictionaries.Exception.Where(m => m.Key == currentValue).FirstOrDefault();
                    var itemValue = Convert.ToString(item.Value);
                    {
                        WriteInTableCell("ExceptionCode", currentValue + " - " + itemValue);
                    }
                }
                else
                {
                    WriteInTableCell("ExceptionCode", currentValue);
                }
            }

            // Drug data is written only when the first subvalue of field 352 is non-empty, and
            // only the first entry of fields 352 to 354 is read. The qualifier sits in text part 2
            // and the code in part 1. In field 353, part 1 is the price, part 2 the units and part
            // 3 the unit code.
            if (!String.IsNullOrEmpty(_itemClaim.SubValue(352, x, 1).StringValue))
            {
                WriteInTableCell("DrugCodeQual", _itemClaim.TextValue(352, x, 1, 2).StringValue);
                WriteInTableCell("DrugCode", _itemClaim.TextValue(352, x, 1, 1).StringValue);
                WriteInTableCell("DrugUnitPrice", _itemClaim.TextValue(353, x, 1, 1).StringValue);
                WriteInTableCell("DrugUnitCode", _itemClaim.TextValue(353, x, 1, 3).StringValue);
                WriteInTableCell("DrugUnits", _itemClaim.TextValue(353, x, 1, 2).StringValue);
                // Text part 1 of field 354 picks the column name. "VY" sends part 2 to
                // LinkSequenceNumber; anything else, including empty, sends it to
                // PrescriptionNumber. Only one of the two columns is written per row.
                string columnHeading = (_itemClaim.TextValue(354, x, 1, 1).StringValue == "VY") ? "LinkSequenceNumber" : "PrescriptionNumber";
                WriteInTableCell(columnHeading, _itemClaim.TextValue(354, x, 1, 2).StringValue);
            }

            // Ambulance transport data is read from field 335 by subvalue: 2 is weight, 3 and 4
            // are coded reasons, 6 is distance, and 9 and 10 are descriptions. These cells are
            // written for every line, whatever the claim type.
            WriteInTableCell("PatientWeight", _itemClaim.SubValue(335, x, 2).StringValue);

            currentValue = _itemClaim.SubValue(335, x, 3).StringValue;
            if (Dictionaries.TransportReasonCode.ContainsKey(currentValue))
            {
                var item = Dictionaries.TransportReasonCode.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("AmbulanceTransportCode", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("AmbulanceTransportCode", currentValue);
            }

            currentValue = _itemClaim.SubValue(335, x, 4).StringValue;
            if (Dictionaries.AmbulanceTransportReasonCode.ContainsKey(currentValue))
            {
                var item = Dictionaries.AmbulanceTransportReasonCode.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("AmbulanceTransportReasonCode", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("AmbulanceTransportReasonCode", currentValue);
            }

            WriteInTableCell("TransportDistance", _itemClaim.SubValue(335, x, 6).StringValue);
            WriteInTableCell("RoundTripPurposeDescription", _itemClaim.SubValue(335, x, 9).StringValue);
            WriteInTableCell("StretcherPurposeDescription", _itemClaim.SubValue(335, x, 10).StringValue);

            // DME certification type is subvalue 1 of field 337 and duration is subvalue 3;
            // subvalue 2 is not read.
            currentValue = _itemClaim.SubValue(337, x, 1).StringValue;
            if (Dictionaries.DMECertificationType.ContainsKey(currentValue))
            {
                var item = Dictionaries.DMECertificationType.Where(m => m.Key == currentValue).FirstOrDefault();
                var itemValue = Convert.ToString(item.Value);
                {
                    WriteInTableCell("DMECertificationType", currentValue + " - " + itemValue);
                }
            }
            else
            {
                WriteInTableCell("DMECertificationType", currentValue);
            }

            WriteInTableCell("DMEDuration", _itemClaim.SubValue(337, x, 3).StringValue);

            // The loop reuses y instead of declaring its own counter; the facility search after
            // it sets y again before reading.
            for (y = 1; y <= _itemClaim.Value(339, x).count; y++)
            {
                // Each value of field 339 is a condition entry whose text part 1 picks its
                // category. "07" writes an indicator and five expanded codes, "09" an indicator
                // and two, and "70" an indicator and one code written as stored. Other categories
                // write nothing, and a category that appears in more than one entry writes its
                // columns again.
                switch (_itemClaim.TextValue(339, x, y, 1))
                {
                    case "07":
                        WriteInTableCell("AmbulanceConditionIndicator", _itemClaim.TextValue(339, x, y, 2).StringValue);

                        currentValue = _itemClaim.TextValue(339, x, y, 3).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("AmbulanceConditionCode1", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("AmbulanceConditionCode1", currentValue);
                        }

                        currentValue = _itemClaim.TextValue(339, x, y, 4).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("AmbulanceConditionCode2", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("AmbulanceConditionCode2", currentValue);
                        }

                        currentValue = _itemClaim.TextValue(339, x, y, 5).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("AmbulanceConditionCode3", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("AmbulanceConditionCode3", currentValue);
                        }

                        currentValue = _itemClaim.TextValue(339, x, y, 6).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("AmbulanceConditionCode4", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("AmbulanceConditionCode4", currentValue);
                        }

                        currentValue = _itemClaim.TextValue(339, x, y, 7).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("AmbulanceConditionCode5", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("AmbulanceConditionCode5", currentValue);
                        }
                        break;

                    case "09":
                        WriteInTableCell("DMERCConditionIndicator", _itemClaim.TextValue(339, x, y, 2).StringValue);

                        // The DMERC codes are expanded with the same AmbulanceConditionCode
                        // dictionary used for category 07.
                        currentValue = _itemClaim.TextValue(339, x, y, 3).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("DMERCConditionCode1", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("DMERCConditionCode1", currentValue);
                        }

                        currentValue = _itemClaim.TextValue(339, x, y, 4).StringValue;
                        if (Dictionaries.AmbulanceConditionCode.ContainsKey(currentValue))
                        {
                            var item = Dictionaries.AmbulanceConditionCode.Where(m => m.Key == currentValue).FirstOrDefault();
                            var itemValue = Convert.ToString(item.Value);
                            {
                                WriteInTableCell("DMERCConditionCode2", currentValue + " - " + itemValue);
                            }
                        }
                        else
                        {
                            WriteInTableCell("DMERCConditionCode2", currentValue);
                        }
                        break;

                    case "70":
                        WriteInTableCell("HospiceEmployerCondIndicator", _itemClaim.TextValue(339, x, y, 2).StringValue);
                        WriteInTableCell("HospiceEmployerCondCode", _itemClaim.TextValue(339, x, y, 3).StringValue);
                        break;
                }
            }

            // y is set to the line provider entry whose code is 77, FA, LI or TL, so the facility
            // name, address and ID cells below read that position of fields 346 to 351.
            y = LineFacilityPosition(_itemClaim, x);
            // A result of zero or less means no such entry exists, and then none of the facility
            // cells are written.
            if (y > 0)
            {
                // Field 346 holds the name parts and ID at text parts 3 to 5 and 7 to 9, with part
                // 6 not read. Field 347 holds the two address lines, and field 348 holds city,
                // state and ZIP.
                WriteInTableCell("FacilityName", _itemClaim.TextValue(346, x, y, 3).StringValue);
                WriteInTableCell("FacilityFirst", _itemClaim.TextValue(346, x, y, 4).StringValue);
                WriteInTableCell("FacilityMiddle", _itemClaim.TextValue(346, x, y, 5).StringValue);
                WriteInTableCell("FacilitySuffix", _itemClaim.TextValue(346, x, y, 7).StringValue);
                WriteInTableCell("FacilityIDQual", _itemClaim.TextValue(346, x, y, 8).StringValue);
                WriteInTableCell("FacilityID", _itemClaim.TextValue(346, x, y, 9).StringValue);
                WriteInTableCell("FacilityAddress1", _itemClaim.TextValue(347, x, y, 1).StringValue);
                WriteInTableCell("FacilityAddress2", _itemClaim.TextValue(347, x, y, 2).StringValue);
                WriteInTableCell("FacilityCity", _itemClaim.TextValue(348, x, y, 1).StringValue);
                WriteInTableCell("FacilityState", _itemClaim.TextValue(348, x, y, 2).StringValue);
                WriteInTableCell("FacilityZip", _itemClaim.TextValue(348, x, y, 3).StringValue);

                // Text part 1 of field 351 packs a qualifier and an ID separated by character 250.
                // Unidata.Field takes piece 1 as the qualifier and piece 2 as the ID, so Q, the
                // separator and N give FacilityOtherIDQual Q and FacilityOtherID N.
                if (!string.IsNullOrEmpty(_itemClaim.TextValue(351, x, y, 1)))
                {
                    WriteInTableCell("FacilityOtherIDQual", Unidata.Field(_itemClaim.TextValue(351, x, y, 1).StringValue, Convert.ToChar(250).ToString(), 1));
                    WriteInTableCell("FacilityOtherID", Unidata.Field(_itemClaim.TextValue(351, x, y, 1).StringValue, Convert.ToChar(250).ToString(), 2));
                }
            }

            // Other payer data is written for exactly two payers, subvalues 1 and 2 of fields 311
            // to 324. Each payer gets four adjustments taken from text parts 1 to 4 of fields 317
            // to 320. A third payer or a fifth adjustment is not written by this method, and
            // fields 322 and 323 are not read.
            WriteInTableCell("OtherPayer1ID", _itemClaim.SubValue(311, x, 1).StringValue);
            WriteInTableCell("OtherPayer1Paid", _itemClaim.Oconv("MR2", 312, x, 1));
            // Text marks inside the paid procedure become ':' so all of its parts land in one
            // cell.
            WriteInTableCell("OtherPayer1PaidProcedure", _itemClaim.SubValue(313, x, 1).StringValue.Replace(Unidata.TM, ":"));
            WriteInTableCell("OtherPayer1PaidRevenueCode", _itemClaim.SubValue(314, x, 1).StringValue);
            WriteInTableCell("OtherPayer1PaidQuantity", _itemClaim.SubValue(315, x, 1).StringValue);
            WriteInTableCell("OtherPayer1BundledLine", _itemClaim.SubValue(316, x, 1).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReasonGroup1", _itemClaim.TextValue(317, x, 1, 1).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReason1", _itemClaim.TextValue(318, x, 1, 1).StringValue);
            // Adjustment amounts use the five-argument Oconv form to reach text part n of the
            // payer's subvalue, with the same "MR2" code as the other amounts.
            WriteInTableCell("OtherPayer1AdjustmentAmount1", _itemClaim.Oconv("MR2", 319, x, 1, 1));
            WriteInTableCell("OtherPayer1AdjustmentQuantity1", _itemClaim.TextValue(320, x, 1, 1).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReasonGroup2", _itemClaim.TextValue(317, x, 1, 2).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReason2", _itemClaim.TextValue(318, x, 1, 2).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentAmount2", _itemClaim.Oconv("MR2", 319, x, 1, 2));
            WriteInTableCell("OtherPayer1AdjustmentQuantity2", _itemClaim.TextValue(320, x, 1, 2).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReasonGroup3", _itemClaim.TextValue(317, x, 1, 3).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReason3", _itemClaim.TextValue(318, x, 1, 3).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentAmount3", _itemClaim.Oconv("MR2", 319, x, 1, 3));
            WriteInTableCell("OtherPayer1AdjustmentQuantity3", _itemClaim.TextValue(320, x, 1, 3).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReasonGroup4", _itemClaim.TextValue(317, x, 1, 4).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentReason4", _itemClaim.TextValue(318, x, 1, 4).StringValue);
            WriteInTableCell("OtherPayer1AdjustmentAmount4", _itemClaim.Oconv("MR2", 319, x, 1, 4));
            WriteInTableCell("OtherPayer1AdjustmentQuantity4", _itemClaim.TextValue(320, x, 1, 4).StringValue);
            // The paid date is written as stored, without the DateFormat call used for the line
            // dates.
            WriteInTableCell("OtherPayer1PaidDate", _itemClaim.SubValue(321, x, 1).StringValue);
            WriteInTableCell("OtherPayer1AmountOwed", _itemClaim.Oconv("MR2", 324, x, 1));

            // Payer 2 repeats the payer 1 block with subvalue 2 in place of 1. Keep the column
            // lists of the two blocks in step when editing either.
            WriteInTableCell("OtherPayer2ID", _itemClaim.SubValue(311, x, 2).StringValue);
            WriteInTableCell("OtherPayer2Paid", _itemClaim.Oconv("MR2", 312, x, 2));
            WriteInTableCell("OtherPayer2PaidProcedure", _itemClaim.SubValue(313, x, 2).StringValue.Replace(Unidata.TM, ":"));
            WriteInTableCell("OtherPayer2PaidRevenueCode", _itemClaim.SubValue(314, x, 2).StringValue);
            WriteInTableCell("OtherPayer2PaidQuantity", _itemClaim.SubValue(315, x, 2).StringValue);
            WriteInTableCell("OtherPayer2BundledLine", _itemClaim.SubValue(316, x, 2).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReasonGroup1", _itemClaim.TextValue(317, x, 2, 1).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReason1", _itemClaim.TextValue(318, x, 2, 1).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentAmount1", _itemClaim.Oconv("MR2", 319, x, 2, 1));
            WriteInTableCell("OtherPayer2AdjustmentQuantity1", _itemClaim.TextValue(320, x, 2, 1).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReasonGroup2", _itemClaim.TextValue(317, x, 2, 2).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReason2", _itemClaim.TextValue(318, x, 2, 2).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentAmount2", _itemClaim.Oconv("MR2", 319, x, 2, 2));
            WriteInTableCell("OtherPayer2AdjustmentQuantity2", _itemClaim.TextValue(320, x, 2, 2).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReasonGroup3", _itemClaim.TextValue(317, x, 2, 3).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReason3", _itemClaim.TextValue(318, x, 2, 3).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentAmount3", _itemClaim.Oconv("MR2", 319, x, 2, 3));
            WriteInTableCell("OtherPayer2AdjustmentQuantity3", _itemClaim.TextValue(320, x, 2, 3).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReasonGroup4", _itemClaim.TextValue(317, x, 2, 4).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentReason4", _itemClaim.TextValue(318, x, 2, 4).StringValue);
            WriteInTableCell("OtherPayer2AdjustmentAmount4", _itemClaim.Oconv("MR2", 319, x, 2, 4));
            WriteInTableCell("OtherPayer2AdjustmentQuantity4", _itemClaim.TextValue(320, x, 2, 4).StringValue);
            WriteInTableCell("OtherPayer2PaidDate", _itemClaim.SubValue(321, x, 2).StringValue);
            WriteInTableCell("OtherPayer2AmountOwed", _itemClaim.Oconv("MR2", 324, x, 2));

            // Status category and status are paired from fields 328 and 329 at subvalues 1 to 3.
            // The first pair has no numeric suffix, and the later pairs append 2 and 3.
            WriteInTableCell("ClaimStatusCategory", _itemClaim.SubValue(328, x, 1).StringValue);
            WriteInTableCell("ClaimStatus", _itemClaim.SubValue(329, x, 1).StringValue);
            WriteInTableCell("ClaimStatusCategory2", _itemClaim.SubValue(328, x, 2).StringValue);
            WriteInTableCell("ClaimStatus2", _itemClaim.SubValue(329, x, 2).StringValue);
            WriteInTableCell("ClaimStatusCategory3", _itemClaim.SubValue(328, x, 3).StringValue);
            WriteInTableCell("ClaimStatus3", _itemClaim.SubValue(329, x, 3).StringValue);

            // SubscriberIndicator is always written empty in line rows.
            WriteInTableCell("SubscriberIndicator", "");

            // The counter rises once per call, after every cell has been written, so it counts
            // rows, not cells. If any earlier call throws, the row is not counted.
            _recordCount += 1;
        }
    }
}
