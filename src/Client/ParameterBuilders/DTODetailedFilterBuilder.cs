/*
 * Builds an XML filter string of the form
 * <filter><param><name>…</name><value>…</value></param>…</filter> from the settable properties.
 * Build starts a new StringBuilder on every call, and AddParam appends to it, so AddParam only
 * works while Build is running. ShowShort and dtoType are always written. Most other entries
 * appear only when their property is non-null, and an empty value is written as the text NULL.
 * DTTypeId and ExcludeDTTypeId are merged into a single DTType_Id number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZENDADOR.Client.ParameterBuilders
{
    public class DTODetailedFilterBuilder:XMLParameterBuilder
    {
        public int? RecordCount { get; set; }
        public int? OSId { get; set; }
        public int? PPId { get; set; }
        public int? DTTypeId { get; set; }
        public int? ExcludeDTTypeId { get; set; }
        public List<int> IncludeDTTypeIds { get; set; }
        public List<int> ExcludeDTTypeIds { get; set; }
        public bool ShowShort { get; set; }
        public int? LongerThan { get; set; }
        public int? ShorterThan { get; set; }
        public int dtoType { get; set; }
        public int? dtid { get; set; }
        public string CS1 { get; set; }
        public string CS2 { get; set; }
        public string CS3 { get; set; }
        public string CS4 { get; set; }
        public string CS5 { get; set; }
        public string CS6 { get; set; }
        public bool SkipOrderInfo { get; set; }
        /// <summary>
        /// The literal text written for an entry that is present but has no usable value, such as
        /// an empty CS string or an empty id list.
        /// </summary>
        string NULL = "NULL";
        /// <summary>
        /// Null until the first Build, and replaced on every later call.
        /// </summary>
        StringBuilder filterXML;
        /// <summary>
        /// With nothing set, Build gives
        /// &lt;filter&gt;&lt;param&gt;&lt;name&gt;ShowShort&lt;/name&gt;&lt;value&gt;False&lt;/value&gt;&lt;/param&gt;&lt;param&gt;&lt;name&gt;dtoType&lt;/name&gt;&lt;value&gt;0&lt;/value&gt;&lt;/param&gt;&lt;/filter&gt;.
        /// </summary>
        public DTODetailedFilterBuilder()
        {
        }

        /// <summary>
        /// Constructor for simple cases - without ExcludeDTTypeId, IncludeDTTypeIds and ExcludeDTTypeIds.
        /// </summary>
        public DTODetailedFilterBuilder(int? recordCount, int? osId, int? ppId, int? dtTypeId, bool showShort, int? longerThan, int? shorterThan, int dtoType, int? dtId,
          string cs1, string cs2, string cs3, string cs4, string cs5, string cs6, bool skipOrderInfo = false)
        {
            // The lists and ExcludeDTTypeId stay null, so Build writes no IncludeDTTypeIds or
            // ExcludeDTTypeIds entries.
            RecordCount = recordCount;
            OSId = osId;
            PPId = ppId;
            DTTypeId = dtTypeId;
            ShowShort = showShort;
            LongerThan = longerThan;
            ShorterThan = shorterThan;
            this.dtoType = dtoType;
            this.dtid = dtId;
            CS1 = cs1;
            CS2 = cs2;
            CS3 = cs3;
            CS4 = cs4;
            CS5 = cs5;
            CS6 = cs6;
            SkipOrderInfo = skipOrderInfo;
        }

        /// <summary>
        /// Constructor for excluded DTTypeIds - initialises IncludeDTTypeIds and ExcludeDTTypeIds (Count=0), use DTTypeId for include and ExcludeDTTypeId for exclude OR construct empty list and set ExcludeDTTypeId = null.
        /// </summary>
        public DTODetailedFilterBuilder(int? recordCount, int? osId, int? ppId, int? dtTypeId, int? excludeDtTypeId, bool showShort, int? longerThan, int? shorterThan, int dtoType, int? dtId,
          string cs1, string cs2, string cs3, string cs4, string cs5, string cs6, bool skipOrderInfo = false)
        {
            RecordCount = recordCount;
            OSId = osId;
            PPId = ppId;
            DTTypeId = dtTypeId;
            ShowShort = showShort;
            LongerThan = longerThan;
            ShorterThan = shorterThan;
            this.dtoType = dtoType;
            this.dtid = dtId;
            CS1 = cs1;
            CS2 = cs2;
            CS3 = cs3;
            CS4 = cs4;
            CS5 = cs5;
            CS6 = cs6;
            ExcludeDTTypeId = excludeDtTypeId;
            SkipOrderInfo = skipOrderInfo;
            // Empty but non-null lists make Build write both list entries with the value NULL.
            IncludeDTTypeIds = new List<int>();
            ExcludeDTTypeIds = new List<int>();
        }

        public override string Build()
        {
            filterXML = new StringBuilder();
            filterXML.Append("<filter>");

            if (RecordCount != null)
            {
                AddParam("recordCount", RecordCount == null ? NULL : RecordCount.ToString());
            }
            if (OSId != null)
            {
                AddParam("OSId", OSId == null ? NULL : OSId.ToString());
            }
            if (PPId != null)
            {
                AddParam("PPId", PPId == null ? NULL : PPId.ToString());
            }
            // When include and exclude name the same type, int.MaxValue is written. For example, 4
            // and 4 give 2147483647.
            if (DTTypeId != null && ExcludeDTTypeId != null && DTTypeId == ExcludeDTTypeId)
            {
                AddParam("DTType_Id", int.MaxValue.ToString());
            }
            else if (DTTypeId != null)
            {
                // The include id wins when the two differ. For example, DTTypeId 4 with
                // ExcludeDTTypeId 9 gives 4, and the exclusion is dropped.
                AddParam("DTType_Id", DTTypeId.Value.ToString());
            }
            else if (ExcludeDTTypeId != null)
            {
                // An exclusion on its own is sent as a negative id, so 9 gives -9. When both ids
                // are null, no DTType_Id entry is written.
                AddParam("DTType_Id", (-1 * ExcludeDTTypeId.Value).ToString());
            }
            // Always written, as "True" or "False" from bool.ToString.
            AddParam("ShowShort", ShowShort.ToString());

            if (LongerThan != null)
            {
                AddParam("LongerThan", LongerThan == null ? NULL : LongerThan.ToString());
            }
            if (ShorterThan != null)
            {
                AddParam("ShorterThan", ShorterThan == null ? NULL : ShorterThan.ToString());
            }
            // Always written, and 0 when never set.
            AddParam("dtoType", dtoType.ToString());
            if (dtid != null)
            {
                AddParam("dtid", dtid == null ? NULL : dtid.ToString());
            }
            // For each CS entry, null leaves the entry out, an empty string writes NULL, and any
            // other text is written escaped.
            if (CS1 != null)
            {
                AddParam("CS1", String.IsNullOrEmpty(CS1) ? NULL : CS1);
            }
            if (CS2 != null)
            {
                AddParam("CS2", String.IsNullOrEmpty(CS2) ? NULL : CS2);
            }
            if (CS3 != null)
            {
                AddParam("CS3", String.IsNullOrEmpty(CS3) ? NULL : CS3);
            }
            if (CS4 != null)
            {
                AddParam("CS4", String.IsNullOrEmpty(CS4) ? NULL : CS4);
            }
            if (CS5 != null)
            {
                AddParam("CS5", String.IsNullOrEmpty(CS5) ? NULL : CS5);
            }
            if (CS6 != null)
            {
                AddParam("CS6", String.IsNullOrEmpty(CS6) ? NULL : CS6);
            }
            if (IncludeDTTypeIds != null)
            {
                // A non-empty list is joined with commas, so [1,2,3] gives "1,2,3".
                AddParam("IncludeDTTypeIds", IncludeDTTypeIds == null || IncludeDTTypeIds.Count == 0 ? NULL : String.Join(",", IncludeDTTypeIds));
            }
            if (ExcludeDTTypeIds != null)
            {
                AddParam("ExcludeDTTypeIds", ExcludeDTTypeIds == null || ExcludeDTTypeIds.Count == 0 ? NULL : String.Join(",", ExcludeDTTypeIds));
            }
            filterXML.Append("</filter>");
            return filterXML.ToString();
        }

        private void AddParam(string name, string value)
        {
            // SecurityElement.Escape replaces <, >, ", ' and &, so "A&B" becomes "A&amp;B". Names
            // are fixed literals and are inserted without escaping.
            filterXML.Append(String.Format("<param><name>{0}</name><value>{1}</value></param>", name, System.Security.SecurityElement.Escape(value)));
        }
    }
}
