/*
 * Drives the main menu's animated transitions. On Start the title and buttons fade in, and Escape
 * hides them and shows an exit popup. The navigation buttons play a click sound, fade the menu out
 * and then ask SceneFader to load the target scene. Each transition is a coroutine paced by fixed
 * waits, so the five animators have to stay in step. The exit popup and the panel opened by
 * CreditsIn are switched active or inactive around their fade animations.
 */
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

public class MainMenuController : MonoBehaviour {

  /// <summary>
  /// The five menu animators are always played together, and each state name passed to Play must
  /// exist in that animator's controller.
  /// </summary>
  [SerializeField] Animator endlessModeAnim;
  [SerializeField] Animator levelModeAnim;
  [SerializeField] Animator moreGamesAnim;
  [SerializeField] Animator gameNameAnim;
  [SerializeField] Animator leaderBoard;
  /// <summary>
  /// Activated by IEShowPopUpExit, and deactivated 0.5 s into the hide sequence that DontExitGame
  /// starts.
  /// </summary>
  [SerializeField] GameObject exitObject;
  [SerializeField] Animator exitAnim;
  [SerializeField] GameObject panelMenu;
  [SerializeField] Animator panelMenuAnim;

  void Start() {
    StartCoroutine(IEFadeInAnim());
  }

  void Update() {
    // Each Escape press starts a new coroutine, so pressing it while the popup is open replays the
    // menu fade-out and the popup fade-in.
    if (Input.GetKeyDown(KeyCode.Escape)) {
      StartCoroutine(IEShowPopUpExit());
    }
  }

  IEnumerator IEShowPopUpExit() {
    endlessModeAnim.Play("endlessFadeOut");
    levelModeAnim.Play("levelModeFadeOut");
    moreGamesAnim.Play("MoreGamesFadeOut");
    gameNameAnim.Play("gameNameOut");
    leaderBoard.Play("leaderBoardOut");
    // The 0.3 s wait lets the menu finish fading out before the popup appears.
    yield return new WaitForSeconds(0.3f);
    exitObject.SetActive(true);
    exitAnim.Play("fadeIn");
    yield return new WaitForSeconds(0.2f);
  }

  public void ExitGame() {
    AudioManager.instance.PlaySound("buttonPress");
    Application.Quit();
  }

  public void DontExitGame() {
    AudioManager.instance.PlaySound("buttonPress");
    StartCoroutine(IEHidePopUpExit());
  }

  IEnumerator IEHidePopUpExit() {
    exitAnim.Play("fadeOut");
    yield return new WaitForSeconds(0.1f);
    // Menu fade-in runs as its own coroutine, alongside the wait below; with its own 0.2 s delay,
    // the menu starts returning 0.3 s after the popup begins fading.
    StartCoroutine(IEFadeInAnim());
    yield return new WaitForSeconds(0.5f);
    // Deactivation waits 0.5 s so the popup's fade-out animation can play first.
    exitObject.SetActive(false);
  }

  IEnumerator IEFadeInAnim() {
    yield return new WaitForSeconds(0.2f);
    endlessModeAnim.Play("endlessFadeIn");
    levelModeAnim.Play("levelModeFadeIn");
    moreGamesAnim.Play("MoreGamesFadeIn");
    gameNameAnim.Play("gameNameIn");
    leaderBoard.Play("leaderBoardIn");
    yield return new WaitForSeconds(0.1f);
    // After 0.1 s the leaderboard button switches from its entrance animation to its idle state.
    leaderBoard.Play("leaderBoardIdle");
  }

  /// <summary>
  /// Unlike IEFadeOutAnim, this waits 0.2 s first and loads no scene, so the menu stays hidden
  /// behind the panel.
  /// </summary>
  IEnumerator IEFadeOutAnimFromCredits() {
    yield return new WaitForSeconds(0.2f);
    endlessModeAnim.Play("endlessFadeOut");
    levelModeAnim.Play("levelModeFadeOut");
    moreGamesAnim.Play("MoreGamesFadeOut");
    gameNameAnim.Play("gameNameOut");
    leaderBoard.Play("leaderBoardOut");
  }

  IEnumerator IEFadeOutAnim() {
    endlessModeAnim.Play("endlessFadeOut");
    levelModeAnim.Play("levelModeFadeOut");
    moreGamesAnim.Play("MoreGamesFadeOut");
    gameNameAnim.Play("gameNameOut");
    leaderBoard.Play("leaderBoardOut");
    // The 0.7 s wait lets the fade-out finish before SceneFader switches to the Main scene.
    yield return new WaitForSeconds(0.7f);
    SceneFader.instance.FadeIn("Main");
  }

  IEnumerator IEGotoLevelMenu() {
    endlessModeAnim.Play("endlessFadeOut");
    levelModeAnim.Play("levelModeFadeOut");
    moreGamesAnim.Play("MoreGamesFadeOut");
    gameNameAnim.Play("gameNameOut");
    leaderBoard.Play("leaderBoardOut");
    yield return new WaitForSeconds(0.7f);
    SceneFader.instance.FadeIn("LevelMenu");
  }

  IEnumerator IEGotoSelectPlayer() {
    endlessModeAnim.Play("endlessFadeOut");
    levelModeAnim.Play("levelModeFadeOut");
    moreGamesAnim.Play("MoreGamesFadeOut");
    gameNameAnim.Play("gameNameOut");
    leaderBoard.Play("leaderBoardOut");
    yield return new WaitForSeconds(0.7f);
    SceneFader.instance.FadeIn("SelectPlayer");
  }

  public void CreditsIn() {
    AudioManager.instance.PlaySound("buttonPress");
    StartCoroutine(IECreditsIn());
  }

  IEnumerator IECreditsIn() {
    // The menu fade-out runs concurrently while the panel is activated at once and fades in.
    StartCoroutine(IEFadeOutAnimFromCredits());
    panelMenu.SetActive(true);
    panelMenuAnim.Play("fadeIn");
    yield return new WaitForSeconds(1f);
  }

  public void CreditsOut() {
    AudioManager.instance.PlaySound("buttonPress");
    StartCoroutine(IECreditsOut());
  }

  IEnumerator IECreditsOut() {
    // The menu fades back in while the panel fades out; the panel is deactivated only after 1 s,
    // once its animation has had time to play.
    StartCoroutine(IEFadeInAnim());
    panelMenuAnim.Play("fadeOut");
    yield return new WaitForSeconds(1f);
    panelMenu.SetActive(false);
  }

  public void PlayGame() {
    AudioManager.instance.PlaySound("buttonPress");
    StartCoroutine(IEFadeOutAnim());
  }

  public void LevelMenuGame() {
    AudioManager.instance.PlaySound("buttonPress");
    StartCoroutine(IEGotoLevelMenu());
  }

  public void SelectPlayer() {
    AudioManager.instance.PlaySound("buttonPress");
    StartCoroutine(IEGotoSelectPlayer());
  }

  public void PostScoreAndOpenLeaderBoards() {
    // Only opens the leaderboard UI through PlayGamesController; no score is posted from here.
    PlayGamesController.ShowLeaderBoardUI();
  }
}
