/*
 * Holds the claim being edited as a static DynamicArray, read and written by field, value and
 * subvalue number, together with the rules for starting, loading, completing and checking it. The
 * constructor taking an array derives the 5010 flag from value 2.4 and the claim type from field
 * 130. NewClaim seeds a blank claim instead. Save_Manual_Claim fills derived header and patient
 * fields and then calls ValidateClaim. Each assignment to ItemClaim runs CheckTotals, which
 * compares field 111 with the sum from CountTotalInLines and sets TotalIsChanged. All state except
 * _fromDB is static, so building an instance or calling NewClaim replaces the claim for every user
 * of the class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAABase.Messages;

namespace HIPAAClaimEntry.Classes
{
    [Flags]
    public enum ClaimTypes
    {
        /// <summary>
        /// Professional is the zero value, so it is also what the static ClaimType holds before
        /// anything assigns it.
        /// </summary>
        Professional,
        Institutional,
        Dental,
        Reporting
    }

    internal class ClaimEntry
    {
        private static DynamicArray _itemClaim;

        /// <summary>
        /// Assigning through this property reruns CheckTotals. Edits made through ItemClaim.Field
        /// or Value do not, so TotalIsChanged only reflects the state at the last assignment.
        /// </summary>
        public static DynamicArray ItemClaim
        {
            get { return _itemClaim; }
            set
            {
                _itemClaim = value;
                CheckTotals();
            }
        }

        public static string gstrEditClaimID;
        public static bool ClaimIs5010;
        public static ClaimTypes ClaimType;

        /// <summary>
        /// A null claim returns early and leaves TotalIsChanged as it was, while an empty claim
        /// resets it to false. Otherwise the flag is set when field 111, formatted with "MR2",
        /// differs as text from the line sum formatted with "F". For example, lines of 100.00 and
        /// 25.50 give 125.5, which is "125.50" in a two-decimal culture. A stored total of "125.50"
        /// then leaves the flag false.
        /// </summary>
        private static void CheckTotals()
        {
            if (ItemClaim == null)
                return;
            if (ItemClaim.StringValue == "")
            {
                TotalIsChanged = false;
                return;
            }
            string strTotalClaim = ItemClaim.Oconv("MR2", 111);
            float cntSumInLines = CountTotalInLines();
            TotalIsChanged = strTotalClaim != cntSumInLines.ToString("F");
        }

        /// <summary>
        /// Starts an empty claim and assumes 5010, but leaves ClaimType and gstrEditClaimID as they
        /// were.
        /// </summary>
        public ClaimEntry()
        {
            ItemClaim = new DynamicArray();
            ClaimIs5010 = true;
        }

        /// <summary>
        /// itemClaim must not be null, because it is dereferenced right after the assignment. A
        /// non-empty strId records the shared edit ID and marks this instance as loaded. An empty
        /// strId leaves any earlier gstrEditClaimID in place.
        /// </summary>
        public ClaimEntry(DynamicArray itemClaim, string strId = "")
        {
            if (strId != "")
            {
                gstrEditClaimID = strId;
                _fromDB = true;
            }

            ItemClaim = itemClaim;
            // An empty value 2.4 counts as 5010. Save_Manual_Claim writes an empty string there
            // for Reporting claims, so those always reload as 5010.
            ClaimIs5010 = itemClaim.Value(2, 4).StringValue == "" || itemClaim.Value(2, 4).StringValue.Contains("5010");
            // The code is uppercased before matching. Two letters map to Professional and two to
            // Institutional, and any other code, including an empty field, throws.
            switch (ItemClaim.Field(130).StringValue.ToUpper())
            {
                case "M":
                case "P":
                    ClaimType = ClaimTypes.Professional;
                    break;
                case "H":
                case "I":
                    ClaimType = ClaimTypes.Institutional;
                    break;
                case "D":
                    ClaimType = ClaimTypes.Dental;
                    break;
                case "R":
                    ClaimType = ClaimTypes.Reporting;
                    break;
                default:
                    throw new ArgumentException("Unrecognizable claim type");
            }

        }
        /// <summary>
        /// Field 130 gets the first letter of the current ClaimType's name (P, I, D or R), which
        /// the constructor's switch maps back to the same type. Any exception is logged and shown
        /// rather than rethrown.
        /// </summary>
        public static void NewClaim()
        {
            try
            {
                gstrEditClaimID = "";
                ItemClaim = new DynamicArray();
                ItemClaim.Value(1, 1).StringValue = "MANUAL";
                ItemClaim.Value(1, 2).StringValue = "ZZ";
                ItemClaim.Field(130).StringValue = ClaimType.ToString().Substring(0, 1);
                if (ClaimType != ClaimTypes.Institutional)
                    ItemClaim.Field(113).StringValue = "Y";
                ItemClaim.Value(115, 1).StringValue = "Y";
                ClaimIs5010 = ClaimEntrySettings.Use5010VersionForNewClaims;
                // Set explicitly because the fields above were written through the array, not the
                // ItemClaim setter, so CheckTotals did not run on them.
                TotalIsChanged = false;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
        }

        /// <summary>
        /// The claim is modified before validation, so these defaults stay in ItemClaim even when
        /// validation fails. The method writes nothing to storage itself. It returns true only when
        /// ValidateClaim passes, and false after a validation failure or a logged exception.
        /// </summary>
        public static bool Save_Manual_Claim()
        {
            try
            {
                if (ItemClaim.Field(3).StringValue == "")
                {
                    // Fields 3 and 4 default to today's date, converted with the "D" conversion,
                    // only when they are empty.
                    ItemClaim.Iconv(DateTime.Now.Date.ToShortDateString(), "D", 3);
                }
                if (ItemClaim.Field(4).StringValue == "")
                {
                    ItemClaim.Iconv(DateTime.Now.Date.ToShortDateString(), "D", 4);
                }
                // Field 2 is built only when it is empty, so a claim that already has it keeps its
                // existing contents. Value 1 comes from field 18, which ValidateClaim treats as
                // the billing provider, and from field 23. When field 19 is present, fields 19 and
                // 20 are added and the third subvalue becomes "1" instead of "2".
                if (ItemClaim.Field(2).StringValue == "")
                {
                    ItemClaim.SubValue(2, 1, 1).StringValue = "NM1";
                    ItemClaim.SubValue(2, 1, 2).StringValue = "41";
                    if (ItemClaim.Field(19).StringValue == "")
                    {
                        ItemClaim.SubValue(2, 1, 3).StringValue = "2";
                        ItemClaim.SubValue(2, 1, 4).StringValue = ItemClaim.Field(18).StringValue;
                    }
                    else
                    {
                        ItemClaim.SubValue(2, 1, 3).StringValue = "1";
                        ItemClaim.SubValue(2, 1, 4).StringValue = ItemClaim.Field(18).StringValue;
                        ItemClaim.SubValue(2, 1, 5).StringValue = ItemClaim.Field(19).StringValue;
                        ItemClaim.SubValue(2, 1, 6).StringValue = ItemClaim.Field(20).StringValue;
                    }
                    ItemClaim.SubValue(2, 1, 9).StringValue = "46";
                    ItemClaim.SubValue(2, 1, 10).StringValue = ItemClaim.Field(23).StringValue;
                    // The second value is written only when field 30 is filled. The loop runs once
                    // for each value in field 31 and reads the value at the same position in field
                    // 32.
                    if (ItemClaim.Field(30).StringValue != "")
                    {
                        ItemClaim.SubValue(2, 2, 1).StringValue = "PER";
                        ItemClaim.SubValue(2, 2, 2).StringValue = "IC";
                        ItemClaim.SubValue(2, 2, 3).StringValue = ItemClaim.Field(30).StringValue;
                        for (int index = 1; index <= ItemClaim.Field(31).count; ++index)
                        {
                            ItemClaim.SubValue(2, 2, -1).StringValue = ItemClaim.Value(31, index).StringValue;
                            ItemClaim.SubValue(2, 2, -1).StringValue = ItemClaim.Value(32, index).StringValue;
                        }
                    }
                    ItemClaim.SubValue(2, 3, 1).StringValue = "NM1";
                    ItemClaim.SubValue(2, 3, 2).StringValue = "40";
                    ItemClaim.SubValue(2, 3, 3).StringValue = "2";
                    ItemClaim.SubValue(2, 3, 4).StringValue = ItemClaim.Value(80, 1).StringValue;
                    ItemClaim.SubValue(2, 3, 9).StringValue = "46";
                    ItemClaim.SubValue(2, 3, 10).StringValue = ItemClaim.Value(82, 1).StringValue;
                    string str;
                    // The version string chosen here is the one the constructor later reads back
                    // from value 2.4 to decide ClaimIs5010.
                    switch (ClaimType)
                    {
                        case ClaimTypes.Professional:
                            str = !ClaimIs5010 ? "004010X098A1" : "005010X222A1";
                            break;
                        case ClaimTypes.Institutional:
                            str = !ClaimIs5010 ? "004010X096A1" : "005010X223A2";
                            break;
                        case ClaimTypes.Dental:
                            str = !ClaimIs5010 ? "004010X097A1" : "005010X224A2";
                            break;
                        default:
                            str = "";
                            break;
                    }
                    ItemClaim.Value(2, 4).StringValue = str;
                }
                // When value 54.1 is "18", the patient fields (90–103, which ValidateClaim checks
                // as patient information) are overwritten from the subscriber fields 60–73. This
                // is done before validation, so the patient check is skipped in that case.
                if (ItemClaim.Value(54, 1).StringValue == "18")
                {
                    ItemClaim.Field(90).StringValue = ItemClaim.Value(60, 1).StringValue;
                    ItemClaim.Field(91).StringValue = ItemClaim.Value(61, 1).StringValue;
                    ItemClaim.Field(92).StringValue = ItemClaim.Value(62, 1).StringValue;
                    ItemClaim.Field(93).StringValue = ItemClaim.Value(63, 1).StringValue;
                    ItemClaim.Field(94).StringValue = ItemClaim.Value(64, 1).StringValue;
                    ItemClaim.Field(95).StringValue = ItemClaim.Value(65, 1).StringValue;
                    ItemClaim.Value(96, 1).StringValue = ItemClaim.SubValue(66, 1, 1).StringValue;
                    ItemClaim.Value(96, 2).StringValue = ItemClaim.SubValue(66, 1, 2).StringValue;
                    ItemClaim.Field(97).StringValue = ItemClaim.Field(67).StringValue;
                    ItemClaim.Field(98).StringValue = ItemClaim.Field(68).StringValue;
                    ItemClaim.Field(99).StringValue = ItemClaim.Field(69).StringValue;
                    ItemClaim.Value(102, 1).StringValue = ItemClaim.Value(70, 1).StringValue;
                    ItemClaim.Value(103, 1).StringValue = ItemClaim.Value(71, 1).StringValue;
                    ItemClaim.Field(100).StringValue = ItemClaim.Field(72).StringValue;
                    ItemClaim.Field(101).StringValue = ItemClaim.Field(73).StringValue;
                }
                // Field 131 records the number of claim lines in field 290. For Institutional
                // codes, an extra entry at position count+1 gets "0001" in field 297 and the claim
                // total from field 111 in field 299. Because field 290's count is unchanged by
                // this, saving again writes the same position again rather than adding another
                // entry.
                ItemClaim.Field(131).StringValue = ItemClaim.Field(290).count.ToString();
                if (ItemClaim.Field(130).StringValue == "I" || ItemClaim.Field(130).StringValue == "H")
                {
                    ItemClaim.Value(297, ItemClaim.Field(290).count + 1).StringValue = "0001";
                    ItemClaim.Value(299, ItemClaim.Field(290).count + 1).StringValue = ItemClaim.Field(111).StringValue;
                }
                if (!ValidateClaim())
                {
                    HIPAAMessageBox.ShowInformation("Claim has not been saved", "");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
            return false;
        }

        /// <summary>
        /// Collects every missing-section message and shows them together in one warning. The
        /// subscriber message can appear twice when field 65 is empty and the "18" branch also
        /// finds values 70 and 71 empty.
        /// </summary>
        private static bool ValidateClaim()
        {
            try
            {
                string text = "";
                if (ItemClaim.Field(18).StringValue == "")
                    text = "Billing Provider Information incomplete" + Environment.NewLine;
                if (ItemClaim.Field(50).StringValue == "")
                    text = text + "Insurance Policy Information incomplete" + Environment.NewLine;
                if (ItemClaim.Field(65).StringValue == "")
                    text = text + "Subscriber Information incomplete" + Environment.NewLine;
                if (ItemClaim.Value(54, 1).StringValue == "" || ItemClaim.Value(54, 1).StringValue != "18")
                {
                    if (ItemClaim.Field(90).StringValue == "" || ItemClaim.Value(102, 1).StringValue == "" || ItemClaim.Value(103, 1).StringValue == "")
                        text = text + "Patient Information incomplete" + Environment.NewLine;
                }
                else if (ItemClaim.Value(70, 1).StringValue == "" && ItemClaim.Value(71, 1).StringValue == "")
                    text = text + "Subscriber Information incomplete" + Environment.NewLine;
                if (ItemClaim.Field(111).StringValue == "")
                    text = text + "Claim Information incomplete" + Environment.NewLine;
                if (ItemClaim.Field(290).count < 1)
                    text = text + "No Claim Lines have been entered" + Environment.NewLine;
                if (string.IsNullOrEmpty(text))
                    return true;
                HIPAAMessageBox.ShowWarning(text, "");
                return false;
            }
            catch (Exception ex)
            {
                LogEntry.MessageBoxWithError(ex);
            }
            return false;
        }

        /// <summary>
        /// Sums the values in field 299, formatted with "MR2", and skips any entry that
        /// float.TryParse rejects. For Institutional codes, entries marked "0001" in field 297 are
        /// excluded, so the total entry appended by Save_Manual_Claim is not counted twice. For
        /// example, lines of 100.00 and 25.50 plus an appended 125.50 still sum to 125.5.
        /// </summary>
        public static float CountTotalInLines()
        {
            int count = ItemClaim.Field(299).count;
            float result = 0f;
            for (int i = 1; i <= count; ++i)
            {
                if ((ItemClaim.Field(130).StringValue != "I" && ItemClaim.Field(130).StringValue != "H" || !(ItemClaim.Value(297, i).StringValue == "0001")) && float.TryParse(ItemClaim.Oconv("MR2", 299, i), out float lineCharge))
                    result += lineCharge;
            }
            return result;
        }

        public static Color ColorSituational = SystemColors.Window;
        public static Color ColorRequired = Color.LightCyan;
        public bool _fromDB;
        /// <summary>
        /// Set only by CheckTotals and NewClaim, so it reflects the claim as it was at the last
        /// ItemClaim assignment.
        /// </summary>
        public static bool TotalIsChanged;
    }
}
