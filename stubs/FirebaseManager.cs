// Stand-in for the Firebase analytics manager: logs the event it would send.
using UnityEngine;

public class FirebaseManager : MonoBehaviour
{
  public void LogGameFinishedEvent(int score, string highScoreAchieved, int overallTry) =>
    Debug.Log("game_finished score=" + score + " highscore=" + highScoreAchieved + " try=" + overallTry);
}
