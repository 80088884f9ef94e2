/*
 * Energy screen: it shows current and maximum energy with a countdown to the next point and offers
 * a gold refill, the unlimited purchase and the store. init first credits energy for the time
 * since the stored timestamp, then caches labels. getIn sets the maximum label, and each updata
 * redraws count, full marker and countdown from storage and the game clock.
 */
using System;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Cs;
using TaskEngine;


    public class EnergyUIManger : UIMangerBase
    {
        UILabel energy;
        UILabel allenergy;
        UILabel energyTime;

        GameObject energyFull;
        UILabel energyCount;
        UILabel energyTime2;

        public override void init()
        {
            checkEnergy();
            energy = GameObject.Find("UI Root/Camera/Anchor/energypanel/mainpart/energy_detail/energy_num").GetComponent<UILabel>();
            allenergy = GameObject.Find("UI Root/Camera/Anchor/energypanel/mainpart/energy_detail/energy_num2").GetComponent<UILabel>();
            energyTime = GameObject.Find("UI Root/Camera/Anchor/energypanel/mainpart/energy_detail/energy_time").GetComponent<UILabel>();
            energyTime2 = GameObject.Find("UI Root/Camera/Anchor/energypanel/stage_energy/stage_time").GetComponent<UILabel>();
            energyCount = GameObject.Find("UI Root/Camera/Anchor/energypanel/stage_energy/stage_num").GetComponent<UILabel>();
            energyFull = GameObject.Find("UI Root/Camera/Anchor/energypanel/stage_energy/stage_full");
        }

        void checkEnergy()
        {
            // The stored value is DateTime ticks, so the difference is an elapsed span.
            TimeSpan time_change = new TimeSpan(System.DateTime.UtcNow.Ticks - DataManger.Instance.getLong(DataManger.DataType.energyTime));
            // Credits one point per whole minute and moves the stored time forward by exactly
            // those minutes, so partial minutes carry over. Example: 150 s elapsed gives 2.5
            // minutes; 2 points are added, 30 s remain, and the stored time becomes now minus 30
            // s.
            if (time_change.TotalMinutes >= 1)
            {
                GameManger.Instance.AddEnergy((int)time_change.TotalMinutes);
                time_change -= new TimeSpan(0, (int)time_change.TotalMinutes, 0);
                DataManger.Instance.setLong(DataManger.DataType.energyTime, System.DateTime.UtcNow.Ticks - time_change.Ticks);
            }
        }

        public override void getIn()
        {
            allenergy.text = "/" + GameParameter.MAX_ENERGY;
            refreshEnergy();
        }

        void refreshEnergy()
        {
            int eg = DataManger.Instance.getInt(DataManger.DataType.energy);
            
            energy.text = eg + "";
            refreshEnergyTime((int)GameClock.Instance.Energy_dTime);
            energyCount.text = eg + "";
            // At or above the maximum, the full marker replaces the countdown.
            energyFull.SetActiveRecursively(eg >= GameParameter.MAX_ENERGY);
            energyTime2.gameObject.SetActiveRecursively(eg < GameParameter.MAX_ENERGY);
            if (eg < GameParameter.MAX_ENERGY)
            {
                refreshEnergyTime((int)GameClock.Instance.Energy_dTime);
            }
         }

        void refreshEnergyTime(int p)
        {
            // p is seconds. 125 gives ss = 5, p = 2, mm = 2, shown "02 :05". Minutes wrap at 60,
            // so whole hours are dropped. A value of 0 or less leaves the previous text.
            if (p > 0)
            {
                int ss = p % 60;
                p = p / 60;

                int mm = p % 60;
                energyTime.text =(  (mm < 10 ? "0" + mm : "" + mm) + " :" + (ss < 10 ? "0" + ss : "" + ss));
                energyTime2.text = ((mm < 10 ? "0" + mm : "" + mm) + " :" + (ss < 10 ? "0" + ss : "" + ss));
            }
        }

        public override void updata()
        {
            base.updata();
            refreshEnergy();
        }

        public override void getOut()
        {
        }

        public override void pressButton(string button_name)
        {
            base.pressButton(button_name);
            switch (button_name)
            {
                case "energy_back_button":
                    DoodleGameUIManager.Instance.Last();
                    break;
                case "energy_refill_button":
                    int energy=DataManger.Instance.getInt(DataManger.DataType.energy);
                    // A refill is skipped when energy equals the maximum exactly; otherwise
                    // MAX_ENERGY is added at the ENERGY_COST_GOLD price.
                    if (energy != GameParameter.MAX_ENERGY)
                    {
                        if (GameManger.Instance.CostGold(GameParameter.ENERGY_COST_GOLD,GameManger.ShoppingType.energy_buy))
                        {
                            GameManger.Instance.AddEnergy(GameParameter.MAX_ENERGY);
                            DoodleGameUIManager.Instance.Last();
                            TaskStatistics.Instance.AddValueImmediately(TaskStatistics.ITEM.FullOfEnergy, 1);
                        }
                        else
                        {
                            DoodleGameUIManager.Instance.Last();
                            DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
                        }
                    }
                    break;
                case "energy_unlimited_button":
                if (GameParameter.DEBUG)
                {
                    DataManger.Instance.setInt(DataManger.DataType.energyBuy, 1);
                    // Debug: adds twice the maximum and triples MAX_ENERGY. The maximum is static,
                    // so each press triples it again: 10 becomes 30, then 90.
                    GameManger.Instance.AddEnergy(GameParameter.MAX_ENERGY * 2);
                    GameParameter.MAX_ENERGY = GameParameter.MAX_ENERGY * 3;
                    allenergy.text = "/" + GameParameter.MAX_ENERGY;
                    refreshEnergy();
                }
                else
                {
                    DoodlePlatform.Purchase(8);
                }
                break;
                case "energy_add_button":
                    DoodleGameUIManager.Instance.Last();
                    DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
                    break;
            }
        }


    
    }
