using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The dash button: a pointer down on it raises onPointerDown.
/// </summary>
public class DashRight : MonoBehaviour, IPointerDownHandler
{
  public Action onPointerDown;

  public void OnPointerDown(PointerEventData eventData)
  {
    onPointerDown?.Invoke();
  }
}
