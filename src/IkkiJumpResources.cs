/// <summary>
/// Holds the leaderboard id constant that PlayGamesController posts scores to and shows.
/// </summary>
public static class IkkiJumpResources {

    public const string leaderboard_high_score = "YOUR_LEADERBOARD_ID";
}
