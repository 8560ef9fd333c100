/*
 * Holds a named reporting category tied to an enrollment through EnrollmentId, with twelve fixed
 * qualifier and identifier string pairs and an optional effective date range.
 */
using System;

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public partial class EdiReportingCategory
    {
        public long Id { get; set; }
        /// <summary>
        /// EnrollmentId is a non-nullable decimal, so an unset value reads as 0 rather than null,
        /// and its type differs from the long Id.
        /// </summary>
        public decimal EnrollmentId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Each of the twelve pairs is a separate numbered property, so code must address every
        /// slot by name, and slots that are never set stay null.
        /// </summary>
        public string ReferenceQual1 { get; set; }
        public string ReferenceId1 { get; set; }
        public string ReferenceQual2 { get; set; }
        public string ReferenceId2 { get; set; }
        public string ReferenceQual3 { get; set; }
        public string ReferenceId3 { get; set; }
        public string ReferenceQual4 { get; set; }
        public string ReferenceId4 { get; set; }
        public string ReferenceQual5 { get; set; }
        public string ReferenceId5 { get; set; }
        public string ReferenceQual6 { get; set; }
        public string ReferenceId6 { get; set; }
        public string ReferenceQual7 { get; set; }
        public string ReferenceId7 { get; set; }
        public string ReferenceQual8 { get; set; }
        public string ReferenceId8 { get; set; }
        public string ReferenceQual9 { get; set; }
        public string ReferenceId9 { get; set; }
        public string ReferenceQual10 { get; set; }
        public string ReferenceId10 { get; set; }
        public string ReferenceQual11 { get; set; }
        public string ReferenceId11 { get; set; }
        public string ReferenceQual12 { get; set; }
        public string ReferenceId12 { get; set; }
        /// <summary>
        /// Either date can be null independently of the other.
        /// </summary>
        public DateTime? EffectiveDateStart { get; set; }
        public DateTime? EffectiveDateEnd { get; set; }
    }
}
