/*
 * Builds the game's scene from bare GameObjects and wires their fields by hand, then turns one
 * text command at a time into input, collisions, clicks or beats. Each Add call makes a new
 * object, while some components go onto an existing one such as the ball's. The constructor
 * registers Build as the "Game" scene, loads it and runs one frame so Awake and Start run. Each
 * later load of "Game" reruns Build and reassigns the public fields, so they follow the current
 * scene. Run dispatches the command, advances one frame and reads the score and coin texts, adding
 * the end screen's texts while it is shown.
 */
using SonicBloom.Koreo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: builds the game's scene and delivers input, physics, clicks and beats.
/// </summary>
public class Host
{
  public LevelManager level;
  public PlayerBall ball;
  public GameDynamicDetailInformation info;
  public ScoreManager score;
  public CurrencyView coins;
  public EndGameScreen end;
  private Button redo;

  public Host()
  {
    // LoadScene finds the builder by name, so registering must come first; an unknown name throws
    // KeyNotFoundException.
    SceneManager.Register("Game", Build);
    SceneManager.LoadScene("Game");
    // Without this frame Awake has not run, so values such as BallView's start colour are still
    // unset.
    PlayerLoop.Frame();
  }

  private static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

  private void Build()
  {
    // The first colour starts as wallColor, so the first ChangeTheColor moves to the second: index
    // (0 + 1) % 3 = 1.
    Color[] palette = { new Color(1f, 0.4f, 0.4f, 1f), new Color(0.4f, 1f, 0.4f, 1f), new Color(0.4f, 0.4f, 1f, 1f) };
    info = Add<GameDynamicDetailInformation>();
    info.wallColor = palette[0];
    level = Add<LevelManager>();
    level.gameDynamicDetailInformation = info;
    level.playerBall = ball = Add<PlayerBall>();
    ball.gameDynamicDetailInformation = info;
    ball.trailRenderer = ball.gameObject.AddComponent<TrailRenderer>();
    ball.gameObject.AddComponent<SpriteRenderer>();
    level.ballView = ball.gameObject.AddComponent<BallView>();
    var buttons = Add<ButtonsManager>();
    buttons.playerController = ball.gameObject.AddComponent<PlayerController>();
    buttons.dashRight = level.dashRight = Add<DashRight>();
    level.dashButton = level.dashRight.gameObject;
    level.wallGeneratorManager = Add<WallGeneratorManager>();
    level.firebaseManager = level.gameObject.AddComponent<FirebaseManager>();
    level.easyMobileManager = level.gameObject.AddComponent<EasyMobileManager>();
    level.scoreManager = score = Add<ScoreManager>();
    score.scoreText = Add<Text>();
    score.bonusComboPoints = Add<Text>();
    score.gpgsManager = score.gameObject.AddComponent<GPGSManager>();
    GameObject[] images = level.comboFeedbackImage = new GameObject[9];
    for (int i = 0; i < images.Length; i++)
    {
      var feedback = Add<ComboFeedback>();
      feedback.gameObject.AddComponent<Animator>();
      feedback.playerBallPosition = ball.transform;
      images[i] = feedback.gameObject;
    }
    end = Add<EndGameScreen>();
    end.scoreText = Add<Text>();
    end.highScoreText = Add<Text>();
    end.gameObject.SetActive(false);
    level.endGameScreen = end.gameObject;
    level.currencyView = coins = Add<CurrencyView>();
    coins.currencyText = Add<Text>();
    level.cameraManager = Add<CameraManager>();
    level.fadeImages = Add<FadeImages>();
    level.fadeImages.images = new[] { Add<Image>() };
    level.titleViewManager = Add<TitleViewManager>();
    var light = level.lightSourceColor = Add<LightSourceColor>();
    light.gameObject.AddComponent<SpriteRenderer>();
    light.gameDynamicDetailInformation = info;
    var colors = level.colorPaletteManager = Add<ColorPaletteManager>();
    colors.colors = palette;
    colors.gameDynamicDetailInformation = info;
    level.buttonManagerCanvas = Add<Canvas>();
    level.buttonManagerCanvas.sortingOrder = 4;
    level.button = Add<Button>();
    level.button.onClick = level.RestartLevel;
    redo = Add<Button>();
    redo.onClick = redo.gameObject.AddComponent<Redo>().OnMouseClick;
    Add<EventSubscriber>();
    Add<Koreographer>();
  }

  public string Run(string command)
  {
    // The appended space makes words[1] exist even for one-word input, so a bare "hit" tags with
    // an empty string instead of throwing.
    string[] words = (command + " ").Split(' ');
    switch (words[0])
    {
      case "dash":
        if (level.dashButton.activeSelf)
        {
          level.dashRight.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData());
        }
        break;
      case "hit":
        // The made-up object carries the word as both name and tag; PlayerBall chooses its event
        // by that tag.
        ball.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject(words[1]) { tag = words[1] } });
        break;
      case "enter":
        ball.gameObject.SendMessage("OnTriggerEnter2D", new GameObject(words[1]) { tag = words[1] }.AddComponent<Collider2D>());
        break;
      case "space":
        // Lasts one frame: Frame clears it after Update.
        Input.keyDown = KeyCode.Space;
        break;
      case "beat":
        Koreographer.Instance.PlayEvent("testID", new KoreographyEvent(int.Parse(words[1])));
        break;
      case "restart":
      case "redo":
        Button button = words[0] == "redo" ? redo : level.button;
        // A disabled button takes no click; the restart test expects level.button disabled for
        // about 1.2 seconds after a restart.
        if (button.enabled)
        {
          button.onClick();
        }
        break;
      case "wait":
        // Sums deltaTime per frame, 0.02, so "wait 0.5" runs about 25 frames before the usual one
        // below.
        for (float waited = 0f; waited < float.Parse(words[1]); waited += Time.deltaTime)
        {
          PlayerLoop.Frame();
        }
        break;
      default:
        return "unknown command: " + command;
    }
    PlayerLoop.Frame();
    string screen = "score " + score.scoreText.text + ", coins " + coins.currencyText.text;
    return end.gameObject.activeSelf ? screen + ", end screen: score " + end.scoreText.text + ", best " + end.highScoreText.text : screen;
  }
}
