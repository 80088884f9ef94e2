/*
 * Applies the reward for a completed purchase, chosen by an integer product id. Ids 0 to 5 grant
 * gold packs, 6 and 7 unlock characters, 8 grants unlimited energy and 9 grants the limited-time
 * offer. Each branch logs the purchase, saves any changed role record and, when the matching
 * screen is open, refreshes that screen or steps back from it.
 */
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Unity;

using UnityEngine;

public class GameUnityHandler : MonoBehaviour {
    /// <summary>
    /// Gold per pack, indexed by purchase id; dollar lists a price at the same index.
    /// </summary>
    private int[] golds = { 5000, 13000, 30000, 65000, 170000, 350000 };
    private float[] dollar = { 1.99f, 4.99f, 9.99f, 19.99f, 49.99f, 99.99f };

    private static bool sProcessing = false;

    void Awake()
    {

    }

    void OnDestroy()
    {
       
    }

    void Start()
    {

    }

    public void OnPurchaseSuccess(int id)
    {
        // Logs every id as text before any reward is applied; ids outside 0 to 9 get no other
        // handling.
        Singleton<FlurryLogger>.Instance.Dollar_Purchased(id + string.Empty);
        switch (id)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                // The id is used as the index, e.g. id 2 adds golds[2] = 30000 gold as a buy.
                SingletonScript<GameManger>.Instance.AddGold(golds[id], GameManger.ShoppingType.buy);
                break;
            case 6:
                // Unlocks player 3 by setting get and saving the record, then logs the purchase
                // and counts it toward the role-collection task.
                RoleInfo player3 = SingletonScript<DataHelper>.Instance.FindPlayer(3);
                player3.get = true;
                SingletonScript<DataManger>.Instance.SaveDB<RoleInfo>(player3);
                // 人物解锁
                Singleton<FlurryLogger>.Instance.Character_Purchase(player3.id + string.Empty);

                // 任务统计 成就统计
                SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.RoleCollecter, 1);

                // If the character switch screen is showing, it changes to display the newly
                // unlocked character.
                if (SingletonScript<DoodleGameUIManager>.Instance.CurrentState is SwitchState)
                {
                    // 当前状态就是这个
                    SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).ChangePlayer(player3);
                }
                break;
            case 7:
                RoleInfo player4 = SingletonScript<DataHelper>.Instance.FindPlayer(4);
                player4.get = true;
                SingletonScript<DataManger>.Instance.SaveDB<RoleInfo>(player4);
                // 人物解锁
                Singleton<FlurryLogger>.Instance.Character_Purchase(player4.id + string.Empty);

                // 任务统计 成就统计
                SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.RoleCollecter, 1);

                if (SingletonScript<DoodleGameUIManager>.Instance.CurrentState is SwitchState)
                {
                    // 当前状态就是这个
                    SingletonScript<AllUIManger>.Instance.GetUIManger<SwitchUIManger>(DoodleGameUIManager.STATE_SWITCH).ChangePlayer(player4);
                }
                break;
            case 8:
                // Marks energy as bought and sets energy to int.MaxValue; if the energy purchase
                // screen is open, the UI steps back to the previous state.
                SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.energyBuy, 1);
                SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.energy, int.MaxValue);
                if (SingletonScript<DoodleGameUIManager>.Instance.CurrentState is EnergyBuyState)
                {
                    SingletonScript<DoodleGameUIManager>.Instance.Last();
                }
                break;
            case 9:
                // The offer always grants LTO_GOLD. Player 4 is unlocked, or, if already owned,
                // PLAYER_TO_GOLD is granted in place of a second unlock.
                SingletonScript<GameManger>.Instance.AddGold(GameParameter.LTO_GOLD, GameManger.ShoppingType.LTO);
                RoleInfo ltoPlayer = SingletonScript<DataHelper>.Instance.FindPlayer(4);
                if (ltoPlayer.get)
                {//已经解锁
                    SingletonScript<GameManger>.Instance.AddGold(GameParameter.PLAYER_TO_GOLD, GameManger.ShoppingType.repeated);
                }
                else
                {
                    ltoPlayer.get = true;
                    SingletonScript<DataManger>.Instance.SaveDB<RoleInfo>(ltoPlayer);

                    // 任务统计 成就统计
                    SingletonScript<TaskStatistics>.Instance.AddValueImmediately(TaskStatistics.ITEM.RoleCollecter, 1);
                }

                // Stores 0 under isShowLTO once the offer is bought, whichever unlock path ran
                // above.
                SingletonScript<DataManger>.Instance.setInt(DataManger.DataType.isShowLTO, 0);

                // The UI steps back a state only when SpecialState is the current screen.
                if (SingletonScript<DoodleGameUIManager>.Instance.CurrentState is SpecialState)
                {
                    // 当前状态就是这个
                    SingletonScript<DoodleGameUIManager>.Instance.Last();
                }
                Singleton<FlurryLogger>.Instance.LTO_Purchase(string.Empty);//特惠商品
                break;
        }
    }
}
