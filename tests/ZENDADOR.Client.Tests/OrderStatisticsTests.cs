/*
 * Checks the query parameters and path segments that the order, team, article and shift statistics
 * clients build, then reads their replies from the shared StandIn. Query splits a client URL's
 * query into a name-to-value map, so tests compare single parameters regardless of their order.
 * Clients in the first class point at port 1 and only their URL is read; no request is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client.Article;
using ZENDADOR.Client.Shift;
using ZENDADOR.Client.Statistics.History;
using ZENDADOR.Services.Services.OverallStatistics;

namespace ZENDADOR.Client.Tests
{
    public class OrderStatisticsQueryTests
    {
        const string Url = "http://127.0.0.1:1/";

        /// <summary>
        /// Takes the text after the first '?', or the whole URL if there is none, since IndexOf
        /// gives -1. Each pair is split on its first '=' only, so values may contain '='; a name
        /// without '=' maps to "", and a repeated name makes ToDictionary throw.
        /// </summary>
        internal static Dictionary<string, string> Query(ZENDADORClient client)
        {
            var url = client.URL;
            return url.Substring(url.IndexOf('?') + 1).Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
        }

        /// <summary>
        /// All eight clients get the same field list; the history ones also get a 3600-second
        /// grouping.
        /// </summary>
        static IEnumerable<ZENDADORClient> AllStatisticsClients(IEnumerable<OrderStatisticsField> fields) => new ZENDADORClient[]
        {
            new OrderStatisticsClient(Url, "1", "Today", 0, fields),
            new OrderHistoryStatisticsClient(Url, "1", "Today", 3600, fields),
            new OrderTeamStatisticsClient(Url, "1", "Today", 0, fields),
            new OrderTeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0, fields),
            new ArticleTeamStatisticsClient(Url, "1", "Today", 0, fields),
            new ArticleTeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0, fields),
            new TeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0, fields),
            new ShiftHistoryStatisticsClient(Url, "1", "Today", 3600, 0, fields),
        };

        [Fact]
        public void FieldsAreTheEnumNamesInOrderOrAllWhenNoneAreAsked()
        {
            // A null list and an empty list both send "all".
            foreach (var none in new[] { null, new OrderStatisticsField[0] })
                Assert.All(AllStatisticsClients(none), c => Assert.Equal("all", Query(c)["fields"]));

            // Enum names are written as declared, underscores included, in the order given and
            // comma-joined.
            var fields = new[] { OrderStatisticsField.OEE, OrderStatisticsField.CS1Name, OrderStatisticsField.Availability_capped };
            Assert.All(AllStatisticsClients(fields), c => Assert.Equal("OEE,CS1Name,Availability_capped", Query(c)["fields"]));
        }

        [Fact]
        public void OrderHistoryGroupingTravelsInTheQuery()
        {
            // Second grouping sends PeriodType 0, the start as ISO text without a zone, and the
            // length in seconds, with no WeekStart.
            var seconds = Query(new OrderHistoryStatisticsClient(Url, "1", "Today", 3600, null, new DateTime(2024, 5, 1, 6, 30, 0)));
            Assert.Equal(new[] { "0", "2024-05-01T06:30:00", "3600" }, new[] { seconds["PeriodType"], seconds["StartTime"], seconds["PeriodLength"] });
            Assert.False(seconds.ContainsKey("WeekStart"));

            // Week grouping sends PeriodType 4, WeekStart 1 for DayOfWeek.Monday and a length of
            // 2, with no StartTime because the start is null.
            var weeks = Query(new OrderHistoryStatisticsClient(Url, new DataFilter("Today", "1"), new PeriodGrouping(PeriodType.Week, null, DayOfWeek.Monday, 2)));
            Assert.Equal(new[] { "4", "1", "2" }, new[] { weeks["PeriodType"], weeks["WeekStart"], weeks["PeriodLength"] });
            Assert.False(weeks.ContainsKey("StartTime"));

            // No grouping still sends the default one.
            var none = Query(new OrderHistoryStatisticsClient(Url, new DataFilter("Today", "1")));
            Assert.Equal(new[] { "0", "0" }, new[] { none["PeriodType"], none["PeriodLength"] });
        }

        [Fact]
        public void TeamAndShiftHistoryGroupBySecondsInThePathAndSendStartAndCalcGroupsOnlyWhenAsked()
        {
            var start = new DateTime(2024, 5, 1, 6, 0, 0);
            // The seconds go in the path, and the start and the flag go in the lower-case
            // "starttime" and "calcgroups" parameters, with true sent as "2".
            var team = new TeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0, null, start, true);
            Assert.Contains("/TeamHistoryStatistics_Get/1/Today/3600/JSON/0?", team.URL);
            Assert.Equal("2024-05-01T06:00:00", Query(team)["starttime"]);
            Assert.Equal("2", Query(team)["calcgroups"]);

            // Without a start or the flag, neither parameter is sent.
            var plain = Query(new TeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0));
            Assert.False(plain.ContainsKey("starttime") || plain.ContainsKey("calcgroups"));

            // The grouping's 90700 milliseconds are written as 90 in the path, so the fraction of
            // a second is dropped.
            var grouping = new ZENDADOR.Abstract.Entities.TimeSpan { Milliseconds = 90700 };
            var shift = new ShiftHistoryStatisticsClient(Url, new DataFilter("Today", "2"), grouping, 0, null, start);
            Assert.Contains("/ShiftHistoryStatistics_Get/2/Cross|Period=Today%26Prodplaces=2/90/JSON/0?", shift.URL);
            Assert.Equal("2024-05-01T06:00:00", Query(shift)["starttime"]);
            Assert.False(Query(new ShiftHistoryStatisticsClient(Url, "2", "Today", 90, 0)).ContainsKey("starttime"));

            // OrderTeamHistory puts its 900-second grouping in the path like the team and shift
            // clients.
            Assert.Contains("/OrderTeamHistoryStatistics_Get/1/Today/900/JSON/0?",
                new OrderTeamHistoryStatisticsClient(Url, "1", "Today", 900).URL);
            // TimeSpan.FromSeconds(3600) gives the same 3600 in the path as the plain seconds
            // overloads.
            Assert.Contains("/ArticleTeamHistoryStatistics_Get/1/Cross|Period=Today%26Prodplaces=1/3600/JSON/0?",
                new ArticleTeamHistoryStatisticsClient(Url, new DataFilter("Today", "1"), ZENDADOR.Abstract.Entities.TimeSpan.FromSeconds(3600), 0).URL);
        }
    }

    [Collection("StandIn")]
    public class OrderStatisticsStandInTests
    {
        readonly StandIn standIn;
        public OrderStatisticsStandInTests(StandIn s) { standIn = s; }

        [Fact]
        public void OrderStatisticsOfThePlacesAsked()
        {
            // The object arrays are compared element by element with Equals, so each literal's
            // type, such as int, double or bool, must match the property's type; a boxed int does
            // not equal a boxed long.
            var order = Assert.Single(new OrderStatisticsClient(standIn.BaseUrl, "2", ZENDADORPeriod.Today).Get().Data);
            Assert.Equal(new object[] { 2, "ORD-2", 102, 0.8, false, true, 31.0 },
                new object[] { order.ProdPlace_Id, order.OrderNumber, order.Order_Id, order.OEE, order.Completed, order.Active, order.RiggTime });
            Assert.Equal(new DateTime(2024, 5, 2, 6, 0, 0), order.OrderStartTime);
            Assert.Equal(new DateTime(2024, 5, 2, 15, 0, 0), order.Updated);
            Assert.Equal("cs1-2", Assert.Single(order.CsFields).Value);

            // A one-hour grouping gives one row per hour, here from 06:00 to 07:00 with 3600
            // seconds scheduled.
            var history = Assert.Single(new OrderHistoryStatisticsClient(standIn.BaseUrl, new DataFilter("Today", "1"), 3600).Get().Data);
            Assert.Equal(new object[] { 1, 3600, "ART-1", new DateTime(2024, 5, 1, 6, 0, 0), new DateTime(2024, 5, 1, 7, 0, 0) },
                new object[] { history.ProdPlace_Id, history.ScheduledTime, history.ArticleNumber, history.PeriodStartTime, history.PeriodEndTime });
        }

        [Fact]
        public void TeamStatisticsOfThePlacesAsked()
        {
            var team = Assert.Single(new OrderTeamStatisticsClient(standIn.BaseUrl, "1", "Today").Get().Data);
            Assert.Equal(new object[] { 1, 31, "Team 1", "ORD-1", 300 }, new object[] { team.ProdPlace_Id, team.Team_Id, team.TeamName, team.OrderNumber, team.ChangeOverTimeSec });

            var teamHistory = Assert.Single(new OrderTeamHistoryStatisticsClient(standIn.BaseUrl, "2", ZENDADORPeriod.Today, 3600).Get().Data);
            Assert.Equal(new object[] { 2, "#002", new DateTime(2024, 5, 2, 7, 0, 0) }, new object[] { teamHistory.ProdPlace_Id, teamHistory.TeamColor, teamHistory.PeriodEndTime });

            // The team ids are sorted before comparing because the reply's order is not checked;
            // ProdTime is summed over both teams.
            var teams = new TeamHistoryStatisticsClient(standIn.BaseUrl, "1,2", "Today", 3600, 0).Get().Data;
            Assert.Equal(new[] { 31, 32 }, teams.Select(t => t.Team_Id).OrderBy(i => i));
            Assert.Equal(9000, teams.Sum(t => t.ProdTime));
        }

        [Fact]
        public void ArticleStatisticsOfThePlacesAsked()
        {
            var article = Assert.Single(new ArticleTeamStatisticsClient(standIn.BaseUrl, "2", "Today", 0).Get().Data);
            Assert.Equal(new object[] { 2, 22, "ART-2", "Team 2", 200.0 }, new object[] { article.ProdPlace_Id, article.Article_Id, article.ArticleNumber, article.TeamName, article.TotalProducedAmount });

            var history = Assert.Single(new ArticleTeamHistoryStatisticsClient(standIn.BaseUrl, new DataFilter("Today", "1"), 3600).Get().Data);
            Assert.Equal(new object[] { 1, "ART-1", new DateTime(2024, 5, 1, 6, 0, 0), new DateTime(2024, 5, 1, 14, 0, 0) },
                new object[] { history.ProdPlace_Id, history.ArticleNumber, history.PeriodStartTime, history.OrderEndTime });
        }

        [Fact]
        public void ShiftHistoryStatisticsOfThePlacesAsked()
        {
            var shift = Assert.Single(new ShiftHistoryStatisticsClient(standIn.BaseUrl, "2", ZENDADORPeriod.Today, 3600, 0).Get().Data);
            Assert.Equal(new object[] { 2, 42, 32, 0.8, new DateTime(2024, 5, 2, 14, 0, 0) },
                new object[] { shift.ProdPlace_Id, shift.Shift_Id, shift.Team_Id, shift.OEE, shift.ShiftEndTime });
        }

        [Fact]
        public void ProductChangeoversPerStation()
        {
            // The stations are passed through the DataFilter's operatorStationIds, and the
            // changeover times and counts are summed over both stations.
            var changeovers = new ProductChangeoverClient(standIn.BaseUrl, new DataFilter("Today", operatorStationIds: "11,12")).Get().Data;
            Assert.Equal(2100, changeovers.Sum(c => c.ChangeOverTime));
            Assert.Equal(5, changeovers.Sum(c => c.Count));
            Assert.Equal("ART-2", changeovers.Single(c => c.OperatorStation_Id == 11).ToArticleNumber);
        }
    }
}
