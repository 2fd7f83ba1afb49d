/*
 * Show activates the title object; nothing here hides it.
 */
using UnityEngine;

public class TitleViewManager : MonoBehaviour
{
  public void Show()
  {
    gameObject.SetActive(true);
  }
}
