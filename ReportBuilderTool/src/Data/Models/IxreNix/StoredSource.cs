/*
 * Holds one source record as a plain mutable class: a 64-bit Id, names and identifiers, contact
 * details and a secondary identifier pair, all unchecked get/set properties.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
  public class StoredSource
  {
    /// <summary>
    /// As a value type it reads as 0 until assigned.
    /// </summary>
    public Int64 Id { get;set;}
    public string SourceEntityId { get; set; }
    public string SourceName { get; set; }
    public string SourceIdqualifier { get; set; }
    public string SourceId { get; set; }
    public string SourceFirstName { get; set; }
    public string SourceMiddleName { get; set; }
    public string SourceSuffix { get; set; }
    public string SourceRelationship { get; set; }

    public string ContactName { get; set; }
    public string ContactTelefone { get; set; }
    public string ContactFax { get; set; }
    public string ContactEmail { get; set; }
    public string ContactExtension { get; set; }

    /// <summary>
    /// Stored apart from SourceIdqualifier and SourceId, with no check between them.
    /// </summary>
    public string SourceSecondaryIdqual { get; set; }
    public string SourceSecondaryId { get; set; }
  }
}
