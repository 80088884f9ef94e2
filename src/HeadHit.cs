/**************
 * 头部碰撞检测
 * ***********/
using UnityEngine;
using jalriNor.Unity;

public class HeadHit : MonoBehaviour {
    private const int ActorLayer = 9;

    void Start()
    {
    }

    void Update()
    {
        
    }
    /// <summary>
    /// Kills the player on a touch with an actor-layer collider only when the head angle is within
    /// die_angle of 0 or 360; for example, die_angle 30 means death below 30 or above 330.
    /// </summary>
    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.layer == ActorLayer)
        {
            float angle = getHeadAngle();
            if (angle < PlayerController.instance.die_angle || angle > (360f - PlayerController.instance.die_angle))
            {
                SingletonScript<GameManger>.Instance.Die(GameManger.DeadType.headHit);
            }
        }
    }

    /// <summary>
    /// 获取角色与水平线的夹角
    /// </summary>
    /// <returns></returns>
    float getHeadAngle()
    {
        //270表示朝下，角色只要上下摇摆就停留在270度左右
        return (transform.eulerAngles.z + 270) % 360;
    }

}
