/*
 * Buys unlimited energy: in debug builds it writes the result straight into storage, otherwise it
 * starts store purchase 8. The back button pops this screen and opens the energy screen.
 */
using UnityEngine;
using jalriNor.Unity;


    public class EnergyBuyUIManger : UIMangerBase
    {

        public override void init()
        {
           
        }


        public override void getIn()
        {

        }

        public override void getOut()
        {
        }

        public override void pressButton(string button_name)
        {
            base.pressButton(button_name);
            if (button_name == "energy_unlimited_button")
            {
                // Debug: sets the bought flag, fills energy to int.MaxValue and closes this screen
                // only when it is the current state.
                if (GameParameter.DEBUG)
                {
                    DataManger.Instance.setInt(DataManger.DataType.energyBuy, 1);
                    DataManger.Instance.setInt(DataManger.DataType.energy, int.MaxValue);
                    if (DoodleGameUIManager.Instance.CurrentState is EnergyBuyState)
                    {
                        DoodleGameUIManager.Instance.Last();
                    }
                }
                else
                {
                    DoodlePlatform.Purchase(8);
                }

            }
            else if (button_name == "energy_back_button")
            {
                DoodleGameUIManager.Instance.Last();
                DoodleGameUIManager.Instance.Next(DoodleGameUIManager.STATE_ENERGY);
            }
        }
    }
