/*
 * Builds requests for the downtime types with the most downtime time. Constructor arguments fill
 * the Parameters that go into the path template. Loss types and three flags are kept in fields and
 * added to the query string when the base class asks for them. The string and period constructors
 * set only loss types, the filter constructors set the calculation and group flags, and the
 * service-based constructor also sets the notes flag from its option objects.
 */
using System;
using System.Collections.Generic;
using ZENDADOR.Abstract;
using ZENDADOR.Client.DtTypeGroup;
using ZENDADOR.Services.Services.DowntimeType;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class DTTypesWithMostDTTimesClient : ZENDADORClientBase<List<DowntimeTypeDTO>>
	{
		/// <summary>
		/// Sends calcGroups=1 when true; only the filter and service constructors set it.
		/// </summary>
		private readonly bool requiresDtoWithinProductionCount;
		/// <summary>
		/// Sends withNotesOrImprovements=1 when true; only the service-based constructor sets it.
		/// </summary>
		private readonly bool withNotesOrImprovements;
		private readonly bool group;

		/// <summary>
		/// Loss type list sent as the losstype query value; null or empty leaves it out.
		/// </summary>
		protected string LossTypes;

		protected DTTypesWithMostDTTimesClient()
		{
		}

		/// <summary>
		/// Each Parameters key names a placeholder of UriTemplate.
		/// </summary>
		public DTTypesWithMostDTTimesClient(
			string baseUrl, string prodplaceIds, string period, string lossTypes, int n, int maxAge, IAuth auth = null) :
			base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", prodplaceIds);
			Parameters.Add("period", period);
			Parameters.Add("n", n.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			LossTypes = lossTypes;
		}

		public DTTypesWithMostDTTimesClient(string baseUrl, string prodplaceIds, ZENDADORPeriod period, string lossTypes,
			int n, int maxAge, IAuth auth = null)
			: this(baseUrl, prodplaceIds, period.ToString(), lossTypes, n, maxAge, auth)
		{
		}

		protected override string UriTemplate =>
			@"/DTTypesWithMostDTTimes_Get/{prodplaceIds}/{period}/{n}/{format}/{maxAge}";

		/// <summary>
		/// Appends optional values after the base class's own query values. Each flag is sent as
		/// the literal "1", and a false flag or an empty loss type sends nothing, so calcGroups and
		/// group both true give calcGroups=1 and group=1.
		/// </summary>
		protected override void AddQueryStringParameters()
		{
			base.AddQueryStringParameters();
			if (!string.IsNullOrEmpty(LossTypes))
			{
				QueryString.Add("losstype", LossTypes);
			}
			if (requiresDtoWithinProductionCount)
			{
				QueryString.Add("calcGroups", "1");
			}
			if (group)
			{
				QueryString.Add("group", "1");
			}
			if (withNotesOrImprovements)
			{
				QueryString.Add("withNotesOrImprovements", "1");
			}
		}

		/// <summary>
		/// Product places and period come from two separate copies of the filter; the period
		/// segment is that copy's ToString text.
		/// </summary>
		public DTTypesWithMostDTTimesClient(string baseUrl, DataFilter filter, int n, int maxAge,
			bool requiresDtoWithinProductionCount = false, bool group = false, IAuth auth = null) : base(baseUrl, auth)
		{
			Parameters.Add("prodplaceIds", new DataFilter(filter).ProdPlaceIds);
			Parameters.Add("period", new DataFilter(filter).ToString());
			Parameters.Add("n", n.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
			this.requiresDtoWithinProductionCount = requiresDtoWithinProductionCount;
			this.group = group;
		}

		/// <summary>
		/// Passes 0 as n.
		/// </summary>
		public DTTypesWithMostDTTimesClient(string baseUrl, DataFilter filter, int maxAge,
			bool requiresDtoWithinProductionCount = false, bool group = false, IAuth auth = null)
			: this(baseUrl, filter, 0, maxAge, requiresDtoWithinProductionCount, group, auth)
		{
		}

		/// <summary>
		/// n comes from output.Count, maxAge from the service, and the three flags from the
		/// occasion filter and the output objects.
		/// </summary>
		protected DTTypesWithMostDTTimesClient(DTTypesWithMostDTTimesClient client, ZendadorService service,
			DataFilter filter, DowntimeOccasionFilter dto,
			DtTypesOutput output, IAuth auth = null)
			: base(service.BaseUrl, auth)
		{
			Parameters.Add("prodplaceIds", new DataFilter(filter).ProdPlaceIds);
			Parameters.Add("period", new DataFilter(filter).ToString());
			Parameters.Add("n", output.Count.ToString());
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", service.MaxAge.ToString());

			requiresDtoWithinProductionCount = dto.RequiresDtoWithinProductionCount;

			withNotesOrImprovements = dto.WithNotesOrImprovements;
			group = output.Group;
		}

		/// <summary>
		/// Copies every option before use; the occasion filter and output copies of null yield
		/// their defaults, so passing only the service gives n = 0 and all three flags off.
		/// </summary>
		public DTTypesWithMostDTTimesClient(ZendadorService service, DataFilter filter = null,
			DowntimeOccasionFilter dto = null, DtTypesOutput output = null, IAuth auth = null)
			: this(null, new ZendadorService(service), new DataFilter(filter), new DowntimeOccasionFilter(dto),
				new DtTypesOutput(output), auth)
		{
		}

		/// <summary>
		/// Holds the two occasion flags; copying null gives both false.
		/// </summary>
		public class DowntimeOccasionFilter
		{
			private readonly bool requiresDtoWithinProductionCount;
			protected readonly bool withNotesOrImprovements;

			public DowntimeOccasionFilter(bool requiresDtoWithinProductionCount = false,
				bool withNotesOrImprovements = false)
			{
				this.requiresDtoWithinProductionCount = requiresDtoWithinProductionCount;
				this.withNotesOrImprovements = withNotesOrImprovements;
			}

			public DowntimeOccasionFilter(DowntimeOccasionFilter filter)
				: this(filter != null && filter.requiresDtoWithinProductionCount,
					filter != null && filter.withNotesOrImprovements)
			{
			}

			public bool RequiresDtoWithinProductionCount => requiresDtoWithinProductionCount;

			public bool WithNotesOrImprovements => withNotesOrImprovements;
		}

		/// <summary>
		/// Holds the count sent as n and the group flag; copying null gives 0 and false.
		/// </summary>
		public class DtTypesOutput
		{
			private readonly int count;
			private readonly bool group;

			public DtTypesOutput(int count = 0, bool group = false)
			{
				this.count = count;
				this.group = group;
			}

			public DtTypesOutput(DtTypesOutput output)
				: this(output == null ? 0 : output.count, output != null && output.group)
			{
			}

			public int Count => count;

			public bool Group => group;
		}
	}
}
