// Replacement for Koreographer: hands each event of the track to the callbacks of its ID.
using System.Collections.Generic;
using UnityEngine;

namespace SonicBloom.Koreo;

public delegate void KoreographyEventCallback(KoreographyEvent koreoEvent);

public class Koreographer : MonoBehaviour
{
  public static Koreographer Instance;
  private readonly Dictionary<string, KoreographyEventCallback> callbacks = new();

  private void Awake() => Instance = this;

  public void RegisterForEvents(string eventID, KoreographyEventCallback callback) =>
    callbacks[eventID] = callbacks.GetValueOrDefault(eventID) + callback;

  // The host's call: the playing track reaches an event.
  public void PlayEvent(string eventID, KoreographyEvent koreoEvent) =>
    callbacks.GetValueOrDefault(eventID)?.Invoke(koreoEvent);
}
