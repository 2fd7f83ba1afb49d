/*
 * Reacts to 2D collisions and trigger entries by the other object's tag, raising the matching
 * Action, and holds the start position for RestartBall. Points go out as (score, currency): Glass
 * pays 1,0 and Coin 0,1, and other tags pay nothing here.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// Raises the ball's hits as events; what it breaks pays through onPointAdd after the hit's event.
/// </summary>
public class PlayerBall : MonoBehaviour
{
  public TrailRenderer trailRenderer;
  public GameDynamicDetailInformation gameDynamicDetailInformation;

  public Action onGlassHit, onBrokenGlassHit, onChestGlassHit, onGroundHit, onTriggerChestGlassHit, onWallHit, onCoinHit;
  public Action<ObscuredInt, ObscuredInt> onPointAdd;

  private Vector3 startPosition;

  private void Awake()
  {
    startPosition = transform.position;
  }

  private void OnCollisionEnter2D(Collision2D collision)
  {
    // Untagged or unknown objects match no case and raise nothing.
    switch (collision.gameObject.tag)
    {
      case "Glass":
        onGlassHit?.Invoke();
        onPointAdd?.Invoke(1, 0);
        break;
      case "BrokenGlass":
        onBrokenGlassHit?.Invoke();
        break;
      case "ChestGlass":
        onChestGlassHit?.Invoke();
        break;
      case "Ground":
        onGroundHit?.Invoke();
        break;
      case "Wall":
        onWallHit?.Invoke();
        break;
    }
  }

  private void OnTriggerEnter2D(Collider2D other)
  {
    // ChestGlass can arrive both ways: a collision raises onChestGlassHit, a trigger
    // onTriggerChestGlassHit.
    if (other.tag == "Coin")
    {
      onCoinHit?.Invoke();
      onPointAdd?.Invoke(0, 1);
    }
    else if (other.tag == "ChestGlass")
    {
      onTriggerChestGlassHit?.Invoke();
    }
  }

  public void ChangeTrailColor()
  {
    // Reads wallColor at call time, so call it after the palette changes.
    trailRenderer.startColor = gameDynamicDetailInformation.wallColor;
  }

  public void RestartBall()
  {
    transform.position = startPosition;
  }
}
