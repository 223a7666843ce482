/*
 * Connects the game to Google Play Games. On Start it configures the Play Games platform,
 * activates it as Unity's Social backend and signs the user in. Static helpers then post a score
 * to, or show, the one leaderboard identified by ID. Results are only logged.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PlayGamesController : MonoBehaviour
{
    private const string ID = IkkiJumpResources.leaderboard_high_score;

    void Start()
    {
        AuthenticateUser();
    }

    private void AuthenticateUser()
    {
        // InitializeInstance has to come before Activate, and both must run before any Social call
        // so those calls route to Play Games.
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();

        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                Debug.Log("Logged in to Google Play Games Services");
            }
            else
            {
                Debug.Log("Unable to sign in to Google Play Games Services");
            }
        });
    }

    public static void PostToLeaderBoard(int newScore)
    {
        Social.ReportScore(newScore, ID, success =>
        {
            if (success)
            {
                Debug.Log("Posted new score to leaderboard");
            }
            else
            {
                Debug.LogError("Unable to post new score to leaderboard");
            }
        });
    }

    public static void ShowLeaderBoardUI()
    {
        if (Social.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(ID);
        }
        else
        {
            // When signed out, this only starts sign-in with an empty callback; the leaderboard is
            // not shown until the method is called again.
            Social.localUser.Authenticate(success =>
            {
            });
        }
    }
}
