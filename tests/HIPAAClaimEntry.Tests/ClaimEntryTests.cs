/*
 * Drives the claim entry forms and controls with claims built in memory. Claim fills a complete
 * claim of a given type. Save opens FrmClaimEntry, steps through its pages and presses Save, with
 * a stub delegate that captures the claim and assigns id "7". OnScreen hosts a single control on a
 * plain form after setting up DictionariesEntry and ClaimEntry, then runs an action on it.
 * TestSupport answers the dialogs that appear and returns their text, which the tests check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimEntry.Classes;
using Xunit;

namespace HIPAAClaimEntry.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, which keeps the static
    /// ClaimEntry and dictionary state from being shared across running tests.
    /// </summary>
    [Collection("ClaimEntry")]
    public class ClaimEntryTests
    {
        /// <summary>A complete 5010 claim of the given type ("P", "I" or "D") with one line.</summary>
        private static DynamicArray Claim(string type)
        {
            var c = new DynamicArray();
            c.Value(1, 1).StringValue = "MANUAL";
            c.Value(1, 2).StringValue = "ZZ";
            // The only type-dependent writes are here, the place-of-service value in field 112,
            // the institutional block and the line code.
            c.Field(130).StringValue = type;
            c.Field(18).StringValue = "GOOD CLINIC";
            c.Field(22).StringValue = "XX";
            c.Field(23).StringValue = "1234567893";
            c.Value(24, 1).StringValue = "1 MAIN ST";
            c.Field(25).StringValue = "ALBANY";
            c.Field(26).StringValue = "NY";
            c.Value(27, 1).StringValue = "12207";
            c.Value(28, 1).StringValue = "EI";
            c.Value(29, 1).StringValue = "141234567";
            c.Value(50, 1).StringValue = "P";
            c.Value(54, 1).StringValue = "18";
            c.Value(60, 1).StringValue = "DOE";
            c.Value(61, 1).StringValue = "JOHN";
            c.Value(65, 1).StringValue = "S100";
            c.Value(70, 1).StringValue = "7000";
            c.Value(71, 1).StringValue = "M";
            c.Value(80, 1).StringValue = "ACME HEALTH";
            c.Value(81, 1).StringValue = "PI";
            c.Value(82, 1).StringValue = "P77";
            c.SubValue(83, 1, 1).StringValue = "9 PARK AVE";
            c.Value(84, 1).StringValue = "ALBANY";
            c.Value(85, 1).StringValue = "NY";
            c.Value(86, 1).StringValue = "12207";
            c.Value(53, 1).StringValue = "CI";
            c.Value(64, 1).StringValue = "MI";
            c.SubValue(66, 1, 1).StringValue = "5 ELM ST";
            c.Value(67, 1).StringValue = "ALBANY";
            c.Value(68, 1).StringValue = "NY";
            c.SubValue(69, 1, 1).StringValue = "12207";
            // Stored in MR2 form, like the line charge in field 299.
            c.Iconv("125.00", "MR2", 111);
            c.Field(110).StringValue = "ACC1";
            c.Value(112, 1).StringValue = type == "I" ? "13" : "11";
            c.Value(112, 3).StringValue = "1";
            c.Field(113).StringValue = "Y";
            c.Field(114).StringValue = "A";
            c.Value(115, 1).StringValue = "Y";
            c.Value(116, 1).StringValue = "Y";
            // Fields 122, 123 and 124 hold parallel values per date entry: qualifier, date format
            // and date. Later tests add values 2 and 3 to all three together.
            if (type == "I")
            {
                c.Value(122, 1).StringValue = "434";
                c.Value(123, 1).StringValue = "RD8";
                c.Value(124, 1).StringValue = "20261201-20261202";
                c.Field(127).StringValue = "01";
            }
            // One claim line: its number in field 290, code in 297 ("0450" for institutional,
            // "99213" otherwise) and charge in 299.
            c.Value(290, 1).StringValue = "1";
            c.Value(297, 1).StringValue = type == "I" ? "0450" : "99213";
            c.Iconv("125.00", "MR2", 299, 1);
            return c;
        }

        /// <summary>
        /// Opens the claim for editing, walks through every page (each page is filled from the
        /// claim and checked when it is left), goes back to the providers and saves.
        /// </summary>
        private static (List<string> dialogs, DynamicArray saved, string title) Save(DynamicArray claim)
        {
            TestSupport.Prepare();
            DynamicArray saved = null;
            // saved stays null unless the form reaches this callback, which is how the
            // missing-data tests tell that nothing was saved. The id "7" set here shows up in the
            // form title.
            FrmClaimEntry.SaveClaimDelegate save = (DynamicArray item, ref string id, string connection, bool check, bool warnings) =>
            {
                saved = item;
                id = "7";
                return true;
            };
            using (var form = new FrmClaimEntry(claim, TestSupport.Settings, item => { }, save, false))
            {
                // Every dialog raised inside the action is answered OK, and its text is collected
                // into the returned list.
                var dialogs = TestSupport.AnswerDialogs(DialogResult.OK, () =>
                {
                    form.Show();
                    Application.DoEvents();
                    foreach (TabPage page in form.tabControlMain.TabPages)
                    {
                        form.tabControlMain.SelectedTab = page;
                        // DoEvents lets the tab-change handlers run before the next page is
                        // selected.
                        Application.DoEvents();
                    }
                    form.tabControlMain.SelectedIndex = 1;
                    form.btnSave.PerformClick();
                    Application.DoEvents();
                });
                return (dialogs, saved, form.Text);
            }
        }

        [Theory]
        [InlineData("P", "Professional")]
        [InlineData("I", "Institutional")]
        [InlineData("D", "Dental")]
        public void EditedClaimOfEachTypeIsSavedThroughTheCallback(string type, string typeName)
        {
            var (dialogs, saved, title) = Save(Claim(type));

            Assert.Empty(dialogs);
            Assert.NotNull(saved);
            Assert.Equal("Edit " + typeName + " Claim : 7", title);
            // The submitter (NM1*41) and receiver (NM1*40) are built from the billing provider and the payer.
            Assert.Equal("41", saved.SubValue(2, 1, 2).StringValue);
            Assert.Equal("1234567893", saved.SubValue(2, 1, 10).StringValue);
            Assert.Equal("P77", saved.SubValue(2, 3, 10).StringValue);
            // Claim never writes field 131, so the form sets it to "1" during the save.
            Assert.Equal("1", saved.Field(131).StringValue);
            // An institutional claim gets the total line (revenue code 0001).
            Assert.Equal(type == "I" ? "0001" : "", saved.Value(297, 2).StringValue);
        }

        [Theory]
        [InlineData(28, "Tax ID")]
        [InlineData(290, "No Claim Lines have been entered")]
        [InlineData(65, "Subscriber Information incomplete")]
        public void ClaimMissingRequiredDataIsNotSaved(int field, string message)
        {
            var claim = Claim("P");
            // Assigning to the whole field clears every value in it, not only value 1.
            claim.Field(field).StringValue = "";

            var (dialogs, saved, _) = Save(claim);

            Assert.Null(saved);
            // The failure surfaces as a dialog naming what is missing, and the callback is never
            // reached.
            Assert.Contains(dialogs, d => d.Contains(message));
        }

        [Fact]
        public void SavingAnInstitutionalClaimKeepsOneDischargeHourAndOneRepricerDate()
        {
            var claim = Claim("I");
            claim.Value(122, 2).StringValue = "096";
            claim.Value(123, 2).StringValue = "TM";
            claim.Value(124, 2).StringValue = "1430";
            claim.Value(122, 3).StringValue = "050";
            claim.Value(123, 3).StringValue = "D8";
            claim.Value(124, 3).StringValue = "20261203";
            // The whole field is compared as one string, so a qualifier that was added, dropped or
            // duplicated during the save would fail the test.
            string qualifiers = claim.Field(122).StringValue;

            var (dialogs, saved, _) = Save(claim);

            Assert.Empty(dialogs);
            Assert.Equal(qualifiers, saved.Field(122).StringValue);
        }

        [Fact]
        public void DentalPatientPaidAmountIsSavedInItsStoredForm()
        {
            var claim = Claim("D");
            claim.Value(132, 1).StringValue = "F5";
            claim.Iconv("10.00", "MR2", 133, 1);
            // Captured in stored form, so an equal value after saving means the amount was not
            // converted a second time.
            string amount = claim.Value(133, 1).StringValue;

            var (dialogs, saved, _) = Save(claim);

            Assert.Empty(dialogs);
            Assert.Equal(amount, saved.Value(133, 1).StringValue);
        }

        [Fact]
        public void ChildScreeningIndicatorStoredWithoutAReferralIsNotKept()
        {
            var claim = Claim("I");
            // The value holds four subvalues, joined with the subvalue mark.
            claim.Value(141, 1).StringValue = string.Join(HIPAAUtilities.Unidata.SVM, "ZZ", "N", "NU", "AV");

            var dialogs = OnScreen(claim, () => new CntrlInstitutionalClaim(), info =>
            {
                info.FillControl();
                Raise(info, "BtnCRCESave_Click");
            });

            Assert.Empty(dialogs);
            // After the save only the first three remain, in order, and "AV" is gone.
            Assert.Equal(string.Join(HIPAAUtilities.Unidata.SVM, "ZZ", "N", "NU"), claim.Value(141, 1).StringValue);
        }

        [Fact]
        public void EditingAClaimDoesNotKeepTheIdOfAClaimEditedBefore()
        {
            TestSupport.Prepare();
            ClaimEntry.gstrEditClaimID = "OLD-5";
            // Both delegates are null; nothing here calls them, because the form is never saved.
            using (var form = new FrmClaimEntry(Claim("D"), TestSupport.Settings, null, null, false))
            {
                // Constructing the form resets the static id, so the title ends with an empty id.
                Assert.Equal("", ClaimEntry.gstrEditClaimID);
                Assert.Equal("Edit Dental Claim : ", form.Text);
            }
        }

        [Fact]
        public void CodeSetEditorSavesTheFileAndRefillsTheOpenList()
        {
            TestSupport.Prepare();
            // Constructed only for its side effect on the static dictionaries such as
            // PlaceOfService. The instance itself is discarded.
            new DictionariesEntry();
            using (var editor = new FrmDictionaries())
            {
                editor.Show();
                // Choosing the set fills the grid; row "11" is then located by the text of its
                // first cell.
                TestSupport.Field<ComboBox>(editor, "cmbCodeSet").SelectedItem = "PlaceOfService";
                var grid = TestSupport.Field<DataGridView>(editor, "gridCodes");
                var office = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == "11");
                office.Cells[1].Value = "Office (edited)";
                TestSupport.Field<Button>(editor, "btnSave").PerformClick();
            }

            // Checked after the editor is disposed: both the in-memory dictionary and the file at
            // DictionariesUtil.filePath hold the edited text.
            Assert.Equal("Office (edited)", DictionariesEntry.PlaceOfService["11"]);
            Assert.Contains("Office (edited)", System.IO.File.ReadAllText(HIPAAUtilities.DictionariesUtil.filePath));
        }

        /// <summary>
        /// Makes the control for the claim and runs the action with it on a form, with message
        /// boxes answered OK; returns what they said.
        /// </summary>
        private static List<string> OnScreen<T>(DynamicArray claim, Func<T> create, Action<T> action) where T : UserControl
        {
            TestSupport.Prepare();
            // As in the editor test, constructing these sets static state. ClaimEntry(claim, "")
            // makes claim the claim the controls read and write, so the test can inspect it
            // afterwards.
            new DictionariesEntry();
            new ClaimEntry(claim, "");
            using (var host = new Form())
            {
                // create is a delegate so the control is built only after ClaimEntry has been set
                // up.
                T control = create();
                host.Controls.Add(control);
                return TestSupport.AnswerDialogs(DialogResult.OK, () =>
                {
                    host.Show();
                    action(control);
                });
            }
        }

        /// <summary>
        /// Passes a null sender; the handlers invoked this way are expected not to use it.
        /// </summary>
        private static void Raise(object control, string handler) =>
            control.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { null, EventArgs.Empty });

        [Fact]
        public void PrincipalProcedureWithoutADateIsStoredWithoutADateQualifier()
        {
            var claim = Claim("I");
            // Subvalue 1 holds the procedure code and subvalue 2 its qualifier; no date is given.
            claim.SubValue(185, 1, 1).StringValue = "0FT44ZZ";
            claim.SubValue(185, 1, 2).StringValue = "BBR";
            bool saved = false;

            var dialogs = OnScreen(claim, () => new CntrlInstitutionalClaim(), info =>
            {
                info.FillControl();
                saved = info.SavePriProc();
            });

            Assert.Empty(dialogs);
            Assert.True(saved);
            Assert.Equal("0FT44ZZ", claim.SubValue(185, 1, 1).StringValue);
            // With no date, field 186 stays empty instead of receiving a date qualifier.
            Assert.Equal("", claim.Field(186).StringValue);
        }

        [Fact]
        public void EditingALineProviderKeepsItsSecondaryIdAndSpecialty()
        {
            var claim = Claim("P");
            // Text pieces joined with the text mark: piece 4 is the first name "ANN", which the
            // edit below changes to "ANNE".
            claim.SubValue(346, 1, 1).StringValue = string.Join(HIPAAUtilities.Unidata.TM, "DQ", "1", "ROE", "ANN", "", "", "", "XX", "1234567893");
            claim.SubValue(351, 1, 1).StringValue = "0B" + HIPAAUtilities.Unidata.STM + "LIC1";
            claim.SubValue(349, 1, 1).StringValue = string.Join(HIPAAUtilities.Unidata.TM, "PE", "PXC", "207Q00000X");

            var dialogs = OnScreen(claim, () => new LinesControls.CntrlLineProviders(), providers =>
            {
                providers.FillControl();
                providers.SelectIndexLine = 1;
                TestSupport.Field<ListView>(providers, "lstProv").Items[0].Selected = true;
                // The double-click loads the entry into the edit boxes, and the Add click writes
                // it back.
                Raise(providers, "LstProv_DoubleClick");
                TestSupport.Field<TextBox>(providers, "txtFirstName").Text = "ANNE";
                Raise(providers, "BtnProviderAdd_Click");
            });

            Assert.Empty(dialogs);
            Assert.Equal("ANNE", claim.TextValue(346, 1, 1, 4).StringValue);
            // The secondary id in field 351 and the specialty in field 349 are not touched by the
            // edit, and must survive unchanged.
            Assert.Equal("0B" + HIPAAUtilities.Unidata.STM + "LIC1", claim.SubValue(351, 1, 1).StringValue);
            Assert.Equal("207Q00000X", claim.TextValue(349, 1, 1, 3).StringValue);
        }

        [Fact]
        public void PrimaryCareProviderIsKeptWhenAReferringProviderIsLookedUpAndSaved()
        {
            TestSupport.Prepare();
            var stored = new DynamicArray();
            stored.SubValue(220, 1, 1).StringValue = "DN";
            stored.SubValue(221, 1, 1).StringValue = string.Join(HIPAAUtilities.Unidata.TM, "1", "REFER", "RAY", "", "", "", "XX", "1234567893");
            // Stores a provider whose last name is REFER and first name RAY, so that FindProvider
            // below can match it by NPI and last name.
            Assert.True(new SqlProvider(new HIPAAUtilities.Database.DatabaseUtil(TestSupport.Settings)).SaveEntity(stored, 1));
            // A dental claim shows the specialty of both providers; the primary care one sits at position 1.
            var claim = Claim("D");
            claim.SubValue(220, 1, 1).StringValue = "P3";
            claim.SubValue(221, 1, 1).StringValue = string.Join(HIPAAUtilities.Unidata.TM, "1", "CARE", "PAT");
            claim.SubValue(224, 1, 1).StringValue = string.Join(HIPAAUtilities.Unidata.TM, "RF", "PXC", "207Q00000X");

            var dialogs = OnScreen(claim, () => new ProviderControls.CntrlReferringProvider(), referring =>
            {
                // Gives the control the database it searches when looking up a provider.
                referring.SetEntities(new HIPAAUtilities.Database.DatabaseUtil(TestSupport.Settings), false, false);
                referring.FillControl();
                TestSupport.Field<TextBox>(referring, "txtIDCode").Text = "1234567893";
                TestSupport.Field<TextBox>(referring, "txtLastName").Text = "REFER";
                // FindProvider is private and takes no parameters, so it is invoked with null
                // arguments.
                referring.GetType().GetMethod("FindProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(referring, null);
                Assert.True(referring.CanCloseControl());
            });

            Assert.Empty(dialogs);
            // The provider that was found goes into subvalue 2 (RAY as its piece 3), while
            // subvalue 1 keeps the primary care entry with CARE as its piece 2.
            Assert.Equal("RAY", claim.TextValue(221, 1, 2, 3).StringValue);
            Assert.Equal("CARE", claim.TextValue(221, 1, 1, 2).StringValue);
            Assert.Equal("207Q00000X", claim.TextValue(224, 1, 1, 3).StringValue);
        }

        /// <summary>
        /// A professional claim whose line 1 the line editor accepts, with date entries of the
        /// given qualifiers in that order.
        /// </summary>
        private static DynamicArray ClaimWithLineDates(params string[] qualifiers)
        {
            var c = Claim("P");
            c.SubValue(298, 1, 1).StringValue = "HC";
            c.SubValue(298, 1, 2).StringValue = "99213";
            c.Value(300, 1).StringValue = "UN";
            c.Value(301, 1).StringValue = "1";
            c.SubValue(295, 1, 1).StringValue = "1";
            // Entry i goes into subvalue i of fields 306–308, with dates 20261101, 20261102,
            // 20261103 and so on.
            for (int i = 1; i <= qualifiers.Length; i++)
            {
                c.SubValue(306, 1, i).StringValue = qualifiers[i - 1];
                c.SubValue(307, 1, i).StringValue = "D8";
                c.SubValue(308, 1, i).StringValue = "2026110" + i;
            }
            return c;
        }

        private static TabControl OpenLine(CntrlProfessionalLines lines)
        {
            lines.FillControl();
            TestSupport.Field<ListView>(lines, "lstLine").Items[0].Selected = true;
            Raise(lines, "LstLine_DoubleClick");
            return TestSupport.Field<TabControl>(lines, "SSTab2");
        }

        [Fact]
        public void DeletingTheLineDatesListedLeavesTheServiceDate()
        {
            var claim = ClaimWithLineDates("454", "304", "472");
            int listed = 0;

            var dialogs = OnScreen(claim, () => new CntrlProfessionalLines(), lines =>
            {
                OpenLine(lines).SelectedTab = TestSupport.Field<TabPage>(lines, "_SSTab2_TabPage1");
                var dates = TestSupport.Field<ListView>(lines, "lstDate");
                listed = dates.Items.Count;
                // The list shrinks after each delete, so the first item is selected every time.
                for (int i = 0; i < listed; i++)
                {
                    dates.Items[0].Selected = true;
                    Raise(lines, "BtnDatDelete_Click");
                }
            });

            Assert.Empty(dialogs);
            // Of the three entries only two are listed, so the "472" entry is not offered for
            // deletion.
            Assert.Equal(2, listed);
            Assert.Equal("472", claim.Value(306, 1).StringValue);
            // 20261103 is the date written for entry 3, "472", which is now the only entry left.
            Assert.Equal("20261103", claim.Value(308, 1).StringValue);
        }

        [Fact]
        public void SubscriberDateOfDeathIsShownAndSavedInItsStoredForm()
        {
            TestSupport.Prepare();
            var claim = Claim("P");
            // "D" stores the date in internal form. It is shown and read back through D4/ as
            // 11/30/2026.
            claim.Iconv("11/30/2026", "D", 57, 1);
            string shown = null;
            using (var form = new FrmClaimEntry(claim, TestSupport.Settings, item => { }, null, false))
            {
                var dialogs = TestSupport.AnswerDialogs(DialogResult.OK, () =>
                {
                    form.Show();
                    form.tabControlMain.SelectedTab = TestSupport.Field<TabPage>(form, "profTabPatient");
                    Application.DoEvents();
                    var page = TestSupport.Field<CntrlSubscriberPatient>(form, "_cntrlSubscriber");
                    TestSupport.Field<TabControl>(page, "tabCntrl").SelectedIndex = 1;
                    Application.DoEvents();
                    shown = TestSupport.Field<Control>(page, "dpSubDeath").Text;
                    Raise(page, "BtnInsSave_Click");
                });
                Assert.Empty(dialogs);
            }
            Assert.Equal("11/30/2026", shown);
            // ItemClaim is the static claim the page saved into, read back in the D4/ display
            // form.
            Assert.Equal("11/30/2026", ClaimEntry.ItemClaim.Oconv("D4/", 57, 1));
        }

        [Fact]
        public void HospiceAnswerIsStoredOnceHoweverOftenTheTabIsLeft()
        {
            var claim = ClaimWithLineDates("472");

            var dialogs = OnScreen(claim, () => new CntrlProfessionalLines(), lines =>
            {
                var tabs = OpenLine(lines);
                var hospiceTab = TestSupport.Field<TabPage>(lines, "_SSTab2_TabPage3");
                tabs.SelectedTab = hospiceTab;
                // The value stored for the first choice is expected to be "70", checked below.
                TestSupport.Field<ComboBox>(lines, "cmbH").SelectedIndex = 0;
                // Leaving the hospice tab twice must not append a second entry to field 339.
                tabs.SelectedIndex = 0;
                tabs.SelectedTab = hospiceTab;
                tabs.SelectedIndex = 0;
            });

            Assert.Empty(dialogs);
            Assert.Equal(1, claim.Value(339, 1).count);
            Assert.Equal("70", claim.TextValue(339, 1, 1, 1).StringValue);
        }
    }
}
