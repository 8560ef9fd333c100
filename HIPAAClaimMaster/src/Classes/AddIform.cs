/*
 * Decides whether a claim needs the additional-information page and prints the chosen sections on
 * as many pages as they take. CheckForPage2Content stores the claim, loads the saved section keys
 * for its type into FieldsToPrint and tests the claim's fields for data under those keys.
 * PrepareToPrintForm turns the same keys into an ordered list of segment objects, each given this
 * form. PrintForm paints from a saved index and returns false when a segment does not fit, so the
 * next call resumes there. EndPrintForm empties the list for the next claim.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;

using CALMEZO.Core;
using DynamicArrayNamespace;
using HIPAAClaimMaster.Classes.AddISegments;
using HIPAAUtilities;
using Newtonsoft.Json.Linq;

#endregion

namespace HIPAAClaimMaster.Classes
{
    /// <summary>
    /// This builds the extra claim page as an ordered list of segments chosen by the saved settings
    /// for the claim type. The page is painted across as many pages as the segments need.
    /// </summary>
    public class AddIform : PrintForms
    {
        /// <summary>
        /// The claim record that every check reads by field number and entry index, counted from 1.
        /// CheckForPage2Content sets it, and PrepareToPrintForm then reads fields 130 and 290 from
        /// it, so the content check has to run first for each claim.
        /// </summary>
        public DynamicArray Claim;
        /// <summary>
        /// Backing field for ClaimType. The checks compare it with M, P, H, I, D and R. Any other
        /// value adds no type-specific content and no segments.
        /// </summary>
        private string _claimType;
        /// <summary>
        /// Stored as given by either constructor. Arrays are references, so later changes the
        /// caller makes to these arrays show through here.
        /// </summary>
        public readonly string[] ISA_Array;
        public readonly string[] BHT_Array;
        public readonly string[] GS_Array;
        /// <summary>
        /// Read only by CheckForContentProfessional, which upper-cases it before comparing it with
        /// HCFA1500 and CMS1500, so the match ignores case. It has to be set before a professional
        /// check reaches a 2310A or 2310D match, because ToUpper on a null string throws.
        /// </summary>
        public string StrFormToPrint;

        /// <summary>
        /// The three fonts are created by Initialize in both constructors and owned by this form.
        /// Dispose releases them and sets them to null, so code that reads them after Dispose gets
        /// null.
        /// </summary>
        public Font HeaderFont;
        public Font LabelFont;
        public Font DataFont;

        /// <summary>
        /// Section keys selected in the settings, such as "2000A" or "HI*BF". Every test on it is
        /// an exact, case-sensitive Contains, so a key saved with other spelling or spacing is
        /// simply not selected. It stays null until FillFieldsToPrint runs.
        /// </summary>
        private string[] FieldsToPrint;

        /// <summary>
        /// Index of the first segment the next PrintForm call paints. PrepareToPrintForm sets it to
        /// 0, and PrintForm moves it to the segment that did not fit.
        /// </summary>
        private int _startSegment;

        /// <summary>
        /// Set by PrepareToPrintForm before the segments are built, so it already holds the line
        /// count when any segment is constructed.
        /// </summary>
        public int LineCount;

        /// <summary>
        /// Ordered segments to paint. The reference is readonly and set in both constructors, so
        /// only its contents change: the Prepare methods append and EndPrintForm clears.
        /// </summary>
        private readonly List<AddISegment> segments;

        /// <summary>
        /// Both constructors load the fonts first and start with an empty segment list. This one
        /// uses the base class's default drawing surface.
        /// </summary>
        public AddIform(string[] isaArray, string[] gsArray, string[] bhtArray)
            : base(RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
        {
            Initialize();
            ISA_Array = isaArray;
            BHT_Array = bhtArray;
            GS_Array = gsArray;
            // Claim and FieldsToPrint are still null at this point, so CheckForPage2Content has to
            // run before PrepareToPrintForm on this object.
            segments = new List<AddISegment>();
        }

        /// <summary>
        /// This overload draws onto the given Graphics object.
        /// </summary>
        public AddIform(Graphics gr, string[] isaArray, string[] gsArray, string[] bhtArray)
            : base(gr, RegistryWrapper.GetRegistryWrapper(), Log.GetLog())
        {
            Initialize();
            ISA_Array = isaArray;
            BHT_Array = bhtArray;
            GS_Array = gsArray;
            segments = new List<AddISegment>();
        }

        public string ClaimType
        {
            get => _claimType;
            set => _claimType = value;
        }

        /// <summary>
        /// Header text is 12 point bold Arial, labels 8.5 point regular and data 8.5 point bold.
        /// PaintHeader uses its own 16 point font for the page title, not HeaderFont.
        /// </summary>
        private void Initialize()
        {
            HeaderFont = new Font("Arial", 12, FontStyle.Bold);
            LabelFont = new Font("Arial", 8.5f, FontStyle.Regular);
            DataFont = new Font("Arial", 8.5f, FontStyle.Bold);
        }

        /// <summary>
        /// Each font is set to null after disposal, so a second call leaves the fonts alone before
        /// the base Dispose runs again.
        /// </summary>
        public void Dispose()
        {
            if (HeaderFont != null)
            {
                HeaderFont.Dispose();
                HeaderFont = null;
            }

            if (LabelFont != null)
            {
                LabelFont.Dispose();
                LabelFont = null;
            }

            if (DataFont != null)
            {
                DataFont.Dispose();
                DataFont = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// This stores the claim and loads the settings. It must run before PrepareToPrintForm,
        /// which depends on both. It returns true when at least one selected section holds data.
        /// </summary>
        public bool CheckForPage2Content(DynamicArray claimItem)
        {
            // This builder is only a flag: anything appended means the page has content. The
            // appended text itself is never read, so markers such as "Foo", "found" or a section
            // name only need to be non-empty.
            var contentFound = new StringBuilder();
            // The claim is stored first because every check below, and PrepareToPrintForm later,
            // read it. ClaimType must already be set by the caller, since FillFieldsToPrint
            // chooses the settings key from it.
            Claim = claimItem;

            FillFieldsToPrint();

            // The envelope needs no data check: selecting it is enough to make the page print.
            if (FieldsToPrint.Contains("EDI_Envelope")) contentFound.Append("EDI Envelope");
            // One counter serves all the loops below. Each loop starts it again at 1, so no value
            // carries over between sections.
            int i;
            // A bare 2000A selection does not count as content. It counts only when at least one
            // entry in field 28 is neither "SY" nor "EI".
            if (FieldsToPrint.Contains("2000A"))
                for (i = 1; i <= Claim.Field(28).count; i++)
                    if ((Claim.Value(28, i).StringValue != "SY") && (Claim.Value(28, i).StringValue != "EI"))
                    {
                        // Example: entries SY, EI and XY in field 28 reach XY at i = 3, append the
                        // marker and stop. Entries SY and EI alone append nothing.
                        contentFound.Append("BillProv");
                        break;
                    }

            // Only the first entry of field 42 decides 2010AB, and only the second decides 2010AC.
            // Appending an empty value leaves the builder empty, so these count only when that
            // entry has text.
            if (FieldsToPrint.Contains("2010AB")) contentFound.Append(Claim.Value(42, 1).StringValue);
            if (FieldsToPrint.Contains("2010AC")) contentFound.Append(Claim.Value(42, 2).StringValue);
            // These sections append the whole field's text, so any non-empty text in the field
            // counts.
            if (FieldsToPrint.Contains("2010BC")) contentFound.Append(Claim.Field(266).StringValue);
            if (FieldsToPrint.Contains("2010BD")) contentFound.Append(Claim.Field(74).StringValue);
            if (FieldsToPrint.Contains("2000B")) contentFound.Append(Claim.Field(72).StringValue);
            // A patient section counts only when the first value of field 54 is not "18". The
            // content is then the first value of field 100.
            if (FieldsToPrint.Contains("2000C"))
                if (Claim.Value(54, 1).StringValue != "18")
                    contentFound.Append(Claim.Value(100, 1).StringValue);

            // Three scans follow, over fields 134, 122 and 132. Each keeps a space-separated list
            // of values to skip for the claim type and stops at the first entry that is not
            // skipped.
            if (FieldsToPrint.Contains("L2300"))
            {
                string strIndex1;
                // Membership is tested with IndexOf on the list, so parts of a code also match:
                // with "G1 F8", a value of "F" or "8" is skipped like "F8". With a non-empty list
                // an empty value gives 0 and is skipped. For D and R the list is empty, so the
                // first entry is taken at once and decides alone, even when it is empty.
                switch (ClaimType)
                {
                    case "P":
                        strIndex1 = "G1 F8";
                        break;
                    case "I":
                        strIndex1 = "EA F8 G1";
                        break;
                    default:
                        strIndex1 = "";
                        break;
                }

                for (i = 1; i <= Claim.Field(134).count; i++)
                    if (string.IsNullOrEmpty(strIndex1) || (strIndex1.IndexOf(Claim.Value(134, i).StringValue) < 0))
                    {
                        contentFound.Append(Claim.Value(134, i).StringValue);
                        break;
                    }

                // There is no default case here, so for R the list keeps the empty string from the
                // first switch. IndexOf of any non-empty value in an empty string is -1, so every
                // non-empty value in field 122 counts for R.
                switch (ClaimType)
                {
                    case "P":
                        strIndex1 = "431 435 096 297 296";
                        break;
                    case "I":
                        strIndex1 = "096 434 435";
                        break;
                    case "D":
                        strIndex1 = "452";
                        break;
                }

                // Both this loop and the one at 185 use the count of field 134 as their bound
                // while reading fields 122 and 132 at the same index. An empty value never counts,
                // and so does one found in the list.
                for (i = 1; i <= Claim.Field(134).count; i++)
                    if (!string.IsNullOrEmpty(Claim.Value(122, i).StringValue) &&
                        (strIndex1.IndexOf(Claim.Value(122, i).StringValue) < 0))
                    {
                        contentFound.Append(Claim.Value(122, i).StringValue);
                        break;
                    }

                switch (ClaimType)
                {
                    case "P":
                        strIndex1 = "D";
                        break;
                    case "I":
                        strIndex1 = "C5";
                        break;
                    case "D":
                        strIndex1 = "D";
                        break;
                }

                for (i = 1; i <= Claim.Field(134).count; i++)
                    if (!string.IsNullOrEmpty(Claim.Value(132, i).StringValue) &&
                        (strIndex1.IndexOf(Claim.Value(132, i).StringValue) < 0))
                    {
                        contentFound.Append(Claim.Value(132, i).StringValue);
                        break;
                    }
            }

            // Field 309 is tested as a whole. The nested loop then goes over entries 1 to the
            // count of field 290 and, for each, over the subentries of field 306 at that entry.
            if (FieldsToPrint.Contains("L2400"))
            {
                contentFound.Append(Claim.Field(309).StringValue);
                for (var j = 1; j <= Claim.Field(290).count; j++)
                    for (i = 1; i <= Claim.Value(306, j).count; i++)
                        if (Claim.SubValue(306, j, i).StringValue != "472")
                        {
                            // The break leaves only the inner loop, so each line entry can add its
                            // first subvalue that is not "472". A line whose subvalues are all
                            // "472" adds nothing.
                            contentFound.Append(Claim.SubValue(306, j, i).StringValue);
                            break;
                        }

                // Field 288 is tested as a whole. The scan of field 298 then counts as content as
                // soon as one entry has a non-empty seventh subvalue, and the literal "D" is
                // appended because that subvalue itself is not needed.
                contentFound.Append(Claim.Field(288).StringValue);
                for (var j = 1; j <= Claim.Field(298).count; j++)
                    if (!string.IsNullOrEmpty(Claim.SubValue(298, j, 7).StringValue))
                    {
                        contentFound.Append("D");
                        break;
                    }
            }

            // Each paperwork and K3 key counts when its field holds any text.
            if (FieldsToPrint.Contains("PWK")) contentFound.Append(Claim.Field(128).StringValue);
            if (FieldsToPrint.Contains("PWK 2400")) contentFound.Append(Claim.Field(305).StringValue);
            if (FieldsToPrint.Contains("K3 2300")) contentFound.Append(Claim.Field(160).StringValue);
            if (FieldsToPrint.Contains("K3 2400")) contentFound.Append(Claim.Field(333).StringValue);
            // Claim notes count unless field 136 holds exactly one entry whose first subvalue is
            // "ADD" and whose second is at most 17 characters. Example: one "ADD" entry with a
            // 12-character note adds nothing, while an 18-character note appends the whole field
            // text. With zero entries the condition holds, but content then depends on the field
            // text being non-empty.
            if (FieldsToPrint.Contains("NTE 2300"))
                if ((Claim.Field(136).count != 1) || (Claim.SubValue(136, 1, 1).StringValue != "ADD") ||
                    (Claim.SubValue(136, 1, 2).StringValue.Length > 17))
                    contentFound.Append(Claim.Field(136).StringValue);
            // Line notes count when field 345 has any text.
            if (FieldsToPrint.Contains("NTE 2400")) contentFound.Append(Claim.Field(345).StringValue);
            // The type-specific checks run only when the shared sections found nothing, because a
            // single hit is enough to print the page. They can be skipped when earlier checks
            // already matched.
            if (contentFound.Length == 0)
                switch (_claimType)
                {
                    // Each helper returns "found" or an empty string, so appending its result
                    // works as the same flag. Any other type leaves the builder empty here.
                    case "P":
                    case "M":
                        contentFound.Append(CheckForContentProfessional());
                        break;
                    case "I":
                    case "H":
                        contentFound.Append(CheckForContentInstitutional());
                        break;
                    case "D":
                        contentFound.Append(CheckForContentDental());
                        break;
                    case "R":
                        contentFound.Append(CheckForContentReporting());
                        break;
                }

            return contentFound.Length != 0;
        }

        /// <summary>
        /// This returns "found" or an empty string. The caller only tests whether the result is
        /// empty.
        /// </summary>
        private string CheckForContentReporting()
        {
            // index is the out value of Locate and is reused by every scan. Each scan walks the
            // entries of field 220, stops at the first entry where a qualifier is located, and
            // appends field 220's subvalue at that entry and index. If that subvalue is empty, the
            // scan still stops and adds nothing, so later entries are not tried.
            int index;
            var contentFound = new StringBuilder();
            if (FieldsToPrint.Contains("2310A"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("71", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310B"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("72", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            // For each entry "73" is tried before "ZZ", so the first entry holding either one
            // wins, even if a later entry holds "73".
            if (FieldsToPrint.Contains("2310C"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("73", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("ZZ", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            // This scan needs two things in one entry: qualifier "82" and a non-empty subvalue of
            // field 227 at the same entry and index. An entry with "82" but an empty 227 value
            // does not stop the scan. The literal "Rendering" is appended because the 227 value
            // only has to exist.
            if (FieldsToPrint.Contains("2310D"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("82", out index, "AL") &&
                        !string.IsNullOrEmpty(Claim.SubValue(227, i, index).StringValue))
                    {
                        contentFound.Append("Rendering");
                        break;
                    }

            if (FieldsToPrint.Contains("2310F"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("DN", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("P3", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            // L2420 counts when field 346 has any text.
            if (FieldsToPrint.Contains("L2420")) contentFound.Append(Claim.Field(346).StringValue);
            // These sections count only when their code lists are longer than the given limits.
            // For example, with HI*BF set, nine or more entries in field 184 make the page print
            // for reporting and institutional claims.
            if (FieldsToPrint.Contains("HI*BF") && (Claim.Field(184).count > 8)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BN") && (Claim.Field(182).count > 4)) contentFound.Append("Foo");
            // Limits by key: HI*BF over 8 entries of field 184, HI*BN over 4 of 182, HI*BG over 11
            // of 196, HI*BH over 8 of 192, HI*BI over 4 of 189, HI*BE over 12 of 194. Example: 12
            // entries in field 196 count, 11 do not.
            if (FieldsToPrint.Contains("HI*BG") && (Claim.Field(196).count > 11)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BH") && (Claim.Field(192).count > 8)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BI") && (Claim.Field(189).count > 4)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BE") && (Claim.Field(194).count > 12)) contentFound.Append("Foo");

            // LIN 2410 counts when field 352 has text. The professional check reads the same field
            // under the key L2410.
            if (FieldsToPrint.Contains("LIN 2410")) contentFound.Append(Claim.Field(352).StringValue);
            return contentFound.Length != 0 ? "found" : "";
        }

        private string CheckForContentDental()
        {
            // Dental uses other qualifiers under the same keys: DN or P3 for 2310A, 82 with field
            // 227 for 2310B, 77, FA, LI or TL for 2310C, AS or DD for 2310D, and DQ for 2310E.
            // Each scan stops at the first entry where one of them is located.
            int index;
            var contentFound = new StringBuilder();
            if (FieldsToPrint.Contains("2310A"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("DN", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("P3", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310B"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("82", out index, "AL") &&
                        !string.IsNullOrEmpty(Claim.SubValue(227, i, index).StringValue))
                    {
                        contentFound.Append("Rendering");
                        break;
                    }

            // Within one entry the qualifiers are tried in the order 77, FA, LI, TL, and the first
            // one located gives the index. The scan stops at the first entry holding any of them.
            if (FieldsToPrint.Contains("2310C"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("77", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("FA", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("LI", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("TL", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310D"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("AS", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("DD", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310E"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("DQ", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("L2420")) contentFound.Append(Claim.Field(346).StringValue);
            // DN2 counts when field 162 has text.
            if (FieldsToPrint.Contains("DN2")) contentFound.Append(Claim.Field(162).StringValue);
            // For dental claims the two diagnosis fields are counted together. For example, 5 + 4
            // = 9 is over 8 and counts.
            if (FieldsToPrint.Contains("HI*BF") && ((Claim.Field(180).count + Claim.Field(184).count) > 8))
                contentFound.Append("Foo");

            return contentFound.Length != 0 ? "found" : "";
        }

        private string CheckForContentInstitutional()
        {
            // The institutional scans match the reporting ones for 2310A to 2310D and 2310F, and
            // add 2310E, which tries 77, FA, LI and TL in that order. The code-count limits are
            // the same as for reporting.
            int index;
            var contentFound = new StringBuilder();
            if (FieldsToPrint.Contains("2310A"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("71", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310B"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("72", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310C"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("73", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("ZZ", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310D"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("82", out index, "AL") &&
                        !string.IsNullOrEmpty(Claim.SubValue(227, i, index).StringValue))
                    {
                        contentFound.Append("Rendering");
                        break;
                    }

            if (FieldsToPrint.Contains("2310E"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("77", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("FA", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("LI", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("TL", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310F"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("DN", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("P3", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("L2420")) contentFound.Append(Claim.Field(346).StringValue);
            if (FieldsToPrint.Contains("HI*BF") && (Claim.Field(184).count > 8)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BN") && (Claim.Field(182).count > 4)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BG") && (Claim.Field(196).count > 11)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BH") && (Claim.Field(192).count > 8)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BI") && (Claim.Field(189).count > 4)) contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BE") && (Claim.Field(194).count > 12)) contentFound.Append("Foo");

            // From here on each key counts when its field holds any text. The 2400 keys read their
            // own line-level fields, such as 340 for CN1 2400 and 339 for CRC 2400.
            if (FieldsToPrint.Contains("CN1")) contentFound.Append(Claim.Field(138).StringValue);
            if (FieldsToPrint.Contains("CN1 2400")) contentFound.Append(Claim.Field(340).StringValue);
            if (FieldsToPrint.Contains("CRC")) contentFound.Append(Claim.Field(141).StringValue);
            if (FieldsToPrint.Contains("CRC 2400")) contentFound.Append(Claim.Field(339).StringValue);
            if (FieldsToPrint.Contains("HCP")) contentFound.Append(Claim.Field(142).StringValue);
            if (FieldsToPrint.Contains("HCP 2400")) contentFound.Append(Claim.Field(342).StringValue);
            if (FieldsToPrint.Contains("CR6")) contentFound.Append(Claim.Field(147).StringValue);
            if (FieldsToPrint.Contains("CR7")) contentFound.Append(Claim.Field(143).StringValue);
            if (FieldsToPrint.Contains("HSD")) contentFound.Append(Claim.Field(144).StringValue);
            if (FieldsToPrint.Contains("HSD 2400")) contentFound.Append(Claim.Field(341).StringValue);
            if (FieldsToPrint.Contains("LIN 2410")) contentFound.Append(Claim.Field(352).StringValue);
            return contentFound.Length != 0 ? "found" : "";
        }

        private string CheckForContentProfessional()
        {
            // Professional checks differ most: 2310A and 2310D weigh the form name in
            // StrFormToPrint against counts in field 227, and 2310B accepts either field 227 or
            // the eighth text part of field 221.
            int index;
            var contentFound = new StringBuilder();
            // found is shared by the 2310A and 2310D scans. It is false at the start of each pass
            // of a scan, because a pass that ends with it true breaks out of the loop.
            var found = false;
            if (FieldsToPrint.Contains("2310A"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    // DN is tried first. P3 is tried only when DN is not located in this entry, so
                    // index then comes from the P3 lookup.
                    if (Claim.Value(220, i).Locate("DN", out index, "AL")) found = true;
                    if (!found && Claim.Value(220, i).Locate("P3", out index, "AL")) found = true;
                    // found is set by either DN or P3 and then requires SubValue 224 at that index
                    // to be empty. For HCFA1500 at least one entry in 227 is needed, and for
                    // CMS1500 at least two. Below that, found is cleared and the scan goes on to
                    // the next entry.
                    if (found && string.IsNullOrEmpty(Claim.SubValue(224, i, index).StringValue))
                        switch (StrFormToPrint.ToUpper())
                        {
                            case "HCFA1500":
                                // Example: on HCFA1500 an entry with one subvalue in field 227 at
                                // that index appends "Referring" and stops the scan. On CMS1500
                                // the same entry clears found, and the next entry is checked.
                                if (Claim.SubValue(227, i, index).count >= 1)
                                {
                                    contentFound.Append("Referring");
                                }
                                else
                                {
                                    found = false;
                                }

                                break;
                            case "CMS1500":
                                if (Claim.SubValue(227, i, index).count >= 2)
                                {
                                    contentFound.Append("Referring");
                                }
                                else
                                {
                                    found = false;
                                }

                                break;
                            // For any other form name, found stays true when a DN or P3 entry is
                            // seen. The loop then ends at line 529 without adding content.
                            default:
                                break;
                        }

                    // found also stays true when the subvalue of field 224 at that index is not
                    // empty, so such an entry ends the scan without adding content.
                    if (found) break;
                }

            // Unlike the other claim types, an "82" entry counts here when either the subvalue of
            // field 227 or the eighth text part of field 221 at that index is non-empty. An entry
            // with both empty does not stop the scan.
            if (FieldsToPrint.Contains("2310B"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("82", out index, "AL"))
                        if (!string.IsNullOrEmpty(Claim.SubValue(227, i, index).StringValue) ||
                            !string.IsNullOrEmpty(Claim.TextValue(221, i, index, 8).StringValue))
                        {
                            contentFound.Append("Rendering");
                            break;
                        }

            // Purchased service counts at the first entry where QB is located, through field 220's
            // subvalue at that index.
            if (FieldsToPrint.Contains("2310C"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("QB", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            // PS1 counts when field 326 has text.
            if (FieldsToPrint.Contains("PS1")) contentFound.Append(Claim.Field(326).StringValue);
            if (FieldsToPrint.Contains("2310D"))
            {
                // found is reset here because the 2310A loop may have left it true. The same
                // HCFA1500 needs one and CMS1500 needs two rule from 2310A applies to the 77, FA,
                // LI and TL qualifiers.
                found = false;
                // Unlike 2310A there is no check on field 224 here, so found is cleared only by a
                // field 227 count below the form's minimum.
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("77", out index, "AL")) found = true;
                    if (!found && Claim.Value(220, i).Locate("FA", out index, "AL")) found = true;
                    if (!found && Claim.Value(220, i).Locate("LI", out index, "AL")) found = true;
                    if (!found && Claim.Value(220, i).Locate("TL", out index, "AL")) found = true;
                    if (found)
                        switch (StrFormToPrint.ToUpper())
                        {
                            case "HCFA1500":
                                if (Claim.SubValue(227, i, index).count >= 1)
                                {
                                    contentFound.Append("Facility");
                                }
                                else
                                {
                                    found = false;
                                }

                                break;
                            case "CMS1500":
                                if (Claim.SubValue(227, i, index).count >= 2)
                                {
                                    contentFound.Append("Facility");
                                }
                                else
                                {
                                    found = false;
                                }

                                break;
                            default:
                                break;
                        }

                    if (found) break;
                }
            }

            // The DQ, PW and 45 scans stop at the first entry holding the qualifier, and field
            // 220's subvalue at that index decides whether anything is added.
            if (FieldsToPrint.Contains("2310E"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("DQ", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310EE"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("PW", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("2310F"))
                for (var i = 1; i <= Claim.Field(220).count; i++)
                    if (Claim.Value(220, i).Locate("45", out index, "AL"))
                    {
                        contentFound.Append(Claim.SubValue(220, i, index).StringValue);
                        break;
                    }

            if (FieldsToPrint.Contains("L2420")) contentFound.Append(Claim.Field(346).StringValue);
            // Field 355 is checked under the L2300 setting, not under a separate key.
            if (FieldsToPrint.Contains("L2300") && !string.IsNullOrEmpty(Claim.Field(355).StringValue))
                contentFound.Append("DME");
            // For professional claims the limits are lower: more than 4 entries in field 184, and
            // any entry at all for HI*BP or HI*BG.
            if (FieldsToPrint.Contains("HI*BF") && (Claim.Field(184).count > 4)) contentFound.Append("Foo");
            // Anesthesia codes count when fields 185 and 187 together hold at least one entry. For
            // example, 0 + 1 = 1 is enough.
            if (FieldsToPrint.Contains("HI*BP") && ((Claim.Field(185).count + Claim.Field(187).count) > 0))
                contentFound.Append("Foo");
            if (FieldsToPrint.Contains("HI*BG") && (Claim.Field(196).count > 0)) contentFound.Append("Foo");
            // Each of these keys counts when its field has any text. CR3 and CR5 have no 2400
            // variant and read fields 337 and 338.
            if (FieldsToPrint.Contains("CN1")) contentFound.Append(Claim.Field(138).StringValue);
            if (FieldsToPrint.Contains("CN1 2400")) contentFound.Append(Claim.Field(340).StringValue);
            if (FieldsToPrint.Contains("CR1")) contentFound.Append(Claim.Field(139).StringValue);
            if (FieldsToPrint.Contains("CR1 2400")) contentFound.Append(Claim.Field(335).StringValue);
            if (FieldsToPrint.Contains("CR2")) contentFound.Append(Claim.Field(140).StringValue);
            if (FieldsToPrint.Contains("CR2 2400")) contentFound.Append(Claim.Field(336).StringValue);
            if (FieldsToPrint.Contains("CR3")) contentFound.Append(Claim.Field(337).StringValue);
            if (FieldsToPrint.Contains("CR5")) contentFound.Append(Claim.Field(338).StringValue);
            if (FieldsToPrint.Contains("CRC")) contentFound.Append(Claim.Field(141).StringValue);
            if (FieldsToPrint.Contains("CRC 2400")) contentFound.Append(Claim.Field(339).StringValue);
            if (FieldsToPrint.Contains("HCP")) contentFound.Append(Claim.Field(142).StringValue);
            if (FieldsToPrint.Contains("HCP 2400")) contentFound.Append(Claim.Field(342).StringValue);
            if (FieldsToPrint.Contains("CR7")) contentFound.Append(Claim.Field(143).StringValue);
            if (FieldsToPrint.Contains("HSD")) contentFound.Append(Claim.Field(144).StringValue);
            if (FieldsToPrint.Contains("HSD 2400")) contentFound.Append(Claim.Field(341).StringValue);
            // L2410 here reads field 352, the same field the other types check under LIN 2410.
            // PrepareToPrintProfessional also uses L2410 for LineLIN.
            if (FieldsToPrint.Contains("L2410")) contentFound.Append(Claim.Field(352).StringValue);
            if (FieldsToPrint.Contains("MEA")) contentFound.Append(Claim.Field(343).StringValue);
            return contentFound.Length != 0 ? "found" : "";
        }

        /// <summary>
        /// Builds the segment list for the current claim. It appends to segments without clearing,
        /// so EndPrintForm must run between claims, or the previous claim's segments print again.
        /// </summary>
        public void PrepareToPrintForm()
        {
            // ClaimType is reloaded from the claim record here, overwriting the normalized value
            // that FillFieldsToPrint may have set. LineCount is the number of entries in field
            // 290.
            ClaimType = Claim.Field(130).StringValue;
            LineCount = Claim.Field(290).count;
            // FieldsToPrint must already be filled by CheckForPage2Content for this claim. The
            // Prepare methods only read it.
            switch (_claimType)
            {
                case "M":
                case "P":
                    PrepareToPrintProfessional();
                    break;
                case "H":
                case "I":
                    PrepareToPrintInstitutional();
                    break;
                case "D":
                    PrepareToPrintDental();
                    break;
                case "R":
                    PrepareToPrintReporting();
                    break;
            }

            // Printing starts from the first segment with a first-page height of 11. PrintForm
            // lowers it to 10 when a segment does not fit.
            AddISegment.mImageHeight = 11;
            // Reset so that the first PrintForm call starts with segment 0, even if an earlier
            // claim stopped midway.
            _startSegment = 0;
        }

        /// <summary>
        /// Draws the report title and a rule under it. PageNumber and the drawing objects come from
        /// the base form.
        /// </summary>
        private void PaintHeader()
        {
            // The title and rule are drawn only on the first page. Later pages start with the
            // segment where printing stopped.
            if (PageNumber > 1) return;
            // The 16 point title font is created and disposed on each call, apart from the fonts
            // Initialize creates.
            using (var oHeaderFont = new Font("Arial", 16, FontStyle.Bold))
                oPrinter.DrawString("Additional Claim Information in the 837 Record", oHeaderFont, PaintBrush, 45, 6);
            oPrinter.DrawLine(DrawPen, 10.0f, 13.0f, 200.0f, 13.0f);
        }

        private void FillFieldsToPrint()
        {
            // An unknown claim type looks up this key, so its sections come from whatever is
            // stored under it or from the defaults for that type.
            var strPrintCode = "NotSigned";
            switch (_claimType)
            {
                case "M":
                case "P":
                    strPrintCode = "ProfessionalAddI";
                    ClaimType = "P";
                    break;
                case "H":
                case "I":
                    strPrintCode = "InstitutionalAddI";
                    ClaimType = "I";
                    break;
                case "D":
                    strPrintCode = "DentalAddI";
                    break;
                case "R":
                    strPrintCode = "ReportingAddI";
                    break;
            }

            // The setting is read as a JSON array first, then as a plain string array, and only
            // when both are null do the built-in defaults for the claim type apply. An empty saved
            // array is not null, so it switches every section off.
            FieldsToPrint = ((reg[strPrintCode] as JArray)?.ToObject<string[]>()) ?? (string[]) reg[strPrintCode] ??
                FrmConfigureAdditional.AdditionalDefault(_claimType);
        }

        /// <summary>
        /// An empty key is never looked up. Callers pass "" or leave a key out when that level does
        /// not apply.
        /// </summary>
        private void AddWithLines(AddISegmentWithLines segm, string claimField = "", string linesFiels = "")
        {
            // Example: REF with "L2300" selected and "L2400" not selected sets HasClaim to true,
            // leaves HasLines as the segment set it, and adds REF once.
            var bAdd = false;
            if (!string.IsNullOrEmpty(claimField) && FieldsToPrint.Contains(claimField))
            {
                segm.HasClaim = true;
                bAdd = true;
            }

            if (!string.IsNullOrEmpty(linesFiels) && FieldsToPrint.Contains(linesFiels))
            {
                segm.HasLines = true;
                bAdd = true;
            }

            // A segment is added at most once, even when both its claim-level and line-level keys
            // are selected. Its flags say which parts to paint.
            if (bAdd)
                segments.Add(segm);
        }

        private void PrepareToPrintProfessional()
        {
            // The order of these calls is the order in which sections appear on the printed page.
            if (FieldsToPrint.Contains("EDI_Envelope")) segments.Add(new Envelope(this));
            if (FieldsToPrint.Contains("2000A"))
            {
                // Selecting 2000A adds two segments, the billing provider itself and its
                // secondary-provider block.
                segments.Add(new BillingProvider(this));
                segments.Add(new SecondaryProvider(this, "Billing Provider"));
            }

            // The order of the 2010 segments differs by type: here 2010BB comes after 2010BD,
            // while institutional and dental place it right after 2010AC.
            if (FieldsToPrint.Contains("2010AB")) segments.Add(new PayToProvider(this));
            if (FieldsToPrint.Contains("2010AC")) segments.Add(new PayToPlan(this));
            if (FieldsToPrint.Contains("2010BC")) segments.Add(new ResponsibleParty(this));
            if (FieldsToPrint.Contains("2010BD")) segments.Add(new CreditCardHolder(this));
            // No content check reads the 2010BB key, so selecting only it never makes
            // CheckForPage2Content return true, though the segment is still built when the page
            // prints.
            if (FieldsToPrint.Contains("2010BB")) segments.Add(new DataReceiver(this));
            if (FieldsToPrint.Contains("2000B")) segments.Add(new Subscriber(this));
            if (FieldsToPrint.Contains("2000C")) segments.Add(new Patient(this));
            // 2310A adds two provider blocks here and in dental, but only the Attending Provider
            // block for institutional and reporting.
            if (FieldsToPrint.Contains("2310A"))
            {
                segments.Add(new SecondaryProvider(this, "Referring Provider"));
                segments.Add(new SecondaryProvider(this, "Primary Care Provider"));
            }

            if (FieldsToPrint.Contains("2310B")) segments.Add(new SecondaryProvider(this, "Rendering Provider"));
            if (FieldsToPrint.Contains("2310C")) segments.Add(new SecondaryProvider(this, "Purchased Service Provider"));
            if (FieldsToPrint.Contains("2310D")) segments.Add(new SecondaryProvider(this, "Service Facility"));
            if (FieldsToPrint.Contains("2310E")) segments.Add(new SecondaryProvider(this, "Supervising Physician"));
            if (FieldsToPrint.Contains("2310EE")) segments.Add(new SecondaryProvider(this, "Pick-up Location"));
            if (FieldsToPrint.Contains("2310F")) segments.Add(new SecondaryProvider(this, "Drop-off Location"));
            if (FieldsToPrint.Contains("PS1")) segments.Add(new PS1(this));
            // Both SV5 and SV1 line segments are added under the same L2400 key, with SV5 first.
            if (FieldsToPrint.Contains("L2400")) segments.Add(new LineSV5(this));
            if (FieldsToPrint.Contains("L2400")) segments.Add(new LineSV1(this));
            if (FieldsToPrint.Contains("L2420")) segments.Add(new LineLevelProviders(this));
            // CLM follows the line segments here and in dental, while institutional and reporting
            // place it before LineSV1.
            if (FieldsToPrint.Contains("L2300")) segments.Add(new CLM(this));
            // REF, DTP and AMT all use L2300 for the claim part and L2400 for the line part, so
            // one L2400 selection turns on the line part of all three.
            AddWithLines(new REF(this), "L2300", "L2400");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "L2400");
            AddWithLines(new PWK(this), "PWK", "PWK 2400");
            AddWithLines(new K3(this), "K3 2300", "K3 2400");
            AddWithLines(new NTE(this), "NTE 2300", "NTE 2400");
            // Each type uses its own diagnosis segment under HI*BF: AddlDiagnosis here,
            // AddIDiagnosisCodes for institutional and reporting, and DiagnosisCodes for dental.
            if (FieldsToPrint.Contains("HI*BF")) segments.Add(new AddlDiagnosis(this));
            if (FieldsToPrint.Contains("HI*BP")) segments.Add(new AddIAnesthesiaCodes(this));
            // Professional condition codes use ConditionCodesProf, and the other types use
            // ConditionCodes.
            if (FieldsToPrint.Contains("HI*BG")) segments.Add(new AddICodes(this, TypeOfHiCodes.ConditionCodesProf));
            AddWithLines(new CN1(this), "CN1", "CN1 2400");
            AddWithLines(new CR1(this), "CR1", "CR1 2400");
            AddWithLines(new CR2(this), "CR2", "CR2 2400");
            if (FieldsToPrint.Contains("CR3")) segments.Add(new LineCR3(this));
            if (FieldsToPrint.Contains("CR5")) segments.Add(new LineCR5(this));
            AddWithLines(new CRC(this), "CRC", "CRC 2400");
            // No content check reads QTY 2400 or L2440, so these sections print only when another
            // key has already made the page necessary.
            if (FieldsToPrint.Contains("QTY 2400")) segments.Add(new QTY2400(this));
            AddWithLines(new HCP(this), "HCP", "HCP 2400");
            if (FieldsToPrint.Contains("CR7")) segments.Add(new CR7(this));
            AddWithLines(new HSD(this), "HSD", "HSD 2400");
            if (FieldsToPrint.Contains("L2410")) segments.Add(new LineLIN(this));
            if (FieldsToPrint.Contains("MEA")) segments.Add(new LineMEA(this));
            if (FieldsToPrint.Contains("L2440")) segments.Add(new FormIdCodes(this));
        }

        private void PrepareToPrintInstitutional()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) segments.Add(new Envelope(this));
            if (FieldsToPrint.Contains("2000A"))
            {
                segments.Add(new BillingProvider(this));
                segments.Add(new SecondaryProvider(this, "Billing Provider"));
            }

            if (FieldsToPrint.Contains("2010AB")) segments.Add(new PayToProvider(this));
            if (FieldsToPrint.Contains("2010AC")) segments.Add(new PayToPlan(this));
            if (FieldsToPrint.Contains("2010BB")) segments.Add(new DataReceiver(this));
            if (FieldsToPrint.Contains("2010BC")) segments.Add(new ResponsibleParty(this));
            if (FieldsToPrint.Contains("2010BD")) segments.Add(new CreditCardHolder(this));
            if (FieldsToPrint.Contains("2000B")) segments.Add(new Subscriber(this));
            if (FieldsToPrint.Contains("2000C")) segments.Add(new Patient(this));
            // Institutional labels differ from professional for the same keys. For example, 2310D
            // is Rendering Provider here but Service Facility for professional claims.
            if (FieldsToPrint.Contains("2310A")) segments.Add(new SecondaryProvider(this, "Attending Provider"));
            if (FieldsToPrint.Contains("2310B")) segments.Add(new SecondaryProvider(this, "Operating Physician"));
            if (FieldsToPrint.Contains("2310C")) segments.Add(new SecondaryProvider(this, "Other Physician"));
            if (FieldsToPrint.Contains("2310D")) segments.Add(new SecondaryProvider(this, "Rendering Provider"));
            if (FieldsToPrint.Contains("2310E")) segments.Add(new SecondaryProvider(this, "Service Facility"));
            if (FieldsToPrint.Contains("2310F")) segments.Add(new SecondaryProvider(this, "Referring Provider"));
            if (FieldsToPrint.Contains("L2420")) segments.Add(new LineLevelProviders(this));
            if (FieldsToPrint.Contains("L2300")) segments.Add(new CLM(this));
            // Only SV1 is added under L2400 for institutional claims. SV5 is added for
            // professional claims only.
            if (FieldsToPrint.Contains("L2400")) segments.Add(new LineSV1(this));
            AddWithLines(new REF(this), "L2300", "L2400");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "L2400");
            AddWithLines(new PWK(this), "PWK", "PWK 2400");
            AddWithLines(new K3(this), "K3 2300", "K3 2400");
            AddWithLines(new NTE(this), "NTE 2300", "NTE 2400");
            if (FieldsToPrint.Contains("HI*BF")) segments.Add(new AddIDiagnosisCodes(this));
            if (FieldsToPrint.Contains("HI*BN")) segments.Add(new AddICodes(this, TypeOfHiCodes.ECodes));
            if (FieldsToPrint.Contains("HI*BI")) segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceSpanCodes));
            if (FieldsToPrint.Contains("HI*BH")) segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceCodes));
            if (FieldsToPrint.Contains("HI*BE")) segments.Add(new AddICodes(this, TypeOfHiCodes.ValueCodes));
            if (FieldsToPrint.Contains("HI*BG")) segments.Add(new AddICodes(this, TypeOfHiCodes.ConditionCodes));
            // HI*DR, HI*TC, HI*BQ/BO and QTY are not read by any content check, so they print only
            // on a page already needed for other data.
            if (FieldsToPrint.Contains("HI*DR")) segments.Add(new DRG(this));
            if (FieldsToPrint.Contains("HI*TC")) segments.Add(new TreatmentCodes(this));
            if (FieldsToPrint.Contains("HI*BQ/BO")) segments.Add(new AddIProcedureCodes(this));
            if (FieldsToPrint.Contains("QTY")) segments.Add(new QTY(this));
            AddWithLines(new CN1(this), "CN1", "CN1 2400");
            AddWithLines(new CRC(this), "CRC", "CRC 2400");
            AddWithLines(new HCP(this), "HCP", "HCP 2400");
            if (FieldsToPrint.Contains("CR7")) segments.Add(new CR7(this));
            AddWithLines(new HSD(this), "HSD", "HSD 2400");
            // CR6 comes after HSD here, though the institutional content check tests it between
            // HCP and CR7. Only this order affects the page.
            if (FieldsToPrint.Contains("CR6")) segments.Add(new CR6(this));
            if (FieldsToPrint.Contains("LIN 2410")) segments.Add(new LineLIN(this));
        }

        private void PrepareToPrintDental()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) segments.Add(new Envelope(this));
            // For dental, 2000A adds only the billing provider block, with no secondary-provider
            // block.
            if (FieldsToPrint.Contains("2000A")) segments.Add(new BillingProvider(this));
            if (FieldsToPrint.Contains("2010AB")) segments.Add(new PayToProvider(this));
            if (FieldsToPrint.Contains("2010AC")) segments.Add(new PayToPlan(this));
            if (FieldsToPrint.Contains("2010BB")) segments.Add(new DataReceiver(this));
            if (FieldsToPrint.Contains("2010BC")) segments.Add(new ResponsibleParty(this));
            if (FieldsToPrint.Contains("2010BD")) segments.Add(new CreditCardHolder(this));
            if (FieldsToPrint.Contains("2000B")) segments.Add(new Subscriber(this));
            if (FieldsToPrint.Contains("2000C")) segments.Add(new Patient(this));
            if (FieldsToPrint.Contains("2310A"))
            {
                segments.Add(new SecondaryProvider(this, "Referring Provider"));
                segments.Add(new SecondaryProvider(this, "Primary Care Provider"));
            }

            if (FieldsToPrint.Contains("2310B")) segments.Add(new SecondaryProvider(this, "Rendering Provider"));
            if (FieldsToPrint.Contains("2310C")) segments.Add(new SecondaryProvider(this, "Service Facility"));
            // Dental 2310D is the Assistant Surgeon block. The dental check tests the same key
            // through the AS or DD qualifiers.
            if (FieldsToPrint.Contains("2310D")) segments.Add(new SecondaryProvider(this, "Assistant Surgeon"));
            if (FieldsToPrint.Contains("2310E")) segments.Add(new SecondaryProvider(this, "Supervising Physician"));
            if (FieldsToPrint.Contains("L2400")) segments.Add(new LineSV1(this));
            if (FieldsToPrint.Contains("L2420")) segments.Add(new LineLevelProviders(this));
            if (FieldsToPrint.Contains("L2300")) segments.Add(new CLM(this));
            AddWithLines(new REF(this), "L2300", "L2400");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "L2400");
            // Dental PWK has only a claim-level part, so no line key is passed.
            AddWithLines(new PWK(this), "PWK", "");
            AddWithLines(new NTE(this), "NTE 2300", "NTE 2400");
            if (FieldsToPrint.Contains("HI*BF")) segments.Add(new DiagnosisCodes(this));
            AddWithLines(new HCP(this), "HCP", "HCP 2400");
            // DN2 is added last, so it prints after all the other dental sections.
            if (FieldsToPrint.Contains("DN2")) segments.Add(new DN2(this));
        }

        private void PrepareToPrintReporting()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) segments.Add(new Envelope(this));
            // For reporting, the 2000A block is labeled Service Provider, and no separate
            // secondary-provider block is added.
            if (FieldsToPrint.Contains("2000A")) segments.Add(new BillingProvider(this, "Service Provider"));
            if (FieldsToPrint.Contains("2000B")) segments.Add(new Subscriber(this));
            if (FieldsToPrint.Contains("2000C")) segments.Add(new Patient(this));
            if (FieldsToPrint.Contains("2310A")) segments.Add(new SecondaryProvider(this, "Attending Provider"));
            if (FieldsToPrint.Contains("2310B")) segments.Add(new SecondaryProvider(this, "Operating Physician"));
            if (FieldsToPrint.Contains("2310C")) segments.Add(new SecondaryProvider(this, "Other Physician"));
            if (FieldsToPrint.Contains("2310D")) segments.Add(new SecondaryProvider(this, "Rendering Provider"));
            // Reporting has no 2310E block, and 2310F is labeled Referring Provider, as it is for
            // institutional claims.
            if (FieldsToPrint.Contains("2310F")) segments.Add(new SecondaryProvider(this, "Referring Provider"));
            if (FieldsToPrint.Contains("L2300")) segments.Add(new CLM(this));
            if (FieldsToPrint.Contains("L2400")) segments.Add(new LineSV1(this));
            // Reporting claims pass no line key for REF, AMT, PWK, K3 and NTE, so only their
            // claim-level parts print. DTP is the exception that keeps L2400.
            AddWithLines(new REF(this), "L2300");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300");
            AddWithLines(new PWK(this), "PWK");
            AddWithLines(new K3(this), "K3 2300");
            AddWithLines(new NTE(this), "NTE 2300");
            // The reporting HI sections come in a different order from the institutional ones: DRG
            // and procedure codes come before the occurrence, value and condition codes.
            if (FieldsToPrint.Contains("HI*BF")) segments.Add(new AddIDiagnosisCodes(this));
            if (FieldsToPrint.Contains("HI*BN")) segments.Add(new AddICodes(this, TypeOfHiCodes.ECodes));
            if (FieldsToPrint.Contains("HI*DR")) segments.Add(new DRG(this));
            if (FieldsToPrint.Contains("HI*BQ/BO")) segments.Add(new AddIProcedureCodes(this));
            if (FieldsToPrint.Contains("HI*BI")) segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceSpanCodes));
            if (FieldsToPrint.Contains("HI*BH")) segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceCodes));
            if (FieldsToPrint.Contains("HI*BE")) segments.Add(new AddICodes(this, TypeOfHiCodes.ValueCodes));
            if (FieldsToPrint.Contains("HI*BG")) segments.Add(new AddICodes(this, TypeOfHiCodes.ConditionCodes));
            if (FieldsToPrint.Contains("LIN 2410")) segments.Add(new LineLIN(this));
            // LineLevelProviders is last for reporting, while the other types place it near the
            // line segments.
            if (FieldsToPrint.Contains("L2420")) segments.Add(new LineLevelProviders(this));
        }

        public bool PrintForm()
        {
            // The header is requested on every call, but PaintHeader returns at once after the
            // first page.
            PaintHeader();

            // Printing resumes at the segment that failed on the previous page, so that segment is
            // painted again in full on the new page. A false return tells the caller another page
            // is needed.
            for (var i = _startSegment; i < segments.Count; i++)
                if (!segments[i].Paint())
                {
                    // mImageHeight is static, so the lower value holds for every segment until
                    // PrepareToPrintForm sets 11 again. Example: with five segments, if the one at
                    // index 3 fails on page 1, this returns false with _startSegment at 3, and the
                    // next call paints indexes 3 and 4.
                    AddISegment.mImageHeight = 10;
                    // The index is kept so the next call does not repeat segments that already
                    // fit.
                    _startSegment = i;
                    return false;
                }

            // True means every segment from _startSegment to the end was painted on this page.
            // _startSegment is left as it was, so only PrepareToPrintForm resets it.
            return true;
        }

        public void EndPrintForm()
        {
            // This returns quietly when there is no list. Clearing it lets the same form object
            // prepare another claim, because PrepareToPrintForm only appends.
            if (segments == null)
            {
                return;
            }

            // After this, PrintForm paints only the header until PrepareToPrintForm builds a new
            // list.
            segments.Clear();
        }
    }
}
