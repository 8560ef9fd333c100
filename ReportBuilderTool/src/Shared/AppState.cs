/*
 * Derives the current product and its route prefix from the navigation URI and offers forced
 * full-page navigation. Each call reads the URI afresh, so the results follow the current
 * location.
 */
using Microsoft.AspNetCore.Components;
using ReportBuilderTool.Services.Enums;
using System;


namespace ReportBuilderTool.Shared
{
    public class AppState : ComponentBase
    {
        private readonly NavigationManager _navigationManager;

        public AppState(NavigationManager navigationManager)
        {
            _navigationManager = navigationManager;
        }

        /// <summary>
        /// Returns the prefix with a trailing slash, for example "CPM/" for "/CPM/claims"; the
        /// default product gets an empty string.
        /// </summary>
        public string GetCurrentProdSuffix()
        {
            var url = _navigationManager.Uri;

            if (url.Contains("/CM")) return "CM/";
            if (url.Contains("/CPM")) return "CPM/";
            if (url.Contains("/EM")) return "EM/";
            if (url.Contains("/CS")) return "CS/";

            return "";
        }
        /// <summary>
        /// Uses the same segment order as GetCurrentProdSuffix, so the two always agree for a given
        /// URI.
        /// </summary>
        public Product GetCurrentProduct()
        {
            var url = _navigationManager.Uri;

            if (url.Contains("/CM")) return Product.ClaimMaster;
            if (url.Contains("/CPM")) return Product.ClaimPaymentMaster;
            if (url.Contains("/EM")) return Product.EnrollmentMaster;
            if (url.Contains("/CS")) return Product.ClaimStatus;

            return Product.ReportBuilder;
        }

        /// <summary>
        /// forceLoad true makes the browser load the page anew instead of routing within the app.
        /// </summary>
        public void ForceNavigate(string link) => _navigationManager.NavigateTo(link, true);
    }
}
