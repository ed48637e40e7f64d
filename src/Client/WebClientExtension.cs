/*
 * Extends WebClient so that each WebRequest it creates gets Timeout, in milliseconds, with a
 * default of 600000.
 */
using System;
using System.Net;

namespace ZENDADOR.Client
{
	class WebClientExtension : WebClient
	{
		private int timeout;
		public int Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}

		public WebClientExtension()
		{
			this.timeout = 10 * 60 * 1000; //10 min
		}

		public WebClientExtension(int timeout)
		{
			this.timeout = timeout;
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			var objWebRequest = base.GetWebRequest(address);
			// The field is read for each request, so a change to Timeout applies to requests
			// created afterwards.
			objWebRequest.Timeout = this.timeout;
			return objWebRequest;
		}
	}
}
