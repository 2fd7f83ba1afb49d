// Stand-in for Unity UI's Button: the host calls onClick.
namespace UnityEngine.UI;

public class Button : Behaviour
{
  public System.Action onClick;
}
