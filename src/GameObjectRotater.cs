/*
 * Holds a target transform, a velocity and a real-time setting for rotation; Start points the
 * target at this object's own transform when none is assigned.
 */
using UnityEngine;

public class GameObjectRotater : MonoBehaviour {
    public Transform targetTrans;
    public Vector3 velocity;
    public bool realTime = true;
    
    void Start()
    {
        if (targetTrans == null)
        {
            targetTrans = transform;
        }
    }
    
    void Update()
    {


    }
}
