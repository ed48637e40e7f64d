/*
 * Checks the clients for amounts, mean times, factory divisions, operator tasks, logbook notes,
 * factory structure and names against the fixed rows of data.json served over HTTP. Each test
 * builds a client on the BaseUrl of the shared StandIn fixture, which xUnit passes to the
 * constructor of every class in the "StandIn" collection, then calls Get and compares Data with
 * the file's values. The service removes rows whose ProdPlace_Id is not among the asked places and
 * keeps the rest in file order, so the expected ids and their order follow the request.
 */
using System;
using System.Linq;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client.Amount;
using ZENDADOR.Client.FactoryStructure;
using ZENDADOR.Client.LogBookNote;
using ZENDADOR.Client.MeanTime;
using ZENDADOR.Client.OperatorTask;

namespace ZENDADOR.Client.Tests
{
    /// <summary>
    /// Amounts, mean times, operator tasks, logbook notes, factory structure and reference data,
    /// against the rows of stubs/ZendadorService/data.json.
    /// </summary>
    [Collection("StandIn")]
    public class AmountsAndFactoryStructureTests
    {
        readonly StandIn standIn;

        public AmountsAndFactoryStructureTests(StandIn s) { standIn = s; }

        [Fact]
        public void AmountsOfTheAskedPlaces()
        {
            // Places 1 and 2 come back in that order because filtering removes place 3's row and
            // leaves the file's order.
            var amounts = new AmountClient(standIn.BaseUrl, "1,2", ZENDADORPeriod.Today, 0).Get().Data;
            Assert.Equal(new[] { 1, 2 }, amounts.Select(a => a.ProdPlace_Id));
            Assert.Equal(new[] { 110.0, 210.0 }, amounts.Select(a => a.StartedAmount));
            Assert.Equal(190.0, amounts[1].ProducedAmount);

            // The period goes in as the text "Today" here, where the call above passes
            // ZENDADORPeriod.Today.
            var goal = new AmountOEEWithGoalClient(standIn.BaseUrl, "3", "Today", 0).Get().Data.Single();
            Assert.Equal(new object[] { 3, 320.0, 400.0, 7200L, 3.0, "kg" },
                new object[] { goal.ProdPlace_Id, goal.TotalProducedAmount, goal.AmountGoal, goal.PlannedProdTime, goal.CycleTimeGoal, goal.Units });
        }

        [Fact]
        public void GroupedAmountsAreSummedIntoOneRow()
        {
            // The grouped totals are the sums of the per-place rows read in the test above, e.g.
            // StartedAmount 110 + 210 = 320, while the row's ProdPlace_Id drops to 0 and its
            // PeriodKeyId to null.
            var amount = new AmountClient(standIn.BaseUrl, "1,2", "Today", 0, group: true).Get().Data.Single();
            Assert.Equal(new object[] { 0, null, 300.0, 270.0, 30.0, 320.0, 285.0, "pcs" },
                new object[] { amount.ProdPlace_Id, amount.PeriodKeyId, amount.TotalProducedAmount, amount.ApprovedAmount,
                    amount.ScrappedAmount, amount.StartedAmount, amount.ProducedAmount, amount.Units });

            // Units come from the first row only, even where the rows differ.
            var oee = new AmountOEEClient(standIn.BaseUrl, new DataFilter(period: "Today", prodplaceIds: "2,3"), group: true).Get().Data.Single();
            Assert.Equal(new object[] { 480.0, 450.0, 30.0, "pcs" },
                new object[] { oee.TotalProducedAmount, oee.ApprovedAmount, oee.ScrappedAmount, oee.Units });
        }

        [Fact]
        public void GroupingNoRowsGivesAZeroRowAndNoIdsGivesNullData()
        {
            // Place 9 has no rows, so filtering leaves none, and grouping still yields one row of
            // zeros with null Units.
            var zero = new AmountOEEClient(standIn.BaseUrl, "9", "Today", group: true).Get().Data.Single();
            Assert.Equal(new object[] { 0.0, 0.0, 0.0, null },
                new object[] { zero.TotalProducedAmount, zero.ApprovedAmount, zero.ScrappedAmount, zero.Units });

            // An empty id list sends nothing: the shortcut's reply has null data, and grouping keeps it null.
            var amount = new AmountClient(standIn.BaseUrl, "", "Today", 0, group: true).Get();
            var amountOee = new AmountOEEClient(standIn.BaseUrl, "", "Today", group: true).Get();
            Assert.Null(amount.Data);
            Assert.Null(amountOee.Data);
            // The service always writes an empty Message, so "EmptyResponse" shows that this reply
            // was made without a request.
            Assert.Equal("EmptyResponse", amount.ResponseInfo.Message);
            Assert.True(amountOee.ResponseInfo.IsSuccess);
        }

        [Fact]
        public void MeanTimesOfTheAskedPlaces()
        {
            // Place 2's row is removed, leaving the rows of places 1 and 3 in file order.
            var rows = new MeanTimeClient(standIn.BaseUrl, new DataFilter(period: "Today", prodplaceIds: "1,3")).Get().Data;
            Assert.Equal(new[] { 1, 3 }, rows.Select(r => r.ProdPlace_Id));
            Assert.Equal(new[] { 3600f, 7200f }, rows.Select(r => r.MTBF));
            Assert.Equal(new float?[] { 90f, 100f }, rows.Select(r => r.Availability));
            Assert.Equal(900, rows[0].ChangeOver);
            Assert.Equal(120.5f, rows[0].MCBF);
            // With no filter no place ids reach the service, nothing is removed and all three
            // places come back.
            Assert.Equal(new[] { 1, 2, 3 }, new MeanTimeClient(standIn.BaseUrl).Get().Data.Select(r => r.ProdPlace_Id));
        }

        [Fact]
        public void DivisionRowsReadTheDivisionFromThePlaceAndPeriodSlots()
        {
            var filter = new DataFilter(period: "Today", prodplaceIds: "1,2");
            var meanTimes = new FactoryDivisionMeanTimeClient(standIn.BaseUrl, filter).Get().Data;
            var amounts = new FactoryDivisionAmountOeeWithGoalClient(standIn.BaseUrl, filter, FactoryDivision.Department).Get().Data;

            // Row 1 carries PeriodKeyId 1, row 2 PeriodKeyId 2, whatever division was asked.
            var divisions = new[] { (1, FactoryDivision.OperatorStation), (2, FactoryDivision.Department) };
            Assert.Equal(divisions, meanTimes.Select(r => (r.FactoryDivisionId, r.DivisionType)));
            Assert.Equal(divisions, amounts.Select(r => (r.FactoryDivisionId, r.DivisionType)));
            // Division rows leave the place and period slots at 0 and null once their values have
            // moved into FactoryDivisionId and DivisionType.
            Assert.All(meanTimes, r => Assert.Equal((0, (long?)null), (r.ProdPlace_Id, r.PeriodKeyId)));
            Assert.All(amounts, r => Assert.Equal((0, (long?)null), (r.ProdPlace_Id, r.PeriodKeyId)));
            Assert.Equal(14400L, amounts[1].PlannedProdTime);
        }

        [Fact]
        public void OperatorTasksOfTheAskedPlaces()
        {
            var tasks = new TaskHistoryClient(standIn.BaseUrl, new DataFilter(period: "Today", prodplaceIds: "2,3")).Get().Data;
            Assert.Equal(new[] { 12, 13 }, tasks.Select(t => t.Task_Id));
            // DateTime equality compares ticks only, so this holds whatever Kind the client gives
            // the parsed time.
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), tasks[0].DueTime);
            Assert.Null(tasks[0].DoneTime);
            Assert.Equal(new DateTime(2024, 5, 2, 6, 30, 0), tasks[1].DoneTime);
            Assert.Equal("ben", tasks[1].UserName);

            // Only the overdue rows of places 1 and 3 remain, each with its own count.
            var overdue = new TaskOverdueStatusClient(standIn.BaseUrl, "1,3", 0).Get().Data;
            Assert.Equal(new[] { (1, 2), (3, 5) }, overdue.Select(o => (o.ProdPlace_Id, o.OverdueCount)));
        }

        [Fact]
        public void LogBookNotesOfAPlaceAndOfNoPlace()
        {
            // ProdPlace_Id and LastNoteTime are nullable, hence the .Value reads in the tuple
            // below.
            var place = new LogBookNoteStatusClient(standIn.BaseUrl, filter: new DataFilter(period: "Today", prodplaceIds: "2"), signature: "anna").Get().Data.Single();
            Assert.Equal((2, 2, 2, new DateTime(2024, 5, 1, 11, 0, 0)), (place.ProdPlace_Id.Value, place.NoteCount, place.UnreadCount, place.LastNoteTime.Value));

            var none = new LogBookNoteStatusNotConnectedToAnyProdPlaceClient(standIn.BaseUrl, new DataFilter(period: "Today", prodplaceIds: "1")).Get().Data.Single();
            // The row for notes tied to no place carries ProdPlace_Id -1, with 3 notes and none
            // unread.
            Assert.Equal((-1, 3, 0), (none.ProdPlace_Id.Value, none.NoteCount, none.UnreadCount));
        }

        [Fact]
        public void FactoryStructureAndDivisionConnections()
        {
            var sites = new FactoryStructureClient(standIn.BaseUrl, 0, new[] { 1, 2 }).Get().Data;
            Assert.Equal(new[] { "Plant North", "Plant South" }, sites.Select(s => s.Name));
            // The structure nests sites, departments, operator stations and places; the first site
            // has a single department.
            var stations = sites[0].Departments.Single().OperatorStations;
            Assert.Equal(new[] { 7, 8 }, stations.Select(o => o.OperatorStation_Id));
            Assert.Equal(new[] { 1, 2 }, stations[0].ProdPlaces.Select(p => p.ProdPlace_Id));
            Assert.Equal("Lathe 3", stations[1].ProdPlaces.Single().Name);

            var connections = new FactoryDivisionConnectionsClient(standIn.BaseUrl, new DataFilter(period: "Today"), FactoryDivision.OperatorStation).Get().Data;
            // ProdPlaceIds comes back as one comma-separated string per station, not as a list.
            Assert.Equal(new[] { (7, FactoryDivision.OperatorStation, "Line A", "1,2"), (8, FactoryDivision.OperatorStation, "Line B", "3") },
                connections.Select(c => (c.FactoryDivisionId, c.DivisionType, c.Name, c.ProdPlaceIds)));
        }

        [Fact]
        public void NamesAndPlaceCount()
        {
            var names = new NameClient(standIn.BaseUrl, auth: null, prodplaceIds: "1,2", departmentIds: "5").Get().Data;
            // Type names the argument each id came from, so place ids and department ids can share
            // one list.
            Assert.Equal(new[] { (1, "Press 1", "prodplaceIds"), (2, "Press 2", "prodplaceIds"), (5, "Assembly", "departmentIds") },
                names.Select(n => (n.Id, n.Name, n.Type)));
            Assert.Equal(3, new ProdPlaceCountClient(standIn.BaseUrl).Get().Data.Single().Count);
        }
    }
}
