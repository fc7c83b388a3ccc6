/*
 * Shows the game-over menu and freezes time, or hides it and restores normal speed.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    public void ShowMenu()
    {
        gameObject.SetActive(true);
        Time.timeScale = 0f;
    }

    public void Resume()
    {
        gameObject.SetActive(false);
        Time.timeScale = 1f;
    }
}
