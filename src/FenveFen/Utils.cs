using System.Collections.Generic;
using System.Linq;

namespace FenveFen
{
	public static class Utils
	{
		public static string ConvertToString(string[] items)
		{
			return items == null ? "null" : "[" + string.Join(", ", items) + "]";
		}

		public static string ConvertToString(Dictionary<ProviderParams, string> items)
		{
			return items == null ? "null" : "{" + string.Join(", ", items.Select(item => item.Key + ": " + item.Value)) + "}";
		}
	}
}
