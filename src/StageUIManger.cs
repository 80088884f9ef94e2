/*
 * Builds and drives the level-select screen. init looks up one Cell for each of the 60 level
 * slots, spread over five pages of twelve. On its first visit, getIn loads the level table and
 * sorts it by level. Each visit then sets every cell's stars, clear mark and locks from the
 * highest unlocked level and the saved reward-level flags. It also totals the stars, refreshes
 * energy and may grant one star reward. Every sixth level is a reward level with its own lock and
 * countdown, and updata keeps the energy and countdown labels current. Button presses and drags
 * turn pages, open other screens, or start a level after its trampoline check and energy payment.
 * init must run before getIn, and getIn must run before any level button is handled, because both
 * fill the arrays those handlers index.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity;
using jalriNor.Excel;
using System;

/// <summary>
/// 关卡界面
/// </summary>
public class StageUIManger : UIMangerBase
{
    private bool isInited;

    /// <summary>
    /// One level slot on the page, holding the scene objects that the state methods switch on and
    /// off. Which fields get filled depends on whether the level number is a multiple of 6. Reward
    /// cells fill rewardLock, time_text and Lock. Ordinary cells fill Clear, Stars and Lock.
    /// SetState and setTime branch on isSpecial, so each one touches only the fields its kind
    /// filled.
    /// </summary>
    public class Cell
    { 
        public GameObject Root;
        public GameObject Clear;
        public GameObject[] Stars;
        private UILabel time_text;
        public GameObject rewardLock;
        public GameObject Lock;
        public bool isSpecial = false;
        /// <summary>
        /// index is the 1-based level number. The lock child is named after the slot on its page:
        /// level 14 gives (13 % 12) + 1 = 2, so the lock is stage_d2.
        /// </summary>
        public Cell(GameObject root,int index)
        {
            this.Root = root;
            isSpecial = (index % 6 == 0);
            if (index % 6 == 0)
            {
                rewardLock = Root.transform.FindChild("stage_challenge_gry").gameObject;
                time_text = Root.transform.FindChild("stage_challenge_gry/stage_level_txt_time").GetComponent<UILabel>();
                Root.transform.FindChild("stage_challenge_gry/stage_level_txt_level").GetComponent<UILabel>().text = "level " + index;
                Root.transform.FindChild("stage_challenge_yellow/stage_level_txt").GetComponent<UILabel>().text = "level " + index;
                Lock = Root.transform.FindChild("stage_d" + ((index-1)%EVERY_PAGE_COUNT+1)).gameObject;
            }
            else
            {
                Clear = Root.transform.Find("stage_clear").gameObject;
                Stars = new GameObject[3];
                // The array runs opposite to the child names: Stars[0] is stage_star3, so
                // setStar(1) shows stage_star3 alone.
                Stars[0] = Root.transform.FindChild("stage_starall/stage_star3").gameObject;
                Stars[1] = Root.transform.FindChild("stage_starall/stage_star2").gameObject;
                Stars[2] = Root.transform.FindChild("stage_starall/stage_star1").gameObject;
                Root.transform.FindChild("stage_level_txt").GetComponent<UILabel>().text = "level " + index;
                Lock = Root.transform.FindChild("stage_d" + ((index - 1) % EVERY_PAGE_COUNT + 1)).gameObject;
            }
        }
        /// <summary>
        /// Writes p seconds as zero-padded hh:mm:ss, on reward cells only. A p of zero or below
        /// leaves the previous text in place. For example, 3725 gives h 1, m 2 and s 5, shown as
        /// 01:02:05. Hours are not capped, so 100 hours shows 100:00:00.
        /// </summary>
        public void setTime(int p)
        { 
            if(!isSpecial)
                return;
            if (p > 0)
            {
                int s = p % 60;
                p /= 60;
                int m = p % 60;
                p /= 60;
                int h = p;
                time_text.text =  (h < 10 ? "0" + h : "" + h) +  ":" + (m < 10 ? "0" + m : "" + m)
                    + ":" + (s < 10 ? "0" + s : "" + s);
            }
        }
        /// <summary>
        /// Shows the first count stars: 0 hides all three, and 3 or more shows all three.
        /// </summary>
        private void setStar(int count)
        { 
            for(int i = 0; i < 3;i ++)
            {
                Stars[i].SetActiveRecursively(i < count);
            }
        }
        /// <summary>
        /// Sets the cell's look from its level row, the highest unlocked level and the reward flag
        /// array. In debug builds every cell is shown open, and ordinary cells also show three
        /// stars and the clear mark.
        /// </summary>
        public void SetState(StageInfo info,int unlockLevel,int[] levelGet)
        {

            if (GameParameter.DEBUG)
            {
                if (!isSpecial)
                {
                    setStar(3);
                    Clear.SetActiveRecursively(true);
                    Lock.SetActiveRecursively(false);
                }
                else
                {
                    rewardLock.SetActiveRecursively(false);
                    Lock.SetActiveRecursively(false);
                }
                return;
            }
            if (!isSpecial)
            {
                if (info.Level <= unlockLevel)
                {
                    setStar(info.star);
                    // The clear mark appears only with exactly three stars.
                    Clear.SetActiveRecursively(info.star == 3);
                    Lock.SetActiveRecursively(false);
                }
                else
                {
                    // A locked ordinary level shows three stars under its lock overlay, not its
                    // saved count.
                    setStar(3);
                    Clear.SetActiveRecursively(false);
                    Lock.SetActiveRecursively(true);
                }
            }
            else //是宝箱关卡
            {
                //如果是可到达这一关
                if (info.Level <= unlockLevel && GameManger.Instance.isTimeGet)
                {

                    // levelGet holds one flag per reward level at index level / 6 - 1, so level 6
                    // reads slot 0 and level 60 reads slot 9. A flag of 1 turns rewardLock on.
                    if (levelGet[ info.Level / 6-1] == 1)
                    {
                        rewardLock.SetActiveRecursively(true);
                    }
                    else
                    {
                        rewardLock.SetActiveRecursively(false);
                    }
                    Lock.SetActiveRecursively(false);
                }
                else
                {
                    // Without network time (isTimeGet false), an unlocked reward level still shows
                    // its lock.
                    rewardLock.SetActiveRecursively(false);
                    Lock.SetActiveRecursively(true);
                }
            }
        }
    }

    /// <summary>
    /// 这个界面总共几关
    /// </summary>
    private static int ALL_LEVEL_COUNT = 60;
    /// <summary>
    /// 其中每页有几关
    /// </summary>
    private static int EVERY_PAGE_COUNT = 12;

    //共几格子几页
    public static int ALL_PAGE_COUNT = 5;
    //Cell列表
    Cell[] cells;

    //当前第几页
    int currentPage = 1;

    //五个星星解锁关卡
    int[] star_unlock = new int[] { 0, 20, 21, 22, 23 };
    //能量图标
    GameObject energyFull;
    GameObject energyInfinite;
    //能量个数
    UILabel energyCount;
    //恢复时间倒计时
    UILabel energyTime;
    //存得的星星数量
    UILabel starCount;
    //页标点
    GameObject[] points;
    /// <summary>
    /// Scrolls the page groups. The values returned by LeftScroll and RightScroll become
    /// currentPage, and the callback passed in refreshes the page dots.
    /// </summary>
    PageScroll pageScroll;
    /// <summary>
    /// Star total over ordinary levels only, rebuilt on each getIn.
    /// </summary>
    int pageStarCount = 0;
    #region Handler
    public override void init()
    {
        // Slots are filled page by page: page i, slot j becomes cells[i * EVERY_PAGE_COUNT + j] and
        // shows level i * EVERY_PAGE_COUNT + j + 1.
        cells = new Cell[ALL_LEVEL_COUNT];
        points = new GameObject[ALL_PAGE_COUNT];
        for (int i = 0; i < ALL_PAGE_COUNT;i++ )
        {
            for (int j = 0; j < EVERY_PAGE_COUNT; j++)
            {
                // Slots are found by full scene path, using page i + 1 and slot j + 1, so the
                // hierarchy names must follow this pattern.
                GameObject root = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_groups/stage_group" + (i + 1) + "/stage_C1/stage_level_info" + (j + 1));
                Cell cell = new Cell(root, i * EVERY_PAGE_COUNT + j + 1);
                cells[i * EVERY_PAGE_COUNT + j] = cell; 
            }
        }
        //各种UI
        energyTime = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_energy/stage_time").GetComponent<UILabel>();
        energyCount = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_energy/stage_num").GetComponent<UILabel>();
        energyFull = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_energy/stage_full");
        starCount = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_star/stage_num").GetComponent<UILabel>();
        pageScroll = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_groups").GetComponent<PageScroll>();
        for (int i = 0; i < ALL_PAGE_COUNT; i++)
        {
            // The highlighted child of each page dot; setPage keeps only the current page's dot
            // active.
            points[i] = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_dian/stage_dian" + (i+1) + "/stage_dian_2"); 
        }
        energyInfinite = GameObject.Find("UI Root/Camera/Anchor/stagepanel/stage_energy/stage_infinite");
    }

    public override void getIn()
    {
        if (!isInited)
        {
            // The level table is loaded and sorted on the first visit only; later visits reuse
            // this list.
            stageInfos = getLevels();
            isInited = true;
        }
        // Without a table, nothing on the screen is updated.
        if (stageInfos == null)
            return;
        int unlock = DataManger.Instance.getInt(DataManger.DataType.levelUnlock);
        // Once the unlock value passes the last level, the screen opens on page 1.
        if (unlock > ALL_LEVEL_COUNT)
        {
            currentPage = 1;//最后看到第一页
        }
        else
        {
            // Example: unlock 13 gives page 2, and unlock 12 page 1, the page that holds it.
            currentPage = ((unlock - 1) / EVERY_PAGE_COUNT) + 1;//正好比当前值大1
        }
        pageScroll.SetPage(currentPage);
        setPage();
        int[] levelGetStates = getRewardLevelstates();
        pageStarCount = 0;
        // Cells and stageInfos are matched by position, so the sorted table needs at least 60
        // rows, and row i must be level i + 1.
        for (int i = 0; i < ALL_LEVEL_COUNT; i++)
        {
            cells[i].SetState(stageInfos[i],unlock,levelGetStates);
            if(!cells[i].isSpecial)
                pageStarCount += stageInfos[i].star;
        }
        // Pads the star total to three digits: 7 shows 007, 45 shows 045 and 120 shows 120.
        starCount.text = pageStarCount<10?"00"+pageStarCount:(pageStarCount < 100?"0"+pageStarCount:""+pageStarCount);
        refreshEnergy();
        // Only while the stage is the screen shown: a change already asked for (the rate prompt
        // over it) comes first, and the reward waits for the next time the stage shows.
        if (isShowStageRed() && DoodleGameUIManager.Instance.CurrentState is StageState)
        {
            getStarReward();
        }
        // Tutorial step 1 shows the stage tutorial; otherwise the feature view opens.
        if (DataManger.Instance.getInt(DataManger.DataType.tutorial_game) == 1)
            AllUIManger.Instance.ShowTutorial(TutorialManger.TutorialType.stage, 1, true);
        else
        {
            DoodlePlatform.ShowFeatureview();
        }
    }

 
    /// <summary>
    /// 获取每关开关状态
    /// </summary>
    /// <returns></returns>
    private int[] getRewardLevelstates()
    {
        // Reads the saved '#'-separated flags, one per reward level, and parses the first ten. The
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
    List<StageInfo> stageInfos;
    /// <summary>
    /// 获取排序好的关卡信息
    /// </summary>
    private List<StageInfo> getLevels()
    {
        List<StageInfo> info = DataManger.Instance.getDBTable<StageInfo>();
        // Sorts ascending by Level. List.Sort is not stable, so rows with the same Level may end
        // up in any order.
        info.Sort((StageInfo a,StageInfo b)=>{
            if (a.Level > b.Level)
                return 1;
            else if (a.Level < b.Level)
                return -1;
           return 0;
        });
        return info;
    }
    
    /// <summary>
    /// 按总星数判断是否有可领取的星星奖励
    /// </summary>
    private bool isShowStageRed()
    {
        // Totals stars over rows whose mode is not 0. It then walks the StarInfo tiers in table
        // order and stops at the first tier whose star_count is above that total.
        List<StageInfo> infos = DataManger.Instance.getDBTable<StageInfo>();
        int allStar = 0;
        for (int i = 0; i < infos.Count; i++)
        { 
            if(infos[i].mode != 0)//宝箱关没有星星
                allStar += infos[i].star;
        }
        int gotId = DataManger.Instance.getInt(DataManger.DataType.starReward);
        List<StarInfo> starInfos = DataManger.Instance.getDBTable<StarInfo>();
        int index = 0;
        for (index = 0; index < starInfos.Count; index++)
        {
            if (starInfos[index].star_count > allStar)
            {
                break;
            }
        }
        // A reward is due when more tiers are reached than the starReward count already claimed.
        // Example: with tiers at 10, 30 and 60 and a total of 25, the loop stops at index 1, so
        // with gotId 0 this returns true.
        return index > gotId;
    }
    /// <summary>
    /// Gives the next star reward tier: gold for "Coin", else the scene whose id price_id holds, and
    /// shows it on the congratulation screen.
    /// </summary>
    private void getStarReward()
    {
        // gotId is both the count of claimed tiers and the index of the next one, so it is read,
        // used and then advanced by one. Each call claims one tier even when several are due.
        int gotId = DataManger.Instance.getInt(DataManger.DataType.starReward);
        StarInfo reward = DataManger.Instance.getDBTable<StarInfo>()[gotId];
        DataManger.Instance.setInt(DataManger.DataType.starReward, gotId + 1);
        RewardUIManger.count = reward.count;
        if (reward.price_id == "Coin")
        {
            GameManger.Instance.AddGold(reward.count, GameManger.ShoppingType.star_reward);
            RewardUIManger.icon_name = RewardUIManger.gold;
        }
        else
        {
            // price_id is parsed as a float with the invariant culture and then cast to int, so
            // "12" and "12.0" both look up scene 12.
            SceneInfo scene = DataHelper.Instance.FindScene((int)float.Parse(reward.price_id, System.Globalization.CultureInfo.InvariantCulture));
            // The scene is marked as owned and saved before the congratulation screen opens.
            scene.get = true;
            DataManger.Instance.SaveDB(scene);
            RewardUIManger.icon_name = RewardUIManger.scene;
            RewardUIManger.reward_id = scene.id;
        }
        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_CONGRATULATION);
    }
    /// <summary>
    /// 刷新能量相关
    /// </summary>
    private void refreshEnergy()
    {
        // energyBuy equal to 1 means unlimited energy, and then only the infinite icon shows.
        // Otherwise the count shows, with the full icon at MAX_ENERGY or above and the countdown
        // below it.
        int infinity = DataManger.Instance.getInt(DataManger.DataType.energyBuy);
        energyInfinite.SetActiveRecursively(infinity == 1);
        energyCount.gameObject.SetActiveRecursively(infinity == 0);
        if (infinity == 1)
        {
            energyInfinite.SetActiveRecursively(true);
            energyCount.gameObject.SetActiveRecursively(false);
            energyFull.SetActiveRecursively(false);
            
            energyTime.gameObject.SetActiveRecursively(false);
        }
        else
        {
            int energyNum = DataManger.Instance.getInt(DataManger.DataType.energy);
            energyCount.text = energyNum + "";
            energyFull.SetActiveRecursively(energyNum >= GameParameter.MAX_ENERGY);
            energyTime.gameObject.SetActiveRecursively(energyNum < GameParameter.MAX_ENERGY);
            if (energyNum < GameParameter.MAX_ENERGY)
            {
                // The cast to int drops any fraction of a second from Energy_dTime.
                refreshEnergyTime((int)GameClock.Instance.Energy_dTime);
            }
        }
    }
    /// <summary>
    /// 刷新宝箱恢复时间
    /// </summary>
    private void refreshTime()
    {
       // Indices 5, 11, ..., 59 are levels 6, 12, ..., 60, the reward cells, and each gets the
       // same LevelReward_dTime countdown.
       for(int i = 5;i < ALL_LEVEL_COUNT;i += 6)
        {
            cells[i].setTime((int)GameClock.Instance.LevelReward_dTime);
        }
    }
    /// <summary>
    /// 刷新能量恢复时间
    /// </summary>
    /// <param name="p"></param>
    private void refreshEnergyTime(int p)
    { 
        // A value of zero or below leaves the last text on the label.
        if (p > 0)
        {
            int s = p % 60;
            p /= 60;
            int m = p % 60;
            // Hours are not shown, so a wait of an hour or more displays only minutes
            // and seconds, for example 3725 seconds shows "/02:05".
            energyTime.text = "/" + (m < 10 ? "0" + m : "" + m) + ":" + (s < 10 ? "0" + s : "" + s);
        }
    }
    //刷新
    public override void updata()
    {
        // Runs on each refresh, so the energy and countdown labels follow the clock.
        base.updata();
        refreshEnergy();
        refreshTime();
    }
    /// <summary>
    /// 标记点
    /// </summary>
    private void setPage()
    {
        for (int i = 0; i < ALL_PAGE_COUNT; i++)
        {
            // Pages are 1-based, so dot i lights up for page i + 1.
            points[i].SetActiveRecursively(currentPage == i + 1);
        }
    }
    public override void getOut()
    {
        // Tutorial step 2 is set when a level is picked, so its overlay is hidden when this screen
        // closes.
        if (DataManger.Instance.getInt(DataManger.DataType.tutorial_game) == 2)
            AllUIManger.Instance.HideTutorial();
        DoodlePlatform.HideFeatureview();
    }
    public override void pressButton(string button_name)
    {
        switch (button_name)
        {
            //体力
            case "stage_energy": 
                    // The energy screen opens only when energy is not unlimited.
                    if(DataManger.Instance.getInt(DataManger.DataType.energyBuy) !=1)
                        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGY);
                break;
            //加金币
            case "gold_add_button":
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
                break;
            //上一页
            case "stage_left_button":
                // currentPage takes whatever page the scroll lands on.
                currentPage =  pageScroll.LeftScroll(delegate
                {
                    setPage();
                });
                break;
            //下一页
            case "stage_right_button":
                currentPage = pageScroll.RightScroll(delegate
                {
                    setPage();
                });
                break;
            //回主界面
            case "stage_back_bg":
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_MAIN);
                break;
        }
        //某一关
        if (button_name.Contains("stage_level_info"))
        {
            // Slot names end in their 1-based slot number, and "stage_level_info" is 16 characters
            // long. So stage_level_info7 gives 7, which on page 2 selects stageInfos[18], level
            // 19.
            int index = int.Parse(button_name.Substring(16));
            StageInfo stageInfo = stageInfos[(currentPage-1) * EVERY_PAGE_COUNT + index-1];
            //是否需要播放
            if (stageInfo.trampoline != 0)
            {
                TrampolineInfo trampoline = findTrampoline(stageInfo.trampoline);
                //是否已播过
                if (trampoline != null && trampoline.get == true)
                {
                    if (stageInfo != null)
                    {
                        // UseEnergy is called first, so debug builds still spend energy when there
                        // is enough, and the level starts either way.
                        if (GameManger.Instance.UseEnergy(stageInfo.energy) || GameParameter.DEBUG)
                        {
                            GameManger.Instance.InLevel(stageInfos[(currentPage - 1) * EVERY_PAGE_COUNT + index - 1]);
                        }
                    }
                }
                else
                {
                    DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_NEED);
                    NeedUIManger.level_count = stageInfo.Level;
                }
            }
            else
            {
                if (stageInfo != null)
                {
                    if (GameManger.Instance.UseEnergy(stageInfo.energy) || GameParameter.DEBUG)
                    {
                        GameManger.Instance.InLevel(stageInfos[(currentPage - 1) * EVERY_PAGE_COUNT + index - 1]);
                    }
                }
            }
            // Picking any level moves tutorial step 1 to step 2, even if the level did not start.
            if (DataManger.Instance.getInt(DataManger.DataType.tutorial_game) == 1)
            {
                DataManger.Instance.setInt(DataManger.DataType.tutorial_game, 2);
            }
        }
        //宝箱关
        if (button_name.Contains("stage_d"))
        {
            int last_unlockLevel = DataManger.Instance.getInt(DataManger.DataType.levelUnlock);
            // The lock's number is its slot 1..12 on the current page, so stage_d12 on page 2 is
            // level 24.
            int index = (currentPage - 1) * EVERY_PAGE_COUNT + jalriNor.Utils.StringUtils.OnlyInteger(button_name);
            // Only an unlocked reward level tapped without network time shows the toast; other
            // lock taps do nothing here.
            if (index % 6 == 0 && last_unlockLevel >= index && !GameManger.Instance.isTimeGet)
            {
                DoodlePlatform.showTotast("Network Connection Required.");
            }
        }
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
    public override void drag(string button_name,Vector2 delta)
    {
        base.drag(button_name,delta);
        // Only names containing "stage" are handled.
        if (!button_name.Contains("stage"))
            return;
        // A horizontal drag longer than a twentieth of the screen width turns the page: a
        // rightward drag goes to the previous page and a leftward drag to the next.
        if (delta.x > Screen.width / 20)
        {
          currentPage =   pageScroll.LeftScroll(delegate
            {
                setPage();
            });
        }
        else if (delta.x < -Screen.width / 20)
        {
            currentPage =  pageScroll.RightScroll(delegate
            {
                setPage();
            });
        }
    }
    #endregion
}
