using System;
using ZENDADOR.Abstract;

namespace ZENDADOR.Client
{
    public delegate void ZendadorClientGetCompletedEventHandler(object sender, GetCompletedEventArgs<Response> e, Exception requestException);

    /// <summary>
    /// A client seen without its reply type.
    /// </summary>
    public interface IASLClient
    {
        Response Get(string cultureName);
        void GetAsync();
        event ZendadorClientGetCompletedEventHandler GetCompleted;
    }
}
