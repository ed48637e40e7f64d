/*
 * Configures log4net from an XML resource embedded in this assembly and returns a logger. log4net
 * is called only through ReflectionManager, using assembly-qualified type names, so the logger is
 * returned typed as object.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

using ZENDADOR.Client.Extensions;

namespace ZENDADOR.Client
{
    internal class DefaultLoggerBuilder
    {        
        private const string DefaultLoggerName = "ZENDADORClientDefaultLogger";

        private const string APPENDER = "log4net.Appender.RollingFileAppender, log4net";

        public static object Build()
        {
            var thisAssembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null if the resource name does not match, and the
            // StreamReader constructor then throws ArgumentNullException.
            var stream = thisAssembly.GetManifestResourceStream("ZENDADOR.Client.LoggerConfig.xml");

            string xmlConfigText;

            using (TextReader tr = new StreamReader(stream))
            {
                xmlConfigText = tr.ReadToEnd();
            }

            var doc = new XmlDocument();
            doc.LoadXml(xmlConfigText);

            // doc.FirstChild must be the configuration element itself. An XML declaration or
            // comment placed first would make the as cast give null.
            ReflectionManager.ExecuteReflectedMethod(
                "log4net.Config.XmlConfigurator, log4net",
                "Configure",
                BindingFlags.Public | BindingFlags.Static | BindingFlags.InvokeMethod,
                new Type[] { typeof(XmlElement) },
                new object[] { doc.FirstChild as XmlElement });

            // This call must come after Configure so that the returned logger uses the loaded
            // settings.
            return ReflectionManager.ExecuteReflectedMethod(
                "log4net.LogManager, log4net",
                "GetLogger",
                BindingFlags.Public | BindingFlags.Static,
                new Type[] { typeof(string) },
                new object[] { "DefaultLogger" });
        }
    }
}
