/*
 * Requests attachment records by id and reads the JSON reply as a list of AttachmentDTO. The
 * constructor fills the three named values that the Attachment_Get route template expects.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Services.Services.Attachments;
using Zendador.Client.Auth;

namespace ZENDADOR.Client
{
    public class AttachmentClient : ZENDADORClientBase<List<AttachmentDTO>>
    {
        protected AttachmentClient() { }

        public AttachmentClient(String baseUrl, String attachmentIds, Int32 maxAge = 0, IAuth auth = null)
			: base(baseUrl, auth)
        {
            Parameters.Add("attachmentIds", attachmentIds);
			Parameters.Add("format", "JSON");
			// maxAge is sent as its decimal text, so the default 0 becomes "0".
			Parameters.Add("maxAge", maxAge.ToString());
		}

        protected override string UriTemplate
        {
            get { return "/Attachment_Get/{attachmentIds}/{format}/{maxAge}"; }
        }
    }
}
