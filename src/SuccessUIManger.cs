/*
 * Runs the end-of-level screen in one of three layouts chosen by the static type: fail, a plain
 * result, or a star result. getIn shows the matching root and plays a sound. It then shows gold,
 * made of the level's base reward (doubled when isFirst3Star is set) plus gold picked up in play.
 * The plain result also saves the reward-level flag. Buttons leave for the store or spin screens,
 * replay after paying energy, go back, or move to the next level. For the next level, checkNext
 * decides whether it may start and, if not, has already left this screen. init must run before
 * getIn.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;
using System;
using System.Collections.Generic;

/// <summary>
/// 胜利界面
/// </summary>
public class SuccessUIManger : UIMangerBase
{
    public GameObject fail_root;
    public GameObject result_root;
    public GameObject success_root;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject firstClear;

    public GameObject result_add_gold;
    public GameObject succeed_add_gold;

    public GameObject success_next;
    public GameObject result_next;

    public UILabel succeed_reward;
    public UILabel result_reward;
    //失败，普通，得星
    public enum TYPE { fail,result,success};
    /// <summary>
    /// getIn reads this to pick the layout; it keeps its value until changed, and the default is
    /// result.
    /// </summary>
    public static TYPE type = TYPE.result;
    public override void init()
    {
        fail_root = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_failed");
        result_root = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_jiesuan");
        success_root = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success");
        succeed_reward = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_coin/success_num").GetComponent<UILabel>();

        // star1 to star3 are the children b2, b1 and b3, in that order, as handed to
        // StartStarSAction.
        star1 = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_star/success_star2/success_star_b2");
        star2 = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_star/success_star2/success_star_b1");
        star3 = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_star/success_star2/success_star_b3");

        success_next = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_next");
        result_next = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_jiesuan/success_next");
        firstClear = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_first_time");

        result_reward = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_jiesuan/success_coin/success_num").GetComponent<UILabel>();
        result_add_gold = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_jiesuan/success_coin/gold_add_action");
        succeed_add_gold = GameObject.Find("UI Root/Camera/Anchor/successpanel/success_success/success_coin/gold_add_action");
    }

    public override void getIn()
    {

        // Only the root that matches type is left active.
        fail_root.SetActiveRecursively(type == TYPE.fail);
        result_root.SetActiveRecursively(type == TYPE.result);
        success_root.SetActiveRecursively(type == TYPE.success);
        //使用的关卡配置
        StageInfo info = GameManger.Instance.GetCurrentLevelInfo();
        //胜利基础奖励
        int base_reward_gold = info.level_reward;
        //游戏中拿到的奖励
        int reward_gold = GameManger.Instance.GetCurrentGameModel().GetGold();
        //是否为首通
        bool isFirst = GameManger.Instance.isFirst3Star;
        //得到的总奖励
        int reward = (isFirst ? 2 * base_reward_gold : base_reward_gold) + reward_gold;
        // reward is shown only by the star layout. Example: a base of 50 with isFirst set and 30
        // picked up gives 2 × 50 + 30 = 130.
        switch (type)
        {
            //失败
            case TYPE.fail:
                SoundManager.Instance.PlayingSoundOnce("hit");
                break;
            //普通
            case TYPE.result:
                SoundManager.Instance.PlayingSoundOnce("win");
                // The next button is hidden on the last level.
                result_next.SetActiveRecursively(info.Level < GameManger.MAX_LEVEL_COUNT);
                result_reward.text = "+" + base_reward_gold;
                // Only this layout saves the reward-level flag, and saveLevelReward does nothing
                // for rows whose mode is not 0.
                saveLevelReward();//保存过关记录
                if (reward_gold == 0)
                {
                    result_add_gold.SetActiveRecursively(false);
                }
                else
                {
                    result_add_gold.GetComponent<UILabel>().text = "+" + reward_gold;
                    UIActionManger.Instance.ShowAddManyGoldAction(result_add_gold);
                    // The label first shows the base and, after a delay of 1, the sum: with a base
                    // of 50 and 30 picked up, it goes from +50 to +80.
                    Handler.Instance.HandleDelay((Handler.Message _) =>
                    {
                        result_reward.text = "+" + (reward_gold + base_reward_gold);
                    }, 1);
                }
               
                    break;
            //得星
            case TYPE.success:
                SoundManager.Instance.PlayingSoundOnce("win"); 
                succeed_reward.text = "+" + base_reward_gold;
                int star = GameManger.Instance.GetCurrentStarCount();
                UIActionManger.Instance.StartStarSAction(star1, star2, star3, firstClear, star, isFirst, succeed_add_gold, succeed_reward, reward, base_reward_gold);
                success_next.SetActiveRecursively(info.Level < GameManger.MAX_LEVEL_COUNT);
                if (reward_gold == 0)
                {
                    succeed_add_gold.SetActiveRecursively(false);
                }
                else
                {
                    succeed_add_gold.GetComponent<UILabel>().text = "+" + reward_gold;
                    UIActionManger.Instance.ShowAddManyGoldAction(succeed_add_gold);
                    // The star layout ends on reward, which includes the isFirst doubling, while
                    // the plain layout ends on base plus pickups.
                    Handler.Instance.HandleDelay((Handler.Message _) =>
                    {
                        succeed_reward.text = "+" + reward;
                    },1);
                }
              
                    break;
        } 
        // Tutorial step 3 shows the success tutorial, and getOut then moves it to step 4.
        if(DataManger.Instance.getInt(DataManger.DataType.tutorial_game) == 3)
        {
            AllUIManger.Instance.ShowTutorial(TutorialManger.TutorialType.success,2,true);
        }
        //保存任务状态
        TaskStatistics.Instance.SaveTask();
        //显示广告
        Handler.Instance.HandleDelay((Handler.Message _) =>
        {
            GameManger.Instance.ShowAd();
        }, 0.2f);
        DoodlePlatform.ShowFeatureview();
        
    }
    /// <summary>
    /// 存过关记录
    /// </summary>
    private void saveLevelReward()
    {
        StageInfo info = GameManger.Instance.GetCurrentLevelInfo();
        // Only mode 0 rows, the reward levels, set their flag: level 18 sets slot 2 to 1. All ten
        // flags are then joined back with '#' in their order, for example 0#0#1#0#0#0#0#0#0#0.
        if (info.mode == 0)
        {
            int[] keys = getRewardLevelstates();
            int index = info.Level / 6 - 1;
            if (keys[index] == 0)
            { 
                keys[index] = 1;
            } 
            string res = "";
            for (int i = 0; i < keys.Length-1; i++)
            {
                res += keys[i] +"#";
            }
            res += keys[keys.Length - 1] ;
            DataManger.Instance.setString(DataManger.DataType.rewardLevelGet, res);
        }
    }
    /// <summary>
    /// 检查是否可以继续游戏
    /// </summary>
    /// <returns></returns>
    private bool checkNext()
    {
        #region
        // Decides whether the next level can start straight from this screen. Every false path has
        // already called Last and Back, so callers simply stop.
        StageInfo self = GameManger.Instance.GetCurrentLevelInfo();
        // At or past the last level, there is no next level.
        if (self.Level >= GameManger.MAX_LEVEL_COUNT)
        {
            DoodleGameUIManager.Instance.Last();
            GameManger.Instance.Back();
            return false;
        } 
        int curr = DataManger.Instance.getInt(DataManger.DataType.levelUnlock);
        //存读接去的一关信息
        StageInfo infoNext = findLevel(self.Level + 1);
        // The next level is playable only if levelUnlock has reached its number.
        if (curr >= self.Level + 1)
        {
            //是否为宝箱关
            if ((self.Level + 1) % 6 == 0)
            {
                //未联网不能进入
                if (!GameManger.Instance.isTimeGet)
                {
                    DoodleGameUIManager.Instance.Last();
                    GameManger.Instance.Back();
                    DoodlePlatform.showTotast("Network Connection Required.");
                    return false;
                }
                int[] keys = getRewardLevelstates();
                int index = (self.Level+1) / 6 - 1;
                if (index >= 0 && index < 10 && keys[index] == 0)
                { 
                    return true;
                } 
                DoodleGameUIManager.Instance.Last();
                GameManger.Instance.Back();
                return false;
            }
            else
            {
                //没有动画，直接播放
                if (infoNext.trampoline == 0)
                {
                    return true;
                }
                //有动画查看
                TrampolineInfo trampoline = findTrampoline(infoNext.trampoline);
                //看过动画然后直接进入这关
                if (trampoline != null && trampoline.get == true)
                {
                    return true;
                }
                //没看过动画，回到关卡界面打开需要界面
                else
                {
                    // A trampoline not yet marked get returns to the stage screen first and then
                    // opens the need screen for that level, in that order inside Back's callback.
                    DoodleGameUIManager.Instance.Last();
                    GameManger.Instance.Back(delegate
                    {
                        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STAGE);
                        NeedUIManger.level_count = infoNext.Level;
                        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_NEED);
                    });
                    return false;
                } 
            } 
        }
        //没有解锁，回到主界面
        else
        {
            DoodleGameUIManager.Instance.Last();
            GameManger.Instance.Back();
            return false;
        }
        #endregion
    }
    /// <summary>
    /// Linear search of the trampoline table by id; returns null when no row matches.
    /// </summary>
    private TrampolineInfo findTrampoline(int index)
    {
        List<TrampolineInfo> infos = DataManger.Instance.getDBTable<TrampolineInfo>();
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].id == index)
            {
                return infos[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 获取每关开关状态
    /// </summary>
    /// <returns></returns>
    private int[] getRewardLevelstates()
    {
        // Reads the '#'-separated flags, one per reward level, and parses the first ten. The
        // string needs at least ten numeric parts, or the indexing or int.Parse throws.
        string keystring = DataManger.Instance.getString(DataManger.DataType.rewardLevelGet);
        string[] keys;
        keys = keystring.Split('#');
        int[] results = new int[10];
        for (int i = 0; i < 10; i++)
        {
            results[i] = int.Parse(keys[i]);
        }
        return results;
    }
    /// <summary>
    /// 查关卡号对应的关卡信息
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private StageInfo findLevel(int index)
    {
        // Searches by Level value rather than by position, so it does not depend on table order;
        // returns null when the level is missing.
        List<StageInfo> infos = DataManger.Instance.getDBTable<StageInfo>();      
        for (int i = 0; i < infos.Count; i++)
        {
            if (infos[i].Level == index)
            {
                return infos[i];
            }
        }
        return null;
    }
    public override void getOut()
    {
        // Leaving at tutorial step 3 moves the tutorial to step 4 and hides its overlay.
        if (DataManger.Instance.getInt(DataManger.DataType.tutorial_game) == 3)
        {
            DataManger.Instance.setInt(DataManger.DataType.tutorial_game, 4);
            AllUIManger.Instance.HideTutorial();
        }
        DoodlePlatform.HideAds();
        DoodlePlatform.HideFeatureview();
    }

    public override void pressButton(string button_name)
    {
        base.pressButton(button_name);
        switch (button_name)
        {
            // Store and spin both leave the level first and then open their screen in Back's
            // callback.
            case "success_store":
                DoodleGameUIManager.Instance.Last();
                GameManger.Instance.Back(delegate 
                {
                    DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
                }); 
                break;
            case "success_spin":
                DoodleGameUIManager.Instance.Last();
                GameManger.Instance.Back(delegate 
                {
                    DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_SPIN);
                }); 
                break;
            //重玩
            case "success_replay":
            case "success_retry":
                // Replay compares the saved energy with the level's cost before spending it.
                // Without enough energy, it returns to the stage screen and opens the energy-buy
                // screen when CheckEnergyBuyTime is true, or the energy screen otherwise.
                StageInfo info = GameManger.Instance.GetCurrentLevelInfo();
                if (info != null)
                {
                    int energyNum = DataManger.Instance.getInt(DataManger.DataType.energy);
                    if (info.energy <= energyNum)
                    {
                        
                        GameManger.Instance.UseEnergy(info.energy);
                        GameManger.Instance.Replay();
                    }
                    else
                    {
                        DoodleGameUIManager.Instance.Last();
                        GameManger.Instance.Back(delegate
                        {
                            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STAGE);
                            if (GameManger.Instance.CheckEnergyBuyTime())
                            {
                                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGYBUY);
                            }
                            else
                            {
                                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGY);
                            }
                            //体力不够打开
                        }); 
                    } 
                } 
                break;
            //下一关
            case "success_next":
                StageInfo currentInfo = GameManger.Instance.GetCurrentLevelInfo();
                // nextInfo is looked up before checkNext runs, since checkNext may already have
                // left the screen.
                StageInfo nextInfo = findLevel(currentInfo.Level + 1);
                if (checkNext())
                {
                    if (nextInfo != null)
                    {
                        int energyNum = DataManger.Instance.getInt(DataManger.DataType.energy);
                        // This path has no debug bypass, and a shortage returns to the stage
                        // screen and then opens the energy screen.
                        if (nextInfo.energy <= energyNum)
                        {
                            GameManger.Instance.UseEnergy(nextInfo.energy);
                            PlayerController.instance.Stop();
                            List<StageInfo> stageInfos = DataManger.Instance.getDBTable<StageInfo>();
                            // The next level is taken by position, so level n is read at index n -
                            // 1. The table order must therefore match the level numbers.
                            int nextIndex = currentInfo.Level + 1;
                            if (nextIndex <= stageInfos.Count)
                            {
                                GameManger.Instance.InLevel(stageInfos[nextIndex-1]);
                            }
                        }
                        else
                        {
                            DoodleGameUIManager.Instance.Last();
                            GameManger.Instance.Back(delegate
                            {
                                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STAGE);
                                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGY);
                                //体力不够打开
                            });
                        } 
                    } 
                }
                break;
            case "success_quit":
            case "success_back":
            case "success_close":
                // All three buttons simply leave for the previous screen.
                DoodleGameUIManager.Instance.Last();
                GameManger.Instance.Back();
                break;
        }
    }
}
