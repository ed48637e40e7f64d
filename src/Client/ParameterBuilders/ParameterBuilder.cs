/*
 * The base builder: its virtual Build returns an empty string until a subclass overrides it.
 */
using System;

namespace ZENDADOR.Client.ParameterBuilders
{
    public class ParameterBuilder
    {
        public virtual string Build()
        {
            return String.Empty;
        }
    }
}
