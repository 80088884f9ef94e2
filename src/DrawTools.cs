/*
 * Gizmo polyline drawing and a signed 2D angle helper.
 */
using UnityEngine;

public class DrawTools : MonoBehaviour {

	public static void drawLine(Vector3[] path, Vector3 origin, Color color)
	{
		Gizmos.color = color;
		for(int i=0;i<path.Length-1;++i)
		{
			Gizmos.DrawLine(path[i] + origin, path[i+1] + origin);
		}
	}


	/// <summary>
	/// 计算角度
	/// </summary>
	//角度
	public static float VectorAngle(Vector2 from,Vector2 to)
	{
		float angle;
		Vector3 cross = Vector3.Cross(from, to);  
		angle = Vector2.Angle(from, to);  
		// Counterclockwise turns come out negative. For example, (1,0) to (0,1) has cross z of 1,
		// giving -90.
		return cross.z > 0 ? -angle : angle;
	}
}
