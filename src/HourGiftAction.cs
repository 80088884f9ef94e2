/*
 * While SetActionStatus(true) is in effect, plays a TweenRotation shake in a loop: 0.5 seconds of
 * motion, then 1 second at rest with the rotation reset to zero. SetActionStatus(false) stops and
 * resets it.
 */
using UnityEngine;
using System.Collections;

public class HourGiftAction : MonoBehaviour {

    private TweenRotation tr;

    public void Start()
    {
        if (tr == null)
        {
            tr = GetComponent<TweenRotation>();
        }
    }

    public void OnEnable()
    {
        StopAllCoroutines();
    }
    public void SetActionStatus(bool isNeedAction)
    {
        if (isNeedAction)
        {
            StopAllCoroutines();
            StartCoroutine(Action());
        }
        else
        {
            StopAllCoroutines();
            // Uses tr, which Start fetches, so this call must come after Start has run.
            tr.enabled = false;
            transform.localEulerAngles = Vector3.zero;
        }
    }

    IEnumerator Action()
    {
        while (true)
        {
            tr.enabled = true;
            tr.ResetToBeginning();
            yield return new WaitForSeconds(0.5f);
            tr.enabled = false;
            transform.localEulerAngles = Vector3.zero;
            yield return new WaitForSeconds(1f);
        }
    }
   
}
