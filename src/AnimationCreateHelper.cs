/*
 * On start, collects the Rigidbody of each child whose GameObject name differs from this object's
 * name and turns gravity off on all of them; Update does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationCreateHelper : MonoBehaviour {

	List<Rigidbody> bodys;
	void Start () {
		bodys = new List<Rigidbody>();
		initBodys();
		setGravity(false);
	}

	private void initBodys() {
		var items = this.GetComponentsInChildren(typeof(Rigidbody));
		if(items == null || items.Length == 0)
			return;
		foreach (var item in items) {
			// This compares names rather than references, so a child that happens to share this
			// object's name is skipped as well.
			if(item.gameObject.name != this.gameObject.name){
				bodys.Add(item as Rigidbody);
			}
		}

	}

	private void setGravity(bool newValue) {
		foreach (var item in bodys) {
			item.useGravity = newValue;
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
