// Stand-in for Unity's Vector2.
namespace UnityEngine;

public struct Vector2
{
  public float x, y;

  public Vector2(float x, float y) => (this.x, this.y) = (x, y);

  public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
}
