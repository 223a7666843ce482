/*
 * Signature for reporting fractional progress on an id, with a callback that receives a success
 * flag.
 */
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games.Stats;
using GooglePlayGames.BasicApi;
using System;

namespace GooglePlayGames {

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
