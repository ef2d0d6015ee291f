/*
 * Reuses the inherited load, retry and event logic for the HomeAds network, changing only the
 * settings keys and the unit IDs used. Each format can hold a list of IDs set through
 * SetHomeAdsIDs. Whenever the inherited request logic asks for an ID, the next list entry is
 * returned in round-robin order. The single ID from settings is used when the list is null or
 * empty.
 */
namespace FenveFen
{
	public class HomeAdsProvider : GoogleAdsProvider, IAdProvider, IHomeAdsProvider
	{
		private const ProviderParams banner_param = ProviderParams.HOMEADS_BANNER_ID;

		private const ProviderParams interstitial_param = ProviderParams.HOMEADS_INTERSTITIAL_ID;

		private const ProviderParams native_param = ProviderParams.HOMEADS_NATIVE_ID;

		private const ProviderParams rewarded_param = ProviderParams.HOMEADS_REWARDED_ID;

		/// <summary>
		/// Lists replaced through SetHomeAdsIDs; they stay null until set.
		/// </summary>
		private string[] banner_ids;

		private string[] interstitial_ids;

		private string[] native_ids;

		private string[] rewarded_ids;

		/// <summary>
		/// A separate field from the inherited one of the same name. GetNecessaryParams is
		/// overridden to return this list.
		/// </summary>
		private ProviderParams[] necessary_params = new ProviderParams[]
		{
			ProviderParams.HOMEADS_BANNER_ID,
			ProviderParams.HOMEADS_INTERSTITIAL_ID,
			ProviderParams.HOMEADS_NATIVE_ID,
			ProviderParams.HOMEADS_REWARDED_ID
		};

		private AdNetwork net = AdNetwork.HomeAds;

		/// <summary>
		/// Index of the last ID handed out. The value -1 means none has been handed out yet, so the
		/// first GetNextID call yields index 0; the setters reset it to -1 whenever the list is
		/// replaced.
		/// </summary>
		private int banner_iterator = -1;

		private int interstitial_iterator = -1;

		private int native_iterator = -1;

		private int rewarded_iterator = -1;

		public override AdNetwork GetNetworkType()
		{
			return net;
		}

		protected override ProviderParams GetBannerParam()
		{
			return ProviderParams.HOMEADS_BANNER_ID;
		}

		protected override ProviderParams GetInterstitialParam()
		{
			return ProviderParams.HOMEADS_INTERSTITIAL_ID;
		}

		protected override ProviderParams GetNativeParam()
		{
			return ProviderParams.HOMEADS_NATIVE_ID;
		}

		protected override ProviderParams GetRewardedParam()
		{
			return ProviderParams.HOMEADS_REWARDED_ID;
		}

		public override ProviderParams[] GetNecessaryParams()
		{
			return necessary_params;
		}

		/// <summary>
		/// Called on every banner request, including requests later refused because ads are
		/// disabled. Each call advances the rotation and logs the chosen index.
		/// </summary>
		protected override string GetBannerID()
		{
			string bannerID = base.GetBannerID();
			GetNextID(banner_ids, ref banner_iterator, ref bannerID);
			LogMessage("GetNextBannerID [" + banner_iterator + "] = \"" + bannerID + "\"");
			return bannerID;
		}

		protected override string GetInterstitialID()
		{
			string interstitialID = base.GetInterstitialID();
			GetNextID(interstitial_ids, ref interstitial_iterator, ref interstitialID);
			LogMessage("GetNextInterstitialID [" + interstitial_iterator + "] = \"" + interstitialID + "\"");
			return interstitialID;
		}

		protected override string GetNativeID()
		{
			string nativeID = base.GetNativeID();
			GetNextID(native_ids, ref native_iterator, ref nativeID);
			LogMessage("GetNextNativeID [" + native_iterator + "] = \"" + nativeID + "\"");
			return nativeID;
		}

		protected override string GetRewardedID()
		{
			string rewardedID = base.GetRewardedID();
			GetNextID(rewarded_ids, ref rewarded_iterator, ref rewardedID);
			LogMessage("GetNextRewardedID [" + rewarded_iterator + "] = \"" + rewardedID + "\"");
			return rewardedID;
		}

		/// <summary>
		/// Advances the iterator modulo the list length and overwrites id. With three IDs the
		/// indices run 0, 1, 2, 0. With a null or empty list, both iterator and id stay as passed
		/// in, which keeps the base ID.
		/// </summary>
		private void GetNextID(string[] ids, ref int iterator, ref string id)
		{
			if (ids != null && ids.Length > 0)
			{
				iterator = (iterator + 1) % ids.Length;
				id = ids[iterator];
			}
		}

		/// <summary>
		/// Any other parameter is ignored. Setting a list starts no request; the new IDs are used
		/// from the next request on.
		/// </summary>
		public void SetHomeAdsIDs(ProviderParams param, string[] ids)
		{
			switch (param)
			{
			case ProviderParams.HOMEADS_BANNER_ID:
				SetBannerIds(ids);
				break;
			case ProviderParams.HOMEADS_NATIVE_ID:
				SetNativeIds(ids);
				break;
			case ProviderParams.HOMEADS_INTERSTITIAL_ID:
				SetInterstitialIds(ids);
				break;
			case ProviderParams.HOMEADS_REWARDED_ID:
				SetRewardedIds(ids);
				break;
			}
		}

		private void SetBannerIds(string[] ids)
		{
			LogMessage("Banners set to: " + Utils.ConvertToString(ids));
			banner_ids = ids;
			banner_iterator = -1;
		}

		private void SetInterstitialIds(string[] ids)
		{
			LogMessage("Interstitials set to: " + Utils.ConvertToString(ids));
			interstitial_ids = ids;
			interstitial_iterator = -1;
		}

		private void SetNativeIds(string[] ids)
		{
			LogMessage("Natives set to: " + Utils.ConvertToString(ids));
			native_ids = ids;
			native_iterator = -1;
		}

		private void SetRewardedIds(string[] ids)
		{
			LogMessage("Rewardeds set to: " + Utils.ConvertToString(ids));
			rewarded_ids = ids;
			rewarded_iterator = -1;
		}
	}
}
