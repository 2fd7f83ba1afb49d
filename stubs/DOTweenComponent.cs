// Replacement for DOTween's DOTweenComponent: advances the tweens every frame.
using UnityEngine;

namespace DG.Tweening;

public class DOTweenComponent : MonoBehaviour
{
  private void Update() => DOTween.tweens.RemoveAll(tween => tween.Step(Time.deltaTime));
}
