/*
 * Each DashRight call moves the object dashDistance, 3 by default, along x.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
  public float dashDistance = 3f;

  public void DashRight()
  {
    transform.position += new Vector3(dashDistance, 0f, 0f);
  }
}
