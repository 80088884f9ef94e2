/*
 * Shows a seven-day login-reward calendar and lets the player claim the current day's reward. init
 * looks up every day's widgets by hierarchy path once. Refresh and getIn then draw the calendar
 * from the stored day number, the claimed flag and the week counter. pressButton parses the day
 * from the button name, grants the matching row from the DaliyReward table, saves the claimed flag
 * and opens the congratulation screen. The find helpers scan the database tables in full on each
 * call.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;
public class DailyUIManger : UIMangerBase
{

    /// <summary>
    /// Seconds in one day: 1 × 24 × 3600 = 86400. The cast to long makes the product long from the
    /// first factor.
    /// </summary>
    public static long ONE_DAY = (long)1 * 24 * 3600;
    /// <summary>
    /// Days in one calendar cycle; it sizes every per-day array and offsets the second week's
    /// reward ids.
    /// </summary>
    public static int ALL_DAYS = 7; 
    

    public GameObject[] ticks;
    public GameObject[] day_bg1s;
    public GameObject[] day_bg2s;
    public GameObject[] day_bg3s;

    public UIWidget[] day_roots;
    /// <summary>
    /// Current calendar day, 1-based and read from storage in Refresh; pressButton compares the
    /// clicked day against it.
    /// </summary>
    int dailyDay;
    /// <summary>
    /// 1 once today's reward has been claimed, otherwise 0.
    /// </summary>
    int dailyIsReceived;
   
    bool firstCheck = false;

    /// <summary>
    /// One-shot request: the next getIn shows an ad and clears this flag.
    /// </summary>
    public static bool isShowAD = false;

    private UILabel[] count_texts;

    /// <summary>
    /// Icon overrides for days 2, 3, 5 and 7; week1 shows while the periodic count is 0, week2
    /// otherwise.
    /// </summary>
    public Group_GameObj daily_week1;
    public Group_GameObj daily_week2;

    public override void init()
    {
        

        day_roots = new UIWidget[ALL_DAYS];
        ticks = new GameObject[ALL_DAYS];
        day_bg1s = new GameObject[ALL_DAYS];
        day_bg2s = new GameObject[ALL_DAYS];
        day_bg3s = new GameObject[ALL_DAYS];
        // Counts from 1 so the index matches the object names daily_day1…daily_day7, storing at i
        // - 1.
        for (int i = 1; i <= ALL_DAYS; i++)
        {
            day_roots[i - 1] = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day" + i).GetComponent<UIWidget>();
            ticks[i - 1] = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day" + i + "/daily_yes");
            day_bg1s[i - 1] = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day" + i + "/daily_di3");
            day_bg2s[i - 1] = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day" + i + "/daily_di2");
            day_bg3s[i - 1] = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day" + i + "/daily_di");

        }

        daily_week1 = new Group_GameObj();
        daily_week2 = new Group_GameObj();
        GameObject gold1 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day2/daily_icon_gold");
        daily_week2.add(gold1);
        GameObject gold2 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day3/daily_icon_gold");
        daily_week2.add(gold2);
        GameObject gold3 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day5/daily_icon_gold");
        daily_week2.add(gold3);
        GameObject gold4 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day7/daily_icon_gold");
        daily_week2.add(gold4);


        GameObject wen1 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day2/daily_icon_wen");
        daily_week1.add(wen1);
        GameObject wen2 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day3/daily_icon_trick");
        daily_week1.add(wen2);
        GameObject wen3 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day5/daily_icon_trick");
        daily_week1.add(wen3);
        GameObject wen4 = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day7/daily_icon");
        daily_week1.add(wen4);
        count_texts = new UILabel[ALL_DAYS];
        for (int i = 0; i < ALL_DAYS; i++)
        {
            count_texts[i] = GameObject.Find("UI Root/Camera/Anchor/dailypanel/daily_day" + (i + 1) + "/daily_number").GetComponent<UILabel>();
        }
    }

    public void Refresh()
    {
        dailyDay = DataManger.Instance.getInt(DataManger.DataType.dailyDay);
        dailyIsReceived = DataManger.Instance.getInt(DataManger.DataType.dailyIsReceived);

        // With dailyDay = 3 and nothing claimed, days 1–2 are ticked and dimmed, day 3 shows the
        // highlight background and days 4–7 the plain one. Once claimed, day 3 is ticked too and
        // no day is highlighted.
        bool allReceived = dailyIsReceived == 1;
        for (int i = 1; i <= ALL_DAYS; i++)
        {
            // 0.7 alpha dims days already claimed; the rest stay fully opaque.
            day_roots[i - 1].alpha = (allReceived) ? (i <= dailyDay ? 0.7f : 1f) : (i < dailyDay ? 0.7f : 1f);
            ticks[i - 1].SetActiveRecursively(allReceived ? i <= dailyDay : i < dailyDay);
            day_bg1s[i - 1].SetActiveRecursively(allReceived ? i <= dailyDay : i < dailyDay);
            day_bg2s[i - 1].SetActiveRecursively(allReceived ? false : dailyDay == i);
            day_bg3s[i - 1].SetActiveRecursively(i > dailyDay);

        }
    }


    public override void getIn()
    {
        Refresh();
        // 0 selects reward ids 1–7; any other value selects ids 8–14. For example, slot i = 0
        // shows reward 8 in the later weeks.
        int daily_periodic_count = DataManger.Instance.getInt(DataManger.DataType.dailyPeriodicCount);
        daily_week1.setVisible(daily_periodic_count == 0);
        daily_week2.setVisible(daily_periodic_count != 0);
        for (int i = 0; i < ALL_DAYS; i++)
        {
            count_texts[i].text = "x"+ findRward((daily_periodic_count == 0 ? i+1 : i + ALL_DAYS+1)).reward_num;
        }
        
        if (isShowAD)
        {
            isShowAD = false;
            GameManger.Instance.ShowAd();
        }
    }

    public override void getOut()
    {

    }


    public override void pressButton(string button_name)
    {
        if (button_name == "gold_add_button")
        {
            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
        }
        else
        {
            base.pressButton(button_name);
            // Every button other than gold_add_button must end in its day digit: "daily_day3"
            // gives 3; a non-digit ending makes int.Parse throw.
            int dailyClick = int.Parse(button_name.Substring(button_name.Length - 1));
            int daily_periodic_count = DataManger.Instance.getInt(DataManger.DataType.dailyPeriodicCount);
            // Only today's slot can be claimed, and only once: a second press finds
            // dailyIsReceived already 1.
            if (dailyClick == dailyDay && dailyIsReceived == 0)
            {
                // Same id mapping as getIn: day 3 gives reward 3 in the first week and reward 10
                // afterwards.
                DaliyReward daily=findRward( (daily_periodic_count==0?dailyClick: dailyClick + ALL_DAYS));
                switch (daily.reward_type)
                {
                    case "coin":
                        GameManger.Instance.AddGold(daily.reward_num,GameManger.ShoppingType.daily);
                        RewardUIManger.icon_name = RewardUIManger.gold;
                        RewardUIManger.count = daily.reward_num;
                        break;
                    case "trampoline":
                        TrampolineInfo trampoline = findTrampoline(daily.reward_id); 
                        // An already owned trampoline is converted into TRAMPOLINE_TO_GOLD gold.
                        // The old_ fields let the reward screen show what it replaced.
                        if (trampoline.get)
                        {
                            GameManger.Instance.AddGold(GameParameter.TRAMPOLINE_TO_GOLD,GameManger.ShoppingType.repeated);
                            RewardUIManger.icon_name = RewardUIManger.gold;
                            RewardUIManger.count = GameParameter.TRAMPOLINE_TO_GOLD;

                            RewardUIManger.old_icon_name = RewardUIManger.trampoline;
                            RewardUIManger.old_count = 1;

                        }
                        else
                        {
                            RewardUIManger.icon_name = RewardUIManger.trampoline;
                            RewardUIManger.count = daily.reward_num;
                            RewardUIManger.reward_id = daily.reward_id;
                            trampoline.get = true;
                            DataManger.Instance.SaveDB(trampoline);
                        }
                        
                        break;
                    case "trick":
                        // Set before the ownership check: the new-trick branch keeps this icon and
                        // count, while the owned branch overwrites them with gold.
                        RewardUIManger.icon_name = RewardUIManger.action;
                        RewardUIManger.count = daily.reward_num;
                        TricksInfo trick=findTrickInfo(daily.reward_id);
                        if (trick.Get)
                        {
                            GameManger.Instance.AddGold(GameParameter.TRICK_TO_GOLD,GameManger.ShoppingType.repeated);
                            RewardUIManger.icon_name = RewardUIManger.gold;
                            RewardUIManger.count = GameParameter.TRICK_TO_GOLD;

                            RewardUIManger.old_icon_name = RewardUIManger.action;
                            RewardUIManger.old_count = daily.reward_num;
                        }
                        else
                        {
                            RewardUIManger.reward_id = daily.reward_id;
                            trick.Get = true;
                            DataManger.Instance.SaveDB(trick);

                        }
                        break;
                   
                }
                // Saving the flag before switching screens keeps the claim from repeating if the
                // calendar is opened again.
                dailyIsReceived = 1;
                DataManger.Instance.setInt(DataManger.DataType.dailyIsReceived, dailyIsReceived);
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_CONGRATULATION);
                refresh();
                FlurryLogger.Instance.Daily_Reward(dailyClick+"");
            }
        }
    }

    DaliyReward findRward(int index)
    {
        List<DaliyReward> rewards=DataManger.Instance.getDBTable<DaliyReward>();
        for (int i = 0; i < rewards.Count; i++)
        {
            if (rewards[i].id == index)
            {
                return rewards[i];
            }
        }
        return null;
    }

    TrampolineInfo findTrampoline(int index)
    {
        List<TrampolineInfo> trampolines = DataManger.Instance.getDBTable<TrampolineInfo>();
        for (int i = 0; i < trampolines.Count; i++)
        {
            if (trampolines[i].id == index)
            {
                return trampolines[i];
            }
        }
        return null;
    }

    TricksInfo findTrickInfo(int number)
    {
        // Number 0 means no trick and returns null without loading the table.
        if (number == 0)
        {
            return null;
        }
        List<TricksInfo> tricks = DataManger.Instance.getDBTable<TricksInfo>();
        for (int i = 0; i < tricks.Count; i++)
        {
            if (tricks[i].Number == number)
            {
                return tricks[i];
            }
        }
        return null;
    }
}
