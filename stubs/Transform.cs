// Stand-in for Unity's Transform, without a hierarchy.
namespace UnityEngine;

public class Transform : Component
{
  public Vector3 position, localEulerAngles;
  public Vector3 localScale = new Vector3(1f, 1f, 1f);
}
