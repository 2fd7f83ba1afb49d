// Replacement for DOTween's DOTween class.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening;

public static class DOTween
{
  internal static readonly List<Tween> tweens = new();
  private static DOTweenComponent updater;

  internal static void Play(Tween tween)
  {
    if (updater == null)
    {
      updater = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
      Object.DontDestroyOnLoad(updater);
    }
    tweens.Add(tween);
  }

  public static void Complete(object id)
  {
    tweens.FindAll(t => Equals(t.id, id)).ForEach(t => t.Step(float.MaxValue));
    Kill(id);
  }

  /// <summary>
  /// Matches only ids from SetId; DOTween's Kill also matches a tween's target.
  /// </summary>
  public static void Kill(object id) => tweens.RemoveAll(t => Equals(t.id, id));
}
