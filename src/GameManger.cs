/*
 * Runs a level's life cycle and keeps the player's gold and energy. On enable it builds one mode
 * component per GameModel and keeps them in a dictionary. Play sets currentModel and starts that
 * mode, and the later calls (Die, Succeed, Fail, SpecialLevelEnd, Back, TipToStart) act on the
 * mode stored under currentModel. IsPlaying gates the ending calls: LevelEnd clears it first, so
 * only the first ending of a run saves progress, logs the result and schedules the result screen.
 * Gold and energy are read from and written back to DataManger on every call rather than kept in
 * fields.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;
using System.Collections.Generic;
using jalriNor.Cs;
using System;


public class GameManger : SingletonScript<GameManger> {

    public delegate void DIE(DeadType type);
    public delegate void EVENT();

    /// <summary>
    /// Picks which mode component handles a level. Null is the starting value and has no entry in
    /// GameModels, so the getters that check ContainsKey return their defaults for it.
    /// </summary>
    public enum GameModel
    {
        obstacle,
        score,
        action,
        drop_sth,
        Null
    }

    /// <summary>
    /// Tags where gold came from or went. AddGold and CostGold pass its name to the analytics
    /// logger through ToString.
    /// </summary>
    public enum ShoppingType
    {
        spin, //转盘
        trampoline_buy,    //蹦床
        energy_buy,        //无限体力
        character_buy,     //换小怪兽
        game,              //每关结算
        LTO,               //LTO
        bonusGame,         //奖励关卡
        buy,               //购买功能
        daily,             //商店每日
        star_reward,        //星级奖励
        task,               //任务奖励
        repeated,           //重生
        hour_reward              //每小时金币

    }
    /// <summary>
    /// Cause passed to Die. hitEdge and hitGroud each pick a sound, and a headHit is ignored in
    /// mode-0 levels.
    /// </summary>
    public enum DeadType
    {
        headHit,//头撞了
        hitGroud,//地面
        hitEdge,//边缘
        timeOut//时间到
    }

    /// <summary>
    /// Static events, each raised after its method's IsPlaying guard but before the method's own
    /// work. They fire from Die, Play, Back, TipToStart, Succeed and Fail; SpecialLevelEnd raises
    /// none.
    /// </summary>
    public static event DIE die;
    public static event EVENT play;
    public static event EVENT back;
    public static event EVENT tipToStart;
    public static event EVENT succeed;
    public static event EVENT fail;

    public const int PLAYER_COUNT = 4;
    public const int TRAMPOLINE_COUNT = 15;
    public const int TRICK_COUNT = 22;
    public const int MAX_LEVEL_COUNT = 60;
    /// <summary>
    /// Set by Play, Resume and TipToStart, and cleared by LevelEnd and Pause. Die, Succeed, Fail
    /// and SpecialLevelEnd do nothing while it is false.
    /// </summary>
    public bool IsPlaying = false;
    public bool IsLoadEnd = false;
    public bool isTimeGet = false;
    /// <summary>
    /// Set by saveLevel when a run first reaches three stars, and cleared at each Play.
    /// </summary>
    public bool isFirst3Star = false;
    /// <summary>
    /// One-shot flag: the next Play clears it and skips loadCurrentPlayer, so the player already
    /// loaded is kept.
    /// </summary>
    public bool isPlayerTryout = false;
    public bool isResume = false;

    public int SCROE_FOR_EVERY_TURN = 10;
    public int SCROE_FOR_NORMAL = 10;
    public int SCROE_FOR_ANIMATION = 20;
    private Dictionary<GameModel, IGameModel> GameModels = new Dictionary<GameModel, IGameModel>();
    public GameModel currentModel= GameModel.Null;
    /// <summary>
    /// Counts down the ShowAd calls left before an ad is shown even when GameClock does not allow
    /// one.
    /// </summary>
    private int ADCount = 3;

    
    /// <summary>
    /// Builds a fresh dictionary and one child GameObject per mode, and calls Init on each mode
    /// only after all four exist. The obstacle key is served by RewardMode.
    /// </summary>
    public void OnEnable()
    {
        GameModels = new Dictionary<GameModel, IGameModel>();
        GameModels[GameModel.drop_sth] = createModelOBJ<DropMode>("DropMode");
        GameModels[GameModel.obstacle] = createModelOBJ<RewardMode>("RewardMode");
        GameModels[GameModel.score] = createModelOBJ<ScoreMode>("ScoreMode");
        GameModels[GameModel.action] = createModelOBJ<ActionMode>("ActionMode");
       

        foreach (KeyValuePair<GameModel, IGameModel> pair in GameModels)
        {
            pair.Value.Init();
        }
    }

   
    public void Start()
    {
        SoundManager.Instance.StartBGM("main");
    }

    /// <summary>
    /// While GameClock does not allow an ad, the first three calls count ADCount down 3→2→1→0 and
    /// the fourth shows an ad. Showing an ad restarts the ad clock and resets the count to 3.
    /// </summary>
    public void ShowAd()
    {
        if (GameClock.Instance.IsCanShowAd || ADCount <= 0)
        {
            DoodlePlatform.ShowAds();
            GameClock.Instance.StartAdClock();
            ADCount = 3;
        }
        else
        {
            ADCount--;
        }
    }
    

    
    #region get方法
    /// <summary>
    /// Makes a child GameObject with the given name under this object and adds T to it. The as-cast
    /// yields null when T does not implement IGameModel.
    /// </summary>
    private IGameModel createModelOBJ<T>(string name) where T : MonoBehaviour
    {
        T component = new GameObject(name) { transform = { parent = this.transform } }.AddComponent<T>();
        return component as IGameModel;
    }

    public StageInfo GetCurrentLevelInfo()
    {
        if (GameModels.ContainsKey(currentModel))
        {
            return GameModels[currentModel].GetLevelInfo();
        }
        return null;
    }

    public int GetCurrentStarCount()
    {
        if(GameModels.ContainsKey(currentModel))
        {
            return GameModels[currentModel].GetStarCount();
        }
        return 0;
    }

    /// <summary>
    /// The explicit cast throws InvalidCastException when the stored mode is not a T. A model with
    /// no entry gives null.
    /// </summary>
    public T GetGameModel<T>(GameModel model) where T : GameModeBase
    {
        if (GameModels.ContainsKey(model))
        {
            return (T)GameModels[model];
        }
        return null;
    }

    /// <summary>
    /// Indexes without a ContainsKey check, so it throws KeyNotFoundException while currentModel is
    /// Null.
    /// </summary>
    public IGameModel GetCurrentGameModel() {
        return GameModels[currentModel];
    }
    #endregion
    //重玩
    public void Replay() {
        // Restarts the current model with its current level info, then counts one NeverGiveUp
        // step.
        StageInfo info = GetCurrentLevelInfo();
        Play(currentModel, info);
        TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.NeverGiveUp,1);
    }

    #region  游戏事件
    //进入游戏逻辑
    public void Play(GameModel model,StageInfo stageInfo)
    {
        // The play event fires before any state changes, so its handlers still see the previous
        // currentModel and IsPlaying.
        if (play != null)
        {
            play();
        }
        if (isPlayerTryout)
        {
            isPlayerTryout = false;
        }
        else {
            PlayerController.instance.loadCurrentPlayer();
        }
        isFirst3Star = false;
        currentModel = model;
        IsPlaying = true;
        // Challenge play is turned on only for obstacle levels.
        PlayerController.instance.ChallengePlay(model == GameModel.obstacle);
     
        // The UI moves to the game state inside the fade callback, once the screen is fully dark.
        // The mode's Play below runs at once, in this frame.
        SceneChangeHelper.Instance.StartChangeScene(delegate
        {
            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_GAME);
        });
    
        if (GameModels.ContainsKey(model))
        {
            GameModels[model].Play(stageInfo);
        }
        TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.Trampoliner, 1);
        // levelFirstIN holds the next level not yet started. Starting exactly that level logs a
        // first start and moves the value on by one (first entering level 4 turns 4 into 5); any
        // other level logs a retry.
        int levelFirstIN = DataManger.Instance.getInt(DataManger.DataType.levelFirstIN);

        if (stageInfo.Level == levelFirstIN)
        {
            levelFirstIN++;
            DataManger.Instance.setInt(DataManger.DataType.levelFirstIN, levelFirstIN);
            Singleton<FlurryLogger>.Instance.Level_Frist_Start(stageInfo.Level + string.Empty);
        }
        else
        {
            Singleton<FlurryLogger>.Instance.Level_Retry_Start(stageInfo.Level + string.Empty);
        }
    }   
    //返回主界面
    public void Back()
    {
        Back(delegate
        {
            //主界面入口方法
            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STAGE);
        });
    }

    public void Back(SceneLoader.LoadEnd loadEnd)
    {
        if (back != null)
        {
            back();
        }
        // Resume runs before Stop and Back, so a run left while paused is unpaused first.
        PlayerController.instance.Resume();
        PlayerController.instance.Stop();
        PlayerController.instance.Back();
        CameraLookAt.instance.CurrentPosModel = CameraLookAt.PosModel.normal;

        // The current mode gets End and then Quit. currentModel is left unchanged.
        end();
        quit();
        // Main music restarts after a 1-second start delay, but loadEnd runs right away and does
        // not wait for it.
        SoundManager.Instance.StartBGM("main", 1f);
        if (loadEnd != null)
        {
            loadEnd();
        }
    }

    private void end() {
        if (GameModels.ContainsKey(currentModel))
        {
            GameModels[currentModel].End();
        }

    }

    private void quit() {
        if (GameModels.ContainsKey(currentModel))
        {
            GameModels[currentModel].Quit();
        }
    }

    //保存进度
    private void saveLevel() {
        // Reached only from LevelEnd, for success and result endings. Gold is the level reward
        // plus the mode's gold. Beating the stored star count saves the new count and adds the
        // gain to StarChaser, and reaching 3 stars pays the reward a second time. For example,
        // with reward 50, mode gold 20, 1 star stored and 3 now: StarChaser +2 and gold 50+20+50 =
        // 120.
        StageInfo info = GetCurrentLevelInfo();
        int starCount = GetCurrentStarCount();
        int gold = info.level_reward + GetCurrentGameModel().GetGold();
        if (starCount > info.star)
        {
            TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.StarChaser, starCount - info.star);
            info.star = starCount;
            DataManger.Instance.SaveDB(info);
            if (starCount == 3)
            {
                gold += info.level_reward;
                this.isFirst3Star = true;
            }
        }
        //解锁
        if (DataManger.Instance.getInt(DataManger.DataType.levelUnlock) == info.Level) {
            // Reached only when the cleared level is the current unlock mark, so replaying an
            // earlier level changes neither LevelClear nor the unlock.
            TaskStatistics.Instance.SetValueImmediately(TaskStatistics.ITEM.LevelClear, info.Level);
            // When Level+1 is a multiple of 6 the unlock moves two levels: clearing 5 unlocks 7,
            // while clearing 4 unlocks 5.
            if ((info.Level + 1) % 6 == 0)
            {
                DataManger.Instance.setInt(DataManger.DataType.levelUnlock, info.Level + 2);
            }
            else {
                DataManger.Instance.setInt(DataManger.DataType.levelUnlock, info.Level + 1);
            }
        }
        // Mode-0 levels pay gold tagged bonusGame plus LEVEL_BONUS_ENERGY, which AddEnergy caps at
        // MAX_ENERGY. Other modes pay gold tagged game.
        if (info.mode == 0)
        {
            AddGold(gold, ShoppingType.bonusGame);
            AddEnergy(GameParameter.LEVEL_BONUS_ENERGY);
        }
        else {
            AddGold(gold, ShoppingType.game);
        }
    }
    #endregion

    #region 角色状态
    /// <summary>
    /// 死亡
    /// </summary>
    /// <param name="type"></param>
    public void Die(DeadType type)
    {
        if (!IsPlaying)
        {
            return;
        }
        StageInfo currentInfo = GetCurrentLevelInfo();
        // Until tutorial_game reaches 5, deaths are ignored; so are head hits in mode-0 levels.
        // Neither case raises the die event.
        if (DataManger.Instance.getInt(DataManger.DataType.tutorial_game) < 5)
            return ;
        if (GetCurrentLevelInfo().mode == 0 && type == DeadType.headHit)
        {
            return;
        }
        if (die != null)
        {
            die(type);
        }
        PlayerController.instance.Die();

        // Mode-0 levels always end as result. Other levels ask the mode's Check whether the run is
        // a success or a fail.
        SuccessUIManger.TYPE rType = SuccessUIManger.TYPE.success;
        if ((currentInfo.mode == 0))
        {
            rType = SuccessUIManger.TYPE.result;
        }
        else
        {
            if (GameModels[currentModel].Check())
            {
                rType = SuccessUIManger.TYPE.success;
            }
            else
            {
                rType = SuccessUIManger.TYPE.fail;
            }
        }

        // Only edge and ground deaths play a sound here; headHit and timeOut play none.
        if (type == DeadType.hitEdge)
        {
            SoundManager.Instance.PlayingSoundOnce("board");
        }
        else if (type == DeadType.hitGroud)
        {
            SoundManager.Instance.PlayingSoundOnce("groud");
        }
        LevelEnd(rType);
    }

    /// <summary>
    /// 成功点
    /// </summary>
    public void Succeed()
    {
        if (!IsPlaying)
        {
            return;
        }

        if (succeed != null) {
            succeed();
        }
        // Touch input is cancelled before LevelEnd, here and in Fail and SpecialLevelEnd, while
        // Die calls PlayerController.Die instead.
        PlayerController.instance.CancelTouch();
        LevelEnd(SuccessUIManger.TYPE.success);
    }
    /// <summary>
    /// 失败
    /// </summary>
    public void Fail()
    {
        if (!IsPlaying)
        {
            return;
        }

        if (fail != null)
        {
            fail();
        }
        PlayerController.instance.CancelTouch();
        LevelEnd(SuccessUIManger.TYPE.fail);
    }
    /// <summary>
    /// 关卡结束
    /// </summary>
    public void SpecialLevelEnd()
    {
        if (!IsPlaying)
        {
            return;
        }
        PlayerController.instance.CancelTouch();
        LevelEnd(SuccessUIManger.TYPE.result);
    }
    #endregion

    //游戏结束逻辑:成功 失败 取消（通用）
    private void LevelEnd(SuccessUIManger.TYPE rType)
    {

        // Cleared first, so any later end call in the same run stops at its IsPlaying guard.
        IsPlaying = false;

        StageInfo info = GetCurrentLevelInfo();
        // Success saves progress and adds player experience, result only saves, and fail saves
        // nothing. Only success and fail are logged as win or lose.
        switch (rType)
        {
            case SuccessUIManger.TYPE.success:
                Singleton<FlurryLogger>.Instance.Win_Lose(info.Level + string.Empty, "win");
                saveLevel();

                PlayerController.instance.AddExp();
                break;
            case SuccessUIManger.TYPE.fail:
                Singleton<FlurryLogger>.Instance.Win_Lose(info.Level+string.Empty, "lose");
                break;
            case SuccessUIManger.TYPE.result:
                saveLevel();
                break;
        }
        // DiedRefresh runs for every kind of ending, before the delayed screen switch.
        GameModels[currentModel].DiedRefresh();

        SuccessUIManger.type = rType;
        //切换页面
        Handler.Instance.HandleDelay(delegate(Handler.Message msg)
        {
            // After one second the screen changes only if the UI is still in the game state. If
            // the player left during that second, both the switch and the mode's End are skipped.
            if (DoodleGameUIManager.Instance.CurrentState is GameState)
            {
                end();
                // The tryout offer shows once: a success on level 8 or later while playerTryout is
                // 1 clears the flag and opens the experience screen instead of the result.
                if (rType == SuccessUIManger.TYPE.success && DataManger.Instance.getInt(DataManger.DataType.playerTryout) == 1 && info.Level >= 8)
                {
                    DataManger.Instance.setInt(DataManger.DataType.playerTryout, 0);
                    DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_EXPERIENCE);
                }
                else
                {
                    DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_RESULT);
                }
            }

        }, 1f);
        //停止计时器音效
        SoundManager.Instance.StopSoundOnce("timeout");
        // The complete events are logged only for non-fail endings. levelFirstEnd moves the
        // same way levelFirstIN does.
        if (rType != SuccessUIManger.TYPE.fail) {
            int first_end = DataManger.Instance.getInt(DataManger.DataType.levelFirstEnd);

            if (info.Level == first_end)
            {
                first_end++;
                DataManger.Instance.setInt(DataManger.DataType.levelFirstEnd, first_end);
                Singleton<FlurryLogger>.Instance.Level_Frist_Complete(info.Level + string.Empty);
            }
            else
            {
                Singleton<FlurryLogger>.Instance.Level_Retry_Complete(info.Level + string.Empty);
            }
        }

    }

    //暂停
    public void Pause()
    {
        // With IsPlaying cleared, the ending calls do nothing until Resume or TipToStart.
        PlayerController.instance.Pause();
        IsPlaying = false;
    }

    //恢复
    public void Resume()
    {
        PlayerController.instance.Resume();
        IsPlaying = true;
        isResume = true;
    }

    //开始游戏提示
    public void TipToStart()
    {
        if (tipToStart != null)
        {
            tipToStart();
        }
        PlayerController.instance.Resume();
        IsPlaying = true;
        // Indexes the mode directly, so Play must have set a real model first.
        GameModels[currentModel].TipToStart();
    }

    #region 游戏货币
    //进入关卡
    public void InLevel(StageInfo stageInfo)
    {
        // The previous mode is quit before the loading screen shows and SceneLoader loads the new
        // stage.
        if (currentModel != GameModel.Null)
        {
            GameModels[currentModel].Quit();
        }
        // The fence is removed only for levels after the first.
        if (stageInfo.Level > 1) {
            TrampolineController.instance.DeleteFence();
        }
        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_LOADING);
        SceneLoader.Instance.StartLoadingLevel(stageInfo);

    }
    //加钱
    public void AddGold(int count, ShoppingType type)
    {
        // Zero or negative amounts are ignored and not logged.
        if (count <= 0)
        {
            return;
        }
        int gold = DataManger.Instance.getInt(DataManger.DataType.gold);
        DataManger.Instance.setInt(DataManger.DataType.gold, gold + count);
        AllUIManger.Instance.refresh(AllUIManger.GOLD_COLONY);
        Singleton<FlurryLogger>.Instance.Glod_Out(type.ToString());
    }
    //扣钱
    public bool CostGold(int count, ShoppingType type)
    {
        // Returns false and changes nothing for a non-positive cost or a short balance (300 gold
        // against a cost of 500). Otherwise it deducts, refreshes the gold display and logs the
        // spend.
        if (count <= 0)
        {
            return false;
        }
        int gold = DataManger.Instance.getInt(DataManger.DataType.gold);
        if (gold < count)
        {
            return false;
        }
        DataManger.Instance.setInt(DataManger.DataType.gold, gold - count);
        AllUIManger.Instance.refresh(AllUIManger.GOLD_COLONY);
        Singleton<FlurryLogger>.Instance.Gold_Spent(type.ToString(), count);
        return true;
    }

    //加体力
    public void AddEnergy(int count)
    {
        AddEnergy(count,false);
    }

    //加体力
    public void AddEnergy(int count,bool isExtra)
    {
        // When energyBuy is 1, adding energy does nothing.
        if (DataManger.Instance.getInt(DataManger.DataType.energyBuy) == 1)
        {
            return;
        }
        if (count <= 0)
        {
            return;
        }
        int energy = DataManger.Instance.getInt(DataManger.DataType.energy);
        energy += count;
        // Normal additions are capped at MAX_ENERGY, but extra ones may go past it: 11 + 2 stores
        // 12, or 13 with isExtra.
        if (energy >= GameParameter.MAX_ENERGY && (!isExtra))
        {
            energy = GameParameter.MAX_ENERGY;
        }
        DataManger.Instance.setInt(DataManger.DataType.energy, energy);
    }


    //扣体力
    public bool UseEnergy(int count)
    {
        // When energyBuy is 1, every use succeeds and nothing is deducted.
        if (DataManger.Instance.getInt(DataManger.DataType.energyBuy) == 1)
        {
            return true;
        }
        if (count <= 0)
        {
            return false;
        }
        int energy = DataManger.Instance.getInt(DataManger.DataType.energy);
        // On a shortfall nothing is deducted. The buy screen opens when CheckEnergyBuyTime returns
        // true, otherwise the energy screen; a true result from that check also restamps its time.
        if (energy < count)
        {
            if (CheckEnergyBuyTime())
            {
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGYBUY);
            }
            else
            {
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGY);
            }
            return false;
        }
        // energyTime is stamped only when spending from full or above: 12 → 11 stamps it, 11 → 10
        // does not.
        if (energy >= GameParameter.MAX_ENERGY)
        {
            DataManger.Instance.setLong(DataManger.DataType.energyTime, DateTime.UtcNow.Ticks);
        }
        energy -= count;

        DataManger.Instance.setInt(DataManger.DataType.energy, energy);
        return true;
    }
    #endregion


    /// <summary>
    /// 体力购买每日ＵＩ判断
    /// </summary>
    /// <returns></returns>
    public bool CheckEnergyBuyTime()
    {
        // Returns true at most once per DAILY_BUY_UI_TIME days and restamps the time each time it
        // does, so every true uses up the window. A stored 0 counts as never shown. For example, a
        // stamp 2 days old gives false, and one 3.5 days old gives true and restamps.
        if (DataManger.Instance.getInt(DataManger.DataType.energyBuy) == 1)
        {
            return false;
        }
        long current = DataManger.Instance.getLong(DataManger.DataType.energyBuyTime);
        if(current == 0){
            DataManger.Instance.setLong(DataManger.DataType.energyBuyTime, DateTime.UtcNow.Ticks);
            return true;
        }else{
            TimeSpan ts = new TimeSpan(DateTime.UtcNow.Ticks - current);
            if (ts.TotalDays >= GameParameter.DAILY_BUY_UI_TIME)
            {
                DataManger.Instance.setLong(DataManger.DataType.energyBuyTime, DateTime.UtcNow.Ticks);
                return true;
            }
            else
                return false;
        }

    }

}
