// Stand-in for Unity's PlayerPrefs, in memory.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
  private static readonly Dictionary<string, int> ints = new();

  public static int GetInt(string key) => ints.GetValueOrDefault(key);

  public static void SetInt(string key, int value) => ints[key] = value;

  public static void DeleteAll() => ints.Clear();
}
