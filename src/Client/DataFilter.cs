/*
 * Holds optional filter values, a period and id lists for places, departments, stations, orders,
 * articles, tasks and more, and converts them to and from one Cross| string that clients pass as
 * their period segment. ToString always writes the period and writes other fields only when
 * non-empty, joining pairs with %26. The string constructor reads such a string back and accepts
 * both & and %26 as separators. Override and the copy constructor build new instances, since every
 * field is readonly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENDADOR.Client
{
    public class DataFilter
    {
        private readonly string period;
        private readonly string departmentIds;
        private readonly string operatorStationIds;
        private readonly string prodplaceIds;
        private readonly string orderIds;
        private readonly string articlesIds;
        private readonly string articleNumbers;
        private readonly string teamIds;
        private readonly string dtTypeIds;
        private readonly string dtTypeGroupIds;
        private readonly string lossTypeIds;
        private readonly string sites;
        private readonly string taskIds;
        private readonly string taskEntityIds;

        public DataFilter(string period = null, string prodplaceIds = null, string departmentIds = null, string operatorStationIds = null, string orderIds = null,
            string articlesIds = null, string teamIds = null, string dtTypeIds = null, string dtTypeGroupIds = null, string lossTypeIds = null, string articleNumbers = null,
            string sites = null, string taskIds = null, string taskEntityIds = null)
        {
            this.period = period;
            this.departmentIds = departmentIds;
            this.operatorStationIds = operatorStationIds;
            this.prodplaceIds = prodplaceIds;
            this.orderIds = orderIds;
            this.articlesIds = articlesIds;
            this.teamIds = teamIds;
            this.dtTypeIds = dtTypeIds;
            this.dtTypeGroupIds = dtTypeGroupIds;
            this.lossTypeIds = lossTypeIds;
            this.articleNumbers = articleNumbers;
            this.sites = sites;
            this.taskIds = taskIds;
            this.taskEntityIds = taskEntityIds;
        }

        /// <summary>
        /// A null filter yields an instance with every field null.
        /// </summary>
        public DataFilter(DataFilter filter) : this(filter == null? null : filter.period, 
            filter == null? null : filter.prodplaceIds, 
            filter == null? null : filter.departmentIds, 
            filter == null? null : filter.operatorStationIds, 
            filter == null? null : filter.orderIds, 
            filter == null? null : filter.articlesIds, 
            filter == null? null : filter.teamIds, 
            filter == null? null : filter.dtTypeIds, 
            filter == null? null : filter.dtTypeGroupIds, 
            filter == null? null : filter.lossTypeIds, 
            filter == null? null : filter.articleNumbers, 
            filter == null? null : filter.sites, 
            filter == null? null : filter.taskIds, 
            filter == null? null : filter.taskEntityIds)
        {
        }

        /// <summary>
        /// A null or empty argument keeps the current value, so Override cannot clear a field. All
        /// other fields, including period, are copied unchanged.
        /// </summary>
        public DataFilter Override(string prodplaceIds = null, string departmentIds = null, string operatorStationIds = null, string siteIds = null)
        {
            return new DataFilter(this.period, 
                string.IsNullOrEmpty(prodplaceIds) ? this.prodplaceIds : prodplaceIds, 
                string.IsNullOrEmpty(departmentIds) ? this.departmentIds : departmentIds, 
                string.IsNullOrEmpty(operatorStationIds) ? this.operatorStationIds : operatorStationIds, 
                this.orderIds, 
                this.articlesIds, 
                this.teamIds, 
                this.dtTypeIds, 
                this.dtTypeGroupIds, 
                this.lossTypeIds, 
                this.articleNumbers, 
                string.IsNullOrEmpty(siteIds) ? sites : siteIds, 
                this.taskIds, 
                this.taskEntityIds);
        }

        /// <summary>
        /// A null string, or one not starting with cross| in any letter case, leaves every field
        /// null.
        /// </summary>
        public DataFilter(string filter)
        {
            if (filter == null)
                return;

            // The whole string is lowercased, so values come back lowercase too; a period written
            // as All is read as all.
            var lowercase = filter.ToLower();

            if (!lowercase.StartsWith("cross|"))
                return;

            // Six is the length of the cross| prefix.
            var pairs = lowercase.Substring(6);
            // Parts without = are dropped, and a part with several = keeps only the text between
            // the first and second. A key appearing twice makes ToDictionary throw. Example:
            // cross|period=all%26prodplaces=3,4 yields period=all and prodplaces=3,4.
            var parameters = pairs.Split(new[] { "&", "%26" }, StringSplitOptions.RemoveEmptyEntries)
                .Where(x => x.Contains("="))
                .Select(m => m.Split('='))
                .ToDictionary(k => k[0], v => v[1]);

            // Keys are the lowercase forms of the names ToString writes, so a ToString result
            // parses back into the same fields apart from letter case.
            period = Value("period", parameters);
            departmentIds = Value("departments", parameters);
            operatorStationIds = Value("operatorstations", parameters);
            prodplaceIds = Value("prodplaces", parameters);
            orderIds = Value("orders", parameters);
            articlesIds = Value("articles", parameters);
            teamIds = Value("teams", parameters);
            dtTypeIds = Value("dttypes", parameters);
            dtTypeGroupIds = Value("dttypegroups", parameters);
            lossTypeIds = Value("losstypes", parameters);
            articleNumbers = Value("articlenumbers", parameters);
            sites = Value("sites", parameters);
            taskIds = Value("tasks", parameters);
            taskEntityIds = Value("taskentities", parameters);
        }

        /// <summary>
        /// Returns null for an absent key, which leaves that field unset.
        /// </summary>
        private static string Value(string name, Dictionary<string, string> data)
        {
            if (data.ContainsKey(name)) return data[name];
            return null;
        }

        /// <summary>
        /// Null or empty becomes "0", which the amount clients use as their prodplaceIds URI
        /// segment.
        /// </summary>
        public string ProdPlaceIds
        {
            get { return string.IsNullOrEmpty(prodplaceIds) ? "0" : prodplaceIds; }
        }

        public string OperatorStationIds
        {
            get { return operatorStationIds; }
        }

        public string DepartmentIds
        {
            get { return departmentIds; }
        }

        public string SiteIds
        {
            get { return sites; }
        }

        /// <summary>
        /// Null or empty becomes All, matching what ToString writes.
        /// </summary>
        public string Period
        {
            get { return string.IsNullOrEmpty(period) ? "All" : period; }
        }

        public string Tasks
        {
            get { return taskIds; }
        }

        public override string ToString()
        {
            // Example: period null and prodplaceIds "3,4" give Cross|Period=All%26Prodplaces=3,4,
            // with pairs always written in this order.
            var value = string.Format("Cross|Period={0}", string.IsNullOrEmpty(period) ? "All" : period);
            value = ApplyFilterWhenNoNull(value, "Departments", departmentIds);
            value = ApplyFilterWhenNoNull(value, "OperatorStations", operatorStationIds);
            value = ApplyFilterWhenNoNull(value, "Prodplaces", prodplaceIds);
            value = ApplyFilterWhenNoNull(value, "Orders", orderIds);
            value = ApplyFilterWhenNoNull(value, "Articles", articlesIds);
            value = ApplyFilterWhenNoNull(value, "ArticleNumbers", articleNumbers);
            value = ApplyFilterWhenNoNull(value, "Teams", teamIds);
            value = ApplyFilterWhenNoNull(value, "DTTypes", dtTypeIds);
            value = ApplyFilterWhenNoNull(value, "DTTypeGroups", dtTypeGroupIds);
            value = ApplyFilterWhenNoNull(value, "LossTypes", lossTypeIds);
            value = ApplyFilterWhenNoNull(value, "Sites", sites);
            value = ApplyFilterWhenNoNull(value, "Tasks", taskIds);
            value = ApplyFilterWhenNoNull(value, "TaskEntities", taskEntityIds);
            return value;
        }

        private string ApplyFilterWhenNoNull(string filter, string name, string value)
        {
            // The format puts the name before the value, so it yields filter%26Name=value; a null
            // or empty value returns the filter unchanged.
            return string.IsNullOrEmpty(value) ? filter : string.Format("{0}%26{2}={1}", filter, value, name);
        }

        /// <summary>
        /// Only the prefix is checked, ignoring case; the rest of the string is not validated.
        /// </summary>
        public static bool IsDataFilter(string period)
        {
            return !string.IsNullOrEmpty(period) && period.ToLower().StartsWith("cross|");
        }
    }
}
