/*
 * Fetches attachment summaries for the ids passed as dtoIds and reads the JSON reply as a list of
 * AttachmentInfoDTO.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.Attachments;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
	public class AttachmentListForDTOClient : ZENDADORClientBase<List<AttachmentInfoDTO>>
	{
		protected AttachmentListForDTOClient() { }

		public AttachmentListForDTOClient(String baseUrl, String dtoIds, Int32 maxAge = 0, IAuth auth = null)
			: base(baseUrl, auth)
		{
			// dtoIds is stored unchanged, so several ids must already be joined into one string by
			// the caller.
			Parameters.Add("dtoIds", dtoIds);
			Parameters.Add("format", "JSON");
			Parameters.Add("maxAge", maxAge.ToString());
		}

		protected override string UriTemplate
		{
			get { return "/AttachmentListForDTO_Get/{dtoIds}/{format}/{maxAge}"; }
		}
	}
}
