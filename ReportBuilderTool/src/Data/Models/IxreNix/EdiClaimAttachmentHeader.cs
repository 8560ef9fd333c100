/*
 * Holds the envelope and party data shared by claim attachment rows, as plain auto-properties with
 * no behavior; its Int64 Id is the value that EdiClaimAttachment.HeaderId carries. The fields run
 * from file and image locations, through interchange, group and transaction-set control values, to
 * source, receiver and patient party details. Only the interchange and group timestamps are typed,
 * each as a nullable DateTime date plus a nullable TimeSpan time, while the transaction-set date
 * and time are strings.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{	
	public class EdiClaimAttachmentHeader
	{
		public Int64 Id { get; set; }

		public System.String Filename { get; set; }

		public System.String Version { get; set; }

		public System.String ImageFilePath { get; set; }

		public System.String ImageFilename { get; set; }

		public System.String TradingPartnerIdtype { get; set; }

		public System.String TradingPartnerId { get; set; }

		public System.DateTime? ReceiveDate { get; set; }

		public System.String TransactionType { get; set; }

		public System.String AuthInfoType { get; set; }

		public System.String AuthInfo { get; set; }

		public System.String SecurityInfoType { get; set; }

		public System.String SecurityInfo { get; set; }

		public System.String InterchangeSenderIdtype { get; set; }

		public System.String InterchangeSenderId { get; set; }

		public System.String InterchangeReceiverIdtype { get; set; }

		public System.String InterchangeReceiverId { get; set; }

		public System.DateTime? InterchangeDate { get; set; }

		/// <summary>
		/// Kept apart from InterchangeDate; to get one moment, add it to the date, so a midnight
		/// date plus a TimeSpan of 14:30 gives that day at 14:30. With lifted nullable addition the
		/// result is null if either part is null.
		/// </summary>
		public System.TimeSpan? InterchangeTime { get; set; }

		public System.String InterchangeControlNo { get; set; }

		public System.String AckRequested { get; set; }

		public System.String AppSenderCode { get; set; }

		public System.String AppRecieverCode { get; set; }

		public System.DateTime? GroupCreationDate { get; set; }

		public System.TimeSpan? GroupCreationTime { get; set; }

		public System.String GroupControlNo { get; set; }

		public System.String TransactionSetControlNo { get; set; }

		public System.String TransactionSetPurposeCode { get; set; }

		public System.String TransactionSetReferenceNumber { get; set; }

		/// <summary>
		/// Unlike the interchange and group timestamps, these are raw strings, so their format is
		/// whatever the loader stored, and they must be parsed, for example with
		/// DateTime.TryParseExact, before comparing or sorting them by time.
		/// </summary>
		public System.String TransactionSetCreationDate { get; set; }

		public System.String TransactionSetCreationTime { get; set; }

		public System.String SourceIdentifierCode { get; set; }

		public System.String SourceType { get; set; }

		public System.String SourceName { get; set; }

		public System.String SourceFirstName { get; set; }

		public System.String SourceMiddleName { get; set; }

		public System.String SourceSuffix { get; set; }

		public System.String SourceIdqual { get; set; }

		public System.String SourceId { get; set; }

		public System.String SourceRelationship { get; set; }

		public System.String SourceIdentifierTypeCode { get; set; }

		public System.String ContactName { get; set; }

		public System.String ContactTelefone { get; set; }

		public System.String ContactFax { get; set; }

		public System.String ContactEmail { get; set; }

		public System.String ContactExtension { get; set; }

		public System.String SourceSecondaryIdqual { get; set; }

		public System.String SourceSecondaryId { get; set; }

		public System.String ReceiverIdentifierCode { get; set; }

		public System.String ReceiverType { get; set; }

		public System.String ReceiverName { get; set; }

		public System.String ReceiverFirstName { get; set; }

		public System.String ReceiverMiddleName { get; set; }

		public System.String ReceiverSuffix { get; set; }

		public System.String ReceiverIdqual { get; set; }

		public System.String ReceiverId { get; set; }

		public System.String ReceiverRelationship { get; set; }

		public System.String ReceiverIdentifierTypeCode { get; set; }

		public System.String ReceiverFreeFormName { get; set; }

		public System.String ReceiverSecondaryIdqual { get; set; }

		public System.String ReceiverSecondaryId { get; set; }

		/// <summary>
		/// Patient fields are all strings with no checks for presence or format, so a header can
		/// hold a PatientId with no PatientIdtype or the other way round.
		/// </summary>
		public System.String PatientIdentifierCode { get; set; }

		public System.String PatientType { get; set; }

		public System.String PatientLastName { get; set; }

		public System.String PatientFirstName { get; set; }

		public System.String PatientMiddleName { get; set; }

		public System.String PatientSuffix { get; set; }

		public System.String PatientIdtype { get; set; }

		public System.String PatientId { get; set; }

		public System.String PatientAccountNumber { get; set; }

		public System.String EventTrackingNumber { get; set; }
	}
}
