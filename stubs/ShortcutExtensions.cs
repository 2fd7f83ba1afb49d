// Replacement for DOTween's shortcut extensions: DOScale and the UI module's DOFade.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening;

public static class ShortcutExtensions
{
  public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
  {
    Vector3 start = target.localScale;
    // Both tweens here are linear; DOTween eases with OutQuad by default.
    return new Tween(duration, t => target.localScale = start * (1f - t) + endValue * t);
  }

  public static Tween DOFade(this Graphic target, float endValue, float duration)
  {
    float start = target.color.a;
    return new Tween(duration, t =>
      target.color = new Color(target.color.r, target.color.g, target.color.b, start + (endValue - start) * t));
  }
}
