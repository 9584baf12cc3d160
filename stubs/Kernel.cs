// Stands in for the SmartView runtime: its log and its service client, as the screen script calls them.
using System;
using System.Collections.Generic;
using Kernel.Messages;

namespace Kernel
{
	public class LogLevel
	{
		public enum MessageSeverity { Critical }
	}

	public static class RuntimeLogger
	{
		public static readonly List<(LogLevel.MessageSeverity Severity, RuntimeSource Source, string Message)> Entries = new List<(LogLevel.MessageSeverity, RuntimeSource, string)>();

		public static void Log(LogLevel.MessageSeverity severity, RuntimeSource source, string message)
		{
			Entries.Add((severity, source, message));
			Console.WriteLine("Runtime log: " + severity + " / " + source + ": " + message);
		}
	}
}

namespace Kernel.Messages
{
	public enum RuntimeSource { CustomScripts }
}

namespace Kernel.AppClient
{
	public static class RunServiceClientHelper
	{
		public static readonly List<string> Ran = new List<string>();

		public static void RunServiceClient(string name)
		{
			Ran.Add(name);
			Console.WriteLine("Service client run: " + name);
		}
	}
}
