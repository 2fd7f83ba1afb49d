/*
 * Records the start position at Awake; RestartAnimation moves the camera straight back to it.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
  public bool deadOnAWall;
  private Vector3 startPosition;

  private void Awake()
  {
    startPosition = transform.position;
  }

  public void RestartAnimation()
  {
    transform.position = startPosition;
  }
}
