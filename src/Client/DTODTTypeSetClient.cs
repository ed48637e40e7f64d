/*
 * Posts a request that sets the downtime type of one downtime occasion and reads the reply as a
 * CodeDowntimeOccasionDTO. The constructor keeps the request DTO and copies its credentials to the
 * base UserName and Password. IsPost and RequresAuthorization switch the call to a POST, and
 * RequestBody writes the JSON by hand from the kept DTO.
 */
using System;

using ZENDADOR.Services.Services.DowntimeOccasion;
using Newtonsoft.Json;

namespace ZENDADOR.Client
{
    public class DTODTTypeSetClient : ZENDADORClientBase<CodeDowntimeOccasionDTO>
    {
        private CodeDowntimeOccasionRequestDTO data;
        
        public DTODTTypeSetClient(String baseUrl, CodeDowntimeOccasionRequestDTO data)
            : base(baseUrl)
        {
            this.data = data;
            // A null data throws NullReferenceException here, before any request is built.
            UserName = data.UserName;
            Password = data.Password;
        }

        protected override bool IsPost
        {
            get { return true; }
        }

        protected override bool RequresAuthorization
        {
            get { return false; }
        }

        protected override string RequestBody
        {
            get
            {
                // The body wraps the fields in a data object. The two ids are written unquoted
                // from their ToString text, and every text field goes through Quote, so a Notes
                // value of a"b is sent as "a\"b".
                return "{\"data\":" + 
                    "{\"DTOccasion_Id\":" + data.DTOccasionId.ToString() +
                    ",\"DTType_Id\":" + data.DTTypeId.ToString() +
                    ",\"UserName\":" + Quote(data.UserName) +
                    ",\"Password\":" + Quote(data.Password) +
                    ",\"Notes\":" + Quote(data.Notes) +
                    ",\"Culture\":" + Quote(data.Culture) +
                    ",\"Improvements\":" + Quote(data.Improvements) +
                    "}}";
            }
        }

        /// <summary>
        /// JsonConvert.ToString adds the surrounding quotes and escapes special characters. A null
        /// value is sent as an empty quoted string, never as JSON null.
        /// </summary>
        private static string Quote(string value)
        {
            return JsonConvert.ToString(value ?? string.Empty);
        }

        protected override string UriTemplate
        {
            get
            { return "/DTODTType_Set"; }
        }
    }
}
