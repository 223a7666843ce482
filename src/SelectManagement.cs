/*
 * Shows the select button state for the currently chosen character. Start reads the saved diamond
 * count once, and every frame Update re-reads the saved "PlayerSelected" index and lets
 * SelectCondition set the label, the button's interactability and the diamond icon. Start also
 * clears the static player0 and player1 flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectManagement : MonoBehaviour
{
    int index;
    int diamondValue;
    [SerializeField] GameObject diamondObj;
    [SerializeField] Button btnSelect;
    [SerializeField] Text txtSelect;
    public static bool player0 = false;
    public static bool player1 = false;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        // The count is read only here, so diamonds saved later in the scene are not picked up
        // until Start runs again.
        diamondValue = PlayerPrefs.GetInt("diamondValue");
        Debug.Log("Diamond Value = " + diamondValue);
        Inisialisasi();
        Debug.Log("INDEX IN Start = " + index);
    }

    void Inisialisasi()
    {
        player0 = false;
        player1 = false;
    }
    // Update is called once per frame
    void Update()
    {
        index = PlayerPrefs.GetInt("PlayerSelected");
        Debug.Log("INDEX = " + index);
        SelectCondition();
    }

    public void SelectCondition()
    {
        // An index other than 0, 1 or 2 leaves the UI as it was.
        switch (index)
        {
            case 0:
                    if (diamondValue >= 0)
                    {
                        txtSelect.text = "GO 000";
                        btnSelect.interactable = true;
                        diamondObj.SetActive(false);
                    }
                break;

            case 1:
                                    // 19 diamonds is the threshold: with 18 the price is shown and
                                    // the button is disabled, while 19 or more enables it.
                                    if (diamondValue < 19)
                                    {
                                        txtSelect.text = "19";
                                        btnSelect.interactable = false;
                                        diamondObj.SetActive(true);
                                    }
                                    else if (diamondValue >= 19)
                                    {
                                        txtSelect.text = "GO 111";
                                        btnSelect.interactable = true;
                                        diamondObj.SetActive(true);
                                    }
                        
                break;

            case 2:
                txtSelect.text = "GO 2";
                btnSelect.interactable = true;
                diamondObj.SetActive(true);
                break;
        }
    }
}
