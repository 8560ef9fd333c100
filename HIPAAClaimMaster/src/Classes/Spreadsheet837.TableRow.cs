using DynamicArrayNamespace;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using System;
using System.Data;
using System.Linq;

namespace HIPAAClaimMaster.Classes
{
	public abstract partial class Spreadsheet837
	{
		/// <summary>
		/// The position of the line's provider entry (fields 346 to 351) whose code is 77, FA, LI
		/// or TL, or 0 when it has none. Contains tests a substring, so an empty code is skipped.
		/// </summary>
		private static int LineFacilityPosition(DynamicArray claim, int line)
		{
			// The loop returns on the first qualifying entry, so when several match the lowest
			// position wins; codes "DN", "FA", "77" at positions 1 to 3 give 2.
			for (int i = 1; i <= claim.Value(346, line).count; i++)
				if (!String.IsNullOrEmpty(claim.TextValue(346, line, i, 1).StringValue) && "77 FA LI TL".Contains(claim.TextValue(346, line, i, 1).StringValue))
					return i;
			// Reached when field 346 has no entries for the line or none qualifies; the caller
			// treats 0 as "write no facility columns".
			return 0;
		}

		/// <summary>
		/// Writes cells for every service line of one claim, then the closing SubscriberIndicator
		/// cell, and counts the claim once. parentID goes into each line's ID cell.
		/// isCompatibleMode, when true, keeps most coded values bare instead of adding
		/// descriptions. With no entries in field 290 the loop body never runs, but the trailing
		/// cell and the record count still happen.
		/// </summary>
		protected void WriteTableRow(DynamicArray _itemClaim, Int32 parentID, bool isCompatibleMode)
		{
			// key is reused for each coded value in turn; every lookup below reads it right after
			// it is assigned.
			String key = String.Empty;
			// The row index lives in a class field and persists across calls; it is seeded to 11
			// only while still 0, so the first line of the first claim takes 12 and later claims
			// continue from where the previous call stopped.
			if (_serviceLineStartRowIndex == 0)
			{
				_serviceLineStartRowIndex = 11;
			}
			for (int j = 1, loopTo = _itemClaim.Field(290).count; j <= loopTo; j++)
			{
				// Advanced before any cell is written, one step per service line.
				_serviceLineStartRowIndex += 1;

				// Every line of this claim receives the same ParentId, one less than
				// _claimDetailsDatarows, because this method never changes that field.
				WriteInTableCell("ParentId", (_claimDetailsDatarows - 1).ToString());
				WriteInTableCell("ID", parentID.ToString());

				// j is the 1-based line position within the claim, so a three-line claim writes 1,
				// 2 and 3.
				WriteInTableCell("LineNumber", j.ToString());

				// posn receives the position from each Locate call below and is overwritten by the
				// next search, so each branch must read it before the next Locate.
				int posn = 0;
				// Field 306 lists the line's date qualifiers, 307 the matching format qualifiers
				// and 308 the dates, all at the same position; the branch reads 307 and 308 at the
				// position where "472" was found.
				if (_itemClaim.Value(306, j).Locate("472", out posn, "AL"))
				{
					// A "DT" format is a single value and is written only as ServiceDateFrom; any
					// other format is treated as a range and split on "-".
					if (_itemClaim.SubValue(307, j, posn).StringValue == "DT")
					{
						WriteInTableCell("ServiceDateFrom", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, _itemClaim.SubValue(307, j, posn).StringValue));
					}
					else
					{
						// Range takes one "-"-separated piece of the formatted date: a result
						// shaped "A-B" gives A here and B for ServiceDateTo on the next line.
						WriteInTableCell("ServiceDateFrom", HIPAAUtilities.StringFunc.Range(HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, _itemClaim.SubValue(307, j, posn).StringValue), 1, "-"));
						WriteInTableCell("ServiceDateTo", HIPAAUtilities.StringFunc.Range(HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, _itemClaim.SubValue(307, j, posn).StringValue), 2, "-"));
					}
				}
				
				// Unlike the 472 block, which writes nothing when its qualifier is absent, this
				// block and the following date blocks write an empty cell in that case.
				if (_itemClaim.Value(306, j).Locate("866", out posn, "AL"))
				{
					// AssessmentDate formats with the format qualifier stored in field 307 at the
					// found position, as the service date does.
					WriteInTableCell("AssessmentDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, _itemClaim.SubValue(307, j, posn).StringValue));
				}
				else
				{
					WriteInTableCell("AssessmentDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("471", out posn, "AL"))
				{
					// From here on the date blocks pass a fixed "D8" format and ignore whatever
					// field 307 holds at that position.
					WriteInTableCell("PrescriptionDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("PrescriptionDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("607", out posn, "AL"))
				{
					WriteInTableCell("RecertificationDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("RecertificationDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("463", out posn, "AL"))
				{
					WriteInTableCell("BeginTherapyDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("BeginTherapyDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("461", out posn, "AL"))
				{
					WriteInTableCell("LastCertificationDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("LastCertificationDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("304", out posn, "AL"))
				{
					WriteInTableCell("LastSeenDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("LastSeenDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("738", out posn, "AL"))
				{
					WriteInTableCell("TestDateHemo", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("TestDateHemo", "");
				}

				if (_itemClaim.Value(306, j).Locate("739", out posn, "AL"))
				{
					WriteInTableCell("TestDateCreatine", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("TestDateCreatine", "");
				}

				if (_itemClaim.Value(306, j).Locate("011", out posn, "AL"))
				{
					WriteInTableCell("ShippedDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("ShippedDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("455", out posn, "AL"))
				{
					WriteInTableCell("LastXrayDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("LastXrayDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("454", out posn, "AL"))
				{
					WriteInTableCell("InitialTreatmentDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("InitialTreatmentDate", "");
				}

				//Institutional Data
				WriteInTableCell("FacilityCode", _itemClaim.Value(296, j).StringValue);

				key = _itemClaim.Value(297, j).StringValue;
				// When the lookup returns exactly the key, or compatible mode is on, the bare code
				// is written. Any other result is appended after " - ", which runs the lookup a
				// second time. The single | evaluates the lookup even in compatible mode.
				if ((CodeSets.DictionariesWithCodeSets.RefLookUpInDictWithWarning(key, DictionariesEntry.RevenueCodes, true) == key | isCompatibleMode))
				{
					WriteInTableCell("RevenueCode", key);
				}
				else
				{
					WriteInTableCell("RevenueCode", key + " - " + CodeSets.DictionariesWithCodeSets.RefLookUpInDictWithWarning(key, DictionariesEntry.RevenueCodes, true));
				}

				
				// Subvalue 1 of field 298 is the procedure qualifier; subvalues 2 to 7 hold the
				// code, four modifiers and the description written further down.
				key = _itemClaim.SubValue(298, j, 1).StringValue;
				// Each coded column follows one pattern: when the key is in the dictionary and
				// compatible mode is off, the cell reads key, " - ", description; otherwise it
				// holds the bare key. For example, a key K mapped to D writes "K - D". The single
				// & evaluates both operands but gives the same result as &&.
				if (Dictionaries.ProcedureCode.ContainsKey(key) & !isCompatibleMode)
				{
					// FirstOrDefault runs the query at once, so the lambda reads key's current
					// value before later statements reassign it. Convert.ToString turns a null
					// description into an empty string, which would leave "K - ".
					var description = Convert.ToString(Dictionaries.ProcedureCode.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("ProcedureQual", key + " - " + description);
				}
				else
				{
					WriteInTableCell("ProcedureQual", key);
				}

				WriteInTableCell("ProcedureCode", _itemClaim.SubValue(298, j, 2).StringValue);
				// Money columns go through Oconv with the "MR2" conversion code instead of raw
				// StringValue; the code and quantity columns beside them stay raw.
				WriteInTableCell("Amount", _itemClaim.Oconv("MR2", 299, j));

				key = _itemClaim.Value(300, j).StringValue;
				// Unit code from field 300 uses the same dictionary-and-mode rule as the procedure
				// qualifier.
				if (Dictionaries.UnitCode.ContainsKey(key) & !isCompatibleMode)
				{
					var description = Convert.ToString(Dictionaries.UnitCode.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("Unit", key + " - " + description);
				}
				else
				{
					WriteInTableCell("Unit", key);
				}

				WriteInTableCell("Quantity", _itemClaim.Value(301, j).StringValue);
				// UnitRate and NonCovered take the same MR2 conversion as Amount, from fields 302
				// and 303.
				WriteInTableCell("UnitRate", _itemClaim.Oconv("MR2", 302, j));
				WriteInTableCell("NonCovered", _itemClaim.Oconv("MR2", 303, j));

				// Place of service starts from the line's facility code in field 296. It falls
				// back to field 112 at position 1 when that code is null, empty or whitespace.
				key = _itemClaim.Value(296, j).StringValue;
				if (String.IsNullOrWhiteSpace(key))
				{
					key = _itemClaim.Value(112, 1).StringValue;
				}

				// This is the only dictionary here tested for null, so a missing PlaceOfService
				// table writes the bare key.
				if (DictionariesEntry.PlaceOfService != null && DictionariesEntry.PlaceOfService.ContainsKey(key) && !isCompatibleMode)
				{
					var description = Convert.ToString(DictionariesEntry.PlaceOfService.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("PlaceOfService", key + " - " + description);
				}
				else
				{
					WriteInTableCell("PlaceOfService", key);
				}

				// Professional Data
				WriteInTableCell("Modifier1", _itemClaim.SubValue(298, j, 3).StringValue);
				WriteInTableCell("Modifier2", _itemClaim.SubValue(298, j, 4).StringValue);
				WriteInTableCell("Modifier3", _itemClaim.SubValue(298, j, 5).StringValue);
				WriteInTableCell("Modifier4", _itemClaim.SubValue(298, j, 6).StringValue);
				WriteInTableCell("ProcedureDescription", _itemClaim.SubValue(298, j, 7).StringValue);
				
				// Field 130 holds the claim's designation. "M" is folded into "P" and "H" into
				// "I", so an "M" claim gets the professional columns below; "I" and "H" claims get
				// neither the dental nor the professional set.
				string lineDesignation = _itemClaim.Field(130).StringValue;
				if (lineDesignation == "M")
				{
					lineDesignation = "P";
				}
				if (lineDesignation == "H")
				{
					lineDesignation = "I";
				}
				
				// Fields 292 to 294 mean different things by designation. Dental claims read them
				// as oral cavity designations, prosthesis status and tooth data, while
				// professional claims read them as family planning, EPSDT and emergency
				// indicators. Each set is therefore written only under its own designation.
				if (lineDesignation == "D")
				{
					WriteInTableCell("OralCavityDesignation1", _itemClaim.SubValue(292, j, 1).StringValue);
					WriteInTableCell("OralCavityDesignation2", _itemClaim.SubValue(292, j, 2).StringValue);
					WriteInTableCell("OralCavityDesignation3", _itemClaim.SubValue(292, j, 3).StringValue);
					WriteInTableCell("OralCavityDesignation4", _itemClaim.SubValue(292, j, 4).StringValue);
					WriteInTableCell("OralCavityDesignation5", _itemClaim.SubValue(292, j, 5).StringValue);
					WriteInTableCell("ProsthesisPlacementStatus", _itemClaim.Value(294, j).StringValue);
				}
				

				// The four diagnosis pointers from field 295 are written for every designation.
				WriteInTableCell("DiagPointer1", _itemClaim.SubValue(295, j, 1).StringValue);
				WriteInTableCell("DiagPointer2", _itemClaim.SubValue(295, j, 2).StringValue);
				WriteInTableCell("DiagPointer3", _itemClaim.SubValue(295, j, 3).StringValue);
				WriteInTableCell("DiagPointer4", _itemClaim.SubValue(295, j, 4).StringValue);

				if (lineDesignation == "P")
				{
					WriteInTableCell("EmergencyIndicator", _itemClaim.Value(294, j).StringValue);
					WriteInTableCell("EPSDTIndicator", _itemClaim.Value(293, j).StringValue);
					WriteInTableCell("FamilyPlanningIndicator", _itemClaim.Value(292, j).StringValue);
					
					// Only the exact text "0" gives "N"; any other value, including an empty
					// field, writes "Y".
					if (_itemClaim.Value(291, j).StringValue == "0")
					{
						WriteInTableCell("CoPayStatus", "N");
					}
					else
					{
						WriteInTableCell("CoPayStatus", "Y");
					}
				}

				// Field 355 subvalues 3 to 5 hold the DME days, rental price and purchase price,
				// written as stored without the MR2 conversion.
				WriteInTableCell("DME_Days", _itemClaim.SubValue(355, j, 3).StringValue);
				WriteInTableCell("DME_RentalPrice", _itemClaim.SubValue(355, j, 4).StringValue);
				WriteInTableCell("DME_PurchasePrice", _itemClaim.SubValue(355, j, 5).StringValue);

				// This lookup does not depend on isCompatibleMode, so a known frequency key gains
				// its description in both modes.
				key = _itemClaim.SubValue(355, j, 6).StringValue;
				if (Dictionaries.PriceIndicator.ContainsKey(key))
				{
					var description = Convert.ToString(Dictionaries.PriceIndicator.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("DME_FrequencyCode", key + " - " + description);
				}
				else
				{
					WriteInTableCell("DME_FrequencyCode", key);
				}

				//Dental Claim
				if (lineDesignation == "D")
				{
					// Tooth data sits in the first entry of field 293: part 2 for the tooth number
					// and part 3 for the surfaces.
					WriteInTableCell("ToothNumber", _itemClaim.TextValue(293, j, 1, 2).StringValue);
					// Character code 250 separates multiple surfaces inside one part; each becomes
					// ':' so the surfaces read as one colon-separated cell.
					WriteInTableCell("Surface", _itemClaim.TextValue(293, j, 1, 3).StringValue.Replace(Convert.ToChar(250), ':'));
				}

				//Prosthesis, Crown, or Other Processing
				if (_itemClaim.Value(306, j).Locate("139", out posn, "AL"))
				{
					WriteInTableCell("EstimatedPlacementDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("EstimatedPlacementDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("441", out posn, "AL"))
				{
					WriteInTableCell("PriorPlacementDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("PriorPlacementDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("452", out posn, "AL"))
				{
					WriteInTableCell("AppliancePlacementDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("AppliancePlacementDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("446", out posn, "AL"))
				{
					WriteInTableCell("ReplacementDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("ReplacementDate", "");
				}
				
				if (_itemClaim.Value(306, j).Locate("196", out posn, "AL"))
				{
					WriteInTableCell("TreatmentStartDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("TreatmentStartDate", "");
				}

				if (_itemClaim.Value(306, j).Locate("198", out posn, "AL"))
				{
					WriteInTableCell("TreatmentCompletionDate", HIPAAUtilities.StringFunc.DateFormat(_itemClaim.SubValue(308, j, posn).StringValue, "D8"));
				}
				else
				{
					WriteInTableCell("TreatmentCompletionDate", "");
				}
				// End//"Prosthesis, Crown, or Other Processing"
				
				if (_itemClaim.Value(309, j).Locate("GT", out posn, "AL"))
				{
					// Field 309 holds amount qualifiers and 310 the amounts at matching positions;
					// Oconv takes the position as an extra index, so only that one amount is
					// converted.
					WriteInTableCell("ServiceTax", _itemClaim.Oconv("MR2", 310, j, posn));
				}
				else
				{
					WriteInTableCell("ServiceTax", "");
				}

				if (_itemClaim.Value(309, j).Locate("N8", out posn, "AL"))
				{
					WriteInTableCell("FacilityTax", _itemClaim.Oconv("MR2", 310, j, posn));
				}
				else
				{
					WriteInTableCell("FacilityTax", "");
				}

				if (_itemClaim.Value(309, j).Locate("AAE", out posn, "AL"))
				{
					WriteInTableCell("ApprovedAmount", _itemClaim.Oconv("MR2", 310, j, posn));
				}
				else
				{
					WriteInTableCell("ApprovedAmount", "");
				}

				if (_itemClaim.Value(309, j).Locate("T", out posn, "AL"))
				{
					WriteInTableCell("SalesTax", _itemClaim.Oconv("MR2", 310, j, posn));
				}
				else
				{
					WriteInTableCell("SalesTax", "");
				}

				if (_itemClaim.Value(309, j).Locate("F4", out posn, "AL"))
				{
					WriteInTableCell("Postage", _itemClaim.Oconv("MR2", 310, j, posn));
				}
				else
				{
					WriteInTableCell("Postage", "");
				}

				// K3 values are written only when field 333 has content. Each subvalue k lands in
				// a column with a two-digit suffix, so the third writes LineK3_03 and the twelfth
				// LineK3_12.
				if (!String.IsNullOrEmpty(_itemClaim.Value(333, j).StringValue))
				{
					for (int k = 1, loopTo1 = _itemClaim.Value(333, j).count; k <= loopTo1; k++)
					{
						WriteInTableCell("LineK3_" + k.ToString("00"), (string)_itemClaim.SubValue(333, j, k));
					}
				}

				// Text marks become ":" and subvalue marks "--", so a multi-part remark fits in
				// one cell.
				WriteInTableCell("Remark", _itemClaim.Value(345, j).StringValue.Replace(Unidata.TM, ":").Replace(Unidata.SVM, "--"));

				// Every entry of field 344 is checked, and each one whose part 1 is "PT" writes
				// its part 2 into AmbulancePatientCount.
				for (int k = 1, loopTo2 = _itemClaim.Value(344, j).count; k <= loopTo2; k++)
				{
					if (_itemClaim.TextValue(344, j, k, 1).StringValue == "PT")
					{
						WriteInTableCell("AmbulancePatientCount", _itemClaim.TextValue(344, j, k, 2).StringValue);
					}
				}

				// Line reference IDs follow one parallel layout: qualifiers in field 288, values
				// in 289 and, for the blocks that carry one, the other-payer ID as part 2 of field
				// 287, all at the position Locate returns.
				if (_itemClaim.Value(288, j).Locate("6R", out posn, "AL"))
				{
					WriteInTableCell("LineID", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("LineID", "");
				}

				if (_itemClaim.Value(288, j).Locate("G3", out posn, "AL"))
				{
					WriteInTableCell("PredeterminationOfBenefitsID", _itemClaim.SubValue(289, j, posn).StringValue);
					// Because the other-payer ID is read at the position where 288 held "G3",
					// fields 287, 288 and 289 must keep their entries aligned.
					WriteInTableCell("POB_OtherPayerID", _itemClaim.TextValue(287, j, posn, 2).StringValue);
				}
				else
				{
					WriteInTableCell("PredeterminationOfBenefitsID", "");
					WriteInTableCell("POB_OtherPayerID", "");
				}

				if (_itemClaim.Value(288, j).Locate("G1", out posn, "AL"))
				{
					WriteInTableCell("PriorAuthNo", _itemClaim.SubValue(289, j, posn).StringValue);
					WriteInTableCell("PriorAuthOtherPayerID", _itemClaim.TextValue(287, j, posn, 2).StringValue);
				}
				else
				{
					WriteInTableCell("PriorAuthNo", "");
					WriteInTableCell("PriorAuthOtherPayerID", "");
				}

				if (_itemClaim.Value(288, j).Locate("9A", out posn, "AL"))
				{
					WriteInTableCell("RepricedClaimNo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("RepricedClaimNo", "");
				}

				if (_itemClaim.Value(288, j).Locate("9C", out posn, "AL"))
				{
					WriteInTableCell("AdjustedRepricedClaimNo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("AdjustedRepricedClaimNo", "");
				}

				if (_itemClaim.Value(288, j).Locate("9F", out posn, "AL"))
				{
					WriteInTableCell("ReferralNo", _itemClaim.SubValue(289, j, posn).StringValue);
					WriteInTableCell("ReferralNoOtherPayerID", _itemClaim.TextValue(287, j, posn, 2).StringValue);
				}
				else
				{
					WriteInTableCell("ReferralNo", "");
					WriteInTableCell("ReferralNoOtherPayerID", "");
				}

				if (_itemClaim.Value(288, j).Locate("9B", out posn, "AL"))
				{
					WriteInTableCell("RepricedLineNo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("RepricedLineNo", "");
				}

				if (_itemClaim.Value(288, j).Locate("9D", out posn, "AL"))
				{
					WriteInTableCell("AdjustedRepricedLineNo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("AdjustedRepricedLineNo", "");
				}

				if (_itemClaim.Value(288, j).Locate("EW", out posn, "AL"))
				{
					WriteInTableCell("MammographyCertNo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("MammographyCertNo", "");
				}

				if (_itemClaim.Value(288, j).Locate("X4", out posn, "AL"))
				{
					WriteInTableCell("CLIANo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("CLIANo", "");
				}

				if (_itemClaim.Value(288, j).Locate("F4", out posn, "AL"))
				{
					WriteInTableCell("CLIAFacilityID", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("CLIAFacilityID", "");
				}

				if (_itemClaim.Value(288, j).Locate("BT", out posn, "AL"))
				{
					WriteInTableCell("ImmunizationBatchNo", _itemClaim.SubValue(289, j, posn).StringValue);
				}
				else
				{
					WriteInTableCell("ImmunizationBatchNo", "");
				}

				// Field 340 subvalues 1 to 6 map in order onto the six contract columns, written
				// raw in both modes.
				WriteInTableCell("ContractType", _itemClaim.SubValue(340, j, 1).StringValue);
				WriteInTableCell("CN1_RepricedAmount", _itemClaim.SubValue(340, j, 2).StringValue);
				WriteInTableCell("ContractPercentage", _itemClaim.SubValue(340, j, 3).StringValue);
				WriteInTableCell("ContractCode", _itemClaim.SubValue(340, j, 4).StringValue);
				WriteInTableCell("TermsDiscountPercentage", _itemClaim.SubValue(340, j, 5).StringValue);
				WriteInTableCell("ContractVersionID", _itemClaim.SubValue(340, j, 6).StringValue);

				// Up to three attachment reports are written. The first uses unsuffixed column
				// names and the others add "2" and "3", so k = 2 writes ReportType2. Parts 1, 2
				// and 6 of each entry in field 305 hold the type, the transmission code and the
				// control number.
				for (int k = 1; k <= 3; k++)
				{
					
					String suffix = k == 1 ? "" : k.ToString();

					key = _itemClaim.TextValue(305, j, k, 1).StringValue;
					if (DictionariesEntry.ReportTypeCode.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(DictionariesEntry.ReportTypeCode.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("ReportType" + suffix, key + " - " + description);
					}
					else
					{
						WriteInTableCell("ReportType" + suffix, key);
					}
					
					key = _itemClaim.TextValue(305, j, k, 2).StringValue;
					if (Dictionaries.ReportTransmissionCode.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(Dictionaries.ReportTransmissionCode.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("ReportTransmission" + suffix, key + " - " + description);
					}
					else
					{
						WriteInTableCell("ReportTransmission" + suffix, key);
					}

					WriteInTableCell("AttachmentControlNumber" + suffix, _itemClaim.TextValue(305, j, k, 6).StringValue);
				}

				// All 14 repricing columns depend on field 342 having content; when it is empty,
				// none of them is written for this line.
				if (!String.IsNullOrEmpty(_itemClaim.Value(342, j).StringValue))
				{
					key = _itemClaim.SubValue(342, j, 1).StringValue;
					if (Dictionaries.PricingMethodology.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(Dictionaries.PricingMethodology.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("RepricingMethodology", key + " - " + description);
					}
					else
					{
						WriteInTableCell("RepricingMethodology", key);
					}

					WriteInTableCell("RepricedAmount", _itemClaim.SubValue(342, j, 2).StringValue);
					WriteInTableCell("SavingsAmount", _itemClaim.SubValue(342, j, 3).StringValue);
					WriteInTableCell("RepricerID", _itemClaim.SubValue(342, j, 4).StringValue);
					WriteInTableCell("RepricingRate", _itemClaim.SubValue(342, j, 5).StringValue);
					WriteInTableCell("APG_Code", _itemClaim.SubValue(342, j, 6).StringValue);
					WriteInTableCell("APG_Amount", _itemClaim.SubValue(342, j, 7).StringValue);
					WriteInTableCell("ApprovedRevenueCode", _itemClaim.SubValue(342, j, 8).StringValue);
					WriteInTableCell("ApprovedProcedureCode", _itemClaim.SubValue(342, j, 10).StringValue);

					// Subvalues 11 to 15 are coded values, each passed through its own dictionary
					// under the usual mode rule.
					key = _itemClaim.SubValue(342, j, 11).StringValue;
					if (Dictionaries.UnitQualifier.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(Dictionaries.UnitQualifier.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("ApprovedUnitCode", key + " - " + description);
					}
					else
					{
						WriteInTableCell("ApprovedUnitCode", key);
					}

					WriteInTableCell("ApprovedUnits", _itemClaim.SubValue(342, j, 12).StringValue);

					key = _itemClaim.SubValue(342, j, 13).StringValue;
					if (Dictionaries.RejectionReason.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(Dictionaries.RejectionReason.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("RejectReason", key + " - " + description);
					}
					else
					{
						WriteInTableCell("RejectReason", key);
					}

					key = _itemClaim.SubValue(342, j, 14).StringValue;
					if (Dictionaries.PolicyCompliance.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(Dictionaries.PolicyCompliance.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("ComplianceCode", key + " - " + description);
					}
					else
					{
						WriteInTableCell("ComplianceCode", key);
					}

					key = _itemClaim.SubValue(342, j, 15).StringValue;
					if (Dictionaries.Exception.ContainsKey(key) & !isCompatibleMode)
					{
						var description = Convert.ToString(Dictionaries.Exception.Where(m => m.Key == key).FirstOrDefault().Value);
						WriteInTableCell("ExceptionCode", key + " - " + description);
					}
					else
					{
						WriteInTableCell("ExceptionCode", key);
					}

	            }
				
				// Drug columns are written only when the first subvalue of field 352 is non-empty;
				// fields 352 to 354 are then read from their first entry.
				if (!String.IsNullOrEmpty(_itemClaim.SubValue(352, j, 1).StringValue))
				{
					// In field 352 part 2 is the qualifier and part 1 the code, so they are
					// written in the reverse of their stored order.
					WriteInTableCell("DrugCodeQual", _itemClaim.TextValue(352, j, 1, 2).StringValue);
					WriteInTableCell("DrugCode", _itemClaim.TextValue(352, j, 1, 1).StringValue);
					WriteInTableCell("DrugUnitPrice", _itemClaim.TextValue(353, j, 1, 1).StringValue);
					WriteInTableCell("DrugUnitCode", _itemClaim.TextValue(353, j, 1, 3).StringValue);
					WriteInTableCell("DrugUnits", _itemClaim.TextValue(353, j, 1, 2).StringValue);
					
					// Qualifier "VY" in field 354 sends part 2 to LinkSequenceNumber; any other
					// qualifier, including an empty one, sends it to PrescriptionNumber. Only one
					// of the two columns is written per line.
					String tempName = _itemClaim.TextValue(354, j, 1, 1).StringValue == "VY" ? "LinkSequenceNumber" : "PrescriptionNumber";
					WriteInTableCell(tempName, _itemClaim.TextValue(354, j, 1, 2).StringValue);
				}

				// Field 335 carries the ambulance data: subvalue 2 is the weight, 3 and 4 are
				// coded reasons, 6 is the distance, and 9 and 10 are purpose texts.
				WriteInTableCell("PatientWeight", _itemClaim.SubValue(335, j, 2).StringValue);
				
				key = _itemClaim.SubValue(335, j, 3).StringValue; 
				if (Dictionaries.TransportReasonCode.ContainsKey(key) & !isCompatibleMode)
				{
					var description = Convert.ToString(Dictionaries.TransportReasonCode.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("AmbulanceTransportCode", key + " - " + description);
				}
				else
				{
					WriteInTableCell("AmbulanceTransportCode", key);
				}
				
				key = _itemClaim.SubValue(335, j, 4).StringValue;
				if (Dictionaries.AmbulanceTransportReasonCode.ContainsKey(key) & !isCompatibleMode)
				{
					var description = Convert.ToString(Dictionaries.AmbulanceTransportReasonCode.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("AmbulanceTransportReasonCode", key + " - " + description);
				}
				else
				{
					WriteInTableCell("AmbulanceTransportReasonCode", key);
				}
				
				WriteInTableCell("TransportDistance", _itemClaim.SubValue(335, j, 6).StringValue);
				WriteInTableCell("RoundTripPurposeDescription", _itemClaim.SubValue(335, j, 9).StringValue);
				WriteInTableCell("StretcherPurposeDescription", _itemClaim.SubValue(335, j, 10).StringValue);

				// Field 337 subvalue 1 is the certification type, looked up under the usual mode
				// rule, and subvalue 3 is the duration.
				key = _itemClaim.SubValue(337, j, 1).StringValue;
				if (Dictionaries.DMECertificationType.ContainsKey(key) & !isCompatibleMode)
				{
					var description = Convert.ToString(Dictionaries.DMECertificationType.Where(m => m.Key == key).FirstOrDefault().Value);
					WriteInTableCell("DMECertificationType", key + " - " + description);
				}
				else
				{
					WriteInTableCell("DMECertificationType", key);
				}

				WriteInTableCell("DMEDuration", _itemClaim.SubValue(337, j, 3).StringValue);

				int conditionIndex;
				// conditionIndex is declared outside the loop and is reused by the facility
				// search below.
				for (conditionIndex = 1; conditionIndex <= _itemClaim.Value(339, j).count; conditionIndex++)
				{
					// Part 1 of each condition entry picks the column set. "07" writes the
					// ambulance indicator and five codes from parts 3 to 7, "70" writes the
					// hospice employer pair, and "09" writes the DMERC indicator and two codes;
					// any other value writes nothing.
					switch ((string)_itemClaim.TextValue(339, j, conditionIndex, 1))
					{
						case "07":
							WriteInTableCell("AmbulanceConditionIndicator", _itemClaim.TextValue(339, j, conditionIndex, 2).StringValue);
							key = _itemClaim.TextValue(339, j, conditionIndex, 3).StringValue;
							// Parts 3 to 7 map onto AmbulanceConditionCode1 to 5, each under the
							// same dictionary-and-mode rule.
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("AmbulanceConditionCode1", key + " - " + description);
							}
							else
							{
								WriteInTableCell("AmbulanceConditionCode1", key);
							}

							key = _itemClaim.TextValue(339, j, conditionIndex, 4).StringValue;
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("AmbulanceConditionCode2", key + " - " + description);
							}
							else
							{
								WriteInTableCell("AmbulanceConditionCode2", key);
							}

							key = _itemClaim.TextValue(339, j, conditionIndex, 5).StringValue;
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("AmbulanceConditionCode3", key + " - " + description);
							}
							else
							{
								WriteInTableCell("AmbulanceConditionCode3", key);
							}

							key = _itemClaim.TextValue(339, j, conditionIndex, 6).StringValue;
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("AmbulanceConditionCode4", key + " - " + description);
							}
							else
							{
								WriteInTableCell("AmbulanceConditionCode4", key);
							}

							key = _itemClaim.TextValue(339, j, conditionIndex, 7).StringValue;
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("AmbulanceConditionCode5", key + " - " + description);
							}
							else
							{
								WriteInTableCell("AmbulanceConditionCode5", key);
							}
							break;
						case "70":
							// Hospice condition values are written bare, with no dictionary lookup
							// in either mode.
							WriteInTableCell("HospiceEmployerCondIndicator", _itemClaim.TextValue(339, j, conditionIndex, 2).StringValue);
							WriteInTableCell("HospiceEmployerCondCode", _itemClaim.TextValue(339, j, conditionIndex, 3).StringValue);
							break;
						case "09":
							WriteInTableCell("DMERCConditionIndicator", _itemClaim.TextValue(339, j, conditionIndex, 2).StringValue);
							key = _itemClaim.TextValue(339, j, conditionIndex, 3).StringValue;
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("DMERCConditionCode1", key + " - " + description);
							}
							else
							{
								WriteInTableCell("DMERCConditionCode1", key);
							}

							key = _itemClaim.TextValue(339, j, conditionIndex, 4).StringValue;
							if (Dictionaries.AmbulanceConditionCode.ContainsKey(key) & !isCompatibleMode)
							{
								var description = Convert.ToString(Dictionaries.AmbulanceConditionCode.Where(m => m.Key == key).FirstOrDefault().Value);
								WriteInTableCell("DMERCConditionCode2", key + " - " + description);
							}
							else
							{
								WriteInTableCell("DMERCConditionCode2", key);
							}

							break;
						default:
							break;
					}
				}

				// The facility block reads the line's facility entry of fields 346 to 351.
				conditionIndex = LineFacilityPosition(_itemClaim, j);
				// When the search finds a position, fields 346, 347, 348 and 351 are all read at
				// that one position, so they must stay aligned.
				if (conditionIndex > 0)
				{
					WriteInTableCell("FacilityName", _itemClaim.TextValue(346, j, conditionIndex, 3).StringValue);
					WriteInTableCell("FacilityFirst", _itemClaim.TextValue(346, j, conditionIndex, 4).StringValue);
					WriteInTableCell("FacilityMiddle", _itemClaim.TextValue(346, j, conditionIndex, 5).StringValue);
					WriteInTableCell("FacilitySuffix", _itemClaim.TextValue(346, j, conditionIndex, 7).StringValue);
					WriteInTableCell("FacilityIDQual", _itemClaim.TextValue(346, j, conditionIndex, 8).StringValue);
					WriteInTableCell("FacilityID", _itemClaim.TextValue(346, j, conditionIndex, 9).StringValue);
					WriteInTableCell("FacilityAddress1", _itemClaim.TextValue(347, j, conditionIndex, 1).StringValue);
					WriteInTableCell("FacilityAddress2", _itemClaim.TextValue(347, j, conditionIndex, 2).StringValue);
					WriteInTableCell("FacilityCity", _itemClaim.TextValue(348, j, conditionIndex, 1).StringValue);
					WriteInTableCell("FacilityState", _itemClaim.TextValue(348, j, conditionIndex, 2).StringValue);
					WriteInTableCell("FacilityZip", _itemClaim.TextValue(348, j, conditionIndex, 3).StringValue);

					// Field 351 packs the qualifier and the ID into one part, separated by
					// character code 250; Field splits it, taking piece 1 as the qualifier and
					// piece 2 as the ID.
					if (!String.IsNullOrEmpty((string)_itemClaim.TextValue(351, j, conditionIndex, 1)))
					{
						WriteInTableCell("FacilityOtherIDQual", HIPAAUtilities.Unidata.Field(_itemClaim.TextValue(351, j, conditionIndex, 1).StringValue, Convert.ToChar(250).ToString(), 1));
						WriteInTableCell("FacilityOtherID", HIPAAUtilities.Unidata.Field(_itemClaim.TextValue(351, j, conditionIndex, 1).StringValue, Convert.ToChar(250).ToString(), 2));
					}

				}

				// Other-payer columns come from positions 1 and 2 of fields 311 to 324. Each payer
				// carries up to four adjustments, whose group, reason, amount and quantity sit at
				// the same sub-position in fields 317 to 320.
				WriteInTableCell("OtherPayer1ID", _itemClaim.SubValue(311, j, 1).StringValue);
				WriteInTableCell("OtherPayer1Paid", _itemClaim.Oconv("MR2", 312, j, 1));
				// Text marks in the paid procedure become ":", as in the remark column.
				WriteInTableCell("OtherPayer1PaidProcedure", _itemClaim.SubValue(313, j, 1).StringValue.Replace(Unidata.TM, ":"));
				WriteInTableCell("OtherPayer1PaidRevenueCode", _itemClaim.SubValue(314, j, 1).StringValue);
				WriteInTableCell("OtherPayer1PaidQuantity", _itemClaim.SubValue(315, j, 1).StringValue);
				WriteInTableCell("OtherPayer1BundledLine", _itemClaim.SubValue(316, j, 1).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReasonGroup1", _itemClaim.TextValue(317, j, 1, 1).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReason1", _itemClaim.TextValue(318, j, 1, 1).StringValue);
				// Oconv with two trailing indices converts one adjustment amount: payer position
				// 1, adjustment sub-position 1.
				WriteInTableCell("OtherPayer1AdjustmentAmount1", _itemClaim.Oconv("MR2", 319, j, 1, 1));
				WriteInTableCell("OtherPayer1AdjustmentQuantity1", _itemClaim.TextValue(320, j, 1, 1).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReasonGroup2", _itemClaim.TextValue(317, j, 1, 2).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReason2", _itemClaim.TextValue(318, j, 1, 2).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentAmount2", _itemClaim.Oconv("MR2", 319, j, 1, 2));
				WriteInTableCell("OtherPayer1AdjustmentQuantity2", _itemClaim.TextValue(320, j, 1, 2).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReasonGroup3", _itemClaim.TextValue(317, j, 1, 3).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReason3", _itemClaim.TextValue(318, j, 1, 3).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentAmount3", _itemClaim.Oconv("MR2", 319, j, 1, 3));
				WriteInTableCell("OtherPayer1AdjustmentQuantity3", _itemClaim.TextValue(320, j, 1, 3).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReasonGroup4", _itemClaim.TextValue(317, j, 1, 4).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentReason4", _itemClaim.TextValue(318, j, 1, 4).StringValue);
				WriteInTableCell("OtherPayer1AdjustmentAmount4", _itemClaim.Oconv("MR2", 319, j, 1, 4));
				WriteInTableCell("OtherPayer1AdjustmentQuantity4", _itemClaim.TextValue(320, j, 1, 4).StringValue);
				// The paid date is written as stored, without the DateFormat call used for the
				// line date columns.
				WriteInTableCell("OtherPayer1PaidDate", _itemClaim.SubValue(321, j, 1).StringValue);

				WriteInTableCell("OtherPayer1AmountOwed", _itemClaim.Oconv("MR2", 324, j, 1));

				WriteInTableCell("OtherPayer2ID", _itemClaim.SubValue(311, j, 2).StringValue);
				WriteInTableCell("OtherPayer2Paid", _itemClaim.Oconv("MR2", 312, j, 2));
				WriteInTableCell("OtherPayer2PaidProcedure", _itemClaim.SubValue(313, j, 2).StringValue.Replace(Unidata.TM, ":"));
				WriteInTableCell("OtherPayer2PaidRevenueCode", _itemClaim.SubValue(314, j, 2).StringValue);
				WriteInTableCell("OtherPayer2PaidQuantity", _itemClaim.SubValue(315, j, 2).StringValue);
				WriteInTableCell("OtherPayer2BundledLine", _itemClaim.SubValue(316, j, 2).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReasonGroup1", _itemClaim.TextValue(317, j, 2, 1).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReason1", _itemClaim.TextValue(318, j, 2, 1).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentAmount1", _itemClaim.Oconv("MR2", 319, j, 2, 1));
				WriteInTableCell("OtherPayer2AdjustmentQuantity1", _itemClaim.TextValue(320, j, 2, 1).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReasonGroup2", _itemClaim.TextValue(317, j, 2, 2).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReason2", _itemClaim.TextValue(318, j, 2, 2).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentAmount2", _itemClaim.Oconv("MR2", 319, j, 2, 2));
				WriteInTableCell("OtherPayer2AdjustmentQuantity2", _itemClaim.TextValue(320, j, 2, 2).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReasonGroup3", _itemClaim.TextValue(317, j, 2, 3).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReason3", _itemClaim.TextValue(318, j, 2, 3).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentAmount3", _itemClaim.Oconv("MR2", 319, j, 2, 3));
				WriteInTableCell("OtherPayer2AdjustmentQuantity3", _itemClaim.TextValue(320, j, 2, 3).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReasonGroup4", _itemClaim.TextValue(317, j, 2, 4).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentReason4", _itemClaim.TextValue(318, j, 2, 4).StringValue);
				WriteInTableCell("OtherPayer2AdjustmentAmount4", _itemClaim.Oconv("MR2", 319, j, 2, 4));
				WriteInTableCell("OtherPayer2AdjustmentQuantity4", _itemClaim.TextValue(320, j, 2, 4).StringValue);
				WriteInTableCell("OtherPayer2PaidDate", _itemClaim.SubValue(321, j, 2).StringValue);

				WriteInTableCell("OtherPayer2AmountOwed", _itemClaim.Oconv("MR2", 324, j, 2));

				// Status category and status come in three pairs from subvalues 1 to 3 of fields
				// 328 and 329, written under unsuffixed names, then with "2" and "3".
				WriteInTableCell("ClaimStatusCategory", _itemClaim.SubValue(328, j, 1).StringValue);
				WriteInTableCell("ClaimStatus", _itemClaim.SubValue(329, j, 1).StringValue);

				WriteInTableCell("ClaimStatusCategory2", _itemClaim.SubValue(328, j, 2).StringValue);
				WriteInTableCell("ClaimStatus2", _itemClaim.SubValue(329, j, 2).StringValue);

				WriteInTableCell("ClaimStatusCategory3", _itemClaim.SubValue(328, j, 3).StringValue);
				WriteInTableCell("ClaimStatus3", _itemClaim.SubValue(329, j, 3).StringValue);
			}

			// Written once per call after all lines rather than per line, so it is the last cell
			// for the claim.
			WriteInTableCell("SubscriberIndicator", "");

			// Counts claims, not lines: one increment per call whatever the number of service
			// lines.
			_recordCount += 1;
		}
	}
}
