/*
 * Restarts title tweens whenever the object is enabled and can swing one child back and forth.
 */
using UnityEngine;
using System.Collections;

public class TitleAction : MonoBehaviour {
	
	public GameObject o;
	public GameObject tramp;
	
	public void OnEnable () {
		if (o != null)
		{
			TweenPosition t = o.GetComponent<TweenPosition>();
			t.ResetToBeginning();
		}
		
		if (tramp != null)
		{
			TweenHeight th = tramp.GetComponent<TweenHeight>();
			th.ResetToBeginning();
		}
		
		// This object is expected to carry its own TweenPosition.
		TweenPosition t1 = GetComponent<TweenPosition>();
		t1.ResetToBeginning();
	}
	
	/// <summary>
	/// Swings o between -40 and 40 degrees on z, starting at 40. Time runs from 0.5 down to 0, then
	/// reverses; Lerp clamps, so overshoot holds the end angle.
	/// </summary>
	IEnumerator OAction()
	{
		yield return new WaitForSeconds(0.5f);
		
		bool isReverse = false;
		float time = 0.5f;
		while(true)
		{
			o.transform.localEulerAngles = new Vector3(0,0,Mathf.Lerp(-40,40,time/0.5f));
			if (isReverse && time > 0.5f || !isReverse && time < 0)
			{
				
			}
			else
			{
				if (isReverse)
				{
					time += Time.deltaTime;	
				}
				else
				{
					time -= Time.deltaTime;	
				}
				yield return null;
				continue;
			}
			
			isReverse = !isReverse;
		}
		
		
	}
	
}
