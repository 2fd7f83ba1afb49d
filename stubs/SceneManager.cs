// Stand-in for Unity's SceneManager: the host registers how a scene is built.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
  private static readonly Dictionary<string, Action> scenes = new();
  private static string activeScene;

  public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

  public static void LoadScene(string sceneName)
  {
    GameObject.all.RemoveAll(o => !o.kept);
    activeScene = sceneName;
    scenes[sceneName]();
  }

  public static Scene GetActiveScene() => new Scene { name = activeScene };
}
