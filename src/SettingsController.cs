/*
 * Reads saved settings: gameMode defaults to 0, which is normal mode, and sound stays on unless
 * soundFX is 0.
 */
using UnityEngine;

public class SettingsController : MonoBehaviour
{
    public AppSettings.GameModeEnum GetGameMode()
    {
        return (AppSettings.GameModeEnum)PlayerPrefs.GetInt("gameMode");
    }

    public bool IsSoundFXOn()
    {
        return PlayerPrefs.GetInt("soundFX", 1) != 0;
    }
}
