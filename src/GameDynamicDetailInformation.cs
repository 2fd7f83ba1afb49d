using UnityEngine;

public class GameDynamicDetailInformation : MonoBehaviour
{
  [HideInInspector]
  public int bounces;

  public int deathTime = 8;

  public float deathTimer;
  [HideInInspector]
  public bool playerReseting;

  public bool inMenu = true;
  [HideInInspector]
  public int scoreHoldInChestHard;
  [HideInInspector]
  public int scoreHoldInChestEasy;
  [HideInInspector]
  public bool playerDead;
  public bool testingScene;
  [HideInInspector]
  public bool playerIsDead;
  public Color wallColor;

  /// <summary>
  /// Kept across scene loads, so run flags such as inMenu and bounces survive a reload.
  /// </summary>
  private void Awake()
  {
    DontDestroyOnLoad(this);
  }
}
