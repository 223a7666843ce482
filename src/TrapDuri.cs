/*
 * On a 2D collision with a Player-tagged object, shows the level game-over screen and marks the
 * player dead, skipping any singleton that is absent.
 */
using UnityEngine;

public class TrapDuri : MonoBehaviour {

  void OnCollisionEnter2D(Collision2D target) {
    if (target.gameObject.tag == "Player") {
      if (GameOverInLevel.instance != null) {
        GameOverInLevel.instance.GameOverInLevelShow();
      }
      if (PlayerJump.instance != null) {
        PlayerJump.instance.PlayerDiedNow();
      }
    }
  }
}
