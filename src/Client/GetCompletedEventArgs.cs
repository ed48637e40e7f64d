/*
 * Carries one typed result to completion handlers, settable after construction.
 */
using System;

namespace ZENDADOR.Client
{
	public class GetCompletedEventArgs<T> : EventArgs
	{
		public T Result { get; set; }

		public GetCompletedEventArgs(T result)
		{
			Result = result;
		}
	}
}
