// Stand-in for Unity's Time: PlayerLoop.Frame advances it.
namespace UnityEngine;

public static class Time
{
  public static float time, deltaTime = 0.02f;
}
