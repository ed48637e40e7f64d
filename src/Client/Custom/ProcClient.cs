/*
 * Calls a named stored procedure through a POST to /Proc and turns the first returned DataSet into
 * a typed result through the derived class's Parse. The request body is built from the procedure
 * name, maxAge and the SqlParameter inputs, with a culture parameter appended when CultureName is
 * set, so Get(string) sets it before posting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;

namespace ZENDADOR.Client.Custom
{
    using ZENDADOR.Abstract;
    using ZENDADOR.Abstract.Entities;
    using Zendador.Client.Auth;
    public abstract class ProcClient<T> : ZENDADORClientBase<List<DataSet>>
    {
        string storedProcedureName;
        SqlParameter[] input;
        int maxAge;

        protected abstract T Parse(DataSet set);

        public ProcClient(string baseUrl, string storedProcedureName, SqlParameter[] input = null, int maxAge = 0, IAuth auth = null) : base(baseUrl, auth)
        {
            // A null or empty name throws ZENDADORException before any request can be built.
            if (string.IsNullOrEmpty(storedProcedureName))
            {
                throw new ZENDADORException("storedProcedureName is empty");
            }
            this.storedProcedureName = storedProcedureName;
            this.input = input;
            this.maxAge = maxAge;
        }

        public ProcClient()
        {
        }

        protected override string UriTemplate => "/Proc";

        public ServiceResponse<T> Get()
        {
            return GetTyped();
        }

        public ServiceResponse<T> Get(string cultureName)
        {
            CultureName = cultureName;
            return GetTyped();
        }

        protected ServiceResponse<T> GetTyped()
        {
            var response = base.Post();

            // When no data comes back, the result keeps the server's ResponseInfo and leaves Data
            // at default(T), and Parse is not called.
            if (response.Data == null)
            {
                return new ServiceResponse<T>((DataTable)null, response.ResponseInfo);
            }

            // Only the first DataSet is parsed; an empty list throws ArgumentOutOfRangeException
            // here.
            var dataSet = response.Data[0];
            var data = Parse(dataSet);



            return new ServiceResponse<T>(data, response.ResponseInfo);
        }

        /// <summary>
        /// With maxAge 0, name GetShifts and no inputs this yields
        /// {"maxAge":"0","name":"GetShifts","input":[]}; maxAge is sent as a quoted string.
        /// </summary>
        protected override string RequestBody => "{\"maxAge\":\"" + maxAge.ToString() + "\",\"name\":\"" + storedProcedureName + "\",\"input\":[" + GetParameters() + "]}";

        IEnumerable<SqlParameter> GetAllParams()
        {
            if (input != null && input.Length > 0)
            {
                foreach (var item in input)
                {
                    yield return item;
                }
            }

            // The culture parameter always comes after the caller's inputs.
            if (!string.IsNullOrEmpty(CultureName))
            {
                yield return new SqlParameter("culture", CultureName);
            }
        }

        string GetParameters()
        {
            if (!GetAllParams().Any())
            {
                return string.Empty;
            }

            return string.Join(",",
                GetAllParams().Select(x => Serialize(x)));
        }


        /// <summary>
        /// Values are sent as JSON strings of their ToString text, so SqlParameter("id", 5) gives
        /// {"name":"id","type":"System.Int32","value":"5"}; null and DBNull both give a JSON null
        /// value.
        /// </summary>
        string Serialize(SqlParameter parameter)
        {
            if (parameter.Value == DBNull.Value || parameter.Value == null)
            {
                return "{\"name\":\"" + parameter.ParameterName +  "\",\"type\":\"" + GetType(parameter) + "\",\"value\":null}";
            }else
            {
                return "{\"name\":\"" + parameter.ParameterName +  "\",\"type\":\"" + GetType(parameter) + "\",\"value\":" + JsonConvert.ToString(parameter.Value.ToString()) + "}";
            }
        }

        /// <summary>
        /// The Type is concatenated into the JSON, so its full name such as System.Int32 is what
        /// gets sent; a null value reports System.String and a DBNull value System.DBNull.
        /// </summary>
        Type GetType(SqlParameter parameter)
        {
            if (parameter.Value == null) return typeof(string);

            return parameter.Value.GetType();
        }
    }
}
