// Stand-in for Unity's Canvas.
namespace UnityEngine;

public class Canvas : Behaviour
{
  public int sortingOrder;
}
