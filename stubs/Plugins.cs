// Stand-ins for Unity UI's Text, TextMeshPro's TextMeshProUGUI, the Joystick Pack's Joystick
// and the Google Play Games plug-in: only what the game calls.
using System;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; public int fontSize; }
}

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour { public string text; }
}

public class Joystick : MonoBehaviour { public float Horizontal, Vertical; }

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance = new();
        public LocalUser localUser => Social.localUser;
        public void ReportScore(long score, string id, Action<bool> callback) => Report(id, score, callback);
        public void ReportProgress(string id, double progress, Action<bool> callback) => Report(id, progress, callback);
        /// <summary>
        /// Prints instead of contacting Google Play, and calls back at once.
        /// </summary>
        void Report(string id, object value, Action<bool> callback)
        {
            if (localUser.authenticated) Console.WriteLine($"Google Play: {id} = {value}");
            callback(localUser.authenticated);
        }
    }
}

namespace GooglePlayGames.BasicApi { }
