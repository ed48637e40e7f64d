using System.Linq;
using Xunit;
using ZENDADOR.Abstract;

namespace ZENDADOR.Client.Tests
{
    [Collection("StandIn")]
    public class ServiceTests
    {
        readonly StandIn standIn;

        public ServiceTests(StandIn s) { standIn = s; }

        [Fact]
        public void OeeOfTheFilteredPlaces()
        {
            var reply = new OEEClient(standIn.BaseUrl, new DataFilter(period: "Today", prodplaceIds: "1,2")).Get();
            Assert.True(reply.ResponseInfo.IsSuccess);
            Assert.Equal(new[] { 1, 2 }, reply.Data.Select(r => r.ProdPlace_Id));
            Assert.Equal(0.4, reply.Data[0].OEE);
        }
    }
}
