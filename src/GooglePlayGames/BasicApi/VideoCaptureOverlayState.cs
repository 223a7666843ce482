/*
 * Overlay states: Unknown is -1, then Shown through Dismissed run from 1 to 4.
 */
namespace GooglePlayGames.BasicApi {
    public enum VideoCaptureOverlayState
    {
        Unknown = -1,
        Shown = 1,
        Started,
        Stopped,
        Dismissed
    }
}
