// Stand-in for Unity's Input: the host sets the key down for the next frame.
namespace UnityEngine;

public enum KeyCode
{
  None = 0,
  Space = 32
}

public static class Input
{
  public static KeyCode keyDown;

  public static bool GetKeyDown(KeyCode key) => key == keyDown;
}
