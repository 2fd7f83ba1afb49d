/*
 * Fades every listed image's alpha to 1 or 0 over duration seconds, with one DOTween tween per
 * image.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FadeImages : MonoBehaviour
{
  public Image[] images;
  public float duration = 0.3f;

  public void fadeMenuIn()
  {
    Fade(1f);
  }

  public void fadeMenuOut()
  {
    Fade(0f);
  }

  private void Fade(float alpha)
  {
    foreach (Image image in images)
    {
      image.DOFade(alpha, duration);
    }
  }
}
