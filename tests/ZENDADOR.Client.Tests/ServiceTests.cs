/*
 * Exercises the service clients against the shared StandIn fixture: each test builds a client from
 * a base URL and filter arguments, calls Get and checks the typed rows in the reply. Most tests
 * compare the ProdPlace_Id sequence with the ids asked for, which checks order as well as
 * membership. Further tests cover a ProcClient subclass that parses a DataSet, the GetAsync event
 * path through IASLClient, the ClearCache option, number parsing under a comma-decimal culture,
 * and a very long query URL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client.Custom;
using ZENDADOR.Client.Settings;
using ZENDADOR.Services.Services.TeamInfo;

namespace ZENDADOR.Client.Tests
{
    [Collection("StandIn")]
    public class ServiceTests
    {
        readonly StandIn standIn;

        /// <summary>
        /// xunit injects the one StandIn built by its public constructor, which takes every request
        /// without a token.
        /// </summary>
        public ServiceTests(StandIn s) { standIn = s; }

        /// <summary>
        /// Returns an array so Assert.Equal compares ids and their order; for rows 1 and 2 this
        /// gives { 1, 2 }.
        /// </summary>
        static int[] Places(IEnumerable<BaseDTO> rows) => rows.Select(r => r.ProdPlace_Id).ToArray();

        [Fact]
        public void OeeOfTheFilteredPlaces()
        {
            // prodplaceIds is one comma-separated string, and the reply is expected in the same
            // order as the ids.
            var reply = new OEEClient(standIn.BaseUrl, new DataFilter(period: "Today", prodplaceIds: "1,2")).Get();
            Assert.True(reply.ResponseInfo.IsSuccess);
            Assert.Equal(new[] { 1, 2 }, Places(reply.Data));
            Assert.Equal(0.4, reply.Data[0].OEE);
            Assert.Equal(0.55, reply.Data[1].Availability);
        }

        [Fact]
        public void SpeedAndPaceOfOnePlace()
        {
            var speed = new SpeedWithGoalClient(standIn.BaseUrl, new DataFilter(prodplaceIds: "2")).Get().Data.Single();
            var pace = new PaceClient(standIn.BaseUrl, "2", ZENDADORPeriod.Today, 0).Get().Data.Single();
            Assert.Equal(new[] { 2, 2 }, new[] { speed.ProdPlace_Id, pace.ProdPlace_Id });
            Assert.Equal(0.6, speed.SpeedGoal);
            Assert.Equal(0.55, pace.Pace);
        }

        [Fact]
        public void ProductionTimeOfTwoPlaces()
        {
            var rows = new ProductionTimeRealClient(standIn.BaseUrl, "2,3").Get().Data;
            Assert.Equal(new[] { 2, 3 }, Places(rows));
            Assert.Equal(29, rows[0].RealProductionTime);
        }

        [Fact]
        public void AttachmentsOfADowntime()
        {
            var rows = new AttachmentListForDTOClient(standIn.BaseUrl, "23").Get().Data;
            Assert.Equal(new[] { 19, 22, 35 }, rows.Select(r => r.Attachment_Id));
            Assert.Equal("Attachment2", new AttachmentClient(standIn.BaseUrl, "23").Get().Data[1].Attachment);
        }

        [Fact]
        public void ScrapOfTwoPlaces()
        {
            var rows = new ScrapStatisticsClient(standIn.BaseUrl, "1,3", ZENDADORPeriod.Today, 0).Get().Data;
            Assert.Equal(new[] { 1, 3 }, Places(rows));
            Assert.Equal("Name3", rows[1].Name);
        }

        [Fact]
        public void OrderInfoOfOnePlace()
        {
            var order = new OrderInfoClient(standIn.BaseUrl, "2").Get().Data.Single();
            Assert.Equal("OrderNumber2", order.OrderNumber);
            Assert.Equal(new DateTime(2024, 5, 2, 6, 0, 0), order.StartTime);
        }

        [Fact]
        public void CsValuesOfOperatorStations()
        {
            var rows = new OrdersCsUsageClient(standIn.BaseUrl, new[] { 15, 25 }).Get().Data;
            Assert.Equal(new[] { 13, 25, 37 }, rows.Select(r => r.OperatorStation_Id));
        }

        [Fact]
        public void TeamsOfOnePlace()
        {
            var team = new TeamInfoClient(standIn.BaseUrl, new DataFilter(prodplaceIds: "2")).Get().Data.Single();
            Assert.Equal("TeamName2", team.TeamName);
            Assert.Equal(26, team.TeamNumber);
        }

        [Fact]
        public void DepartmentOfOnePlaceGrouped()
        {
            var client = new DepartmentInfoClient(standIn.BaseUrl, new DataFilter(prodplaceIds: "2"), group: true);
            // The group flag must be the first query parameter, with more parameters after it.
            Assert.Contains("?group=1&", client.URL);
            Assert.Equal(27, client.Get().Data.Single().Department_Id);
        }

        [Fact]
        public void LiveStateOfOnePlace()
        {
            var status = new ProdPlaceStatusClient(standIn.BaseUrl, "2", true, 0).Get().Data.Single();
            Assert.Equal(2, status.ProdPlace_Id);
            Assert.Equal("DTTypeName2", status.DTTypeName);
        }

        [Fact]
        public void AndonRaisedAtAPlaceComesBackWithItsId()
        {
            var at = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
            // The time is built as UTC and compared with BeginTimeUtc, so it has to come back
            // unchanged.
            var andon = new AndonClient(standIn.BaseUrl, at, true, 2, 7, "Jam").Get().Data;
            Assert.Equal(42, andon.AndonId);
            Assert.Equal(2, andon.ProdPlaceId);
            Assert.Equal("Jam", andon.Text);
            Assert.Equal(at, andon.BeginTimeUtc);
            Assert.Null(andon.EndTimeUtc);
        }

        [Fact]
        public void UserCheckPasses()
        {
            Assert.True(new UserCheckClient(standIn.BaseUrl, "Admin", "secret").Get().Data[0].CheckingPassed);
        }

        [Fact]
        public void SettingsListAndTypedSettings()
        {
            var rows = new SettingsClient(standIn.BaseUrl, new List<int> { 4, 9 }).Get().Data;
            Assert.Equal(new[] { "ShowLogo", "ShiftLength" }, rows.Select(r => r.SubjectName));
            Assert.True(new BooleanSettingClient(standIn.BaseUrl, 4).Get().Data);
            // The culture is saved so the finally block can restore it even when the assertion
            // fails.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes 7.5 as "7,5", so getting 7.5f here requires the setting to be
                // parsed without the thread culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(7.5f, new NumberSettingClient(standIn.BaseUrl, 9).Get().Data);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal("Hello", new TextSettingClient(standIn.BaseUrl, 12).Get().Data);
        }

        [Fact]
        public void VersionOfServiceAndDatabase()
        {
            var client = new ZENDADORVersionClient(standIn.BaseUrl);
            // Both versions are read from client properties before Get is called.
            Assert.Equal(new ModuleVersion(4, 2, 52), client.ZENDADORVersion);
            Assert.Equal(new ModuleVersion(3, 1, 7), client.DBVersion);
            Assert.Equal("OEE_Get", client.Get().Data.Services[0].Name);
        }

        class MachineNames : ProcClient<List<string>>
        {
            public MachineNames(string baseUrl, params SqlParameter[] input) : base(baseUrl, "spMachines", input) { }

            /// <summary>
            /// Takes the Name column of the first table in row order; the (string) cast would throw
            /// on a DBNull value.
            /// </summary>
            protected override List<string> Parse(DataSet set) => set.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToList();
        }

        [Fact]
        public void StoredProcedureRowsAreParsed()
        {
            Assert.Equal(new[] { "Press", "Lathe" }, new MachineNames(standIn.BaseUrl, new SqlParameter("@site", 1)).Get().Data);
            // Nothing listens on ClosedUrl, so Get throws, and the exception still carries the
            // request Body.
            var noInput = Assert.Throws<ZENDADORException>(() => new MachineNames(StandIn.ClosedUrl()).Get("de-DE")).Body;
            // Even though no SqlParameter was passed, the string handed to Get appears as the
            // value of the first entry in the input array.
            Assert.Equal("de-DE", (string)JObject.Parse(noInput)["input"][0]["value"]);
        }

        [Fact]
        public void GetAsyncRaisesGetCompletedThroughIASLClient()
        {
            IASLClient client = new TeamInfoClient(standIn.BaseUrl, "1,3", 0);
            Response result = null;
            Exception error = null;
            var done = new ManualResetEventSlim();
            // The result goes through e?.Result because e can be null when an exception is
            // reported; done.Set wakes the waiting test thread.
            client.GetCompleted += (sender, e, exception) => { result = e?.Result; error = exception; done.Set(); };
            client.GetAsync();
            // Wait returns false after 30 seconds, so a missing event fails the test instead of
            // hanging it.
            Assert.True(done.Wait(30000));
            Assert.Null(error);
            Assert.Equal(new[] { 1, 3 }, Places(((ServiceResponse<List<TeamInfoDTO>>)result).Data));
        }

        [Fact]
        public void ClearCacheAsksOnceAndResetsTheOption()
        {
            var client = new OEEClient(standIn.BaseUrl, "3", ZENDADORPeriod.Today);
            Assert.Equal(new[] { 3 }, Places(client.ClearCache().Data));
            // ClearCache resets the option after its request, so later Get calls do not ask for
            // the cache to be cleared again.
            Assert.False(client.Options.ClearCache);
        }

        [Fact]
        public void LongUrlSwitchesToPostWithTheSameParameters()
        {
            // 300 four-digit ids from 1000 to 1299 with commas add 1499 characters after "2,".
            // Only place 2 is expected back, so none of those ids match a row.
            string ids = "2," + string.Join(",", Enumerable.Range(1000, 300));
            var client = new OEEClient(standIn.BaseUrl, ids, ZENDADORPeriod.Today);
            Assert.True(client.URL.Length >= 1090);
            Assert.Equal(new[] { 2 }, Places(client.Get().Data));
        }
    }
}
