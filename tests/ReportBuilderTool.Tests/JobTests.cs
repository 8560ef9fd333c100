/*
 * Runs the dashboard's services and queries against fresh MariaDB databases made by Db. The areas
 * covered are licence gating, crunched charts, notifications, EDI traffic counts, log import,
 * table action logs, claim reports, password reset, claim status, aging and patient charts. Most
 * tests start with Db.ReportBuilder or Db.Product, seed rows through an EF Core context and then
 * call the query under test. ParsingTests covers code that works without the database: CSV export,
 * EDI segment parsing, lookup files and the hand-off to the claim status checker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using ReportBuilderTool.Data;
using ReportBuilderTool.Data.Database.Objects;
using ReportBuilderTool.Data.Enums;
using ReportBuilderTool.Data.InternalObjects;
using ReportBuilderTool.Data.Models;
using ReportBuilderTool.Data.Queries;
using ReportBuilderTool.Data.ViewModels;
using ReportBuilderTool.Services.ClaimStatusServices;
using ReportBuilderTool.Services.Enums;
using ReportBuilderTool.Services.GenericServices;
using ReportBuilderTool.Services.Licensing;
using Serilog;
using Serilog.Formatting.Compact;
using Xunit;

namespace ReportBuilderTool.Tests
{
    // The jobs of the dashboard through its services and queries, on MariaDB; behind the licence gate.
    [Collection("db")]
    public class JobTests
    {
        [Fact]
        public void LicenceGate_RefusedLicence_KeepsProductsClosed()
        {
            // A refused validation still leaves a licence object, but nothing opens behind it: no
            // product subscription, no product query and no new concurrent user.
            LicenseValidation.Validate(false);

            Assert.NotNull(LicenseValidation.License);
            Assert.False(LicenseValidation.IsLicenseValid());
            Assert.False(InstantiateQueryRepo.IsSubscripedToProduct(Product.ClaimMaster));
            Assert.Null(InstantiateQueryRepo.GetProductQuery(null, Product.ClaimMaster));
            Assert.False(ConcurrentUsersService.ValidToAddUser("user-1"));
            // Whether the application counts as set up does not depend on the licence.
            Assert.True(ApplicationSetupServices.ApplicationInitialized());
        }

        [Fact]
        public async Task SignedInPageRequest_AnsweredWithTheLicenceWizard()
        {
            Db.ReportBuilder();
            using var app = new WebApplicationFactory<Program>();
            var client = app.CreateClient();
            // The token is taken from the login form's hidden field. The pattern expects the name,
            // type and value attributes in that order; on no match the token is empty and the post
            // carries none.
            var token = Regex.Match(await client.GetStringAsync("/login"), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;

            // the administrator of the new database logs in and is sent on to the home page
            var page = await client.PostAsync("/login", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["UserName"] = "admin@localhost", ["Password"] = "Admin#2024", ["__RequestVerificationToken"] = token
            }));

            // The client follows the redirect, so the final request URI shows where the login sent
            // the user; with the licence refused, the home page holds the licence wizard.
            Assert.Equal("/", page.RequestMessage.RequestUri.AbsolutePath);
            Assert.Equal(System.Net.HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("HIPAA Dashboard License", await page.Content.ReadAsStringAsync());
        }

        [Fact]
        public void CrunchedChart_SavedOncePerChartId()
        {
            var query = Db.ReportBuilder();
            const string id = "c73bb563-60d2-4bff-b19b-66ca66104556";

            // Both calls use the same chart id, and the second replaces the first, so one row
            // remains with the newer chart object.
            query.AddCrunchedDate("{\"old\":1}", "[]", id, Product.ClaimMaster);
            query.AddCrunchedDate("{\"new\":2}", "[]", id, Product.ClaimMaster);

            Assert.Equal("{\"new\":2}", query.GetCrunchedChartData(id).ChartObject);
            // Purging removes the saved chart, so the lookup then returns null.
            query.PurgeCrunchedData();
            Assert.Null(query.GetCrunchedChartData(id));
        }

        [Fact]
        public async Task Notifications_EveryUserGetsOne_OpenedOneMovesToArchive()
        {
            var query = Db.ReportBuilder();
            using (var context = RbContext())
            {
                // The users are inserted directly so that the notification has two recipients.
                context.Users.AddRange(new AppUser { Id = "u1", UserName = "a" }, new AppUser { Id = "u2", UserName = "b" });
                context.SaveChanges();
            }
            var time = new DateTime(2026, 1, 5, 10, 0, 0);

            // Adding one notification produces a recent copy for each user.
            await query.AddNotification(new List<RecentNotification> { new() { EventOwner = "P1", Messag = "new partner", EventTime = time, Product = Product.ClaimStatus } });
            var recent = await query.GetRecentNotifications("u1");
            // Mapping to an archived notification and updating it with Read set moves only u1's
            // copy out of recent; u2's copy stays recent, and the product carries over.
            var opened = query.MapRecentToArchivedNotification(recent.Single());
            opened.Read = true;
            query.UpdateNotification(opened);

            Assert.Empty(await query.GetRecentNotifications("u1"));
            Assert.Single(await query.GetRecentNotifications("u2"));
            var archived = Assert.Single(await query.GetArchivedNotifications("u1"));
            Assert.True(archived.Read);
            Assert.Equal(Product.ClaimStatus, archived.Product);
        }

        [Fact]
        public async Task EdiTraffic_CountsPagesAndIndexCounters()
        {
            var builder = Db.ReportBuilder();
            // Only the four listed tables are created on the product database. The Report Builder
            // database is needed as well because the index counters save crunched chart data
            // there.
            using var product = Db.Product(Product.ClaimMaster, "TradingPartner", "SendLog", "TRANS_LOG", "TransLogError");
            product.TradingPartners.Add(new TradingPartner { TradingPartnerId = "TP1", Name = "Partner" });
            // There are three sends: one yesterday and two today, and one of today's carries an
            // error message.
            product.SendLogs.AddRange(
                new SendLog { Id = "s1", TradingPartner = "TP1", SentDate = DateTime.Today.AddDays(-1), SentTime = TimeSpan.FromHours(1), Filename = "f1" },
                new SendLog { Id = "s2", TradingPartner = "TP1", SentDate = DateTime.Today, SentTime = TimeSpan.FromHours(2), Filename = "f2", ErrorMessage = "rejected" },
                new SendLog { Id = "s3", TradingPartner = "TP1", SentDate = DateTime.Today, SentTime = TimeSpan.FromHours(3), Filename = "f3" });
            product.TransLogs.Add(new TransLog { Id = "t1*file.txt", TradingPartner = "TP1", ProcessDate = DateTime.Today });
            product.TransLogErrors.Add(new TransLogError { TransLogId = "t1*file.txt", ErrorMessage = "bad segment" });
            product.SaveChanges();
            var query = new HippaQuery(product, builder, null, null, null);

            // The count includes the send that has an error.
            Assert.Equal(3, query.GetSendLogsCount());
            // Sorted by SentTime ascending, the order is s1 (1 h), s2 (2 h), s3 (3 h); with 1 and
            // 2, one row is skipped and two are taken, giving s2 and s3.
            Assert.Equal(new[] { "s2", "s3" }, query.GetSendLogs(1, 2, "SentTime").Select(s => s.Id));
            Assert.Equal(1, query.GetTransLogErrorsCount("t1*file.txt"));
            // With 0 and 0 the one partner is still returned.
            Assert.Single(await query.GetTradingPartners(0, 0));

            var (counters, _) = query.GetIndexCounters(Product.ClaimMaster);
            // The counters come back as JSON: for each label, a list of Today and Yesterday
            // values.
            var today = JsonConvert.DeserializeObject<List<ChartObject<string, List<ChartObject<IndexCountAndRef, decimal?>>>>>(counters);
            // The send with an error still counts, so today has s2 and s3 and yesterday has s1.
            Assert.Equal(2, today.First(c => c.Key == IndexCountLable.TodaySend.GetEnumDescription()).Value.First(v => v.Key == IndexCountAndRef.Today).Value);
            Assert.Equal(1, today.First(c => c.Key == IndexCountLable.TodaySend.GetEnumDescription()).Value.First(v => v.Key == IndexCountAndRef.Yesterday).Value);
            // Computing the counters also saves a crunched chart under this id in the Report
            // Builder database.
            Assert.NotNull(builder.GetCrunchedChartData("3c67e8c7-72e1-4988-871b-1ac09cfba63e"));
        }

        [Fact]
        public void DailyLogImport_TakesErrorsOnly_AndEmptiesTheFile()
        {
            var query = Db.ReportBuilder();
            var file = Path.GetTempFileName();
            // Disposing the logger flushes and closes the file before LogReader opens it.
            using (var logger = new LoggerConfiguration().WriteTo.File(new CompactJsonFormatter(), file).CreateLogger())
            {
                logger.Information("started");
                // The message template carries exFrom, which the import stores in ExceptionFrom.
                logger.Error(new InvalidOperationException("boom"), "Error Generated From Service: {exFrom}. failed", "SomeService");
            }

            LogParser.LogReader(file);

            // Only the Error event is imported and the Information event is left out; the file is
            // emptied afterward.
            var (logs, count) = query.AllLogs(0, 10, null, false, null, null, null);
            Assert.Equal(1, count);
            // The stored value keeps the JSON quotes of the logged string property.
            Assert.Equal("\"SomeService\"", logs.Single().ExceptionFrom);
            Assert.Equal(string.Empty, File.ReadAllText(file).Trim());
        }

        [Fact]
        public void DailyLogImport_AfternoonTimeOnTheTwelveHourClock()
        {
            var query = Db.ReportBuilder();
            var file = Path.GetTempFileName();
            // The file holds one compact JSON event with the @t, @mt and @l fields the importer
            // reads.
            File.WriteAllText(file, "{\"@t\":\"2026-01-05T14:30:00.0000000+00:00\",\"@mt\":\"failed\",\"@l\":\"Error\"}\n");

            LogParser.LogReader(file);

            // The event's 14:30 is shown as 02:30 PM, month/day/year on a twelve-hour clock.
            Assert.Equal("01/05/2026 02:30 PM", query.AllLogs(0, 10, null, false, null, null, null).Item1.Single().TimeStamp);
        }

        [Fact]
        public void TableActions_SearchedAndSortedByColumn()
        {
            var query = Db.ReportBuilder();
            // Each table gets one Sorting action, on days 1, 2 and 3 of the same month.
            foreach (var (table, at) in new[] { ("Claims", 1), ("Partners", 2), ("Claims Tracker", 3) })
                query.AddTableActionLog(new TablesActionsLog { TableName = table, ActionType = TableActionsEnum.Sorting, CreatedAt = new DateTime(2026, 1, at) });

            // Searching TableName for "Claims" matches "Claims" and "Claims Tracker" but not
            // "Partners"; sorting CreatedAt with true puts the day-3 row before the day-1 row.
            var rows = query.GetTablesLogs(0, 10, nameof(TablesActionsLog.CreatedAt), true, nameof(TablesActionsLog.TableName), "Claims", typeof(string));

            Assert.Equal(new[] { "Claims Tracker", "Claims" }, rows.Select(r => r.TableName));
            // The count applies the same search without paging.
            Assert.Equal(2, query.GetTablesLogsCount(nameof(TablesActionsLog.TableName), "Claims", typeof(string)));
        }

        [Fact]
        public async Task ClaimMasterReport_FiltersClaimsView()
        {
            var query = Db.ReportBuilder();
            using (var context = RbContext())
            {
                // Every row but C1 fails exactly one filter: C2 is male, C3 is 70, C4 has type I,
                // and C5 has 99213 only as its other procedure.
                context.ClaimsView.AddRange(
                    new ClaimsView { ClaimNo = "C1", ClaimType = "P", Gender = "F", AgeAtServiceDate = 30, PrincipalProcedure = "99213" },
                    new ClaimsView { ClaimNo = "C2", ClaimType = "P", Gender = "M", AgeAtServiceDate = 30, PrincipalProcedure = "99213" },
                    new ClaimsView { ClaimNo = "C3", ClaimType = "P", Gender = "F", AgeAtServiceDate = 70, PrincipalProcedure = "99213" },
                    new ClaimsView { ClaimNo = "C4", ClaimType = "I", Gender = "F", AgeAtServiceDate = 30, PrincipalProcedure = "99213" },
                    new ClaimsView { ClaimNo = "C5", ClaimType = "P", Gender = "F", AgeAtServiceDate = 31, PrincipalProcedure = "0001", OtherProcedure = "99213" });
                context.SaveChanges();
            }

            // With PrincipleProcOnly set, only the principal procedure is compared with the codes,
            // so C5 drops out; Professional keeps the type-P claims.
            var claims = await query.GetClaimsData(new ClaimsReportFiltersViewModel
            {
                ClaimType = ClaimTypeEnum.Professional,
                Genders = new List<GenderEnum?> { GenderEnum.Female },
                AgesRange = new List<(int lower, int upper)> { (18, 40) },
                ProcedureCodes = new List<string> { "99213" },
                PrincipleProcOnly = true
            });

            Assert.Equal(new[] { "C1" }, claims.Select(c => c.ClaimNo));
        }

        [Fact]
        public async Task ForgottenPassword_ResetAndMailed()
        {
            Db.ReportBuilder();
            // Program.AddServices with an empty configuration supplies the same user manager and
            // query that the app registers.
            var services = new ServiceCollection().AddLogging();
            Program.AddServices(services, new ConfigurationBuilder().Build());
            using var scope = services.BuildServiceProvider().CreateScope();
            var users = scope.ServiceProvider.GetRequiredService<UserManager<AppUser>>();
            var query = scope.ServiceProvider.GetRequiredService<IReportBuilderQuery>();
            var user = new AppUser { UserName = "ann", Email = "ann@example.test" };
            Assert.True((await users.CreateAsync(user, "Old-passw0rd")).Succeeded);
            // Emptying the outbox first lets Single find the one mail that ForgetPassword writes.
            if (Directory.Exists("MailOutbox")) Directory.Delete("MailOutbox", true);

            // This resets the user's password and writes a mail file to MailOutbox that holds the
            // address and a "New password:" line.
            await query.ForgetPassword(user.Id);

            Assert.False(await users.CheckPasswordAsync(await users.FindByIdAsync(user.Id), "Old-passw0rd"));
            var mail = File.ReadAllText(Directory.GetFiles("MailOutbox").Single());
            Assert.Contains("ann@example.test", mail);
            // The new password is the text after "New password: " up to the end of that line.
            var password = mail.Split("New password: ")[1].Split('\r', '\n')[0].Trim();
            Assert.True(await users.CheckPasswordAsync(await users.FindByIdAsync(user.Id), password));
        }

        [Fact]
        public void ClaimStatus_RequestsAndResponsesListed()
        {
            // Only the claim status header table is created.
            using var product = Db.Product(Product.ClaimStatus, "EDI_ClaimStatusHeader");
            // C1 is a request with its qualifier set; C2 carries ResponseFlag Y and SendState 3.
            product.EdiClaimStatusHeaders.AddRange(
                new ReportBuilderTool.Data.Models.IxreNix.EdiClaimStatusHeader { ClaimNo = "C1", TradingPartnerIdqual = "ZZ", SendState = 1 },
                new ReportBuilderTool.Data.Models.IxreNix.EdiClaimStatusHeader { ClaimNo = "C2", ResponseFlag = "Y", SendState = 3 });
            product.SaveChanges();
            var query = new HippaQuery(product, null, null, null);

            // Filtering ClaimStatusType by 277 returns C2 alone, whose SendState 3 reads as
            // ResponseReceived.
            var responses = query.GetClaimStatusFullGraph(0, 10, null, false, "ClaimStatusType", "277", null, null, true, false);
            // With 0 and 0, the ClaimNo filter alone decides which rows come back.
            var request = query.GetClaimStatusFullGraph(0, 0, null, false, "ClaimNo", "C1").Single();

            Assert.Equal(RequestStatus.ResponseReceived, Assert.Single(responses).SendState);
            Assert.Equal("ZZ", request.TradingPartnerIdqual);
            // C1 is the one row counted under 276.
            Assert.Equal(1, query.GetClaimStatusFullGraphCount("ClaimStatusType", "276", null, true));
        }

        [Fact]
        public void AgingReport_UnpaidClaimsInDayBuckets()
        {
            var query = Db.ReportBuilder();
            using (var context = RbContext())
            {
                // A5 is cancelled and A4 appears in PaidClaimsTracker, so neither counts as
                // unpaid; A1, A2 and A3 remain.
                context.ClaimsView.AddRange(
                    new ClaimsView { ClaimNo = "A1", PrimaryPayer = "P", ServiceDateFrom = DateTime.Today.AddDays(-30), TotalChargedAmount = 10 },
                    new ClaimsView { ClaimNo = "A2", PrimaryPayer = "P", ServiceDateFrom = DateTime.Today.AddDays(-31), TotalChargedAmount = 20 },
                    new ClaimsView { ClaimNo = "A3", PrimaryPayer = "P", ServiceDateFrom = DateTime.Today.AddDays(-200), TotalChargedAmount = 40 },
                    new ClaimsView { ClaimNo = "A4", PrimaryPayer = "P", ServiceDateFrom = DateTime.Today, TotalChargedAmount = 80 },
                    new ClaimsView { ClaimNo = "A5", PrimaryPayer = "P", ServiceDateFrom = DateTime.Today, TotalChargedAmount = 160, Cancelled = true });
                context.PaidClaimsTracker.Add(new ReportBuilderTool.Data.Database.Objects.PaidClaimsTracker { ClaimNo = "A4", PaidClaimRecordId = 1 });
                context.SaveChanges();
            }

            var payer = Assert.Single(query.GetUnpaidClaimsAgingReport(0, 10, null, false, null, null, null));

            // 10 + 20 + 40 = 70 over three claims, all under one payer.
            Assert.Equal((70m, 3), (payer.TotalUnpaidClaimsAmount, payer.TotalUnpaidClaimsCount));
            // Day 30 still falls in the 0–30 bucket and day 31 opens 31–60, so A1 and A2 split at
            // that edge; A3, at 200 days, lands in the 120-day bucket.
            Assert.Equal((10m, 20m, 40m), (payer.Bucket_0_30_Days, payer.Bucket_31_60_Days, payer.Bucket_120_Days));
        }

        [Fact]
        public async Task ClaimDetails_LinesBesideCodePrices()
        {
            using var product = Db.Product(Product.ClaimMaster, "EDI_Claims", "EDI_ClaimDetail");
            // C1 has two records, one with frequency 1 and one with frequency 8; C2 has one 99213
            // line at 300.
            product.EdiClaims.AddRange(
                new EdiClaim { ClaimNo = "C1", ClaimFrequency = "1", EdiClaimDetails = new List<EdiClaimDetail> { new() { ProcedureCode = "99213", Amount = 100 } } },
                new EdiClaim { ClaimNo = "C1", ClaimFrequency = "8", EdiClaimDetails = new List<EdiClaimDetail>() },
                new EdiClaim { ClaimNo = "C2", EdiClaimDetails = new List<EdiClaimDetail> { new() { ProcedureCode = "99213", Amount = 300 } } });
            product.SaveChanges();
            var query = new HippaQuery(product, null, null, null);

            // C1's single 99213 line is set beside the same code's amounts across all claims: the
            // average of 100 and 300 is 200, the minimum 100 and the maximum 300.
            var line = Assert.Single(await query.GetClaimDetailStatistics("C1"));

            // Both C1 records are returned, including the one with no lines.
            Assert.Equal(2, (await query.GetClaimRecordsFullGraph("C1")).Count);
            Assert.Equal((100m, 200m, 100m, 300m), (line.Amount.Value, line.AmountAVG.Value, line.AmountMIN.Value, line.AmountMAX.Value));
            // The line is reported as cancelled, and C1's second record has frequency 8.
            Assert.True(line.Cancelled);
        }

        [Fact]
        public void PatientCharts_PatientWithoutBirthDateOrGender_OthersStillCounted()
        {
            using var product = Db.Product(Product.ClaimMaster, "EDI_Claims", "EDI_ClaimDetail");
            // C1 is 35 at its service date and female; C2 has no birth date and an empty sex.
            product.EdiClaims.AddRange(
                new EdiClaim { ClaimNo = "C1", ClaimType = "I", SubscriberId = "S1", PatientRelationship = "19", PatientDob = new DateTime(1990, 6, 1), ServiceDateFrom = new DateTime(2026, 1, 5), PatientSex = "F" },
                new EdiClaim { ClaimNo = "C2", ClaimType = "I", SubscriberId = "S2", PatientRelationship = "19", ServiceDateFrom = new DateTime(2026, 1, 5), PatientSex = "" });
            product.SaveChanges();
            var query = new HippaQuery(product, null, null, null);

            var (ages, counts, _) = query.LoadAgeData();
            var (genders, _, _) = query.GroupingGender();

            // C2 has no birth date, so only C1 is placed in an age range.
            Assert.Equal(new[] { "30 - 39" }, ages);
            Assert.Equal(new[] { 1 }, counts);
            // The empty sex is grouped as U, so both patients count in the gender chart.
            Assert.Equal(new[] { "F", "U" }, genders?.OrderBy(g => g));
            // a range of few patients among many keeps its percentage (rounded to 0) beside its count
            Assert.Equal(new[] { 0m, 100m }, query.ConvertAgeValuesToRange(new List<(int, int)> { (35, 1), (75, 99999) }, 100000).AgePercentage);
        }

        /// <summary>
        /// Opens a context on the Report Builder test database with the options DbContextFactory
        /// fills in; callers dispose it.
        /// </summary>
        private static ReportBuilderDbContext RbContext()
        {
            var options = new Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<ReportBuilderDbContext>();
            new DbContextFactory().CreateDbContext(options, Product.ReportBuilder);
            return new ReportBuilderDbContext(options.Options);
        }
    }

    /// <summary>
    /// These tests cover code that works on files, strings and a separate program and not on the
    /// database.
    /// </summary>
    public class ParsingTests
    {
        [Fact]
        public async Task CsvExport_LeavesOutSkipDownload_AndOrdersByDisplay()
        {
            var file = Path.GetTempFileName();
            // Only the path is kept; the file is deleted so that the export creates it.
            File.Delete(file);
            var rows = new[] { new Row { B = "b,1", A = "a", Hidden = "x" } };

            // The callback pages rows by skip and take, and the export writes them to the path and
            // reports success.
            Assert.True(await new DownloadData().DownloadDataAsCSV((skip, take) => Task.FromResult(rows.Skip(skip).Take(take).ToArray()), 1, new List<string> { "A", "B" }, file));

            // Columns follow the Display order (A, then B) and Hidden is left out. The comma
            // inside a value becomes a semicolon so it does not split the cell.
            Assert.Equal("A,B\na,b;1\n", File.ReadAllText(file));
        }

        [Fact]
        public void EdiString_KeepsEmptyElementPositions()
        {
            // The tilde ends the segment, and splitting on the asterisks gives NM1, PR, 2, NAME,
            // four empty elements, FI and 123.
            var line = new EdiString("NM1*PR*2*NAME*****FI*123~").Lines.Single();

            // There are ten tokens because the empty elements keep their places, which puts FI at
            // index 8.
            Assert.Equal(10, line.Tokens.Count);
            Assert.Equal("FI", line.Tokens[8].TokenStr);
        }

        [Fact]
        public void LookUp_ReadsCodeFile_AndSearchesCodes()
        {
            // Loads the codes from the lookup file into the static state the searches read.
            ReportBuilderTool.Services.LookUp.LookUp.ReadData();

            // A code prefix finds the matching procedure codes, so the result depends on the
            // file's content.
            Assert.Equal(new[] { "99213" }, ReportBuilderTool.Services.LookUp.LookUp.SearchCodeProc("992"));
        }

        [Fact]
        public void ClaimStatusRequest_HandedToCheckerProgram_OrWrongDirectory()
        {
            // Climbs from the test's output folder to the built checker stub.
            var checker = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/ClaimStatusChecker/bin/Debug/net10.0"));
            var request = new[] { "7", "ZZ", "TP1", "PR", "Payer", "PI", "P1", "T-1" };

            // A folder without the checker yields the error text and no result.
            Assert.Equal((null, "Wrong Directory"), SendRequest.SendSingleRequest(new Options(new ClaimStatusOptions { ClaimStatusCheckerDirectory = "/nowhere" }), request));
            Assert.Equal(("single", null), SendRequest.SendSingleRequest(new Options(new ClaimStatusOptions { ClaimStatusCheckerDirectory = checker }), request));
            // The stub appends each request it receives to requests.txt as tab-separated fields.
            Assert.EndsWith(string.Join("\t", request), File.ReadAllLines(Path.Combine(checker, "requests.txt")).Last());
        }

        [Fact]
        public void LookUp_UpdatedProcedures_FoundByDescriptionAndEntry()
        {
            // The lookup file's path is the description of the enum value.
            var file = EnumReader.GetEnumDescription(ReportBuilderTool.Services.LookUp.LookupEnum.ProcedureCodes);
            // UpdateLookupFile rewrites the shared file, so its text is saved here and written
            // back in finally.
            var saved = File.ReadAllText(file);
            try
            {
                ReportBuilderTool.Services.LookUp.LookUp.UpdateLookupFile(ReportBuilderTool.Services.LookUp.LookupEnum.ProcedureCodes, new Dictionary<string, string> { ["A0425"] = "Ground mileage" });

                Assert.Equal(new[] { "Ground mileage" }, ReportBuilderTool.Services.LookUp.LookUp.SearchDescProc("mileage"));
                Assert.Single(ReportBuilderTool.Services.LookUp.LookUp.SearchProcedure("A0425"));
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        /// <summary>
        /// A minimal writable options wrapper: Get ignores the name, and Update changes only the
        /// held value in memory.
        /// </summary>
        private class Options : ReportBuilderTool.Services.IWritableOptions<ClaimStatusOptions>
        {
            public Options(ClaimStatusOptions value) => Value = value;
            public ClaimStatusOptions Value { get; }
            public ClaimStatusOptions Get(string name) => Value;
            public void Update(Action<ClaimStatusOptions> applyChanges) => applyChanges(Value);
        }

        /// <summary>
        /// The Display order and SkipDownload attributes decide the CSV columns.
        /// </summary>
        private class Row
        {
            [System.ComponentModel.DataAnnotations.Display(Order = 2)] public string B { get; set; }
            [System.ComponentModel.DataAnnotations.Display(Order = 1)] public string A { get; set; }
            [SkipDownload] public string Hidden { get; set; }
        }
    }
}
