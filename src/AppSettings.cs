/*
 * Three game modes, where positions 0 to 2 match the saved gameMode value.
 */
using UnityEngine;

public class AppSettings
{
    public enum GameModeEnum { eNormalMode, eFastMode, eSlowMode }
}
