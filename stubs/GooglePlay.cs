// Stand-in for the Google Play services plug-in: sign-in, leaderboards, real-time rooms and saved
// games are services of a server that can't be had here. Nobody is signed in (player is null),
// scores and snapshots are kept in memory, and there is no room to leave.
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
    public static class Singleton<T> where T : MonoBehaviour
    {
        static T instance;

        // Made on first use, on a new GameObject.
        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = (T)new GameObject(typeof(T).Name).AddComponent(typeof(T));
                }
                return instance;
            }
        }
    }
}

public class GooglePlayerTemplate
{
    public Texture icon;
}

public class GooglePlayManager : MonoBehaviour
{
    public GooglePlayerTemplate player;
    public readonly Dictionary<string, long> scores = new Dictionary<string, long>();

    public void SubmitScore(string leaderboardId, long score)
    {
        scores[leaderboardId] = score;
    }
}

public class GooglePlayRTM : MonoBehaviour
{
    public int roomsLeft;

    public void LeaveRoom()
    {
        roomsLeft++;
    }
}

public class GooglePlaySavedGamesManager : MonoBehaviour
{
    public readonly Dictionary<string, string> snapshots = new Dictionary<string, string>();

    public void CreateNewSnapshot(string snapshotName, string data)
    {
        snapshots[snapshotName] = data;
    }
}

public class SA_PartisipantUI : MonoBehaviour
{
}
