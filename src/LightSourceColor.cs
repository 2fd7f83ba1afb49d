using System.Collections;
using UnityEngine;

public class LightSourceColor : MonoBehaviour
{
  public GameDynamicDetailInformation gameDynamicDetailInformation;
  public float delay = 0.1f;

  public void StartColorChangeDelay()
  {
    StartCoroutine(ColorChangeDelay());
  }

  /// <summary>
  /// Waits, so the palette change made in the same restart is in wallColor.
  /// </summary>
  private IEnumerator ColorChangeDelay()
  {
    yield return new WaitForSeconds(delay);
    GetComponent<SpriteRenderer>().color = gameDynamicDetailInformation.wallColor;
  }
}
