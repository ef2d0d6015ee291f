using UnityEngine;

namespace FenveFen
{
	/// <summary>
	/// Holds the last push message: its news text and its action URL.
	/// </summary>
	public class ObtavelPushService
	{
		public static ObtavelPushService Instance { get; } = new ObtavelPushService();

		private string news = string.Empty;

		private string action_url = string.Empty;

		/// <summary>
		/// Called by the push network when a message arrives.
		/// </summary>
		public void OnMessageReceived(string news, string action_url)
		{
			this.news = news;
			this.action_url = action_url;
		}

		public bool PSShowNews(bool show)
		{
			return !string.IsNullOrEmpty(news);
		}

		public void PSRunAction()
		{
			if (!string.IsNullOrEmpty(action_url))
			{
				Application.OpenURL(action_url);
			}
		}
	}
}
