/*
 * Stores claim-entry preferences in a registry wrapper that is fetched once into a shared static
 * field and exposed as static properties. Each getter reads the stored value again on every
 * access, so nothing is cached here. Colours are saved as "A,R,G,B" decimal text and parsed back;
 * a missing or empty value falls back to the matching DefaultTabColors field. Boolean settings are
 * read either with Boolean.Parse, each with its own default when the value is absent, or with the
 * wrapper's BooleanValue. DbSettings and EdiExchangeIsLicensed are only held in memory and are
 * never written to the registry.
 */
#region using

using System;
using System.Drawing;
using System.Text.RegularExpressions;
using HIPAAUtilities;

#endregion

namespace HIPAAClaimEntry.Classes
{
    internal class ClaimEntrySettings
    {
        /// <summary>
        /// Created when the class is first used and shared by every property, so all reads and
        /// writes go through this one wrapper instance.
        /// </summary>
        private static readonly RegistryEntry reg = RegistryEntry.GetRegistryWrapper();

        #region Utils methods

        /// <summary>
        /// Writes alpha first, then red, green and blue, the order CreateColorFromString expects.
        /// For example, the providers default Color.FromArgb(255, 95, 34) is opaque and is stored
        /// as "255,255,95,34".
        /// </summary>
        private static string CreateStringFromColor(Color color)
        {
            return string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Needs exactly four comma-separated parts, or it throws ApplicationException.
        /// Convert.ToInt32 throws on non-numeric parts, and Color.FromArgb throws when a part is
        /// outside 0–255. A bad stored value therefore makes the property getter throw rather than
        /// fall back to the default.
        /// </summary>
        private static Color CreateColorFromString(string color)
        {
            string[] argb = Regex.Split(color, ",");
            if (argb.Length != 4) {
                throw new ApplicationException("Wrong format of color in registry!");
            }
            return Color.FromArgb(Convert.ToInt32(argb[0]),
                Convert.ToInt32(argb[1]), Convert.ToInt32(argb[2]), Convert.ToInt32(argb[3]));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Held only in memory and null until some caller assigns it.
        /// </summary>
        public static DatabaseSettings DbSettings { get; set; }

        /// <summary>
        /// All ten colour properties follow this pattern: an empty or missing value gives the
        /// default colour, and any other text must parse as "A,R,G,B". The setter always stores the
        /// four-part text.
        /// </summary>
        public static Color ProvidersMainColor
        {
            get
            {
                string color = reg.RegistryValue("ProvidersMainColor");
                return String.IsNullOrEmpty(color) ? DefaultTabColors.ProvidersDefaultMainColor : CreateColorFromString(color);
            }
            set { reg["ProvidersMainColor"] = CreateStringFromColor(value); }
        }

        public static Color ProvidersSelectedColor
        {
            get
            {
                string color = reg.RegistryValue("ProvidersSelectedColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.ProvidersDefaultSelectedColor
                           : CreateColorFromString(color);
            }
            set { reg["ProvidersSelectedColor"] = CreateStringFromColor(value); }
        }

        public static Color PatientMainColor
        {
            get
            {
                string color = reg.RegistryValue("PatientMainColor");
                return String.IsNullOrEmpty(color) ? DefaultTabColors.PatientDefaultMainColor : CreateColorFromString(color);
            }
            set { reg["PatientMainColor"] = CreateStringFromColor(value); }
        }

        public static Color PatientSelectedColor
        {
            get
            {
                string color = reg.RegistryValue("PatientSelectedColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.PatientDefaultSelectedColor
                           : CreateColorFromString(color);
            }
            set { reg["PatientSelectedColor"] = CreateStringFromColor(value); }
        }

        /// <summary>
        /// The registry key here is "ClaimInformationMainColor", not the property name, so any code
        /// that reads the key directly must use that spelling.
        /// </summary>
        public static Color ClaimMainColor
        {
            get
            {
                string color = reg.RegistryValue("ClaimInformationMainColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.ClaimInformationDefaultMainColor
                           : CreateColorFromString(color);
            }
            set { reg["ClaimInformationMainColor"] = CreateStringFromColor(value); }
        }

        public static Color ClaimSelectedColor
        {
            get
            {
                string color = reg.RegistryValue("ClaimInformationSelectedColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.ClaimInformationDefaultSelectedColor
                           : CreateColorFromString(color);
            }
            set { reg["ClaimInformationSelectedColor"] = CreateStringFromColor(value); }
        }

        public static Color COBMainColor
        {
            get
            {
                string color = reg.RegistryValue("COBMainColor");
                return String.IsNullOrEmpty(color) ? DefaultTabColors.COBDefaultMainColor : CreateColorFromString(color);
            }
            set { reg["COBMainColor"] = CreateStringFromColor(value); }
        }

        public static Color COBSelectedColor
        {
            get
            {
                string color = reg.RegistryValue("COBSelectedColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.COBDefaultSelectedColor
                           : CreateColorFromString(color);
            }
            set { reg["COBSelectedColor"] = CreateStringFromColor(value); }
        }

        /// <summary>
        /// Stored under "ServiceLinesMainColor"; the selected colour below is stored under
        /// "ServiceLinesSelectedColor".
        /// </summary>
        public static Color LinesMainColor
        {
            get
            {
                string color = reg.RegistryValue("ServiceLinesMainColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.ServiceLinesDefaultMainColor
                           : CreateColorFromString(color);
            }
            set { reg["ServiceLinesMainColor"] = CreateStringFromColor(value); }
        }

        public static Color LinesSelectedColor
        {
            get
            {
                string color = reg.RegistryValue("ServiceLinesSelectedColor");
                return String.IsNullOrEmpty(color)
                           ? DefaultTabColors.ServiceLinesDefaultSelectedColor
                           : CreateColorFromString(color);
            }
            set { reg["ServiceLinesSelectedColor"] = CreateStringFromColor(value); }
        }

        public static Color FontColor
        {
            get
            {
                string color = reg.RegistryValue("FontColor");
                return String.IsNullOrEmpty(color) ? DefaultTabColors.FontDefaultColor : CreateColorFromString(color);
            }
            set { reg["FontColor"] = CreateStringFromColor(value); }
        }

        public static Color HomeColor
        {
            get
            {
                string color = reg.RegistryValue("HomeColor");
                return String.IsNullOrEmpty(color) ? DefaultTabColors.HomeDefaultColor : CreateColorFromString(color);
            }
            set { reg["HomeColor"] = CreateStringFromColor(value); }
        }

        /// <summary>
        /// Defaults to true when nothing is stored. Otherwise Boolean.Parse accepts only "True" or
        /// "False" in any case and throws on any other text.
        /// </summary>
        public static bool UseTabColors
        {
            get
            {
                string val = reg.RegistryValue("UseTabColors");
                return String.IsNullOrEmpty(val) || Boolean.Parse(val);
            }
            set { reg["UseTabColors"] = value; }
        }

        /// <summary>
        /// Stored under the key "Use5010" and defaults to true, so new claims use 5010 until the
        /// setting is turned off.
        /// </summary>
        public static bool Use5010VersionForNewClaims
        {
            get
            {
                string val = reg.RegistryValue("Use5010");
                return string.IsNullOrEmpty(val) || Boolean.Parse(val);
            }
            set { reg["Use5010"] = value; }
        }

        /// <summary>
        /// Defaults to false: only a stored value that parses as true selects production.
        /// </summary>
        public static bool UseProductionDatabase
        {
            get
            {
                string val = reg.RegistryValue("Production");
                return !string.IsNullOrEmpty(val) && Boolean.Parse(val);
            }
            set { reg["Production"] = value; }
        }

        /// <summary>
        /// Read-only and derived from the same "Production" key as UseProductionDatabase: it
        /// returns "P" when that key parses as true and "T" when the key is missing, empty or
        /// false.
        /// </summary>
        public static string DefaultConnectionType
        {
            get
            {
                const string connectionType = "T";
                string val = reg.RegistryValue("Production");
                if (!string.IsNullOrEmpty(val) && Boolean.Parse(val))
                    return "P";
                return connectionType;
            }
        }

        /// <summary>
        /// Held in memory only; the getter returns false until something sets it.
        /// </summary>
        internal static bool EdiExchangeIsLicensed { get; set; }

        /// <summary>
        /// Defaults to false when nothing is stored, like CheckClaimsOnCompliance below.
        /// </summary>
        public static bool CalculateTotal
        {
            get
            {
                string val = reg.RegistryValue("CalculateTotal");
                return !string.IsNullOrEmpty(val) && Boolean.Parse(val);
            }
            set { reg["CalculateTotal"] = value; }
        }

        public static bool CheckClaimsOnCompliance
        {
            get
            {
                string val = reg.RegistryValue("CheckClaimsOnCompliance");
                return !string.IsNullOrEmpty(val) && Boolean.Parse(val);
            }
            set { reg["CheckClaimsOnCompliance"] = value; }
        }

        /// <summary>
        /// Defaults to true when nothing is stored, unlike the two settings above it.
        /// </summary>
        public static bool SaveClaimsIfWarnings
        {
            get
            {
                string val = reg.RegistryValue("SaveClaimsIfWarnings");
                return String.IsNullOrEmpty(val) || Boolean.Parse(val);
            }
            set { reg["SaveClaimsIfWarnings"] = value; }
        }

        /// <summary>
        /// The getter relies on the wrapper's BooleanValue, not on Boolean.Parse; the five
        /// properties from here on all use it.
        /// </summary>
        public static bool TurnOffAutocompleteIDs
        {
            get { return reg.BooleanValue("TurnOffAutocompleteIDs"); }
            set { reg["TurnOffAutocompleteIDs"] = value; }
        }

        public static bool TurnOffAutocompleteNames
        {
            get { return reg.BooleanValue("TurnOffAutocompleteNames"); }
            set { reg["TurnOffAutocompleteNames"] = value; }
        }

        public static bool SaveProviders
        {
            get { return reg.BooleanValue("SaveProviders"); }
            set { reg["SaveProviders"] = value; }
        }

        public static bool SavePayers
        {
            get { return reg.BooleanValue("SavePayers"); }
            set { reg["SavePayers"] = value; }
        }

        public static bool SavePatients
        {
            get { return reg.BooleanValue("SavePatients"); }
            set { reg["SavePatients"] = value; }
        }

        #endregion
    }
}
