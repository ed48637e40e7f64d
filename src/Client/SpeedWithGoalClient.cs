using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.Speed;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	/// <summary>
	/// Requests current speed together with its goal for production places as a
	/// List&lt;SpeedWithGoalDTO&gt;. The string-period constructor fills the four Parameters keys
	/// named in UriTemplate. The DataFilter constructor can also set the group flag, which
	/// AddQueryStringParameters turns into a query value.
	/// </summary>
	public class SpeedWithGoalClient : ZENDADORClientBase<List<SpeedWithGoalDTO>>
	{
		/// <summary>
		/// Only the DataFilter constructor sets this; every other constructor leaves it false.
		/// </summary>
		private readonly bool group;

		protected SpeedWithGoalClient() { }

		public SpeedWithGoalClient(string baseUrl, string prodplaceIds, string period, int maxAge, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		public SpeedWithGoalClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int maxAge, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), maxAge, auth)
		{
		}

		public SpeedWithGoalClient(string baseUrl, DataFilter filter, int maxAge = 0, bool group = false, IAuth auth = null)
			: this(baseUrl, new DataFilter(filter).ProdPlaceIds, new DataFilter(filter).ToString(), maxAge, auth)
		{
			this.group = group;
		}

		protected override string UriTemplate => "/SpeedWithGoal_Get/{prodplaceIds}/{period}/{format}/{maxAge}";

		protected override void AddQueryStringParameters()
		{
			// Adds group=1 only when the flag is set; when it is false, nothing is added here.
			if (group)
			{
				QueryString.Add("group", "1");
			}
		}
	}
}
