using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonsSettings : MonoBehaviour
{
    public static int bukaLevelSelanjutnya = 1;
    public int bukaLevel;
    [SerializeField] Button btnNextLevel;

    private void Awake()
    {
        // Only overwrite the static default of 1 when progress has been saved; the value is shared
        // by every instance.
        if (PlayerPrefs.HasKey("Level"))
        {
            bukaLevelSelanjutnya = PlayerPrefs.GetInt("Level", bukaLevelSelanjutnya);
        }
    }

    void Start()
    {
        //Untuk Menambahkan kondisi atau listener ke dalam tombol
        btnNextLevel.onClick.AddListener(() => ButtonKeLevelSelanjutnya());
    }

    public void ButtonKeLevelSelanjutnya()
    {
        /*Fungsi dari tombol ini adalh untuk switching pada index scene level
         selanjutnya dengan mengambil index scene saat aktif ditambah 1
        */
        SceneFader.instance.FadeInInteger(SceneManager.GetActiveScene().buildIndex + 1);

        //Untuk melanjutkan level dengan mencocokan data dari kondisi
        if (bukaLevelSelanjutnya <= bukaLevel)
        {
            // Progress only moves forward: a replayed earlier level leaves the saved value
            // unchanged.
            bukaLevelSelanjutnya = bukaLevel;


            /*Simpan bukaLevel kedalam player pref
             dan akan tetap kesimpen walaupun sudah mati/tutup program/game
             */
            PlayerPrefs.SetInt("Level", bukaLevelSelanjutnya);
            //Tambahkan nilai bukaLevel
            bukaLevel += 1;
        }
    }

    //Fungsi untuk kembali ke menu dari tombol EXIT/QUIT
    public void ButtonKeMenu()
    {
        SceneFader.instance.FadeIn("MainMenu");
    }
}
