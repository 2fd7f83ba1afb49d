// Stand-in for Unity's IPointerDownHandler.
namespace UnityEngine.EventSystems;

public interface IPointerDownHandler
{
  void OnPointerDown(PointerEventData eventData);
}
