/*
 * Shared base for challenge modes. It holds side-task state, the gold counters and a cached lookup
 * of the game UI manager. Play resets the counters and starts goldRefresh, which eases the shown
 * gold toward realgold each frame. AddGold raises realgold and, outside RewardMode, plays a
 * flying-coin effect, while AddGoldImmediately raises both values at once. Task parses a
 * "type#count" config string and judges completion by remaining time, player stats or stored
 * selections.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Excel;
using jalriNor.Unity;

public abstract class GameModeBase : MonoBehaviour, IGameModel
{

	
    protected Task task1;
    protected Task task2;

    protected int jumpLeft;
    protected int allJumpCount;
    protected int trickLeft;
    protected int allTrickCount;
    /// <summary>
    /// True gold total; the double gold holds the shown value, which lags behind it.
    /// </summary>
    protected int realgold;

    /// <summary>
    /// Play sets this to -1. A time task overwrites it with its limit, and the subclass loops count
    /// it down.
    /// </summary>
    protected double timeLeft;
    protected double gold;

    protected bool needCheckTime;
    protected bool needCheckJump;
    protected bool needCheckTrick;

    protected StageInfo level;

    private int actionGoldCount;

    private GameObject goldPrefab;

    protected GameUIManger gameUIManger;

    /// <summary>
    /// Looks up the game UI manager on first use and caches it for later calls.
    /// </summary>
    protected GameUIManger getManger()
    {
        if (gameUIManger == null)
        {
            gameUIManger = SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(DoodleGameUIManager.STATE_GAME);
        }
        return gameUIManger;
    }

    public class Task
    {
        public TaskType TType;
        public int Count;
        public void SetConfig(string config)
        {
            // Empty configs, or ones without '#', leave TType and Count unchanged. A fresh Task
            // has TType 0, which matches no case, so CheckComplete returns false.
            if (string.IsNullOrEmpty(config) || !config.Contains("#"))
            {
                return;
            }
            if (!string.IsNullOrEmpty(config))
            {
                string[] data = config.Split('#');
                // For example, "step#30" gives TType step and Count 30, and any parts after a
                // second '#' are ignored. Enum.Parse also accepts the numeric value, so "5#30"
                // means the same, and an unknown name throws.
                TType = (TaskType)System.Enum.Parse(typeof(TaskType), data[0]);
                Count = int.Parse(data[1]);
            }
        }

        public bool CheckComplete(double timeLeft)
        {
            switch(TType)
            {
                case TaskType.time:
                    return timeLeft >= 0;
                case TaskType.step:
                    // Passes while the jumps used do not go above Count.
                    return (int)PlayerController.instance.jump <= Count;
                case TaskType.trick:
                    return (int)PlayerController.instance.trick_count >= Count;
                case TaskType.sce:
                    return SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentScene) == Count;
                case TaskType.tra:
                    return SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentTrampoline) == Count;
                case TaskType.cha:
                    return SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.currentCharacter) == Count;
                case TaskType.nothing:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Values are set explicitly, so numeric configs map by these numbers, not by the order of
    /// declaration.
    /// </summary>
    public enum TaskType
    {
        time = 3,
        step = 5,
        trick = 4,
        cha = 6,
        sce = 7,
        tra = 8,

        nothing=10,
    }

    protected int additionGold = 2;

    public abstract void Init();

    public virtual void Play(StageInfo level)
    {
        realgold = 0;
        gold = 0;
        timeLeft = -1;
        jumpLeft=-1;
        trickLeft=-1;
        allTrickCount=0;
        allJumpCount=0;
        actionGoldCount=0;
        // The shown subclasses call StopAllCoroutines before base.Play, so any earlier goldRefresh
        // loop has ended before this one starts.
        StartCoroutine(goldRefresh());
    }

    public virtual bool Check()
    {
        return true;
    }

    public virtual string GetTrick(string name)
    {
        return string.Empty;
    }

    public virtual StageInfo GetLevelInfo()
    {
        return level;
    }

    public virtual int GetStarCount()
    {
        return 0;
    }

    public virtual void TipToStart()
    {
    }

    public virtual void Quit()
    {
    }

    public virtual void DiedRefresh()
    {
        // After a death, the shown gold jumps straight to the true total.
        gold = realgold;
    }

    private IEnumerator goldRefresh()
    {
        while (true)
        {
            if (gold != realgold)
            {
                while (gold < realgold)
                {
                    // Each second, gold rises by the remaining whole-number gap but at least
                    // additionGold. A gap of 50 at 60 fps adds about 0.83 in a frame; a gap of 0.5
                    // truncates to 0, so 2 / 60 is used. The line after the loop snaps gold to
                    // realgold, which also covers gold being above it.
                    gold += Mathf.Max((int)(realgold - gold), additionGold) * Time.deltaTime;
                    yield return null;
                }
                gold = realgold;
            }
            yield return null;
        }
    }

    public bool CheckTask1()
    {
        return task1.CheckComplete(timeLeft);
    }

    public bool CheckTask2()
    {
        return task2.CheckComplete(timeLeft);
    }

    public abstract void End();

    public virtual void AddGold(int count)
    {
        // A count of 0 or less leaves the total unchanged but still plays the effect outside
        // RewardMode.
        if (count > 0)
        {
            realgold += count;
        }
        if (!(SingletonScript<GameManger>.Instance.GetCurrentGameModel() is RewardMode))
        {
            playAction(count);
        }
    }
    
    private void playAction(int count)
    {
        if (goldPrefab == null)
        {
            goldPrefab = Resources.Load("Prefab/Particle/uigold") as GameObject;
        }
        Vector3 pos = SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(DoodleGameUIManager.STATE_GAME).GetTipRgihtPos();
        Vector3 target = SingletonScript<AllUIManger>.Instance.GetUIManger<GameUIManger>(DoodleGameUIManager.STATE_GAME).GetChallengeGoldIconPos();
        SingletonScript<UIActionManger>.Instance.ShowAddGoldAction(goldPrefab, pos, target, count);
    }

    public virtual void AddGoldImmediately(int count)
    {
        if (count > 0)
        {
            realgold += count;
            gold += count;
        }
    }

    public int GetGold()
    {
        return realgold;
    }

}
