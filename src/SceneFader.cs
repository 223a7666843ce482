using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the fade over the screen, then loads the scene once the 0.5 s fade is over.
/// </summary>
public class SceneFader : MonoBehaviour
{
    public static SceneFader instance;
    [SerializeField] Animator fadeAnim;

    private void Awake()
    {
        instance = this;
    }

    public void FadeIn(string scene)
    {
        StartCoroutine(IEFadeIn(() => SceneManager.LoadScene(scene)));
    }

    public void FadeInInteger(int buildIndex)
    {
        StartCoroutine(IEFadeIn(() => SceneManager.LoadScene(buildIndex)));
    }

    IEnumerator IEFadeIn(Action loadScene)
    {
        fadeAnim.Play("fadeIn");
        yield return new WaitForSeconds(0.5f);
        loadScene();
    }
}
