// Stands in for the SmartView runtime: its tag table, the script's tag wrapper and the screen tag look-up.
using System.Collections.Generic;
using System.Linq;
using ConfigSuite;
using Kernel.Tag;

namespace Kernel.Tag
{
	public interface ITagProperty
	{
		string Name { get; }
		object Value { get; }
	}

	public class ScriptTagWrapper
	{
		public static readonly ScriptTagWrapper Default = new ScriptTagWrapper("");

		public ScriptTagWrapper(string path)
		{
			_Name = path;
		}

		public string _Name { get; }

		public object Value
		{
			get { return GetSubscribedProperty(0)?.Value; }
		}

		public ScriptTagWrapper GetMember(string member)
		{
			return new ScriptTagWrapper(_Name + member);
		}

		public ITagProperty GetSubscribedProperty(int index)
		{
			return TagTable.Properties.TryGetValue(_Name, out ITagProperty property) ? property : null;
		}
	}
}

namespace ConfigSuite
{
	public static class TagTable
	{
		public static readonly Dictionary<string, ITagProperty> Properties = new Dictionary<string, ITagProperty>();

		public static void Set(string path, object value)
		{
			Properties[path] = new TagProperty { Name = path, Value = value };
		}

		private class TagProperty : ITagProperty
		{
			public string Name { get; set; }
			public object Value { get; set; }
		}
	}
}

namespace ConfigSuite.ProjectSettings
{
	public static class ScreenTagItem
	{
		public static object NormalizeRuntimeCall(string name)
		{
			return TagTable.Properties.Where(p => p.Key.EndsWith("/" + name)).Select(p => p.Value.Value).FirstOrDefault();
		}
	}
}
