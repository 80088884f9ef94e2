/*
 * Makes the camera follow the player's centre. play() records offsets from three preset positions
 * to the hips. Each FixedUpdate then lerps toward the centre plus the current mode's offset.
 * Setting CurrentPosModel snaps the camera to that mode's preset and recentres the horizontal
 * clamp range. The beFar and beNear coroutines ease the offset out and back, and back() parks the
 * camera and stops following.
 */
using UnityEngine;
using System.Collections;

public class CameraLookAt : MonoBehaviour {

	public float positionSmooth = 1.5f;
	
	private float border_width = 0.2f;
	
	/// <summary>
	/// Presets for normal, obstacle and raise mode. Offsets derived from them keep the framing the
	/// preset had relative to the target when initTarget ran.
	/// </summary>
	private Vector3 p1 = new Vector3 (0, 2,-10);

	private Vector3 p2 = new Vector3 (0, 2,-11.5f);

	private Vector3 p3 = new Vector3 (0, 2,-11.5f);

	private GameObject target;

	private Vector3 relCameraPos;
	private Vector3 relCameraPos1;
	private Vector3 relCameraPos2;
	private Vector3 relCameraPos3;
	private Vector3 newPos;
	private Vector3 firPos;
	private bool follow = true;
	public static CameraLookAt instance;

	float width;
	float heigth;
	public bool lock_Y;
	public enum PosModel{
		normal,
		raise,
		obstacle
	}
	public PosModel CurrentPosModel{
		get{
			return currentPosModel;
		}
		set{
			currentPosModel = value;
			setPosition();
		}
	}
	private PosModel currentPosModel;
	
	private enum FarOrNear{
		far,
		near,
		middle
	}
	/// <summary>
	/// Set to middle while a coroutine runs and to far or near when it ends; in this class it is
	/// only written.
	/// </summary>
	FarOrNear forn = FarOrNear.near;
	float allTime = 0.8f;
	float changeTime = 1f;
	public void Start()
	{
		instance = this;
		width = Screen.width;
		heigth = Screen.height;
		follow = false;
		// OnDestroy removes the handler with a new delegate of the same method, which C# delegate
		// equality matches.
		GameManger.back += new GameManger.EVENT(back);
	}

	public void OnDestroy() {
		GameManger.back -= new GameManger.EVENT(back);
	}

	public void play() {
		initTarget();
		transform.position = new Vector3(0, 2,-10);
		follow = true;
	}

	void back() {
		transform.position = new Vector3(0,2,-10);
		follow = false;
	}

	void initTarget(){
		// Offsets are captured once against the target's current position. If hips is null, they
		// keep their earlier values and setPosition still runs.
		target = PlayerController.instance.hips;
		if(target!=null){
			relCameraPos1 = p1 - target.transform.position;
			relCameraPos2 = p2 - target.transform.position;
			relCameraPos3 = p3 - target.transform.position;
		}
		setPosition();
	}
	/// <summary>
	/// Only sets the target without computing offsets, so relCameraPos stays at its earlier value
	/// until setPosition runs.
	/// </summary>
	void initTarget(GameObject go) 
	{
		target = go;
		
	}
	private float time = 0;
	void setPosition(){
		switch(currentPosModel){
		case PosModel.normal:
			transform.position = p1;
			relCameraPos = relCameraPos1;
			break;
		case PosModel.obstacle:
			transform.position = p2;
			relCameraPos = relCameraPos2;
			break;
		case PosModel.raise:
			transform.position = p3;
			relCameraPos = relCameraPos3;
			break;
		}
		// The clamp range is centred on the preset's x. For example, a preset x of 0 allows
		// TRAMPOLINE_ROUTE_LIMIT on either side.
		minX = transform.position.x - GameParameter.TRAMPOLINE_ROUTE_LIMIT;
		MaxX = transform.position.x + GameParameter.TRAMPOLINE_ROUTE_LIMIT;
	}
	Vector3 getPosition(){
		switch(currentPosModel){
		case PosModel.normal:
			return relCameraPos1;
			
		case PosModel.obstacle:
			return relCameraPos2;
			
		case PosModel.raise:
			return relCameraPos3;
			
		default:
			return relCameraPos1;
		}
	}
	private float minX;
	private float MaxX;
	void FixedUpdate () 
	{

 		// The target is fetched lazily because the player's hips may not exist yet when this
 		// camera starts.
 		if(target == null){
			initTarget(PlayerController.instance.hips);	
			if(target == null){
				return;
			}
		}
		if(!follow)return;
		float length = getLength();
		
		// 摄像机下一步的位置  
		newPos=PlayerController.instance.Centre + relCameraPos;
		if(lock_Y){
			newPos.y = transform.position.y;
		}
		  // Horizontal clamping applies only in normal mode.
		  if(currentPosModel == PosModel.normal){
			newPos.x = Mathf.Clamp(newPos.x,minX,MaxX);
		}
		// With positionSmooth 1.5, deltaTime 0.02 and length 0.5, the factor is 0.015, so the
		// camera closes 1.5% of the gap. With the player at screen centre, length is 0 and the
		// camera holds still.
		transform.position = Vector3.Lerp(transform.position,newPos,positionSmooth * Time.deltaTime * length); 

	}
 
	IEnumerator beFar() {
		forn = FarOrNear.middle;
		
		Vector3 from = relCameraPos;
		// The target offset is 1.4 times the mode's offset. For example, (0,0,-10) becomes
		// (0,0,-14).
		Vector3 to = getPosition()+getPosition()*0.4f;
		
		double time = changeTime;
		
		float ratio = 0;
		// The loop runs for changeTime seconds. Because time can end below zero, the final ratio
		// can slightly exceed 1.
		while(time > 0)
		{	
			time -= Time.deltaTime;
			ratio = (changeTime - (float)time) / changeTime;
			relCameraPos.x = BezierCurve.easeOutQuart(from.x, to.x, ratio);
			relCameraPos.y = BezierCurve.easeOutQuart(from.y, to.y, ratio);
			relCameraPos.z = BezierCurve.easeOutQuart(from.z, to.z, ratio);
			yield return null;
		}
		forn = FarOrNear.far;
		
	}
	
	IEnumerator beNear() {
		forn = FarOrNear.middle;
		
		Vector3 from = relCameraPos;
		// Eases back to the unscaled offset of the current mode.
		Vector3 to = getPosition();
		
		double time = changeTime;
		
		float ratio = 0;
		while(time > 0)
		{	
			time -= Time.deltaTime;
			ratio = (changeTime - (float)time) / changeTime;
			relCameraPos.x = BezierCurve.easeOutQuart(from.x, to.x, ratio);
			relCameraPos.y = BezierCurve.easeOutQuart(from.y, to.y, ratio);
			relCameraPos.z = BezierCurve.easeOutQuart(from.z, to.z, ratio);
			yield return null;
		}
		forn = FarOrNear.near;
		
	}
	float getLength(){
		// Width and height were cached in Start. With lock_Y on, a player at three quarters of the
		// screen width gives 0.25.
		Vector3 target = camera.WorldToScreenPoint(PlayerController.instance.Centre);
		if(lock_Y){
			return Mathf.Abs(target.x/width - 0.5f );
		}else{
			return (new Vector2(target.x/width - 0.5f , target.y/heigth - 0.5f)).magnitude;
		}
	}
}
