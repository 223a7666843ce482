// Stand-in for the Google Play Games plugin's sign-in and leaderboard service: not the plugin. Sign-in
// signs in a local player, a reported score is kept under its leaderboard id, and showing a
// leaderboard prints its scores.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>The platform and its local player in one.</summary>
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static readonly Dictionary<string, List<long>> boards = new();

        public static PlayGamesPlatform Instance { get; private set; }
        public bool authenticated { get; private set; }
        public ILocalUser localUser => this;

        public static void InitializeInstance(PlayGamesClientConfiguration config) => Instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!boards.ContainsKey(board)) boards[board] = new List<long>();
            boards[board].Add(score);
            callback(true);
        }

        public void ShowLeaderboardUI(string board) =>
            Console.WriteLine($"leaderboard {board}: " + string.Join(", ", boards.GetValueOrDefault(board, new List<long>()).OrderDescending()));
    }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}
