using UnityEngine;
/// <summary>
/// Sits on a goal's trigger, tagged "newgoal" or "newgoal2". Gameplay counts a goal whenever score
/// changes; GoalFlag is lowered once a level is complete.
/// </summary>
public class GoalArea : MonoBehaviour {
    public int score;
    public static bool GoalFlag = true;
    void OnTriggerEnter(Collider other)
    {
        if (GoalFlag)
        {
            score++;
        }
    }
}
