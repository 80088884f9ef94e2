using UnityEngine;

public class ForceAdd : MonoBehaviour {
public int force = 10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space)){
			Debug.Log("add force");
			// Default Force mode, so one key press gives a small, mass-dependent push.
			rigidbody.AddForce(new Vector3(0,force,0));
		}
	}
}
