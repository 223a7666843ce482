/*
 * Shows the level's game-over panel when GameOverInLevelShow is called through the static instance
 * that Awake sets.
 */
using UnityEngine;

public class GameOverInLevel : MonoBehaviour
{
    public static GameOverInLevel instance;
    [SerializeField] GameObject panelGameOver;

    private void Awake()
    {
        instance = this;
    }

    public void GameOverInLevelShow()
    {
        panelGameOver.SetActive(true);
    }
}
