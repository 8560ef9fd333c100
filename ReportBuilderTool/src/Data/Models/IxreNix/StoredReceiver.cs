/*
 * Holds one receiver record as a plain mutable class: a 64-bit Id plus string properties for the
 * receiver's names, identifiers, licence and provider numbers, postal address, contact details and
 * a secondary identifier pair. Every property is an auto-implemented get/set with no validation or
 * defaults, so any string may be null or empty and readers must check before use.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
  public class StoredReceiver
  {
    /// <summary>
    /// As a value type it reads as 0, not null, until something assigns it.
    /// </summary>
    public Int64 Id { get; set; }
    public string ReceiverName { get; set; }
    public string ReceiverFirstName { get; set; }
    public string ReceiverMiddleName { get; set; }
    public string ReceiverSuffix { get; set; }
    /// <summary>
    /// Qualifier and value have independent setters, so either can be set without the other.
    /// </summary>
    public string ReceiverIdqual { get; set; }
    public string ReceiverId { get; set; }
    public string ReceiverEntityId { get; set; }
    public string StateLicenseNo { get; set; }
    public string StateLicenseStateId { get; set; }
    public string MedicareProviderNo { get; set; }
    public string MedicaidProviderNo { get; set; }
    public string FacilityId { get; set; }
    public string Pin { get; set; }
    public string ContactNo { get; set; }
    public string ElectronicDevicePin { get; set; }
    public string SubmitterId { get; set; }
    public string HcfanationalProvId { get; set; }
    public string UserId { get; set; }
    public string ProviderPlanNetworkId { get; set; }
    public string FacilityNetworkId { get; set; }
    public string PriorId { get; set; }
    public string Ssn { get; set; }
    public string FederalTaxpayerId { get; set; }
    public string ReceiverAddress1 { get; set; }
    public string ReceiverAddress2 { get; set; }
    public string ReceiverCity { get; set; }
    public string ReceiverState { get; set; }
    /// <summary>
    /// Held as a string, so leading zeros and any extra characters are kept exactly as given.
    /// </summary>
    public string ReceiverZip { get; set; }
    public string ReceiverCountry { get; set; }
    public string ReceiverSubdivision { get; set; }
    public string ReceiverContact { get; set; }
    public string ReceiverTelephone { get; set; }
    public string ReceiverExtension { get; set; }
    public string ReceiverFax { get; set; }
    public string ReceiverEmail { get; set; }
    public string ReceiverUrl { get; set; }
    public string ReceiverProviderCode { get; set; }
    public string ReceiverProviderTaxonomy { get; set; }
    public string ReceiverIdentifierCode { get; set; }
    public string ReceiverType { get; set; }
    public string ReceiverRelationship { get; set; }
    public string ReceiverFreeFormName { get; set; }
    /// <summary>
    /// This secondary pair is stored apart from ReceiverIdqual and ReceiverId and is never checked
    /// against them.
    /// </summary>
    public string ReceiverSecondaryIdqual { get; set; }
    public string ReceiverSecondaryId { get; set; }
    public string ProviderUpin { get; set; }
    public string Ein { get; set; }
    public string ProviderSiteNo { get; set; }
    public string CarrierAssignedRefNo { get; set; }
  }
}
