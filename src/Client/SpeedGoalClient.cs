/*
 * Requests speed goals for production places over a period as a List<SpeedGoalDTO>. The Parameters
 * keys match UriTemplate's placeholders; this client sends lifeTime where most clients here send
 * maxAge.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Services.Services.SpeedGoal;
using Zendador.Client.Auth;


namespace ZENDADOR.Client
{
	public class SpeedGoalClient : ZENDADORClientBase<List<SpeedGoalDTO>>
	{
		/// <summary>
		/// Only subclasses can call this constructor, and it adds no parameters.
		/// </summary>
		protected SpeedGoalClient() { }

		public SpeedGoalClient(string baseUrl, string prodplaceIds, string period, int lifeTime, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("lifeTime", lifeTime.ToString());
		}

		public SpeedGoalClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, int lifeTime, IAuth auth = null)
			:this(baseUrl, prodplaceIds, period.ToString(), lifeTime, auth)
		{
		}

		/// <summary>
		/// Takes the period from filter.Period, not filter.ToString() as some other clients do.
		/// </summary>
		public SpeedGoalClient(string baseUrl, DataFilter filter, int lifeTime = 0, IAuth auth = null)
			: this(baseUrl, filter.ProdPlaceIds, filter.Period, lifeTime, auth)
		{ }

		protected override string UriTemplate => "/SpeedGoal_Get/{prodplaceIds}/{period}/{format}/{lifeTime}";
	}
}
