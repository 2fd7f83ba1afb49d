using System.Collections;
using SonicBloom.Koreo;
using DG.Tweening;
using UnityEngine;

public class EventSubscriber : MonoBehaviour {

    private int fired;
    bool faker;
    private Vector2 currentScale;

    // Use this for initialization
    void Start () {
        Koreographer.Instance.RegisterForEvents("testID",FireEventDebugLog);
    }

    void FireEventDebugLog(KoreographyEvent koreoEvent)
    {
        if (!faker && koreoEvent.GetIntValue()> 80)
        {
            currentScale = transform.localScale;
            // Ignores further beats until the shrink back finishes, about 0.2 seconds later.
            faker = true;
            DOTween.Kill("IDAnimations");
            // A beat value of 100 scales by 1.3; values must exceed 80, so growth starts above
            // 1.04.
            transform.localScale = transform.localScale * koreoEvent.GetIntValue() * 0.013f; 
            StartCoroutine(AnimationDelay(koreoEvent));
        }
    }

    IEnumerator AnimationDelay(KoreographyEvent koreoEvent)
    {
        yield return new WaitForSeconds(0.1f);
        transform.DOScale(currentScale, 0.1f).SetId("IDAnimations");
        yield return new WaitForSeconds(0.1f);
        faker = false;
    }
}
