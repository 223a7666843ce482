/*
 * Capture modes: Unknown is -1, File is 0 and Stream is implicitly 1.
 */
namespace GooglePlayGames.BasicApi {
    public enum VideoCaptureMode
    {
        Unknown = -1,
        File = 0,
        Stream
    }
}
