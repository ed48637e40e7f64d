using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client.Shift;
using ZENDADOR.Client.Statistics.History;
using ZENDADOR.Services.Services.OverallStatistics;

namespace ZENDADOR.Client.Tests
{
    public class OrderStatisticsQueryTests
    {
        const string Url = "http://127.0.0.1:1/";

        internal static Dictionary<string, string> Query(ZENDADORClient client)
        {
            var url = client.URL;
            return url.Substring(url.IndexOf('?') + 1).Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
        }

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
            foreach (var none in new[] { null, new OrderStatisticsField[0] })
                Assert.All(AllStatisticsClients(none), c => Assert.Equal("all", Query(c)["fields"]));

            var fields = new[] { OrderStatisticsField.OEE, OrderStatisticsField.CS1Name, OrderStatisticsField.Availability_capped };
            Assert.All(AllStatisticsClients(fields), c => Assert.Equal("OEE,CS1Name,Availability_capped", Query(c)["fields"]));
        }

        [Fact]
        public void OrderHistoryGroupingTravelsInTheQuery()
        {
            var seconds = Query(new OrderHistoryStatisticsClient(Url, "1", "Today", 3600, null, new DateTime(2024, 5, 1, 6, 30, 0)));
            Assert.Equal(new[] { "0", "2024-05-01T06:30:00", "3600" }, new[] { seconds["PeriodType"], seconds["StartTime"], seconds["PeriodLength"] });
            Assert.False(seconds.ContainsKey("WeekStart"));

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
            var team = new TeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0, null, start, true);
            Assert.Contains("/TeamHistoryStatistics_Get/1/Today/3600/JSON/0?", team.URL);
            Assert.Equal("2024-05-01T06:00:00", Query(team)["starttime"]);
            Assert.Equal("2", Query(team)["calcgroups"]);

            var plain = Query(new TeamHistoryStatisticsClient(Url, "1", "Today", 3600, 0));
            Assert.False(plain.ContainsKey("starttime") || plain.ContainsKey("calcgroups"));

            var grouping = new ZENDADOR.Abstract.Entities.TimeSpan { Milliseconds = 90700 };
            var shift = new ShiftHistoryStatisticsClient(Url, new DataFilter("Today", "2"), grouping, 0, null, start);
            Assert.Contains("/ShiftHistoryStatistics_Get/2/Cross|Period=Today%26Prodplaces=2/90/JSON/0?", shift.URL);
            Assert.Equal("2024-05-01T06:00:00", Query(shift)["starttime"]);
            Assert.False(Query(new ShiftHistoryStatisticsClient(Url, "2", "Today", 90, 0)).ContainsKey("starttime"));

            Assert.Contains("/OrderTeamHistoryStatistics_Get/1/Today/900/JSON/0?",
                new OrderTeamHistoryStatisticsClient(Url, "1", "Today", 900).URL);
            Assert.Contains("/ArticleTeamHistoryStatistics_Get/1/Cross|Period=Today%26Prodplaces=1/3600/JSON/0?",
                new ArticleTeamHistoryStatisticsClient(Url, new DataFilter("Today", "1"), ZENDADOR.Abstract.Entities.TimeSpan.FromSeconds(3600), 0).URL);
        }
    }
}
