/*
 * Tests the client's text building without a running service: data-filter and period strings, the
 * downtime filter XML, request URLs with hashed passwords, the empty-place-list shortcut, module
 * version equality and the log file. Most clients here point at StandIn.ClosedUrl(), so a request
 * that really goes out fails. The thrown ZENDADORException then exposes the URL or body that was
 * sent, and the tests check that text instead of a reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using ZENDADOR.Abstract;
using ZENDADOR.Client.ParameterBuilders;

namespace ZENDADOR.Client.Tests
{
    public class PeriodTextTests
    {
        [Fact]
        public void DataFilterRoundTripsThroughItsText()
        {
            // The filter text starts with "Cross|" and joins its parts with "%26", the
            // percent-encoded ampersand, so the whole filter fits in one path segment.
            var filter = new DataFilter(period: "Today", prodplaceIds: "1,2", teamIds: "3");
            Assert.Equal("Cross|Period=Today%26Prodplaces=1,2%26Teams=3", filter.ToString());

            // Parsing lower-cases the period, so "Today" reads back as "today" and ToString on the
            // parsed filter writes the lower-case form.
            var parsed = new DataFilter(filter.ToString());
            Assert.Equal("1,2", parsed.ProdPlaceIds);
            Assert.Equal("today", parsed.Period);
            Assert.Equal("Cross|Period=today%26Prodplaces=1,2%26Teams=3", parsed.ToString());

            // Text without the "Cross|" prefix is not parsed as a filter, and the defaults "0" for
            // places and "All" for the period are used.
            var notAFilter = new DataFilter("Today");
            Assert.Equal("0", notAFilter.ProdPlaceIds);
            Assert.Equal("All", notAFilter.Period);
        }

        [Fact]
        public void PeriodFactoryWritesTheServicePeriodTexts()
        {
            // Combined joins the function name and the two periods with "||"; "min" is accepted
            // and "avg" is rejected with ArgumentOutOfRangeException.
            Assert.Equal("Combined||min||All||Today", ZENDADORPeriodFactory.Combined("min", ZENDADORPeriod.All, ZENDADORPeriod.Today));
            Assert.Throws<ArgumentOutOfRangeException>(() => ZENDADORPeriodFactory.Combined("avg", "p1", "p2"));
            // A DateTime of unspecified kind is written unchanged with milliseconds and a Z
            // suffix, and a missing end is written as "0".
            Assert.Equal("range|2024-05-01T08:00:00.000Z|0", ZENDADORPeriodFactory.Range(new DateTime(2024, 5, 1, 8, 0, 0), null));
            Assert.Equal("Duration|h|24", ZENDADORPeriodFactory.Duration(ZENDADORPeriodTimeUnit.hour, 24));
            Assert.Equal("Offset|3600|60", ZENDADORPeriodFactory.Offset(3600, 60));
            // Cross leaves out null and empty arrays, joins each list with commas and joins the
            // parts with a plain "&", unlike DataFilter's "%26".
            Assert.Equal("Cross|Orders=1,2&Periods=p1,p2", ZENDADORPeriodFactory.Cross(new[] { 1, 2 }, null, new int[0], new[] { "p1", "p2" }));
        }

        [Fact]
        public void PeriodRangeReadsTheFactoryText()
        {
            // The "0" written for a null start reads back as a null From, and the end reads back
            // with DateTimeKind.Utc.
            var range = new ZENDADORPeriodRange(ZENDADORPeriodFactory.Range(null, new DateTime(2024, 5, 1, 8, 0, 0)));
            Assert.Null(range.From);
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc), range.To);
        }

        /// <summary>
        /// Empty text, too few fields, another period kind and an unparseable date all throw when
        /// From is read.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("range|0")]
        [InlineData("Duration|h|24")]
        [InlineData("range|yesterday|0")]
        public void PeriodRangeRejectsOtherText(string text)
        {
            var ex = Assert.Throws<ZENDADORException>(() => new ZENDADORPeriodRange(text).From);
            // The exception's ToString shows the message on a labelled line padded to a fixed
            // column.
            Assert.Contains("Message:                    " + ex.Message, ex.ToString());
        }
    }

    public class RequestTextTests
    {
        /// <summary>
        /// A URL where nothing listens, so every request sent to it fails.
        /// </summary>
        static readonly string ClosedPort = StandIn.ClosedUrl();

        [Fact]
        public void DowntimeFilterXmlLeavesOutWhatIsNotSet()
        {
            // Null arguments produce no param element, true is written as "True", and the empty
            // CS2 is written as NULL.
            var simple = new DTODetailedFilterBuilder(10, null, 5, 7, true, null, 60, 2, null, "a", "", null, null, null, null);
            Assert.Equal("<filter><param><name>recordCount</name><value>10</value></param><param><name>PPId</name><value>5</value></param>"
                + "<param><name>DTType_Id</name><value>7</value></param><param><name>ShowShort</name><value>True</value></param>"
                + "<param><name>ShorterThan</name><value>60</value></param><param><name>dtoType</name><value>2</value></param>"
                + "<param><name>CS1</name><value>a</value></param><param><name>CS2</name><value>NULL</value></param></filter>", simple.Build());

            // With the type id 7 and the flag false, the id is sent negated as -7 and
            // IncludeDTTypeIds as NULL.
            var excluding = new DTODetailedFilterBuilder(null, null, null, null, 7, false, null, null, 0, null, null, null, null, null, null, null);
            Assert.Contains("<name>DTType_Id</name><value>-7</value>", excluding.Build());
            Assert.Contains("<name>IncludeDTTypeIds</name><value>NULL</value>", excluding.Build());
            // Build reads the builder's current state on each call, so changing properties
            // afterwards changes the XML; with excluded ids the type id becomes int.MaxValue and
            // the ids are comma-joined.
            excluding.DTTypeId = 7;
            excluding.ExcludeDTTypeIds.AddRange(new[] { 3, 5 });
            Assert.Contains("<name>DTType_Id</name><value>" + int.MaxValue + "</value>", excluding.Build());
            Assert.Contains("<name>ExcludeDTTypeIds</name><value>3,5</value>", excluding.Build());
        }

        /// <summary>
        /// MD5 over the UTF-16LE bytes of the text, written as upper-case hex with BitConverter's
        /// dashes removed.
        /// </summary>
        static string Hash(string text)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.Unicode.GetBytes(text))).Replace("-", "");
        }

        [Fact]
        public void UserClientsSendThePasswordHash()
        {
            // The hashed text is the lower-cased user name followed by the password, as
            // Hash("adminold") for user Admin and password old shows; a null new password hashes
            // the same as an empty one.
            Assert.Contains("/UserCheck_Get/Admin/14D0BF703BBF1F6BBE5FE54BBBFF0BDD/JSON?", new UserCheckClient(ClosedPort, "Admin", "secret").URL);
            Assert.Contains("/UserCheck_Get/Admin/" + Hash("admin[$EMPTY_STRING]") + "/", new UserCheckClient(ClosedPort, "Admin", "").URL);
            Assert.Contains("/UserPassword_Set/Admin/" + Hash("adminold") + "/" + Hash("admin[$EMPTY_STRING]") + "/", new UserPasswordChangeClient(ClosedPort, "Admin", "old", null).URL);
            Assert.Contains("/UserPermission_Get/Admin/" + Hash("admin[$EMPTY_STRING]") + "/", new UserPermissionsClient(ClosedPort, "Admin", "").URL);
            // A user name with a backslash is sent in the JSON body under "username", which the
            // failed request's Body exposes.
            var body = Assert.Throws<ZENDADORException>(() => new UserCheckClient(ClosedPort, @"PLANT\jane", "x").Get()).Body;
            Assert.Equal(@"PLANT\jane", (string)JObject.Parse(body)["username"]);
        }

        [Fact]
        public void ClientBuildsItsUrl()
        {
            // An empty period is written as "_" in the path, ClearCache adds "opt=clearcache,"
            // with its trailing comma, and Now is written as "yyyy-MM-dd HH:mm:ss".
            var client = new QualityClient("http://127.0.0.1:8080", "1,2", "", 5);
            client.CultureName = "de-DE";
            client.Options.ClearCache = true;
            client.Now = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
            var url = client.URL;
            Assert.Matches(@"^http://127\.0\.0\.1:8080/ZENDADORService\.svc/Quality_Get/1,2/_/JSON/5\?opt=clearcache,&culture=de-DE&now=2024-05-01 08:00:00&cli=[0-9a-f]{8}$", url);
            // The eight hex digits in "cli" are fixed for the client, so reading URL twice gives
            // the same text.
            Assert.Equal(url, client.URL);

            // Three hundred ids joined by commas make a 599-character list, which is moved from
            // the path into the query behind the "_prodplaceIds" placeholder; the base URL's
            // trailing slash is not doubled.
            var ids = string.Join(",", new string('9', 300).ToCharArray());
            var longUrl = new QualityClient("http://127.0.0.1:8080/", ids, "All").URL;
            Assert.StartsWith("http://127.0.0.1:8080/ZENDADORService.svc/Quality_Get/_prodplaceIds/All/JSON/0?_prodplaceIds=" + ids + "&cli=", longUrl);
        }

        [Fact]
        public void EmptyPlaceListIsAnsweredWithoutARequest()
        {
            // An empty place list returns a successful "EmptyResponse" with null Data, even though
            // the port is closed.
            var empty = new QualityClient(ClosedPort, "", ZENDADORPeriod.All).Get();
            Assert.True(empty.ResponseInfo.IsSuccess);
            Assert.Equal("EmptyResponse", empty.ResponseInfo.Message);
            Assert.Null(empty.Data);

            // A non-empty list is sent and fails; the exception carries the URL and names
            // MakeGETRequest in its ToString.
            var sent = Assert.Throws<ZENDADORException>(() => new QualityClient(ClosedPort, "1", ZENDADORPeriod.All).Get());
            Assert.Contains("/Quality_Get/1/All/JSON/0", sent.URL);
            Assert.Contains("MakeGETRequest", sent.ToString());
            // This client has no shortcut for an empty list, so it still sends and throws.
            Assert.Throws<ZENDADORException>(() => new OperatorStationInfoClient(ClosedPort, "", 0).Get());
            Assert.Equal("EmptyResponse", new NestedOee(ClosedPort).Get().ResponseInfo.Message);
        }

        /// <summary>
        /// A minimal client whose data type is a list of lists, used to check that the empty-list
        /// shortcut also covers nested list types.
        /// </summary>
        class NestedOee : ZENDADORClientBase<List<List<ZENDADOR.Services.Services.OEE.OEEDTO>>>
        {
            public NestedOee(string baseUrl) : base(baseUrl) { Parameters.Add("prodplaceIds", ""); }

            protected override string UriTemplate => "/OEE_Get/{prodplaceIds}";
        }

        [Fact]
        public void ModuleVersionsCompareByValueAndNullIsEmpty()
        {
            // A null ModuleVersion compares equal to a default-constructed one under ==.
            ModuleVersion none = null;
            Assert.True(none == new ModuleVersion());
            Assert.True(new ModuleVersion(4, 2, 52) != new ModuleVersion());
            Assert.True(new ModuleVersion(4, 2, 52) == new ModuleVersion(4, 2, 52));
            Assert.True(new ModuleVersion(4, 2, 52).Equals(new ModuleVersion(4, 2, 52)));
            Assert.False(new ModuleVersion(4, 2, 52) == new ModuleVersion(4, 2, 53));
            Assert.Equal("4.2.52", new ModuleVersion(4, 2, 52).ToString());
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void NamedLoggerWritesDebugLinesToTheRollingFile()
        {
            // The GUID marker makes the line unique to this run. The file is opened with ReadWrite
            // and Delete sharing so the logger's own open handle does not block the read.
            Logger.Init("DefaultLogger");
            var marker = Guid.NewGuid().ToString();
            new Logger().Debug(marker);

            using (var log = new FileStream("ZENDADOR.Client.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                Assert.Contains("DEBUG DefaultLogger - " + marker, new StreamReader(log).ReadToEnd());
        }
    }
}
