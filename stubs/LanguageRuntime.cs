// Stands in for the SmartView runtime: the texts of the project's languages, the key itself where there is none.
using System.Collections.Generic;

namespace LanguageEditor
{
	public static class LanguageRuntime
	{
		private static readonly Dictionary<(string, string), string> m_texts = new Dictionary<(string, string), string>();

		public static string Language { get; set; } = "English";

		public static void SetValue(string language, string key, string text)
		{
			m_texts[(language, key)] = text;
		}

		public static string GetValue(string key)
		{
			return m_texts.TryGetValue((Language, key), out string text) ? text : key;
		}
	}
}
