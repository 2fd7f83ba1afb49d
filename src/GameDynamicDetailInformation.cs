/*
 * Keeps game state that survives scene loads, reachable through a static instance that always
 * points at the newest copy.
 */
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
  public static GameDynamicDetailInformation instance;

  private void Awake()
  {
    // When another copy already exists, every public field is copied from it, its object is
    // destroyed, and this copy takes its place. Values therefore carry over when a scene is
    // reloaded.
    if (instance != null)
    {
      foreach (var field in GetType().GetFields())
      {
        field.SetValue(this, field.GetValue(instance));
      }
      Destroy(instance.gameObject);
    }
    instance = this;
    DontDestroyOnLoad(this);
  }
}
