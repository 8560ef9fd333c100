/*
 * Holds one claim attachment detail row as plain auto-properties with no behavior. HeaderId links
 * it by value to an Int64 key of the same type as EdiClaimAttachmentHeader.Id, but nothing here
 * checks that such a header exists. Diagnosis, modifier and payload fields are independent
 * strings, so a row can carry Payload text, a PayloadPath and PayloadFileName, or both.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{	
	public class EdiClaimAttachment
	{
		public Int64 Id { get; set; }

		public Int64 HeaderId { get; set; }

		/// <summary>
		/// Byte, so it ranges from 0 to 255; incrementing a counter at 255 wraps to 0 in unchecked
		/// code or throws OverflowException in a checked context.
		/// </summary>
		public Byte DetailCounter { get; set; }

		public System.String TraceTypeCode { get; set; }

		public System.String AttachmentControlNumber { get; set; }

		public System.String HealthCareClaimStatus01 { get; set; }

		public System.String HealthCareClaimStatus10 { get; set; }

		public System.String HealthCareClaimStatus11 { get; set; }

		public System.String ReferenceIdentifierQualifier { get; set; }

		public System.String ReferenceIdentification { get; set; }

		public System.String PrincipalDiagnosisCodeQual { get; set; }

		public System.String PrincipalDiagnosisCode { get; set; }

		public System.String DiagnosisQual1 { get; set; }

		public System.String Diagnosis1 { get; set; }

		public System.String DiagnosisQual2 { get; set; }

		public System.String Diagnosis2 { get; set; }

		public System.String DiagnosisQual3 { get; set; }

		public System.String Diagnosis3 { get; set; }

		public System.String DiagnosisQual4 { get; set; }

		public System.String Diagnosis4 { get; set; }

		public System.String CompositeMedicalProcedureIdentifier { get; set; }

		public System.String ProcedureCodeQual { get; set; }

		public System.String ProcedureCode { get; set; }

		public System.String Modifier1 { get; set; }

		public System.String Modifier2 { get; set; }

		public System.String Modifier3 { get; set; }

		public System.String Modifier4 { get; set; }

		public System.String Modifier5 { get; set; }

		public System.String Modifier6 { get; set; }

		public System.String Modifier7 { get; set; }

		public System.String Modifier8 { get; set; }

		public Decimal? Amount { get; set; }

		public System.String ProductOrServiceId { get; set; }

		public System.DateTime? SubmitDate { get; set; }

		public System.String AttachmentFormatCode { get; set; }

		public System.String Encoding { get; set; }

		/// <summary>
		/// Set independently of Payload; nothing here recomputes it when Payload changes, so the
		/// two can disagree.
		/// </summary>
		public Int32 PayloadLength { get; set; }

		public System.String Payload { get; set; }

		public System.String PayloadPath { get; set; }

		public System.String PayloadFileName { get; set; }
	}
}
