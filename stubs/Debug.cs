// Stand-in for Unity's Debug: logs to standard error, apart from the screen.
namespace UnityEngine;

public static class Debug
{
  public static void Log(object message) => System.Console.Error.WriteLine(message);
}
