/*
 * Print settings for claim forms: the claim type, an optional chosen form, color, output format
 * and a set of boolean layout switches. GetClaimForms lists the form types that fit the current
 * ClaimType.
 */
using HIPAAPrinter.kernel837;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Services.Enums;
using System.Collections.Generic;

namespace ReportBuilderTool.Data.ViewModels.FormModels
{
    public class FormSettings
    {
        public ClaimTypeEnum ClaimType { get; set; }
        public FormsType? FormType { get; set; } = null;
        public PrintColor printColor { get; set; }
        /// <summary>
        /// Properties without an initializer start at false, or at the enum's zero value.
        /// </summary>
        public bool CompressContentStreams { get; set; }
        public bool noPayToProviderInBox33CMS { get; set; }
        public PrintFormatEnum PrintFormat { get; set; }
        public bool useCalculatedValues { get; set; }
        public bool ShowRevenueCode { get; set; }
        public bool UB04ShowProcedureCodeDesc { get; set; } = false;
        public bool indLabFl { get; set; } = false;
        public bool MedicalNDC { get; set; } = false;
        public bool ShowNTE { get; set; } = false;
        public bool showProcDesc { get; set; } = false;
        public bool OnlyDifferentLineProviders { get; set; } = false;
        public bool CopyBillProvToFacilityCMS { get; set; } = false;
        public bool ShowLoctionInBox32CMS { get; set; } = false;

        /// <summary>
        /// Builds a new list on each call, so callers may change it without affecting later calls.
        /// For example, Dental yields four ADA entries. Any other ClaimType value, including an
        /// undefined one cast to the enum, falls to the default branch and gets the unfiltered list
        /// from EnumReader.GetEnumList.
        /// </summary>
        public List<FormsType> GetClaimForms()
        {
            switch (ClaimType)
            {
                case ClaimTypeEnum.Professional:
                    return (new List<FormsType>() { FormsType.cms1500, FormsType.cms1500_0212, FormsType.hcfa1500 });
                case ClaimTypeEnum.Institutional:
                    return (new List<FormsType>() { FormsType.ub04, FormsType.ub92 });
                case ClaimTypeEnum.Dental:
                    return (new List<FormsType>() { FormsType.ada2000, FormsType.ada2004, FormsType.ada2006, FormsType.ada2012 });
                default:
                    return EnumReader.GetEnumList<FormsType>();
            }
        }

    }
}
