// Stand-in for Google Play Games: nobody signs in here, so every report fails.
using System;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log("play games: not signed in, " + achievementID + " not reported");
            callback(false);
        }
    }
}
