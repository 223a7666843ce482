using UnityEngine;

/// <summary>
/// While the jump button is held, power grows each frame up to maxPower; on release the player
/// jumps with it and leaves an afterimage.
/// </summary>
public class PlayerJump : MonoBehaviour
{
    public static PlayerJump instance;
    public SpriteRenderer playerSprite;
    [SerializeField] float powerPerSecond = 20f;
    [SerializeField] float maxPower = 10f;
    Rigidbody2D rb;
    bool charging;
    float power;

    private void Awake()
    {
        instance = this;
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (charging)
        {
            power = Mathf.Min(power + powerPerSecond * Time.deltaTime, maxPower);
        }
    }

    public void SetPower(bool on)
    {
        charging = on;
        if (!on)
        {
            rb.velocity = new Vector2(rb.velocity.x, power);
            power = 0f;
            GameObject ghost = new GameObject("PlayerGhost");
            ghost.AddComponent<SpriteRenderer>();
            ghost.AddComponent<PlayerGhostSprite>();
        }
    }

    public void PlayerDiedNow()
    {
        Destroy(gameObject);
    }
}
