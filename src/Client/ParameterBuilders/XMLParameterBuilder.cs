/*
 * An XML-flavoured builder whose Build returns the base result, an empty string.
 */
namespace ZENDADOR.Client.ParameterBuilders
{
    public class XMLParameterBuilder:ParameterBuilder
    {
        public override string Build()
        {
            return base.Build();
        }
    }
}
