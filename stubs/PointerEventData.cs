// Stand-in for Unity's PointerEventData.
namespace UnityEngine.EventSystems;

public class PointerEventData
{
}
