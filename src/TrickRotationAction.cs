/*
 * Plays the TweenRotation on demand and snaps back to zero rotation.
 */
using UnityEngine;
using System.Collections;

public class TrickRotationAction : MonoBehaviour {

    private TweenRotation tr;
	
	// Use this for initialization
	void Start () {
        if (tr == null)
        {
            // Fetched in Start, so ShowAction needs Start to have run first.
            tr = GetComponent<TweenRotation>();
        }
	}
	
    public void ShowAction(bool isNeedAction)
    {
        if (isNeedAction)
        {
            // A repeated call restarts the 0.5 second window instead of stacking coroutines.
            StopAllCoroutines();
            StartCoroutine(Action());
        }
        else
        {
            tr.enabled = false;
            this.transform.localEulerAngles = Vector3.zero;
        }
    }

	private IEnumerator Action()
    {
        tr.enabled = true;
        tr.ResetToBeginning();

        yield return new WaitForSeconds(0.5f);

        tr.enabled = false;
        this.transform.localEulerAngles = Vector3.zero;
    }

}
