/*
 * Xunit tests that play the game through Host commands and check the returned screen text, the
 * host's fields and the saved PlayerData. Xunit builds a new GameTests for each test, so the
 * constructor wipes PlayerPrefs and the static game-information instance, both of which outlive a
 * Host, before a new Host builds the scene. Do runs a sequence and returns the last screen text.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the game afresh through the example's scene.
/// </summary>
public class GameTests
{
  private readonly Host host;

  public GameTests()
  {
    PlayerPrefs.DeleteAll();
    Object.Destroy(GameDynamicDetailInformation.instance?.gameObject);
    GameDynamicDetailInformation.instance = null;
    host = new Host();
  }

  private string Do(params string[] commands)
  {
    string screen = "";
    foreach (string command in commands)
    {
      screen = host.Run(command);
    }
    return screen;
  }

  [Fact]
  public void DashLeavesTheMenuAndMovesTheBallRight()
  {
    Do("dash");
    Assert.False(host.info.inMenu);
    // 3 is PlayerController's default dashDistance from a start at x 0.
    Assert.Equal(3f, host.ball.transform.position.x);
  }

  [Fact]
  public void GlassHitsPayTheComboTiersUntilTheGroundBreaksIt()
  {
    Assert.StartsWith("score 190,", Do("hit Glass", "hit Glass", "hit Glass", "hit Glass", "hit Glass"));
    // The 3 starting objects plus 5 more.
    Assert.Equal(8, host.level.wallGeneratorManager.wallIndex);
    foreach (System.Range tier in new[] { 0..3, 3..5, 5..7, 7..9 })
    {
      // Each range is one combo tier of the nine feedback images; exactly one image per tier sits
      // at x 3.2.
      Assert.Single(host.level.comboFeedbackImage[tier], image => image.transform.position.x == 3.2f);
    }
    // After the ground hit, one more glass hit leaves 191 and the space key then makes 201.
    Assert.StartsWith("score 191,", Do("hit Ground", "hit Glass"));
    Assert.StartsWith("score 201,", Do("space"));
  }

  [Fact]
  public void ACoinAddsCurrencyANewBestIsSavedAndTheScoreStaysAtZeroOrAbove()
  {
    Assert.Equal("score 0, coins 1", Do("enter Coin"));
    Do("hit Glass");
    Assert.Equal(11, PlayerData.Highscore);
    // From 11, adding -50 would give -39; the score text must show 0.
    host.level.OnAddPoints(-50, 0);
    Assert.Equal("0", host.score.scoreText.text);
  }

  [Fact]
  public void AChestIsPlacedOnceARunNearTheHighScore()
  {
    WallGeneratorManager walls = host.level.wallGeneratorManager;
    PlayerData.Highscore = 45;
    Do("hit Glass");
    Assert.False(walls.chestInFront);
    Do("hit Glass");
    Assert.True(walls.chestInFront);
    host.info.scoreHoldInChestHard = 7;
    Do("hit Glass", "hit ChestGlass");
    Assert.False(walls.chestInFront);
    Assert.Equal(0, host.info.scoreHoldInChestHard);
  }

  [Fact]
  public void AWallHitEndsTheRun()
  {
    Assert.Equal("score 1, coins 0, end screen: score 1, best 1", Do("dash", "hit Glass", "hit Wall", "wait 0.5"));
    Assert.Equal(1, PlayerData.OverallTry);
    Assert.Equal(1, PlayerData.OverallScore);
    Assert.False(host.level.dashButton.activeSelf);
  }

  [Fact]
  public void ARestartBringsTheRunBackAndClearsTheHighScoreFlag()
  {
    Color wallColor = host.info.wallColor;
    Do("dash", "hit Glass", "hit Wall", "wait 0.5");
    Assert.Equal("score 0, coins 0", Do("restart"));
    Assert.NotEqual(wallColor, host.info.wallColor);
    Assert.Equal(0f, host.ball.transform.position.x);
    Assert.Equal(3, host.level.wallGeneratorManager.wallIndex);
    Assert.False(host.level.button.enabled);
    Assert.Equal(6, host.level.buttonManagerCanvas.sortingOrder);
    Do("wait 1.2");
    Assert.True(host.level.button.enabled);
    Assert.Equal(4, host.level.buttonManagerCanvas.sortingOrder);
    // Debug.Log writes to standard error, so the captured log holds FirebaseManager's
    // game_finished line.
    var log = new System.IO.StringWriter();
    System.Console.SetError(log);
    Do("dash", "hit Wall", "wait 0.5");
    // The second run scores 0 under a best of 1, so it is no new best.
    Assert.Contains("highscore=false", log.ToString());
  }

  [Fact]
  public void ABeatAbove80PulsesTheMusicObject()
  {
    Transform music = Object.FindObjectOfType<EventSubscriber>().transform;
    Do("beat 80");
    Assert.Equal(1f, music.localScale.x);
    // 100 is above 80, so the object grows to 1.3 and 0.4 seconds later shrinks back to 1.
    Do("beat 100");
    Assert.Equal(1.3f, music.localScale.x, 3);
    Do("wait 0.4");
    Assert.Equal(1f, music.localScale.x, 3);
  }

  [Fact]
  public void AnOlderBonusPopupDoesNotFadeANewerOne()
  {
    host.score.ShowComboBonusScores(10);
    Do("wait 0.3");
    host.score.ShowComboBonusScores(25);
    // 0.7 seconds after the first popup, the newer one must still read +25 at full alpha; 0.6
    // seconds more and it has faded.
    Do("wait 0.4");
    Assert.Equal("+25", host.score.bonusComboPoints.text);
    Assert.Equal(1f, host.score.bonusComboPoints.color.a);
    Do("wait 0.6");
    Assert.Equal(0f, host.score.bonusComboPoints.color.a);
    PlayerData.Highscore = 7;
    host.score.UpdateHighScore();
    Assert.Equal("7", host.score.scoreText.text);
  }

  [Fact]
  public void RedoBuildsTheSceneAnewAndKeepsTheGameInformation()
  {
    var level = host.level;
    Do("dash", "redo");
    Assert.NotSame(level, host.level);
    Assert.Same(host.info, Object.FindObjectOfType<GameDynamicDetailInformation>());
    Assert.False(host.info.inMenu);
  }
}
