/*
 * Turns the per-type downtime list of a wrapped DTTypesWithMostDTTimesClient into per-group
 * totals. Get and GetAsync both forward to that inner client with this client's culture and pass
 * its response through Map.
 */
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Abstract;
using ZENDADOR.Client.DtTypeGroup;
using ZENDADOR.Services.Services.DowntimeType;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class DtTypeGroupsWithMostDtTimesClient : ZENDADORClientBase<List<DtTypeGroupDto>>
	{
		private readonly DTTypesWithMostDTTimesClient client;

		protected override string UriTemplate => string.Empty;

		public DtTypeGroupsWithMostDtTimesClient(string baseUrl, DataFilter filter, int n, int maxAge,
			bool requiresDtoWithinProductionCount = false, bool group = false) : base(baseUrl)
		{
			client = new DTTypesWithMostDTTimesClient(baseUrl, filter, n, maxAge, requiresDtoWithinProductionCount,
				group);
		}

		public override ServiceResponse<List<DtTypeGroupDto>> Get()
		{
			return Map(client.Get(CultureName));
		}

		public override void GetAsync()
		{
			// Removing the handler before adding it keeps one subscription when GetAsync is called
			// repeatedly.
			client.GetCompleted -= client_GetCompleted;
			client.GetCompleted += client_GetCompleted;
			client.CultureName = CultureName;
			client.GetAsync();
		}

		/// <summary>
		/// Groups rows that share place, machine, external id, period key, time zone, group and
		/// loss type. For each group it sums the two occasion counts, the downtime time and the DTO
		/// count; two rows of one group with downtime 30 and 45 give 75. A null Data list makes
		/// GroupBy throw.
		/// </summary>
		protected ServiceResponse<List<DtTypeGroupDto>> Map(ServiceResponse<List<DowntimeTypeDTO>> response)
		{
			return new ServiceResponse<List<DtTypeGroupDto>>(response.Data.GroupBy(x => new
			{
				x.ProdPlace_Id,
				x.ImpMachine_Id,
				x.MaintSysExternal_Id,
				x.PeriodKeyId,
				x.TimeZone,
				x.DTTypeGroupId,
				x.DTTypeGroupColor,
				x.DTTypeGroupName,
				x.DTTypeGroupNameLocalized,
				x.LossType,
				x.LossTypeLocalized
			}).Select(x => new DtTypeGroupDto(x.Key.ProdPlace_Id, x.Key.ImpMachine_Id, x.Key.MaintSysExternal_Id,
				x.Key.PeriodKeyId, x.Key.TimeZone, x.Key.DTTypeGroupId, x.Sum(y => y.DtoWithinProductionTimeCount),
				x.Sum(y => y.DtoWithNonemptyDurationCount), x.Key.LossTypeLocalized, x.Key.DTTypeGroupName,
				x.Key.DTTypeGroupNameLocalized, x.Sum(y => y.DowntimeTime), x.Key.DTTypeGroupColor,
				x.Sum(y => y.DTOCount), x.Key.LossType)).ToList(), response.ResponseInfo);
		}

		private void client_GetCompleted(object sender,
			GetCompletedEventArgs<ServiceResponse<List<DowntimeTypeDTO>>> e,
			System.Exception requestException)
		{
			try
			{
				// The wrapped request's error, or else a mapping error, is passed to the completion
				// handlers as the exception argument rather than thrown on the callback thread.
				ThrowGetCompletedWhenNotNull(sender,
					new GetCompletedEventArgs<ServiceResponse<List<DtTypeGroupDto>>>(Map(e.Result)), null);
			}
			catch (System.Exception ex)
			{
				// A request error takes precedence over the mapping error it caused.
				ThrowGetCompletedWhenNotNull(sender, null, requestException ?? ex);
			}
		}
	}
}
