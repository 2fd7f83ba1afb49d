// Plain stand-in for Unity's SpriteRenderer: holds its colour.
namespace UnityEngine;

public class SpriteRenderer : Component
{
  public Color color;
}
