using System.Collections.Generic;

namespace FenveFen
{
	/// <summary>
	/// The external links on screen now.
	/// </summary>
	public class ExternalLinksManager
	{
		public static ExternalLinksManager Instance { get; } = new ExternalLinksManager();

		public readonly HashSet<IExternalLink> links = new HashSet<IExternalLink>();

		public void AddLink(IExternalLink link)
		{
			links.Add(link);
		}

		public void DeleteLink(IExternalLink link)
		{
			links.Remove(link);
		}
	}
}
