/*
 * Routes log messages to log4net through reflection, without a compile-time reference to it. The
 * static constructor picks a logger named ZENDADOR.Client if one is already configured, otherwise
 * a default built logger; Init can later replace it by name. The logger is static, so every
 * instance shares it, and every failure is swallowed.
 */
using System.Reflection;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Client.Interfaces;

namespace ZENDADOR.Client
{
	public class Logger : ILogger
	{
		private const string LOGGER_NAME = "ZENDADOR.Client";

		private static object logger;
		public static bool IsDefault { get; private set; }

		public static string LoggerName { get; private set; }

		static Logger()
		{
			try
			{
				if (!TryLoadLoggerFromConfig())
					UseDefaultLogger();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Calls LogManager.Exists, which gives the configured logger of that name or null.
		/// </summary>
		private static object LoggerExists()
		{
			return ReflectionManager.ExecuteReflectedMethod("log4net.LogManager, log4net", "Exists",
				BindingFlags.Static | BindingFlags.Public, new[] { typeof(string) }, new object[] { LOGGER_NAME },
				null);
		}

		private static bool TryLoadLoggerFromConfig()
		{
			logger = LoggerExists();
			if (logger == null)
				return false;

			LoggerName = LOGGER_NAME;
			IsDefault = false;
			return true;
		}

		private static void UseDefaultLogger()
		{
			IsDefault = true;
			logger = DefaultLoggerBuilder.Build();
		}

		public static void Init(string loggerName)
		{
			try
			{
				// The flags are set before the lookup, so if it fails the new name is kept while
				// the logger stays as it was or becomes null.
				IsDefault = false;
				LoggerName = loggerName;
				logger = ReflectionManager.ExecuteReflectedMethod("log4net.LogManager, log4net", "GetLogger",
					BindingFlags.Static | BindingFlags.Public, new[] { typeof(string) }, new object[] { loggerName },
					null);
			}
			catch
			{
			}
		}

		public void Error(string message)
		{
			// Without a logger, messages are dropped silently.
			if (logger == null)
				return;
			try
			{
				ReflectionManager.ExecuteReflectedMethod("log4net.Core.LogImpl, log4net", "Error",
					BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, new[] { typeof(string) },
					new object[] { message },
					logger);
			}
			catch
			{
			}
		}

		public void Debug(string message)
		{
			if (logger == null)
				return;
			try
			{
				ReflectionManager.ExecuteReflectedMethod("log4net.ILog, log4net", "Debug",
					BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, new[] { typeof(string) },
					new object[] { message },
					logger);
			}
			catch
			{
			}
		}
	}
}
