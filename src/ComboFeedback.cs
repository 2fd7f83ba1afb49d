/*
 * Pops a feedback display beside the player ball, restarting its animation with a random tilt each
 * time Animate is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class ComboFeedback : MonoBehaviour
{
    public Transform playerBallPosition;

    public void Animate()
    {
        StartCoroutine(AnimationDelay());
    }

    IEnumerator AnimationDelay()
    {
        // Completing before killing leaves any running color tween at its end state rather than
        // frozen midway.
        DOTween.Complete("ColorAnimation");
        DOTween.Kill("ColorAnimation");

        GetComponent<Animator>().Play("neat", -1, 0f);

        // Integer Range excludes its upper bound, so the tilt is -30, -20, -10, 0, 10 or 20
        // degrees.
        transform.localEulerAngles = new Vector3(0f, 0f, UnityEngine.Random.Range(-3, 3)*10);

        transform.position = new Vector2(playerBallPosition.position.x + 3.2f, playerBallPosition.position.y);

        yield return null;
        
    }
}
