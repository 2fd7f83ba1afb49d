// Stand-in for Unity's MonoBehaviour: runs coroutines by Time.time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
  private static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new();
  internal bool awake, started;

  public void StartCoroutine(IEnumerator routine)
  {
    if (routine.MoveNext())
    {
      routines.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
    }
  }

  internal static void StepRoutines()
  {
    foreach (var entry in routines.ToArray())
    {
      // Only a removed object stops its routines here; Unity also stops them on deactivation.
      bool alive = GameObject.all.Contains(entry.owner.gameObject);
      if (!alive || Time.time > entry.wake)
      {
        routines.Remove(entry);
        if (alive)
        {
          entry.owner.StartCoroutine(entry.routine);
        }
      }
    }
  }

  public static void print(object message) => Debug.Log(message);
}
