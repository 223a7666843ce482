/*
 * Creates a faint afterimage of the player. On Start it copies the player's position, scale and
 * sprite and tints the copy translucent, and it destroys itself after 0.2 s.
 */
using UnityEngine;

public class PlayerGhostSprite : MonoBehaviour {
  SpriteRenderer sprite;
  float timer = 0.2f;

  void Start() {
    sprite = GetComponent<SpriteRenderer>();
    transform.position = PlayerJump.instance.transform.position;
    transform.localScale = PlayerJump.instance.transform.localScale;
    sprite.sprite = PlayerJump.instance.playerSprite.sprite;
    sprite.color = new Vector4(50f / 255f, 50f / 255f, 59f / 255f, 0.2f);
  }

  void Update() {
    timer -= Time.deltaTime;
    if (timer <= 0f) {
      Destroy(this.gameObject);
    }
  }
}
