/*
 * Runs one round of play. Ball collision events become combo points, new wall pieces and chest
 * requests, and a wall hit starts the end-of-round sequence. The score is an obscured integer
 * shared by the combo, point and end-game paths, while PlayerData holds the stored high score and
 * lifetime totals. Bounce counts and the dead and menu flags are mirrored into
 * GameDynamicDetailInformation. RestartLevel resets the score, chest and wall state, then its
 * coroutine restores menu state and re-enables input.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
  public GameObject[] comboFeedbackImage;
  public PlayerBall playerBall;
  public BallView ballView;
  public WallGeneratorManager wallGeneratorManager;
  public Glass glassManager;
  public DashRight dashRight;
  [HideInInspector]
  public int bounces;
  private bool alreadyDead;
  private int restarts;
  private bool highScoreAchieved;

  public Action<int> onAnyGlassHit;

  public GameObject endGameScreen;
  public GameObject dashButton;

  public CurrencyView currencyView;

  public CameraManager cameraManager;

  public Transform cameraFollow;

  public BackgroundColorChange backgroundColorChange;

  public Button button;

  public FirebaseManager firebaseManager;

  public TitleViewManager titleViewManager;

  public FadeImages fadeImages;
  private float timer;
  public GameDynamicDetailInformation gameDynamicDetailInformation;
  public ScoreManager scoreManager;
  public LightSourceColor lightSourceColor;
  /// <summary>
  /// Pikat e fituara.
  /// </summary>
  ObscuredInt score = 0;
  private bool inMenu = true;

  [HideInInspector]
  public bool crushingHighscore;

  private bool playerDead;
  private bool chestAlreadySpawned;


  private float musicPitchModifier;
  public Canvas buttonManagerCanvas;
  public ColorPaletteManager colorPaletteManager;

  public EasyMobileManager easyMobileManager;
  private int comboCounter;

  private void Awake()
  {
    // Copies the persistent death time into PlayerPrefs each time this manager wakes.
    PlayerPrefs.SetInt("deathTime", gameDynamicDetailInformation.deathTime);

    // Routes the dash control and every ball event into this manager's handlers.
    dashRight.onPointerDown += OnDashRightClick;
    playerBall.onGlassHit += OnGlassHit;
    playerBall.onBrokenGlassHit += OnBrokenGlassHit;
    playerBall.onChestGlassHit += OnChestGlassHit;
    playerBall.onPointAdd += OnAddPoints;
    playerBall.onGroundHit += OnGroundHit;
    playerBall.onTriggerChestGlassHit += OnTriggerChestGlassHit;
    playerBall.onWallHit += OnWallHits;
    playerBall.onCoinHit += OnCoinHits;
  }

  private void Start()
  {
    StartCoroutine(StartDelay());
  }

  private IEnumerator StartDelay()
  {
    // Waits 0.1 s after Start before recoloring the ball trail.
    yield return new WaitForSeconds(0.1f);

    playerBall.ChangeTrailColor();
  }

  private void OnWallHits()
  {
    // A wall hit ends the round: the score is added to the lifetime total, then the death sequence
    // starts.
    AddAndCheckTime();
  }

  private void OnCoinHits()
  {
    musicPitchModifier = 0;

    ComboCounterLogic();

    //ONLY SPAWN CHEST ONCE
    if (PlayerData.Highscore < (score + 40) && !chestAlreadySpawned)
    {
      // ComboCounterLogic runs first, so the check sees the score after this hit's bonus. For
      // example, with a high score of 200 and a score of 170, 200 < 210 holds and the next piece
      // is a chest. This happens once per round, and any later hit clears the request.
      chestAlreadySpawned = true;
      wallGeneratorManager.chestSpawning = true;
    }
    else
    {
      wallGeneratorManager.chestSpawning = false;
    }

    wallGeneratorManager.InstantiateNewObject();

    ballView.ResetBallColor();
    // Every scored hit resets the bounce count, both here and in the persistent copy.
    bounces = 0;
    gameDynamicDetailInformation.bounces = bounces;
  }

  private void OnBrokenGlassHit()
  {
    // Broken glass spawns the next piece without a combo step or chest check, so chestSpawning
    // keeps its last value.
    wallGeneratorManager.InstantiateNewObject();
    bounces = 0;
    gameDynamicDetailInformation.bounces = bounces;
  }

  private void OnGlassHit()
  {
    musicPitchModifier = 0;

    ComboCounterLogic();

    if (PlayerData.Highscore < (score + 40) && !chestAlreadySpawned)
    {
      chestAlreadySpawned = true;
      wallGeneratorManager.chestSpawning = true;
    }
    else
    {
      wallGeneratorManager.chestSpawning = false;
    }

    wallGeneratorManager.InstantiateNewObject();
    ballView.ResetBallColor();
    bounces = 0;
    gameDynamicDetailInformation.bounces = bounces;
  }

  private void OnChestGlassHit()
  {
    // A chest hit clears chestInFront and scoreHoldInChestHard, then advances the combo like other
    // glass.
    wallGeneratorManager.chestInFront = false;
    ComboCounterLogic();
    gameDynamicDetailInformation.scoreHoldInChestHard = 0;

    wallGeneratorManager.InstantiateNewObject();
    ballView.ResetBallColor();
    bounces = 0;
    gameDynamicDetailInformation.bounces = bounces;
  }

  private void OnTriggerChestGlassHit()
  {
    // Passing a chest trigger only resets the ball color and the bounce count; it adds no combo.
    ballView.ResetBallColor();
    bounces = 0;
    gameDynamicDetailInformation.bounces = bounces;
  }

  private void OnDashRightClick()
  {
    // The first dash leaves the menu: it fades the menu out and clears the resetting, dead and
    // in-menu flags set by the restart and death sequences.
    fadeImages.fadeMenuOut();

    if (gameDynamicDetailInformation.playerReseting)
    {
      gameDynamicDetailInformation.playerReseting = false;
    }

    gameDynamicDetailInformation.playerDead = false;
    gameDynamicDetailInformation.inMenu = false;
    inMenu = false;
  }

  private void OnGroundHit()
  {
    // Touching the ground breaks the streak, so the next hit starts again at tier 1.
    comboCounter = 0;
  }

  private void Update()
  {
    // Space advances the combo like a glass hit, but spawns no piece.
    if (Input.GetKeyDown(KeyCode.Space))
    {
      ComboCounterLogic();
    }
  }

  private void ComboCounterLogic()
  {
    comboCounter++;
    CheckCombo();
  }

  private void CheckCombo()
  {
    // The streak is capped at 5, so every hit after the fifth pays the top tier.
    if (comboCounter >= 5)
    {
      comboCounter = 5;
    }

    int rnd = 0;
    int pointsToAdd = 0;


    // The first hit pays nothing. Hits 2 to 5 add 10, 25, 50 and 100 points and animate a random
    // image from slots 0–2, 3–4, 5–6 and 7–8, since Random.Range excludes its upper bound.
    // comboFeedbackImage therefore needs at least 9 entries. For example, five hits in a row add
    // 10+25+50+100 = 185.
    switch (comboCounter)
    {
      case 1:
        break;
      case 2:
        rnd = UnityEngine.Random.Range(0, 3);
        print(rnd);
        comboFeedbackImage[rnd].GetComponent<ComboFeedback>().Animate();
        pointsToAdd = 10;
        scoreManager.UpdateScore(score);
        break;
      case 3:
        rnd = UnityEngine.Random.Range(3, 5);
        comboFeedbackImage[rnd].GetComponent<ComboFeedback>().Animate();
        pointsToAdd = 25;
        scoreManager.UpdateScore(score);

        break;
      case 4:
        rnd = UnityEngine.Random.Range(5, 7);
        comboFeedbackImage[rnd].GetComponent<ComboFeedback>().Animate();
        pointsToAdd = 50;
        scoreManager.UpdateScore(score);
        break;
      case 5:
        rnd = UnityEngine.Random.Range(7, 9);
        comboFeedbackImage[rnd].GetComponent<ComboFeedback>().Animate();
        pointsToAdd = 100;
        scoreManager.UpdateScore(score);
        break;
    }
    // Combo points change only the score and its display; PlayerData.Highscore is checked only in
    // OnAddPoints.
    score += pointsToAdd;
    scoreManager.UpdateScore(score);
    print(rnd);
  }

  public void OnAddPoints(ObscuredInt points, ObscuredInt currency)
  {
    // Points may be negative, and the score is clamped at zero. A score above PlayerData.Highscore
    // replaces it and sets highScoreAchieved for the finish event. The score is reported on every
    // call, then the currency is added.
    score += points;

    if (score < 0)
    {
      score = 0;
    }

    if (PlayerData.Highscore < score)
    {
      highScoreAchieved = true;
      PlayerData.Highscore = score;

    }

    easyMobileManager.ReportHighscore(score);
    scoreManager.UpdateScore(score);
    AddCurrency(currency);

  }

  public void UpdateScores()
  {
    scoreManager.UpdateScore(score);
  }

  public void AddCurrency(ObscuredInt currency)
  {
    // Adds to the view's stored amount, then refreshes its display.
    currencyView.currencyAmount += currency;
    currencyView.UpdateCurrencyAmount();

  }

  private void AddAndCheckTime()
  {
    // The whole round score is added to the lifetime total before that total is reported.
    PlayerData.OverallScore += score;
    easyMobileManager.ReportOverallScore(PlayerData.OverallScore);

    StartCoroutine(DeathDelay());
  }

  private IEnumerator DeathDelay()
  {
    // The try count goes up before the finish event reads it, so the first round logs 1 more than
    // the stored value.
    PlayerData.OverallTry++;

    // Spreads end-of-round work over separate frames: fade, end screen, dead flags, then after 0.2
    // s the dash button and the finish event.
    yield return null;

    fadeImages.fadeMenuIn();

    bounces = 0;
    // RestartTheLevelAnimation checks alreadyDead before it re-enables the button.
    alreadyDead = true;
    button.enabled = true;

    yield return null;

    // The end screen receives the high score and score before OnFail runs.
    endGameScreen.GetComponent<EndGameScreen>().highScoreTxt = PlayerData.Highscore;
    endGameScreen.GetComponent<EndGameScreen>().scoreTxt = score;
    endGameScreen.GetComponent<EndGameScreen>().OnFail();

    yield return null;

    wallGeneratorManager.chestInFront = false;
    playerDead = true;
    gameDynamicDetailInformation.playerDead = true;

    yield return null;

    yield return new WaitForSeconds(0.1f);
    dashButton.SetActive(false);
    yield return new WaitForSeconds(0.1f);
    firebaseManager.LogGameFinishedEvent(score, highScoreAchieved ? "true" : "false", PlayerData.OverallTry);

  }

  public void RestartLevel()
  {
    dashButton.SetActive(true);
    colorPaletteManager.ChangeTheColor();
    lightSourceColor.StartColorChangeDelay();
    playerBall.ChangeTrailColor();
    // restarts counts 0 to 6 and wraps on the seventh restart: the value 6 becomes 7, which resets
    // to 0.
    restarts++;
    if (restarts >= 7)
    {
      restarts = 0;
    }

    scoreManager.RestartScore();
    // The button canvas stays at sorting order 6 while the restart animation runs; the coroutine
    // drops it back to 4 at the end.
    buttonManagerCanvas.sortingOrder = 6;
    chestAlreadySpawned = false;
    highScoreAchieved = false;
    wallGeneratorManager.chestSpawning = false;
    // wallIndex returns to 0 before the coroutine calls GenerateStartingObjects.
    wallGeneratorManager.wallIndex = 0;
    button.enabled = false;
    score = 0;
    gameDynamicDetailInformation.scoreHoldInChestHard = 0;
    gameDynamicDetailInformation.scoreHoldInChestEasy = 0;

    StartCoroutine(RestartTheLevelAnimation());
  }

  /// <summary>
  /// Resets the ball, camera, end screen and starting walls at once. After 0.5 s it returns to menu
  /// state. After another 0.7 s it enables the button only if no death came in between, then
  /// restores sorting order 4.
  /// </summary>
  IEnumerator RestartTheLevelAnimation()
  {
    gameDynamicDetailInformation.playerReseting = true;
    alreadyDead = false;
    button.enabled = false;
    titleViewManager.Show();
    cameraManager.RestartAnimation();
    cameraManager.deadOnAWall = false;
    playerBall.RestartBall();
    endGameScreen.GetComponent<EndGameScreen>().OnRestartClick();
    wallGeneratorManager.newlyRestarted = true;
    wallGeneratorManager.GenerateStartingObjects();
    yield return new WaitForSeconds(0.5f);
    playerDead = false;
    gameDynamicDetailInformation.inMenu = true;
    inMenu = true;
    bounces = 0;
    yield return new WaitForSeconds(0.7f);
    if (!alreadyDead)
    {
      button.enabled = true;
    }
    buttonManagerCanvas.sortingOrder = 4;
  }
}
