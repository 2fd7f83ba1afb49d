// Stand-in for Unity's Vector3.
namespace UnityEngine;

public struct Vector3
{
  public float x, y, z;

  public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

  public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

  public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

  public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}
