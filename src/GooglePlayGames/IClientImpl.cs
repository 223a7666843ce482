/*
 * Internal platform hooks that build a native configuration from client settings and create a
 * token client. They also fetch player stats through a status-and-stats callback and position
 * popups.
 */
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.BasicApi;
using System;

namespace GooglePlayGames {

    internal interface IClientImpl {

        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        void GetPlayerStats(IntPtr apiClientPtr, Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
    }
}
