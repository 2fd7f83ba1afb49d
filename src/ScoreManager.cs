/*
 * Writes the score and high score into UI text and shows a fading combo-bonus label. The high
 * score is also passed to gpgsManager.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text scoreText;
    public Text highscoreText;
    public Text bonusComboPoints;


    public GPGSManager gpgsManager;
    private int animating;

    void Start()
    {
        scoreText.text = "0";
    }

    public void UpdateScore(int score)
    {
        scoreText.text = score.ToString();
    }

    public void ShowComboBonusScores(int bonus)
    {
        StartCoroutine(ComboBonusScoreDelay(bonus));
    }


    IEnumerator ComboBonusScoreDelay(int bonus)
    {
        // animating counts overlapping bonus coroutines. Each call finishes and kills the running
        // "Bonus" fade and shows the label fully opaque. After 0.5 s, only a call that sees a
        // count of 1 starts the 0.2 s fade. For example, with two calls 0.3 s apart, the first
        // sees 2 and skips fading, and the second fades.
        animating++;

        DOTween.Complete("Bonus");
        DOTween.Kill("Bonus");


        bonusComboPoints.text = "+" + bonus.ToString();
        bonusComboPoints.color = new Color(
                        bonusComboPoints.color.r, bonusComboPoints.color.g,
                        bonusComboPoints.color.b, 1f);
        yield return new WaitForSeconds(0.5f);
        if (animating <= 1)
        {
            bonusComboPoints.DOFade(0f, 0.2f).SetId("Bonus");
        }
        animating--;
    }

    public void RestartScore()
    {
        scoreText.text = "0";
    }

    public void UpdateHighScore()
    {
        // Puts the stored high score into the main score text, not highscoreText, and forwards it
        // to gpgsManager.
        scoreText.text = PlayerData.Highscore.ToString();
        gpgsManager.UpdateHighscore(PlayerData.Highscore);
    }
}
