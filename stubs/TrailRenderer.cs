// Plain stand-in for Unity's TrailRenderer: holds its colour.
namespace UnityEngine;

public class TrailRenderer : Component
{
  public Color startColor;
}
