// Stand-in for Unity UI's Graphic.
namespace UnityEngine.UI;

public class Graphic : Behaviour
{
  public Color color = new Color(1f, 1f, 1f, 1f);
}
