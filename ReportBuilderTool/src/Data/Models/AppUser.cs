/*
 * Extends the ASP.NET Core Identity user with profile fields, creation and update timestamps, and
 * a collection of TablesActionsLog entries recorded for the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Identity;
using ReportBuilderTool.Data.Database.Objects;

namespace ReportBuilderTool.Data.Models
{
    public class AppUser : IdentityUser
    {
        public override string Email { get; set; }
        public override string PhoneNumber { get; set; }
        public string Image { get; set; }
        public string FName { get; set; }
        public string MName { get; set; }
        public string LName { get; set; }
        public string Gender { get; set; }
        public DateTime? DOB { get; set; }
        public int? Age { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime UpdatedOn { get; set; }

        /// <summary>
        /// The attribute names UserId as the foreign key property on the TablesActionsLog side, so
        /// each log entry links back to one user.
        /// </summary>
        [ForeignKey("UserId")]
        public virtual ICollection<TablesActionsLog> TablesActions { get; set; }
    }
}
