/*
 * Saves the SpriteRenderer's colour at Awake so ResetBallColor can restore it; the renderer must
 * already exist.
 */
using UnityEngine;

public class BallView : MonoBehaviour
{
  private SpriteRenderer spriteRenderer;
  private Color startColor;

  private void Awake()
  {
    spriteRenderer = GetComponent<SpriteRenderer>();
    startColor = spriteRenderer.color;
  }

  public void ResetBallColor()
  {
    spriteRenderer.color = startColor;
  }
}
