/*
 * Drives one level-select button. Awake loads the saved unlock progress from the PlayerPrefs key
 * "Level" into the shared static ButtonsSettings.bukaLevelSelanjutnya. Start then compares that
 * value with this button's level to unlock or lock the button, and Escape fades back to MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    [SerializeField] Text textLevel;
    public int level;
    public Image gambarLocked;
    string levelString;

    private void Awake()
    {
        if (PlayerPrefs.HasKey("Level"))
        {
            ButtonsSettings.bukaLevelSelanjutnya = PlayerPrefs.GetInt("Level", ButtonsSettings.bukaLevelSelanjutnya);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneFader.instance.FadeIn("MainMenu");
        }
    }

    /// <summary>
    /// Start runs after Awake, so the saved value is already loaded; for example, a saved 3 locks a
    /// button with level 4 and unlocks one with level 3.
    /// </summary>
    void Start()
    {

        //Untuk melanjutkan level dengan mencocokan data dari kondisi
        if (ButtonsSettings.bukaLevelSelanjutnya >= level)
        {
            LevelTerbuka();
        }
        else
        {
            LevelTerkunci();
        }
    }

    /// <summary>
    /// The string is passed to the fader as a scene name.
    /// </summary>
    public void SelectLevel(string _level)
    {
        levelString = _level;
        SceneFader.instance.FadeIn(levelString);
    }

    void LevelTerbuka()
    {
        GetComponent<Button>().interactable = true;
        gambarLocked.enabled = false;
        textLevel.enabled = true;
    }

    void LevelTerkunci()
    {
        GetComponent<Button>().interactable = false;
        gambarLocked.enabled = true;
        textLevel.enabled = false;
    }

    void ResetGame()
    {
        PlayerPrefs.DeleteAll();
    }
}
