// Stand-in for Unity's Color.
namespace UnityEngine;

public struct Color
{
  public float r, g, b, a;

  public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
}
