/*
 * Tracks the load state of four ad formats (banner, interstitial, rewarded and native) for one ad
 * network, and turns SDK-style callbacks into events for the rest of the program. Init stores the
 * child and family flags, then ProcessParams reads unit IDs from a settings dictionary and starts
 * a forced load for each ID it finds. A request call records the request time and marks the format
 * as loading. A later ReadyChanged call clears that flag, raises events and, on failure, either
 * reloads at once or schedules a reload through DelayedCallHandler. Subclasses change the network,
 * the settings keys and how IDs are picked by overriding the virtual getters.
 */
using System;
using System.Collections.Generic;
using AdsInterop;

namespace FenveFen
{
	public class GoogleAdsProvider : IAdProvider
	{
		private const ProviderParams banner_param = ProviderParams.GOOGLEADS_BANNER_ID;

		private const ProviderParams interstitial_param = ProviderParams.GOOGLEADS_INTERSTITIAL_ID;

		private const ProviderParams native_param = ProviderParams.GOOGLEADS_NATIVE_ID;

		private const ProviderParams rewarded_param = ProviderParams.GOOGLEADS_REWARDED_ID;

		/// <summary>
		/// Within this class, each ready flag is written only by the matching ReadyChanged method.
		/// Banner and native report theirs through IsBannerAdAvailable and IsNativeAdAvailable.
		/// </summary>
		protected bool banner_ready;

		protected bool interstitial_ready;

		protected bool rewarded_ready;

		protected bool native_ready;

		/// <summary>
		/// Defaults to true and is overwritten by Init, DisableAds and EnableAds. Banner,
		/// interstitial and native requests are skipped while it is false, but the rewarded request
		/// path does not check it.
		/// </summary>
		protected bool ads_enabled = true;

		private bool is_designed_for_families;

		private bool tagged_for_children = true;

		/// <summary>
		/// Set when a request goes out and cleared by the matching ReadyChanged call. While it is
		/// set, a request for that format is ignored unless it is forced.
		/// </summary>
		private bool native_loading;

		private bool rewarded_loading;

		private bool banner_loading;

		private bool interstitial_loading;

		private bool banner_visible;

		private bool native_visible;

		/// <summary>
		/// Unity Time.time, in seconds, of the last request that went out. CanRequestAd compares
		/// against it to decide whether a retry after failure may run at once.
		/// </summary>
		private float last_banner_request;

		private float last_interstitial_request;

		private float last_native_request;

		private float last_rewarded_request;

		private string banner_id = string.Empty;

		private string interstitial_id = string.Empty;

		private string native_id = string.Empty;

		private string rewarded_id = string.Empty;

		/// <summary>
		/// Handles of pending delayed reloads. They are kept so the ReadyChanged methods can stop
		/// the previous pending reload before scheduling a new one.
		/// </summary>
		private UnityEngine.Coroutine delayed_load_banner;

		private UnityEngine.Coroutine delayed_load_interstitial;

		private UnityEngine.Coroutine delayed_load_native;

		private UnityEngine.Coroutine delayed_load_rewarded;

		/// <summary>
		/// Settings keys this provider expects, returned by GetNecessaryParams.
		/// </summary>
		private ProviderParams[] necessary_params = new ProviderParams[]
		{
			ProviderParams.GOOGLEADS_BANNER_ID,
			ProviderParams.GOOGLEADS_INTERSTITIAL_ID,
			ProviderParams.GOOGLEADS_NATIVE_ID,
			ProviderParams.GOOGLEADS_REWARDED_ID
		};

		private AdNetwork net = AdNetwork.GoogleAds;

		/// <summary>
		/// Minimum seconds between a request and an immediate retry after failure, and also the
		/// delay used for scheduled reloads. It can be changed through SetRequestInterval.
		/// </summary>
		private float request_interval = 10f;

		public event Action<AdNetwork, bool> OnBannerEvent;

		public event Action<AdNetwork, bool> OnNativeEvent;

		public event Action<AdNetwork, bool> OnInterstitialEvent;

		public event Action<AdNetwork, bool> OnRewardedEvent;

		public event Action<string> OnEventOccured;

		public event Action<string, bool> OnMessageLogged;

		public event Action OnInterstitialShown;

		public event Action OnInterstitialClosed;

		public event Action OnBannerReadyChanged;

		public event Action OnNativeReadyChanged;

		public event Action OnRewardedShown;

		public event Action OnRewardedClosed;

		public event Action OnRewardedCompleted;

		/// <summary>
		/// Returns the enum name from GetNetworkType, for example "GoogleAds". Because that method
		/// is virtual, a subclass gets its own network name here.
		/// </summary>
		public string ToString()
		{
			return GetNetworkType().ToString();
		}

		/// <summary>
		/// True once at least request_interval seconds have passed since last_time. With the
		/// default of 10 seconds, a request at 3.0 allows an immediate retry from 13.0 on.
		/// </summary>
		private bool CanRequestAd(float last_time)
		{
			return UnityEngine.Time.time - last_time >= request_interval;
		}

		/// <summary>
		/// Prefixes the runtime type's full name, so a HomeAdsProvider instance logs as
		/// "FenveFen.HomeAdsProvider ...". Nothing happens when no listener is attached.
		/// </summary>
		protected void LogMessage(string message, bool error = false)
		{
			if (this.OnMessageLogged != null)
			{
				this.OnMessageLogged(GetType().ToString()+" "+message, error);
			}
		}

		/// <summary>
		/// Builds an event name from the network and the message, with spaces turned into
		/// underscores. For example, "banner clicked" on GoogleAds becomes
		/// "GoogleAds_banner_clicked".
		/// </summary>
		protected void LogEvent(string message)
		{
			string text = GetNetworkType().ToString() + "_" + message;
			text = text.Replace(' ', '_');
			if (OnEventOccured != null)
			{
				OnEventOccured(text);
			}
		}

		/// <summary>
		/// Clears the flag before destroying so that later banner, interstitial and native requests
		/// are refused. Rewarded ads are not touched.
		/// </summary>
		public void DisableAds()
		{
			ads_enabled = false;
			DestroyBanner();
			DestroyNative();
			DestroyInterstitial();
		}

		/// <summary>
		/// Sets the flag before loading so the requests pass their ads_enabled check. These loads
		/// are not forced, so a format that is already loading keeps its pending request.
		/// </summary>
		public void EnableAds()
		{
			ads_enabled = true;
			LoadBanner();
			LoadNativeAd();
			LoadInterstitial();
		}

		public virtual AdNetwork GetNetworkType()
		{
			return net;
		}

		/// <summary>
		/// Settings keys for each format's unit ID. ProcessParams looks keys up through these
		/// getters so a subclass can read different keys.
		/// </summary>
		protected virtual ProviderParams GetBannerParam()
		{
			return ProviderParams.GOOGLEADS_BANNER_ID;
		}

		protected virtual ProviderParams GetInterstitialParam()
		{
			return ProviderParams.GOOGLEADS_INTERSTITIAL_ID;
		}

		protected virtual ProviderParams GetNativeParam()
		{
			return ProviderParams.GOOGLEADS_NATIVE_ID;
		}

		protected virtual ProviderParams GetRewardedParam()
		{
			return ProviderParams.GOOGLEADS_REWARDED_ID;
		}

		public virtual ProviderParams[] GetNecessaryParams()
		{
			return necessary_params;
		}

		public virtual void SetRequestInterval(float interval)
		{
			request_interval = interval;
		}

		/// <summary>
		/// The flags are stored before ProcessParams because that method starts loads, and those
		/// loads read ads_enabled.
		/// </summary>
		public void Init(bool ads_enabled, bool children_tagged, bool for_families, object settings)
		{
			tagged_for_children = children_tagged;
			is_designed_for_families = for_families;
			this.ads_enabled = ads_enabled;
			LogMessage("Initialising with ads_enabled=" + this.ads_enabled + ", tagged_for_children=" + tagged_for_children + ", is_designed_for_families=" + is_designed_for_families);
			ProcessParams(settings);
		}

		/// <summary>
		/// Only a Dictionary&lt;ProviderParams, string&gt; is used; any other type, or null,
		/// becomes null through the as-cast and nothing loads. TryGetValue writes each ID straight
		/// into its field, and a found ID is loaded with force, so a request goes out even if one
		/// is already marked loading. A missing key leaves that field null through the out
		/// parameter.
		/// </summary>
		protected virtual void ProcessParams(object settings)
		{
			Dictionary<ProviderParams, string> dictionary = settings as Dictionary<ProviderParams, string>;
			LogMessage("Processing params: " + Utils.ConvertToString(dictionary));
			if (dictionary != null)
			{
				if (dictionary.TryGetValue(GetBannerParam(), out banner_id))
				{
					LogMessage("banner initialised");
					LoadBanner(forse: true);
				}
				if (dictionary.TryGetValue(GetInterstitialParam(), out interstitial_id))
				{
					LogMessage("interstitial initialised");
					LoadInterstitial(forse: true);
				}
				if (dictionary.TryGetValue(GetRewardedParam(), out rewarded_id))
				{
					LogMessage("rewarded initialised");
					LoadRewardedVideoAd(forse: true);
				}
				if (dictionary.TryGetValue(GetNativeParam(), out native_id))
				{
					LogMessage("native_ad initialised");
					LoadNativeAd(forse: true);
				}
			}
		}

		/// <summary>
		/// Returns the stored unit ID. These getters are virtual so a subclass can choose a
		/// different ID for each request.
		/// </summary>
		protected virtual string GetBannerID()
		{
			return banner_id;
		}

		protected virtual string GetInterstitialID()
		{
			return interstitial_id;
		}

		protected virtual string GetNativeID()
		{
			return native_id;
		}

		protected virtual string GetRewardedID()
		{
			return rewarded_id;
		}

		private string GetBannerAdapterName()
		{
			return "null";
		}

		/// <summary>
		/// Runs when no banner request is pending, or when forced. It destroys the current banner
		/// and reads the ID even while ads are disabled. Only when ads are enabled does it either
		/// record the time and mark loading for a non-empty ID, or report the empty ID through
		/// OnBannerRequestError. A refused or errored request leaves banner_loading unchanged.
		/// </summary>
		protected void RequestBanner(bool forse)
		{
			if (!banner_loading || forse)
			{
				DestroyBanner();
				string bannerID = GetBannerID();
				if (ads_enabled)
				{
					if (!string.IsNullOrEmpty(bannerID))
					{
						LogMessage("Requesting banner");
						last_banner_request = UnityEngine.Time.time;
						banner_loading = true;
					}
					else
					{
						OnBannerRequestError(bannerID);
					}
				}
			}
		}

		protected virtual void OnBannerRequestError(string id)
		{
			LogMessage("BannerRequestError empty id", error: true);
		}

		/// <summary>
		/// Hides after requesting, so a newly loaded banner stays hidden until ShowBannerAd(true)
		/// is called.
		/// </summary>
		protected void LoadBanner(bool forse = false)
		{
			RequestBanner(forse);
			HideBanner();
		}

		public bool IsBannerAdAvailable()
		{
			return banner_ready;
		}

		public void RefreshBannerAd(AdPosition ad_pos, AdSize ad_size)
		{
		}

		public void ShowBannerAd(bool show)
		{
			if (show)
			{
				ShowBanner();
			}
			else
			{
				HideBanner();
			}
		}

		protected void ShowBanner()
		{
			banner_visible = true;
		}

		protected void HideBanner()
		{
			banner_visible = false;
		}

		protected void DestroyBanner()
		{
		}

		/// <summary>
		/// Receives the load result, and clears banner_loading in every case. On failure, any
		/// pending delayed reload is stopped. The banner then reloads at once if forced, if a
		/// banner had been ready before, or if request_interval has passed since the last request;
		/// otherwise the reload is scheduled. Example with 10 seconds: a request at 5 and a failure
		/// at 7 give a reload at 17, while a failure at 16 reloads at once.
		/// </summary>
		protected void BannerReadyChanged(bool ready, bool force_load = false)
		{
			bool was_ready = banner_ready;
			banner_ready = ready;
			banner_loading = false;
			if (!ready)
			{
				DelayedCallHandler.Instance.StopDelayedCall(delayed_load_banner);
				if (force_load || was_ready || CanRequestAd(last_banner_request))
				{
					LoadBanner();
				}
				else
				{
					delayed_load_banner = DelayedCallHandler.Instance.DelayedCall(delegate
					{
						LoadBanner();
					}, request_interval);
				}
			}
			// Both listeners are told about every call, including a repeated ready=true.
			if (this.OnBannerEvent != null)
			{
				this.OnBannerEvent(GetNetworkType(), ready);
			}
			if (OnBannerReadyChanged != null)
			{
				OnBannerReadyChanged();
			}
		}

		private string GetInterstitialAdapterName()
		{
			return "null";
		}

		public bool IsInterstitialAdAvailable()
		{
			return false;
		}

		/// <summary>
		/// Follows the same rules as RequestBanner: it is skipped while loading unless forced, and
		/// the current interstitial is destroyed before the ID is checked.
		/// </summary>
		protected void RequestInterstitial(bool forse)
		{
			if (!interstitial_loading || forse)
			{
				DestroyInterstitial();
				string interstitialID = GetInterstitialID();
				if (ads_enabled)
				{
					if (!string.IsNullOrEmpty(interstitialID))
					{
						LogMessage("Requesting interstitial");
						last_interstitial_request = UnityEngine.Time.time;
						interstitial_loading = true;
					}
					else
					{
						OnInterstitialRequestError(interstitialID);
					}
				}
			}
		}

		protected virtual void OnInterstitialRequestError(string id)
		{
			LogMessage("InterstitialRequestError empty id", error: true);
		}

		/// <summary>
		/// Checks the loading flag here and again in RequestInterstitial. Unlike the banner and
		/// native loaders, it changes no visibility.
		/// </summary>
		protected void LoadInterstitial(bool forse = false)
		{
			if (forse || !interstitial_loading)
			{
				RequestInterstitial(forse);
			}
		}

		public bool ShowInterstitialAd()
		{
			if (IsInterstitialAdAvailable())
			{
				return true;
			}
			return false;
		}

		protected void DestroyInterstitial()
		{
		}

		/// <summary>
		/// Uses BannerReadyChanged's retry rules without a force option, and raises only
		/// OnInterstitialEvent.
		/// </summary>
		protected void InterstitialReadyChanged(bool ready)
		{
			bool was_ready = interstitial_ready;
			interstitial_ready = ready;
			interstitial_loading = false;
			if (!ready)
			{
				DelayedCallHandler.Instance.StopDelayedCall(delayed_load_interstitial);
				if (was_ready || CanRequestAd(last_interstitial_request))
				{
					LoadInterstitial();
				}
				else
				{
					delayed_load_interstitial = DelayedCallHandler.Instance.DelayedCall(delegate
					{
						LoadInterstitial();
					}, request_interval);
				}
			}
			if (this.OnInterstitialEvent != null)
			{
				this.OnInterstitialEvent(GetNetworkType(), ready);
			}
		}

		private void InterstitialShown()
		{
			if (OnInterstitialShown != null)
			{
				OnInterstitialShown();
			}
		}

		private void InterstitialClosed()
		{
			if (OnInterstitialClosed != null)
			{
				OnInterstitialClosed();
			}
		}

		private string GetRewardedAdapterName()
		{
			return "null";
		}

		/// <summary>
		/// Unlike the other request methods, it neither checks ads_enabled nor destroys a previous
		/// ad, so rewarded requests still go out after DisableAds.
		/// </summary>
		protected void RequestRewardedAd(bool forse)
		{
			if (!rewarded_loading || forse)
			{
				string rewardedID = GetRewardedID();
				if (!string.IsNullOrEmpty(rewardedID))
				{
					LogMessage("Requesting rewarded");
					last_rewarded_request = UnityEngine.Time.time;
					rewarded_loading = true;
				}
				else
				{
					OnRewardedRequestError(rewardedID);
				}
			}
		}

		protected virtual void OnRewardedRequestError(string id)
		{
			LogMessage("RewardedRequestError empty id", error: true);
		}

		protected void LoadRewardedVideoAd(bool forse = false)
		{
			RequestRewardedAd(forse);
		}

		public bool ShowRewardedAd()
		{
			return false;
		}

		/// <summary>
		/// Uses the same retry rules as InterstitialReadyChanged. A false result after a close
		/// makes was_ready true, so a fresh rewarded ad is requested at once.
		/// </summary>
		protected void RewardedReadyChanged(bool ready)
		{
			bool was_ready = rewarded_ready;
			rewarded_ready = ready;
			rewarded_loading = false;
			if (!ready)
			{
				DelayedCallHandler.Instance.StopDelayedCall(delayed_load_rewarded);
				if (was_ready || CanRequestAd(last_rewarded_request))
				{
					LoadRewardedVideoAd();
				}
				else
				{
					delayed_load_rewarded = DelayedCallHandler.Instance.DelayedCall(delegate
					{
						LoadRewardedVideoAd();
					}, request_interval);
				}
			}
			if (this.OnRewardedEvent != null)
			{
				this.OnRewardedEvent(GetNetworkType(), ready);
			}
		}

		private void RewardedShown()
		{
			if (this.OnRewardedShown != null)
			{
				OnRewardedShown();
			}
		}

		private void RewardedClosed()
		{
			if (this.OnRewardedClosed != null)
			{
				OnRewardedClosed();
			}
		}

		private void RewardedCompleted()
		{
			if (this.OnRewardedCompleted != null)
			{
				OnRewardedCompleted();
			}
		}

		private string GetNativeAdapterName()
		{
			return "null";
		}

		public bool IsNativeAdAvailable()
		{
			return native_ready;
		}

		/// <summary>
		/// Follows RequestBanner's rules: skipped while loading unless forced, destroys first, and
		/// sends only when ads are enabled and the ID is non-empty.
		/// </summary>
		protected void RequestNativeAd(bool forse)
		{
			if (!native_loading || forse)
			{
				DestroyNative();
				string nativeID = GetNativeID();
				if (ads_enabled)
				{
					if (!string.IsNullOrEmpty(nativeID))
					{
						LogMessage("Requesting native ad");
						last_native_request = UnityEngine.Time.time;
						native_loading = true;
					}
					else
					{
						OnNativeRequestError(nativeID);
					}
				}
			}
		}

		protected virtual void OnNativeRequestError(string id)
		{
			LogMessage("NativeRequestError empty id", error: true);
		}

		/// <summary>
		/// Hides after requesting, so a new native ad stays hidden until ShowNativeAd(true) is
		/// called.
		/// </summary>
		protected void LoadNativeAd(bool forse = false)
		{
			RequestNativeAd(forse);
			HideNativeAd();
		}

		public void ShowNativeAd(bool show)
		{
			if (show)
			{
				ShowNativeAd();
			}
			else
			{
				HideNativeAd();
			}
		}

		public void RefreshNativeAd(AdPosition ad_pos, AdSize ad_size)
		{
		}

		protected void ShowNativeAd()
		{
			native_visible = true;
		}

		protected void HideNativeAd()
		{
			native_visible = false;
		}

		protected void RefreshNativeAd()
		{
		}

		protected void DestroyNative()
		{
		}

		/// <summary>
		/// Mirrors BannerReadyChanged for native ads, including the force_load option and the
		/// second, parameterless notification.
		/// </summary>
		protected void NativeReadyChanged(bool ready, bool force_load = false)
		{
			bool was_ready = native_ready;
			native_ready = ready;
			native_loading = false;
			if (!ready)
			{
				DelayedCallHandler.Instance.StopDelayedCall(delayed_load_native);
				if (force_load || was_ready || CanRequestAd(last_native_request))
				{
					LoadNativeAd();
				}
				else
				{
					delayed_load_native = DelayedCallHandler.Instance.DelayedCall(delegate
					{
						LoadNativeAd();
					}, request_interval);
				}
			}
			if (this.OnNativeEvent != null)
			{
				this.OnNativeEvent(GetNetworkType(), ready);
			}
			if (OnNativeReadyChanged != null)
			{
				OnNativeReadyChanged();
			}
		}

		/// <summary>
		/// The load and failure handlers drive the ReadyChanged methods, and the click handlers
		/// record events through LogEvent. The remaining handlers only log.
		/// </summary>
		protected void HandleAdLoaded(object sender, EventArgs args)
		{
			LogMessage("Banner Ad loaded, mediation adapter = " + GetBannerAdapterName());
			BannerReadyChanged(ready: true);
		}

		protected void HandleAdOpened(object sender, EventArgs args)
		{
			LogMessage("Banner Ad opened, mediation adapter = " + GetBannerAdapterName());
		}

		protected void HandleAdClosing(object sender, EventArgs args)
		{
			LogMessage("Banner Ad closing, mediation adapter = " + GetBannerAdapterName());
		}

		protected void HandleAdClosed(object sender, EventArgs args)
		{
			LogMessage("Banner Ad closed");
		}

		protected void HandleAdLeftApplication(object sender, EventArgs args)
		{
			LogEvent("banner clicked");
			LogMessage("Banner Ad left application, mediation adapter = " + GetBannerAdapterName());
		}

		protected void OnNativeAdLoaded(object sender, EventArgs e)
		{
			LogMessage("Native Ad Loaded, mediation adapter = " + GetNativeAdapterName());
			NativeReadyChanged(ready: true);
		}

		protected void OnNativeAdOpening(object sender, EventArgs e)
		{
			LogMessage("Native Ad Opening, mediation adapter = " + GetNativeAdapterName());
		}

		protected void OnNativeAdLeavingApplication(object sender, EventArgs e)
		{
			LogEvent("native clicked");
			LogMessage("Native Ad Leaving Application, mediation adapter = " + GetNativeAdapterName());
		}

		protected void OnNativeAdClosed(object sender, EventArgs e)
		{
			LogMessage("Native Ad Closed, mediation adapter = " + GetNativeAdapterName());
		}

		/// <summary>
		/// Raises the closed event before marking the interstitial not ready. Since one had been
		/// ready, was_ready makes the next interstitial load at once without waiting for
		/// request_interval.
		/// </summary>
		protected void HandleInterstitialClosed(object sender, EventArgs args)
		{
			LogMessage("Interstitial closed, mediation adapter = " + GetInterstitialAdapterName());
			InterstitialClosed();
			InterstitialReadyChanged(ready: false);
		}

		protected void HandleInterstitialLoaded(object sender, EventArgs args)
		{
			LogMessage("Interstitial loaded, mediation adapter = " + GetInterstitialAdapterName());
			InterstitialReadyChanged(ready: true);
		}

		protected void HandleInterstitialOpened(object sender, EventArgs args)
		{
			LogMessage("Interstitial opened, mediation adapter = " + GetInterstitialAdapterName());
			InterstitialShown();
		}

		protected void HandleInterstitialClosing(object sender, EventArgs args)
		{
			LogMessage("Interstitial Closing, mediation adapter = " + GetInterstitialAdapterName());
		}

		protected void HandleInterstitialLeftApplication(object sender, EventArgs args)
		{
			LogMessage("Interstitial left Application, mediation adapter = " + GetInterstitialAdapterName());
			LogEvent("interstitial clicked");
		}

		/// <summary>
		/// Raises the closed event first, then marks the ad not ready. This triggers an immediate
		/// reload when a rewarded ad had been ready.
		/// </summary>
		protected void OnRewardedVideoAdClosed(object sender, EventArgs e)
		{
			LogMessage("Rewarded Video Ad Closed, mediation adapter = " + GetRewardedAdapterName());
			RewardedClosed();
			RewardedReadyChanged(ready: false);
		}

		protected void OnRewardedVideoAdLeavingApplication(object sender, EventArgs e)
		{
			LogMessage("Rewarded Video Ad Leaving Application, mediation adapter = " + GetRewardedAdapterName());
			LogEvent("rewarded clicked");
		}

		protected void OnRewardedVideoAdLoaded(object sender, EventArgs e)
		{
			LogMessage("Rewarded Video Ad Loaded, mediation adapter = " + GetRewardedAdapterName());
			RewardedReadyChanged(ready: true);
		}

		protected void OnRewardedVideoAdOpening(object sender, EventArgs e)
		{
			LogMessage("Rewarded Video Ad Opening, mediation adapter = " + GetRewardedAdapterName());
			RewardedShown();
		}

		protected void OnRewardedVideoAdStarted(object sender, EventArgs e)
		{
			LogMessage("Rewarded Video Ad Started, mediation adapter = " + GetRewardedAdapterName());
		}

		protected object ConvertAdSize(AdSize ad_size)
		{
			return null;
		}

		protected object createAdRequest()
		{
			return null;
		}

		/// <summary>
		/// Ignores args; any failure takes the retry path in BannerReadyChanged.
		/// </summary>
		protected void HandleAdFailedToLoad(object sender, object args)
		{
			BannerReadyChanged(ready: false);
		}

		protected void OnNativeAdFailedToLoad(object sender, object e)
		{
			LogMessage("Native Ad Failed To Load");
			NativeReadyChanged(ready: false);
		}

		protected void HandleInterstitialFailedToLoad(object sender, object args)
		{
			InterstitialReadyChanged(ready: false);
		}

		/// <summary>
		/// Raises only OnRewardedCompleted. The ready state is left for the close callback to
		/// change.
		/// </summary>
		protected void OnRewardedVideoAdRewarded(object sender, object e)
		{
			LogMessage("Rewarded Video Ad Rewarded, mediation adapter = " + GetRewardedAdapterName());
			RewardedCompleted();
		}

		protected void OnRewardedVideoAdFailedToLoad(object sender, object e)
		{
			RewardedReadyChanged(ready: false);
		}
	}
}
