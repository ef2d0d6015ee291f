using System;

namespace FenveFen
{
	public interface IAdProvider
	{
		event Action<string, bool> OnMessageLogged;

		void Init(bool ads_enabled, bool children_tagged, bool for_families, object settings);

		void ShowBannerAd(bool show);
	}
}
