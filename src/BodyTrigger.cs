/*
 * Handles a body part's trampoline bounce and death checks. Entering a trampoline trigger high
 * enough registers the body with the player and counts it. Staying in it while not rising pushes
 * the body upward. Colliding with the death or world-edge layers ends the game.
 */
using UnityEngine;

using jalriNor.Unity;

public class BodyTrigger : MonoBehaviour {

	public bool isHitEdgeDie = true;

	public static int InTriggerCount = 0;
	void OnTriggerEnter(Collider other) {

		if(other.gameObject.layer == (int)Layers.DogEdge){
			PlayerController.instance.AnimationFirst();
		}
		if(other.gameObject.layer != (int)Layers.DogTrampoline){
			return;
		}

		BoxCollider bc = other.gameObject.GetComponent<BoxCollider>();
		// Entries low on the trampoline are ignored. For example, with a trampoline at y 1 and box
		// size.y 3, the body must be at y 2 or higher.
		if(transform.position.y< other.gameObject.transform.position.y + bc.size.y/3){
			return;
		}

		y = transform.position.y;
		lastY = y;
		PlayerController.instance.inTrampoline();
		InTriggerCount ++;
	}
	
	private float y;
	private float lastY;
	
	void OnTriggerStay(Collider other) {
		if(other.gameObject.layer != (int)Layers.DogTrampoline){
			return;	
		}
		// The push is applied only while the body is at or below its entry height and has not
		// risen since the last stay callback.
		if(transform.position.y <= y){
			if(transform.position.y - lastY <= 0){
				lastY = transform.position.y;
				if(SingletonScript<GameManger>.Instance.IsPlaying && PlayerController.instance.isInTrampoline){
					// 30/InTriggerCount is integer division, so the push shrinks as more entries
					// are counted. With 4 counted it is 7, and with 31 or more it is 0. In this
					// class the count only grows.
					rigidbody.AddForce(new Vector3(0, 30/InTriggerCount*Time.deltaTime,0),ForceMode.VelocityChange);
				}
			}
		}
		lastY = transform.position.y;
	}
	
	void OnTriggerExit(Collider other) {
	}
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.layer == (int)Layers.DogDeath){
			jalriNor.Unity.SingletonScript<GameManger>.Instance.Die(GameManger.DeadType.hitGroud);
		}
		if(collision.gameObject.layer == (int)Layers.WorldEdge && isHitEdgeDie){
			jalriNor.Unity.SingletonScript<GameManger>.Instance.Die(GameManger.DeadType.hitEdge);
		}
	}
}
