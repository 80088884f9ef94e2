/*
 * Spins the model automatically, or lets a finger turn it until the mouse button is released.
 */
using UnityEngine;

public class TrampolineModelRotation : MonoBehaviour {
	
	/// <summary>
	/// Degrees per second in auto mode.
	/// </summary>
	private float Rotate_Speed = 50;
	
	private Type type;
	
	public enum Type
	{
		auto,
		finger,
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (type == Type.auto)
		{
			transform.Rotate( Vector3.up * Time.deltaTime * Rotate_Speed);
		}

		
		if (Input.GetMouseButtonUp(0) && type == Type.finger)
		{
			type = Type.auto;
		}
	}
	
	public void Rotate(float angle)
	{
		// Switching to finger mode stops the auto spin until button 0 is released.
		type = Type.finger;
		
		if (type == Type.finger && angle !=0)
		{
			transform.Rotate(Vector3.up * angle);
		}
	}
}
