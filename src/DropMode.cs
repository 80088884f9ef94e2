/*
 * Runs a challenge stage in which pickups appear on a grid of positions and the goal
 * (level.task_1) is a number of pickups collected. Play builds the grid one point per whole unit,
 * with the y range taken from two marker children of the Points prefab and the x range from the
 * trampoline edges. TipToStart starts the display loop and dropClock. Every delayTime seconds,
 * dropClock takes a random free point and places a pickup there, reusing a hidden object from
 * recovery before instantiating a new one. When a pickup's DropSth reports a hit, its point
 * becomes free again and the object moves to recovery. Stars are 1 for the goal plus 1 for each
 * finished side task.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Excel;
using jalriNor.Unity;

public class DropMode : GameModeBase
{
    /// <summary>
    /// Pickups per second by which the shown count catches up with realGetCount.
    /// </summary>
    private const float add_interval = 1.5f;
    /// <summary>
    /// Smoothed count shown in the UI; success in TextRefresh is tested against it.
    /// </summary>
    private float getCount;
    /// <summary>
    /// True number of pickups collected, raised only by hit.
    /// </summary>
    private int realGetCount;

    private GameObject prefab;
    /// <summary>
    /// Pickups currently placed in the scene; hit moves a pickup from here to recovery.
    /// </summary>
    private List<GameObject> things;
    /// <summary>
    /// Hidden pickups waiting to be placed again; dropClock takes from the front before it
    /// instantiates a new one.
    /// </summary>
    private List<GameObject> recovery;

    private GameObject exclamation;
    private TweenAlpha exclamationAlpha;
    private UISprite exclamationSprite;

    private bool isInit = false;

    private float up;
    private float down;
    private float left;
    private float right;
    private float z;


    /// <summary>
    /// Free grid positions. A point is removed when a pickup is placed on it and added back by hit,
    /// so a point held by a live pickup is not chosen again until that pickup is collected.
    /// </summary>
    private List<P> points;

    /// <summary>
    /// Seconds to wait between drops.
    /// </summary>
    private float delayTime = 3f;

    public override void Init()
    {
        // The prefab is loaded once here; instances are made later in dropClock.
        prefab = Resources.Load("Prefab/Drop/SO_DROP") as GameObject;
        things = new List<GameObject>();
        recovery = new List<GameObject>();
        points = new List<P>();
        task1 = new Task();
        task2 = new Task();
    }

    public override void Play(StageInfo level)
    {
        StopAllCoroutines();
        base.Play(level);
        this.level = level;
        realGetCount = 0;
        getCount = 0;
        task1.SetConfig(level.task_2);
        task2.SetConfig(level.task_3);
        setTask(task1);
        setTask(task2);
        // This local shadows the points field, so the loop below has to write this.points. The
        // prefab is only read for its marker positions and is not instantiated.
        GameObject points = Resources.Load("Prefab/Drop/Points") as GameObject;
        up = points.transform.FindChild("up").position.y;
        down = points.transform.FindChild("down").position.y;
        left = TrampolineController.instance.GetLeft();
        right = TrampolineController.instance.GetRight();
        z = points.transform.FindChild("down").position.z;
        // Rows step by 1 from down while still below up; for example, down 0.5 and up 3 give rows
        // at 0.5, 1.5 and 2.5.
        for (float i = down; i < up; ++i)
        {
            // Columns step by 1 from the trampoline's left edge while below its right edge, in the
            // same way as the rows.
            for (float j = left; j < right; ++j)
            {
                P p = new P();
                p.x = j;
                p.y = i;
                this.points.Add(p);
            }
        }
        StartCoroutine(play(level));
    }
    private void setTask(Task task)
    {
        switch (task.TType)
        {
            case TaskType.time:
                needCheckTime = true;
                timeLeft = task.Count;
                break;
            case TaskType.step:
                needCheckJump = true;
                allJumpCount = task.Count;
                break;
            case TaskType.trick:
                needCheckTrick = true;
                allTrickCount = task.Count;
                break;
        }
    }

    private IEnumerator play(StageInfo level)
    {
        yield return null;
        getManger().refreshForChallange(level, timeLeft, allJumpCount, allTrickCount);
        getManger().refreshTask(getCount, level.task_1, timeLeft, allJumpCount, 0, allTrickCount,(int)gold);
    }
    private IEnumerator TextRefresh()
    {
        while (true)
        {
            if (getCount < realGetCount)
            {
                // When the gap is smaller than one step, the count snaps to the real value instead
                // of passing it.
                if (realGetCount - getCount < add_interval * Time.deltaTime)
                {
                    getCount = realGetCount;
                }
                else
                {
                    getCount += add_interval * Time.deltaTime;
                }
            }
            else if (getCount > realGetCount)
            {
                // A real count below the shown one drops the display to 0, and it climbs back from
                // there.
                getCount = 0;
            }
            if (needCheckTime)
            {
                timeLeft -= Time.deltaTime;
            }
            if (needCheckJump)
            {
                jumpLeft = Mathf.Max(allJumpCount - (int)PlayerController.instance.jump, 0);
            }
            if (needCheckTrick)
            {
                trickLeft = Mathf.Min((int)PlayerController.instance.trick_count, allTrickCount);
            }
            getManger().refreshTask(getCount, level.task_1, timeLeft, jumpLeft, trickLeft, allTrickCount, (int)gold);
            if (getCount >= level.task_1)
            {
                SingletonScript<GameManger>.Instance.Succeed();
                yield break;
            }
            yield return null;
        }
    }
    public override void DiedRefresh()
    {
        base.DiedRefresh();
        getCount = realGetCount;
        getManger().refreshTask(getCount, level.task_1, timeLeft, jumpLeft, trickLeft, allTrickCount, (int)gold);
    }

    public override void TipToStart()
    {
        StartCoroutine("TextRefresh");
        // Drops begin together with the display loop, not when Play is called.
        StartCoroutine(dropClock());
    }

    IEnumerator dropClock()
    {
        while (true)
        {
            if (points.Count > 0)
            {
                // With int arguments, Random.Range excludes its upper bound, so the index is
                // always inside the list.
                P p = points[Random.Range(0, points.Count)];
                points.Remove(p);
                if (recovery.Count == 0)
                {
                    GameObject go = GameObject.Instantiate(prefab) as GameObject;
                    DropSth ds = go.GetComponent<DropSth>();
                    // Only new instances get init; a reused pickup keeps the DropMode it was given
                    // when first created.
                    ds.init(this);
                    things.Add(go);
                    ds.drop(p,z);
                }
                else
                {
                    GameObject go = recovery[0];
                    recovery.RemoveAt(0);
                    DropSth ds = go.GetComponent<DropSth>();
                    things.Add(go);
                    ds.drop(p, z);
                }
            }
            // Counts delayTime down frame by frame, then waits one more frame. When no point is
            // free, nothing is placed and the loop simply waits again.
            float time = delayTime;
            while (time > 0)
            {
                time -= Time.deltaTime;
                yield return null;
            }
            yield return null;
        }
    }

    public void UIIn()
    {
        getManger().refreshForChallange(level, timeLeft, allJumpCount, allTrickCount);
        getManger().refreshTask(getCount, level.task_1, timeLeft, allJumpCount,0,allTrickCount, 0);
    }

    /// <summary>
    /// Called by a pickup when it is collected. It counts the pickup, moves its object from things
    /// to recovery and frees its point for later drops.
    /// </summary>
    public void hit(GameObject go,P p)
    {
        ++realGetCount;
        things.Remove(go);
        recovery.Add(go);
        points.Add(p);
    }

    public override bool Check()
    {
        if (realGetCount < level.task_1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public override int GetStarCount()
    {
        if (realGetCount < level.task_1)
        {
            return 0;
        }
        else
        {
            int count = 1;
            if (task1.CheckComplete(timeLeft))
            {
                ++count;
            }
            if (task2.CheckComplete(timeLeft))
            {
                ++count;
            }
            return count;
        }
    }
    public override void End()
    {
        StopAllCoroutines();
        // Destroys both live and pooled pickups and empties the free points.
        destroy();
    }

    private void destroy()
    {
        for (int i = 0; i < things.Count; ++i)
        {
            Destroy(things[i]);
        }
        things.Clear();
        for (int i = 0; i < recovery.Count; ++i)
        {
            Destroy(recovery[i]);
        }
        recovery.Clear();
        points.Clear();
    }
    /// <summary>
    /// A grid position: x lies within the trampoline's range and y within the marker range.
    /// </summary>
    public class P
    {
        public float x;
        public float y;
    }
}
