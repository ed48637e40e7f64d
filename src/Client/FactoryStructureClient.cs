/*
 * Builds the factory structure request: format and maxAge go into the path, and each optional id
 * filter goes into the query string. The enumerable overload only joins the ids into
 * comma-separated text before delegating.
 */
using System.Collections.Generic;
using ZENDADOR.Services.Services.FactoryStructure.Nodes;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class FactoryStructureClient : ZENDADORClientBase<List<SiteNode>>
    {    
		/// <summary>
		/// Comma-separated id lists; null means the filter is not sent.
		/// </summary>
		private readonly string prodplaceIds;
		private readonly string operatorStationIds;
		private readonly string departmentIds;
		private readonly string siteIds;

		public FactoryStructureClient(string baseUrl, int maxAge = 0, string prodplaceIds = null, string operatorStationIds = null, string departmentIds = null, string siteIds = null, IAuth auth = null) : base(baseUrl, auth)
		{
			this.prodplaceIds = prodplaceIds;
			this.operatorStationIds = operatorStationIds;
			this.departmentIds = departmentIds;
			this.siteIds = siteIds;

			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

	/// <summary>
	/// A null list stays null and is left out of the query, but an empty list becomes an empty
	/// string and is still sent; ids 3 and 8 give "3,8".
	/// </summary>
	public FactoryStructureClient(string baseUrl, int maxAge, IEnumerable<int> prodplaceIds, IEnumerable<int> operatorStationIds = null, IEnumerable<int> departmentIds = null, IEnumerable<int> siteIds = null, IAuth auth = null)
	    : this(baseUrl, maxAge,
		    prodplaceIds == null ? null : string.Join(",", prodplaceIds),
		    operatorStationIds == null ? null : string.Join(",", operatorStationIds),
		    departmentIds == null ? null : string.Join(",", departmentIds),
		    siteIds == null ? null : string.Join(",", siteIds), auth) { }

	    protected override string UriTemplate => @"/FactoryStructure_Get/{format}/{maxAge}";

        /// <summary>
        /// Each filter is added after the base query values, only when non-null, under the name of
        /// its field.
        /// </summary>
        protected override void AddQueryStringParameters()
        {
            base.AddQueryStringParameters();
            if (prodplaceIds != null)
            {
                QueryString.Add("prodplaceIds", prodplaceIds);
            }
            if (operatorStationIds != null)
            {
                QueryString.Add("operatorStationIds", operatorStationIds);
            }
            if (departmentIds != null)
            {
                QueryString.Add("departmentIds", departmentIds);
            }
            if (siteIds != null)
            {
                QueryString.Add("siteIds", siteIds);
            }
        }
    }
}
