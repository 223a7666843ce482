/*
 * Quality levels: Unknown is -1, then SD through FullHD run from 0 to 3.
 */
namespace GooglePlayGames.BasicApi {
    public enum VideoQualityLevel
    {
        Unknown = -1,
        SD = 0,
        HD,
        XHD,
        FullHD
    }
}
