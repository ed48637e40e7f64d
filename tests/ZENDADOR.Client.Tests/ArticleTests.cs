/*
 * Checks the article clients in three ways. ArticleBodyTests reads the JSON a POST carries from
 * the exception of a call to a closed port, and ArticleFilterTests round-trips filter and sort
 * criteria through their raw forms and compares the SQL they produce; neither needs a server.
 * ArticleStandInTests posts and reads articles through the service in stubs/ZendadorService, using
 * the shared StandIn fixture. The sample article from ArticleBodyTests.Article is used in both the
 * body checks and the service calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Client.Articles;
using ZENDADOR.Services.Articles;
using ZENDADOR.Services.Articles.Filter;
using ZENDADOR.Services.Articles.FilterRaw;
using ZENDADOR.Services.Articles.Services;

namespace ZENDADOR.Client.Tests
{
    public class ArticleBodyTests
    {
        /// <summary>
        /// Its values test escaping: a quote in Number, bare \n and \r in Description, \r\n and a
        /// tab in Notes, and a null inside CS; ChangeoverTime is left unset on purpose.
        /// </summary>
        internal static ArticleDetailedDTO Article() => new ArticleDetailedDTO
        {
            Id = 21,
            Number = "ART \"1\"",
            Description = "first\nsecond\rthird",
            Notes = "line1\r\nline2\tend",
            GoalCycleTime = ZENDADOR.Abstract.Entities.TimeSpan.FromSeconds(90),
            notActive = false,
            CS = new[] { "red", null },
            MaterialCostPerUnit = 2.5,
            DistributionFactor = 1.25,
            OSesAttributes = new List<ArticleOperatorStationAttributesDTO>
            {
                new ArticleOperatorStationAttributesDTO { Article_Id = 21, OperatorStation_Id = 11, NumberOfPersons = 1.5 }
            }
        };

        // A caller sees the body a POST carried in the exception of a failed call; nothing listens
        // on the port. The body must pass the strict JSON reader of System.Runtime.Serialization.
        static JObject PostedBody(Func<string, ZENDADORClient> client, Action<ZENDADORClient> post)
        {
            var ex = Assert.Throws<ZENDADORException>(() => post(client(StandIn.ClosedUrl())));
            // The parsed XML is thrown away: loading it only proves that the strict reader accepts
            // the body, and it throws if it does not.
            XElement.Load(JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(ex.Body), XmlDictionaryReaderQuotas.Max));
            return JObject.Parse(ex.Body);
        }

        [Fact]
        public void ArticleSetAndBatchImportWriteTheSameArticleJson()
        {
            // PostedBody takes the base ZENDADORClient, so the post action casts back to the
            // concrete client to reach Post.
            var set = PostedBody(url => new ArticlesUpdateClient(url, Article()), c => ((ArticlesUpdateClient)c).Post());
            var article = (JObject)set["data"];
            Assert.Equal(21, (int)article["Id"]);
            Assert.Equal("ART \"1\"", (string)article["Number"]);
            // The tab in Notes comes out as a space while \r\n is kept, and Description keeps its
            // \n and \r unchanged.
            Assert.Equal("line1\r\nline2 end", (string)article["Notes"]);
            Assert.Equal("first\nsecond\rthird", (string)article["Description"]);
            // GoalCycleTime is written as an object, and 90 seconds gives 90000 in its
            // Milliseconds member.
            Assert.Equal(90000, (long)article["GoalCycleTime"]["Milliseconds"]);
            // The unset ChangeoverTime is written as an explicit null, not left out.
            Assert.Equal(JTokenType.Null, article["ChangeoverTime"].Type);
            Assert.False((bool)article["notActive"]);
            Assert.Equal("[\"red\",null]", article["CS"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(2.5, (double)article["MaterialCostPerUnit"]);
            Assert.Equal(1.25, (double)article["DistributionFactor"]);
            Assert.Equal(1.5, (double)article["OSesAttributes"][0]["NumberOfPersons"]);
            Assert.Equal(11, (int)article["OSesAttributes"][0]["OperatorStation_Id"]);
            // A single Set also sends an options object, with ignoreOSAttributes false.
            Assert.False((bool)set["options"]["ignoreOSAttributes"]);

            // The listed fields are sent as their numeric enum values, 1 for Number and 5 for
            // Notes, as the assertion below expects.
            var options = new ArticleImportOptions { IgnoreOSAttributes = true, ExactFieldsToImportWhileUpdate = new List<ArticleField> { ArticleField.Number, ArticleField.Notes }, AllowDuplicates = true };
            var batch = PostedBody(url => new ArticlesBatchImportClient(url, new List<ArticleDetailedDTO> { Article(), new ArticleDetailedDTO { Id = 22 } }, options),
                c => ((ArticlesBatchImportClient)c).Post());
            // The batch writes the same article JSON as the single Set does, so both clients share
            // one way of writing an article.
            Assert.True(JToken.DeepEquals(article, batch["data"][0]));
            Assert.Equal(22, (int)batch["data"][1]["Id"]);
            Assert.True(JToken.DeepEquals(JObject.Parse("{\"ignoreOSAttributes\":true,\"exactFieldsToImportWhileUpdate\":[1,5],\"allowDuplicates\":true,\"updateSentOSConnectionsOnly\":null}"), batch["options"]));

            var defaults = PostedBody(url => new ArticlesBatchImportClient(url, new List<ArticleDetailedDTO>(), new ArticleImportOptions { ExactFieldsToImportWhileUpdate = new List<ArticleField>() }),
                c => ((ArticlesBatchImportClient)c).Post());
            // An empty article list still writes "data":[], an empty field list becomes null, and
            // IgnoreOSAttributes writes false while the unset AllowDuplicates and
            // UpdateSentOSConnectionsOnly write null.
            Assert.True(JToken.DeepEquals(JObject.Parse("{\"data\":[],\"options\":{\"ignoreOSAttributes\":false,\"exactFieldsToImportWhileUpdate\":null,\"allowDuplicates\":null,\"updateSentOSConnectionsOnly\":null}}"), defaults));
        }
    }

    public class ArticleFilterTests
    {
        /// <summary>
        /// Writes the raw criterion with its own ToJSON and reads it back with
        /// DataContractJsonSerializer, so the text must be in the form that serializer expects for
        /// FilterCriterionRaw.
        /// </summary>
        static FilterCriterionRaw ThroughJson(FilterCriterionRaw raw)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(raw.ToJSON())))
                return (FilterCriterionRaw)new DataContractJsonSerializer(typeof(FilterCriterionRaw)).ReadObject(stream);
        }

        [Fact]
        public void CriteriaSurviveRawJsonAndGet()
        {
            var criteria = new FilterCriterion<ArticleField>[]
            {
                new NumberFilterCriterionArticle { By = ArticleField.MaterialCostPerUnit, Condition = NumberFilterMethod.GreaterEq, Value = 2.50m },
                new StringFilterCriterionArticle { By = ArticleField.Number, Condition = StringFilterMethod.Starts, Value = "ART", Culture = "de-DE" },
                new BooleanFilterCriterionArticle { By = ArticleField.notActive, Condition = BooleanFilterMethod.IsFalse },
                new StringFilterCriterionArticle { By = ArticleField.Description, Condition = StringFilterMethod.NilOrEmpty },
                new StringFilterCriterionArticle { By = ArticleField.Description, Condition = StringFilterMethod.Contains, Value = "1/2\" pipe" },
            };
            foreach (var criterion in criteria)
            {
                // Each criterion goes typed, raw, JSON, raw, typed; the checks below require the
                // same concrete type, the same JSON and the same SQL after that trip.
                var back = ThroughJson(criterion.Raw()).Get();
                Assert.IsType(criterion.GetType(), back);
                Assert.Equal(criterion.ToJSON(), back.ToJSON());
                Assert.Equal(criterion.SQL("a"), back.SQL("a"));
            }
            // The decimal 2.50m keeps its scale and is written as the string "2.50", not as a JSON
            // number.
            Assert.Equal("{\"By\":\"MaterialCostPerUnit\",\"Condition\":\"GreaterEq\",\"Value\":\"2.50\"}", criteria[0].ToJSON());
            Assert.Equal("{\"By\":\"Number\",\"Condition\":\"Starts\",\"Value\":\"ART\",\"Culture\":\"de-DE\"}", criteria[1].ToJSON());
            // Boolean criteria write their condition under Method instead of Condition and carry
            // no Value.
            Assert.Equal("{\"By\":\"notActive\",\"Method\":\"IsFalse\"}", criteria[2].ToJSON());

            // Get gives null rather than throwing for an unknown field, for a condition the
            // field's kind lacks (Greater on the string Number) and for Updated.
            Assert.Null(new FilterCriterionRaw { By = "Colour", Condition = "Eq", Value = "1" }.Get());
            Assert.Null(new FilterCriterionRaw { By = "Number", Condition = "Greater", Value = "1" }.Get());
            Assert.Null(new FilterCriterionRaw { By = "Updated", Condition = "Eq", Value = "1" }.Get());

            var sort = new SortingCriterion<ArticleField> { By = ArticleField.Description, Order = SortOrder.Desc, Culture = new System.Globalization.CultureInfo("de-DE") };
            var sortBack = sort.Raw().Get();
            // The sort culture makes the trip by its name only, "de-DE".
            Assert.Equal(new object[] { ArticleField.Description, SortOrder.Desc, "de-DE" }, new object[] { sortBack.By, sortBack.Order, sortBack.Culture.Name });
            // An Order that is not a SortOrder name makes Get return null.
            Assert.Null(new OrderByRaw { By = "Description", Order = "Up" }.Get());
        }

        [Fact]
        public void NumberSqlComparesDecimalFieldsWithinAThousandth()
        {
            string Sql(ArticleField by, NumberFilterMethod condition, string prefix = "a") =>
                new NumberFilterCriterionArticle { By = by, Condition = condition, Value = 2.5m }.SQL(prefix);
            // Eq, GreaterEq and LessEq on MaterialCostPerUnit compare within a tolerance; the "/
            // 1000.0" check shows the tolerance is scaled by a thousandth.
            const string tolerance = "abs(a.[MaterialCostPerUnit] - 2.5) < case when";

            Assert.StartsWith(tolerance, Sql(ArticleField.MaterialCostPerUnit, NumberFilterMethod.Eq));
            Assert.Contains("/ 1000.0", Sql(ArticleField.MaterialCostPerUnit, NumberFilterMethod.Eq));
            // GreaterEq becomes a strict greater-than or-ed with the tolerance test, so 2.4995 can
            // still match 2.5; LessEq mirrors it.
            Assert.StartsWith("(a.[MaterialCostPerUnit] > 2.5 or " + tolerance, Sql(ArticleField.MaterialCostPerUnit, NumberFilterMethod.GreaterEq));
            Assert.StartsWith("(a.[MaterialCostPerUnit] < 2.5 or " + tolerance, Sql(ArticleField.MaterialCostPerUnit, NumberFilterMethod.LessEq));
            // Field names map to other column names: GoalCycleTime to EstimatedCycleTime,
            // ChangeoverTime to RiggTime; strict comparisons get no tolerance and are wrapped in
            // parentheses.
            Assert.Equal("(a.[EstimatedCycleTime] < 2.5)", Sql(ArticleField.GoalCycleTime, NumberFilterMethod.Less));
            Assert.Equal("(a.[RiggTime] > 2.5)", Sql(ArticleField.ChangeoverTime, NumberFilterMethod.Greater));
            Assert.Equal("a.[Article_Id] = 2.5", Sql(ArticleField.Id, NumberFilterMethod.Eq));
            // DistributionFactor gets a plain >= with no tolerance, and a null prefix drops the
            // table alias.
            Assert.Equal("[DistributionFactor] >= 2.5", Sql(ArticleField.DistributionFactor, NumberFilterMethod.GreaterEq, null));
            // NotNil ignores Value and tests only for a present value.
            Assert.Equal("a.[OrderCount] is not null", Sql(ArticleField.OrderCount, NumberFilterMethod.NotNil));
            // A field that cannot hold a number, such as Document, makes SQL throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Sql(ArticleField.Document, NumberFilterMethod.Eq));
        }

        [Fact]
        public void StringSqlEscapesQuotesAndCollatesWhenACultureIsGiven()
        {
            string Sql(StringFilterMethod condition, string value, string culture = "") =>
                new StringFilterCriterionArticle { By = ArticleField.Number, Condition = condition, Value = value, Culture = culture }.SQL("a");

            // A single quote in the value is doubled, and the exact text keeps two spaces after
            // the column name.
            Assert.Equal("a.[Article_No]  like '%O''Neil%'", Sql(StringFilterMethod.Contains, "O'Neil"));
            Assert.Equal("a.[Article_No]  not like '%x%'", Sql(StringFilterMethod.NotContains, "x"));
            Assert.Equal("a.[Article_No]  like '%x'", Sql(StringFilterMethod.Ends, "x"));
            // NilOrEmpty needs no Value and matches both an empty string and a null column.
            Assert.Equal("(a.[Article_No]  = '' or a.[Article_No] is null)", Sql(StringFilterMethod.NilOrEmpty, null));
            // Only a non-empty culture adds the collate clause; the helper's default "" writes
            // none.
            Assert.Equal("a.[Article_No]  collate  Latin1_General_CI_AI = 'x'", Sql(StringFilterMethod.Eq, "x", "de-DE"));
            // SQL with no prefix writes the bare column, and IsTrue compares with 1.
            Assert.Equal("[notActive] = 1", new BooleanFilterCriterionArticle { By = ArticleField.notActive, Condition = BooleanFilterMethod.IsTrue }.SQL());
        }
    }

    [Collection("StandIn")]
    public class ArticleStandInTests
    {
        readonly StandIn standIn;
        public ArticleStandInTests(StandIn s) { standIn = s; }

        [Fact]
        public void ArticlesAreReadAndWritten()
        {
            var lastUsed = new LastUsedArticlesClient(standIn.BaseUrl, "11,12", ZENDADORPeriod.Today, null, 0).Get().Data;
            Assert.Equal(new[] { "ART-1", "ART-2" }, lastUsed.Select(a => a.ArticleNumber));
            Assert.Equal(new DateTime(2024, 5, 2, 14, 0, 0), lastUsed.Single(a => a.OperatorStation_Id == 12).LastUsed);

            var overriden = new OverridenArticleForOsClient(standIn.BaseUrl, 10, 0).Post().Data;
            Assert.Equal(10, overriden.OperatorStations[0].Articles[0].Id);

            // The service copies the posted data into the Article member of its reply, so Id 21
            // and the quoted Number echo the request while RowsAffected comes from data.json.
            var set = new ArticlesUpdateClient(standIn.BaseUrl, ArticleBodyTests.Article()).Post().Data;
            Assert.Equal(new object[] { 1, 21, "ART \"1\"" }, new object[] { set.RowsAffected, set.Article.Id, set.Article.Number });
            Assert.Equal(1, new ArticleDeleteClient(standIn.BaseUrl, 21).Post().Data.RowsAffected);

            var attributes = new[] { new ArticleOperatorStationAttributesDTO { Article_Id = 21, OperatorStation_Id = 11, Notes = "moved" } };
            var reconnect = new ArticleReconnectClient(standIn.BaseUrl, 21, attributes).Post().Data;
            Assert.Equal(new object[] { 21, 11, "moved" }, new object[] { reconnect.ArticleId, reconnect.Attributes[0].OperatorStation_Id, reconnect.Attributes[0].Notes });

            // For a batch the service builds one reply row per posted article from its first row,
            // so the count and the ids 21 and 22 follow what was sent.
            var imported = new ArticlesBatchImportClient(standIn.BaseUrl, new List<ArticleDetailedDTO> { ArticleBodyTests.Article(), new ArticleDetailedDTO { Id = 22 } }).Post().Data;
            Assert.Equal(2, imported.Count);
            Assert.All(imported, r => Assert.Equal(SuccessState.Success, r.ArticleSuccess));
            Assert.Equal(new[] { 21, 22 }, imported.Select(r => r.Article.Id));
        }
    }
}
