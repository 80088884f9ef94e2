/*
 * Runs a challenge stage whose main goal is a number of player turns (level.task_1), plus two side
 * tasks read from level.task_2 and level.task_3. Play resets the counters and loads the side tasks
 * into the base-class checks, then pushes the first values to the game UI one frame later.
 * TipToStart starts TextRefresh, which each frame eases a shown turn count toward the player's
 * real turns, counts down time, updates jump and trick progress, refreshes the UI and calls
 * Succeed once the shown count reaches the goal. Stars are 1 for the goal plus 1 for each finished
 * side task.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Excel;
using jalriNor.Unity;
public class ActionMode : GameModeBase
{

    /// <summary>
    /// Turns per second by which the shown count catches up with the real one; at 60 fps one frame
    /// adds 1.5 / 60 = 0.025.
    /// </summary>
    private const float add_interval = 1.5f;

    /// <summary>
    /// Player turns cut to a whole number each frame; Check and GetStarCount judge by this value.
    /// </summary>
    private float realTurns;
    /// <summary>
    /// Smoothed turn count shown in the UI; success in TextRefresh is tested against this value,
    /// not the real one.
    /// </summary>
    private float action_turns;

    public override void Init()
    {
        task1 = new Task();
        task2 = new Task();
    }

    public override void Play(StageInfo level)
    {
        // Ends a TextRefresh loop left from an earlier run, which would otherwise also decrement
        // timeLeft each frame.
        StopAllCoroutines();
        base.Play(level);
        this.level = level;
        realTurns = 0;
        action_turns = 0;
        task1.SetConfig(level.task_2);
        task2.SetConfig(level.task_3);
        // Each side task sets only the flag and limit for its own type, on top of the values that
        // base.Play has just reset.
        setTask(task1);
        setTask(task2);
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
        // The first UI refresh happens on the frame after Play, not inside it.
        yield return null;
        getManger().refreshForChallange(level, timeLeft, allJumpCount, allTrickCount);
        getManger().refreshTask(action_turns, level.task_1, timeLeft, allJumpCount,0,allTrickCount, (int)gold);
    }

    public override void TipToStart()
    {
        StartCoroutine("TextRefresh");
    }

    public void UIIn()
    {
        getManger().refreshForChallange(level, timeLeft, allJumpCount, allTrickCount);
        getManger().refreshTask(action_turns, level.task_1, timeLeft, allJumpCount, 0,allTrickCount, (int)gold);
    }

    private IEnumerator TextRefresh()
    {
        while (true)
        {
            if (SingletonScript<AllUIManger>.Instance.IsInTutorial)
            {
                yield return null;
                continue;
            }
            realTurns = (int)PlayerController.instance.turns;
            if (action_turns < realTurns)
            {
                // When the gap is smaller than one step, the count snaps to the real value so it
                // lands on it exactly instead of passing it.
                if (realTurns - action_turns < add_interval * Time.deltaTime)
                {
                    action_turns = realTurns;
                }
                else
                {
                    action_turns += add_interval * Time.deltaTime;
                }
            }
            else if (action_turns > realTurns)
            {
                // A real count below the shown one drops the display to 0, and it then climbs
                // again toward the real count.
                action_turns = 0;
            }
            if (needCheckTime)
            {
                timeLeft -= Time.deltaTime;
            }
            if (needCheckJump)
            {
                // Counts down from the allowed jumps and stops at 0; for example, a limit of 10
                // after 12 jumps gives 0.
                jumpLeft = Mathf.Max(allJumpCount - (int)PlayerController.instance.jump, 0);
            }
            if (needCheckTrick)
            {
                // Holds tricks done, capped at the target, rather than tricks remaining.
                trickLeft = Mathf.Min((int)PlayerController.instance.trick_count, allTrickCount);
            }
            getManger().refreshTask(action_turns, level.task_1, timeLeft, jumpLeft, trickLeft, allTrickCount, (int)gold);
            // Because success is judged on the smoothed value, it fires only after the display has
            // caught up.
            if (action_turns >= level.task_1)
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
        // After a death, the display jumps to the last sampled real count and skips the catch-up.
        action_turns = realTurns;
        getManger().refreshTask(action_turns, level.task_1, timeLeft, jumpLeft, trickLeft, allTrickCount, (int)gold);
    }

    public override bool Check()
    {
        if (realTurns < level.task_1)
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
        if (realTurns < level.task_1)
        {
            return 0;
        }
        else
        {
            int count = 1;
            // Both side tasks get the same timeLeft; a time task passes while it is at or above 0.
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
    }
}
