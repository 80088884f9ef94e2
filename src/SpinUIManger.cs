using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Excel;

/// <summary>
/// The spin screen. One spin a day is free (spinTime 0 means it is still there; MainUIManger gives
/// it back after a day); any other spin costs SPIN_COST gold, and without the gold the store opens.
/// The prize is drawn from SlotInfo by Probability and shown on the congratulation screen; a trick or
/// trampoline already owned is paid in gold, as the daily reward does.
/// </summary>
public class SpinUIManger : UIMangerBase
{
    private GameObject spin_free;
    private UILabel spin_cost;

    public override void init()
    {
        spin_free = GameObject.Find("UI Root/Camera/Anchor/spinpanel/spin_free");
        spin_cost = GameObject.Find("UI Root/Camera/Anchor/spinpanel/spin_cost").GetComponent<UILabel>();
    }

    public override void getIn()
    {
        refresh();
    }

    public override void getOut()
    {
    }

    public override void refresh()
    {
        bool isFree = IsFree();
        spin_free.SetActiveRecursively(isFree);
        spin_cost.gameObject.SetActiveRecursively(!isFree);
        spin_cost.text = "" + GameParameter.SPIN_COST;
    }

    public override void pressButton(string button_name)
    {
        base.pressButton(button_name);
        switch (button_name)
        {
            case "spin_button":
                Spin();
                break;
            case "spin_back_button":
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_MAIN);
                break;
            case "gold_add_button":
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
                break;
        }
    }

    private bool IsFree()
    {
        return DataManger.Instance.getLong(DataManger.DataType.spinTime) == 0;
    }

    private void Spin()
    {
        if (IsFree())
        {
            DataManger.Instance.setLong(DataManger.DataType.spinTime, DateTime.Now.Ticks);
        }
        else if (!GameManger.Instance.CostGold(GameParameter.SPIN_COST, GameManger.ShoppingType.spin))
        {
            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
            return;
        }
        DataManger.Instance.setInt(DataManger.DataType.spin_count, DataManger.Instance.getInt(DataManger.DataType.spin_count) + 1);
        TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.SpinMaster, 1);
        Grant(Draw());
        refresh();
        DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_CONGRATULATION);
    }

    /// <summary>
    /// Each row is drawn with a chance of its Probability out of the sum of them all.
    /// </summary>
    private SlotInfo Draw()
    {
        List<SlotInfo> slots = DataManger.Instance.getDBTable<SlotInfo>();
        int total = 0;
        foreach (SlotInfo slot in slots)
        {
            total += slot.Probability;
        }
        int pick = UnityEngine.Random.Range(0, total);
        foreach (SlotInfo slot in slots)
        {
            pick -= slot.Probability;
            if (pick < 0)
            {
                return slot;
            }
        }
        return slots[slots.Count - 1];
    }

    private void Grant(SlotInfo slot)
    {
        RewardUIManger.count = slot.Count;
        switch (slot.Content)
        {
            case "coin":
                GameManger.Instance.AddGold(slot.Count, GameManger.ShoppingType.spin);
                RewardUIManger.icon_name = RewardUIManger.gold;
                break;
            case "energy":
                GameManger.Instance.AddEnergy(slot.Count, true);
                RewardUIManger.icon_name = RewardUIManger.energy;
                break;
            case "tricks":
                TricksInfo trick = PickNotOwned(DataManger.Instance.getDBTable<TricksInfo>().FindAll(t => !t.Get));
                if (trick == null)
                {
                    PayOwned(RewardUIManger.action, GameParameter.TRICK_TO_GOLD, slot.Count);
                }
                else
                {
                    trick.Get = true;
                    DataManger.Instance.SaveDB(trick);
                    RewardUIManger.icon_name = RewardUIManger.action;
                    RewardUIManger.reward_id = trick.Number;
                }
                break;
            case "trampoline":
                TrampolineInfo trampoline = PickNotOwned(DataManger.Instance.getDBTable<TrampolineInfo>().FindAll(t => !t.get));
                if (trampoline == null)
                {
                    PayOwned(RewardUIManger.trampoline, GameParameter.TRAMPOLINE_TO_GOLD, slot.Count);
                }
                else
                {
                    trampoline.get = true;
                    DataManger.Instance.SaveDB(trampoline);
                    RewardUIManger.icon_name = RewardUIManger.trampoline;
                    RewardUIManger.reward_id = trampoline.id;
                }
                break;
        }
    }

    private T PickNotOwned<T>(List<T> notOwned) where T : class
    {
        return notOwned.Count == 0 ? null : notOwned[UnityEngine.Random.Range(0, notOwned.Count)];
    }

    /// <summary>
    /// Every item of the kind is owned already: the prize is paid in gold.
    /// </summary>
    private void PayOwned(string icon, int gold, int count)
    {
        GameManger.Instance.AddGold(gold, GameManger.ShoppingType.repeated);
        RewardUIManger.icon_name = RewardUIManger.gold;
        RewardUIManger.count = gold;
        RewardUIManger.old_icon_name = icon;
        RewardUIManger.old_count = count;
    }
}
