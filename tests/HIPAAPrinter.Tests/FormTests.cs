/*
 * Renders claim forms, the additional-information page, the COB page and claim status documents
 * onto blank ImageSharp pages. Each test draws twice, changing one input, and uses
 * Pages.Difference to get the bounding rectangle of the pixels that changed. Pages.Inside then
 * checks that rectangle against the expected box, or two rectangles are compared with each other.
 * Drawing is queued on the form's oPrinter and only reaches the page when DoMutations runs, so
 * every helper calls it last. For documents that span pages, each PrintPage call needs its page
 * set through SetGraphics first; it returns false while more pages remain.
 */
using System;
using System.Globalization;
using DynamicArrayNamespace;
using HIPAAPrinter.kernel837;
using HIPAAPrinter.kernelCS;
using HIPAAPrinter.templates837;
using SixLabors.Fonts;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace HIPAAPrinter.Tests
{
    /// <summary>
    /// Each form and document is drawn twice, from a claim without and with one item of data; the pixels
    /// that differ must lie in the box that item belongs to, and the page keeps its size.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Any type string not listed, "ada2012" included, falls through to the ADA 2012 form.
        /// </summary>
        private static HIPPAForms NewForm(string type, Image<Rgba32> page) => type switch
        {
            "cms1500" => new CMS1500form(page, PrintColor.Red, false, false, false, false, false, false, false, false, false),
            "cms1500_0212" => new CMS1500_0212form(page, false, PrintColor.Red, false, false, true, false, false, false, false, false),
            "cms1500_0212fax" => new CMS1500_0212FaxForm(page, false, PrintColor.Red, false, false, false, false, false, false, false, false),
            "hcfa1500" => new HCFA1500form(page, PrintColor.Red, false, false),
            "ub04" => new UB04FaxForm(page, PrintColor.Red, false, false, false, false),
            "ub92" => new UB92form(page, PrintColor.Red),
            "ada2000" => new ADA2000form(page, PrintColor.Red),
            "ada2004" => new ADA2004form(page, PrintColor.Red),
            "ada2006" => new ADA2006form(page, PrintColor.Red),
            _ => new ADA2012form(page, PrintColor.Red),
        };

        /// <summary>
        /// Draws the printed form at the given scale, then the header data, in that order.
        /// </summary>
        private static Image<Rgba32> DrawForm(string type, float scale, string patientLastName)
        {
            var claim = new DynamicArray();
            claim.Value(90, 1).StringValue = patientLastName;
            // A first name is set only with a last name, so the "without" drawing leaves both
            // fields empty.
            claim.Value(91, 1).StringValue = patientLastName == "" ? "" : "JOHN";
            var page = Pages.Blank();
            HIPPAForms form = NewForm(type, page);
            form.PrepareToPrintForm(claim);
            form.PaintForm(false, scale);
            form.WriteHeader(claim);
            form.oPrinter.DoMutations();
            return page;
        }

        // the claim's header data on a blank page of the form
        private static Image<Rgba32> DrawHeader(string type, DynamicArray claim)
        {
            var page = Pages.Blank();
            HIPPAForms form = NewForm(type, page);
            form.PrepareToPrintForm(claim);
            form.WriteHeader(claim);
            form.oPrinter.DoMutations();
            return page;
        }

        // box of the patient's (ADA: subscriber's) name, in mm: CMS/HCFA box 2, UB-04 8b, UB-92 12, ADA 8 and 20
        [Theory]
        [InlineData("cms1500", 1f, 8, 41, 76, 49)]
        [InlineData("cms1500_0212", 1f, 0, 0, 0, 0)]
        [InlineData("cms1500_0212fax", 1f, 0, 0, 0, 0)]
        [InlineData("hcfa1500", 1f, 8, 41, 76, 49)]
        [InlineData("ub04", 0.95f, 0, 0, 0, 0)]
        [InlineData("ub92", 1f, 7, 22, 82, 29)]
        [InlineData("ada2000", 1f, 16, 40, 81, 47)]
        [InlineData("ada2004", 1f, 110.8f, 80.5f, 207, 101)]
        [InlineData("ada2006", 1f, 110.8f, 80.5f, 207, 101)]
        [InlineData("ada2012", 1f, 110.8f, 80.5f, 207, 101)]
        public void ClaimForm_PrintsThePatientNameInItsBox(string type, float scale, float x1, float y1, float x2, float y2)
        {
            using var without = DrawForm(type, scale, "");
            using var with = DrawForm(type, scale, "DOE");

            // An upper-right corner of 0 marks the forms whose box is taken from their own grid.
            // The cast requires these forms to be FaximileForm instances, and GetRect turns the
            // given cell rectangle into page coordinates.
            if (x2 == 0) // grid forms: the box from the form's own cells (CMS-1500 02/12 box 2, UB-04 8b)
            {
                var grid = (FaximileForm)NewForm(type, Pages.Blank());
                var box = type == "ub04" ? grid.GetRect(new RectangleF(1, 6, 29, 1)) : grid.GetRect(new RectangleF(0, 10, 29, 2));
                (x1, y1, x2, y2) = (box.Left, box.Top, box.Right, box.Bottom);
            }
            // Scaling the drawing must not change the page size.
            Assert.Equal((Pages.Width, Pages.Height), (with.Width, with.Height));
            Rectangle ink = Pages.Difference(without, with);
            // Ink is the bounding box of all changed pixels, so stray ink anywhere on the page
            // makes it fail.
            Assert.True(Pages.Inside(ink, x1, y1, x2, y2, scale), $"{type}: name drawn at {ink}");
        }

        // the claim date (field 3, 03/04/2024) prints alike whatever the machine's culture
        [Fact]
        public void DentalForm_PrintsTheClaimDateAlikeUnderANonUsCulture()
        {
            // The culture is set for the drawing only and restored in finally, so a failing draw
            // does not leave the culture changed for other tests.
            Image<Rgba32> Draw(string culture)
            {
                var saved = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo(culture);
                try
                {
                    var claim = new DynamicArray();
                    // The date is given in the claim's stored form and is left for the form to
                    // format.
                    claim.Value(3, 1).StringValue = "20518";
                    return DrawHeader("ada2012", claim);
                }
                finally
                {
                    CultureInfo.CurrentCulture = saved;
                }
            }

            using var us = Draw("en-US");
            using var gb = Draw("en-GB");
            // en-US and en-GB order day and month differently, so any culture-dependent formatting
            // shows up as a difference.
            Assert.True(Pages.Difference(us, gb).IsEmpty, Pages.Difference(us, gb).ToString());
        }

        // UB-92 block 51: each payer's row shows that payer's provider number (field 29)
        [Fact]
        public void Ub92Form_PrintsEachPayersOwnProviderNumber()
        {
            Image<Rgba32> Draw(string second)
            {
                var claim = new DynamicArray();
                // Values 1 and 2 of field 50 make a primary and a secondary payer.
                claim.Value(50, 1).StringValue = "P";
                claim.Value(50, 2).StringValue = "S";
                claim.Value(29, 1).StringValue = "1111111";
                // Only the second payer's provider number changes between drawings, so all ink
                // changes must fall in that payer's row.
                claim.Value(29, 2).StringValue = second;
                return DrawHeader("ub92", claim);
            }

            using var shortNumber = Draw("2");
            using var longNumber = Draw("2222222");
            Rectangle ink = Pages.Difference(shortNumber, longNumber);
            Assert.True(Pages.Inside(ink, 70, 172, 103, 177), ink.ToString());   // the second payer's row, before 52
        }

        [Fact]
        public void AdditionalInformationPage_PrintsK3DataInTheSegmentBoxes()
        {
            Image<Rgba32> Draw(string k3)
            {
                var claim = new DynamicArray();
                claim.Field(130).StringValue = "P";
                claim.Field(160).StringValue = k3;
                // The array arguments are passed empty; the page content comes from the claim.
                var form = new AddIform(new string[17], new string[9], new string[7], false, PrintColor.Red) { ClaimType = "P" };
                var page = Pages.Blank();
                form.SetGraphics(page, PrintColor.Red);
                // CheckForPage2Content must find something to print before the page is prepared
                // and printed.
                Assert.True(form.CheckForPage2Content(claim));
                form.PrepareToPrintForm();
                // PrintForm returns true here because the content fits on one page.
                Assert.True(form.PrintForm());
                form.oPrinter.DoMutations();
                return page;
            }

            using var without = Draw("");
            using var with = Draw("K3 FREE FORM DATA");

            Assert.True(Pages.Inside(Pages.Difference(without, with), 4.8f, 13, 200.2f, 255));   // the segment boxes span 5..200 mm
        }

        // a single service line's procedure description (SV101-7) needs the additional-information page
        [Fact]
        public void AdditionalInformationPage_IsNeededForTheOnlyLinesProcedureDescription()
        {
            var claim = new DynamicArray();
            claim.SubValue(298, 1, 7).StringValue = "KNEE BRACE";
            var form = new AddIform(new string[17], new string[9], new string[7], false, PrintColor.Red) { ClaimType = "P", FieldsToPrint = new[] { "L2400" } };

            Assert.True(form.CheckForPage2Content(claim));
        }

        // dental Diagnosis Codes: the label fills the first cell, so the fourth code starts the second row
        [Fact]
        public void AdditionalInformationPage_PrintsTheFourthDiagnosisCodeBelowTheLabelRow()
        {
            Image<Rgba32> Draw(int index, string code)
            {
                var claim = new DynamicArray();
                claim.Field(130).StringValue = "D";
                // Every code is K021 except the one at index, which takes the given code.
                // Comparing a changed first code with a changed fourth code locates each one's
                // row.
                for (int i = 1; i <= 4; i++) claim.SubValue(184, i, 1).StringValue = i == index ? code : "K021";
                var form = new AddIform(new string[17], new string[9], new string[7], false, PrintColor.Red) { FieldsToPrint = new[] { "HI*BF" } };
                var page = Pages.Blank();
                form.SetGraphics(page, PrintColor.Red);
                // Called for its effect before PrepareToPrintForm; its result is not asserted in
                // this test.
                form.CheckForPage2Content(claim);
                form.PrepareToPrintForm();
                Assert.True(form.PrintForm());
                form.oPrinter.DoMutations();
                return page;
            }

            using var first = Draw(1, "K021");
            using var firstChanged = Draw(1, "WWWWW");
            using var fourth = Draw(4, "K021");
            using var fourthChanged = Draw(4, "WWWWW");
            Rectangle labelRow = Pages.Difference(first, firstChanged), code4 = Pages.Difference(fourth, fourthChanged);
            // The fourth code's ink must start at or below the bottom of the row holding the first
            // code.
            Assert.True(!labelRow.IsEmpty && code4.Top >= labelRow.Bottom, $"first code {labelRow}, fourth code {code4}");
        }

        // a contract line without claim contract data: its "Line" label sits beside its row, below the section header
        [Fact]
        public void AdditionalInformationPage_PrintsTheLineContractLabelBesideItsRow()
        {
            Image<Rgba32> Draw(int line)
            {
                var claim = new DynamicArray();
                claim.Field(130).StringValue = "P";
                claim.Value(290, 2).StringValue = "99213";
                claim.SubValue(340, line, 1).StringValue = "02";
                var form = new AddIform(new string[17], new string[9], new string[7], false, PrintColor.Red) { ClaimType = "P", FieldsToPrint = new[] { "CN1 2400" } };
                var page = Pages.Blank();
                form.SetGraphics(page, PrintColor.Red);
                Assert.True(form.CheckForPage2Content(claim));
                form.PrepareToPrintForm();
                Assert.True(form.PrintForm());
                form.oPrinter.DoMutations();
                return page;
            }

            using var first = Draw(1);
            using var second = Draw(2);
            Rectangle ink = Pages.Difference(first, second);
            Assert.True(Pages.Inside(ink, 5, 26, 20, 36), ink.ToString());   // the label cell: header at 21 mm, rows 26..36 mm
        }

        /// <summary>The COB page of a claim with a secondary payer whose field (value 2) holds the text.</summary>
        private static Image<Rgba32> DrawCob(int field, string text)
        {
            var claim = new DynamicArray();
            claim.Value(50, 1).StringValue = "P";
            claim.Value(50, 2).StringValue = "S";
            // Value 2 is the secondary payer set up just above, so the text belongs to the other
            // payer.
            claim.Value(field, 2).StringValue = text;
            var form = new COBform(PrintColor.Red);
            var page = Pages.Blank();
            form.SetGraphics(page, PrintColor.Red);
            Assert.True(form.PrintForm(claim));
            form.oPrinter.DoMutations();
            return page;
        }

        [Fact]
        public void CobPage_PrintsTheOtherPayersGroupNameInItsField()
        {
            using var without = DrawCob(52, "");
            using var with = DrawCob(52, "GROUP 77");

            // after "Group Name:" (70 mm), before "Filing Code:" (130 mm), in print-size letters (not GDI's point size)
            Rectangle ink = Pages.Difference(without, with);
            // The height check requires the letters to come out at print size; far smaller ink
            // fails it even when inside the field.
            Assert.True(Pages.Inside(ink, 91, 10, 130, 40) && ink.Height > 15, ink.ToString());
        }

        [Fact]
        public void CobPage_PrintsTheOtherSubscribersCityWithoutAStreetAddress()
        {
            // A short and a long city give ink whose difference runs over the city field, with no
            // street address set.
            using var shortName = DrawCob(67, "X");
            using var longName = DrawCob(67, "SPRINGFIELD");

            // the other subscriber's city, after its label (22 mm), before "State" (70 mm)
            Rectangle ink = Pages.Difference(shortName, longName);
            Assert.True(Pages.Inside(ink, 22, 10, 70, 80), ink.ToString());
        }

        /// <summary>
        /// Fonts shared by the claim status documents. Each size is a point size multiplied by the
        /// same factor.
        /// </summary>
        private static readonly Font Header = PrintForms.Arial.CreateFont(12 * 3.6f, FontStyle.Bold),
            Label = PrintForms.Arial.CreateFont(8 * 3.6f), Data = PrintForms.Arial.CreateFont(8 * 3.6f, FontStyle.Bold),
            Title = PrintForms.Arial.CreateFont(16 * 3.6f, FontStyle.Bold);

        [Theory]
        [InlineData("276")]
        [InlineData("277")]
        [InlineData("277CA")]
        public void ClaimStatusDocument_PrintsThePayerNameBesideItsLabel(string type)
        {
            Image<Rgba32> Draw(string payer)
            {
                var record = new DynamicArray();
                record.Value(20, 2).StringValue = payer;
                // The 277CA document takes an extra first argument and is driven by hand, with
                // SetGraphics before SetRecord as in Print.
                if (type == "277CA")
                {
                    var page = Pages.Blank();
                    var ca = new PrintForm277CA("", PrintColor.Black, Header, Label, Data, Title);
                    ca.SetGraphics(page, PrintColor.Black);
                    ca.SetRecord(record, 1);
                    ca.BeginPrint();
                    Assert.True(ca.PrintPage());
                    ca.oPrinter.DoMutations();
                    return page;
                }
                return Print(type == "276"
                    ? new PrintForm276(PrintColor.Black, Header, Label, Data, Title)
                    : new PrintForm277(PrintColor.Black, Header, Label, Data, Title), record);
            }

            using var without = Draw("");
            using var with = Draw("ACME HEALTH PLAN");

            // after "Payer:" (23 mm), before the next column (110 mm)
            Assert.True(Pages.Inside(Pages.Difference(without, with), 23, 15, 110, 60), type);
        }

        // the provider's ID (NM1) and the claim's REF labels come from the code tables, each before its value
        [Theory]
        [InlineData("XX", 30, 8, 30, 9)]
        [InlineData("1K", 38, 1, 39, 1)]
        public void ClaimStatusResponse_PrintsTheCodesLabelBeforeItsValue(string code, int codeField, int codeValue, int field, int value)
        {
            Image<Rgba32> Draw(string c, string v)
            {
                var record = new DynamicArray();
                record.Value(codeField, codeValue).StringValue = c;
                record.Value(field, value).StringValue = v;
                return Print(new PrintForm277(PrintColor.Black, Header, Label, Data, Title), record);
            }

            // Three drawings: an unknown code with no value, the known code with no value, and the
            // known code with a value.
            using var unknown = Draw("ZZ", "");
            using var label = Draw(code, "");
            using var both = Draw(code, "1234567890");
            // The first difference holds only the label the code table gives for the known code;
            // the second holds only the value.
            Rectangle labelInk = Pages.Difference(unknown, label), valueInk = Pages.Difference(label, both);
            // Trace for "XX": its code goes in field 30 value 8 and the number in field 30 value
            // 9, and the label's right edge must lie left of the number.
            Assert.True(!labelInk.IsEmpty && labelInk.Right < valueInk.Left, $"label {labelInk}, value {valueInk}");
        }

        // a 277CA provider's first reference (field 33) starts the left column
        [Fact]
        public void ClaimAcknowledgment_PrintsTheProvidersFirstReferenceInTheLeftColumn()
        {
            Image<Rgba32> Draw(string value)
            {
                var record = new DynamicArray();
                // Field 13 holds the version string that selects the 277CA layout within
                // PrintForm277.
                record.Field(13).StringValue = "005010X214";
                record.SubValue(33, 1, 1).StringValue = "1K";
                // Field 33 subvalue 1 holds the qualifier and subvalue 2 holds the reference
                // itself.
                record.SubValue(33, 2, 1).StringValue = value;
                return Print(new PrintForm277(PrintColor.Black, Header, Label, Data, Title), record);
            }

            using var without = Draw("");
            using var with = Draw("1234567890");
            Rectangle ink = Pages.Difference(without, with);
            Assert.True(Pages.Inside(ink, 50, 0, 110, 279), ink.ToString());
        }

        // dental service line: box 30 shows the line's description (SV301-7) beside its procedure code
        [Theory]
        [InlineData("ada2004", 115, 120, 190, 125)]
        [InlineData("ada2000", 105, 170, 155, 175)]
        public void DentalForm_PrintsTheServiceDescriptionInItsColumn(string type, float x1, float y1, float x2, float y2)
        {
            Image<Rgba32> Draw(string description)
            {
                var claim = new DynamicArray();
                claim.SubValue(298, 1, 2).StringValue = "D0120";
                claim.SubValue(298, 1, 7).StringValue = description;
                var page = Pages.Blank();
                HIPPAForms form = NewForm(type, page);
                form.PrepareToPrintForm(claim);
                form.ExtractDetail(claim, 1);
                form.oPrinter.DoMutations();
                return page;
            }

            using var without = Draw("");
            using var with = Draw("PERIODIC EXAM");
            Rectangle ink = Pages.Difference(without, with);
            Assert.True(Pages.Inside(ink, x1, y1, x2, y2), $"{type}: {ink}");
        }

        // a page break inside the line responses: the next page goes on with the lines, not the payer's block again
        [Theory]
        [InlineData("277")]
        [InlineData("277CA")]
        public void ClaimStatusResponse_DoesNotRepeatThePayerAfterABreakInTheLines(string type)
        {
            Image<Rgba32> SecondPage(string payer)
            {
                var record = new DynamicArray();
                record.Value(20, 2).StringValue = payer;
                // Forty service lines are more than one page holds, so the second PrintPage call
                // continues the lines.
                for (int i = 1; i <= 40; i++) record.Value(66, i).StringValue = "99213";
                PrintForms doc;
                Func<bool> printPage;
                if (type == "277CA")
                {
                    var ca = new PrintForm277CA("", PrintColor.Black, Header, Label, Data, Title);
                    ca.SetRecord(record, 1);
                    ca.BeginPrint();
                    (doc, printPage) = (ca, ca.PrintPage);
                }
                else
                {
                    var response = new PrintForm277(PrintColor.Black, Header, Label, Data, Title);
                    response.SetRecord(record, 1);
                    response.BeginPrint();
                    (doc, printPage) = (response, response.PrintPage);
                }
                // The first page is drawn onto a blank that is thrown away; it must report that
                // more pages follow.
                doc.SetGraphics(Pages.Blank(), PrintColor.Black);
                Assert.False(printPage());
                var page = Pages.Blank();
                doc.SetGraphics(page, PrintColor.Black);
                Assert.True(printPage());   // the rest of the lines
                doc.oPrinter.DoMutations();
                return page;
            }

            using var without = SecondPage("");
            using var with = SecondPage("ACME HEALTH PLAN");
            // The payer differs only on the first page, so the second pages must match pixel for
            // pixel.
            Assert.True(Pages.Difference(without, with).IsEmpty, Pages.Difference(without, with).ToString());
        }

        // a record set: the second record's receiver block prints after a first record with service lines
        [Fact]
        public void ClaimStatusResponse_PrintsTheNextRecordsReceiverAfterLineResponses()
        {
            Image<Rgba32> SecondRecord(string receiver)
            {
                var first = new DynamicArray();
                first.Value(66, 1).StringValue = "99213";
                var second = new DynamicArray();
                second.Value(25, 3).StringValue = receiver;
                var doc = new PrintForm277(PrintColor.Black, Header, Label, Data, Title);
                // Records are passed serialized through DynamicArray.ToString and keyed by record
                // id.
                doc.SetRecordSet(new System.Collections.Generic.Dictionary<long, string> { [1] = first.ToString(), [2] = second.ToString() });
                doc.BeginPrint();
                doc.SetGraphics(Pages.Blank(), PrintColor.Black);
                // The first record's line responses fill the first page, so the second record
                // starts on the next page.
                Assert.False(doc.PrintPage());
                var page = Pages.Blank();
                doc.SetGraphics(page, PrintColor.Black);
                Assert.True(doc.PrintPage());
                doc.oPrinter.DoMutations();
                return page;
            }

            using var without = SecondRecord("");
            using var with = SecondRecord("CLEARING HOUSE");
            Assert.True(Pages.Inside(Pages.Difference(without, with), 30, 15, 110, 100), Pages.Difference(without, with).ToString());
        }

        // a record set with a missing record id: the failure reaches the caller instead of ending the job as printed
        [Fact]
        public void ClaimStatusResponse_ReportsAFailedRecordInsteadOfFinishing()
        {
            // The set holds only record id 2, and its text is empty.
            var records = new System.Collections.Generic.Dictionary<long, string> { [2] = "" };
            var ca = new PrintForm277CA("", PrintColor.Black, Header, Label, Data, Title);
            ca.SetGraphics(Pages.Blank(), PrintColor.Black);
            ca.SetRecordSet(records);
            ca.BeginPrint();
            // PrintPage must throw KeyNotFoundException instead of returning true as if the job
            // were printed.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => ca.PrintPage());

            var response = new PrintForm277(PrintColor.Black, Header, Label, Data, Title);
            response.SetGraphics(Pages.Blank(), PrintColor.Black);
            response.SetRecordSet(records);
            response.BeginPrint();
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => response.PrintPage());
        }

        /// <summary>
        /// One-page print of a claim status document: the page is set before the record, and
        /// PrintPage must report that the document is finished.
        /// </summary>
        private static Image<Rgba32> Print(PrintFormCS doc, DynamicArray record)
        {
            var page = Pages.Blank();
            doc.SetGraphics(page, PrintColor.Black);
            doc.SetRecord(record, 1);
            doc.BeginPrint();
            Assert.True(doc.PrintPage());
            doc.oPrinter.DoMutations();
            return page;
        }
    }
}
