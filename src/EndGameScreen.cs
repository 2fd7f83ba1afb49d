using UnityEngine;
using UnityEngine.UI;

public class EndGameScreen : MonoBehaviour
{
  public int highScoreTxt;
  public int scoreTxt;
  public Text highScoreText;
  public Text scoreText;

  /// <summary>
  /// Shows the end screen with the run's score and the best score.
  /// </summary>
  public void OnFail()
  {
    scoreText.text = scoreTxt.ToString();
    highScoreText.text = highScoreTxt.ToString();
    gameObject.SetActive(true);
  }

  public void OnRestartClick()
  {
    gameObject.SetActive(false);
  }
}
