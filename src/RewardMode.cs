/*
 * Runs a timed coin-collecting mode. Init loads the plain coin prefab, the JSON layout config and
 * the special-coin picker. Play resets the multiplier and takes the time limit and the refresh
 * interval. TipToStart then starts two coroutines that share goldRefreshTime. TextRefresh counts
 * the time and the refresh countdown down each frame, feeds the UI and ends the level at zero.
 * goldRefresh waits for the countdown and rebuilds the coin group through initGold. Coins call
 * hit, which adds coins or starts a multiplier timer applied by AddGoldImmediately. End stops
 * everything, saves a new best score and removes the coins.
 */
using LitJson;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Unity;

/// <summary>
/// 金币关卡控制脚本。
/// </summary>
public class RewardMode : GameModeBase
{
    /// <summary>
    /// 最佳分数。
    /// </summary>
    private int bestScore;

    /// <summary>
    /// 真实分数。
    /// </summary>
    private int realscore;

    /// <summary>
    /// 一块金币预制体。
    /// </summary>
    private GameObject gold1;

    /// <summary>
    /// 一块金币预制体。
    /// </summary>
    private GameObject goldx2;

    /// <summary>
    /// 一块金币预制体。
    /// </summary>
    private GameObject goldx3;

    /// <summary>
    /// 一块金币预制体。
    /// </summary>
    private GameObject goldx100;

    /// <summary>
    /// 假的分数。
    /// </summary>
    private double score;

    /// <summary>
    /// 金币刷新时间。
    /// </summary>
    private double goldRefreshTime;

    /// <summary>
    /// 金币配置。
    /// </summary>
    private JsonData confing;

    /// <summary>
    /// 金币物体的父物体。
    /// </summary>
    private GameObject goldRoot;

    /// <summary>
    /// 用来计算时间
    /// </summary>
    private double time;

    /// <summary>
    /// 刷新倍金币的类。
    /// </summary>
    private SpecialGold specialGold;

    /// <summary>
    /// 分数增长速度。
    /// </summary>
    private int dscore = 100;

    /// <summary>
    /// 奖励的倍率。
    /// </summary>
    private int mutiply = 1;

    /// <summary>
    /// 奖励倍率的持续时间。
    /// </summary>
    private double mutiplyDTime = 3;
    
    /// <summary>
    /// 只有这些矩阵可以生成金币。
    /// </summary>
    private string[] names = new string[] { "caohua", "Heart", "Square", "Wings", "candy", "butterfly", "beetle" };

    /// <summary>
    /// Inits the method, called at start.
    /// </summary>
    public override void Init()
    {
        // Plain coins use this prefab; special coins come from SpecialGold.
        gold1 = Resources.Load("Prefab/Particle/gold") as GameObject;
        try
        {
            // If the asset is missing or its JSON cannot be parsed, the error is only logged and
            // confing stays unset.
            var asset = Resources.Load("Prefab/Drop/RewardPosConfig") as TextAsset;
            confing = JsonMapper.ToObject(asset.text);
        }
        catch (System.Exception e)
        {
            Debug.LogError("奖励位置初始化错误" + e.Message);
        }

        // Loads the three special prefabs once; their order is reshuffled on every Play.
        specialGold = new SpecialGold();
    }

    /// <summary>
    /// 游戏模式的开始。
    /// </summary>
    /// <param name="level"></param>
    public override void Play(StageInfo level)
    {
        // Stops any timers left from an earlier round before the fields are reset.
        StopAllCoroutines();
        mutiply = 1;
        base.Play(level);
        
        // The time limit is a global constant, while the coin refresh interval comes from the
        // level.
        timeLeft = GameParameter.LEVEL_FAST_TIME;
        goldRefreshTime = level.bonus_frequency;

        // The stored best score is read now, so End can compare the round's result against it.
        bestScore = SingletonScript<DataManger>.Instance.getInt(DataManger.DataType.fastBestScore);
        getManger().refreshForFast(0, timeLeft, goldRefreshTime);

        this.level = level;

        // Reshuffles the special coins, so the first three refreshes each show a different one.
        specialGold.init();
    }

    
    /// <summary>
    /// 游戏模式的准备阶段。
    /// </summary>
    public override void TipToStart()
    {
        base.TipToStart();
       // Both coroutines are started by name, so StopAllCoroutines is what ends them.
       StartCoroutine("TextRefresh");
        StartCoroutine("goldRefresh");
    }

    /// <summary>
    /// 从关卡内返回或从子界面返回。
    /// </summary>
    public void UIIn()
    {
        getManger().HideMutiply();
    }

    /// <summary>
    /// 重置金币。
    /// </summary>
    private void initGold()
    {
        // Only one coin group exists at a time; the old one goes even when no new one is built.
        if (goldRoot != null)
        {
            Destroy(goldRoot);
        }

        // Random.Range with integers excludes the upper bound, so every entry in names can be
        // picked.
        var name = names[Random.Range(0, names.Length)];

        //判断配置是否可用。
        if (!confing.Keys.Contains(name))
        {
            // A name missing from the config leaves this round with no coins.
            return;
        }
        //拿到配置。
        var config = confing[name];
        
        //创建一个物体。并赋值。
        goldRoot = new GameObject(name);
        // LitJson reads these numbers as double, so each is unboxed as double and then narrowed to
        // float.
        goldRoot.transform.position = new Vector3((float)(double)config["root"]["x"], (float)(double)config["root"]["y"], (float)(double)config["root"]["z"]);
        
        //拿到金币的配置。
        JsonData childs = config["childs"];

        //抽一个特殊的金币
        int index = Random.Range(0, childs.Count);

        //拿到这次刷新的特殊金币的模型
        GameObject specialGoldObj = specialGold.RefreshGold();

        // Exactly one child slot, chosen at random, gets the special coin; all other slots get
        // plain coins.
        for (int i = 0; i < childs.Count; i++)
        {
            JsonData gold = childs[i];

            GameObject g = null;
            
            //如果这个金币被抽中了。就播放特殊金币。
            if (i == index)
            {
                //Instantiate根据模型创建物体
                g = Object.Instantiate(specialGoldObj) as GameObject;
            }
            else
            {
                //其他的都是正常金币。
                g = Object.Instantiate(gold1) as GameObject;
            }
            
            //处理父物体关系。
            g.transform.parent = goldRoot.transform;
            //为了金币击中之后创建特效。需要传参
            g.GetComponent<GoldHit>().init(this);
            //设置金币的位置。
            g.transform.position = new Vector3((float)(double)gold["x"], (float)(double)gold["y"], (float)(double)gold["z"]);
        }
    }

    /// <summary>
    /// 获取关卡信息。
    /// </summary>
    /// <returns></returns>
    public override StageInfo GetLevelInfo()
    {
        // Returns the level that Play stored.
        return level;
    }

    /// <summary>
    /// 游戏信息的刷新。
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator TextRefresh()
    {
        // Runs once per frame until the time runs out.
        while (true)
        {
            //计算分数。
            realscore = (int)PlayerController.instance.score;

            // The shown score eases toward the player's real score at dscore per second; at 60 fps
            // with dscore 100 that is about 1.67 per frame. It snaps to the real score when the
            // gap is smaller than one frame's step.
            if (score < realscore)
            {
                if (realscore - score < dscore * Time.deltaTime)
                {
                    score = realscore;
                }
                else
                {
                    score += dscore * Time.deltaTime;
                }
            }
            else if (score > realscore)
            {
                // If the real score falls below the shown value, the display restarts from zero.
                score = 0;
            }


            timeLeft -= Time.deltaTime;
            // goldRefresh polls this shared countdown and resets it after each refresh.
            goldRefreshTime -= Time.deltaTime;

            //将数据传给UI层。
            getManger().refreshForFast((int)gold, timeLeft, goldRefreshTime);

            //如果时间已到。
            if (timeLeft <= 0)
            {
                //告诉GameManger游戏已经结束。
                SingletonScript<GameManger>.Instance.SpecialLevelEnd();
                // Stops this loop after the level end has been reported, so the end is reported
                // only once.
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// 金币刷新。
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator goldRefresh()
    {
        //等1秒
        yield return new WaitForSeconds(1f);

        //刷新金币。
        initGold();

        //游戏期间。
        while (timeLeft > 0)
        {
            //等待金币刷新时间归零。
            while (goldRefreshTime > 0)
            {
                // Waits frame by frame, because TextRefresh is the coroutine that decreases the
                // countdown.
                yield return null;
            }
            //设置时间。
            goldRefreshTime = level.bonus_frequency;
            //刷新金币。
            initGold();
        }
    }

    /// <summary>
    /// 游戏的结束。
    /// </summary>
    public override void End()
    {
        // The best score is saved only when it was beaten.
        StopAllCoroutines();
        if (realscore > bestScore)
        {
            SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.fastBestScore, realscore);
        }
        if (goldRoot != null)
        {
            Destroy(goldRoot);
        }
        // Cleared so that a later initGold does not try to destroy it again.
        goldRoot = null;
    }

    /// <summary>
    /// 每帧检测。。
    /// </summary>
    public void Update()
    {


    }

    /// <summary>
    /// 删除花式的计数。
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public override string GetTrick(string name)
    {
        // This mode keeps no trick text.
        return string.Empty;
    }

    /// <summary>
    /// 碰到金币碰撞体。
    /// </summary>
    /// <param name="type"></param>
    internal void hit(GoldHit.GoldType type)
    {
        // x1 adds one coin, scaled by any active multiplier; x2 and x3 start a multiplier timer;
        // x100 plays a UI effect and adds 100.
        switch (type)
        {
            case GoldHit.GoldType.x1:
                //1倍就只加一块。
                AddGoldImmediately(1);
                break;
            case GoldHit.GoldType.x2:
            //2倍就执行一个倍率计时器。
            StartCoroutine(mutiplyClock(2));
                break;
            case GoldHit.GoldType.x3:
                StartCoroutine(mutiplyClock(3));
                break;
            case GoldHit.GoldType.x100:
                getManger().ShowAddManyGoldAction();
                AddGold(100);
                break;
        }

        //播放金币声音
        SingletonScript<SoundManager>.Instance.PlayingSoundOnce("coin");
    }

    /// <summary>
    /// 奖励倍率计时器。
    /// </summary>
    /// <param name="mutiply"></param>
    /// <returns></returns>
    private System.Collections.IEnumerator mutiplyClock(int mutiply)
    {
        // A hit whose multiplier is no higher than the current one is ignored. For example, x2
        // during x3 does nothing, while x3 during x2 takes over.
        if (this.mutiply < mutiply)
        {
            //UI层显示倍数。
            getManger().ShowMultiply(mutiply);
            this.mutiply = mutiply;
        }
        else
        {
            yield break;
        }
        // time is a field shared by every running timer, so a newer, higher multiplier restarts
        // the countdown.
        time = mutiplyDTime;
        var isShowing = false;
        //计时器
        while (time > 0)
        {
            // A higher multiplier that started since takes over the timer.
            if (this.mutiply != mutiply)
            {
                // The older timer quits when a higher multiplier has replaced its value, so it
                // does not reset the state the newer one owns.
                yield break;
            }
            time -= Time.deltaTime;
            if (time < 2 && !isShowing)
            {
                // The fade is shown once, when under two seconds remain; with mutiplyDTime 3 that
                // is after about one second.
                getManger().ShowAlphaAcitonMutiply();
                isShowing = true;
            }
            yield return null;
        }
        //计时结束，恢复倍率。
        this.mutiply = 1;
        //由于这个计时器先走完。
        //让UI层去掉显示倍率的label。
        getManger().HideMutiply();
    }

    /// <summary>
    /// 立即添加金币。
    /// 如果有倍率的话要进行处理。
    /// </summary>
    /// <param name="count"></param>
    public override void AddGoldImmediately(int count)
    {
        //添加倍的金币。
        base.AddGoldImmediately(count * mutiply);
    }

    /// <summary>
    /// 创建特殊金币的类。
    /// </summary>
    public class SpecialGold
    {
        /// <summary>
        /// 特殊金币的配置。
        /// </summary>
        private GameObject[] gold_prefabs;

        /// <summary>
        /// 刷新。
        /// </summary>
        private int refreshCount;
        /// <summary>
        /// Counts refreshes since init, and decides when the guaranteed rotation ends.
        /// </summary>
        private int currentRefreshCount;
        private int index;
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialGold"/> class.
        /// </summary>
        public SpecialGold()
        {
            //加载配置。
            gold_prefabs = new GameObject[3];
            // The three special prefabs, whose order is shuffled on every init.
            gold_prefabs[0] = Resources.Load("Prefab/Particle/goldx2") as GameObject;
            gold_prefabs[1] = Resources.Load("Prefab/Particle/goldx3") as GameObject;
            gold_prefabs[2] = Resources.Load("Prefab/Particle/goldx100") as GameObject;
        }

        /// <summary>
        /// 初始化此特殊金币的刷新系统。
        /// </summary>
        public void init()
        {
            // Restarting the count together with the shuffle gives each round a new guaranteed
            // order.
            currentRefreshCount = 0;
            randomSpecial();
        }

        /// <summary>
        /// 刷新金币。
        /// </summary>
        /// <returns></returns>
        public GameObject RefreshGold()
        {
            
            // Calls one to three return slots 0, 1 and 2 in order, so each special coin appears
            // once before random picks begin.
            currentRefreshCount++;
            if (currentRefreshCount < 4)
            {
                //刷新3次之内每个特殊金币都刷新一次。
                return gold_prefabs[currentRefreshCount - 1];
            }
            //抽奖。
            return gold_prefabs[Random.Range(0, 3)];
        }

        /// <summary>
        /// 特殊金币的随机排序。
        /// </summary>
        private void randomSpecial()
        {
            // Three random adjacent swaps make the order of the three prefabs random.
            random(); 
            random();
            random();
        }

        /// <summary>
        /// 随机的方法。
        /// </summary>
        private void random()
        {
            // Swaps a random slot with the next one, wrapping around; r = 2 swaps the last slot
            // with the first.
            int r = Random.Range(0, 3);
            int r2 = (r + 1) % 3;
            var temp = gold_prefabs[r];
            gold_prefabs[r] = gold_prefabs[r2];
            gold_prefabs[r2] = temp;
        }
    }
}
