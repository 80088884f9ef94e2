/*
 * Moves a platform between editor-set node offsets that are added to its recorded start position,
 * alternating a timed pause with a straight linear move that advances a little each frame. Start
 * records the base position and arms the first pause. Update counts the pause down, then picks the
 * next node index with ResetMovePoint, sets up the move with moveToAction and advances it through
 * moveUpdata until TweenComplete arms the next pause. Each frame's displacement is kept in
 * lPosition and can be passed on to a registered player. A static iTween helper, with callbacks
 * that clear isInMoveAction, offers a second, event-driven way to move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

/// <summary>
/// 平台移动脚本。
/// </summary>
public class PlatformMoveScript : MonoBehaviour
{
    /// <summary>
    /// 平台移动形为的类型。
    /// </summary>
    public enum Type
    {
        /// <summary>
        /// 平台不动。
        /// </summary>
        motionless = 0,

        /// <summary>
        /// 平台移动。
        /// </summary>
        motional = 1
    }

    /// <summary>
    /// 平台移动的方式。
    /// </summary>
    public enum MoveType
    {
        /// <summary>
        /// 环状。
        /// </summary>
        annulus = 0,

        /// <summary>
        /// 单向。
        /// </summary>
        oneWay = 1,

        /// <summary>
        /// 某一个时间之内不单向， 超过则单向。
        /// </summary>
        chaoticOneWay = 2,

        /// <summary>
        /// 混乱的环状。
        /// </summary>
        chaoticAnnulus = 3
    }

    /// <summary>
    /// 怪物状态。
    /// </summary>
    private enum MonsterState
    {
        /// <summary>
        /// 原地不动。
        /// </summary>
        idle = 0,

        /// <summary>
        /// 移动。
        /// </summary>
        moving = 1,

        /// <summary>
        /// 攻击。
        /// </summary>
        attacking = 2
    }

    #region 数据定义
    /// <summary>
    /// 是否能被击中。
    /// </summary>
    private bool canBeHit = true;

    /// <summary>
    /// 节点的个数。
    /// </summary>
    public int nodeCount = 0;

    /// <summary>
    /// 是否是游戏进行状态。
    /// </summary>
    private bool gamePlaying = false;

    /// <summary>
    /// 节点
    /// </summary>
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>
    /// 移动类型的枚举。
    /// </summary>
    public Type type = Type.motionless;

    /// <summary>
    /// 移动方式的枚举。
    /// </summary>
    public MoveType moveType = MoveType.annulus;

    /// <summary>
    /// Colour of the node path that OnDrawGizmosSelected draws; it is hidden from the inspector.
    /// </summary>
    [HideInInspector]
    public Color pathColor = Color.cyan;

    /// <summary>
    /// 移动速度。
    /// </summary>
    public int moveSpeed = 8;

    /// <summary>
    /// 怪物停留的时间。
    /// </summary>
    public int idleTime = 1;
    
    /// <summary>
    /// 当前位置。
    /// </summary>
    public Vector3 position = Vector3.zero;

    /// <summary>
    /// 是否需要改变方向。
    /// </summary>
    public bool isNeedDirection = true;

    #region 玩家位置相关。
    /// <summary>
    /// 当前点。
    /// </summary>
    private int currentCount = 0;

    /// <summary>
    /// 是否正在移动。
    /// </summary>
    private bool isInMoveAction = false;

    /// <summary>
    /// 移动方向。
    /// </summary>
    private bool isForward = false;

    /// <summary>
    /// 角色。
    /// </summary>
    private GameObject player;

    /// <summary>
    /// 上一时刻的位置。
    /// </summary>
    public Vector3 lPosition;
    #endregion

    #region 怪物相关。


    /// <summary>
    /// 计时器。
    /// </summary>
    private float dtime;

    /// <summary>
    /// 是否处于停留状态。
    /// </summary>
    private bool isInIdle;
    #endregion
    #endregion

    /// <summary>
    /// 有没有角色。
    /// </summary>
    private bool isHasPlayer = false;


    #region  自写的move函数所用的变量。
    /// <summary>
    /// 百分比。
    /// </summary>
    private float percentage;

    /// <summary>
    /// 数组。
    /// </summary>
    private Vector3[] vector3s;

    /// <summary>
    /// 运行的时间。
    /// </summary>
    private float runningTime;

    /// <summary>
    /// 时间。
    /// </summary>
    private float time;
    #endregion
    /// <summary>
    /// 重置平台的位置。
    /// </summary>
    public void resetPosition()
    {
        // The base position is captured only until Start sets gamePlaying, so calls made at
        // runtime keep the original anchor that every node offset is added to.
        if (!gamePlaying)
        {
            position = gameObject.transform.position;
        }
    }

    private void OnDrawGizmosSelected()
    {
        // Only moving platforms that have nodes show a path; the node offsets are drawn relative
        // to the stored base position.
        if (type == Type.motional && nodes.Count > 0)
        {
            DrawTools.drawLine(nodes.ToArray(), position, pathColor);
        }
    }

    // Use this for initialization
    private void Start()
    {
        // Start clears all movement state, so reuse begins at node index 0 with the move direction
        // set forward.
        canBeHit = true;
        currentCount = 0;
        isInMoveAction = false;
        isForward = true;
        //在阶梯不移动的情况下，节点数永远为1.
        resetPosition();
        // Must come after resetPosition: once this is true, resetPosition stops overwriting the
        // base position.
        gamePlaying = true;

        // Three slots hold the move's start, its target and the current interpolated point.
        vector3s = new Vector3[3];

        lPosition = transform.position;

        // With idleTime 0 no initial pause is armed, so the first move is set up on the first
        // Update.
        if (idleTime != 0)
        {
            isInIdle = true;
            dtime = idleTime;
        }
    }

   


    /// <summary>
    /// 初始化时的默认设置。
    /// </summary>
    public void Awake()
    {
    }

    /// <summary>
    /// 销毁时执行的事件。
    /// </summary>
    // Use this for destroy.
    public void OnDestroy()
    {

    }

    /// <summary>
    /// 重新设置。
    /// </summary>
    public void reset()
    {
        // Snaps back to the base position and drops any move in progress, so the next move starts
        // again from the base.
        transform.position = position;
        StopAllCoroutines();
        isInIdle = false;
        isInMoveAction = false;
        

        // Re-arms the pause exactly as Start does.
        if (idleTime != 0)
        {
            isInIdle = true;
            dtime = idleTime;
        }
    }

    // Update is called once per frame
    private void Update()
    {
        // Motionless platforms never run any of the movement logic.
        if (type == Type.motional)
        {
            if (isInIdle)
            {
                // The pause ends on the first frame dtime drops below zero, so idleTime 1 gives a
                // pause of just over one second.
                dtime -= Time.deltaTime;
                if (dtime < 0)
                {
                    isInIdle = false;
                }
            }
            else
            {
                if (!isInMoveAction)
                {
                    //改变方向。
                    isInMoveAction = true;
                    // The index is advanced before the target is read, so the first move goes to
                    // node 1 rather than node 0; with a single node it wraps back to 0.
                    ResetMovePoint(false);
                    // ResetMovePoint keeps currentCount within 0 to nodeCount-1, so nodeCount must
                    // not exceed nodes.Count.
                    moveToAction(nodes[currentCount] + position);
                    // The platform does not move on the frame a move is set up, so no displacement
                    // is reported.
                    lPosition = Vector3.zero;
                }
                else
                {
                    // Continues the active move one frame at a time.
                    moveUpdata();
                }
            }
        }
    }


    /// <summary>
    /// 角色进入平台。
    /// </summary>
    public void playerIn(GameObject player)
    {
        // The stored player is moved by the next ApplyMoveToTargets step only.
        this.player = player;
        isHasPlayer = true;
    }

    /// <summary>
    /// 角色退出平台。
    /// </summary>
    public void playerOut()
    {
        player = null;
        isHasPlayer = false;
    }

    #region 平台移动
    /// <summary>
    /// 每帧更新移动。
    /// </summary>
    private void moveUpdata()
    {
        // Once percentage reaches 1, this frame goes to TweenComplete instead, which pins the
        // platform exactly on the target.
        if (percentage < 1)
        {
            UpdatePercentage();
            ApplyMoveToTargets();
        }
        else
        {
            TweenComplete();
        }
    }

    /// <summary>
    /// 移动完成。
    /// </summary>
    private void TweenComplete()
    {
        // Clearing this lets the next Update choose a new node.
        isInMoveAction = false;
        // Clamped to 1 so that overshoot from the last frame's time step cannot push the platform
        // past the target.
        percentage = 1;
        ApplyMoveToTargets();
        // The same pause arming as Start, applied between every move.
        if (idleTime != 0)
        {
            isInIdle = true;
            dtime = idleTime;
        }
    }

    /// <summary>
    /// 更新当前的进度。
    /// </summary>
    private void UpdatePercentage()
    {
        // Elapsed time divided by the move's total duration. For example, with time 0.5 and 0.25
        // seconds run, percentage is 0.5.
        runningTime += Time.deltaTime;
        percentage = runningTime / time;
    }


    /// <summary>
    /// 初始化移动。
    /// </summary>
    /// <param name="to"></param>
    void moveToAction(Vector3 to)
    {
        // Starts from the current transform position, not from the previous node, so a move that
        // was cut short still ends on the target.
        percentage = 0;
        runningTime = 0;
        vector3s[0] = transform.position;
        vector3s[1] = to;
        // Duration is distance divided by speed. For example, 4 units at moveSpeed 8 gives 0.5
        // seconds.
        time = (vector3s[0] - vector3s[1]).magnitude / moveSpeed;
    }


    /// <summary>
    /// 进行移动。
    /// </summary>
    private void ApplyMoveToTargets()
    {
        // The position before this step is kept so that this frame's displacement can be measured.
        upPosition = transform.position;
        vector3s[2] = Vector3.Lerp(vector3s[0], vector3s[1], percentage);
        transform.position = vector3s[2];
        // lPosition holds only this frame's displacement, not a position.
        lPosition = transform.position - upPosition;
        
        // Moves the player by the same displacement, then clears the flag, so playerIn must be
        // called again for every frame the player should be carried.
        if (isHasPlayer)
        {
            player.transform.position += lPosition;
            isHasPlayer = false;
        }
    }

    /// <summary>
    /// Scratch value holding the transform position before each step.
    /// </summary>
    private Vector3 upPosition;
    #endregion

    #region 怪物系统
    /// <summary>
    /// 动作结束之后改变方向。
    /// </summary>
    void lookAtActionEnd()
    {
        // Moves to the current node with iTween at moveSpeed and no delay; moveActionEnd is called
        // on this object when the move finishes and clears isInMoveAction.
        moveToAction(gameObject, nodes[currentCount] + position, 0f, moveSpeed, "moveActionStart", "moveActionEnd");
    }


    /// <summary>
    /// 移动动作。
    /// </summary>
    /// <param name="target"></param>
    /// <param name="position"></param>
    /// <param name="delay"></param>
    /// <param name="speed"></param>
    /// <param name="onStart"></param>
    /// <param name="onallcomplete"></param>
    public static void moveToAction(GameObject target, Vector3 position, float delay, int speed, string onStart, string onallcomplete)
    {
        // Builds iTween arguments: a linear ease to the target position at the given speed.
        var hash = new Hashtable();
        hash.Add("easetype", iTween.EaseType.linear);
        hash.Add("position", position);
        hash.Add("speed", speed);
        // A delay is added only when it is nonzero.
        if (delay != 0)
        {
            hash.Add("delay", delay);
        }

        // Each callback is registered only for a non-null, non-empty name, and targets the moved
        // object itself, so the method must exist on one of its components.
        if (onallcomplete != null && onallcomplete.CompareTo(string.Empty) != 0)
        {
            hash.Add("onallcomplete", onallcomplete);
            hash.Add("onallcompletetarget", target);
        }
        if (onStart != null && onStart.CompareTo(string.Empty) != 0)
        {
            hash.Add("onstart", onStart);
            hash.Add("onstarttarget", target);
        }

        iTween.MoveTo(target, hash);
    }

    /// <summary>
    /// 移动开始。
    /// </summary>
    void moveActionStart()
    {
    }

    /// <summary>
    /// 移动结束。
    /// </summary>
    void moveActionEnd()
    {
        // Lets the Update loop choose and start the next move.
        isInMoveAction = false;
    }

    /// <summary>
    /// 获取行动方向。
    /// </summary>
    /// <returns></returns>
    Vector3 getDirection()
    {
        // The result is the unit vector from the current position toward the current node, which
        // is the node offset plus the base position.
        var direction = new Vector3();
        //改变到现在的节点。
        direction = nodes[currentCount] + position - gameObject.transform.position;
        direction.Normalize();
        return direction;
    }
    #endregion

    #region 平台系统
    /// <summary>
    /// 重置点
    /// </summary>
    /// <param name="isChaotic"></param>
    private void ResetMovePoint(bool isChaotic)
    {
        // A step of +1 is the default, so annulus simply walks forward and wraps from the last
        // node back to 0.
        int i = 1;
        if (moveType == MoveType.oneWay)
        {
            //如果是单向的
            if (isForward)
            {
                //向前走
                if (currentCount == nodeCount - 1)
                {
                    //如果走到最后一个点的话，方向反转。
                    isForward = false;
                    // At the last node the direction reverses. With nodeCount 3 the sequence is
                    // 0,1,2,1,0,1.
                    i = -1;
                }
            }
            else
            {
                //向后走
                if (currentCount == 0)
                {
                    // At node 0 going backward, the direction flips and the step stays +1.
                    isForward = true;
                }
                else
                {
                    i = -1;
                }
            }
        }
        else if (moveType == MoveType.chaoticAnnulus)
        {
            //如果是混乱环状的平台。
            System.Random r = new System.Random();
            //随机正向和反向。
            i = r.Next(1, 3) == 1 ? 1 : -1;
        }
        else if (moveType == MoveType.chaoticOneWay)
        {
            //如果是中间不停顿，但是有个时间限制。
            System.Random r = new System.Random();
            //随机正向和反向。
            i = r.Next(1, 3) == 1 ? 1 : -1;
            // At either end the random choice is overridden so the index stays inside the ends;
            // with nodeCount 1 both checks hit, and the -1 then wraps back to 0.
            if (currentCount == 0)
            {
                i = 1;
            }
            if (currentCount == nodeCount - 1)
            {
                i = -1;
            }
        }

        // Wraps at both ends. For example, with nodeCount 4, index -1 becomes 3 and index 4
        // becomes 0.
        currentCount += i;
        if (currentCount < 0)
        {
            currentCount = nodeCount - 1;
        }
        if (currentCount > nodeCount - 1)
        {
            currentCount = 0;
        }
    }
    #endregion
}
