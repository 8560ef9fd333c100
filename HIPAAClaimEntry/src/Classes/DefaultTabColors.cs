/*
 * Holds the fallback colours ClaimEntrySettings returns when the registry has no value: a main and
 * a selected colour for the providers, patient, claim information, COB and service-lines tabs,
 * plus a font colour and a home colour.
 */
using System.Drawing;

namespace HIPAAClaimEntry.Classes
{
    static class DefaultTabColors
    {
        /// <summary>
        /// The three-argument FromArgb builds an opaque colour, with alpha 255, from red 255, green
        /// 95 and blue 34.
        /// </summary>
        public static readonly Color ProvidersDefaultMainColor = Color.FromArgb(255, 95, 34);
        public static readonly Color ProvidersDefaultSelectedColor = Color.Coral;
        
        public static readonly Color PatientDefaultMainColor = Color.Olive;
        public static readonly Color PatientDefaultSelectedColor = Color.DarkKhaki;

        public static readonly Color ClaimInformationDefaultMainColor = Color.Teal;
        public static readonly Color ClaimInformationDefaultSelectedColor = Color.LightSeaGreen;

        public static readonly Color COBDefaultMainColor = Color.DarkBlue;
        public static readonly Color COBDefaultSelectedColor = Color.CornflowerBlue;

        public static readonly Color ServiceLinesDefaultMainColor = Color.Firebrick;
        public static readonly Color ServiceLinesDefaultSelectedColor = Color.IndianRed;

        public static readonly Color FontDefaultColor = Color.White;
        public static readonly Color HomeDefaultColor = Color.Tan;
    }
}
