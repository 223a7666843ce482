/*
 * Popup placement values; the numbers match Android's Gravity constants.
 */
namespace GooglePlayGames.BasicApi {
    public enum Gravity {
        TOP = 48,
        BOTTOM = 80,
        LEFT = 3,
        RIGHT = 5,
        CENTER_HORIZONTAL = 1,
    }
}
