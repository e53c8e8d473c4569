/*
 * Saves and loads the GameManager's score and records as JSON in a file under the app's persistent
 * data folder.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[System.Serializable]
public class PlayerData
{
    public int points;
    public List<GameManager.ResultKepp> gamesPlayed = new List<GameManager.ResultKepp>();
    public List<GameManager.CrossResultKeep> gamesCrossPlayed = new List<GameManager.CrossResultKeep>();
    /// <summary>
    /// Copies the points and references the manager's live lists, so the snapshot holds their state
    /// at the moment it is serialized.
    /// </summary>
    public PlayerData(GameManager gm)
    {

        points = gm.points;
        gamesPlayed = gm.getgamesPlayed();
        gamesCrossPlayed = gm.getgamesCrossPlayed();


    }
}

public static class SaveSystem
{
    public static void SavePlayer(GameManager gm)
    {
        string path = Application.persistentDataPath + "/player.fun";

        PlayerData data = new PlayerData(gm);
        // Each save overwrites the file with the whole state.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }

    public static PlayerData LoadPlayer()
    {
        string path = Application.persistentDataPath + "/player.fun";
        // Returns null when the file is absent or when JsonUtility rejects its content with
        // ArgumentException; GameManager.LoadPlayer then keeps its defaults.
        if (File.Exists(path))
        {
            PlayerData data = null;
            try
            {
                data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(path));
            }
            catch (System.ArgumentException)
            {
                Debug.Log("Error: Save file could not be read in " + path);
            }
            return data;


        }
        else
        {
            Debug.Log("Error: Save file not found in " + path);
            return null;
        }
    }
}
