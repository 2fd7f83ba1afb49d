// Stand-in for the Google Play Games manager: logs what it would submit.
using UnityEngine;

public class GPGSManager : MonoBehaviour
{
  public void UpdateHighscore(int score) => Debug.Log("gpgs highscore " + score);
}
