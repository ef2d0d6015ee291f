/*
 * Tests the home-ads provider by driving its load callbacks by hand through a subclass that
 * records every logged message, then reading request counts and chosen banner ids back out of that
 * log. Each test starts from a freshly reset Engine, and Wait advances its frame clock so that
 * timed retries can fire.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using FenveFen;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests
{
    /// <summary>The ad SDK's callbacks, called as the SDK would call them.</summary>
    class Sdk : HomeAdsProvider
    {
        public readonly List<string> log = new List<string>();
        /// <summary>
        /// Error messages get an "error: " prefix, which lets the tests tell reports apart from
        /// ordinary log lines.
        /// </summary>
        public Sdk() { OnMessageLogged += (message, error) => log.Add((error ? "error: " : "") + message); }
        public void Loaded() { HandleAdLoaded(null, null); }
        public void Failed() { HandleAdFailedToLoad(null, null); }
        /// <summary>
        /// Counts log lines ending in "Requesting banner" or "Requesting interstitial", so the
        /// count covers the whole test.
        /// </summary>
        public int Requests(string kind) { return log.Count(l => l.EndsWith("Requesting " + kind)); }
        public void Init(string banner) { Init(true, true, true, new Dictionary<ProviderParams, string> { { ProviderParams.HOMEADS_BANNER_ID, banner } }); }
    }

    public AdsTests() { Engine.Reset(); }

    static void Wait(float seconds)
    {
        // Steps at 30 frames per second, so Wait(5) runs about 150 frames.
        for (float t = 0; t < seconds; t += 1f / 30)
            Engine.Frame(1f / 30);
    }

    [Fact]
    public void Init_requests_each_id_it_holds_and_reports_an_empty_one()
    {
        Sdk ads = new Sdk();
        ads.Init(true, true, false, new Dictionary<ProviderParams, string> { { ProviderParams.HOMEADS_BANNER_ID, "b" }, { ProviderParams.HOMEADS_INTERSTITIAL_ID, "" } });
        Assert.Contains("AdsTests+Sdk Processing params: {HOMEADS_BANNER_ID: b, HOMEADS_INTERSTITIAL_ID: }", ads.log);
        // The banner id is requested once, while the empty interstitial id is reported as an error
        // and never requested.
        Assert.Equal(1, ads.Requests("banner"));
        Assert.Equal(0, ads.Requests("interstitial"));
        Assert.Contains("error: AdsTests+Sdk InterstitialRequestError empty id", ads.log);
    }

    [Fact]
    public void Home_ads_hand_out_the_set_ids_in_turn_then_the_configured_one()
    {
        Sdk ads = new Sdk();
        ads.SetHomeAdsIDs(ProviderParams.HOMEADS_BANNER_ID, new[] { "a", "b", "c" });
        ads.Init("configured");
        // Init takes "a", and each load-then-fail pair asks again at once, giving "b", "c", then
        // "a" as the list wraps around.
        for (int i = 0; i < 3; i++) { ads.Loaded(); ads.Failed(); }
        // With an empty list, the next request falls back to the id passed to Init.
        ads.SetHomeAdsIDs(ProviderParams.HOMEADS_BANNER_ID, new string[0]);
        ads.Loaded();
        ads.Failed();
        string[] ids = ads.log.Select(l => Regex.Match(l, "GetNextBannerID .* = \"(.*)\"")).Where(m => m.Success).Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(new[] { "a", "b", "c", "a", "configured" }, ids);
    }

    [Fact]
    public void A_failed_load_retries_at_once_after_a_ready_ad_and_once_an_interval_later_otherwise()
    {
        Sdk ads = new Sdk();
        ads.Init("banner");
        // These two failures follow no ready ad, so neither retries at once.
        ads.Failed();
        Wait(5);
        ads.Failed();
        Wait(9.8f);
        // The assertions place the only retry between 14.8 and 15.2 seconds after the first
        // failure, and no further retry comes in the next 20 seconds.
        Assert.Equal(1, ads.Requests("banner"));
        Wait(0.4f);
        Assert.Equal(2, ads.Requests("banner"));
        Wait(20);
        Assert.Equal(2, ads.Requests("banner"));
        ads.Loaded();
        // A failure straight after a ready ad requests again without waiting.
        ads.Failed();
        Assert.Equal(3, ads.Requests("banner"));
    }

    [Fact]
    public void Disabled_ads_request_no_banner()
    {
        Sdk ads = new Sdk();
        ads.Init("banner");
        ads.DisableAds();
        ads.Loaded();
        ads.Failed();
        // The only request counted is the one made by Init.
        Assert.Equal(1, ads.Requests("banner"));
    }
}
