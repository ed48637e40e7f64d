/*
 * Builds requests for the downtime types that occur most often. Product places, period, n, format
 * and maxAge go into the path, and an optional loss type list goes into the query string. The
 * ZENDADORPeriod overload only turns the period into its string form.
 */
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.DowntimeType;
using ZENDADOR.Client.Interfaces;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class DTTypesWithMostFrequencyClient : ZENDADORClientBase<List<DowntimeTypeDTO>>
    {
	protected string LossTypes;

	protected DTTypesWithMostFrequencyClient()
	{
	}

	public DTTypesWithMostFrequencyClient(string baseUrl, string prodplaceIds, string period, string lossTypes, int n, int maxAge = 0, IAuth auth = null) :
	    base(baseUrl, auth)
	{
		Parameters.Add("prodplaceIds", prodplaceIds);
		Parameters.Add("period", period.ToString());
		Parameters.Add("n", n.ToString());
		Parameters.Add("format", "JSON");
		Parameters.Add("maxAge", maxAge.ToString());
		LossTypes = lossTypes;
	}

	public DTTypesWithMostFrequencyClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, string lossTypes, int n, int maxAge = 0, IAuth auth = null)
	    : this(baseUrl, prodplaceIds, period.ToString(), lossTypes, n, maxAge, auth)
	{
	}

	protected override string UriTemplate => @"/DTTypesWithMostFrequency_Get/{prodplaceIds}/{period}/{n}/{format}/{maxAge}";

	protected override void AddQueryStringParameters()
	{
	    base.AddQueryStringParameters();
	    // Loss types are added after the base query values and only when non-empty.
	    if (!string.IsNullOrEmpty(LossTypes)) QueryString.Add("losstype", LossTypes);
	}
    }
}
