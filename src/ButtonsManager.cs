/*
 * Each pointer-down on the dash control goes to the player controller's dash-right action. The
 * handler is subscribed once, in Awake.
 */
using UnityEngine;

public class ButtonsManager : MonoBehaviour
{
  public PlayerController playerController;

  public DashRight dashRight;

  private void Awake()
  {
    dashRight.onPointerDown += OnDashRightClick;
  }


  private System.Collections.IEnumerator LagKill()
  {
    yield return new WaitForSeconds(2f);

    OnDashRightClick();
  }

  private void OnDashRightClick()
  {
    playerController.DashRight();
  }
}
