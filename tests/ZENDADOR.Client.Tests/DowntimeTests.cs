using System.Text.RegularExpressions;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client;
using ZENDADOR.Client.ParameterBuilders;

namespace ZENDADOR.Client.Tests
{
    public class DowntimeRequestTests
    {
        const string ClosedPort = "http://127.0.0.1:9/";

        [Fact]
        public void DetailedOccasionsSendTheFilterXmlAndTheDivisionInTheQuery()
        {
            var builder = new DTODetailedFilterBuilder(10, null, 5, null, false, null, null, 0, null, null, null, null, null, null, null, true);
            var url = new DowntimeOccasionDetailedClient(ClosedPort, "1,2", ZENDADORPeriod.Today, 0, builder).URL;
            Assert.Matches("^http://127\\.0\\.0\\.1:9/ZENDADORService\\.svc/DTODetailed_Get/1,2/Today/JSON/0\\?filter="
                + Regex.Escape(builder.Build()) + "&skipOrderInfo=1&cli=[0-9a-f]{8}$", url);
            builder.SkipOrderInfo = false;
            Assert.DoesNotContain("skipOrderInfo", new DowntimeOccasionDetailedClient(ClosedPort, "1,2", "Today", 0, builder).URL);

            var division = new DowntimeOccasionDetailedClient(ClosedPort, new DataFilter("Today", "1,2"), division: FactoryDivision.OperatorStation).URL;
            Assert.Matches("/DTODetailed_Get/1,2/Cross\\|Period=Today%26Prodplaces=1,2/JSON/0\\?skipOrderInfo=1&group=1&grouptype=1&cli=", division);
        }

        [Fact]
        public void FrequencyDictionaryTurnsAFailureIntoAFailedReply()
        {
            var reply = new DTTypesWithMostFrequencyFilteredClient(ClosedPort, 24, 5, null, 0, "1").GetDictionary();
            Assert.False(reply.ResponseInfo.IsSuccess);
            Assert.Empty(reply.Data);
        }
    }
}
