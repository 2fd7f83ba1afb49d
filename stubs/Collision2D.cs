// Stand-in for Unity's Collision2D.
namespace UnityEngine;

public class Collision2D
{
  public GameObject gameObject;
}
