/*
 * Holds one public flag, triggerActive, which starts as true.
 */
using UnityEngine;

public class CurrentSectorTrigger : MonoBehaviour
{
  public bool triggerActive = true;

}
