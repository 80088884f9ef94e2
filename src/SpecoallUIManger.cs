/*
 * Drives the limited-time offer panel. On entry it clears the stored offer flag once the offer
 * window, counted from the saved start tick, has run out, and it shows a pending ad once. Each
 * update redraws the remaining time as hh:mm:ss. The offer button grants the reward directly when
 * GameParameter.DEBUG is set and otherwise starts a platform purchase. isShowAD is static, so any
 * code can set it, and the next getIn consumes it.
 */
using jalriNor.Unity;
using UnityEngine;
using jalriNor.Excel;
using System.Collections.Generic;

public class SpecoallUIManger : UIMangerBase
{
    UILabel LTOTime;

    public static bool isShowAD{ get; set; }

    public override void init()
    {
        LTOTime = GameObject.Find("UI Root/Camera/Anchor/speciallpanel/speciall_item/speciall_time2").GetComponent<UILabel>();
    }

    void checkLTOTime()
    {
        if (DataManger.Instance.getInt(DataManger.DataType.isShowLTO) == 1)
        {
            // LTOTime is stored as DateTime ticks (100 ns units), so subtracting it from
            // UtcNow.Ticks gives the elapsed time directly.
            System.TimeSpan ts = new System.TimeSpan(System.DateTime.UtcNow.Ticks - DataManger.Instance.getLong(DataManger.DataType.LTOTime));
            double delta = ts.TotalSeconds;

            // LTO_TIME is 48 hours; once more than that has passed since LTOTime, delta goes
            // negative.
            delta = GameClock.LTO_TIME - delta;

            if (delta < 0)
            {
                DataManger.Instance.setInt(DataManger.DataType.isShowLTO, 0);
            }
        }
    }

    public override void getIn()
    {
        checkLTOTime();

        if (isShowAD)
        {
            // The flag is cleared before showing, so the ad appears once per request rather than
            // on every entry.
            isShowAD = false;
            DoodlePlatform.ShowAds();
        }
    }

    public override void getOut()
    {

    }

    public override void updata()
    {
        base.updata();

        // The remaining seconds come from GameClock and are truncated to whole seconds before
        // formatting.
        refreshLTOTime((int)GameClock.Instance.LTO_dTime);
    }

    public override void pressButton(string button_name)
    {
        if (button_name == "speciall_speciallprice")
        {
            if(GameParameter.DEBUG)
            {
                //debug
                GameManger.Instance.AddGold(GameParameter.LTO_GOLD, GameManger.ShoppingType.LTO);

                RoleInfo roleInfo = findRole(4);
                if (roleInfo != null)
                {
                    roleInfo.get = true;
                }

                DataManger.Instance.SaveDB<RoleInfo>(roleInfo);
                DataManger.Instance.setInt(DataManger.DataType.isShowLTO, 0);

                DoodleGameUIManager.Instance.Last(null);
                TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.RoleCollecter, 1);

            }
            else
            {
                DoodlePlatform.Purchase(9);
            }
           
        }
    }

    RoleInfo findRole(int index)
    {

        List<RoleInfo> roleInfos = DataManger.Instance.getDBTable<RoleInfo>();

        for (int i = 0; i < roleInfos.Count; i++)
        {
            // Ids are built as "RoleInfo_0" plus the index, so findRole(4) looks for "RoleInfo_04"
            // and returns null if no id matches.
            if (roleInfos[i].id == "RoleInfo_0" + index)
            {
                return roleInfos[i];
            }
        }

        return null;
    }

    void refreshLTOTime(int p)
    {
        // For p = 3725: ss = 5, p = 62, mm = 2, hh = 1, giving "01:02:05"; hours do not wrap at
        // 24, and zero or negative input leaves the label unchanged.
        if (p > 0)
        {
            int ss = p % 60;
            p /= 60;
            int mm = p % 60;
            p /= 60;
            int hh = p;

            LTOTime.text = (hh < 10 ? "0" + hh : "" + hh) + ":" + (mm < 10 ? "0" + mm : "" + mm) + ":" + (ss < 10 ? "0" + ss : "" + ss);
        }
    }
}
