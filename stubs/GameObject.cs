// Stand-in for Unity's GameObject.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
  internal static readonly List<GameObject> all = new();
  internal readonly List<Component> components = new();
  internal bool kept;
  public string tag = "Untagged";
  public Transform transform;
  public bool activeSelf = true;

  public GameObject(string name)
  {
    this.name = name;
    all.Add(this);
    transform = AddComponent<Transform>();
  }

  /// <summary>
  /// Awake waits for PlayerLoop.Frame here; Unity runs it inside AddComponent for active objects.
  /// </summary>
  public T AddComponent<T>() where T : Component, new()
  {
    T component = new T { gameObject = this };
    components.Add(component);
    return component;
  }

  public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

  public void SetActive(bool value) => activeSelf = value;

  public void SendMessage(string methodName, object value) =>
    components.ForEach(component => PlayerLoop.Call(component, methodName, value));
}
