/*
 * Builds a store link for the running app and opens it. Action asks GetAppBundle for the app
 * identifier, passes it to GetAppMarketURL to put the matching store prefix in front, and hands
 * the result to Application.OpenURL. Both lookups switch on the same GetPlatform code, so the
 * identifier and the prefix come from the same branch, and a code outside 0 to 2 would yield an
 * empty string.
 */
using UnityEngine;

public class LikeButton : MonoBehaviour {
    // Bundle ID or Product ID
    private string ios_app_bundle = string.Empty;
    private string wp_app_bundle = string.Empty;
    
    // Link to market URL
    private string android_makret_app_url = "market://details?id=";
    private string ios_market_app_url = "itms-apps://itunes.apple.com/app/";
    private string wp_market_app_url = "ms-windows-store:navigate?appid=";

    public void Action()
    {
        Application.OpenURL(GetAppMarketURL(GetAppBundle()));
    }
    

    // Get app alias
    public string GetAppBundle()
    {
        string app_bundle = string.Empty;
        switch (GetPlatform())
        {
            case 0:
                app_bundle = Application.bundleIdentifier;
                break;
            case 1:
                app_bundle = ios_app_bundle;
                break;
            case 2:
                app_bundle = wp_app_bundle;
                break;
        }
        return app_bundle;
    }

    // Get a link to market app
    public string GetAppMarketURL(string app_alias)
    {
        string app_url = string.Empty;
        switch (GetPlatform())
        {
            case 0:
                app_url = android_makret_app_url + app_alias;
                break;
            case 1:
                app_url = ios_market_app_url + app_alias;
                break;
            case 2:
                app_url = wp_market_app_url + app_alias;
                break;
        }
        return app_url;
    }

    private int GetPlatform()
    {
        return 0;
    }
}
