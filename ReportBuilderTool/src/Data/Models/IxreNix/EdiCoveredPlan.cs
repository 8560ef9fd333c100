/*
 * Carries a plan's name, plan and group identifiers and an optional deductible start date, with no
 * key or behaviour.
 */
using System;

#nullable disable

namespace ReportBuilderTool.Data.Models.IxreNix
{
    public class EdiCoveredPlan
    {
        public string PlanName { get; set; }
        public string PlanId { get; set; }
        public string GroupId { get; set; }
        public DateTime? BaseDeductBeginDate { get; set; }
    }
}
