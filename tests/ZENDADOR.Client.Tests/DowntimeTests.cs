/*
 * Tests the downtime clients. The first class builds URLs and request bodies against a closed
 * port. The second reads replies from the StandIn that every class in the "StandIn" xUnit
 * collection gets through its constructor. xUnit does not run the tests of one collection in
 * parallel, so those tests share the StandIn one at a time.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client;
using ZENDADOR.Client.DtoType;
using ZENDADOR.Client.ParameterBuilders;
using ZENDADOR.Services.Services.DowntimeOccasion;
using ZENDADOR.Services.Services.DowntimeType;

namespace ZENDADOR.Client.Tests
{
    public class DowntimeRequestTests
    {
        static readonly string ClosedPort = StandIn.ClosedUrl();

        [Fact]
        public void DetailedOccasionsSendTheFilterXmlAndTheDivisionInTheQuery()
        {
            // The last argument true adds skipOrderInfo=1; the filter XML appears in the query
            // exactly as Build returns it, before skipOrderInfo and cli.
            var builder = new DTODetailedFilterBuilder(10, null, 5, null, false, null, null, 0, null, null, null, null, null, null, null, true);
            var url = new DowntimeOccasionDetailedClient(ClosedPort, "1,2", ZENDADORPeriod.Today, 0, builder).URL;
            Assert.Matches("^" + Regex.Escape(ClosedPort) + "ZENDADORService\\.svc/DTODetailed_Get/1,2/Today/JSON/0\\?filter="
                + Regex.Escape(builder.Build()) + "&skipOrderInfo=1&cli=[0-9a-f]{8}$", url);
            // The client reads the builder's current state, so clearing SkipOrderInfo drops the
            // parameter from the next URL.
            builder.SkipOrderInfo = false;
            Assert.DoesNotContain("skipOrderInfo", new DowntimeOccasionDetailedClient(ClosedPort, "1,2", "Today", 0, builder).URL);

            // With a DataFilter the path carries the place ids and then the filter text; the
            // OperatorStation division adds group=1&grouptype=1 after skipOrderInfo=1, which is
            // sent here without any builder.
            var division = new DowntimeOccasionDetailedClient(ClosedPort, new DataFilter("Today", "1,2"), division: FactoryDivision.OperatorStation).URL;
            Assert.Matches("/DTODetailed_Get/1,2/Cross\\|Period=Today%26Prodplaces=1,2/JSON/0\\?skipOrderInfo=1&group=1&grouptype=1&cli=", division);

            // The CS values hold a quote, an angle bracket, slashes and a backslash. Parsing the
            // body's "filter" field back as XML must give them unchanged, so they are escaped in
            // the XML and not dropped.
            var quoted = new DTODetailedFilterBuilder(null, null, null, null, false, null, null, 0, null, "Pipe 1/2\" <10 bar", @"Hall\Line 2", null, null, null, null);
            var body = Assert.Throws<ZENDADORException>(() => new DowntimeOccasionDetailedClient(ClosedPort, "1", ZENDADORPeriod.Today, 0, quoted).Get()).Body;
            var cs = XElement.Parse((string)JObject.Parse(body)["filter"]).Elements("param").Where(p => ((string)p.Element("name")).StartsWith("CS"));
            Assert.Equal(new[] { "Pipe 1/2\" <10 bar", @"Hall\Line 2" }, cs.Select(p => (string)p.Element("value")));
        }

        [Fact]
        public void FrequencyDictionaryTurnsAFailureIntoAFailedReply()
        {
            // GetDictionary turns the failed request into IsSuccess false with an empty, non-null
            // dictionary instead of throwing.
            var reply = new DTTypesWithMostFrequencyFilteredClient(ClosedPort, 24, 5, null, 0, "1").GetDictionary();
            Assert.False(reply.ResponseInfo.IsSuccess);
            Assert.Empty(reply.Data);
        }
    }

    [Collection("StandIn")]
    public class DowntimeServiceTests
    {
        readonly StandIn standIn;

        public DowntimeServiceTests(StandIn s) { standIn = s; }

        [Fact]
        public void OccasionsOfThePlacesAsked()
        {
            // One row per place asked, in the order 1 then 3, with counts 4 and 2.
            Assert.Equal(new long[] { 4, 2 }, new DTOCountClient(standIn.BaseUrl, "1,3", ZENDADORPeriod.Today, 0).Get().Data.Select(r => r.DTOCount));

            // The open occasion of place 2 has no type and no end time yet, both null.
            var last = Assert.Single(new LastDTOsWithCSFieldsClient(standIn.BaseUrl, "2", ZENDADORPeriod.Today, 5, 0).Get().Data);
            Assert.Equal(12, last.DTOccasion_Id);
            Assert.Null(last.DTType_Id);
            Assert.Equal(new DateTime(2024, 5, 1, 9, 0, 0), last.BeginTime);
            Assert.Null(last.EndTime);
            Assert.Equal("cs6-12", last.CS6);

            var detailed = new DowntimeOccasionDetailedClient(standIn.BaseUrl, new DataFilter("Today", "1,3")).Get().Data;
            Assert.Equal(new[] { 1, 3 }, detailed.Select(r => r.ProdPlace_Id));
            Assert.Equal("ORD-13", detailed[1].OrderNumber);
            Assert.Equal(new DateTime(2024, 5, 1, 10, 5, 0), detailed[1].EndTime);

            // Only the MeanTimes field group is asked; MTBF comes back as 7200.0 while MTTA stays
            // null.
            var statistics = Assert.Single(new DowntimeStatisticsClient(standIn.BaseUrl, "3", "Today", 0, new[] { DowntimeStatisticsFieldGroup.MeanTimes }).Get().Data);
            Assert.Equal(7200.0, statistics.MTBF);
            Assert.Null(statistics.MTTA);
        }

        [Fact]
        public void CodingAnOccasionAnswersWithWhatWasSent()
        {
            // The reply echoes the coded occasion: notes with quotes come back intact, and
            // Improvements, never set, comes back as "".
            var request = new CodeDowntimeOccasionRequestDTO { DTOccasionId = 12, DTTypeId = 3, UserName = "u", Password = "p", Notes = "Jam \"A\"" };
            var reply = new DTODTTypeSetClient(standIn.BaseUrl, request).Get();
            Assert.True(reply.ResponseInfo.IsSuccess);
            Assert.Equal(12, reply.Data.DTOccasion_Id);
            Assert.Equal(3, reply.Data.DTType_Id);
            Assert.Equal("Jam \"A\"", reply.Data.Notes);
            Assert.Equal("", reply.Data.Improvements);
        }

        [Fact]
        public void TypesOfThePlacesAsked()
        {
            // This client takes its two id strings before the base URL.
            Assert.Equal(new[] { 3, 4 }, new DTTypeClient("0", "0", standIn.BaseUrl, 0).Get().Data.Select(t => t.DTType_Id));

            var history = new DtTypesWithMostDtTimesHistoryClient(standIn.BaseUrl, new DataFilter("Today", "1")).Get().Data;
            Assert.Equal(new[] { new DateTime(2024, 5, 1), new DateTime(2024, 5, 2) }, history.Select(h => h.PeriodStartTime));
            Assert.Equal(new long[] { 450, 300 }, history[0].DowntimeTypes.Select(t => t.DowntimeTime));

            // Department rows have ProdPlace_Id 0 on all of them, and division 1 appears three
            // times in the reply.
            var divisions = new FactoryDivisionDtTypesWithMostDtTimesClient(standIn.BaseUrl, new DataFilter("Today"), division: FactoryDivision.Department).Get().Data;
            Assert.Equal(new[] { 1, 1, 1, 2, 3 }, divisions.Select(d => d.FactoryDivisionId));
            Assert.All(divisions, d => Assert.Equal(0, d.ProdPlace_Id));
        }

        [Fact]
        public void TypesAreSummedIntoTheirGroupPerPlace()
        {
            // Worked sums for place 1, group 1: two types with 300 and 450 seconds give 750, and 2
            // and 3 occasions give 5. Place 1 has two groups and place 2 has one, three in all.
            var groups = new DtTypeGroupsWithMostDtTimesClient(standIn.BaseUrl, new DataFilter("Today", "1,2"), 5, 0).Get().Data;
            Assert.Equal(3, groups.Count);
            var mechanical = groups.Single(g => g.ProdPlace_Id == 1 && g.DTTypeGroupId == 1);
            Assert.Equal(300 + 450, mechanical.DowntimeTime);
            Assert.Equal(2 + 3, mechanical.DTOCount);
            Assert.Equal(2 + 3, mechanical.DtoWithinProductionTimeCount);
            Assert.Equal(2 + 2, mechanical.DtoWithNonemptyDurationCount);
            Assert.Equal("#AA0000", mechanical.Color);
            Assert.Equal(120, groups.Single(g => g.ProdPlace_Id == 1 && g.DTTypeGroupId == 2).DowntimeTime);
            Assert.Equal(200, groups.Single(g => g.ProdPlace_Id == 2).DowntimeTime);
        }

        [Fact]
        public void FrequencyDictionaryKeepsTheFirstRowOfEachPlace()
        {
            // The reply is keyed by place id; place 1 lists types 5 then 3 in that order.
            var reply = new DTTypesWithMostFrequencyFilteredClient(standIn.BaseUrl, 24, 5, new[] { DtTypeAccessLevel.Operator }, 0, "1,2").GetDictionary();
            Assert.True(reply.ResponseInfo.IsSuccess);
            Assert.Equal(new[] { 1, 2 }, reply.Data.Keys);
            Assert.Equal(new[] { 5, 3 }, reply.Data[1].Select(t => t.DTTypeId));
            Assert.Equal("Mechanical\\Feeder", reply.Data[2][0].Path);
        }
    }
}
