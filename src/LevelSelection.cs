using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// The Menu scene's script. Each mode button saves the mode and starts a fresh game on the first
/// level's values.
/// </summary>
public class LevelSelection : MonoBehaviour {
    public static int RemoteLevelTime = 45, RemoteLevelTarget = 40;
    public void PlayMode(int mode)
    {
        PlayerPrefs.SetInt("GameMode", mode);
        Gameplay.LevelTime = RemoteLevelTime;
        Gameplay.Target = RemoteLevelTarget;
        Gameplay.RefLevelTime = RemoteLevelTime;
        Gameplay.RefTarget = RemoteLevelTarget;
        Gameplay.NumberToAdd = 30;
        Gameplay.ScoreCount = 0;
        Gameplay.BasketSpeed = 0.8f;
        Gameplay.OneTime = true;
        Gameplay.NextClick = false;
        onDrag.TimeUp = true;
        GoalArea.GoalFlag = true;
        SceneManager.LoadScene("SampleScene");
    }
}
