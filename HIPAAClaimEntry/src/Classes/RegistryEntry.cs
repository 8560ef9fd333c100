/*
 * Provides the single registry-backed settings object for the application, created once and handed
 * out by GetRegistryWrapper. The private constructor passes "HIPAAClaimEntry" to RegistryUtil and
 * registers each setting name with AddItem. Names are grouped under "Colors" for tab, font and
 * home colours and under "Settings" for switches such as Use5010 and SaveProviders.
 */
using HIPAAUtilities;

namespace HIPAAClaimEntry.Classes
{
    /// <summary>
    /// Wrapper class for main class ClaimEntryConfig. 
    /// </summary>
    class RegistryEntry : RegistryUtil
    {
        private static readonly RegistryEntry m_instance;
		
		/// <summary>
		/// The static constructor runs once before the class is first used, so every caller shares
		/// this instance.
		/// </summary>
		static RegistryEntry() => m_instance = new RegistryEntry();

        /// <summary>
        /// Private, so no second instance can be made; each AddItem call pairs a setting name with
        /// its group.
        /// </summary>
        private RegistryEntry() : base("HIPAAClaimEntry")
        {
            AddItem("ProvidersMainColor", "Colors", null);
            AddItem("ProvidersSelectedColor", "Colors", null);
            AddItem("PatientMainColor", "Colors", null);
            AddItem("PatientSelectedColor", "Colors", null);
            AddItem("ClaimInformationMainColor", "Colors", null);
            AddItem("ClaimInformationSelectedColor", "Colors", null);
            AddItem("COBMainColor", "Colors", null);
            AddItem("COBSelectedColor", "Colors", null);
            AddItem("ServiceLinesMainColor", "Colors", null);
            AddItem("ServiceLinesSelectedColor", "Colors", null);
            AddItem("FontColor", "Colors", null);
            AddItem("HomeColor", "Colors", null);
            AddItem("UseTabColors", "Colors", null);

            AddItem("Use5010", "Settings", null);
            AddItem("Production", "Settings", null);

            AddItem("CalculateTotal", "Settings", null);
            AddItem("CheckClaimsOnCompliance", "Settings", null);
            AddItem("SaveClaimsIfWarnings", "Settings", null);
            AddItem("TurnOffAutocompleteIDs", "Settings", null);
            AddItem("TurnOffAutocompleteNames", "Settings", null);
            AddItem("SaveProviders", "Settings", null);
            AddItem("SavePayers", "Settings", null);
            AddItem("SavePatients", "Settings", null);
        }

        public static RegistryEntry GetRegistryWrapper()
        {
            return m_instance;
        }
    }
}
