/*
 * Checks that stored payers, line providers and dependents written through SqlPayer, SqlProvider,
 * SqlPatient and the stored-payers form can be read back or found in the database. Each test sets
 * up a DynamicArray with numbered fields, saves it, and then checks it either through the matching
 * Load method or with a direct query through TestSupport.Scalar. Where a save opens a message box,
 * TestSupport.AnswerDialogs answers it, and several tests also check which boxes opened.
 * TestSupport.Prepare rebuilds the database only once per run, so rows from earlier tests remain.
 * For that reason each test uses its own payer or policyholder ID.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DynamicArrayNamespace;
using HIPAAClaimEntry.Classes;
using HIPAAUtilities;
using HIPAAUtilities.Database;
using Xunit;

namespace HIPAAClaimEntry.Tests
{
    /// <summary>
    /// Sharing the "ClaimEntry" collection keeps these tests from running in parallel with each
    /// other, because they all use one database and one configuration folder.
    /// </summary>
    [Collection("ClaimEntry")]
    public class StoredEntityTests
    {
        /// <summary>
        /// Builds a payer record from the given ID and name, with fixed values in fields 80 to 88.
        /// The fields 83, 87 and 88 are set as subvalue 1 of value 1 rather than as plain values.
        /// </summary>
        private static DynamicArray Payer(string id, string name)
        {
            var p = new DynamicArray();
            p.Value(80, 1).StringValue = name;
            p.Value(81, 1).StringValue = "PI";
            p.Value(82, 1).StringValue = id;
            p.SubValue(83, 1, 1).StringValue = "9 PARK AVE";
            p.Value(84, 1).StringValue = "ALBANY";
            p.Value(85, 1).StringValue = "NY";
            p.Value(86, 1).StringValue = "12207";
            p.SubValue(87, 1, 1).StringValue = "NF";
            p.SubValue(88, 1, 1).StringValue = "12345";
            return p;
        }

        [Fact]
        public void StoredPayerIsLoadedBackAndUpdatedOnlyWhenTheUserAgrees()
        {
            TestSupport.Prepare();
            var payers = new SqlPayer(new DatabaseUtil(TestSupport.Settings));

            // The first save of P900 inserts the row without any dialog being answered.
            Assert.True(payers.SavePayer(Payer("P900", "FIRST NAME"), 1));
            DynamicArray loaded = payers.LoadPayer("P900", "");
            Assert.Equal("FIRST NAME", loaded.Value(80, 1).StringValue);
            Assert.Equal("NF", loaded.SubValue(87, 1, 1).StringValue);
            Assert.Equal("12345", loaded.SubValue(88, 1, 1).StringValue);

            // The flag starts as true, so the assert below only passes if SavePayer really
            // returned false after the No answer.
            bool declined = true;
            TestSupport.AnswerDialogs(DialogResult.No, () => declined = payers.SavePayer(Payer("P900", "SECOND NAME"), 1));
            Assert.False(declined);
            Assert.Equal("FIRST NAME", payers.LoadPayer("P900", "").Value(80, 1).StringValue);

            // With Yes the existing row is overwritten. The count query then confirms that no
            // second P900 row was added.
            TestSupport.AnswerDialogs(DialogResult.Yes, () => payers.SavePayer(Payer("P900", "SECOND NAME"), 1));
            // Looking the payer up by name with an empty ID shows that the name column was updated
            // as well.
            Assert.Equal("SECOND NAME", payers.LoadPayer("", "SECOND NAME").Value(80, 1).StringValue);
            Assert.Equal(1L, Convert.ToInt64(TestSupport.Scalar("SELECT COUNT(*) FROM StoredPayer WHERE PayerID='P900'")));
        }

        [Fact]
        public void PayerAddedInTheStoredPayersFormTakesItsIdFromThePayerSequence()
        {
            TestSupport.Prepare();
            // Moving the patient sequence to 5000 keeps its values well apart from the payer
            // sequence's. The ID check at the end can then only match a value taken from
            // StoredPayer_seq.
            TestSupport.Scalar("SELECT SETVAL(StoredPatient_seq, 5000)");
            // NEXTVAL uses up one payer ID, so the form's insert should get the value after it.
            long next = Convert.ToInt64(TestSupport.Scalar("SELECT NEXTVAL(StoredPayer_seq)")) + 1;
            using (var form = new FrmSQLPayers(new DatabaseUtil(TestSupport.Settings), new LogUtil(null, null)))
            {
                var dialogs = TestSupport.AnswerDialogs(DialogResult.OK, () =>
                {
                    form.Show();
                    // Lets the form finish showing and loading before its controls are used.
                    Application.DoEvents();
                    TestSupport.Field<ToolStripButton>(form, "tsbNewPayer").PerformClick();
                    TestSupport.Field<TextBox>(form, "txtLastName").Text = "FORM PAYER";
                    TestSupport.Field<TextBox>(form, "txtID").Text = "P901";
                    TestSupport.Field<Button>(form, "btnSavePayer").PerformClick();
                });
                // No modal box should open during the whole add-and-save sequence.
                Assert.Empty(dialogs);
            }
            Assert.Equal(next, Convert.ToInt64(TestSupport.Scalar("SELECT ID FROM StoredPayer WHERE PayerID='P901'")));
        }

        [Fact]
        public void StoredLineProviderIsLoadedBackWithItsIdsAndContacts()
        {
            TestSupport.Prepare();
            var provider = new DynamicArray();
            // Field 1 holds the provider's values 1 to 9. The value 1234567893 in value 9 is the
            // key that LoadEntitySL uses below.
            provider.Value(1, 1).StringValue = "DK";
            provider.Value(1, 3).StringValue = "LINE DOC";
            provider.Value(1, 8).StringValue = "XX";
            provider.Value(1, 9).StringValue = "1234567893";
            // Field 4 holds two values, each with two subvalues, so the reload has to keep the
            // nesting intact.
            provider.SubValue(4, 1, 1).StringValue = "0B";
            provider.SubValue(4, 1, 2).StringValue = "LIC1";
            provider.SubValue(4, 2, 1).StringValue = "G2";
            provider.SubValue(4, 2, 2).StringValue = "COM2";
            provider.Value(6, 1).StringValue = "IC";
            provider.Value(6, 2).StringValue = "ANN";
            provider.Value(6, 3).StringValue = "TE";
            provider.Value(6, 4).StringValue = "5185551234";
            var providers = new SqlProvider(new DatabaseUtil(TestSupport.Settings));

            Assert.True(providers.SaveEntitySL(provider));
            DynamicArray loaded = providers.LoadEntitySL("1234567893", "");

            // Comparing the whole field strings checks every value and subvalue at once.
            Assert.Equal(provider.Field(4).StringValue, loaded.Field(4).StringValue);
            Assert.Equal(provider.Field(6).StringValue, loaded.Field(6).StringValue);
        }

        [Fact]
        public void DependentIsStoredWithZipCountryAndSubdivisionApart()
        {
            TestSupport.Prepare();
            var dependent = new DynamicArray();
            dependent.Value(65, 1).StringValue = "S200";
            dependent.Value(90, 1).StringValue = "ROE";
            dependent.Value(91, 1).StringValue = "ANN";
            dependent.Value(97, 1).StringValue = "TORONTO";
            // Field 99 packs three parts into subvalues 1 to 3, and the save writes them to three
            // separate columns.
            dependent.SubValue(99, 1, 1).StringValue = "M5V2T6";
            dependent.SubValue(99, 1, 2).StringValue = "CA";
            dependent.SubValue(99, 1, 3).StringValue = "ON";
            // The date is converted into its internal form with the "D" conversion and stored in
            // field 57, value 1.
            dependent.Iconv("03/04/2023", "D", new[] { 57, 1 });
            var patients = new SqlPatient(new DatabaseUtil(TestSupport.Settings));

            Assert.True(patients.SaveDependent(dependent));

            // CONCAT_WS joins the three columns with "|". The result matches only if each part
            // went to its own column in the same order.
            Assert.Equal("M5V2T6|CA|ON", TestSupport.Scalar(
                "SELECT CONCAT_WS('|', PatientZip, PatientCountry, PatientSubdivision) FROM StoredPatient WHERE PolicyHolderID='S200'"));
            // The date of death is loaded back in the claim's form, so saving the loaded dependent keeps it.
            DynamicArray loaded = patients.LoadDependent("S200", "ROE");
            // The reloaded value is compared in internal form, not as text.
            Assert.Equal(dependent.Value(57, 1).StringValue, loaded.Value(57, 1).StringValue);
            // The policyholder ID is set again on the loaded record before it is saved back.
            loaded.Value(65, 1).StringValue = "S200";
            // Saving an existing dependent may ask before overwriting. Yes lets the save go ahead.
            TestSupport.AnswerDialogs(DialogResult.Yes, () => patients.SaveDependent(loaded));
            Assert.Equal("03/04/2023", TestSupport.Scalar("SELECT DateOfDeath FROM StoredPatient WHERE PolicyHolderID='S200'"));
        }

        [Fact]
        public void DependentsSharingALastNameAreStoredApart()
        {
            TestSupport.Prepare();
            var patients = new SqlPatient(new DatabaseUtil(TestSupport.Settings));
            // Every box that opens is answered Yes, and the empty list checked below proves that
            // none opened.
            var dialogs = TestSupport.AnswerDialogs(DialogResult.Yes, () =>
            {
                foreach (string first in new[] { "ANN", "BEN" })
                {
                    var dependent = new DynamicArray();
                    dependent.Value(65, 1).StringValue = "S300";
                    dependent.Value(90, 1).StringValue = "ROE";
                    dependent.Value(91, 1).StringValue = first;
                    // Both records share policyholder S300 and last name ROE and differ only in
                    // first name.
                    Assert.True(patients.SaveDependent(dependent));
                }
            });

            Assert.Empty(dialogs);
            // GROUP_CONCAT in first-name order gives "ANN,BEN" only if two separate rows exist.
            Assert.Equal("ANN,BEN", TestSupport.Scalar(
                "SELECT GROUP_CONCAT(PatientFirstName ORDER BY PatientFirstName) FROM StoredPatient WHERE PolicyHolderID='S300'"));
        }
    }
}
