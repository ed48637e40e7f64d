/*
 * Builds requests for the most frequent downtime types filtered by access level. Arguments are
 * checked before they become path segments, and the user id and a reference time are kept for the
 * query string. GetDictionary runs the synchronous Get and reshapes its list into a dictionary
 * keyed by product place, turning any exception into a failed response instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using ZENDADOR.Client.DtTypeGroup;
using ZENDADOR.Services.Services.DowntimeType;
using ZENDADOR.Client.Interfaces;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTTypesWithMostFrequencyFilteredClient : ZENDADORClientBase<List<DTTypesWithMostFrequencyFilteredDTO>>
    {
	private int? userId;
	private DateTime? now;

	public DTTypesWithMostFrequencyFilteredClient() { }

	public DTTypesWithMostFrequencyFilteredClient(string baseUrl, string period, int count,
	    IEnumerable<DtTypeAccessLevel> accessLevels, int maxAge, string prodplaceIds = null,
	    int? userId = default(int?), string culture = null, DateTime? now = default(DateTime?), IAuth auth = null)
	    : base(baseUrl, auth)
	{
		// Rejects an empty period, a negative count or a negative maxAge. Null or empty access
		// levels become "0"; otherwise their numeric values are joined, so levels with values 1
		// and 3 give "1,3". A missing product place list becomes "0".
		if (string.IsNullOrEmpty(period)) throw new ArgumentException("DTTypesWithMostFrequencyFilteredClient.period is empty");
		if (count < 0) throw new ArgumentException("DTTypesWithMostFrequencyFilteredClient.count < 0");
		var accessLevel = "0";
		if (accessLevels != null && accessLevels.ToList().Count > 0) accessLevel = string.Join(",", accessLevels.Select(x => (int)x));
		if (maxAge < 0) throw new ArgumentException("DTTypesWithMostFrequencyFilteredClient.maxAge < 0");
		if (string.IsNullOrEmpty(prodplaceIds)) prodplaceIds = "0";

		this.userId = userId;
		CultureName = culture;
		this.now = now;

		Parameters.Add("prodplaceIds", prodplaceIds);
		Parameters.Add("period", period);
		Parameters.Add("n", count.ToString());
		Parameters.Add("accessLevel", accessLevel);
		Parameters.Add("format", "JSON");
		Parameters.Add("maxAge", maxAge.ToString());
	}

	/// <summary>
	/// Builds an hour-based duration period through the factory, then applies the same checks.
	/// </summary>
	public DTTypesWithMostFrequencyFilteredClient(string baseUrl, int timePeriodInHours, int count,
	    IEnumerable<DtTypeAccessLevel> accessLevels, int maxAge, string prodplaceIds = null,
	    int? userId = default(int?), string culture = null, DateTime? now = default(DateTime?), IAuth auth = null)
	    : this(
		baseUrl, ZENDADORPeriodFactory.Duration(ZENDADORPeriodTimeUnit.hour, timePeriodInHours), count, accessLevels,
		maxAge, prodplaceIds, userId, culture, now, auth)
	{
	}

	public ServiceResponse<Dictionary<int, List<DowntimeTypeWithPathDTO>>> GetDictionary(string cultureName = null)
	{
	    var from = DateTime.Now;
	    var response = new ServiceResponse<Dictionary<int, List<DowntimeTypeWithPathDTO>>> {Data = new Dictionary<int, List<DowntimeTypeWithPathDTO>>()};
	    try
	    {
		var r = Get(cultureName);
		response.ResponseInfo = r.ResponseInfo;

		// Where is evaluated lazily inside the loop, so each key check sees the entries already
		// added and the first row for a product place wins; rows for places 5, 7, 5 keep the first
		// 5.
		foreach (var dtt in r.Data.Where(dtt => !response.Data.ContainsKey(dtt.ProdPlace_Id)))
		    response.Data.Add(dtt.ProdPlace_Id, dtt.DowntimeTypes);
	    }
	    catch (Exception e)
	    {
		// On failure Data stays the empty dictionary and ResponseInfo carries the elapsed
		// milliseconds and the exception text.
		response.ResponseInfo = new ResponseInfo(from, DateTime.Now, (long) (DateTime.Now - from).TotalMilliseconds,
		    false, e.ToString());
	    }
	    return response;
	}

	protected override string UriTemplate => @"/DTTypesWithMostFrequencyFiltered_Get/{prodplaceIds}/{period}/{n}/{accessLevel}/{format}/{maxAge}";

	protected override void AddQueryStringParameters()
	{
	    base.AddQueryStringParameters();
	    // Both values are optional; now is formatted with the shared date format.
	    if (userId != null) QueryString.Add("userid", userId.Value.ToString());
	    if (now != null) QueryString.Add("now", now.Value.ToString(ZendadorDateTimeSerialization.DateFormat));
	}
    }
}
