/*
 * Declares initialization of the mobile ads client with an application id.
 */
namespace GoogleMobileAds.Common {
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
    }
}
