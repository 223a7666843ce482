/*
 * Builds each scene's objects and scripts in place of the editor, listed by build index.
 * Engine.Load runs a scene's build with its building flag set, so AddComponent holds back Awake
 * while Wire fills private serialized fields by reflection. Awake and Start run only after the
 * whole scene exists. Buttons get their listeners straight from the methods of the scripts they
 * drive.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes in build order, each holding its scripts wired as the editor would: an object
/// is named after the field that holds it, a button after the method it calls.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A scene's position here is its build index, the number that LoadScene(int) and FadeInInteger
    /// use, so moving an entry changes what an index loads: Main is 4, and Level1 to Level3 are 5
    /// to 7.
    /// </summary>
    public static readonly List<(string name, Action build)> All = new()
    {
        ("Splash", Splash), ("MainMenu", MainMenu), ("LevelMenu", LevelMenu), ("SelectPlayer", SelectPlayer),
        ("Main", () => Play(0)), ("Level1", () => Play(1)), ("Level2", () => Play(2)), ("Level3", () => Play(3)),
    };

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        // A null parent leaves the object at the root; a child of an inactive object counts as
        // inactive, since activeInHierarchy walks up the parents.
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    static Button MakeButton(string name, Action click, GameObject parent = null)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        if (click != null) button.onClick.AddListener(click);
        return button;
    }

    /// <summary>Sets serialized fields, private ones too, from name and value pairs.</summary>
    static T Wire<T>(T script, params object[] fields)
    {
        // Arguments come as name, value pairs, and the field must be declared on T itself; a name
        // GetField doesn't find gives null, so SetValue then throws.
        for (int i = 0; i < fields.Length; i += 2)
        {
            typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(script, fields[i + 1]);
        }
        return script;
    }

    static void Fader()
    {
        GameObject fader = Make("SceneFader");
        Wire(fader.AddComponent<SceneFader>(), "fadeAnim", fader.AddComponent<Animator>());
    }

    static void Splash()
    {
        Fader();
        GameObject bee = Make("beeObj", active: false), ikki = Make("ikkiObj", active: false);
        Wire(Make("SplashScreenController").AddComponent<SplashScreenController>(),
            "beeObj", bee, "ikkiObj", ikki, "beeAnim", bee.AddComponent<Animator>(), "ikkiAnim", ikki.AddComponent<Animator>());
    }

    static void MainMenu()
    {
        Fader();
        Make("PlayGamesController").AddComponent<PlayGamesController>();
        GameObject audio = Make("AudioManager");
        // PlaySound can only find the clips listed here; any other name leaves the AudioSource
        // with a null clip.
        Wire(audio.AddComponent<AudioManager>(), "source", audio.AddComponent<AudioSource>(),
            "sounds", new[] { new AudioClip { name = "buttonPress" } });
        MainMenuController menu = Make("MainMenuController").AddComponent<MainMenuController>();
        foreach (string anim in new[] { "endlessModeAnim", "levelModeAnim", "moreGamesAnim", "gameNameAnim", "leaderBoard" })
        {
            Wire(menu, anim, Make(anim).AddComponent<Animator>());
        }
        // The exit prompt and the credits panel start hidden and hold their buttons as children,
        // so the host finds and clicks those buttons only while the panel is active.
        GameObject exit = Make("exitObject", active: false), credits = Make("panelMenu", active: false);
        Wire(menu, "exitObject", exit, "exitAnim", exit.AddComponent<Animator>(),
            "panelMenu", credits, "panelMenuAnim", credits.AddComponent<Animator>());
        MakeButton("PlayGame", menu.PlayGame);
        MakeButton("LevelMenuGame", menu.LevelMenuGame);
        MakeButton("SelectPlayer", menu.SelectPlayer);
        MakeButton("CreditsIn", menu.CreditsIn);
        MakeButton("PostScoreAndOpenLeaderBoards", menu.PostScoreAndOpenLeaderBoards);
        MakeButton("CreditsOut", menu.CreditsOut, credits);
        MakeButton("ExitGame", menu.ExitGame, exit);
        MakeButton("DontExitGame", menu.DontExitGame, exit);
    }

    static void LevelMenu()
    {
        Fader();
        // Each pass declares its own scene string, so each lambda keeps its own level's name; the
        // LevelManager sits on the button's own object.
        for (int level = 1; level <= 3; level++)
        {
            string scene = "Level" + level;
            Button button = MakeButton(scene, null);
            LevelManager manager = button.gameObject.AddComponent<LevelManager>();
            button.onClick.AddListener(() => manager.SelectLevel(scene));
            // level and gambarLocked are public and set directly; textLevel goes through Wire.
            manager.level = level;
            manager.gambarLocked = Make("gambarLocked", manager.gameObject).AddComponent<Image>();
            Text text = Make("textLevel", manager.gameObject).AddComponent<Text>();
            text.text = level.ToString();
            Wire(manager, "textLevel", text);
        }
    }

    static void SelectPlayer()
    {
        Fader();
        Wire(Make("SelectManagement").AddComponent<SelectManagement>(), "diamondObj", Make("diamondObj"),
            "btnSelect", MakeButton("btnSelect", null), "txtSelect", Make("txtSelect").AddComponent<Text>());
    }

    /// <summary>Endless mode (level 0) or level 1..3.</summary>
    static void Play(int level)
    {
        Fader();
        // The name matters as well as the tag: the host's hit command collides the active object
        // named Player with the object it names.
        GameObject player = Make("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(-2f, -3f, 0f);
        player.AddComponent<Rigidbody2D>();
        SpriteRenderer sprite = player.AddComponent<SpriteRenderer>();
        sprite.sprite = new Sprite { name = "player" };
        player.AddComponent<PlayerJump>().playerSprite = sprite;
        Make("JumpButton").AddComponent<JumpButton>();
        Make("TrapDuri").AddComponent<TrapDuri>();
        // Endless mode stops here, without the game-over and completion panels that the levels
        // get.
        if (level == 0) return;
        Wire(Make("GameOverInLevel").AddComponent<GameOverInLevel>(), "panelGameOver", Make("panelGameOver", active: false));
        GameObject complete = Make("panelComplete");
        ButtonsSettings settings = complete.AddComponent<ButtonsSettings>();
        // Set one past the current level: 2 in Level1, 4 in Level3.
        settings.bukaLevel = level + 1;
        Wire(settings, "btnNextLevel", MakeButton("btnNextLevel", null, complete));
        MakeButton("ButtonKeMenu", settings.ButtonKeMenu, complete);
    }
}
