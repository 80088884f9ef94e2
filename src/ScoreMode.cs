/*
 * Runs a challenge level that is won by reaching a target score, with two optional side tasks for
 * extra stars. Play configures the tasks, which turn on time, jump or trick tracking, and pushes
 * the first UI refresh a frame later. TipToStart starts TextRefresh, which each frame eases the
 * shown score toward the player's score, updates the tracked counters and reports success once the
 * shown score reaches task_1. Check and GetStarCount judge the result from the real score and the
 * two tasks.
 */
using UnityEngine;
using jalriNor.Unity;

public class ScoreMode : GameModeBase
{
    /// <summary>
    /// 分数增加速度。
    /// </summary>
    private const float add_interval = 400;
    /// <summary>
    /// score is the eased value that is shown; realScore is the player's actual score, truncated to
    /// int.
    /// </summary>
    private float score;
    private int realScore;

    #region
    /// <summary>
    /// Inits the method, called at start.
    /// </summary>
    public override void Init()
    {
        // The tasks are created once here and reconfigured on each Play.
        task1 = new Task();
        task2 = new Task();
    }

    /// <summary>
    /// 挑战关卡开始。
    /// </summary>
    /// <param name="level">关卡配置。</param>
    public override void Play(jalriNor.Excel.StageInfo level)
    {
        // Stops any running refresh loop before the fields are reset.
        StopAllCoroutines();
        base.Play(level);
        this.level = level;
        score = 0;
        realScore = 0;

        // The side tasks use task_2 and task_3; task_1 is the target score.
        task1.SetConfig( level.task_2);
        task2.SetConfig(level.task_3);
        setTask(task1);
        setTask(task2);

        // The UI refresh is left to the coroutine, which waits a frame first.
        StartCoroutine(play(level));
    }

    private void setTask(Task task)
    {
        // Each task turns on one kind of tracking. If both tasks are the same kind, the second
        // one's count wins; other kinds set nothing.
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

    /// <summary>
    /// 游戏模式的准备阶段。
    /// </summary>
    public override void TipToStart()
    {
        StartCoroutine("TextRefresh");
    }

    private System.Collections.IEnumerator play(jalriNor.Excel.StageInfo level)
    {
        // Waits one frame before refreshing the UI.
        yield return null;
        getManger().refreshForChallange(level, timeLeft, allJumpCount, allTrickCount);
        getManger().refreshTask(score, level.task_1, timeLeft, allJumpCount, 0, allTrickCount, (int)gold);
    }

    /// <summary>
    /// 从关卡内返回或者从子界面返回。
    /// </summary>
    public void UIIn()
    {
        getManger().refreshForChallange(level, timeLeft, allJumpCount, allTrickCount);
    }

    /// <summary>
    /// 时时的检测游戏是否已经结束。
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator TextRefresh()
    {
        while (true)
        {
            // While the tutorial is shown, nothing advances, including the time.
            if (SingletonScript<AllUIManger>.Instance.IsInTutorial)
            {
                yield return null;
                continue;
            }
            // The shown score rises by at most 400 per second; at 60 fps that is about 6.7 per
            // frame, and it snaps when the gap is smaller than that.
            realScore = (int)PlayerController.instance.score;

            //如下是分数增长的方程序。
            if (this.score < realScore)
            {
                //add_interval * Time.deltaTime 
                //这个表达式表示1帧之内要增加的分数， 分数加完之后终止操作
                if (realScore - this.score < add_interval * Time.deltaTime)
                {
                    this.score = realScore;
                }
                else
                {
                    this.score += add_interval * Time.deltaTime;
                }
            }
            else if (this.score > realScore)
            {
                // If the real score falls below the shown value, the display restarts from zero.
                this.score = 0;
            }

            if (needCheckTime)
            {
                timeLeft -= Time.deltaTime;
            }
            if (needCheckJump)
            {
                // Jumps remaining, floored at zero.
                jumpLeft = Mathf.Max(allJumpCount - (int)PlayerController.instance.jump, 0);
            }
            if (needCheckTrick)
            {
                // Despite the name, this holds tricks done, capped at the target count.
                trickLeft = Mathf.Min((int)PlayerController.instance.trick_count, allTrickCount);
            }

            getManger().refreshTask(this.score, level.task_1, timeLeft, jumpLeft, trickLeft, allTrickCount, (int)gold);

            // Tests the eased score, so success fires only once the counter has caught up with
            // task_1.
            if (score >= level.task_1)
            {
                SingletonScript<GameManger>.Instance.Succeed();
                // Ends the loop so that success is reported once.
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// 角色死亡。
    /// </summary>
    public override void DiedRefresh()
    {
        base.DiedRefresh();
        // On death the shown score jumps straight to the real score.
        this.score = realScore;
        getManger().refreshTask(this.score, level.task_1, timeLeft, jumpLeft, trickLeft, allTrickCount, (int)gold);
    }

    /// <summary>
    /// 检查是否胜利。 
    /// </summary>
    /// <returns></returns>
    public override bool Check()
    {
        // Winning uses the real score, not the eased one.
        if (realScore < level.task_1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 获取星的数量。
    /// </summary>
    /// <returns></returns>
    public override int GetStarCount()
    {
        // No stars below the target; otherwise one star plus one for each completed side task. For
        // example, reaching the target with only task2 complete gives 2.
        if (realScore < level.task_1)
        {
            return 0;
        }
        int starCount = 1;
        if (task1.CheckComplete(timeLeft))
        {
            starCount++;
        }
        if (task2.CheckComplete( timeLeft))
        {
            starCount++;
        }
        return starCount;
    }

    /// <summary>
    /// 游戏的结束。
    /// </summary>
    public override void End()
    {
        // Stops TextRefresh and the delayed UI refresh.
        StopAllCoroutines();
    }
    #endregion
}
