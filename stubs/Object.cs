// Stand-in for Unity's Object.
using System.Linq;

namespace UnityEngine;

public class Object
{
  public string name;

  public static void DontDestroyOnLoad(Object target) => ((Component)target).gameObject.kept = true;

  /// <summary>
  /// Removes at once; Unity destroys after the current Update.
  /// </summary>
  public static void Destroy(Object obj) => GameObject.all.Remove((GameObject)obj);

  public static T FindObjectOfType<T>() where T : Object =>
    GameObject.all.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}
