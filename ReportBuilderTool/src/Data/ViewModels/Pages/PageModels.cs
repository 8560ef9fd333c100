using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.ViewModels.ClaimStatusModels;

namespace ReportBuilderTool.Data.ViewModels
{
    // A step of the advanced report wizard.
    public class Step
    {
        public string Name { get; set; }
        public string StepDescription { get; set; }
        public string ClassName { get; set; }
        public bool Hidden { get; set; }
        public bool CanUse { get; set; }
        public bool Closed { get; set; }
        public bool Optional { get; set; }
    }

    // A saved advanced report: its filters and the claims it found.
    public class CMAdvancedReport
    {
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
        public ClaimsReportFiltersViewModel FilterModel { get; set; }
        public List<ClaimsView> ReportViews { get; set; }
    }

    // The sort and search state of a table, kept as JSON with each logged table action.
    public class TableQueryParameters
    {
        public string SortCol { get; set; }
        public bool SortDesc { get; set; }
        public string SearchCol { get; set; }
        public string SearchColType { get; set; }
        public string SearchKey { get; set; }
    }

    // The register-user form.
    public class RegisterModel
    {
        [Required, EmailAddress]
        public string Email { get; set; }

        [Required, StringLength(100, MinimumLength = 6)]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        [DataType(DataType.Password)]
        [Compare(nameof(Password), ErrorMessage = "The password and confirmation password do not match.")]
        public string ConfirmPassword { get; set; }
    }

    // A switch of the "AccountSettings" section of appsettings.json, and a user's permission claim (claim type =
    // SettingName, value = Enabled); the authorization policies of the same names require the claim to be "True".
    public class AccountSettingsModel
    {
        public string SettingName { get; set; }
        public string SettingDescription { get; set; }
        public bool Enabled { get; set; }

        // Every permission a user account can be given, all off.
        public static List<AccountSettingsModel> GetAccountClaims() => new()
        {
            new() { SettingName = "EditSettings", SettingDescription = "Edit Settings" },
            new() { SettingName = "TradingPartnersView", SettingDescription = "View Trading Partners" },
            new() { SettingName = "TradingPartnersEdit", SettingDescription = "Edit Trading Partners" },
            new() { SettingName = "ViewTablesLogs", SettingDescription = "View Tables Actions Logs" },
            new() { SettingName = "UserRegister", SettingDescription = "Register Users" },
            new() { SettingName = "UsersPrivilege", SettingDescription = "Change Users Permissions" },
            new() { SettingName = "UsersPasswordReset", SettingDescription = "Reset Users Passwords" }
        };
    }
}
