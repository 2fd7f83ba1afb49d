// Stand-in for the Easy Mobile leaderboard manager: logs what it would report.
using UnityEngine;

public class EasyMobileManager : MonoBehaviour
{
  public void ReportHighscore(int score) => Debug.Log("report highscore " + score);

  public void ReportOverallScore(int score) => Debug.Log("report overall score " + score);
}
