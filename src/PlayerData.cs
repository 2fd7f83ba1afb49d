using UnityEngine;

/// <summary>
/// The saved player data, read from and written to PlayerPrefs.
/// </summary>
public static class PlayerData
{
  public static int Highscore
  {
    get => PlayerPrefs.GetInt("Highscore");
    set => PlayerPrefs.SetInt("Highscore", value);
  }

  public static int OverallScore
  {
    get => PlayerPrefs.GetInt("OverallScore");
    set => PlayerPrefs.SetInt("OverallScore", value);
  }

  public static int OverallTry
  {
    get => PlayerPrefs.GetInt("OverallTry");
    set => PlayerPrefs.SetInt("OverallTry", value);
  }
}
