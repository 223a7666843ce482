/*
 * Plays a two-logo splash sequence from a coroutine started in Start, then fades to MainMenu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SplashScreenController : MonoBehaviour
{
    [SerializeField] GameObject beeObj;
    [SerializeField] GameObject ikkiObj;
    [SerializeField] Animator beeAnim;
    [SerializeField] Animator ikkiAnim;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(IEPlaySplash());
    }

    IEnumerator IEPlaySplash()
    {
        // Timeline: the first logo appears at 0.2 s, is swapped for the second at 2.7 s, and the
        // fade to MainMenu starts at 5.2 s.
        yield return new WaitForSeconds(0.2f);
        beeObj.SetActive(true);
        beeAnim.Play("beeIn");
        yield return new WaitForSeconds(2.5f);
        beeObj.SetActive(false);
        ikkiObj.SetActive(true);
        ikkiAnim.Play("ikkiloIn");
        yield return new WaitForSeconds(2.5f);
        ikkiObj.SetActive(false);
        SceneFader.instance.FadeIn("MainMenu");
    }
}
