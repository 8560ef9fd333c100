/*
 * Builds the "Additional Claim Information in the 837 Record" page for one claim held in a
 * DynamicArray. CheckForPage2Content stores the claim and reports whether any section chosen in
 * FieldsToPrint has data. It tries checks shared by all claim types first, then a check for the
 * claim's type. PrepareToPrintForm reads the claim type from the claim, appends one painter object
 * per chosen section to the segments list in print order, and resets the paging state. PrintForm
 * paints the header and the segments one page per call, resuming at the segment that did not fit.
 * EndPrintForm empties the list so the next claim starts from nothing.
 */
using DynamicArrayNamespace;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace HIPAAPrinter.kernel837
{
    /// <summary>
    /// Holds the section filter, fonts, claim and paging state that the AddISegment painters share;
    /// each painter built here receives this form through its constructor.
    /// </summary>
    public class AddIform : PrintForms
    {
        /// <summary>
        /// The claim being examined. CheckForPage2Content assigns it, and every check and
        /// PrepareToPrintForm read it, so it must be set before either runs. Positions in it are
        /// 1-based, since every loop here runs from 1 to count inclusive.
        /// </summary>
        public DynamicArray Claim;
        /// <summary>
        /// Backing store of ClaimType. The switches here recognize P, M, I, H, D and R; any other
        /// value makes them choose nothing. PrepareToPrintForm overwrites it from the claim.
        /// </summary>
        public string _claimType;

        /// <summary>
        /// Envelope arrays kept as passed to the constructor; readonly, so the references cannot be
        /// replaced after construction.
        /// </summary>
        public readonly string[] ISA_Array;
        public readonly string[] BHT_Array;
        public readonly string[] GS_Array;
        /// <summary>
        /// Form name compared case-insensitively with HCFA1500 and CMS1500 in
        /// CheckForContentProfessional. ToUpper is called on it there, so it must be non-null
        /// before that check runs for a P or M claim.
        /// </summary>
        public string StrFormToPrint;
        /// <summary>
        /// Built by Initialize from PrintForms.Arial. PaintHeader draws with its own larger local
        /// font, not with this field.
        /// </summary>
        public Font HeaderFont;
        public Font LabelFont;
        public Font DataFont;
        // the sections to print; every section unless the caller narrows them (005 read the list from the registry)
        public string[] FieldsToPrint = { "EDI_Envelope", "2000A", "2000B", "2000C", "2010AB", "2010AC", "2010BB", "2010BC", "2010BD",
            "2310A", "2310B", "2310C", "2310D", "2310E", "2310EE", "2310F", "L2300", "L2400", "L2410", "L2420", "L2440", "LIN 2410",
            "PS1", "PWK", "PWK 2400", "K3 2300", "K3 2400", "NTE 2300", "NTE 2400", "CN1", "CN1 2400", "CR1", "CR1 2400", "CR2", "CR2 2400",
            "CR3", "CR5", "CR6", "CR7", "CRC", "CRC 2400", "DN2", "HCP", "HCP 2400", "HSD", "HSD 2400", "MEA", "QTY", "QTY 2400",
            "HI*BE", "HI*BF", "HI*BG", "HI*BH", "HI*BI", "HI*BN", "HI*BP", "HI*BQ/BO", "HI*DR", "HI*TC" };
        /// <summary>
        /// Index of the first segment PrintForm paints on its next call. PrintForm stores the index
        /// of the segment that did not fit, and PrepareToPrintForm resets it to 0.
        /// </summary>
        public int _startSegment;
        /// <summary>
        /// Passed unchanged to every BillingProvider that the PrepareToPrint methods create.
        /// </summary>
        public bool NoPayToProviderInBox33CMS;
        /// <summary>
        /// Number of entries in field 290, set by PrepareToPrintForm. The L2400 check in
        /// CheckForPage2Content walks the same field one service line at a time.
        /// </summary>
        public int LineCount;
        /// <summary>
        /// Painters in print order. The PrepareToPrint methods only append, so without EndPrintForm
        /// a second PrepareToPrintForm would add a second copy of every segment.
        /// </summary>
        public readonly List<AddISegment> segments;

        /// <summary>
        /// Creates the fonts first, then keeps the envelope arrays and the pay-to flag. The claim
        /// itself arrives later through CheckForPage2Content. The base constructor receives the
        /// print color and two fixed values.
        /// </summary>
        public AddIform(string[] isaArray, string[] gsArray, string[] bhtArray, bool NoPayToProviderInBox33CMS, PrintColor printColor) : base(printColor, 1.68f, 2.00f)
        {
            Initialize();
            ISA_Array = isaArray;
            BHT_Array = bhtArray;
            GS_Array = gsArray;
            segments = new List<AddISegment>();
            this.NoPayToProviderInBox33CMS = NoPayToProviderInBox33CMS;
        }

        /// <summary>
        /// Plain wrapper over _claimType with no checks, so any string is accepted.
        /// </summary>
        public string ClaimType
        {
            get { return _claimType; }
            set { _claimType = value; }
        }

        /// <summary>
        /// Each size is scaled by 3.6: the header font is 12 * 3.6 = 43.2, and the label and data
        /// fonts are both 8.5 * 3.6 = 30.6, differing only in weight.
        /// </summary>
        public void Initialize()
        {
            HeaderFont = PrintForms.Arial.CreateFont(12 * 3.6f, FontStyle.Bold);
            LabelFont = PrintForms.Arial.CreateFont(8.5f * 3.6f, FontStyle.Regular);
            DataFont = PrintForms.Arial.CreateFont(8.5f * 3.6f, FontStyle.Bold);
        }

        /// <summary>
        /// Declared with new, so this hides the base Dispose rather than overriding it. A call
        /// through a PrintForms reference runs the base method directly, which is the same work
        /// done here.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Returns true when any selected section yields text. Each check appends a value or a
        /// marker to sb, and only the final length matters; the text itself is never read. The
        /// claim-type check runs only when the shared checks found nothing.
        /// </summary>
        public bool CheckForPage2Content(DynamicArray claimItem)
        {
            StringBuilder sb = new StringBuilder();
            // Stored in the field because the type-specific checks and PrepareToPrintForm read
            // Claim rather than taking a parameter.
            this.Claim = claimItem;

            // With the envelope section selected, the result is always true, because this marker
            // is added without any test.
            if (FieldsToPrint.Contains("EDI_Envelope")) { sb.Append("EDI Envelope"); }

            if (FieldsToPrint.Contains("2000A"))
            {
                // Adds a marker as soon as one entry of field 28 is neither SY nor EI. Example:
                // entries SY then XX add the marker on the second pass, while entries SY and EI
                // alone add nothing.
                for (var i = 1; i <= Claim.Field(28).count; i++)
                {
                    if (Claim.Value(28, i).StringValue != "SY" && Claim.Value(28, i).StringValue != "EI")
                    {
                        sb.Append("BillProv");
                        break;
                    }
                }
            }

            // Each of these sections appends a whole value or field. Empty text adds nothing, so a
            // section counts only when its data is non-empty. 2010AB and 2010AC read the first and
            // second values of field 42.
            if (FieldsToPrint.Contains("2010AB"))
            { sb.Append(Claim.Value(42, 1).StringValue); }
            if (FieldsToPrint.Contains("2010AC"))
            { sb.Append(Claim.Value(42, 2).StringValue); }
            if (FieldsToPrint.Contains("2010BC"))
            { sb.Append(Claim.Field(266).StringValue); }
            if (FieldsToPrint.Contains("2010BD"))
            { sb.Append(Claim.Field(74).StringValue); }
            if (FieldsToPrint.Contains("2000B"))
            { sb.Append(Claim.Field(72).StringValue); }
            if (FieldsToPrint.Contains("2000C"))
            {
                // The patient section counts only when the first value of field 54 is not 18. In
                // that case the first value of field 100 is appended, and an empty value still
                // adds nothing.
                if (Claim.Value(54, 1).StringValue != "18")
                { sb.Append(Claim.Value(100, 1).StringValue); }
            }

            if (FieldsToPrint.Contains("L2300"))
            {
                string testValue;
                // testValue lists the codes in field 134 that do not count. The match uses IndexOf
                // on the space-separated list, so substrings also match. Example for P: G1 and 1
                // are both skipped, while A1 gives -1 and is appended. An empty value gives
                // IndexOf 0, so it is skipped for P and I.
                switch (ClaimType)
                {
                    case "P":
                        testValue = "G1 F8";
                        break;
                    case "I":
                        testValue = "EA F8 G1";
                        break;
                    default:
                        testValue = "";
                        break;
                }
                for (var i = 1; i <= Claim.Field(134).count; i++)
                {
                    // With no list, which means any type other than P or I, the first entry ends
                    // the loop. Its value is appended even when it is empty and adds nothing.
                    if (string.IsNullOrEmpty(testValue) || testValue.IndexOf(Claim.Value(134, i).StringValue) < 0)
                    {
                        sb.Append(Claim.Value(134, i).StringValue);
                        break;
                    }
                }

                switch (ClaimType)
                {
                    case "P":
                        testValue = "431 435 096 297 296";
                        break;
                    case "I":
                        testValue = "096 434 435";
                        break;
                    case "D":
                        testValue = "452";
                        break;
                }

                // The loop bound is the count of field 134, while the values come from field 122.
                // Empty values are skipped before the list test, and the first value not found in
                // the list ends the loop.
                for (var i = 1; i <= Claim.Field(134).count; i++)
                {
                    if (!string.IsNullOrEmpty(Claim.Value(122, i).StringValue))
                    {
                        if (testValue.IndexOf(Claim.Value(122, i).StringValue) < 0)
                        {
                            sb.Append(Claim.Value(122, i).StringValue);
                            break;
                        }
                    }
                }

                // Same pattern for field 132. For I, any non-empty value not contained in C5
                // counts: C5 and 5 are skipped, X is appended.
                switch (ClaimType)
                {
                    case "P":
                        testValue = "D";
                        break;
                    case "I":
                        testValue = "C5";
                        break;
                    case "D":
                        testValue = "D";
                        break;
                }

                for (var i = 1; i <= Claim.Field(134).count; i++)
                {
                    if (!string.IsNullOrEmpty(Claim.Value(132, i).StringValue))
                    {
                        if (testValue.IndexOf(Claim.Value(132, i).StringValue) < 0)
                        {
                            sb.Append(Claim.Value(132, i).StringValue);
                            break;
                        }
                    }
                }
            }

            // Field 309 is appended whole. Then, for each service line up to the count of field
            // 290, the sub-values of value i in field 306 are scanned and the first one other than
            // 472 is appended.
            if (FieldsToPrint.Contains("L2400"))
            {
                sb.Append(Claim.Field(309).StringValue);
                for (var i = 1; i <= Claim.Field(290).count; i++)
                {
                    for (var j = 1; j <= Claim.Value(306, i).count; j++)
                    {
                        if (Claim.SubValue(306, i, j).StringValue != "472")
                        {
                            // This break leaves only the inner loop, so every service line can
                            // contribute one value.
                            sb.Append(Claim.SubValue(306, i, j).StringValue);
                            break;
                        }
                    }
                }

                // After field 288, one non-empty seventh sub-value in any entry of field 298 is
                // enough to add the D marker.
                sb.Append(Claim.Field(288).StringValue);
                for (var i = 1; i <= Claim.Field(298).count; i++)
                {
                    if (!string.IsNullOrEmpty(Claim.SubValue(298, i, 7).StringValue))
                    {
                        sb.Append("D");
                        break;
                    }
                }
            }

            // Paperwork and K3 sections count when their whole field at claim or line level is
            // non-empty.
            if (FieldsToPrint.Contains("PWK"))
            { sb.Append(Claim.Field(128).StringValue); }
            if (FieldsToPrint.Contains("PWK 2400"))
            { sb.Append(Claim.Field(305).StringValue); }
            if (FieldsToPrint.Contains("K3 2300"))
            { sb.Append(Claim.Field(160).StringValue); }
            if (FieldsToPrint.Contains("K3 2400"))
            { sb.Append(Claim.Field(333).StringValue); }

            if (FieldsToPrint.Contains("NTE 2300"))
            {
                // The claim note counts unless field 136 has exactly one entry whose first
                // sub-value is ADD and whose second is at most 17 characters. Example: one ADD
                // note of 12 characters adds nothing; an 18-character note, or a second note,
                // appends the field.
                if (Claim.Field(136).count != 1 || Claim.SubValue(136, 1, 1).StringValue != "ADD" || Claim.SubValue(136, 1, 2).StringValue.Length > 17)
                { sb.Append(Claim.Field(136).StringValue); }
            }
            // The line-level note field counts whenever it is non-empty.
            if (FieldsToPrint.Contains("NTE 2400"))
            { sb.Append(Claim.Field(345).StringValue); }

            // Runs only when nothing was found so far. Each type check returns "found" or an empty
            // string; a type outside the listed codes adds nothing, which leaves the result false.
            if (sb.Length == 0)
            {
                switch (_claimType)
                {
                    case "P":
                    case "M":
                        sb.Append(CheckForContentProfessional()); break;
                    case "I":
                    case "H":
                        sb.Append(CheckForContentInstitutional()); break;
                    case "D":
                        sb.Append(CheckForContentDental()); break;
                    case "R":
                        sb.Append(CheckForContentReporting()); break;
                }
            }

            return sb.Length != 0;
        }

        /// <summary>
        /// Check for claim type R. Each provider section scans the entries of field 220 with Locate
        /// for a code. On a match, n is the position Locate reports, the sub-value at that position
        /// is appended, and the scan stops. The HI checks append Foo only to make the result
        /// non-empty when a code field has more entries than a fixed count.
        /// </summary>
        public string CheckForContentReporting()
        {
            int n;
            StringBuilder sb = new StringBuilder();

            if (FieldsToPrint.Contains("2310A"))
            {
                // The first entry of field 220 in which Locate finds 71 supplies the appended
                // sub-value.
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("71", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310B"))
            {
                // Same scan, looking for 72.
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("72", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310C"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    // Within one entry, 73 is tried before ZZ; the first entry holding either one
                    // ends the search.
                    if (Claim.Value(220, i).Locate("73", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("ZZ", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310D"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    // A match on 82 counts only when field 227 has a non-empty sub-value at the
                    // same entry and position. Otherwise the scan moves on to the next entry.
                    if (Claim.Value(220, i).Locate("82", out n, "AL"))
                    {
                        if (!string.IsNullOrEmpty(Claim.SubValue(227, i, n).StringValue))
                        {
                            sb.Append("Rendering");
                            break;
                        }
                    }
                }
            }

            if (FieldsToPrint.Contains("2310F"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    // DN is tried before P3 within each entry.
                    if (Claim.Value(220, i).Locate("DN", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("P3", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            // The L2420 section counts when field 346 is non-empty as a whole.
            if (FieldsToPrint.Contains("L2420"))
            { sb.Append(Claim.Field(346).StringValue); }
            if (FieldsToPrint.Contains("HI*BF"))
            {
                // These thresholds compare entry counts. Example: field 184 with 9 entries passes
                // > 8, while 8 entries do not.
                if (Claim.Field(184).count > 8)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BN"))
            {
                if (Claim.Field(182).count > 4)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BG"))
            {
                if (Claim.Field(196).count > 11)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BH"))
            {
                if (Claim.Field(192).count > 8)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BI"))
            {
                if (Claim.Field(189).count > 4)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BE"))
            {
                if (Claim.Field(194).count > 12)
                { sb.Append("Foo"); }
            }

            // LIN 2410 counts when field 352 is non-empty.
            if (FieldsToPrint.Contains("LIN 2410"))
            { sb.Append(Claim.Field(352).StringValue); }

            // Only emptiness matters to CheckForPage2Content; the collected text is thrown away.
            return sb.Length == 0 ? "" : "found";
        }

        /// <summary>
        /// Check for claim type D. It uses the same scanning pattern as the reporting check, with
        /// its own codes per section. Within an entry the codes are tried in the order written, and
        /// the first match wins.
        /// </summary>
        public string CheckForContentDental()
        {
            int n;
            StringBuilder sb = new StringBuilder();
            if (FieldsToPrint.Contains("2310A"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("DN", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("P3", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310B"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    // Like the other 82 checks, this counts only when the field 227 sub-value at
                    // the matched position is non-empty.
                    if (Claim.Value(220, i).Locate("82", out n, "AL"))
                    {
                        if (!string.IsNullOrEmpty(Claim.SubValue(227, i, n).StringValue))
                        {
                            sb.Append("Rendering");
                            break;
                        }
                    }
                }
            }

            if (FieldsToPrint.Contains("2310C"))
            {
                // Four codes tried in turn per entry: 77, FA, LI, then TL.
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("77", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("FA", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("LI", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("TL", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310D"))
            {
                // AS is tried before DD.
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("AS", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("DD", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }
            if (FieldsToPrint.Contains("2310E"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("DQ", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("L2420"))
            { sb.Append(Claim.Field(346).StringValue); }
            // DN2 counts when field 162 is non-empty.
            if (FieldsToPrint.Contains("DN2"))
            { sb.Append(Claim.Field(162).StringValue); }

            if (FieldsToPrint.Contains("HI*BF"))
            {
                // The two counts are added before the test. Example: 5 + 4 = 9 entries pass, while
                // 4 + 4 = 8 do not.
                if (Claim.Field(180).count + Claim.Field(184).count > 8)
                { sb.Append("Foo"); }
            }

            return sb.Length == 0 ? "" : "found";
        }

        public string CheckForContentInstitutional()
        {
            StringBuilder sb = new StringBuilder();
            int n;

            if (FieldsToPrint.Contains("2310A"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("71", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310B"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("72", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310C"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("73", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("ZZ", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310D"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("82", out n, "AL"))
                    {
                        if (!string.IsNullOrEmpty(Claim.SubValue(227, i, n).StringValue))
                        {
                            sb.Append("Rendering");
                            break;
                        }
                    }
                }
            }

            if (FieldsToPrint.Contains("2310E"))
            {
                // The service facility search tries 77, FA, LI, then TL within each entry.
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("77", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("FA", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("LI", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("TL", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310F"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("DN", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                    else if (Claim.Value(220, i).Locate("P3", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("L2420"))
            { sb.Append(Claim.Field(346).StringValue); }
            if (FieldsToPrint.Contains("HI*BF"))
            {
                if (Claim.Field(184).count > 8)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BN"))
            {
                if (Claim.Field(182).count > 4)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BG"))
            {
                if (Claim.Field(196).count > 11)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BH"))
            {
                if (Claim.Field(192).count > 8)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BI"))
            {
                if (Claim.Field(189).count > 4)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BE"))
            {
                if (Claim.Field(194).count > 12)
                { sb.Append("Foo"); }
            }

            // From here on, each section counts when its field is non-empty as a whole.
            if (FieldsToPrint.Contains("CN1"))
            { sb.Append(Claim.Field(138).StringValue); }
            if (FieldsToPrint.Contains("CN1 2400"))
            { sb.Append(Claim.Field(340).StringValue); }
            if (FieldsToPrint.Contains("CRC"))
            { sb.Append(Claim.Field(141).StringValue); }
            if (FieldsToPrint.Contains("CRC 2400"))
            { sb.Append(Claim.Field(339).StringValue); }
            if (FieldsToPrint.Contains("HCP"))
            { sb.Append(Claim.Field(142).StringValue); }
            if (FieldsToPrint.Contains("HCP 2400"))
            { sb.Append(Claim.Field(342).StringValue); }
            if (FieldsToPrint.Contains("CR6"))
            { sb.Append(Claim.Field(147).StringValue); }
            if (FieldsToPrint.Contains("CR7"))
            { sb.Append(Claim.Field(143).StringValue); }
            if (FieldsToPrint.Contains("HSD"))
            { sb.Append(Claim.Field(144).StringValue); }
            if (FieldsToPrint.Contains("HSD 2400"))
            { sb.Append(Claim.Field(341).StringValue); }
            if (FieldsToPrint.Contains("LIN 2410"))
            { sb.Append(Claim.Field(352).StringValue); }

            return sb.Length == 0 ? "" : "found";
        }

        /// <summary>
        /// Check for types P and M. Besides the code scans, it reads StrFormToPrint. For the two
        /// recognized form names, a provider counts only when field 227 holds enough sub-values at
        /// the matched position.
        /// </summary>
        public string CheckForContentProfessional()
        {
            int n;
            StringBuilder sb = new StringBuilder();
            // Flag shared by the 2310A and 2310D loops. It records a match and, when still true at
            // the end of an iteration, stops the loop. The 2310D block clears it first.
            bool ReferringProvider = false;

            if (FieldsToPrint.Contains("2310A"))
            {
                for (int PRIndex = 1; PRIndex <= Claim.Field(220).count; PRIndex++)
                {
                    // DN is tried before P3. When neither is located, the flag stays false and n
                    // is not used, because the && below short-circuits.
                    if (Claim.Value(220, PRIndex).Locate("DN", out n, "AL"))
                    { ReferringProvider = true; }
                    if (!ReferringProvider && Claim.Value(220, PRIndex).Locate("P3", out n, "AL"))
                    { ReferringProvider = true; }
                    // A located entry is tested further only when its field 224 sub-value at
                    // position n is empty. When that sub-value is filled, the flag stays true and
                    // the loop ends with nothing appended.
                    if (ReferringProvider && string.IsNullOrEmpty(Claim.SubValue(224, PRIndex, n).StringValue))
                    {
                        // HCFA1500 needs at least one sub-value in field 227 at the match, and
                        // CMS1500 at least two. Failing that, the flag is cleared and the next
                        // entry is tried. Any other form name leaves the flag set, which ends the
                        // loop without a marker.
                        switch (StrFormToPrint.ToUpper())
                        {
                            case "HCFA1500":
                                if (Claim.SubValue(227, PRIndex, n).count >= 1)
                                { sb.Append("Referring"); }
                                else { ReferringProvider = false; }
                                break;

                            case "CMS1500":
                                if (Claim.SubValue(227, PRIndex, n).count >= 2)
                                { sb.Append("Referring"); }
                                else { ReferringProvider = false; }
                                break;
                        }
                    }
                    if (ReferringProvider) { break; }
                }
            }

            if (FieldsToPrint.Contains("2310B"))
            {
                for (var PRIndex = 1; PRIndex <= Claim.Field(220).count; PRIndex++)
                {
                    if (Claim.Value(220, PRIndex).Locate("82", out n, "AL"))
                    {
                        // The rendering provider counts when either its field 227 sub-value or the
                        // TextValue of field 221 at the same entry and position, with 8 as the
                        // last index, is non-empty.
                        if (!string.IsNullOrEmpty(Claim.SubValue(227, PRIndex, n).StringValue) || !string.IsNullOrEmpty(Claim.TextValue(221, PRIndex, n, 8).StringValue))
                        {
                            sb.Append("Rendering");
                            break;
                        }
                    }
                }
            }

            if (FieldsToPrint.Contains("2310C"))
            {
                for (var PRIndex = 1; PRIndex <= Claim.Field(220).count; PRIndex++)
                {
                    // The first entry where QB is located supplies the appended sub-value.
                    if (Claim.Value(220, PRIndex).Locate("QB", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, PRIndex, n).StringValue);
                        break;
                    }
                }
            }

            // PS1 counts when field 326 is non-empty.
            if (FieldsToPrint.Contains("PS1"))
            { sb.Append(Claim.Field(326).StringValue); }

            // Same flag logic as 2310A, with 77, FA, LI and TL tried in that order. There is no
            // field 224 test, so any located entry goes straight to the form-name check.
            if (FieldsToPrint.Contains("2310D"))
            {
                ReferringProvider = false;
                for (var PRIndex = 1; PRIndex <= Claim.Field(220).count; PRIndex++)
                {
                    if (Claim.Value(220, PRIndex).Locate("77", out n, "AL"))
                    { ReferringProvider = true; }
                    if (!ReferringProvider && Claim.Value(220, PRIndex).Locate("FA", out n, "AL"))
                    { ReferringProvider = true; }
                    if (!ReferringProvider && Claim.Value(220, PRIndex).Locate("LI", out n, "AL"))
                    { ReferringProvider = true; }
                    if (!ReferringProvider && Claim.Value(220, PRIndex).Locate("TL", out n, "AL"))
                    { ReferringProvider = true; }
                    if (ReferringProvider)
                    {
                        switch (StrFormToPrint.ToUpper())
                        {
                            case "HCFA1500":
                                if (Claim.SubValue(227, PRIndex, n).count >= 1)
                                { sb.Append("Facility"); }
                                else { ReferringProvider = false; }
                                break;

                            case "CMS1500":
                                if (Claim.SubValue(227, PRIndex, n).count >= 2)
                                { sb.Append("Facility"); }
                                else { ReferringProvider = false; }
                                break;
                        }
                    }
                    if (ReferringProvider) { break; }
                }
            }

            if (FieldsToPrint.Contains("2310E"))
            {
                for (var PRIndex = 1; PRIndex <= Claim.Field(220).count; PRIndex++)
                {
                    // DQ, PW and 45 are single-code scans; the first entry holding the code
                    // supplies the value.
                    if (Claim.Value(220, PRIndex).Locate("DQ", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, PRIndex, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310EE"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("PW", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("2310F"))
            {
                for (var i = 1; i <= Claim.Field(220).count; i++)
                {
                    if (Claim.Value(220, i).Locate("45", out n, "AL"))
                    {
                        sb.Append(Claim.SubValue(220, i, n).StringValue);
                        break;
                    }
                }
            }

            if (FieldsToPrint.Contains("L2420"))
            { sb.Append(Claim.Field(346).StringValue); }
            if (FieldsToPrint.Contains("L2300"))
            {
                // Any non-empty field 355 adds the DME marker.
                if (!string.IsNullOrEmpty(Claim.Field(355).StringValue))
                { sb.Append("DME"); }
            }
            if (FieldsToPrint.Contains("HI*BF"))
            {
                // Lower thresholds than for institutional claims: more than 4 entries in field
                // 184, and any entry at all in fields 185, 187 or 196.
                if (Claim.Field(184).count > 4)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BP"))
            {
                if (Claim.Field(185).count + Claim.Field(187).count > 0)
                { sb.Append("Foo"); }
            }
            if (FieldsToPrint.Contains("HI*BG"))
            {
                if (Claim.Field(196).count > 0)
                { sb.Append("Foo"); }
            }

            // The remaining sections count when their whole field is non-empty.
            if (FieldsToPrint.Contains("CN1"))
            { sb.Append(Claim.Field(138).StringValue); }
            if (FieldsToPrint.Contains("CN1 2400"))
            { sb.Append(Claim.Field(340).StringValue); }
            if (FieldsToPrint.Contains("CR1"))
            { sb.Append(Claim.Field(139).StringValue); }
            if (FieldsToPrint.Contains("CR1 2400"))
            { sb.Append(Claim.Field(335).StringValue); }
            if (FieldsToPrint.Contains("CR2"))
            { sb.Append(Claim.Field(140).StringValue); }
            if (FieldsToPrint.Contains("CR2 2400"))
            { sb.Append(Claim.Field(336).StringValue); }
            if (FieldsToPrint.Contains("CR3"))
            { sb.Append(Claim.Field(337).StringValue); }
            if (FieldsToPrint.Contains("CR5"))
            { sb.Append(Claim.Field(338).StringValue); }
            if (FieldsToPrint.Contains("CRC"))
            { sb.Append(Claim.Field(141).StringValue); }
            if (FieldsToPrint.Contains("CRC 2400"))
            { sb.Append(Claim.Field(339).StringValue); }
            if (FieldsToPrint.Contains("HCP"))
            { sb.Append(Claim.Field(142).StringValue); }
            if (FieldsToPrint.Contains("HCP 2400"))
            { sb.Append(Claim.Field(342).StringValue); }
            if (FieldsToPrint.Contains("CR7"))
            { sb.Append(Claim.Field(143).StringValue); }
            if (FieldsToPrint.Contains("HSD"))
            { sb.Append(Claim.Field(144).StringValue); }
            if (FieldsToPrint.Contains("HSD 2400"))
            { sb.Append(Claim.Field(341).StringValue); }
            // Line LIN data is keyed here on L2410, as in PrepareToPrintProfessional, while the
            // institutional and reporting code uses LIN 2410.
            if (FieldsToPrint.Contains("L2410"))
            { sb.Append(Claim.Field(352).StringValue); }
            if (FieldsToPrint.Contains("MEA"))
            { sb.Append(Claim.Field(343).StringValue); }

            return sb.Length == 0 ? "" : "found";
        }

        /// <summary>
        /// Must run after Claim is set. It takes the claim type from field 130, replacing any value
        /// set through ClaimType, and calls the builder for that type. A type outside P, M, I, H, D
        /// and R adds no segments, and PrintForm then paints only the header. It finishes by
        /// resetting the paging state for page one.
        /// </summary>
        public void PrepareToPrintForm()
        {
            ClaimType = Claim.Field(130).StringValue;
            // Counts the service lines from field 290; the segments can read it through this form.
            LineCount = Claim.Field(290).count;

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

            // mImageHeight is static on AddISegment, so every segment shares this value; PrintForm
            // lowers it to 10 once a page overflows.
            AddISegment.mImageHeight = 11;
            _startSegment = 0;
        }

        /// <summary>
        /// Draws the title and a rule under it on the first page only; later pages start directly
        /// with segments.
        /// </summary>
        public void PaintHeader()
        {
            if (PageNumber > 1) { return; }

            // This local font, 16 * 3.6 = 57.6, hides the HeaderFont field inside this method.
            Font HeaderFont = PrintForms.Arial.CreateFont(16 * 3.6f, FontStyle.Bold);
            oPrinter.DrawString(@"Additional Claim Information in the 837 Record", HeaderFont, PaintBrush, 45, 6);
            oPrinter.DrawLine(DrawPen, 10, 13, 200, 13);
        }

        /// <summary>
        /// Registers a segment that can show claim-level data, line-level data, or both. Each
        /// non-empty section name found in FieldsToPrint sets its flag, and the segment is added
        /// once even when both match. Example: AddWithLines(new REF(this), L2300, "") can set only
        /// HasClaim.
        /// </summary>
        public void AddWithLines(AddISegmentWithLines segm, string claimField = "", string linesFiels = "")
        {
            bool included = false;
            if (!string.IsNullOrEmpty(claimField))
            {
                if (FieldsToPrint.Contains(claimField))
                {
                    segm.HasClaim = true;
                    included = true;
                }
            }
            if (!string.IsNullOrEmpty(linesFiels))
            {
                if (FieldsToPrint.Contains(linesFiels))
                {
                    segm.HasLines = true;
                    included = true;
                }
            }
            // A segment with neither of its sections selected is dropped and never painted.
            if (included) { segments.Add(segm); }
        }

        /// <summary>
        /// The order of the Add calls is the print order. 2000A adds two segments, the billing
        /// provider and a SecondaryProvider labelled Billing Provider. 2310A adds two, referring
        /// and primary care, and L2400 adds LineSV5 before LineSV1.
        /// </summary>
        public void PrepareToPrintProfessional()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) { segments.Add(new Envelope(this)); }
            if (FieldsToPrint.Contains("2000A")) { segments.Add(new BillingProvider(this, NoPayToProviderInBox33CMS)); segments.Add(new SecondaryProvider(this, "Billing Provider")); }
            if (FieldsToPrint.Contains("2010AB")) { segments.Add(new PayToProvider(this)); }
            if (FieldsToPrint.Contains("2010AC")) { segments.Add(new PayToPlan(this)); }
            if (FieldsToPrint.Contains("2010BC")) { segments.Add(new ResponsibleParty(this)); }
            if (FieldsToPrint.Contains("2010BD")) { segments.Add(new CreditCardHolder(this)); }
            if (FieldsToPrint.Contains("2010BB")) { segments.Add(new DataReceiver(this)); }
            if (FieldsToPrint.Contains("2000B")) { segments.Add(new Subscriber(this)); }
            if (FieldsToPrint.Contains("2000C")) { segments.Add(new Patient(this)); }
            if (FieldsToPrint.Contains("2310A")) { segments.Add(new SecondaryProvider(this, "Referring Provider")); segments.Add(new SecondaryProvider(this, "Primary Care Provider")); }
            if (FieldsToPrint.Contains("2310B")) { segments.Add(new SecondaryProvider(this, "Rendering Provider")); }
            if (FieldsToPrint.Contains("2310C")) { segments.Add(new SecondaryProvider(this, "Purchased Service Provider")); }
            if (FieldsToPrint.Contains("2310D")) { segments.Add(new SecondaryProvider(this, "Service Facility")); }
            if (FieldsToPrint.Contains("2310E")) { segments.Add(new SecondaryProvider(this, "Supervising Physician")); }
            if (FieldsToPrint.Contains("2310EE")) { segments.Add(new SecondaryProvider(this, "Pick-up Location")); }
            if (FieldsToPrint.Contains("2310F")) { segments.Add(new SecondaryProvider(this, "Drop-off Location")); }
            if (FieldsToPrint.Contains("PS1")) { segments.Add(new PS1(this)); }
            if (FieldsToPrint.Contains("L2400")) { segments.Add(new LineSV5(this)); }
            if (FieldsToPrint.Contains("L2400")) { segments.Add(new LineSV1(this)); }
            if (FieldsToPrint.Contains("L2420")) { segments.Add(new LineLevelProviders(this)); }
            if (FieldsToPrint.Contains("L2300")) { segments.Add(new CLM(this)); }
            // REF, DTP and AMT share the L2300 and L2400 selections, so choosing either one adds
            // all three with the matching flags.
            AddWithLines(new REF(this), "L2300", "L2400");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "L2400");
            AddWithLines(new PWK(this), "PWK", "PWK 2400");
            AddWithLines(new K3(this), "K3 2300", "K3 2400");
            AddWithLines(new NTE(this), "NTE 2300", "NTE 2400");

            // The HI sections each add a dedicated segment; HI*BG uses the professional variant of
            // AddICodes.
            if (FieldsToPrint.Contains("HI*BF")) { segments.Add(new AddlDiagnosis(this)); }
            if (FieldsToPrint.Contains("HI*BP")) { segments.Add(new AddIAnesthesiaCodes(this)); }
            if (FieldsToPrint.Contains("HI*BG")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ConditionCodesProf)); }
            AddWithLines(new CN1(this), "CN1", "CN1 2400");
            AddWithLines(new CR1(this), "CR1", "CR1 2400");
            AddWithLines(new CR2(this), "CR2", "CR2 2400");
            if (FieldsToPrint.Contains("CR3")) { segments.Add(new LineCR3(this)); }
            if (FieldsToPrint.Contains("CR5")) { segments.Add(new LineCR5(this)); }
            AddWithLines(new CRC(this), "CRC", "CRC 2400");
            if (FieldsToPrint.Contains("QTY 2400")) { segments.Add(new QTY2400(this)); }
            AddWithLines(new HCP(this), "HCP", "HCP 2400");
            if (FieldsToPrint.Contains("CR7")) { segments.Add(new CR7(this)); }
            AddWithLines(new HSD(this), "HSD", "HSD 2400");
            if (FieldsToPrint.Contains("L2410")) { segments.Add(new LineLIN(this)); }
            if (FieldsToPrint.Contains("MEA")) { segments.Add(new LineMEA(this)); }
            if (FieldsToPrint.Contains("L2440")) { segments.Add(new FormIdCodes(this)); }
        }

        /// <summary>
        /// Institutional order: 2310A to 2310F carry institutional labels, L2420 precedes CLM, and
        /// the HI sections map to AddICodes variants chosen by TypeOfHiCodes.
        /// </summary>
        public void PrepareToPrintInstitutional()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) { segments.Add(new Envelope(this)); }
            if (FieldsToPrint.Contains("2000A")) { segments.Add(new BillingProvider(this, NoPayToProviderInBox33CMS)); segments.Add(new SecondaryProvider(this, "Billing Provider")); }
            if (FieldsToPrint.Contains("2010AB")) { segments.Add(new PayToProvider(this)); }
            if (FieldsToPrint.Contains("2010AC")) { segments.Add(new PayToPlan(this)); }
            if (FieldsToPrint.Contains("2010BB")) { segments.Add(new DataReceiver(this)); }
            if (FieldsToPrint.Contains("2010BC")) { segments.Add(new ResponsibleParty(this)); }
            if (FieldsToPrint.Contains("2010BD")) { segments.Add(new CreditCardHolder(this)); }
            if (FieldsToPrint.Contains("2000B")) { segments.Add(new Subscriber(this)); }
            if (FieldsToPrint.Contains("2000C")) { segments.Add(new Patient(this)); }
            if (FieldsToPrint.Contains("2310A")) { segments.Add(new SecondaryProvider(this, "Attending Provider")); }
            if (FieldsToPrint.Contains("2310B")) { segments.Add(new SecondaryProvider(this, "Operating Physician")); }
            if (FieldsToPrint.Contains("2310C")) { segments.Add(new SecondaryProvider(this, "Other Physician")); }
            if (FieldsToPrint.Contains("2310D")) { segments.Add(new SecondaryProvider(this, "Rendering Provider")); }
            if (FieldsToPrint.Contains("2310E")) { segments.Add(new SecondaryProvider(this, "Service Facility")); }
            if (FieldsToPrint.Contains("2310F")) { segments.Add(new SecondaryProvider(this, "Referring Provider")); }
            if (FieldsToPrint.Contains("L2420")) { segments.Add(new LineLevelProviders(this)); }
            if (FieldsToPrint.Contains("L2300")) { segments.Add(new CLM(this)); }
            if (FieldsToPrint.Contains("L2400")) { segments.Add(new LineSV1(this)); }
            AddWithLines(new REF(this), "L2300", "L2400");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "L2400");
            AddWithLines(new PWK(this), "PWK", "PWK 2400");
            AddWithLines(new K3(this), "K3 2300", "K3 2400");
            AddWithLines(new NTE(this), "NTE 2300", "NTE 2400");

            // The HI*BF segment here is AddIDiagnosisCodes, unlike the professional builder's
            // AddlDiagnosis.
            if (FieldsToPrint.Contains("HI*BF")) { segments.Add(new AddIDiagnosisCodes(this)); }
            if (FieldsToPrint.Contains("HI*BN")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ECodes)); }
            if (FieldsToPrint.Contains("HI*BI")) { segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceSpanCodes)); }
            if (FieldsToPrint.Contains("HI*BH")) { segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceCodes)); }
            if (FieldsToPrint.Contains("HI*BE")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ValueCodes)); }
            if (FieldsToPrint.Contains("HI*BG")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ConditionCodes)); }
            if (FieldsToPrint.Contains("HI*DR")) { segments.Add(new DRG(this)); }
            if (FieldsToPrint.Contains("HI*TC")) { segments.Add(new TreatmentCodes(this)); }
            if (FieldsToPrint.Contains("HI*BQ/BO")) { segments.Add(new AddIProcedureCodes(this)); }
            if (FieldsToPrint.Contains("QTY")) { segments.Add(new QTY(this)); }
            AddWithLines(new CN1(this), "CN1", "CN1 2400");
            AddWithLines(new CRC(this), "CRC", "CRC 2400");
            AddWithLines(new HCP(this), "HCP", "HCP 2400");
            if (FieldsToPrint.Contains("CR7")) { segments.Add(new CR7(this)); }
            AddWithLines(new HSD(this), "HSD", "HSD 2400");
            if (FieldsToPrint.Contains("CR6")) { segments.Add(new CR6(this)); }
            if (FieldsToPrint.Contains("LIN 2410")) { segments.Add(new LineLIN(this)); }
        }

        /// <summary>
        /// Dental builder: 2000A adds only BillingProvider, and 2310A again adds referring and
        /// primary care providers.
        /// </summary>
        public void PrepareToPrintDental()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) { segments.Add(new Envelope(this)); }
            if (FieldsToPrint.Contains("2000A")) { segments.Add(new BillingProvider(this, NoPayToProviderInBox33CMS)); }
            if (FieldsToPrint.Contains("2010AB")) { segments.Add(new PayToProvider(this)); }
            if (FieldsToPrint.Contains("2010AC")) { segments.Add(new PayToPlan(this)); }
            if (FieldsToPrint.Contains("2010BB")) { segments.Add(new DataReceiver(this)); }
            if (FieldsToPrint.Contains("2010BC")) { segments.Add(new ResponsibleParty(this)); }
            if (FieldsToPrint.Contains("2010BD")) { segments.Add(new CreditCardHolder(this)); }
            if (FieldsToPrint.Contains("2000B")) { segments.Add(new Subscriber(this)); }
            if (FieldsToPrint.Contains("2000C")) { segments.Add(new Patient(this)); }
            if (FieldsToPrint.Contains("2310A")) { segments.Add(new SecondaryProvider(this, "Referring Provider")); segments.Add(new SecondaryProvider(this, "Primary Care Provider")); }
            if (FieldsToPrint.Contains("2310B")) { segments.Add(new SecondaryProvider(this, "Rendering Provider")); }
            if (FieldsToPrint.Contains("2310C")) { segments.Add(new SecondaryProvider(this, "Service Facility")); }
            if (FieldsToPrint.Contains("2310D")) { segments.Add(new SecondaryProvider(this, "Assistant Surgeon")); }
            if (FieldsToPrint.Contains("2310E")) { segments.Add(new SecondaryProvider(this, "Supervising Physician")); }
            if (FieldsToPrint.Contains("L2400")) { segments.Add(new LineSV1(this)); }
            if (FieldsToPrint.Contains("L2420")) { segments.Add(new LineLevelProviders(this)); }
            if (FieldsToPrint.Contains("L2300")) { segments.Add(new CLM(this)); }
            AddWithLines(new REF(this), "L2300", "L2400");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "L2400");
            // PWK is registered without a line section, so selecting PWK 2400 alone adds no PWK
            // segment for dental claims.
            AddWithLines(new PWK(this), "PWK");
            AddWithLines(new NTE(this), "NTE 2300", "NTE 2400");
            if (FieldsToPrint.Contains("HI*BF")) { segments.Add(new DiagnosisCodes(this)); }
            AddWithLines(new HCP(this), "HCP", "HCP 2400");
            if (FieldsToPrint.Contains("DN2")) { segments.Add(new DN2(this)); }
        }

        /// <summary>
        /// Reporting builder: BillingProvider receives the label Service Provider, and there are no
        /// pay-to, receiver, responsible-party or card-holder sections.
        /// </summary>
        public void PrepareToPrintReporting()
        {
            if (FieldsToPrint.Contains("EDI_Envelope")) { segments.Add(new Envelope(this)); }
            if (FieldsToPrint.Contains("2000A")) { segments.Add(new BillingProvider(this, "Service Provider", NoPayToProviderInBox33CMS)); }
            if (FieldsToPrint.Contains("2000B")) { segments.Add(new Subscriber(this)); }
            if (FieldsToPrint.Contains("2000C")) { segments.Add(new Patient(this)); }
            if (FieldsToPrint.Contains("2310A")) { segments.Add(new SecondaryProvider(this, "Attending Provider")); }
            if (FieldsToPrint.Contains("2310B")) { segments.Add(new SecondaryProvider(this, "Operating Physician")); }
            if (FieldsToPrint.Contains("2310C")) { segments.Add(new SecondaryProvider(this, "Other Physician")); }
            if (FieldsToPrint.Contains("2310D")) { segments.Add(new SecondaryProvider(this, "Rendering Provider")); }
            if (FieldsToPrint.Contains("2310F")) { segments.Add(new SecondaryProvider(this, "Referring Provider")); }
            if (FieldsToPrint.Contains("L2300")) { segments.Add(new CLM(this)); }
            if (FieldsToPrint.Contains("L2400")) { segments.Add(new LineSV1(this)); }
            // REF, AMT, K3 and NTE are registered at claim level only, so their line selections
            // have no effect here; DTP keeps both levels.
            AddWithLines(new REF(this), "L2300", "");
            AddWithLines(new DTP(this), "L2300", "L2400");
            AddWithLines(new AMT(this), "L2300", "");
            AddWithLines(new PWK(this), "PWK");
            AddWithLines(new K3(this), "K3 2300", "");
            AddWithLines(new NTE(this), "NTE 2300", "");

            if (FieldsToPrint.Contains("HI*BF")) { segments.Add(new AddIDiagnosisCodes(this)); }
            if (FieldsToPrint.Contains("HI*BN")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ECodes)); }
            if (FieldsToPrint.Contains("HI*DR")) { segments.Add(new DRG(this)); }
            if (FieldsToPrint.Contains("HI*BQ/BO")) { segments.Add(new AddIProcedureCodes(this)); }
            if (FieldsToPrint.Contains("HI*BI")) { segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceSpanCodes)); }
            if (FieldsToPrint.Contains("HI*BH")) { segments.Add(new AddICodes(this, TypeOfHiCodes.OccurenceCodes)); }
            if (FieldsToPrint.Contains("HI*BE")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ValueCodes)); }
            if (FieldsToPrint.Contains("HI*BG")) { segments.Add(new AddICodes(this, TypeOfHiCodes.ConditionCodes)); }
            if (FieldsToPrint.Contains("LIN 2410")) { segments.Add(new LineLIN(this)); }
            if (FieldsToPrint.Contains("L2420")) { segments.Add(new LineLevelProviders(this)); }
        }

        /// <summary>
        /// Paints one page per call. Returns true when every remaining segment fitted. Returns
        /// false as soon as a segment's Paint reports that it did not fit, after storing that
        /// segment's index so that the next call starts with the same segment.
        /// </summary>
        public bool PrintForm()
        {
            PaintHeader();

            // Starts at _startSegment, which is 0 on the first page and the unfinished segment on
            // later pages.
            for (var i = _startSegment; i < segments.Count; i++)
            {
                AddISegment segm = segments[i];
                bool ok = segm.Paint();
                if (!ok)
                {
                    // Later pages use 10 instead of the 11 set by PrepareToPrintForm; because the
                    // field is static, every segment sees the change.
                    AddISegment.mImageHeight = 10;
                    _startSegment = i;
                    return false;   // Not done painting
                }
            }
            return true;
        }

        /// <summary>
        /// Empties the segment list so the next PrepareToPrintForm starts fresh. _startSegment is
        /// not reset here; PrepareToPrintForm does that.
        /// </summary>
        public void EndPrintForm()
        {
            if (segments == null) { return; }
            segments.Clear();
        }

    }
}
