using UnityEngine;
/// <summary>
/// The ball's drag-to-shoot script. Releasing the ball while TimeUp is raised is a shot; in
/// training each shot raises Gameplay.TranningFlag, which costs one shot.
/// </summary>
public class onDrag : MonoBehaviour {
    public static bool TimeUp, Trigger;
    void OnMouseUp()
    {
        if (TimeUp && PlayerPrefs.GetInt("GameMode") == 3)
        {
            Gameplay.TranningFlag = true;
        }
    }
}
