/*
 * Scales this object up on each "testID" Koreographer event whose integer value exceeds 80, then
 * tweens it back to its prior scale, ignoring further events until that pulse ends.
 */
using System.Collections;
using SonicBloom.Koreo;
using DG.Tweening;
using UnityEngine;

public class EventSubscriber : MonoBehaviour {

    private int fired;
    bool pulsing;
    private Vector2 currentScale;

    // Use this for initialization
    void Start () {
        Koreographer.Instance.RegisterForEvents("testID",PulseOnBeat);
    }

    void PulseOnBeat(KoreographyEvent koreoEvent)
    {
        if (!pulsing && koreoEvent.GetIntValue()> 80)
        {
            currentScale = transform.localScale;
            pulsing = true;
            DOTween.Kill("IDAnimations");
            // A value of 100 gives 100 × 0.013 = 1.3 times the saved scale.
            transform.localScale = transform.localScale * koreoEvent.GetIntValue() * 0.013f; 
            StartCoroutine(AnimationDelay(koreoEvent));
        }
    }

    IEnumerator AnimationDelay(KoreographyEvent koreoEvent)
    {
        yield return new WaitForSeconds(0.1f);
        transform.DOScale(currentScale, 0.1f).SetId("IDAnimations");
        yield return new WaitForSeconds(0.1f);
        // Cleared after the 0.1 s tween, so each pulse blocks new ones for about 0.2 s.
        pulsing = false;
    }
}
