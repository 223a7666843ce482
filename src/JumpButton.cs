/*
 * Turns a UI press into charging a jump: pointer down calls PlayerJump.instance.SetPower(true) and
 * pointer up calls SetPower(false).
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JumpButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public void OnPointerDown(PointerEventData data)
    {
        // The null check skips the call when no PlayerJump instance exists.
        if (PlayerJump.instance != null)
        {
            PlayerJump.instance.SetPower(true);
        }
        Debug.Log("Press");
    }

    public void OnPointerUp(PointerEventData data)
    {
        if (PlayerJump.instance != null)
        {
            PlayerJump.instance.SetPower(false);
        }
        Debug.Log("Release");
    }
}
