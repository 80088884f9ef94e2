using UnityEngine;
using jalriNor.Unity;

    /// <summary>
    /// Hourly free-gift screen: it shows either a collect button or a countdown, based on the
    /// stored ready flag. Collecting pays gold, clears the flag, stores the claim time and restarts
    /// the clock's hourly timer. updata keeps the countdown current and switches to the collect
    /// view as soon as the flag is set.
    /// </summary>
    public class FreeGiftUIManger : UIMangerBase
    {
        GameObject free_time_root;
        GameObject free_button_root;
        UILabel reward_time;

        /// <summary>
        /// Cached copy of the stored ready flag; getIn reloads it.
        /// </summary>
        bool isHourRewardReady=false;


        public override void init()
        {
            free_time_root = GameObject.Find("UI Root/Camera/Anchor/freegiftpanel/mainpart/free_time");
            free_button_root = GameObject.Find("UI Root/Camera/Anchor/freegiftpanel/mainpart/free_collect");
            reward_time = GameObject.Find("UI Root/Camera/Anchor/freegiftpanel/mainpart/free_time/free_num").GetComponent<UILabel>();
        }

        

        public override void getIn()
        {
            isHourRewardReady = DataManger.Instance.getInt(DataManger.DataType.isHourRewardReady) == 1;
            free_button_root.SetActiveRecursively(isHourRewardReady);
            free_time_root.SetActiveRecursively(!isHourRewardReady);
        }





        public override void getOut()
        {
           
        }


        public override void pressButton(string button_name)
        {
            base.pressButton(button_name);
            if (button_name == "energy_back_button")
            {
                DoodleGameUIManager.Instance.Last();
            }
            else if(button_name == "free_collect")
            {
                GameManger.Instance.AddGold(GameParameter.HOUR_REWARD_GOLD, GameManger.ShoppingType.hour_reward);

                // Clearing the flag and saving the claim time go before StartHourReward, so the
                // new countdown starts from this claim.
                DataManger.Instance.setInt(DataManger.DataType.isHourRewardReady, 0);
                DataManger.Instance.setLong(DataManger.DataType.hourRewardTime , GameClock.Instance.now.Ticks);
                free_button_root.SetActiveRecursively(false);
                free_time_root.SetActiveRecursively(true);

                isHourRewardReady = false;
                GameClock.Instance.StartHourReward();
                DoodleGameUIManager.Instance.Last();
            }

            // Independent of the chain above; it reacts only to its own button name.
            if (button_name == "energy_add_button")
            {
                DoodleGameUIManager.Instance.Last();
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_STORE);
            }
        }

        public override void updata()
        {
            // Skipped once the gift is ready, so the countdown stops updating.
            if (!isHourRewardReady)
            {
                refreshHourRewardTime((int)GameClock.Instance.HourReward_dTime);
                // The gift comes ready while the screen is open: show the collect button.
                if (DataManger.Instance.getInt(DataManger.DataType.isHourRewardReady) == 1)
                {
                    getIn();
                }
            }
        }

        void refreshHourRewardTime(int p)
        {
            // Same seconds-to-"mm:ss" split as the energy timer, without the space. Hours drop
            // out, and 0 or less keeps the old text.
            if (p > 0)
            {
                int ss = p % 60;
                p = p / 60;

                int mm = p % 60;
                reward_time.text = ((mm < 10 ? "0" + mm : "" + mm) + ":" + (ss < 10 ? "0" + ss : "" + ss));
            }
        }
    }
