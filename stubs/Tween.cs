// Replacement for DOTween's Tween: moves its value to the end over its duration.
using System;

namespace DG.Tweening;

public class Tween
{
  internal object id;
  private readonly float duration;
  private readonly Action<float> apply;
  private float elapsed;

  internal Tween(float duration, Action<float> apply)
  {
    (this.duration, this.apply) = (duration, apply);
    DOTween.Play(this);
  }

  public Tween SetId(object id)
  {
    this.id = id;
    return this;
  }

  internal bool Step(float deltaTime)
  {
    elapsed += deltaTime;
    apply(Math.Min(elapsed / duration, 1f));
    return elapsed >= duration;
  }
}
