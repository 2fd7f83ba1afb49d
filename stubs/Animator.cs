// Plain stand-in for Unity's Animator: nothing is animated here.
namespace UnityEngine;

public class Animator : Behaviour
{
  public void Play(string stateName, int layer, float normalizedTime)
  {
  }
}
