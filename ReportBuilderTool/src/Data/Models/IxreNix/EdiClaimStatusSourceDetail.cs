/*
 * Holds one detail row as plain auto-properties with no logic or validation, so any meaning or
 * checking belongs to the code that fills or reads it. Its nullable long ClaimId has the same type
 * as the Id of EdiClaimStatusSourceHeader.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiClaimStatusSourceDetail
    {


        /// <summary>
        /// Id is a non-nullable long, so a new instance holds 0 until it is set.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// ClaimId is nullable, so a row with no claim value holds null rather than 0.
        /// </summary>
        public long? ClaimId { get; set; }
        public string LineItemControlNo { get; set; }
        public string ProcedureIdqual { get; set; }
        public string ProcedureId { get; set; }
        /// <summary>
        /// Amounts, quantities and dates here are nullable value types, so a missing value stays
        /// null instead of reading as 0 or DateTime.MinValue.
        /// </summary>
        public decimal? LineCharge { get; set; }
        public string RevenueCode { get; set; }
        public decimal? QuantityOfUnits { get; set; }
        public DateTime? ServiceDateFrom { get; set; }
        public DateTime? ServiceDateTo { get; set; }
        /// <summary>
        /// This unnumbered StatusCategory, Status, EntityId and CodeListQualifier set is repeated
        /// with suffixes 1 through 5 below, giving six sets of the same shape; nothing in this
        /// class orders or validates them.
        /// </summary>
        public string StatusCategory { get; set; }
        public string Status { get; set; }
        public string EntityId { get; set; }
        public string CodeListQualifier { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public decimal? PaidAmount { get; set; }
        public string StatusCategory1 { get; set; }
        public string Status1 { get; set; }
        public string EntityId1 { get; set; }
        public string CodeListQualifier1 { get; set; }
        public string StatusCategory2 { get; set; }
        public string Status2 { get; set; }
        public string EntityId2 { get; set; }
        public string CodeListQualifier2 { get; set; }
        public string StatusCategory3 { get; set; }
        public string Status3 { get; set; }
        public string EntityId3 { get; set; }
        public string CodeListQualifier3 { get; set; }
        public string StatusCategory4 { get; set; }
        public string Status4 { get; set; }
        public string EntityId4 { get; set; }
        public string CodeListQualifier4 { get; set; }
        public string StatusCategory5 { get; set; }
        public string Status5 { get; set; }
        public string EntityId5 { get; set; }
        public string CodeListQualifier5 { get; set; }
        public string PharmacyPrescriptionNo { get; set; }
        /// <summary>
        /// The four Modifier properties are independent strings; any left unset stay null.
        /// </summary>
        public string Modifier1 { get; set; }
        public string Modifier2 { get; set; }
        public string Modifier3 { get; set; }
        public string Modifier4 { get; set; }


    }
}
