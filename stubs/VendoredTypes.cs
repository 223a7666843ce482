// Stand-ins for the types of Google's Play Games, Android Gms and Mobile Ads plugins that only the
// vendored interfaces in src/ name: plain empty declarations so that they compile; nothing calls them.
namespace GooglePlayGames
{
    public class TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
    public class PlayerStats { }
    public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class CustomNativeEventArgs { }
    public class AdFailedToLoadEventArgs { }
}
