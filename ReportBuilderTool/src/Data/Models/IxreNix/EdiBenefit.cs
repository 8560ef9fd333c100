/*
 * Holds one benefit record as a flat row of independent auto-properties, with no methods,
 * constructor or validation, so each value is whatever the filling code assigns. Repeated parts
 * are spread across numbered sibling properties instead of collections: five coverage id pairs,
 * three id card groups, five provider blocks and five Cob blocks, each Cob block with a second
 * Entity2 party. String and nullable properties start out null, while Id and EnrollmentId start at
 * zero, so a new instance is an empty row until something sets it.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{	
	/// <summary>
	/// Every slot is a plain property, so code that walks a repeated group has to name each slot
	/// explicitly. Adding a sixth provider or Cob slot means adding a full block of properties and
	/// updating every place that copies or reports them by name.
	/// </summary>
	public class EdiBenefit
	{
		/// <summary>
		/// Int64 key and the only identifier on the class; nothing here generates it, so a new
		/// instance keeps Id at 0 until it is assigned.
		/// </summary>
		public Int64 Id { get; set; }

		/// <summary>
		/// Declared as a non-nullable Decimal rather than an integer type, so it can hold
		/// fractional values and is never null; an unset value reads as 0m and cannot be told apart
		/// from an explicit zero.
		/// </summary>
		public Decimal EnrollmentId { get; set; }

		/// <summary>
		/// The string codes that follow are kept as raw text; nothing here trims, upper-cases or
		/// checks them, so a code with a trailing space compares unequal to the same code without
		/// it under ordinary string equality.
		/// </summary>
		public System.String MaintenanceType { get; set; }

		public System.String InsuranceLine { get; set; }

		public System.String Description { get; set; }

		public System.String CoverageLevel { get; set; }

		public System.String ConditionResponseCode { get; set; }

		/// <summary>
		/// Dates are nullable DateTime, so a missing date is null rather than DateTime.MinValue;
		/// formatting or comparing code has to test HasValue first, because reading Value on a null
		/// date throws InvalidOperationException.
		/// </summary>
		public System.DateTime? SignatureDate { get; set; }

		public System.DateTime? EffectiveDate { get; set; }

		public System.DateTime? PremiumPaidtoDateEnd { get; set; }

		/// <summary>
		/// BenefitBegin and BenefitEnd are separate setters with no check between them, so an end
		/// earlier than its begin, or an end with no begin, is stored exactly as given.
		/// </summary>
		public System.DateTime? BenefitBegin { get; set; }

		public System.DateTime? BenefitEnd { get; set; }

		public System.DateTime? LastPremiumPaidDate { get; set; }

		public System.DateTime? PreviousPeriod { get; set; }

		public System.String PolicyNumber { get; set; }

		public System.String ClientReportingCategory { get; set; }

		public System.String PaymentPlanType { get; set; }

		public System.String CountyCode { get; set; }

		/// <summary>
		/// Each CoverageIdqualN pairs with CoverageIdN by number only, giving five qualifier and
		/// value slots; a value with a null qualifier, or a gap such as slot 2 empty while slot 3
		/// is set, is accepted.
		/// </summary>
		public System.String CoverageIdqual1 { get; set; }

		public System.String CoverageId1 { get; set; }

		public System.String CoverageIdqual2 { get; set; }

		public System.String CoverageId2 { get; set; }

		public System.String CoverageIdqual3 { get; set; }

		public System.String CoverageId3 { get; set; }

		public System.String CoverageIdqual4 { get; set; }

		public System.String CoverageId4 { get; set; }

		public System.String CoverageIdqual5 { get; set; }

		public System.String CoverageId5 { get; set; }

		/// <summary>
		/// Held as text, not a number, so comparing or sorting rows by it is ordinal: "12" sorts
		/// before "9" because '1' comes before '9'. Parse it, for example with int.TryParse, before
		/// doing arithmetic.
		/// </summary>
		public System.String PriorCoverageMonths { get; set; }

		/// <summary>
		/// Amounts are nullable Decimal, so an absent amount stays null and is distinct from 0m;
		/// LINQ's Sum over decimal? skips nulls, so values of 10.00, null and 5.50 total 15.50.
		/// </summary>
		public Decimal? CoInsurance { get; set; }

		public Decimal? CoPayment { get; set; }

		public Decimal? Deductible { get; set; }

		public Decimal? Premium { get; set; }

		public Decimal? ExpectedExpenditure { get; set; }

		public Decimal? OtherUnlistedAmt { get; set; }

		public Decimal? SpendDown { get; set; }

		/// <summary>
		/// Three id card groups follow, each four strings sharing a digit; IdcardCount is text like
		/// the other codes, so a count has to be parsed before it can be added or compared
		/// numerically.
		/// </summary>
		public System.String IdcardPlanCoverage1 { get; set; }

		public System.String IdcardType1 { get; set; }

		public System.String IdcardCount1 { get; set; }

		public System.String IdcardAction1 { get; set; }

		public System.String IdcardPlanCoverage2 { get; set; }

		public System.String IdcardType2 { get; set; }

		public System.String IdcardCount2 { get; set; }

		public System.String IdcardAction2 { get; set; }

		public System.String IdcardPlanCoverage3 { get; set; }

		public System.String IdcardType3 { get; set; }

		public System.String IdcardCount3 { get; set; }

		public System.String IdcardAction3 { get; set; }

		/// <summary>
		/// First of five provider blocks; this one has no digit in its names, while the later
		/// blocks use Provider2 through Provider5, so code that builds property names per slot must
		/// special-case slot 1.
		/// </summary>
		public System.String ProviderType { get; set; }

		public System.String ProviderLastName { get; set; }

		public System.String ProviderFirstName { get; set; }

		public System.String ProviderMiddleName { get; set; }

		public System.String ProviderPrefix { get; set; }

		public System.String ProviderSuffix { get; set; }

		public System.String ProviderIdtype { get; set; }

		public System.String ProviderId { get; set; }

		public System.String ProviderRelationship { get; set; }

		public System.String ProviderAddress1 { get; set; }

		public System.String ProviderAddress2 { get; set; }

		public System.String ProviderCity { get; set; }

		public System.String ProviderState { get; set; }

		public System.String ProviderZip { get; set; }

		public System.String ProviderCountry { get; set; }

		public System.String ProviderLocationQualifier { get; set; }

		public System.String ProviderLocation { get; set; }

		public System.String ProviderSubdivision { get; set; }

		/// <summary>
		/// Each provider block keeps nine separate optional contact strings instead of qualifier
		/// and number pairs, so several channels can be filled at once and none is required.
		/// </summary>
		public System.String ProviderPhone { get; set; }

		public System.String ProviderFax { get; set; }

		public System.String ProviderEmail { get; set; }

		public System.String ProviderAltPhone { get; set; }

		public System.String ProviderBeeper { get; set; }

		public System.String ProviderCellular { get; set; }

		public System.String ProviderExtension { get; set; }

		public System.String ProviderHomePhone { get; set; }

		public System.String ProviderWorkPhone { get; set; }

		public System.String PcpChangeReason { get; set; }

		/// <summary>
		/// The change date is typed as DateTime? while the matching change time is a string, so
		/// rebuilding one moment means parsing the time text and adding it to the date; nothing
		/// here keeps the two consistent.
		/// </summary>
		public System.DateTime? PcpChangeDate { get; set; }

		public System.String PcpChangeTime { get; set; }

		/// <summary>
		/// Provider blocks 2 to 5 repeat the first block's layout field for field, including the
		/// trailing change reason, date and time, so a change to one block's shape must be repeated
		/// in all five to keep the slots interchangeable.
		/// </summary>
		public System.String Provider2Type { get; set; }

		public System.String Provider2LastName { get; set; }

		public System.String Provider2FirstName { get; set; }

		public System.String Provider2MiddleName { get; set; }

		public System.String Provider2Prefix { get; set; }

		public System.String Provider2Suffix { get; set; }

		public System.String Provider2Idtype { get; set; }

		public System.String Provider2Id { get; set; }

		public System.String Provider2Relationship { get; set; }

		public System.String Provider2Address1 { get; set; }

		public System.String Provider2Address2 { get; set; }

		public System.String Provider2City { get; set; }

		public System.String Provider2State { get; set; }

		public System.String Provider2Zip { get; set; }

		public System.String Provider2Country { get; set; }

		public System.String Provider2LocationQualifier { get; set; }

		public System.String Provider2Location { get; set; }

		public System.String Provider2Subdivision { get; set; }

		public System.String Provider2Phone { get; set; }

		public System.String Provider2Fax { get; set; }

		public System.String Provider2Email { get; set; }

		public System.String Provider2AltPhone { get; set; }

		public System.String Provider2Beeper { get; set; }

		public System.String Provider2Cellular { get; set; }

		public System.String Provider2Extension { get; set; }

		public System.String Provider2HomePhone { get; set; }

		public System.String Provider2WorkPhone { get; set; }

		public System.String Pcp2ChangeReason { get; set; }

		public System.DateTime? Pcp2ChangeDate { get; set; }

		public System.String Pcp2ChangeTime { get; set; }

		/// <summary>
		/// Same layout as the other provider blocks; each Provider3 field is independent of the
		/// matching Provider and Provider2 fields, so filling slot 3 does not require the earlier
		/// slots to be set.
		/// </summary>
		public System.String Provider3Type { get; set; }

		public System.String Provider3LastName { get; set; }

		public System.String Provider3FirstName { get; set; }

		public System.String Provider3MiddleName { get; set; }

		public System.String Provider3Prefix { get; set; }

		public System.String Provider3Suffix { get; set; }

		public System.String Provider3Idtype { get; set; }

		public System.String Provider3Id { get; set; }

		public System.String Provider3Relationship { get; set; }

		public System.String Provider3Address1 { get; set; }

		public System.String Provider3Address2 { get; set; }

		public System.String Provider3City { get; set; }

		public System.String Provider3State { get; set; }

		public System.String Provider3Zip { get; set; }

		public System.String Provider3Country { get; set; }

		public System.String Provider3LocationQualifier { get; set; }

		public System.String Provider3Location { get; set; }

		public System.String Provider3Subdivision { get; set; }

		public System.String Provider3Phone { get; set; }

		public System.String Provider3Fax { get; set; }

		public System.String Provider3Email { get; set; }

		public System.String Provider3AltPhone { get; set; }

		public System.String Provider3Beeper { get; set; }

		public System.String Provider3Cellular { get; set; }

		public System.String Provider3Extension { get; set; }

		public System.String Provider3HomePhone { get; set; }

		public System.String Provider3WorkPhone { get; set; }

		public System.String Pcp3ChangeReason { get; set; }

		public System.DateTime? Pcp3ChangeDate { get; set; }

		public System.String Pcp3ChangeTime { get; set; }

		public System.String Provider4Type { get; set; }

		public System.String Provider4LastName { get; set; }

		public System.String Provider4FirstName { get; set; }

		public System.String Provider4MiddleName { get; set; }

		public System.String Provider4Prefix { get; set; }

		public System.String Provider4Suffix { get; set; }

		public System.String Provider4Idtype { get; set; }

		public System.String Provider4Id { get; set; }

		public System.String Provider4Relationship { get; set; }

		public System.String Provider4Address1 { get; set; }

		public System.String Provider4Address2 { get; set; }

		public System.String Provider4City { get; set; }

		public System.String Provider4State { get; set; }

		public System.String Provider4Zip { get; set; }

		public System.String Provider4Country { get; set; }

		public System.String Provider4LocationQualifier { get; set; }

		public System.String Provider4Location { get; set; }

		public System.String Provider4Subdivision { get; set; }

		public System.String Provider4Phone { get; set; }

		public System.String Provider4Fax { get; set; }

		public System.String Provider4Email { get; set; }

		public System.String Provider4AltPhone { get; set; }

		public System.String Provider4Beeper { get; set; }

		public System.String Provider4Cellular { get; set; }

		public System.String Provider4Extension { get; set; }

		public System.String Provider4HomePhone { get; set; }

		public System.String Provider4WorkPhone { get; set; }

		public System.String Pcp4ChangeReason { get; set; }

		public System.DateTime? Pcp4ChangeDate { get; set; }

		public System.String Pcp4ChangeTime { get; set; }

		/// <summary>
		/// Provider5 is the last provider slot, so a record that needs a sixth provider has no
		/// property to hold it.
		/// </summary>
		public System.String Provider5Type { get; set; }

		public System.String Provider5LastName { get; set; }

		public System.String Provider5FirstName { get; set; }

		public System.String Provider5MiddleName { get; set; }

		public System.String Provider5Prefix { get; set; }

		public System.String Provider5Suffix { get; set; }

		public System.String Provider5Idtype { get; set; }

		public System.String Provider5Id { get; set; }

		public System.String Provider5Relationship { get; set; }

		public System.String Provider5Address1 { get; set; }

		public System.String Provider5Address2 { get; set; }

		public System.String Provider5City { get; set; }

		public System.String Provider5State { get; set; }

		public System.String Provider5Zip { get; set; }

		public System.String Provider5Country { get; set; }

		public System.String Provider5LocationQualifier { get; set; }

		public System.String Provider5Location { get; set; }

		public System.String Provider5Subdivision { get; set; }

		public System.String Provider5Phone { get; set; }

		public System.String Provider5Fax { get; set; }

		public System.String Provider5Email { get; set; }

		public System.String Provider5AltPhone { get; set; }

		public System.String Provider5Beeper { get; set; }

		public System.String Provider5Cellular { get; set; }

		public System.String Provider5Extension { get; set; }

		public System.String Provider5HomePhone { get; set; }

		public System.String Provider5WorkPhone { get; set; }

		public System.String Pcp5ChangeReason { get; set; }

		public System.DateTime? Pcp5ChangeDate { get; set; }

		public System.String Pcp5ChangeTime { get; set; }

		/// <summary>
		/// First of five Cob blocks; as with the providers, slot 1 has no digit and slots 2 to 5
		/// are named Cob2 through Cob5. CobSequence is a string, so ordering blocks by it is text
		/// ordering, not numeric.
		/// </summary>
		public System.String CobSequence { get; set; }

		public System.String CobPolicy { get; set; }

		public System.String CobCode { get; set; }

		public System.String CobServiceTypeCode { get; set; }

		public System.String CobGroupNo { get; set; }

		public System.String CobAccountSuffix { get; set; }

		public System.String CobSsn { get; set; }

		public System.String CobIndividualId { get; set; }

		/// <summary>
		/// Nullable like the other dates; a Cob block with both CobBegin and CobEnd null has no
		/// date range, and nothing checks that CobEnd is not before CobBegin.
		/// </summary>
		public System.DateTime? CobBegin { get; set; }

		public System.DateTime? CobEnd { get; set; }

		public System.String CobType { get; set; }

		public System.String CobName { get; set; }

		public System.String CobIdtype { get; set; }

		public System.String CobId { get; set; }

		public System.String CobAddress1 { get; set; }

		public System.String CobAddress2 { get; set; }

		public System.String CobCity { get; set; }

		public System.String CobState { get; set; }

		public System.String CobZip { get; set; }

		public System.String CobCountry { get; set; }

		public System.String CobSubdivision { get; set; }

		/// <summary>
		/// Unlike the provider blocks, Cob contact data is one qualifier and number pair, so only
		/// one channel fits per party and CobCommQual has to be read to know what CobCommNum holds.
		/// </summary>
		public System.String CobCommQual { get; set; }

		public System.String CobCommNum { get; set; }

		/// <summary>
		/// Each Cob block holds a second party under the Entity2 prefix with its own name, id,
		/// address and contact pair; the first party's fields have no matching prefix, and the two
		/// sets are independent, so either can be filled alone.
		/// </summary>
		public System.String CobEntity2Type { get; set; }

		public System.String CobEntity2Name { get; set; }

		public System.String CobEntity2Idtype { get; set; }

		public System.String CobEntity2Id { get; set; }

		public System.String CobEntity2Address1 { get; set; }

		public System.String CobEntity2Address2 { get; set; }

		public System.String CobEntity2City { get; set; }

		public System.String CobEntity2State { get; set; }

		public System.String CobEntity2Zip { get; set; }

		public System.String CobEntity2Country { get; set; }

		public System.String CobEntity2Subdivision { get; set; }

		public System.String CobEntity2CommQual { get; set; }

		public System.String CobEntity2CommNum { get; set; }

		/// <summary>
		/// Cob blocks 2 to 5 repeat the first Cob block's layout, including its Entity2 party, so
		/// any field added to one Cob block has to be added to all five.
		/// </summary>
		public System.String Cob2Sequence { get; set; }

		public System.String Cob2Policy { get; set; }

		public System.String Cob2Code { get; set; }

		public System.String Cob2ServiceTypeCode { get; set; }

		public System.String Cob2GroupNo { get; set; }

		public System.String Cob2AccountSuffix { get; set; }

		public System.String Cob2Ssn { get; set; }

		public System.String Cob2IndividualId { get; set; }

		public System.DateTime? Cob2Begin { get; set; }

		public System.DateTime? Cob2End { get; set; }

		public System.String Cob2Type { get; set; }

		public System.String Cob2Name { get; set; }

		public System.String Cob2Idtype { get; set; }

		public System.String Cob2Id { get; set; }

		public System.String Cob2Address1 { get; set; }

		public System.String Cob2Address2 { get; set; }

		public System.String Cob2City { get; set; }

		public System.String Cob2State { get; set; }

		public System.String Cob2Zip { get; set; }

		public System.String Cob2Country { get; set; }

		public System.String Cob2Subdivision { get; set; }

		public System.String Cob2CommQual { get; set; }

		public System.String Cob2CommNum { get; set; }

		public System.String Cob2Entity2Type { get; set; }

		public System.String Cob2Entity2Name { get; set; }

		public System.String Cob2Entity2Idtype { get; set; }

		public System.String Cob2Entity2Id { get; set; }

		public System.String Cob2Entity2Address1 { get; set; }

		public System.String Cob2Entity2Address2 { get; set; }

		public System.String Cob2Entity2City { get; set; }

		public System.String Cob2Entity2State { get; set; }

		public System.String Cob2Entity2Zip { get; set; }

		public System.String Cob2Entity2Country { get; set; }

		public System.String Cob2Entity2Subdivision { get; set; }

		public System.String Cob2Entity2CommQual { get; set; }

		public System.String Cob2Entity2CommNum { get; set; }

		/// <summary>
		/// These Pcp code and tax-info strings sit apart from the provider blocks; both
		/// PcpActionCode and Pcp1ActionCode exist, as do PcpChangeCode and Pcp1ChangeCode and
		/// PcpTaxInfo and Pcp1TaxInfo, and nothing in the class says which belongs with the
		/// unnumbered first provider block, so readers and writers must agree on that mapping.
		/// </summary>
		public System.String PcpChangeCode { get; set; }

		public System.String PcpActionCode { get; set; }

		public System.String Pcp1ActionCode { get; set; }

		public System.String Pcp2ActionCode { get; set; }

		public System.String Pcp3ActionCode { get; set; }

		public System.String Pcp4ActionCode { get; set; }

		public System.String Pcp5ActionCode { get; set; }

		public System.String PcpTaxInfo { get; set; }

		public System.String Pcp1ChangeCode { get; set; }

		public System.String Pcp1TaxInfo { get; set; }

		public System.String Pcp2ChangeCode { get; set; }

		public System.String Pcp2TaxInfo { get; set; }

		public System.String Pcp3ChangeCode { get; set; }

		public System.String Pcp3TaxInfo { get; set; }

		public System.String Pcp4ChangeCode { get; set; }

		public System.String Pcp4TaxInfo { get; set; }

		public System.String Pcp5ChangeCode { get; set; }

		public System.String Pcp5TaxInfo { get; set; }

		/// <summary>
		/// Cob blocks 3 to 5 are declared after the Pcp codes rather than right after Cob2, so the
		/// Cob properties are not contiguous; a mapping written in declaration order meets Cob2,
		/// then the Pcp codes, then Cob3.
		/// </summary>
		public System.String Cob3Sequence { get; set; }

		public System.String Cob3Policy { get; set; }

		public System.String Cob3Code { get; set; }

		public System.String Cob3ServiceTypeCode { get; set; }

		public System.String Cob3GroupNo { get; set; }

		public System.String Cob3AccountSuffix { get; set; }

		public System.String Cob3Ssn { get; set; }

		public System.String Cob3IndividualId { get; set; }

		public System.DateTime? Cob3Begin { get; set; }

		public System.DateTime? Cob3End { get; set; }

		public System.String Cob3Type { get; set; }

		public System.String Cob3Name { get; set; }

		public System.String Cob3Idtype { get; set; }

		public System.String Cob3Id { get; set; }

		public System.String Cob3Address1 { get; set; }

		public System.String Cob3Address2 { get; set; }

		public System.String Cob3City { get; set; }

		public System.String Cob3State { get; set; }

		public System.String Cob3Zip { get; set; }

		public System.String Cob3Country { get; set; }

		public System.String Cob3Subdivision { get; set; }

		public System.String Cob3CommQual { get; set; }

		public System.String Cob3CommNum { get; set; }

		public System.String Cob3Entity2Type { get; set; }

		public System.String Cob3Entity2Name { get; set; }

		public System.String Cob3Entity2Idtype { get; set; }

		public System.String Cob3Entity2Id { get; set; }

		public System.String Cob3Entity2Address1 { get; set; }

		public System.String Cob3Entity2Address2 { get; set; }

		public System.String Cob3Entity2City { get; set; }

		public System.String Cob3Entity2State { get; set; }

		public System.String Cob3Entity2Zip { get; set; }

		public System.String Cob3Entity2Country { get; set; }

		public System.String Cob3Entity2Subdivision { get; set; }

		public System.String Cob3Entity2CommQual { get; set; }

		public System.String Cob3Entity2CommNum { get; set; }

		public System.String Cob4Sequence { get; set; }

		public System.String Cob4Policy { get; set; }

		public System.String Cob4Code { get; set; }

		public System.String Cob4ServiceTypeCode { get; set; }

		public System.String Cob4GroupNo { get; set; }

		public System.String Cob4AccountSuffix { get; set; }

		public System.String Cob4Ssn { get; set; }

		public System.String Cob4IndividualId { get; set; }

		public System.DateTime? Cob4Begin { get; set; }

		public System.DateTime? Cob4End { get; set; }

		public System.String Cob4Type { get; set; }

		public System.String Cob4Name { get; set; }

		public System.String Cob4Idtype { get; set; }

		public System.String Cob4Id { get; set; }

		public System.String Cob4Address1 { get; set; }

		public System.String Cob4Address2 { get; set; }

		public System.String Cob4City { get; set; }

		public System.String Cob4State { get; set; }

		public System.String Cob4Zip { get; set; }

		public System.String Cob4Country { get; set; }

		public System.String Cob4Subdivision { get; set; }

		public System.String Cob4CommQual { get; set; }

		public System.String Cob4CommNum { get; set; }

		public System.String Cob4Entity2Type { get; set; }

		public System.String Cob4Entity2Name { get; set; }

		public System.String Cob4Entity2Idtype { get; set; }

		public System.String Cob4Entity2Id { get; set; }

		public System.String Cob4Entity2Address1 { get; set; }

		public System.String Cob4Entity2Address2 { get; set; }

		public System.String Cob4Entity2City { get; set; }

		public System.String Cob4Entity2State { get; set; }

		public System.String Cob4Entity2Zip { get; set; }

		public System.String Cob4Entity2Country { get; set; }

		public System.String Cob4Entity2Subdivision { get; set; }

		public System.String Cob4Entity2CommQual { get; set; }

		public System.String Cob4Entity2CommNum { get; set; }

		/// <summary>
		/// Cob5 is the last Cob slot, so a record that needs a sixth Cob block has no property to
		/// hold it.
		/// </summary>
		public System.String Cob5Sequence { get; set; }

		public System.String Cob5Policy { get; set; }

		public System.String Cob5Code { get; set; }

		public System.String Cob5ServiceTypeCode { get; set; }

		public System.String Cob5GroupNo { get; set; }

		public System.String Cob5AccountSuffix { get; set; }

		public System.String Cob5Ssn { get; set; }

		public System.String Cob5IndividualId { get; set; }

		public System.DateTime? Cob5Begin { get; set; }

		public System.DateTime? Cob5End { get; set; }

		public System.String Cob5Type { get; set; }

		public System.String Cob5Name { get; set; }

		public System.String Cob5Idtype { get; set; }

		public System.String Cob5Id { get; set; }

		public System.String Cob5Address1 { get; set; }

		public System.String Cob5Address2 { get; set; }

		public System.String Cob5City { get; set; }

		public System.String Cob5State { get; set; }

		public System.String Cob5Zip { get; set; }

		public System.String Cob5Country { get; set; }

		public System.String Cob5Subdivision { get; set; }

		public System.String Cob5CommQual { get; set; }

		public System.String Cob5CommNum { get; set; }

		public System.String Cob5Entity2Type { get; set; }

		public System.String Cob5Entity2Name { get; set; }

		public System.String Cob5Entity2Idtype { get; set; }

		public System.String Cob5Entity2Id { get; set; }

		public System.String Cob5Entity2Address1 { get; set; }

		public System.String Cob5Entity2Address2 { get; set; }

		public System.String Cob5Entity2City { get; set; }

		public System.String Cob5Entity2State { get; set; }

		public System.String Cob5Entity2Zip { get; set; }

		public System.String Cob5Entity2Country { get; set; }

		public System.String Cob5Entity2Subdivision { get; set; }

		public System.String Cob5Entity2CommQual { get; set; }

		/// <summary>
		/// Last member; the class ends with Cob5's second-party contact pair, so a field added
		/// below it lies outside every numbered block.
		/// </summary>
		public System.String Cob5Entity2CommNum { get; set; }
	}
}
