/*
 * Shows achievements as three groups of up to four, on three scrolling panels that hold the
 * previous, current and next group with wraparound, and pays out an entry's next reward tier when
 * it is tapped. refreshDataAndUI reads the Achievement table, sorts it by id, splits it into
 * DataGroup objects, picks the first group with a claimable entry and fills the panels. LeftScroll
 * and RightScroll move the 1-based currentTaskGroup and reload one panel once PanelScroll finishes
 * animating. getReward grants the tapped entry's reward, marks the tier claimed and rebuilds
 * everything. TaskGroupPanel and TaskPage turn a DataGroup into labels, icons, stars and a
 * progress bar.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using DoodleMan;
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Unity;

public class TaskUIManger : UIMangerBase
{
    /// <summary>
    /// Number of groups, and the wrap point for currentTaskGroup, which runs 1..3.
    /// </summary>
    private static int ALL_GROUP_COUNT = 3;
    private PanelScroll panelScroll;
    DataGroup[] dataGroups;
    private GameObject[] points;
    /// <summary>
    /// 1-based index of the group on the middle panel; dataGroups is 0-based, so the current group
    /// is dataGroups[currentTaskGroup - 1].
    /// </summary>
    private int currentTaskGroup = 1;

    /// <summary>
    /// Panel wrappers for task_group1..3, in that order; the array is allocated in init but filled
    /// in refreshDataAndUI, and refilled on every refresh.
    /// </summary>
    TaskGroupPanel[] taskGroupPanels;
    private static bool isInited = false;
    public override void init()
    {
        panelScroll = GameObject.Find("UI Root/Camera/Anchor/taskpanel/task_part/task_groups").GetComponent<PanelScroll>();
        dataGroups = new DataGroup[ALL_GROUP_COUNT];
        for (int i = 0; i < ALL_GROUP_COUNT; i++)
        {
            dataGroups[i] = new DataGroup();
        }
        taskGroupPanels = new TaskGroupPanel[3];
        points = new GameObject[ALL_GROUP_COUNT];
        for (int a = 0; a < ALL_GROUP_COUNT; a++)
        {
            // One page dot per group: the stage_dian_2 child under stage_dian1..3, toggled by
            // setPagePoint.
            points[a] = GameObject.Find("UI Root/Camera/Anchor/taskpanel/task_part/stage_dian/stage_dian" + (a + 1) + "/stage_dian_2");
        }
    }

    public override void getIn()
    {
        refreshDataAndUI();
    }

    /// <summary>
    /// A tier is claimable when fewer than three rewards were taken (CurGet 0..2) and progress
    /// CurPha has reached the threshold for the next tier. Example with Pha1 10, Pha2 20, Pha3 30
    /// and CurPha 25: with CurGet 1 the Pha2 check passes and it returns true; with CurGet 2 the
    /// Pha3 check fails and it returns false. DataGroup and TaskPage carry the same rule.
    /// </summary>
    protected bool checkTaskStatus(Achievement a)
    {
        if (a.CurPha < a.Pha1)
        {
            //进度尚未开放
            return false;
        }
        if (a.CurGet >= 3)
        {
            //奖励已领取完
            return false;
        }
        if (a.CurPha >= a.Pha1 && a.CurGet < 1)
        {
            return true;
        }
        if (a.CurPha >= a.Pha2 && a.CurGet < 2)
        {
            return true;
        }
        if (a.CurPha >= a.Pha3 && a.CurGet < 3)
        {
            return true;
        }
        return false;
    }

    public override void getOut()
    {
        
    }

    public void LeftScroll()
    {
        // Scrolls are dropped while PanelScroll is not set up or still animating, so repeated taps
        // or drag events move currentTaskGroup at most once per animation.
        if (!panelScroll.isInited || panelScroll.isInAction)
        {
            return;
        }
        currentTaskGroup--;
        // Wraps 1 back to 3: 1→0→3.
        currentTaskGroup = currentTaskGroup == 0 ? ALL_GROUP_COUNT : currentTaskGroup;
        panelScroll.LeftScroll(delegate
        {
            // Runs after the animation. The panel at panelScroll.index gets the group before the
            // new current one, wrapping to the last group when current is 1; for example, a new
            // current of 1 loads dataGroups[2].
            if (currentTaskGroup == 1)
            {
                changeTaskGroup(panelScroll.index, dataGroups[ALL_GROUP_COUNT-1]);
            }
            else
            {
                changeTaskGroup(panelScroll.index, dataGroups[currentTaskGroup - 2]);
            }
            setPagePoint();
        });
    }

    public void RightScroll()
    {
        if (!panelScroll.isInited || panelScroll.isInAction)
        {
            return;
        }
        currentTaskGroup++;
        // Wraps 3 forward to 1.
        currentTaskGroup = currentTaskGroup > ALL_GROUP_COUNT ? 1 : currentTaskGroup;
        panelScroll.RightScroll(delegate
        {
            // Mirror of LeftScroll: the panel at panelScroll.index gets the group after the new
            // current one, wrapping to dataGroups[0] when current is 3.
            if (currentTaskGroup == ALL_GROUP_COUNT)
            {
                changeTaskGroup(panelScroll.index, dataGroups[0]);
            }
            else
            {
                changeTaskGroup(panelScroll.index, dataGroups[currentTaskGroup]);
            }
            setPagePoint();
        });
    }

    private void setPagePoint()
    {
        for (int i = 0; i < ALL_GROUP_COUNT; i++)
        {
            // Only the dot for currentTaskGroup is active; points is 0-based, hence i+1.
            points[i].SetActiveRecursively(currentTaskGroup == i+1);
        }
    }

    /// <summary>
    /// 将三个面板的UI初始化，在现有基础上更换显示数据
    /// </summary> 
    /// <param name="index">0左1中2右</param>
    /// <param name="infos"></param>
    private void changeTaskGroup(int index, DataGroup infos)
    {
        taskGroupPanels[index].changUI(infos);
    }

    public override void pressButton(string button_name)
    {
        switch (button_name)
        {
            case "left":
                LeftScroll();
                break;
            case "right":
                RightScroll();
                break;
            case "task_panel1":
            case "task_panel2":
            case "task_panel3":
            case "task_panel4":
                // "task_panel" is ten characters, so Substring(10) yields the digit: "task_panel3"
                // gives 3, a 1-based slot in the current group.
                int index = int.Parse(button_name.Substring(10));
                getReward(index);
                break;
        }
    }

    private void refreshDataAndUI()
    {
        List<Achievement> list = SingletonScript<DataManger>.Instance.getDBTable<Achievement>();
        // Ascending id order fixes which group and slot each achievement lands in.
        list.Sort(delegate(Achievement a, Achievement b)
        {
            if (a.id > b.id)
                return 1;
            if (a.id < b.id)
                return -1;
            return 0;
        });
        for (int i = 0; i < ALL_GROUP_COUNT; i++)
        {
            dataGroups[i].Clear();
        }
        int count = 0;
        for (int i = 0; i < list.Count; i++)
        {
            Achievement info = list[i];
            // count/4 puts achievements four to a group in id order: items 0–3 in group 0, 4–7 in
            // group 1, 8–11 in group 2.
            dataGroups[count/4].addTask(info);
            count++;
        }
        // Panels are looked up again on each refresh; each TaskPage constructor finds all its
        // children by path.
        for (int i = 0; i < 3; i++)
        {
            Transform trans = GameObject.Find("UI Root/Camera/Anchor/taskpanel/task_part/task_groups/task_group" + (i + 1)).transform;
            taskGroupPanels[i] = new TaskGroupPanel(trans);
        }

        isInited = true;
        
        // Picks the lowest-index group with a claimable entry; if none has one, currentTaskGroup
        // keeps its previous value.
        for (int i = 0; i < dataGroups.Length; i++)
        {
            if (dataGroups[i].CheckTask())
            {
                currentTaskGroup = i + 1;
                break;
            }
        }

        panelScroll.init();
        // Fills panels 0, 1 and 2 with the previous, current and next groups. With
        // currentTaskGroup 1, panel 0 gets dataGroups[2], panel 1 gets dataGroups[0] and panel 2
        // gets dataGroups[1].
        if (panelScroll.isInited)
        {
            if (currentTaskGroup == 1)
            {
                changeTaskGroup(0, dataGroups[ALL_GROUP_COUNT-1]);
            }
            else
            {
                changeTaskGroup(0, dataGroups[currentTaskGroup - 2]);
            }
            changeTaskGroup(1, dataGroups[currentTaskGroup - 1]);
            if (currentTaskGroup == ALL_GROUP_COUNT)
            {
                changeTaskGroup(2, dataGroups[0]);
            }
            else
            {
                changeTaskGroup(2, dataGroups[currentTaskGroup]);
            }
        }
        setPagePoint();
        
        // After 0.1 seconds the same init and fill run again, using currentTaskGroup as it stands
        // at that moment.
        SingletonScript<Handler>.Instance.HandleDelay(delegate
        {
            //重新初始化仅仅是为了修正View的位置
            panelScroll.init();
            if (panelScroll.isInited)
            {
                if (currentTaskGroup == 1)
                {
                    changeTaskGroup(0, dataGroups[ALL_GROUP_COUNT - 1]);
                }
                else
                {
                    changeTaskGroup(0, dataGroups[currentTaskGroup - 2]);
                }
                changeTaskGroup(1, dataGroups[currentTaskGroup - 1]);
                if (currentTaskGroup == ALL_GROUP_COUNT)
                {
                    changeTaskGroup(2, dataGroups[0]);
                }
                else
                {
                    changeTaskGroup(2, dataGroups[currentTaskGroup]);
                }
            }
        }, 0.1f);
    }

    /// <summary>
    /// 获取奖励
    /// </summary>
    /// <param name="index"></param>
    private void getReward(int index)
    {
        // index is 1..4 and names a slot in the middle group. The tier paid is picked by CurGet: 0
        // → Rew1, 1 → Rew2, 2 → Rew3.
        Achievement info = dataGroups[currentTaskGroup - 1].GetTaskInfo(index);
        //目标是否达到了可领取奖励的标准
        if (!checkTaskStatus(info))
            return;

        string reward = string.Empty;
        switch (info.CurGet)
        {
            case 0:
                reward = info.Rew1;break;
            case 1:
                reward = info.Rew2;break;
            case 2:
                reward = info.Rew3;break;
        }

        // An empty reward string returns here without advancing CurGet.
        if (string.IsNullOrEmpty(reward))
        {
            return;
        }

        // Reward strings have the form type#id#count with exactly three parts. "tricks", "scene"
        // and "tram" read the id from the second part; "coin" reads the amount from the third, so
        // "coin#0#500" adds 500 gold.
        string[] datas = reward.Split('#');
        if (datas.Length != 3)
        {
            Debug.LogError("奖励配置错误");
            return;
        }
        // A first part other than these four grants nothing here, but the tier is still counted as
        // claimed after the switch.
        switch (datas[0])
        {
            case "tricks":
                int trickId = int.Parse(datas[1]);
                TricksInfo ti = SingletonScript<DataHelper>.Instance.FindTrick(trickId);
            	// Values for a newly won trick; they are overwritten below when the trick is
            	// already owned.
            	RewardUIManger.icon_name = RewardUIManger.action;
            	RewardUIManger.count = 1;
                // An owned trick becomes GameParameter.TRICK_TO_GOLD gold, and old_icon_name and
                // old_count record the trick it replaced. reward_id is set only when the trick is
                // new.
                if (ti.Get)
                {
                    //已经获得过这个技能了 则 获得相加的金币
                    SingletonScript<GameManger>.Instance.AddGold(GameParameter.TRICK_TO_GOLD, GameManger.ShoppingType.repeated);
                    RewardUIManger.icon_name = RewardUIManger.gold;
                    RewardUIManger.count = GameParameter.TRICK_TO_GOLD;
                    RewardUIManger.old_icon_name = RewardUIManger.action;
                    RewardUIManger.old_count = 1;
                }
                else
                {
                    RewardUIManger.reward_id = trickId;
                    ti.Get = true;
                    SingletonScript<DataManger>.Instance.SaveDB(ti);
                }
                break;
            case "scene":
                int sceneId = int.Parse(datas[1]);
                //播出动画 场景技能
                RewardUIManger.icon_name = RewardUIManger.scene;
                RewardUIManger.count = 1;
                SceneInfo si = SingletonScript<DataHelper>.Instance.FindScene(sceneId);
                if (si != null)
                {
                    // Unlike tricks and trampolines, a scene reward has no already-owned branch:
                    // it is marked as got and saved either way.
                    si.get = true;
                }

                RewardUIManger.reward_id = sceneId;
                SingletonScript<DataManger>.Instance.SaveDB(si);
                break;
            case "coin":
                //获得一定数量的金币
                int goldCount = int.Parse(datas[2]);
                SingletonScript<GameManger>.Instance.AddGold(goldCount, GameManger.ShoppingType.task);
                RewardUIManger.icon_name = RewardUIManger.gold;
                RewardUIManger.count = goldCount;
                break;
            case "tram":
                    int trampolineId = int.Parse(datas[1]);
                    TrampolineInfo ttti = SingletonScript<DataHelper>.Instance.FindTrampoline(trampolineId);
                // Same pattern as tricks: an owned trampoline becomes
                // GameParameter.TRAMPOLINE_TO_GOLD gold. A new one is marked, saved and counted
                // once under RichOne in TaskStatistics.
                if (ttti.get)
                {//已经获得过这个弹床了 则 获得相加的金币
                    SingletonScript<GameManger>.Instance.AddGold(GameParameter.TRAMPOLINE_TO_GOLD, GameManger.ShoppingType.repeated);
                    RewardUIManger.icon_name = RewardUIManger.gold;
                    RewardUIManger.count = GameParameter.TRAMPOLINE_TO_GOLD;
                    RewardUIManger.old_icon_name = RewardUIManger.trampoline;
                    RewardUIManger.old_count = 1;
                }
                else
                {
                    RewardUIManger.icon_name = RewardUIManger.trampoline;
                    RewardUIManger.count = 1;
                    RewardUIManger.reward_id = trampolineId;
                    ttti.get = true;
                    SingletonScript<DataManger>.Instance.SaveDB(ttti);
                    SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.RichOne, 1);

                }
                break;
        }

        //领取奖励
        info.CurGet++;
        //任务完成
        SingletonScript<DataManger>.Instance.SaveDB(info);
        //播动画
        SingletonScript<DoodleGameUIManager>.Instance.Next(DoodleGameUIManager.STATE_CONGRATULATION);
        // Rebuilding can move currentTaskGroup to another group, because the first group with a
        // claimable entry wins.
        refreshDataAndUI();
    }

    public override void drag(string button_name, Vector2 delta)
    {
        // Any name containing "task" counts as a panel drag. The threshold is Screen.width / 40 in
        // integer division, 20 pixels on an 800-pixel-wide screen. Dragging right scrolls to the
        // previous group and dragging left to the next.
        if (button_name.Contains("task"))
        {
            if (delta.x > Screen.width / 40)
            {
                LeftScroll();
            }

            if (delta.x < -Screen.width / 40)
            {
                RightScroll();
            }
        }
        else if (button_name == "gold_add_button")
        {
            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
        }

    }

    /// <summary>
    /// Fixed block of four achievement slots filled in order; slots never filled stay null and
    /// TaskPage hides them.
    /// </summary>
    public class DataGroup
    {
        public Achievement[] tasks;

        private int count;

        public DataGroup()
        {
            tasks = new Achievement[4];
        }

        public void addTask(Achievement info)
        {
            // A fifth or later task is dropped.
            if (count >= 4)
            {
                return;
            }
            tasks[count] = info;
            count++;
        }

        /// <summary>
        /// 1-based: indexes 1..4 map to slots 0..3, and anything else returns null.
        /// </summary>
        public Achievement GetTaskInfo(int index)
        {
            if (index > 0 && index < 5)
            {
                return tasks[index - 1];
            }
            return null;
        }

        public void Clear()
        {
            // Replaces the array and resets the fill position, so addTask starts again at slot 0.
            tasks = new Achievement[4];
            count = 0;
        }

        /// <summary>
        /// True if any filled slot is claimable; refreshDataAndUI uses this to choose the starting
        /// group.
        /// </summary>
        public bool CheckTask()
        {
            for (int i = 0; i < tasks.Length; i++)
            {
                if (tasks[i] != null)
                {
                    if (checkTaskStatus(tasks[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected bool checkTaskStatus(Achievement a)
        {
            if (a.CurPha < a.Pha1)
            {
                //进度尚未开放
                return false;
            }
            if (a.CurGet >= 3)
            {
                //奖励已领取完
                return false;
            }
            if (a.CurPha >= a.Pha1 && a.CurGet < 1)
            {
                return true;
            }
            if (a.CurPha >= a.Pha2 && a.CurGet < 2)
            {
                return true;
            }
            if (a.CurPha >= a.Pha3 && a.CurGet < 3)
            {
                return true;
            }
            return false;
        }
    }

    public class TaskGroupPanel
    {
        private TaskPage[] _taskPages;

        /// <summary>
        /// Wraps the four task_panel1..4 children of one group panel, in slot order.
        /// </summary>
        public TaskGroupPanel(Transform root)
        {
            _taskPages = new TaskPage[4];
            for (int i = 0; i < 4; i++)
            {
                Transform child = root.FindChild("task_panel" + (i + 1));
                _taskPages[i] = new TaskPage(child, i + 1);
            }
        }

        public void changUI(DataGroup datas)
        {
            for (int i = 0; i < 4; i++)
            {
                // Slot i of the group goes to page i; a null slot hides that page.
                _taskPages[i].changeUI(datas.tasks[i]);
            }
        }
    }

    /// <summary>
    /// Binds one achievement to one panel: reward frame, progress bar, description, title and three
    /// stars.
    /// </summary>
    public class TaskPage
    {//任务的展示的单界面
        private GameObject active;//是否激活
        private GameObject reward_gold;//金币框
        private GameObject reward_tram;//弹床框
        private GameObject reward_scene;//场景框
        private GameObject complete;//已经完成的进度框
        private GameObject reward_trick;//道具描述框

        private GameObject progress_bg;//任务进度背景条

        private UILabel describe;//当前任务描述
        private UILabel title;//当前任务标题
        private UILabel gold_count;//当前任务奖励金币数量
        private UILabel progress_count;//当前任务的进度标签

        private UISprite trick_icon;
        private UISprite scene_icon;
        private UISprite trampoline_icon;

        private GameObject root;
        private GameObject[] stars;//任务等级星级

        private UIStretch progress;//进度条

        /// <summary>
        /// Which of the five reward frames setReward shows; the value is kept between calls.
        /// </summary>
        private RewardType type;
        public TaskPage(Transform root, int index)
        {
            this.root = root.gameObject;
            active = root.FindChild("task_active").gameObject;
            describe = root.FindChild("task_tricks1/task_tricks1_introduce").GetComponent<UILabel>();
            title = root.FindChild("task_tricks1/task_tricks1_name").GetComponent<UILabel>();
            gold_count = root.FindChild("task_jinbi/task_txt").GetComponent<UILabel>();
            progress_count = root.FindChild("task_tricks1/task_ability_panel1/task_points").GetComponent<UILabel>();
            progress = root.FindChild("task_tricks1/task_ability_panel1/task_panel1_color").GetComponent<UIStretch>();
            progress_bg = root.FindChild("task_tricks1/task_ability_panel1/task_panel1_bg").gameObject;
            stars = new GameObject[3];
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i] = root.FindChild("task_tricks1/task_star" + (i + 1) + "/tricks_star" + (i + 1)).gameObject;
            }
            reward_gold = root.FindChild("task_jinbi").gameObject;
            reward_tram = root.FindChild("task_trampolines").gameObject;
            reward_scene = root.FindChild("task_scene").gameObject;
            complete = root.FindChild("task_complete").gameObject;
            reward_trick = root.FindChild("task_tricks").gameObject;
            trick_icon = root.FindChild("task_tricks/task_trick_icon").GetComponent<UISprite>();
            scene_icon = root.FindChild("task_scene/task_scene_icon").GetComponent<UISprite>();
            trampoline_icon = root.FindChild("task_trampolines/task_trampoline_icon").GetComponent<UISprite>();
        }

        /// <summary>
        /// CurGet 0, 1 or 2 shows progress toward Pha1, Pha2 or Pha3 and that tier's reward. Any
        /// higher value shows a full bar at Pha3 and the complete frame instead of a reward.
        /// </summary>
        public void changeUI(Achievement info)
        {
            if (info == null)
            {
                root.SetActive(false);
                return;
            }
            root.SetActive(true);
            active.SetActiveRecursively(checkTaskStatus(info));//如果任务完成 显示勾
            title.text = info.AchTit;
            switch (info.CurGet)
            {
                case 0:
                    setProgressAndDes(info, info.CurPha, info.Pha1);
                    setReward(info.Rew1,true);
                    break;
                case 1:
                    setProgressAndDes(info, info.CurPha, info.Pha2);
                    setReward(info.Rew2,true);
                    break;
                case 2:
                    setProgressAndDes(info, info.CurPha, info.Pha3);
                    setReward(info.Rew3,true);
                    break;
                default:
                    setProgressAndDes(info,  info.Pha3, info.Pha3);
                    setReward(info.Rew3,false);
                    break;
            }
            // Stars light for tiers already claimed; CurGet 2 lights the first two.
            for (int i = 0; i < 3; i++)
            {
                stars[i].SetActiveRecursively(info.CurGet > i);
            }
        }

        /// <summary>
        /// The "$" in AchDes is replaced by the tier's target, and progress is clamped to that
        /// target, so progress past it still reads as reached.
        /// </summary>
        private void setProgressAndDes(Achievement info, int curPha, int pha)
        {
            //设置进度
            describe.text = info.AchDes.Replace("$", "" + pha);
            int cur = Mathf.Min(curPha, pha);
            // A reached target shows "Collect" and hides the bar and its background.
            if (cur == pha)
            {
                progress_count.text = "Collect";
                progress.gameObject.SetActiveRecursively(false);
                progress_bg.SetActiveRecursively(false);
            }
            else
            {
                progress_count.text = cur + "/" + pha;
                progress.gameObject.SetActiveRecursively(true);
                progress_bg.SetActiveRecursively(true);
            }
            // Fill width is cur / pha scaled by a constant: with cur 5 and pha 20 it is 0.9512195
            // × 0.25, about 0.238. The float constant makes the division a float division.
            progress.relativeSize.x = 0.9512195f * cur / pha;
        }

        /// <summary>
        /// 设置下一个奖励
        /// </summary>
        /// <param name="config"></param>
        private void setReward(string config,bool isShowReward)
        {
            // The string must split into exactly three parts even when the tier is complete, or
            // the method returns before any frame is toggled.
            string[] configs = config.Split('#');
            if (configs.Length != 3)
            {
                Debug.LogError("奖励配置错误");
                return;
            }
            if (isShowReward)
            {
                // A first part other than these four leaves type as the previous call set it.
                switch (configs[0])
                {
                    case "tricks":
                        //奖励技能
                        type = RewardType.trick;
                        int trickId = int.Parse(configs[1]);
                        TricksInfo ti = SingletonScript<DataHelper>.Instance.FindTrick(trickId);
                        if (ti != null)
                        {//显示下一个需要获得的技能icon
                            trick_icon.spriteName = ti.IconName;
                        }
                        break;
                    case "scene":
                        type = RewardType.scene;
                        int sceneId = int.Parse(configs[1]);
                        // Scene icons are named "c_" plus the scene id, so id 4 gives "c_4".
                        scene_icon.spriteName = "c_" + sceneId;
                        break;
                    case "coin":
                        type = RewardType.gold;
                        //显示下一个需要获得的金币数目
                        int goldCount = int.Parse(configs[2]);
                        gold_count.text = goldCount + "";
                        break;
                    case "tram":
                        type = RewardType.trampoline;
                        int trampolineId = int.Parse(configs[1]);
                        TrampolineInfo tt = SingletonScript<DataHelper>.Instance.FindTrampoline(trampolineId);
                        if (tt != null)
                        {
                            string[] tconfigs = tt.config.Split('#');
                            // The trampoline's own config is split on '#' as well; the characters
                            // from position 7 of its first part are parsed as a number, and the
                            // sprite is "c" plus that number.
                            int texture = int.Parse(tconfigs[0].Substring(7));
                            trampoline_icon.spriteName = "c" + texture;
                        }
                        break;
                }
            }
            else
            {
                type = RewardType.complete;
            }

            // Exactly one of the five frames is active, chosen by type.
            reward_gold.SetActiveRecursively(type == RewardType.gold);
            reward_tram.SetActiveRecursively(type == RewardType.trampoline);
            reward_scene.SetActiveRecursively(type == RewardType.scene);
            complete.SetActiveRecursively(type == RewardType.complete);
            reward_trick.SetActiveRecursively(type == RewardType.trick);
        }

        /// <summary>
        /// Same claimable rule as TaskUIManger.checkTaskStatus; here it drives the active marker.
        /// </summary>
        private bool checkTaskStatus(Achievement a)
        {
            if (a.CurPha < a.Pha1)
            {//进度尚未开放
                return false;
            }
            if (a.CurGet >= 3)
            {//奖励已领取完
                return false;
            }
            if (a.CurPha >= a.Pha1 && a.CurGet < 1)
            {
                return true;
            }
            if (a.CurPha >= a.Pha2 && a.CurGet < 2)
            {
                return true;
            }
            if (a.CurPha >= a.Pha3 && a.CurGet < 3)
            {
                return true;
            }
            return false;
        }
        private enum RewardType
        {
            trick,
            trampoline,
            scene,
            complete,
            gold
        }
    }
}
