/*
 * One cell of a trampoline that follows objects on layer 8 entering it. On entry it reports its
 * number to the TrampolineHit, then each frame tells it how far the object's lowest point sits
 * below the cell's start height. Each physics step it checks upward with a ray, switching to
 * another layer-8 collider found there, and drops the tracking when nothing is hit.
 */
using UnityEngine;

/// <summary>
/// 弹床的碰撞体。
/// </summary>
public class TrampolineCellTrigger : MonoBehaviour {
    /// <summary>
    /// <see cref="TrampolineGroup"/> 所使用的脚本。
    /// </summary>
    public TrampolineHit tHit;
    /// <summary>
    /// 碰撞体的序号。
    /// </summary>
    public int number;



    /// <summary>
    /// Box碰撞体
    /// </summary>
    private BoxCollider boxCollider;

    /// <summary>
    /// Z轴移动距离 表示划线的高度。
    /// </summary>
    private float height;

    /// <summary>
    /// 初始位置。
    /// </summary>
    private Vector3 firstPosition;

    /// <summary>
    /// 角色的碰撞体。
    /// </summary>
    private Collider collider;

    /// <summary>
    /// True from a layer-8 entry until the upward ray finds nothing.
    /// </summary>
    private bool inHit;
    /// <summary>
    /// 根据弹床Top计算的地形的名称。
    /// </summary>
    public string name;
    /// <summary>
    /// 当物体被启用时做一些初始化处理。
    /// </summary>
    public void OnEnable()
    {
        // Re-read on every enable, so firstPosition is wherever the cell sits at that moment.
        boxCollider = GetComponent<BoxCollider>();
        height = 0.1f;
        firstPosition = transform.position;
    }

    /// <summary>
    /// 碰撞体碰触。
    /// </summary>
    /// <param name="other"></param>
    public void OnTriggerEnter(Collider other)
    {
        // Only colliders on layer 8 are tracked.
        if (other.gameObject.layer == 8)
        {
            tHit.hit(number);
            inHit = true;
            this.collider = other;
            name = this.collider.name;
        }
    }

    /// <summary>
    /// 随着画线的碰撞体调整弹床最高点的位置随着画线的轨迹在升高。
    /// </summary>
    public void Update()
    {
        //如果碰撞体中有画线的碰撞体。
        if (this.collider != null)
        {
            //计算高度。距离。
            Vector3 position = collider.ClosestPointOnBounds(collider.gameObject.transform.position - new Vector3(0, 10000, 0));
            // Depth of the collider's lowest point below the start height, plus a 0.1 margin. For
            // example, start y 0 and lowest y -0.3 give d = 0.4.
            float d = firstPosition.y - position.y + height;
            if (d > 0)
            {
                // Only a positive depth is reported, so the cell is never raised above its start.
                tHit.setPosition(number, d);
            }
        }
    }

    /// <summary>
    /// 固定Update
    /// </summary>
    public void FixedUpdate()
    {
        if (inHit)
        {
            RaycastHit info;//声明射线碰撞信息类型的变量Info
            // Casts one unit straight up from the cell.
            Physics.Raycast(new Ray(transform.position, Vector3.up), out info, 1);//射线计算
            //如果这个碰撞体不为空。
            if (info.collider != null)
            {
                //如果碰撞体与之前的碰撞体不同。
                if (this.collider != info.collider && info.transform.gameObject.layer == 8)
                {
                    //赋值新的碰撞体..
                    this.collider = info.collider;
                    // Switches to a different layer-8 collider above the cell without calling hit
                    // again.
                    name = this.collider.name;
                }
            }
            else
            {
                // Nothing above clears the tracking, which stops the depth updates in Update.
                inHit = false;
                this.collider = null;
                name = string.Empty;
            }
        }
    }
}
