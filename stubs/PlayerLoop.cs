// Stand-in for Unity's player loop: the host calls Frame once a frame.
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class PlayerLoop
{
  public static void Frame()
  {
    var behaviours = GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
    // Awake and Start run here on inactive objects too; Unity holds them until activation.
    foreach (var behaviour in behaviours.Where(b => !b.awake))
    {
      behaviour.awake = true;
      Call(behaviour, "Awake");
    }
    foreach (var behaviour in behaviours.Where(b => !b.started))
    {
      behaviour.started = true;
      Call(behaviour, "Start");
    }
    foreach (var behaviour in behaviours.Where(b => b.enabled && b.gameObject.activeSelf))
    {
      Call(behaviour, "Update");
    }
    MonoBehaviour.StepRoutines();
    Time.time += Time.deltaTime;
    Input.keyDown = KeyCode.None;
  }

  internal static void Call(object target, string methodName, params object[] args) => target.GetType()
    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
}
